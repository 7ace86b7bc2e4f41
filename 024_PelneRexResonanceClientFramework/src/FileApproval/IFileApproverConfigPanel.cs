using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.FileApproval
{
    /// <summary>
    /// A file approver's panel shown beside a file awaiting approval, loaded from a client plugin.
    /// </summary>
    public interface IFileApproverConfigPanel : IUserInterfacePlugin
    {
        IClientPageHost PageHost { get; set; }

        void Refresh();
    }
}
