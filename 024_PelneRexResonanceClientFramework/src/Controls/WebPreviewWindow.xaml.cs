/*
 * A window that renders a live preview into an embedded browser, either of an HTMLContent item or
 * of a WebPage body, using the values held by the previewParams editor. Changes in the parameter
 * editor start a one-second DispatcherTimer. The timer tick, the refresh button, the overlay
 * property callback, window loading and UpdateSourceContent all end in UpdatePreview. Size presets
 * resize the window so that the browser area matches the chosen width and height, using chrome
 * sizes measured in Window_Loaded. A size requested before loading is kept and applied there.
 * Command queries and executions are passed on to the host control. SetPreviewParameterValues,
 * StartDelayedUpdatePreview and UpdatePreview rethrow errors wrapped in ControlPelneRexException,
 * while the event handlers and UpdateSourceContent report errors through
 * AppMessageExceptionHandler.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using WinFormScreen = System.Windows.Forms.Screen;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for WebPreviewWindow.xaml
    /// </summary>
    public partial class WebPreviewWindow : Window
    {
        /// <summary>
        /// Element that receives the forwarded CanExecute and Executed routed events. It may be
        /// null, and then forwarding is skipped.
        /// </summary>
        private readonly FrameworkElement _hostControl;
        /// <summary>
        /// One-second timer that delays a preview refresh after parameter edits. It is created in
        /// the constructor but only started by StartDelayedUpdatePreview.
        /// </summary>
        private readonly DispatcherTimer _waitTimer;

        /// <summary>
        /// Width of everything in the window except the browser, measured in Window_Loaded.
        /// ApplyBrowserSize adds it to the requested browser width to get the window width.
        /// </summary>
        private double _windowChromeWidth;
        private double _windowChromeHeight;
        /// <summary>
        /// Size requested before the window was loaded. Window_Loaded applies it once and then
        /// clears it.
        /// </summary>
        private WebBrowserSizeInfo _applyBrowserSizeOnLoad;

        public static readonly DependencyProperty OfferTemplateProperty =
            DependencyProperty.Register("OfferTemplate", typeof(IOfferTemplate), typeof(WebPreviewWindow), new PropertyMetadata(null));

        public static readonly DependencyProperty WebPageProperty =
            DependencyProperty.Register("WebPage", typeof(WebPage), typeof(WebPreviewWindow), new PropertyMetadata(null));

        public static readonly DependencyProperty SourceContentProperty =
            DependencyProperty.Register("SourceContent", typeof(IParameterContainer), typeof(WebPreviewWindow), new PropertyMetadata(null));

        /// <summary>
        /// Default date format "d". It is only copied into previewParams when SourceContent is set.
        /// </summary>
        public static readonly DependencyProperty DateFormatProperty =
            DependencyProperty.Register("DateFormat", typeof(string), typeof(WebPreviewWindow), new PropertyMetadata("d"));

        /// <summary>
        /// Defaults to true. Any change re-renders through OnArePreviewOverlaysVisibleChanged, but
        /// the render itself reads the toggle button's IsChecked, not this property.
        /// </summary>
        public static readonly DependencyProperty ArePreviewOverlaysVisibleProperty =
            DependencyProperty.Register(nameof(ArePreviewOverlaysVisible), typeof(bool), typeof(WebPreviewWindow), new PropertyMetadata(true, OnArePreviewOverlaysVisibleChanged));

        public IOfferTemplate OfferTemplate
        {
            get { return (IOfferTemplate)GetValue(OfferTemplateProperty); }
            set { SetValue(OfferTemplateProperty, value); }
        }

        public WebPage WebPage
        {
            get { return (WebPage)GetValue(WebPageProperty); }
            set { SetValue(WebPageProperty, value); }
        }

        public IParameterContainer SourceContent
        {
            get { return (IParameterContainer)GetValue(SourceContentProperty); }
            set { SetValue(SourceContentProperty, value); }
        }

        public string DateFormat
        {
            get { return (string)GetValue(DateFormatProperty); }
            set { SetValue(DateFormatProperty, value); }
        }

        public bool ArePreviewOverlaysVisible
        {
            get { return (bool)GetValue(ArePreviewOverlaysVisibleProperty); }
            set { SetValue(ArePreviewOverlaysVisibleProperty, value); }
        }

        /// <summary>
        /// Static property callback. Errors are reported here rather than thrown, because
        /// UpdatePreview rethrows its failures wrapped.
        /// </summary>
        private static void OnArePreviewOverlaysVisibleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var portalForm = sender as WebPreviewWindow;
                if (portalForm != null)
                {
                    portalForm.UpdatePreview();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// hostControl may be null. The timer is configured here but not started, so nothing
        /// refreshes until an edit, a click or the window loading.
        /// </summary>
        public WebPreviewWindow(FrameworkElement hostControl)
        {
            this.InitializeComponent();

            _hostControl = hostControl;
            _waitTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(1)
            };
            _waitTimer.Tick += WaitTimer_Tick;
        }

        /// <summary>
        /// Gives the editor its context before the values. With SourceContent set, it passes the
        /// template, content and date format. Otherwise it passes the web page's HTML body if there
        /// is one. With neither, only the values are applied.
        /// </summary>
        public void SetPreviewParameterValues(List<PreviewParameter> sourcePreviewParameters)
        {
            try
            {
                if (SourceContent != null)
                {
                    this.previewParams.OfferTemplate = this.OfferTemplate;
                    this.previewParams.SourceContent = this.SourceContent;
                    this.previewParams.DateFormat = this.DateFormat;
                }
                else if (this.WebPage != null && this.WebPage.HTMLBody != null)
                {
                    this.previewParams.SourceContent = this.WebPage.HTMLBody;
                }
                

                // This runs in every case above, including when neither SourceContent nor a
                // WebPage body was set.
                this.previewParams.SetPreviewParameterValues(sourcePreviewParameters);
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToSetThePreviewParameterValuesOnThePreviewParametersEditor(ex);
            }
        }

        public List<PreviewParameter> PreviewParameters
        {
            get
            {
                // Null-conditional, so this yields null while previewParams is still unset.
                return this.previewParams?.PreviewParameters;
            }
        }

        /// <summary>
        /// The timer is only started when it is idle. Further edits within the second don't push
        /// the deadline back, so a burst of edits refreshes one second after the first of them.
        /// </summary>
        public void StartDelayedUpdatePreview()
        {
            try
            {
                if (_waitTimer != null && !_waitTimer.IsEnabled)
                {
                    _waitTimer.Stop();
                    _waitTimer.Start();
                }
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToStartTheDelayedPreview(ex);
            }
        }

        /// <summary>
        /// Stops the timer first so that a pending tick does not render the same state again. It
        /// then picks one of three branches: HTMLContent source, WebPage body, or neither.
        /// </summary>
        private void UpdatePreview()
        {
            try
            {
                if (_waitTimer != null)
                {
                    _waitTimer.Stop();
                }

                var html = this.SourceContent as HTMLContent;
                if (html != null)
                {
                    // Refresh is called before PreviewParameters is read, so the values handed to
                    // the browser are taken after the refresh.
                    this.previewParams.Refresh(null);
                    Guid sourceID = html.ID;
                    // Defaults to "d". When the template is an EmailTemplate, its SystemDateFormat
                    // replaces the default.
                    string dateFormat = "d";
                    if (this.OfferTemplate is EmailTemplate)
                    {
                        sourceID = this.OfferTemplate.ID;
                        dateFormat = (this.OfferTemplate as EmailTemplate).SystemDateFormat;
                    }
                    this.previewWebBrowser.SetHTML(
                        html,
                        this.previewParams.PreviewParameters,
                        dateFormat,
                        (HTMLContent)null);
                }
                else if (WebPage != null && WebPage.HTMLBody != null)
                {
                    // Wait cursor for the slower web page build. The finally block resets it on
                    // every path, including exceptions.
                    Mouse.OverrideCursor = Cursors.Wait;

                    // The overlay toggle is shown only when the page has non-realtime dynamic
                    // content.
                    this.showPreviewOverlaysToggleButton.Visibility =
                        WebPage.HasNonRealtimeDynamicContent
                        ? Visibility.Visible
                        : Visibility.Collapsed;

                    string previewFolderPath;
                    // Returns the image URLs used for text preview and gives back, through the out
                    // parameter, the folder that is later passed to the browser along with the
                    // generated HTML.
                    var imageURLs = DigitalAssetHelper.CreatePreviewImageFolder(
                        ClientSessionHelper.CurrentSession,
                        WebPage.HTMLBody,
                        includeMultiMedia: false,
                        useAssetUrLs: false,
                        folderMappingHostName: WebBrowserControl.FolderMappingHostName,
                        baseFolderName: out previewFolderPath);

                    string apiBaseAddress = ClientSession.APIBaseAddress;

                    // Configuration value passed to GetHTML under the key
                    // "WebFormDefaultStyleScripts".
                    var extraParams = new Dictionary<string, object>
                    {
                        { "WebFormDefaultStyleScripts", ClientSessionHelper.CurrentSession.GetConfigRawValueOrDefault<ConfigurationList>("WebFormDefaultStyleScripts") }
                    };

                    this.previewParams.Refresh(null);
                    var textPreview = new TextPreviewParameters(
                            this.previewParams.PreviewParameters,
                            imageURLs,
                            "d");

                        // Region language codes are applied only when a preview parameter
                        // overrides the region code.
                        if (textPreview.HasOverridePreviewParameterRegionCode)
                        {
                            textPreview.ApplyRegionLanguageCode = true;
                        }

                    // Overlays are requested only when the toggle's IsChecked is exactly true.
                    // Unchecked and null both count as off.
                    string webPageHTML = WebPage.GetHTML(
                        textPreview,
                        new WebAnalyticsAdaptors(),
                        apiBaseAddress,
                        new List<string>(),
                        extraParams,
                        clientID: null,
                        webTemplateDefaultContentID: 0,
                        showPreviewOverlays: this.showPreviewOverlaysToggleButton.IsChecked == true);

                    this.previewWebBrowser.SetHTML(webPageHTML,previewFolderPath);
                }
                else
                {
                    // Neither content nor page is available, so the toggle is hidden and the
                    // browser is emptied.
                    this.showPreviewOverlaysToggleButton.Visibility = Visibility.Collapsed;
                    this.previewWebBrowser.Clear();
                }
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToUpdateThePreview(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Replaces the content and re-renders at once without the timer. Errors are reported, not
        /// thrown to the caller.
        /// </summary>
        public void UpdateSourceContent(IParameterContainer sourceContent)
        {
            try
            {
                this.SourceContent = sourceContent;

                UpdatePreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Resizes only once the window is loaded, because the chrome sizes and the window handle
        /// come from loading. Example with chrome 16x100 and a window 800x600 at Left 300, Top 200,
        /// requesting 1024x768: width is 1040 and height is 868. dWidth is 120 and dHeight is 134,
        /// so Left becomes 180 and Top becomes 66. On a 1920x1080 screen the caps are 1840 and
        /// 1000, so the size stays 1040x868. newSizeInfo must not be null on this path.
        /// </summary>
        public void ApplyBrowserSize(WebBrowserSizeInfo newSizeInfo)
        {
            if (this.IsLoaded)
            {
                double height = this._windowChromeHeight + newSizeInfo.Height;
                double width = this._windowChromeWidth + newSizeInfo.Width;

                // Bounds of the screen that holds this window, in pixels.
                Rectangle screenSize = WinFormScreen.FromHandle(new WindowInteropHelper(this).Handle).Bounds;

                // Half of the size change, so moving by it keeps the window centred where it was.
                double dWidth = (width - this.Width) / 2;
                double dHeight = (height - this.Height) / 2;

                // move window into parent, so its not off-screen
                this.Left = Math.Max(this.Left - dWidth, 20);
                this.Top = Math.Max(this.Top - dHeight, 20);

                // Caps the window at 80 pixels less than the screen in each direction.
                this.Height = Math.Min(height, screenSize.Height - 80);
                this.Width = Math.Min(width, screenSize.Width - 80);

                // Unchecks the size button once a size has been applied.
                this.previewSizeButton.IsChecked = false;
            }
            else
            {
                // Saved for Window_Loaded; a later call before loading replaces it.
                this._applyBrowserSizeOnLoad = newSizeInfo;
            }
        }

        /// <summary>
        /// Stops the timer first so that each start gives a single refresh.
        /// </summary>
        private void WaitTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _waitTimer.Stop();

                this.UpdatePreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Parameter edits go through the timer instead of re-rendering on every change.
        /// </summary>
        private void previewParams_PreviewValueChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                this.StartDelayedUpdatePreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void refreshPreview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.UpdatePreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Pop-in simply closes this window.
        /// </summary>
        private void popInPreview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Lets commands bound on the host control be queried and run from this separate window.
        /// </summary>
        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (_hostControl != null) // Allow binding on UIScreen
                {
                    this._hostControl.RaiseEvent(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (_hostControl != null) // Allow binding on UIScreen
                {
                    this._hostControl.RaiseEvent(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Chrome sizes are measured here, when the actual sizes are first known.
                // ApplyBrowserSize relies on them.
                this._windowChromeWidth = this.ActualWidth - this.previewWebBrowser.ActualWidth;
                this._windowChromeHeight = this.ActualHeight - this.previewWebBrowser.ActualHeight;

                _waitTimer.Tick += WaitTimer_Tick;

                // Applies and clears a size requested before loading, which ApplyBrowserSize can
                // now handle because IsLoaded is true.
                if (this._applyBrowserSizeOnLoad != null)
                {
                    this.ApplyBrowserSize(this._applyBrowserSizeOnLoad);
                    this._applyBrowserSizeOnLoad = null;
                }

                // First render of the preview once the window is shown.
                UpdatePreview();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops any pending refresh and detaches the tick handler when the window unloads.
                _waitTimer.Stop();
                _waitTimer.Tick -= WaitTimer_Tick;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void webBrowserSizeListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Acts only when exactly one WebBrowserSizeInfo was added. Deselection, where
                // AddedItems is empty, changes nothing.
                if (e.AddedItems.Count == 1 && e.AddedItems[0] is WebBrowserSizeInfo)
                {
                    var size = (WebBrowserSizeInfo)e.AddedItems[0];
                    this.ApplyBrowserSize(size);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void previewSizeButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the list selection, so picking any preset again counts as a new selection
                // and raises SelectionChanged.
                this.webBrowserSizeListBox.SelectedItem = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

    }
}
