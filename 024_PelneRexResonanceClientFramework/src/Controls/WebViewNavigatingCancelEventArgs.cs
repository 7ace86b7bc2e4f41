using System;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Passed to Navigating subscribers. Setting Cancel stops the WebView2 navigation.
    /// </summary>
    public class WebViewNavigatingCancelEventArgs : EventArgs
    {
        public WebViewNavigatingCancelEventArgs(string? url)
        {
            this.Url = url;
        }

        /// <summary>
        /// Gets or sets the URL (containing queryparameters) for this navigating event.
        /// </summary>
        public string? Url { get; set; }

        /// <summary>
        /// Returns the queryparameters for this navigating event.
        /// </summary>
        public string Query
        {
            get
            {
                if (Url != null)
                {
                    // RelativeOrAbsolute accepts any string here, but reading Query on a relative
                    // Uri throws InvalidOperationException.
                    var uri = new Uri(Url, UriKind.RelativeOrAbsolute);
                    return uri.Query;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets whether or not this navigation event should be canceled.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
