using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.Client.Operations;

/// <summary>
/// Internal contract for an operations page plugin that carries a settable client session.
/// </summary>
internal interface IOperationsClientPage : IUserInterfacePlugin
{
    ClientSession CurrentSession { get; set; }
}
