using System;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.ChannelAdmin
{
    /// <summary>
    /// A channel's setup screen, loaded from a client plugin: it creates the channel objects of its type
    /// (IUserInterfacePlugin) and takes part in the page's sign-in browser flow.
    /// </summary>
    public interface IChannelAdminDesigner : IUserInterfacePlugin
    {
        bool IsClosing { get; set; }

        IClientPageHost PageHost { get; set; }

        string Category { get; }

        bool CleanAuthWebBrowserCache { get; }

        bool CancelAuthWebBrowserNavigating(Uri uri);

        void OnAuthWebBrowserNavigating(Uri uri, out bool closeBrowser);

        void OnAuthWebBrowserNavigated(Uri uri, out bool closeBrowser);

        void OnAuthWebBrowserClosed();
    }
}
