/*
 * Hosts a browser control inside a client page and configures it from the Parameters dictionary
 * before the page is shown: an optional title, a starting URL and whether the navigation bar is
 * visible. The IsAddressBarShown dependency property controls the bar's visibility through its
 * change callback. Key and button handlers drive typed-URL navigation, back, forward and refresh.
 * LoadCompleted copies the title text box into Title and sets m_hasLoadedInitialPage, which
 * refresh needs before it does anything. Exceptions in the handlers go to the UI exception
 * handler, while failures during setup are wrapped and rethrown.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Client;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework
{
#pragma warning disable CS0618 // Type or member is obsolete
    [ResonancePlugin("80501313-26c6-4bd5-b0b1-7451b034406f", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Pages/WebBrowserPage.xaml", IsAdministrationRequired = false, Type = "ClientPage")]
    public partial class WebBrowserPage : ClientPage
#pragma warning restore CS0618 // Type or member is obsolete
    {
        /// <summary>
        /// Stays false until the first LoadCompleted event, so refresh_Click does nothing while no
        /// page has finished loading.
        /// </summary>
        private bool m_hasLoadedInitialPage = false;

        #region Dependency properties

        /// <summary>
        /// Identifies the IsAddressBarShown dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty IsAddressBarShownProperty = System.Windows.DependencyProperty.Register(
            "IsAddressBarShown",
            typeof(System.Boolean),
            typeof(WebBrowserPage),
            new System.Windows.PropertyMetadata(true, OnIsAddressBarShownChanged));

        /// <summary>
        /// If true, the address bar of the web browser is shown.
        /// </summary>
        public System.Boolean IsAddressBarShown
        {
            get
            {
                return (System.Boolean)this.GetValue(IsAddressBarShownProperty);
            }

            set
            {
                // Goes through SetValue, so WPF calls OnIsAddressBarShownChanged, but only when
                // the new value differs from the current one.
                this.SetValue(IsAddressBarShownProperty, value);
            }
        }

        #endregion

        public WebBrowserPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads three optional keys. A key whose value has the wrong type is ignored just like a
        /// missing key. Any exception, including a malformed URL, is wrapped and rethrown, so page
        /// setup fails rather than showing a message.
        /// </summary>
        protected override void InitialiseBeforeShow()
        {
            try
            {
                if (Parameters.ContainsKey("setTitle") && Parameters["setTitle"] is string)
                {
                    this.titleTextBox.Text = (string)Parameters["setTitle"];
                }

                if (Parameters.ContainsKey("openURL") && Parameters["openURL"] is string)
                {
                    // The text box is filled before the Uri is built, so it still shows the URL if
                    // building the Uri throws.
                    this.urlTextBox.Text = (string)Parameters["openURL"];
                    // new Uri needs an absolute URI. A relative string such as "folder/page"
                    // throws UriFormatException, which the catch below wraps.
                    this.browser.Navigate(new System.Uri(this.urlTextBox.Text));
                }

                // When the key is absent the value is reset to true, so a false left from an
                // earlier show does not carry over. If the value is already true, WPF raises no
                // change callback.
                if (Parameters.ContainsKey("showAddressBar") && Parameters["showAddressBar"] is bool)
                {
                    this.IsAddressBarShown = (bool)Parameters["showAddressBar"];
                }
                else
                {
                    this.IsAddressBarShown = true;
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.PleaseEnterYourPasswordToChangeYourUserDetails(ex);
            }
        }

        private static void OnIsAddressBarShownChanged(System.Windows.DependencyObject sender, System.Windows.DependencyPropertyChangedEventArgs args)
        {
            try
            {
                WebBrowserPage page = (WebBrowserPage)sender;
                // NewValue is the boxed bool that was just set. True shows the navigation bar;
                // false collapses it so it takes no layout space.
                bool isShown = (System.Boolean)args.NewValue;
                if (isShown)
                {
                    page.navControls.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    page.navControls.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void urlTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter navigates. The raw text goes to the string overload of Navigate, so
                // text that is not a valid URI surfaces through the UI exception handler.
                if (e.Key == System.Windows.Input.Key.Enter)
                {
                    this.browser.Navigate(this.urlTextBox.Text);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void backButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Checking CanGoBack first avoids calling GoBack when there is no back history.
                if (this.browser != null && this.browser.CanGoBack)
                {
                    this.browser.GoBack();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void forwardButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (this.browser != null && this.browser.CanGoForward)
                {
                    this.browser.GoForward();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void refresh_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Refresh is skipped until a page has finished loading at least once. Passing
                // false does not force the browser to bypass its cache.
                if (this.browser != null && this.m_hasLoadedInitialPage)
                {
                    this.browser.Refresh(false);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void titleTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                // Keeps Title in step with every edit of the text box, including the one made from
                // "setTitle" in InitialiseBeforeShow.
                this.Title = this.titleTextBox.Text;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void closeControls_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Collapses the bar directly without changing IsAddressBarShown. The property still
            // reads true afterwards, so assigning true again raises no callback.
            this.navControls.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void browser_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Reapplies the text box title after each completed load, so Title follows the text
            // box rather than the loaded document.
            this.Title = this.titleTextBox.Text;
            this.m_hasLoadedInitialPage = true;
        }
    }
}
