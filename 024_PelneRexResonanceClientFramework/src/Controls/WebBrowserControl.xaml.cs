/*
 * Hosts a WebView2 browser in a WPF user control and queues navigation requests until the browser
 * core is ready. The Loaded handler creates a WebView2 environment once. Until the
 * initialization-completed handler runs, SetSource, SetHTML and Clear only record their request in
 * the pending fields, and that handler then replays the first one set. HTML is navigated to as a
 * string, unless it is 2 MB or more as UTF-16 or NavigateToString rejects it; then it is written
 * to a temporary .html file and opened by file URI. Headers stored by the Navigate overloads are
 * added to every web resource request, and user-initiated links that leave the preview folder are
 * cancelled.
 */
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using Client = global::PelneRex.Client;
    using Microsoft = global::Microsoft;
    /// <summary>
    /// Interaction logic for WebBrowserControl.xaml
    /// </summary>
    public partial class WebBrowserControl : UserControl
    {
        /// <summary>
        /// Guards InitializeAsync so a second Loaded event, for example after the control is
        /// re-added to the visual tree, does not create another environment.
        /// </summary>
        bool _hasLoaded = false;
        /// <summary>
        /// Set by the Navigate overloads that take headers; the overloads without headers leave it
        /// unchanged, so the last headers given keep being added to every request.
        /// </summary>
        Dictionary<string, string>? _additionalHeadersToSet;

        /// <summary>
        /// Uri requested before the core was ready; replayed first by the initialization-completed
        /// handler, and each new request overwrites it.
        /// </summary>
        private Uri? _pendingSource = null;
        /// <summary>
        /// Base folder requested by SetHTML before the core was ready; mapped only when pending
        /// HTML is also replayed.
        /// </summary>
        private string? _pendingFolderMapping = null;
        /// <summary>
        /// Virtual host under which the preview image folder is served; it is also passed to
        /// CreatePreviewImageFolder so that generated HTML refers to images through this host.
        /// </summary>
        public const string FolderMappingHostName = "nortalia7.filesystem.local";
        /// <summary>
        /// HTML requested before the core was ready; the latest call wins.
        /// </summary>
        private string? _pendingSetHTML = null;
        private bool _pendingClearHTML = false;
        /// <summary>
        /// Set only when initialization succeeds and reset by DisposeWebView2; every navigation
        /// path checks it before touching the core.
        /// </summary>
        private bool _coreWebView2Initialized = false;

        public WebBrowserControl()
        {
            InitializeComponent();
        }

        private async Task InitializeAsync()
        {
            try
            {
                // The browser profile lives under roaming AppData, so cookies and cache are kept
                // between runs for the same Windows user.
                var userData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Pelnerex\\Interaction\\WebView2";
                // Null browser folder and null options make WebView2 use the installed runtime
                // with default settings; only the user data folder is fixed.
                var environment = await CoreWebView2Environment.CreateAsync(null, userData, null);
                // The outcome is reported through CoreWebView2InitializationCompleted, where
                // settings are applied and pending requests are replayed.
                await this.webView.EnsureCoreWebView2Async(environment);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
                // Once true, SetHTML and SetSource stop queueing and stop touching the browser, so
                // later requests are ignored.
                FailedToInitializeWebView = true;
            }
        }

        /// <summary>
        /// Bindable flag that lets the surrounding UI show a fallback when the browser could not
        /// start; it is set on either failure path.
        /// </summary>
        public bool FailedToInitializeWebView
        {
            get { return (bool)GetValue(FailedToInitializeWebViewProperty); }
            set { SetValue(FailedToInitializeWebViewProperty, value); }
        }

        public static readonly DependencyProperty FailedToInitializeWebViewProperty =
            DependencyProperty.Register("FailedToInitializeWebView", typeof(bool), typeof(WebBrowserControl), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to 100.
        /// </summary>
        public int Zoom
        {
            get { return (int)GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        public static readonly DependencyProperty ZoomProperty =
            DependencyProperty.Register("Zoom", typeof(int), typeof(WebBrowserControl), new PropertyMetadata(100));

        /// <summary>
        /// Read by the NavigationStarting handler; while false, user-initiated links that leave the
        /// preview folder are cancelled.
        /// </summary>
        public bool AllowExternalWebPages
        {
            get { return (bool)GetValue(AllowExternalWebPagesProperty); }
            set { SetValue(AllowExternalWebPagesProperty, value); }
        }

        public static readonly DependencyProperty AllowExternalWebPagesProperty =
            DependencyProperty.Register("AllowExternalWebPages", typeof(bool), typeof(WebBrowserControl), new PropertyMetadata(false));

        public bool IgnoreGlobalHiding
        {
            get { return (bool)GetValue(IgnoreGlobalHidingProperty); }
            set { SetValue(IgnoreGlobalHidingProperty, value); }
        }

        public static readonly DependencyProperty IgnoreGlobalHidingProperty =
            DependencyProperty.Register("IgnoreGlobalHiding", typeof(bool), typeof(WebBrowserControl), new PropertyMetadata(false));

        /// <summary>
        /// Copied into the core settings once, when initialization succeeds; changing it afterwards
        /// does not reach the running browser.
        /// </summary>
        public bool AreDefaultContextMenusEnabled
        {
            get { return (bool)GetValue(AreDefaultContextMenusEnabledProperty); }
            set { SetValue(AreDefaultContextMenusEnabledProperty, value); }
        }

        public static readonly DependencyProperty AreDefaultContextMenusEnabledProperty =
            DependencyProperty.Register("AreDefaultContextMenusEnabled", typeof(bool), typeof(WebBrowserControl), new PropertyMetadata(true));

        /// <summary>
        /// Applied the same way as the context menu flag, only at initialization.
        /// </summary>
        public bool AreDefaultScriptDialogsEnabled
        {
            get { return (bool)GetValue(AreDefaultScriptDialogsEnabledProperty); }
            set { SetValue(AreDefaultScriptDialogsEnabledProperty, value); }
        }

        public static readonly DependencyProperty AreDefaultScriptDialogsEnabledProperty =
            DependencyProperty.Register("AreDefaultScriptDialogsEnabled", typeof(bool), typeof(WebBrowserControl), new PropertyMetadata(true));

        /// <summary>
        /// Navigating is raised only when external pages are allowed or the URI is empty. When they
        /// are not allowed, non-user navigations and those inside the preview folder pass through
        /// without the event.
        /// </summary>
        private void WebView_NavigationStarting(object? sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs e)
        {
            try
            {
                // Prevent the user from navigating to external web pages (unless configured).
                if (!this.AllowExternalWebPages && 
                    e.Uri != null &&
                    !string.IsNullOrEmpty(e.Uri))
                {
                    // Only user-initiated navigation away from the HTML preview files is intercepted.
                    if (e.IsUserInitiated &&
                        !e.Uri.Contains(this.HTMLPreviewFolder.Replace('\\', '/'), StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Do not allow navigation outside of the preview themselves. If the
                        // target is HTTP, open it externally instead (and cancel it here). This
                        // allows us to properly support links within documents.
                        e.Cancel = true;

                        // Only http and https targets are handed to the shell; any other scheme
                        // gets a status bar warning instead.
                        if (e.Uri.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase) ||
                            e.Uri.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Open in default browser.                        
                            ProcessStartInfo psi = new ProcessStartInfo
                            {
                                FileName = e.Uri,
                                UseShellExecute = true
                            };
                            // UseShellExecute makes Windows open the URL with the default browser
                            // rather than treating it as an executable.
                            System.Diagnostics.Process.Start(psi);
                        }
                        else
                        {
                            // Non-HTTP protocol, we won't handle it. Go "back" since we
                            // haven't actually navigated.
                            UIHelper.SetWarningStatusBarText(Client.Globalization.Shared.OnlyLinksWithAnAddressStartingWithHttpOrHttpsCanBeOpenedFromHere);
                            // GoBack is queued at Background priority so it runs after this
                            // NavigationStarting callback has returned, not in the middle of the
                            // cancelled navigation.
                            base.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, () =>
                            {
                                try
                                {
                                    this.GoBack();
                                }
                                catch (Exception ex)
                                {
                                    AppMessageExceptionHandler.HandleUIException(ex);
                                }
                            });
                        }
                    }
                }
                else
                {
                    // A subscriber may set Cancel on these args, and that value is copied back to
                    // WebView2, so handlers can block a navigation.
                    var args = new WebViewNavigatingCancelEventArgs(e.Uri);
                    this.Navigating?.Invoke(this, args);
                    e.Cancel = args.Cancel;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                // Runs after every navigation attempt, cancelled or not, so that WPF re-queries
                // CommandBinding_CanExecute and the Back, Forward and Refresh buttons follow the
                // history.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        private void WebView_NavigationCompleted(object? sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                // Raised on every completion, including failed navigations, because IsSuccess is
                // not checked.
                this.Navigated?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                CommandManager.InvalidateRequerySuggested();
            }
        }

        private void WebView_CoreWebView2InitializationCompleted(object? sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
        {
            try
            {
                // On success the settings are applied and at most one pending request is replayed;
                // on failure the flag is set and an exception is reported.
                if (e.IsSuccess == true)
                {
                    // Indicate that the CoreWebView is valid now.
                    _coreWebView2Initialized = true;

                    // Hook up some settings.
                    if (webView.CoreWebView2 != null)
                    {
                        // DevTools are enabled only when developer mode is exactly true; a null
                        // value counts as off.
                        webView.CoreWebView2.Settings.AreDevToolsEnabled = ClientSession.IsInDeveloperMode is true;
                        webView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = this.AreDefaultContextMenusEnabled;
                        webView.CoreWebView2.Settings.AreDefaultScriptDialogsEnabled = this.AreDefaultScriptDialogsEnabled;

                        // Listen for resource requests and/or document loads.
                        webView.CoreWebView2.WebResourceRequested += this.CoreWebView2_WebResourceRequested;
                        // The "*" filter with all contexts makes WebResourceRequested fire for
                        // every request, including images and scripts, which is how the stored
                        // headers reach them.
                        webView.CoreWebView2.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All);
                        webView.CoreWebView2.DOMContentLoaded += this.CoreWebView2_DOMContentLoaded;
                    }

                    // Restore the original source.
                    if (this._pendingSource != null)
                    {
                        // Only the first pending request is replayed, in this order: source, then
                        // HTML, then clear. A pending source therefore wins even if HTML was also
                        // requested.
                        this.SetSource(this._pendingSource);
                        this._pendingSource = null;
                    } 
                    else if (!string.IsNullOrEmpty(this._pendingSetHTML))
                    {
                        // If the folder mapping was set before the CoreWebView2 was initialized, we need to apply it now.
                        if (!string.IsNullOrEmpty(this._pendingFolderMapping) && webView.CoreWebView2 != null)
                        {
                            // The old mapping for the same host name is removed before the new
                            // folder is mapped, the same order SetHTML uses.
                            webView.CoreWebView2.ClearVirtualHostNameToFolderMapping(FolderMappingHostName);
                            webView.CoreWebView2.SetVirtualHostNameToFolderMapping(FolderMappingHostName, this._pendingFolderMapping, CoreWebView2HostResourceAccessKind.Allow);
                            this._pendingFolderMapping = null;
                        }
                        // The base folder is passed as null because the mapping was applied just
                        // above; SetHTML skips mapping for a null or blank folder.
                        this.SetHTML(this._pendingSetHTML, null!);
                        this._pendingSetHTML = null;
                    }
                    else if (this._pendingClearHTML)
                    {
                        this.Clear();
                        this._pendingClearHTML = false;
                    }
                }
                else
                {
                    // The flag is set before throwing so that later SetHTML and SetSource calls
                    // drop their requests; the throw only routes the error to the catch block
                    // below.
                    this.FailedToInitializeWebView = true;

                    if (e.InitializationException != null)
                    {
                        throw e.InitializationException;
                    }

                    throw new PelneRex.Shared.Exceptions.PelneRexException("Failed to initialize the CoreWebView2 (required for the WebView2 browser) but no InitializationException was provided");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Builds the same preview parameters as SetHTML without rendering or navigating. The image
        /// folder comes out through the out parameter but is not mapped, and null is returned when
        /// htmlContent is null.
        /// </summary>
        public TextPreviewParameters? GenerateTextPreviewParameters(
            HTMLContent htmlContent,
            List<PreviewParameter>? previewParameters = null,
            string systemDateFormat = "d",
            string? regionLanguageCode = null)
        {
            if (htmlContent != null)
            {
                // HTML content items may have images in them. They get stored in the digital asset library
                // but we want to preview them from the local filesystem. Gather the images out to a
                // temporary location and then set that as the HTML root folder when previewing.
                string folder;
                var embeddedImages = DigitalAssetHelper.CreatePreviewImageFolder(
                    ClientSessionHelper.CurrentSession,
                    htmlContent,
                    includeMultiMedia: false,
                    useAssetUrLs: false,
                    folderMappingHostName: FolderMappingHostName,
                    out folder);

                // Embedded images gathered above are passed to the preview so that their
                // references point at the virtual host.
                var parameters = new TextPreviewParameters(previewParameters, embeddedImages, systemDateFormat);
                // The region override is applied only when a code is supplied; an empty code
                // leaves ApplyRegionLanguageCode at its default.
                if (!string.IsNullOrEmpty(regionLanguageCode))
                {
                    parameters.ApplyRegionLanguageCode = true;
                    parameters.RegionLanguageCode = regionLanguageCode;
                }
                return parameters;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Renders HTMLContent with its preview parameters, then hands the string and the image
        /// folder to the string overload.
        /// </summary>
        public bool SetHTML(HTMLContent htmlContent, List<PreviewParameter>? previewParameters = null, string systemDateFormat = "d", HTMLContent? originalContent = null)
        {
            try
            {
                string html;
                string folder = string.Empty;

                if (htmlContent != null)
                {
                    // HTML content items may have images in them. They get stored in the digital asset library
                    // but we want to preview them from the local filesystem. Gather the images out to a
                    // temporary location and then set that as the HTML root folder when previewing.
                    var embeddedImages = DigitalAssetHelper.CreatePreviewImageFolder(
                        ClientSessionHelper.CurrentSession,
                        htmlContent,
                        includeMultiMedia: false,
                        useAssetUrLs: false,
                        folderMappingHostName: FolderMappingHostName,
                        out folder);

                    // Extract the preview text for this content.
                    if (previewParameters == null)
                    {
                        // Parameters not supplied by the caller are read from the content itself.
                        previewParameters = htmlContent.GetPreviewParameters();
                    }
                    var parameters = new TextPreviewParameters(previewParameters, embeddedImages, systemDateFormat);

                    // We want to hint to the preview the region we last received the email for on this message.
                    // This will cause all region references to be overridden for the preview.
                    if (originalContent != null && originalContent.IsSelectedRegionCodeItemSet)
                    {
                        parameters.ApplyRegionLanguageCode = true;
                        // The value may be null if the selected item or its value is missing;
                        // ApplyRegionLanguageCode is still set.
                        parameters.RegionLanguageCode = originalContent.SelectedRegionCodeItem?.Value?.ToString();
                    }
                    else if (parameters.HasOverridePreviewParameterRegionCode)
                    {
                        parameters.ApplyRegionLanguageCode = true;
                    }

                    html = htmlContent.GetUserPreview(parameters);

                    // The folder filled by CreatePreviewImageFolder becomes the base folder that
                    // SetHTML maps to the virtual host.
                    return this.SetHTML(html, folder);
                }                
                
                // Null content shows a blank page and maps no folder.
                return this.SetHTML(null, string.Empty);
            }
            catch (Exception ex)
            {
                // Every failure, including one already wrapped by the string overload, is wrapped
                // again with this message.
                throw new Client.Exceptions.ControlPelneRexException("Failed to navigate to the HTML string specified", ex);
            }
        }

        /// <summary>
        /// Also matched in NavigationStarting, with backslashes turned into slashes, so that links
        /// inside workaround files are not treated as external.
        /// </summary>
        private string HTMLPreviewFolder => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "Pelnerex",
            "HTMLPreviews");


        /// <summary>
        /// Maps the base folder and shows the HTML, or stores both as pending before
        /// initialization. It returns true on success and false only for a disposed browser; an
        /// ArgumentException is retried through a temporary file.
        /// </summary>
        public bool SetHTML(string? html, string baseFolderName)
        {
            try
            {
                // If we have a base folder, we need to map it.
                if (!string.IsNullOrWhiteSpace(baseFolderName))
                {
                    // Mapping needs a live core; otherwise the folder is kept for the
                    // initialization handler to apply.
                    if (_coreWebView2Initialized && !this.FailedToInitializeWebView)
                    {
                        // The assert is checked only in debug builds; in release a null core would
                        // fail on the next line and be wrapped below.
                        Debug.Assert(webView.CoreWebView2 != null);
                        webView.CoreWebView2.ClearVirtualHostNameToFolderMapping(FolderMappingHostName);
                        webView.CoreWebView2.SetVirtualHostNameToFolderMapping(FolderMappingHostName, baseFolderName, CoreWebView2HostResourceAccessKind.Allow);
                    }
                    else
                    {
                        // Cannot set this now that CoreWebView2 isn't initialized.
                        this._pendingFolderMapping = baseFolderName;
                    }
                }

                // Set the contents.
                if (string.IsNullOrEmpty(html))
                {
                    // A null or empty string becomes a minimal document, so the browser always
                    // receives something to show.
                    html = "<HTML></HTML>";
                }

                if (_coreWebView2Initialized && !this.FailedToInitializeWebView)
                {
                    // WebView2 contents can be larger than 2MB, which causes .NavigateToString() to fail.
                    if (((decimal)Encoding.Unicode.GetByteCount(html)) / 1024 / 1024 >= 2)
                    {
                        // The workaround reports failure as false, but that result is not passed
                        // on here and true is still returned.
                        NavigateToStringWorkaround(html);
                    }
                    else
                    {
                        webView.NavigateToString(html);
                    }
                }
                else
                {
                    // Cannot set this now.
                    if (!string.IsNullOrEmpty(html))
                    {
                        // Storing HTML clears any pending clear, so the last request made before
                        // initialization decides what is shown.
                        this._pendingSetHTML = html;
                        this._pendingClearHTML = false;
                    }
                    else
                    {
                        this._pendingSetHTML = null;
                        this._pendingClearHTML = true;
                    }
                }
                return true;
            }
            catch (ObjectDisposedException ex)
            {
                // A disposed browser is logged and reported as false instead of thrown.
                LoggerHelper.HandleException(ex, "Business Error");
                return false;
            }
            catch (ArgumentException)
            {
                // If the source was a string that was never a valid Uri (like is
                // returned from PreviewPlainText with no content guids), NavigateToString()
                // will fail with ArgumentException. Try to workaround this by setting
                // the source as a URL.
                if (NavigateToStringWorkaround(html!))
                {
                    return true;
                }

                throw;
            }
            catch (Exception e)
            {
                throw new Client.Exceptions.ControlPelneRexException("Failed to navigate to the HTML string specified", e);
            }
        }

        /// <summary>
        /// Writes the HTML to a uniquely named file in the preview folder and navigates to it by
        /// file URI. It returns false and logs on any failure.
        /// </summary>
        public bool NavigateToStringWorkaround(string html)
        {
            try
            {
                string htmlFolder = HTMLPreviewFolder;
                var htmlFolderInfo = new DirectoryInfo(htmlFolder);
                if (!htmlFolderInfo.Exists)
                {
                    htmlFolderInfo.Create();
                }
                else
                {
                    // clean up html files older than 1 day
                    foreach (var file in htmlFolderInfo.GetFiles("*.html"))
                    {
                        // Files are pruned by creation time: with the clock at 10:00 UTC, a file
                        // created at 09:00 UTC the day before is deleted, and one from 11:00 UTC
                        // that day is kept.
                        if (file.CreationTimeUtc < DateTime.UtcNow.Subtract(TimeSpan.FromDays(1)))
                        {
                            try
                            {
                                // A file that cannot be deleted, for example one still open, is
                                // skipped, so cleanup never stops the new file from being written.
                                file.Delete();
                            }
                            catch (Exception)
                            {
                                // failed to clean up file
                            }
                        }
                    }
                }

                // A new GUID per call keeps concurrent previews from overwriting each other. It
                // also means the same HTML twice produces different URIs, so SetSource assigns
                // Source instead of reloading.
                var htmlFileName = Path.Combine(htmlFolderInfo.FullName, $"{Guid.NewGuid().ToString()}.html");
                // The text is written as UTF-8 without a byte order mark, since no encoding is
                // passed.
                File.WriteAllText(htmlFileName, html);

                // Before initialization the file URI becomes the pending source and is replayed
                // later.
                SetSource(htmlFileName);
                return true;

            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                return false;
            }
        }

        private void SetSource(string sourceUrl)
        {
            // The Uri constructor turns an absolute local path into a file URI; a relative or
            // malformed string throws UriFormatException, which the Navigate overloads wrap.
            SetSource(new Uri(sourceUrl));
        }

        private void SetSource(Uri uri)
        {
            try
            {
                // With no browser or a failed initialization the request is dropped silently.
                if (this.webView != null && !this.FailedToInitializeWebView)
                {
                    if (this._coreWebView2Initialized)
                    {
                        // When the requested address is the one already shown, the page is
                        // reloaded instead of assigning Source again; about:blank is excluded so
                        // it is always assigned.
                        if (this.webView.Source != null && this.webView.Source.AbsoluteUri == uri.AbsoluteUri &&
                            !this.webView.Source.AbsoluteUri.Equals("about:blank"))
                        {
                            this.webView.Reload();
                        }
                        else
                        {
                            this.webView.Source = uri;
                        }
                    }
                    else
                    {
                        // We can't set this yet.
                        this._pendingSource = uri;
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                // Only disposal is absorbed here; other exceptions reach the Navigate callers,
                // which wrap them.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Headers stored by an earlier header-taking overload stay active for this navigation.
        /// </summary>
        public bool Navigate(Uri uri)
        {
            try
            {
                this.SetSource(uri);
                return true;
            }
            catch (Exception e)
            {
                throw new Client.Exceptions.ControlPelneRexException("Failed to navigate to the URI specified", e);
            }
        }

        /// <summary>
        /// Headers are stored before navigating so that the requests of this navigation already
        /// carry them.
        /// </summary>
        public bool Navigate(Uri uri, Dictionary<string, string> additionalHeaders)
        {
            try
            {
                this._additionalHeadersToSet = additionalHeaders;
                this.SetSource(uri);
                return true;
            }
            catch (Exception e)
            {
                throw new Client.Exceptions.ControlPelneRexException("Failed to navigate to the URI specified", e);
            }
        }

        /// <summary>
        /// An invalid string fails when it is converted to a Uri, and the error is wrapped with the
        /// URL message.
        /// </summary>
        public bool Navigate(string url)
        {
            try
            {
                this.SetSource(url);
                return true;
            }
            catch (Exception e)
            {
                throw new Client.Exceptions.ControlPelneRexException("Failed to navigate to the URL specified", e);
            }
        }

        /// <summary>
        /// Navigates with headers given as HTTP header lines ("Name: value", one a line, as
        /// ServiceBase.GetWebHttpHeader returns them).
        /// </summary>
        public bool Navigate(string url, string additionalHeaders)
        {
            // Each non-empty line is split at its first colon and both parts are trimmed. For
            // example, "Accept: text/html\r\nHost: a:80" yields Accept = "text/html" and Host =
            // "a:80". Lines with no colon, or a colon first, are skipped; a repeated name keeps
            // its last value, and null gives an empty dictionary.
            var headers = new Dictionary<string, string>();
            foreach (var line in (additionalHeaders ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            return this.Navigate(url, headers);
        }

        public bool Navigate(string url, Dictionary<string, string> additionalHeaders)
        {
            try
            {
                // This replaces any earlier header set as a whole rather than merging the two.
                this._additionalHeadersToSet = additionalHeaders;
                this.SetSource(url);
                return true;
            }
            catch (Exception e)
            {
                throw new Client.Exceptions.ControlPelneRexException("Failed to navigate to the URL specified", e);
            }
        }

        public void Clear()
        {
            // Shows the minimal blank document; before initialization it is queued as pending
            // HTML.
            this.SetHTML(null, string.Empty);
        }

        public void Refresh(bool noCache = false)
        {
            try
            {
                // Reloads whatever is currently shown, including a workaround file.
                this.webView.Reload();
            }
            catch (ObjectDisposedException ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// A browser that is already disposed is logged and reported as unable to go back, which
        /// keeps CanExecute from throwing.
        /// </summary>
        public bool CanGoBack
        {
            get
            {
                if (webView != null)
                {
                    try
                    {
                        return webView.CanGoBack;
                    }
                    catch (ObjectDisposedException ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
                return false;
            }
        }

        public bool CanGoForward
        {
            get
            {
                if (webView != null)
                {
                    try
                    {
                        return webView.CanGoForward;
                    }
                    catch (ObjectDisposedException ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Refresh counts as possible whenever any source is set, including HTML shown by
        /// NavigateToString.
        /// </summary>
        public bool CanRefresh
        {
            get
            {
                if (webView != null)
                {
                    try
                    {
                        return webView.Source != null;
                    }
                    catch (ObjectDisposedException ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
                return false;
            }
        }

        public Uri? Source
        {
            get
            {
                return this.webView?.Source;
            }
        }

        /// <summary>
        /// Null until the core exists.
        /// </summary>
        public string? DocumentTitle
        {
            get
            {
                return this.webView?.CoreWebView2?.DocumentTitle;
            }
        }

        /// <summary>
        /// Only disposal is caught here; the deferred call in NavigationStarting catches everything
        /// else itself.
        /// </summary>
        public void GoBack()
        {
            try
            {
                this.webView.GoBack();
            }
            catch (ObjectDisposedException ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        public void GoForward()
        {
            try
            {
                this.webView.GoForward();
            }
            catch (ObjectDisposedException ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// This event is called when the browser view successfully navigates to a website, or a background HTML page.
        /// </summary>
        public event EventHandler? Navigated;

        /// <summary>
        /// This event is raised when the browser view is about to navigate to a website, or a background HTML page.
        /// This event can be set to cancel the event if the website shouldn't be allowed to load.
        /// </summary>
        public event EventHandler<WebViewNavigatingCancelEventArgs>? Navigating;

        /// <summary>
        /// This event is called when the CoreWebView2 determines that the HTML document has been fully processed (but content links may not be resolved yet).
        /// </summary>
        public event EventHandler? DocumentLoaded;

        /// <summary>
        /// Async void because it is an event handler; the catch keeps initialization errors from
        /// escaping to the dispatcher.
        /// </summary>
        private async void WebBrowserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_hasLoaded)
                {
                    _hasLoaded = true;
                    await this.InitializeAsync();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CoreWebView2_WebResourceRequested(object? sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            try
            {
                // Requests with no URI, or made while no headers are stored, are left untouched.
                if (e != null && e.Request != null && !String.IsNullOrEmpty(e.Request.Uri) && this._additionalHeadersToSet != null)
                {
                    foreach (var header in this._additionalHeadersToSet)
                    {
                        // SetHeader replaces a header of the same name, so the stored values
                        // override the browser's own for every host requested.
                        e.Request.Headers.SetHeader(header.Key, header.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }


        /// <summary>
        /// Commands are enabled only after the control is loaded. Handled is set for the three
        /// commands even when they stay disabled, so enclosing bindings cannot enable them.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (this.IsLoaded)
                {
                    if (e.Command == NavigationCommands.BrowseBack)
                    {
                        if (this.CanGoBack)
                        {
                            e.CanExecute = true;
                        }
                        e.Handled = true;
                    }
                    else if (e.Command == NavigationCommands.BrowseForward)
                    {
                        if (this.CanGoForward)
                        {
                            e.CanExecute = true;
                        }
                        e.Handled = true;
                    }
                    else if (e.Command == NavigationCommands.Refresh)
                    {
                        if (this.CanRefresh)
                        {
                            e.CanExecute = true;
                        }
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Commands without a matching branch are left unhandled here.
                if (e.Command == NavigationCommands.BrowseBack)
                {
                    this.GoBack();
                }
                else if (e.Command == NavigationCommands.BrowseForward)
                {
                    this.GoForward();
                }
                else if (e.Command == NavigationCommands.Refresh)
                {
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CoreWebView2_DOMContentLoaded(object? sender, CoreWebView2DOMContentLoadedEventArgs e)
        {
            try
            {
                // Fires once the DOM is parsed, before images and other linked resources may have
                // arrived.
                this.DocumentLoaded?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        public void DisposeWebView2()
        {
            try
            {
                // The control is collapsed first so no empty browser area stays visible after
                // disposal.
                this.webView.Visibility = Visibility.Collapsed;
                this.webView.Dispose(); // dispose always disposes the CoreWebView2
                // Later SetHTML and SetSource calls then take their pending branches, and no
                // replay follows because _hasLoaded stays true and InitializeAsync does not run
                // again.
                _coreWebView2Initialized = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
