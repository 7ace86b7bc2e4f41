using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Client.InteractionDesigner;

/// <summary>
/// Config panel linked to a host, with settable information text and read-only state. ApplyChanges
/// returns a bool.
/// </summary>
public interface IConfigPanel
{
    IConfigPanelHost PanelHost { get; set; }

    bool SupportsInputTab { get; }

    string InformationText { get; set; }

    bool ApplyChanges();

    bool IsReadOnly { get; set; }
}
