using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.FileApproval
{
    /// <summary>
    /// A file approver's setup screen (file type approvals page), loaded from a client plugin: it creates the
    /// approver objects of its type (IUserInterfacePlugin).
    /// </summary>
    public interface IFileApproverAdminDesigner : IUserInterfacePlugin
    {
        bool IsClosing { get; set; }

        IClientPageHost PageHost { get; set; }
    }
}
