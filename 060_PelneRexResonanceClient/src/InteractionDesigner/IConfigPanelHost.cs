using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Client.InteractionDesigner;

/// <summary>
/// What a config panel reads from its host: the session and a current item that may be null.
/// </summary>
public interface IConfigPanelHost
{
    ClientSession CurrentSession { get; }

    ISerializor? CurrentItem { get; }
}
