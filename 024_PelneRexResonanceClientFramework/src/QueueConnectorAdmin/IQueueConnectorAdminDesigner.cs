using System;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.QueueConnectorAdmin
{
    /// <summary>
    /// A queue connector's setup screen, loaded from a client plugin: it creates the queue connector objects of
    /// its type (IUserInterfacePlugin) and takes part in the page's sign-in browser flow.
    /// </summary>
    public interface IQueueConnectorAdminDesigner : IUserInterfacePlugin
    {
        bool IsClosing { get; set; }

        IClientPageHost PageHost { get; set; }

        bool CleanAuthWebBrowserCache { get; }

        bool IsOnDarkBackground { get; set; }

        void OnAuthWebBrowserNavigating(Uri uri, out bool closeBrowser);

        void OnAuthWebBrowserNavigated(Uri uri, out bool closeBrowser);

        void OnAuthWebBrowserClosed();
    }
}
