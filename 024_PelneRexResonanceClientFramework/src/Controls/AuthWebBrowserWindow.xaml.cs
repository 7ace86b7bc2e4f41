/*
 * Hosts a browser control in a dialog that takes the user through a web sign-in page and closes
 * itself when navigation reaches the expected end point. The constructor chooses the mode. With
 * only an initial URL, the window closes after the first completed navigation. With a redirect
 * URL, it waits for a completed navigation that matches that URL, or matches the redirect_uri
 * captured from an earlier authorize request. On first load, cookies are cleared and the initial
 * URL is loaded. The navigation handlers keep AuthBrowserUrl and the loading flag current and set
 * DialogResult to close.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Web;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using Client = global::PelneRex.Client;
    public partial class AuthWebBrowserWindow : Window
    {
        public static readonly DependencyProperty AuthBrowserUrlProperty = DependencyProperty.Register(
            "AuthBrowserUrl",
            typeof(string),
            typeof(AuthWebBrowserWindow),
            new PropertyMetadata(null)
        );

        public static readonly DependencyProperty IsAuthBrowserLoadingProperty = DependencyProperty.Register(
            "IsAuthBrowserLoading",
            typeof(bool),
            typeof(AuthWebBrowserWindow),
            new PropertyMetadata(false)
        );
        /// <summary>
        /// Turned on in the parameterless constructor, and only when the session is in developer
        /// mode.
        /// </summary>
        public static readonly DependencyProperty IsAddressBarVisibleProperty = DependencyProperty.Register(
            "IsAddressBarVisible",
            typeof(bool),
            typeof(AuthWebBrowserWindow),
            new PropertyMetadata(false)
        );

        public string AuthBrowserUrl
        {
            get { return (string)GetValue(AuthBrowserUrlProperty); }
            set { SetValue(AuthBrowserUrlProperty, value); }
        }
        public bool IsAuthBrowserLoading
        {
            get { return (bool)GetValue(IsAuthBrowserLoadingProperty); }
            set { SetValue(IsAuthBrowserLoadingProperty, value); }
        }

        public bool IsAddressBarVisible
        {
            get { return (bool)GetValue(IsAddressBarVisibleProperty); }
            set { SetValue(IsAddressBarVisibleProperty, value); }
        }

        public AuthWebBrowserWindow()
        {
            this.InitializeComponent();

            if (ClientSession.IsInDeveloperMode)
            {
                this.SetCurrentValue(IsAddressBarVisibleProperty, true);
            }
        }

        /// <summary>
        /// Single-URL mode: any completed navigation closes the dialog, because
        /// OnAuthWebBrowserNavigated reports closeBrowser true whenever CloseOnNavigateCompletion
        /// is set.
        /// </summary>
        public AuthWebBrowserWindow(string initialUrl) : this()
        {
            this.InitialUrl = initialUrl;
            this.CloseOnNavigateCompletion = true;
            this.SetCurrentValue(AuthBrowserUrlProperty, initialUrl);
        }

        /// <summary>
        /// Redirect mode: the dialog stays open until a completed navigation matches RedirectUrl or
        /// the captured redirect_uri.
        /// </summary>
        public AuthWebBrowserWindow(string initialUrl, string redirectUrl) : this()
        {
            this.InitialUrl = initialUrl;
            this.RedirectUrl = redirectUrl;
            this.CloseOnNavigateCompletion = false;
            this.SetCurrentValue(AuthBrowserUrlProperty, initialUrl);
        }

        private readonly string InitialUrl;
        private readonly string RedirectUrl;
        private bool CloseOnNavigateCompletion { get; set; }

        /// <summary>
        /// Guards the Loaded handler, so cookies are cleared and the start URL is loaded only once
        /// even if Loaded fires again.
        /// </summary>
        private bool HasInitialized;

        /// <summary>
        /// Filled by OnAuthWebBrowserNavigating from the redirect_uri query value of an authorize
        /// request, and read by OnAuthWebBrowserNavigated. If the query has no redirect_uri, it
        /// becomes null and that check is skipped.
        /// </summary>
        private string LastRedirectUri;

        private bool CancelAuthWebBrowserNavigating(string url)
        {
            return false;
        }

        private void OnAuthWebBrowserNavigating(Uri uri, out bool closeBrowser)
        {
            try
            {
                this.SetCurrentValue(AuthBrowserUrlProperty, uri.AbsoluteUri);
                // Segments keep their trailing slash, so this matches only a segment that is
                // exactly authorize. For example, /oauth/authorize?x matches, but /authorize/ does
                // not.
                if (uri.Segments.Contains("authorize"))
                {
                    var qs = HttpUtility.ParseQueryString(uri.Query);
                    LastRedirectUri = qs["redirect_uri"];
                }
                closeBrowser = false;
            }
            catch (Exception e)
            {
                // A relative Uri makes AbsoluteUri throw. The catch reports the error and keeps
                // the browser open.
                closeBrowser = false;
                AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
            }
        }

        private void OnAuthWebBrowserNavigated(Uri uri, out bool closeBrowser)
        {
            try
            {
                this.SetCurrentValue(AuthBrowserUrlProperty, uri.AbsoluteUri);

                if (this.CloseOnNavigateCompletion)
                {
                    closeBrowser = true;
                }
                else
                {
                    var path1 = $"{uri.Scheme}://{uri.Host}{uri.AbsolutePath}";
                    var path2 = $"{uri.Scheme}://{uri.Host}:{uri.Port}{uri.AbsolutePath}";
                    if (string.IsNullOrEmpty(this.RedirectUrl) == false)
                    {
                        if (path1.TrimEnd('/').Equals(this.RedirectUrl.TrimEnd('/'), StringComparison.InvariantCultureIgnoreCase) ||
                            path2.TrimEnd('/').Equals(this.RedirectUrl.TrimEnd('/'), StringComparison.InvariantCultureIgnoreCase))
                        {
                            closeBrowser = true;
                            return;
                        }
                    }
                    // The captured redirect_uri is compared only against path1, the form without a
                    // port, after trimming its own trailing slash.
                    if (!string.IsNullOrEmpty(LastRedirectUri) &&
                        path1.Equals(LastRedirectUri.TrimEnd('/'), StringComparison.InvariantCultureIgnoreCase))
                    {
                        closeBrowser = true;
                        return;
                    }
                    closeBrowser = false;
                }
            }
            catch (Exception e)
            {
                closeBrowser = false;
                AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
            }
        }

        private void clearRefreshAuthBrowser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The wait cursor is reset in finally, even if clearing or navigating throws.
                Mouse.OverrideCursor = Cursors.Wait;
                DeleteCacheHelper.DeleteIECookies();
                // Reloads InitialUrl instead of the current AuthBrowserUrl, which restarts the
                // sign-in flow after the cookies are deleted.
                this.authWebBrowser.Navigate(this.InitialUrl);
                UIHelper.SetStatusBarText(Client.Globalization.Shared.WebBrowserCacheHasBeenCleared);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void closeAuthBrowser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting DialogResult closes a window shown with ShowDialog. The close button
                // uses true, the same result as a detected completion.
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void authWebBrowser_Navigating(object sender, WebViewNavigatingCancelEventArgs e)
        {
            try
            {
                // about:blank loads are cancelled before the loading flag is set, so they never
                // show as loading.
                if (e.Url != null &&
                    (e.Url == "about:blank" || this.CancelAuthWebBrowserNavigating(e.Url)))
                {
                    e.Cancel = true;
                }
                else
                {
                    // Set before the URL is examined. It is cleared again by the Navigated handler
                    // or by the catch below.
                    this.IsAuthBrowserLoading = true;
                    if (!string.IsNullOrEmpty(e.Url))
                    {
                        var abort = false;
                        var newLocation = new Uri(e.Url, UriKind.RelativeOrAbsolute);
                        this.OnAuthWebBrowserNavigating(newLocation, out abort);
                        e.Cancel = abort;
                        // In developer mode, a close request only cancels the navigation and the
                        // window stays open.
                        if (abort && !ClientSession.IsInDeveloperMode)
                        {
                            this.DialogResult = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.IsAuthBrowserLoading = false;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void authWebBrowser_Navigated(object sender, EventArgs e)
        {
            try
            {
                // Loading is marked finished before the close checks, so the flag clears even if
                // those checks throw.
                this.IsAuthBrowserLoading = false;

                var abort = false;
                // Checks the control's Source after navigation completes, since this event's
                // arguments carry no URL.
                this.OnAuthWebBrowserNavigated(this.authWebBrowser.Source, out abort);
                if (abort && !ClientSession.IsInDeveloperMode)
                {
                    this.DialogResult = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AuthWebBrowserWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.HasInitialized == false &&
                    !string.IsNullOrEmpty(this.AuthBrowserUrl))
                {
                    this.HasInitialized = true;
                    // Deletes cookies through DeleteCacheHelper before the first navigation, as
                    // the refresh button also does.
                    DeleteCacheHelper.DeleteIECookies();
                    this.authWebBrowser.Navigate(this.AuthBrowserUrl);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Handles only a Close command whose parameter is a Window. It ends the dialog
                // with false, unlike the close button, which uses true.
                if (e.Command == ApplicationCommands.Close &&
                    e.Parameter is Window window)
                {
                    this.DialogResult = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AuthWebBrowserWindow_Closed(object sender, EventArgs e)
        {
            try
            {
                // Calls DisposeWebView2 on the browser once the window has closed. The
                // null-conditional skips the call if the control is absent.
                this.authWebBrowser?.DisposeWebView2();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
