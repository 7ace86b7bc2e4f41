using PelneRex.Shared.Plugins;
using System;

namespace PelneRex.Resonance.ClientFramework.AdaptorDesigner
{
    /// <summary>
    /// A web adaptor's admin page, loaded as a "WebAdaptorDesigner" plugin by the web analytics
    /// admin page, which hands it the page host, tells it when the page closes, and reports the
    /// sign-in browser's navigation to it.
    /// </summary>
    public interface IWebAdaptorDesigner : IUserInterfacePlugin
    {
        IClientPageHost PageHost { get; set; }

        bool IsClosing { get; set; }

        /// <summary>
        /// True when the browser's cookies must be cleared before the sign-in page is shown.
        /// </summary>
        bool CleanAuthWebBrowserCache { get; }

        void OnAuthWebBrowserNavigating(Uri uri, out bool closeBrowser);

        void OnAuthWebBrowserNavigated(Uri uri, out bool closeBrowser);

        void OnAuthWebBrowserClosed();
    }
}
