using System;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.ContentConnectorAdmin
{
    /// <summary>
    /// A content connector's setup screen, loaded from a client plugin: it creates the connector objects of its
    /// type (IUserInterfacePlugin) and takes part in the page's sign-in browser flow.
    /// </summary>
    public interface IContentConnectorAdminDesigner : IUserInterfacePlugin
    {
        bool IsClosing { get; set; }

        IClientPageHost? PageHost { get; set; }

        bool CleanAuthWebBrowserCache { get; }

        void OnAuthWebBrowserNavigating(Uri uri, out bool closeBrowser);

        void OnAuthWebBrowserNavigated(Uri uri, out bool closeBrowser);

        void OnAuthWebBrowserClosed();
    }
}
