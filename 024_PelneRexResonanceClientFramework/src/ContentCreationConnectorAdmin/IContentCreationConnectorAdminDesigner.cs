using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.ContentCreationConnectorAdmin
{
    /// <summary>
    /// A content creation connector's setup screen, loaded from a client plugin: it creates the connector
    /// objects of its type (IUserInterfacePlugin).
    /// </summary>
    public interface IContentCreationConnectorAdminDesigner : IUserInterfacePlugin
    {
        bool IsClosing { get; set; }

        IClientPageHost? PageHost { get; set; }

        bool HasKeyVaultProvider { get; set; }
    }
}
