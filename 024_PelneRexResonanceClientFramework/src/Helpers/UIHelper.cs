/*
 * Provides a shared static toolkit for the WPF client: process-wide UI flags that raise change
 * events, culture switching, offscreen HTML screenshots, window sizing from saved user settings,
 * status bar messages sent through the main window, visual tree searches, text find and insert,
 * bitmap and clipboard capture, and chart and heat map palette presets. Much of it reaches the
 * running application through Application.Current.MainWindow, which must implement IClientPageHost
 * for session, status bar and command calls to take effect. The screenshot methods share static
 * fields and allow one capture at a time. Culture changes apply only to the thread that calls
 * OverrideCulture.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Security.Principal;
using System.Windows.Media.Imaging;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Media;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using System.Text;
using System.Windows.Input;
using System.Globalization;
using System.Threading;
using System.Windows.Media.Effects;
using System.Windows.Shell;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using PelneRex.Resonance.ClientFramework.AttachedProperties;
using Telerik.Windows.Controls;
using PelneRex.Resonance.DatabaseObjects;
using System.IO.Packaging;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;
using Telerik.Windows.Controls.ChartView;
using Window = System.Windows.Window;
using Image = System.Windows.Controls.Image;
using Clipboard = System.Windows.Clipboard;
using DrawingContext = System.Windows.Media.DrawingContext;
using ColorConverter = System.Windows.Media.ColorConverter;
using FlowDirection = System.Windows.FlowDirection;
using Rectangle = System.Drawing.Rectangle;
using System.Windows.Interop;
using PelneRex.Resonance.ClientFramework.Controls;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    using Shared = PelneRex.Client.Globalization.Shared;

    public static class UIHelper
    {

        #region Culture Overriding and Switching

        /// <summary>
        /// Culture chosen by SetCulture. It stays null until SetCulture or SetDefaultCulture runs,
        /// and while it is null OverrideCulture leaves thread cultures untouched.
        /// </summary>
        private static CultureInfo? _culture;

        /// <summary>
        /// Captures the calling thread's current culture as the override, so other threads that
        /// later call OverrideCulture take on the culture this thread had at this moment.
        /// </summary>
        public static void SetDefaultCulture()
        {
            SetCulture(null);
        }

        public static void SetCulture(string? newCulture)
        {
            // Null keeps the culture this thread has now. A name such as "fr-FR" builds that
            // culture, and an unknown name makes the CultureInfo constructor throw before _culture
            // changes.
            if (newCulture == null)
            {
                _culture = CultureInfo.CurrentCulture;
            }
            else
            {
                _culture = new CultureInfo(newCulture);
            }
            // Applied at once, but only to the calling thread; other threads must call
            // OverrideCulture themselves.
            OverrideCulture();
        }

        /// <summary>
        /// A plain stored value with no change event, so elements that read it once will not update
        /// when it is set later.
        /// </summary>
        public static FlowDirection ApplicationFlowDirection { get; set; }

        #endregion

        #region Collection Names / Descriptions

        /// <summary>
        /// Maps internal collection keys to display names. Most names come from localized
        /// resources, but ContentCreationConnectors and ExecutionWindows use fixed English text.
        /// The strings are read and stored once when the class initializes, so a later SetCulture
        /// call does not refresh them. The field is public and mutable, so callers can add or
        /// replace entries that every reader then sees.
        /// </summary>
        public static Dictionary<string, string> AdminCollectionNames = new Dictionary<string, string>
        {
            {"CascadeRuleDefinitions", Shared.CascadeRuleDefinitions},
            {"Channels", Shared.Channels},
            { "ContentCreationConnectors", "Content Generation Tools" },
            { "ContentManagementConnectors", Shared.ExternalContentProviders},
            {"CustomerViews", Shared.CustomerViews},
            { "DatabaseDecisionCachedAttributesCollection", Shared.CachedAttributeLists},
            { "DatabaseKeys", Shared.DatabaseKeys},
            { "DatabaseTableCollection", Shared.Catalog},
            { "Databases", Shared.DatabaseCatalog},
            { "DataflowSnapshots", Shared.AudienceSnapshots},
            { "DataflowTemplateDefinitions", Shared.AudienceDefinitions},
            { "DataManagementProjects", Shared.DataProcessProjects},
            {"DocumentDatabaseDefinitions", Shared.DocDBCollectionDefinitions},
            {"DocumentOfferHistoryDefinitions", Shared.DocDBOfferHistoryDefinitions},
            { "ExecutionWindows", "Execution Windows" },
            { "FileTypeApprovers", Shared.FileTypeApproval },
            { "FTPLocations", Shared.FtpLocations},
            { "FulfillmentStateFlows", Shared.StateFlows},
            { "ManagedLists", Shared.ValueLists},
            { "MetadataListsCollection", Shared.AttributeLists},
            {"OrganisationDefinitions", Shared.Organization},
            { "ResolutionLevels", Shared.ResolutionLevels},
            { "SeedDefinitions", Shared.Seeds},
            { "TableJoinList", Shared.Joins},
            {"WebAnalyticsAdaptors", Shared.WebAdapters},
            {"WebPublishSiteMaps", Shared.WebPublishSites},
            { "QueueConnectors", Shared.QueueProviders},
            { "SQLDatabaseDefinitions", Shared.SqlDatabaseDefinitions},
        };

        /// <summary>
        /// Holds a description for each key in AdminCollectionNames, in the same order. A key added
        /// to one dictionary needs a matching entry here, or indexer lookups by that key throw
        /// KeyNotFoundException. The same two keys use literal English text here as in the names
        /// dictionary.
        /// </summary>
        public static Dictionary<string, string> AdminCollectionDescriptions = new Dictionary<string, string>
        {
            {"CascadeRuleDefinitions", Shared.DefinesStructureOfTranspromoDocument},
            {"Channels", Shared.FacilitatesCommunicationThroughDisparateRangeOfMedia},
            { "ContentCreationConnectors", "Facilitates configuration of external tools used to generate offer content using AI" },
            {"ContentManagementConnectors", Shared.ProvidesConnectionToThirdPartyAssetRepositories},
            {"CustomerViews", Shared.DefinesViewsAvailableForUseWithinSingleCustomerViewReport},
            {"DatabaseDecisionCachedAttributesCollection", Shared.DefinesListsOfCachedAttributesForUseInDatabaseRealtimeDecisions},
            {"DatabaseKeys", Shared.AllowsDefinitionOfUniqueTableIdentifiers},
            {"DatabaseTableCollection", Shared.ProvidesServerSideRepresentationOfDataWarehouse},
            {"Databases", Shared.FacilitatesConnectionToDataWarehouseAndOptionalAuxiliaryDatabases},
            {"DataflowSnapshots", Shared.FacilitatesPerformanceImprovementsByCachingDataInSnapshotTables},
            {"DataflowTemplateDefinitions", Shared.FundamentalsUnderpinningAudiences},
            {"DataManagementProjects", Shared.ProjectsThatAllowNortaliaToIntegrateWithPelnerexDataManagement},
            {"DocumentDatabaseDefinitions", Shared.DefinesCollectionsRepresentingEntitiesInDocumentDatabase},
            {"DocumentOfferHistoryDefinitions", Shared.DefinesDocumentDatabaseCollectionsInWhichOfferHistoryDataToBeWrittenAsWellAsMetadataAtSame},
            {"ExecutionWindows", "Defines periods when outbound offer activity execution allowed or not allowed" },
            {"FileTypeApprovers", Shared.ControlsWhetherSpecificFileTypesSupportApproval },
            {"FTPLocations", Shared.DefinesFtpSitesToFacilitateTransferOfOutputFiles},
            {"FulfillmentStateFlows", Shared.DefinesSequencesOfCustomStatesToMeasureFulfillmentEfficacy},
            {"ManagedLists", Shared.LocallyAndDatabaseSourcedListsOfNamevaluePairs},
            {"MetadataListsCollection", Shared.IndependentListsOfEitherMetadataOrParameterAttributes},
            {"OrganisationDefinitions", Shared.DefinesKeyFacetsAndStructureOfOrganization},
            {"ResolutionLevels", Shared.DefinesCombinationsOfDatabaseTablesAndKeysForUseInSegmentation},
            {"SeedDefinitions", Shared.FacilitatesSetUpOfInHouseFulfillmentContacts},
            {"TableJoinList", Shared.DefinesJoinsBetweenDataWarehouseAndOptionallyAuxiliaryDatabaseTables},
            {"WebAnalyticsAdaptors", Shared.ExtendsChannelAndLandingPageCapabilitiesToProvideWebIntegration},
            {"WebPublishSiteMaps", Shared.DefinesWebSitesWhereFilesSuchAsLandingPagesCanBePublished},
            {"QueueConnectors", Shared.DefinesMessageQueueingTechnologiesToBeUsedByNortalia},
            {"SQLDatabaseDefinitions", Shared.DefinesCollectionsRepresentingEntitiesEGCustomersInAnSQLDatabase},
        };

        #endregion

        #region Chooser Properties Panel Show/Hide

        /// <summary>
        /// Backing field; false until the setter changes it.
        /// </summary>
        private static bool _areChooserPropertiesAlwaysVisible;

        /// <summary>
        /// Raised with a null sender and empty arguments because the state is static, so handlers
        /// must read the property to learn the new value.
        /// </summary>
        public static event EventHandler? AreChooserPropertiesAlwaysVisibleChanged;
        public static bool AreChooserPropertiesAlwaysVisible
        {
            get
            {
                return _areChooserPropertiesAlwaysVisible;
            }
            set
            {
                // Setting the current value again returns early, so subscribers hear only real
                // changes; setting true twice in a row raises the event once.
                if (_areChooserPropertiesAlwaysVisible == value)
                {
                    return;
                }
                _areChooserPropertiesAlwaysVisible = value;
                if (AreChooserPropertiesAlwaysVisibleChanged != null)
                {
                    // Handlers run synchronously on the thread that called the setter, so a setter
                    // called off the UI thread runs the handlers there too unless they marshal to
                    // the dispatcher themselves.
                    AreChooserPropertiesAlwaysVisibleChanged(null, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Rule Designer Compact Mode Show/Hide

        /// <summary>
        /// Follows the chooser flag's pattern: a static field, an event raised only when the value
        /// actually changes, and a null sender.
        /// </summary>
        private static bool _isUsingRuleDesignerCompactFont;

        public static event EventHandler? IsUsingRuleDesignerCompactFontChanged;
        public static bool IsUsingRuleDesignerCompactFont
        {
            get
            {
                return _isUsingRuleDesignerCompactFont;
            }
            set
            {
                if (_isUsingRuleDesignerCompactFont == value)
                {
                    return;
                }
                _isUsingRuleDesignerCompactFont = value;
                if (IsUsingRuleDesignerCompactFontChanged != null)
                {
                    IsUsingRuleDesignerCompactFontChanged(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Independent of the compact font flag; setting one neither changes nor notifies the
        /// other.
        /// </summary>
        private static bool _isUsingRuleDesignerCompactMode;

        public static event EventHandler? IsUsingRuleDesignerCompactModeChanged;
        public static bool IsUsingRuleDesignerCompactMode
        {
            get
            {
                return _isUsingRuleDesignerCompactMode;
            }
            set
            {
                if (_isUsingRuleDesignerCompactMode == value)
                {
                    return;
                }
                _isUsingRuleDesignerCompactMode = value;
                if (IsUsingRuleDesignerCompactModeChanged != null)
                {
                    IsUsingRuleDesignerCompactModeChanged(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Starts false each time the process starts; this class does not save it anywhere.
        /// </summary>
        private static bool _areToolboxesDockedToLeft;

        public static event EventHandler? AreToolboxesDockedToLeftChanged;
        public static bool AreToolboxesDockedToLeft
        {
            get
            {
                return _areToolboxesDockedToLeft;
            }
            set
            {
                if (_areToolboxesDockedToLeft == value)
                {
                    return;
                }
                _areToolboxesDockedToLeft = value;
                if (AreToolboxesDockedToLeftChanged != null)
                {
                    AreToolboxesDockedToLeftChanged(null, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Connection Status

        /// <summary>
        /// Starts true, so listeners assume a connection until something sets it false; that first
        /// change raises IsConnectedToServerChanged.
        /// </summary>
        private static bool _IsConnectedToServer = true;
        public static event EventHandler? IsConnectedToServerChanged;
        public static bool IsConnectedToServer
        {
            get
            {
                return _IsConnectedToServer;
            }
            set
            {
                if (_IsConnectedToServer == value)
                {
                    return;
                }
                _IsConnectedToServer = value;
                if (IsConnectedToServerChanged != null)
                {
                    IsConnectedToServerChanged(null, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Homepage Visibility

        /// <summary>
        /// Starts false and follows the same rule of notifying only on an actual change.
        /// </summary>
        private static bool _isHomePageVisible;
        public static event EventHandler? IsHomePageVisibleChanged;
        public static bool IsHomePageVisible
        {
            get
            {
                return _isHomePageVisible;
            }
            set
            {
                if (_isHomePageVisible == value)
                {
                    return;
                }
                _isHomePageVisible = value;
                if (IsHomePageVisibleChanged != null)
                {
                    IsHomePageVisibleChanged(null, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Culture

        /// <summary>
        /// Copies _culture into both the formatting culture and the UI resource culture of the
        /// calling thread only. Call it at the start of each thread that should follow the chosen
        /// culture. Before any SetCulture call it does nothing.
        /// </summary>
        public static void OverrideCulture()
        {
            if (_culture != null)
            {
                Thread.CurrentThread.CurrentCulture = _culture;
                Thread.CurrentThread.CurrentUICulture = _culture;
            }
        }

        #endregion

        #region Local Html Button Image Generation

        /// <summary>
        /// Receives the name given with the request and the rendered page as a WPF bitmap.
        /// </summary>
        public delegate void WebBrowserScreenshotComplete(string screenshotName,
            BitmapSource screenshot);

        /// <summary>
        /// Set while a capture is running; both request methods refuse new work until
        /// webBrowser_DocumentCompleted clears it.
        /// </summary>
        private static bool IsBrowserBusy;
        /// <summary>
        /// Requested size in pixels before DPI scaling. Null or zero means the browser is sized to
        /// the page body's scroll rectangle instead.
        /// </summary>
        private static int? BrowserScreenshotWidth;
        private static int? BrowserScreenshotHeight;
        /// <summary>
        /// Name and callback are held statically because only one capture runs at a time, and the
        /// completion handler reads them back from here.
        /// </summary>
        private static string? BrowserScreenshotName;
        private static WebBrowserScreenshotComplete? BrowserScreenshotCallback;

        /// <summary>
        /// Navigates to a URL and sizes the capture to the page content.
        /// </summary>
        public static bool GenerateScreenshotFromURL(string url, string screenshotName, 
            WebBrowserScreenshotComplete callback)
        {
            return GenerateScreenshotFromURL(url, screenshotName, null, null, callback);
        }

        /// <summary>
        /// Returns false without doing anything when a capture is already running, so callers must
        /// retry later. True means the callback will run once the page has finished loading and
        /// drawing succeeds.
        /// </summary>
        public static bool GenerateScreenshotFromURL(string url, string screenshotName,
            int? width, int? height, WebBrowserScreenshotComplete callback)
        {
            if (!IsBrowserBusy)
            {
                IsBrowserBusy = true;
                BrowserScreenshotWidth = width;
                BrowserScreenshotHeight = height;
                BrowserScreenshotName = screenshotName;
                BrowserScreenshotCallback = callback;
                // A WinForms browser is created for each capture and never shown; the completion
                // handler disposes it after drawing.
                System.Windows.Forms.WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();
                webBrowser.ScrollBarsEnabled = false;
                webBrowser.ScriptErrorsSuppressed = true;
                // Subscribed before navigation starts so the completion event cannot be missed.
                webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
                webBrowser.Navigate(url);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Renders an HTML string instead of a URL, sized to its content.
        /// </summary>
        public static bool GenerateScreenshotFromHTML(string html, string screenshotName,
            WebBrowserScreenshotComplete callback)
        {
            return GenerateScreenshotFromHTML(html, screenshotName, null, null, callback);
        }

        public static bool GenerateScreenshotFromHTML(string html, string screenshotName,
            int? width, int? height, WebBrowserScreenshotComplete callback)
        {
            if (!IsBrowserBusy)
            {
                IsBrowserBusy = true;
                BrowserScreenshotWidth = width;
                BrowserScreenshotHeight = height;
                BrowserScreenshotName = screenshotName;
                BrowserScreenshotCallback = callback;
                System.Windows.Forms.WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();
                webBrowser.ScrollBarsEnabled = false;
                webBrowser.ScriptErrorsSuppressed = true;
                webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
                // Assigning DocumentText loads the markup and raises DocumentCompleted the same
                // way a navigation does.
                webBrowser.DocumentText = html;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sizes the hidden browser, draws it into a bitmap, disposes it and hands the image to the
        /// stored callback. Width and height each fall back from the requested value to the body's
        /// scroll size, then to 1 pixel. Both are then scaled by the DPI factor: a requested 800 by
        /// 600 at a factor of 1.25 becomes a 1000 by 750 bitmap.
        /// </summary>
        private static void webBrowser_DocumentCompleted(object? sender,
            System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (sender is System.Windows.Forms.WebBrowser s)
                {
                    // DocumentCompleted can fire more than once for pages with frames. Only the
                    // final Complete state goes on, and earlier firings leave the handler attached
                    // so the later one is still received.
                    if (s.ReadyState == System.Windows.Forms.WebBrowserReadyState.Complete)
                    {
                        // Detached first so resizing or stopping the browser cannot run this
                        // handler again.
                        s.DocumentCompleted -= webBrowser_DocumentCompleted;
                        if (BrowserScreenshotWidth.HasValue && BrowserScreenshotWidth.Value > 0)
                        {
                            s.Width = BrowserScreenshotWidth.Value;
                        }
                        else if (s.Document!.Body!.ScrollRectangle.Width > 0)
                        {
                            s.Width = s.Document.Body.ScrollRectangle.Width;
                        }
                        else
                        {
                            s.Width = 1;
                        }
                        if (BrowserScreenshotHeight.HasValue && BrowserScreenshotHeight.Value > 0)
                        {
                            s.Height = BrowserScreenshotHeight.Value;
                        }
                        else if (s.Document!.Body!.ScrollRectangle.Height > 0)
                        {
                            s.Height = s.Document.Body.ScrollRectangle.Height;
                        }
                        else
                        {
                            s.Height = 1;
                        }
                        var dpi = AeroGlassHelper.GetDPIFactor();
                        // The cast truncates, so 333 pixels at a factor of 1.25 becomes 416, not
                        // 417.
                        s.Width = (int)((double)s.Width * dpi);
                        s.Height = (int)((double)s.Height * dpi);
                        // The browser was resized to the scaled size first, so the page lays out
                        // at the same size as the bitmap it is drawn into.
                        System.Drawing.Bitmap bm = new System.Drawing.Bitmap(s.Width, s.Height);
                        s.DrawToBitmap(bm, new System.Drawing.Rectangle(0, 0, s.Width, s.Height));
                        // Stopped and disposed before the callback runs, so the callback only ever
                        // receives the finished bitmap, never the browser.
                        s.Stop();
                        s.Dispose();
                        try
                        {
                            // Errors in the conversion or in the callback are reported here and do
                            // not stop the busy flag from being cleared below.
                            BitmapSource source = bm.ToBitmapSource();
                            BrowserScreenshotCallback!(BrowserScreenshotName!, source);
                        }
                        catch (Exception x)
                        {
                            AppMessageExceptionHandler.HandleUIException(x);
                        }
                        // The busy flag is cleared here on a completed document. If drawing throws
                        // before this line, the outer catch reports the error, disposes the browser
                        // and clears the flag.
                        IsBrowserBusy = false;
                    }
                }
            }
            catch (Exception x)
            {
                (sender as System.Windows.Forms.WebBrowser)?.Dispose();
                // Clearing the flag lets later capture requests run after a failure; the sender is
                // disposed first because the normal path's dispose may not have been reached.
                IsBrowserBusy = false;
                AppMessageExceptionHandler.HandleUIException(x);
            }
        }

        #endregion

        #region Suppress Script Errors

        /// <summary>
        /// Reads the WPF WebBrowser's private COM browser field by reflection and sets its Silent
        /// property, which stops script error dialogs. The field is only filled once the control
        /// has created its native browser. Before that the value is null, so the call waits for
        /// Loaded and tries again. If the field does not exist the method returns quietly, and any
        /// reflection error is swallowed.
        /// </summary>
        public static void SuppressScriptErrors(WebBrowser webBrowser, bool suppress, bool ignoreUnloadedWebBrowser = false)
        {
            try
            {
                FieldInfo? fiComWebBrowser = typeof(WebBrowser).GetField("_axIWebBrowser2",
                    BindingFlags.Instance | BindingFlags.NonPublic);
                if (fiComWebBrowser == null)
                    return;

                object? objComWebBrowser = fiComWebBrowser.GetValue(webBrowser);
                if (objComWebBrowser != null)
                {
                    objComWebBrowser.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null,
                        objComWebBrowser, [suppress]);
                }
                else if (!ignoreUnloadedWebBrowser)
                {
                    // Deferred retry. webBrowser_Loaded passes ignoreUnloadedWebBrowser, so a
                    // field that is still null at that point does not subscribe again.
                    webBrowser.Loaded += webBrowser_Loaded;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Unsubscribes before retrying so the retry happens only on the first load. It always
        /// passes true for suppress, whatever value the original call asked for.
        /// </summary>
        private static void webBrowser_Loaded(object? sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is WebBrowser w)
                {
                    w.Loaded -= webBrowser_Loaded;
                    SuppressScriptErrors(w, true, true);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Main Window Accessors

        /// <summary>
        /// Returns the main window's session when that window implements IClientPageHost. Returns
        /// null when there is no application, no main window, or a window of another type.
        /// </summary>
        public static ClientSession? GetSession()
        {
            if (Application.Current != null)
            {
                if (Application.Current.MainWindow is IClientPageHost pageHost)
                {
                    return pageHost.CurrentSession;
                }
            }

            return null;
        }

        #endregion

        #region Save/Apply Window Size

        /// <summary>
        /// Stores width and height as local user settings keyed by window name; the name "Export"
        /// gives the keys System_ExportWindowWidth and System_ExportWindowHeight. Nothing is saved
        /// without a session or when either argument is null.
        /// </summary>
        public static void SaveWindowSize(string windowName, Window window)
        {
            var session = GetSession();
            if (session != null && window != null && windowName != null)
            {
                session.SetLocalUserSetting($"System_{windowName}WindowWidth", window.Width);
                session.SetLocalUserSetting($"System_{windowName}WindowHeight", window.Height);
            }
        }

        /// <summary>
        /// Restores the sizes written by SaveWindowSize and returns true if either dimension was
        /// applied. A saved value larger than the working area of the window's current screen is
        /// cut to that area minus 20. A saved width of 2000 on a 1920-wide area becomes 1900, while
        /// 1915 is kept as it is.
        /// </summary>
        public static bool ApplySavedWindowSize(string windowName, Window window, bool reCenter = false)
        {
            var session = GetSession();
            bool changed = false;
            if (session != null && window != null && windowName != null)
            {
                // Looked up from the window handle, so it reflects the screen the window is on
                // now.
                System.Windows.Forms.Screen currentScreen = System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(window).Handle);
                System.Windows.Size oldSize = new System.Windows.Size(window.Width, window.Height);
                if (session.DoesUserSettingHaveValue($"System_{windowName}WindowWidth"))
                {
                    var savedWidth = session.GetUserSettingValue<double>($"System_{windowName}WindowWidth");
                    if (currentScreen != null)
                    {
                        if (savedWidth > currentScreen.WorkingArea.Width)
                        {
                            savedWidth = currentScreen.WorkingArea.Width - 20;
                        }
                    }
                    // SetCurrentValue changes the size without replacing any binding or style
                    // setter on Width.
                    window.SetCurrentValue(Window.WidthProperty, savedWidth);
                    changed = true;
                }
                if (session.DoesUserSettingHaveValue($"System_{windowName}WindowHeight"))
                {
                    var savedHeight = session.GetUserSettingValue<double>($"System_{windowName}WindowHeight");
                    if (currentScreen != null)
                    {
                        if (savedHeight > currentScreen.WorkingArea.Height)
                        {
                            savedHeight = currentScreen.WorkingArea.Height - 20;
                        }
                    }
                    window.SetCurrentValue(Window.HeightProperty, savedHeight);
                    changed = true;
                }
                // Shifts the window by half the size change so its centre stays put; growing from
                // 800 to 1000 wide moves Left by 100 to the left.
                if (reCenter)
                {
                    window.Top += (oldSize.Height - window.Height) / 2;
                    window.Left += (oldSize.Width - window.Width) / 2;
                }
            }
            return changed;
        }

        /// <summary>
        /// Sizes the window to a fraction of its screen's working area. Only fractions strictly
        /// between 0.1 and 1 are accepted; any other value leaves the window unchanged. A fraction
        /// of 0.8 on a 1920 by 1040 area gives 1536 by 832, because the same fraction is applied to
        /// both sides.
        /// </summary>
        public static void SetWindowSize(this Window window, double percentOfCurrentScreen, bool reCenter = false)
        {
            if (window != null && percentOfCurrentScreen < 1 && percentOfCurrentScreen > 0.1)
            {
                System.Windows.Size oldSize = new System.Windows.Size(window.Width, window.Height);
                System.Windows.Forms.Screen currentScreen = System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(window).Handle);
                if (currentScreen != null)
                {
                    double newWidth = currentScreen.WorkingArea.Width * percentOfCurrentScreen;
                    double newHeight = currentScreen.WorkingArea.Height * percentOfCurrentScreen;
                    window.SetCurrentValue(Window.WidthProperty, newWidth);
                    window.SetCurrentValue(Window.HeightProperty, newHeight);
                }
                if (reCenter)
                {
                    window.Top += (oldSize.Height - window.Height) / 2;
                    window.Left += (oldSize.Width - window.Width) / 2;
                }
            }
        }

        /// <summary>
        /// Sets an exact size, applied only when a screen is found for the window handle.
        /// Recentering uses the same half-difference shift as the other overloads.
        /// </summary>
        public static void SetWindowSize(this Window window, System.Windows.Size newSize, bool reCenter = false)
        {
            if (window != null)
            {
                System.Windows.Size oldSize = new System.Windows.Size(window.Width, window.Height);
                System.Windows.Forms.Screen currentScreen = System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(window).Handle);
                if (currentScreen != null)
                {
                    window.SetCurrentValue(Window.WidthProperty, newSize.Width);
                    window.SetCurrentValue(Window.HeightProperty, newSize.Height);
                }
                if (reCenter)
                {
                    window.Top += (oldSize.Height - window.Height) / 2;
                    window.Left += (oldSize.Width - window.Width) / 2;
                }
            }
        }

        #endregion

        #region Status Bar

        /// <summary>
        /// Queues the text onto the application dispatcher, so it can be called from any thread,
        /// but the text appears later, not when this returns. Nothing is shown without an
        /// application or when the main window is not an IClientPageHost.
        /// </summary>
        public static void SetStatusBarText(string text)
        {
            try
            {
                if (Application.Current != null && Application.Current.Dispatcher != null)
                {
                    // BeginInvoke does not block the caller, and so cannot deadlock when the UI
                    // thread is itself waiting on the caller.
                    Application.Current.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(() =>
                        {
                            try
                            {
                                if (Application.Current.MainWindow is IClientPageHost pageHost)
                                {
                                    pageHost.SetStatusBarText(text);
                                }
                            }
                            catch (Exception x)
                            {
                                AppMessageExceptionHandler.HandleUIException(x);
                            }
                        }));
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
            }
        }

        #endregion

        #region Apply Theme

        public static void ApplyTheme()
        {
        }

        #endregion

        #region Programmatic Find

        /// <summary>
        /// Searches the visual tree depth first, in child order, for the first T whose visual
        /// parent is an ItemsPresenter, which is where an ItemsControl places its items panel.
        /// Returns default, which is null for reference types, when none is found. The element
        /// passed in is never tested itself.
        /// </summary>
        public static T? FindItemsPanel<T>(Visual visual)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(visual); i++)
            {
                if (VisualTreeHelper.GetChild(visual, i) is Visual child)
                {
                    if (child is T && VisualTreeHelper.GetParent(child) is ItemsPresenter)
                    {
                        return (T)(object)child;
                    }

                    T? findItemsPanel = FindItemsPanel<T>(child);
                    if (findItemsPanel != null)
                    {
                        return findItemsPanel;
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Tests all direct children before descending, then recurses into each child in order.
        /// This is not a full level-order search: a great-grandchild under the first child wins
        /// over a grandchild under the second. The element itself is not tested.
        /// </summary>
        public static T? FindFirstChild<T>(this FrameworkElement element) where T : FrameworkElement
        {
            int childCount = VisualTreeHelper.GetChildrenCount(element);
            // Remembers each child so the second pass can recurse without fetching it again.
            // Children that are not FrameworkElements stay null, and their subtrees are not
            // searched.
            var sub = new FrameworkElement[childCount];
            for (int i = 0; i < childCount; i++)
            {
                if (VisualTreeHelper.GetChild(element, i) is FrameworkElement child)
                {
                    sub[i] = child;

                    if (child is T c)
                    {
                        return c;
                    }
                }
            }

            for (int i = 0; i < childCount; i++)
            {
                if (sub[i] != null)
                {
                    var found = FindFirstChild<T>(sub[i]!);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }

            return default;
        }

        /// <summary>
        /// Uses the same search order as the unnamed overload, but a child counts only if it is a T
        /// and its Name equals name, ignoring case under the invariant culture; "OkButton" matches
        /// "okbutton".
        /// </summary>
        public static T? FindFirstChild<T>(this FrameworkElement element, string name) where T : FrameworkElement
        {
            int childCount = VisualTreeHelper.GetChildrenCount(element);
            var sub = new FrameworkElement[childCount];
            for (int i = 0; i < childCount; i++)
            {
                if (VisualTreeHelper.GetChild(element, i) is FrameworkElement child)
                {
                    sub[i] = child;

                    if (child is T && child.Name != null && child.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return (T)(object)child;
                    }
                }
            }

            for (int i = 0; i < childCount; i++)
            {
                if (sub[i] != null)
                {
                    var found = FindFirstChild<T>(sub[i]!, name);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }

            return default;
        }

        #endregion

        #region Execution Status Messages

        /// <summary>
        /// Shows the client jobs, optionally forcing them to refresh.
        /// </summary>
        public static void ShowClientJobs(bool forceRefresh)
        {
            try
            {
                if (Application.Current != null && Application.Current.MainWindow != null)
                {
                    // Runs the routed command with the main window as its target, so a command
                    // binding on the main window or its ancestors handles it; with no such
                    // binding, Execute does nothing.
                    ResonanceCommands.ShowClientJobs.Execute(forceRefresh, Application.Current.MainWindow);
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
            }
        }

        /// <summary>
        /// Shows the text with warning severity. The main window check runs on the calling thread,
        /// and the host captured there is the one used when the queued action runs.
        /// </summary>
        public static void SetWarningStatusBarText(string text)
        {
            try
            {
                if (Application.Current != null && Application.Current.MainWindow is IClientPageHost mainWindow)
                {
                    // Queued on the main window's dispatcher so the status bar update runs on that
                    // window's UI thread.
                    Application.Current.MainWindow.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(() =>
                        {
                            try
                            {
                                mainWindow.SetStatusBarText(text, UserMessageSeverity.Warning);
                            }
                            catch (Exception x)
                            {
                                AppMessageExceptionHandler.HandleUIException(x);
                            }
                        }));
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
            }

        }

        /// <summary>
        /// Same as SetWarningStatusBarText but with Critical severity.
        /// </summary>
        public static void SetErrorStatusBarText(string text)
        {
            try
            {
                if (Application.Current != null && Application.Current.MainWindow is IClientPageHost mainWindow)
                {
                    Application.Current.MainWindow.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(() =>
                        {
                            try
                            {
                                mainWindow.SetStatusBarText(text, UserMessageSeverity.Critical);
                            }
                            catch (Exception x)
                            {
                                AppMessageExceptionHandler.HandleUIException(x);
                            }
                        }));
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
            }
        }

        #endregion

        #region Lists

        #region Get ListBoxItem

        /// <summary>
        /// Finds the list row that holds source. It walks up the visual tree to the enclosing
        /// ListBox, then asks that box's generator for the container of source's DataContext. If
        /// the data context is not itself a list item, as with a nested element bound to a child
        /// object, it falls back to the nearest ListBoxItem ancestor. Returns null without a
        /// ListBox ancestor or a DataContext. Errors are rethrown wrapped.
        /// </summary>
        private static ListBoxItem? GetListBoxItem(FrameworkElement source)
        {
            try
            {
                DependencyObject? ancestor = source;
                // The walk starts at source itself, so a ListBox passed in stops the loop at once.
                while (ancestor != null && ancestor is not ListBox)
                {
                    ancestor = VisualTreeHelper.GetParent(ancestor);
                }

                if (ancestor is ListBox && source.DataContext != null)
                {
                    // ContainerFromItem returns null for items whose container has not been
                    // generated, such as rows virtualized out of view.
                    var item = (ListBoxItem?)((ListBox)ancestor).ItemContainerGenerator.ContainerFromItem(source.DataContext);
                    if (item != null)
                    {
                        return item;
                    }

                    var parentItem = GetParentByType<ListBoxItem>(source);

                    if (parentItem != null)
                    {
                        return parentItem;
                    }
                }

                return null;
            }
            catch (Exception x)
            {
                throw HelperPelneRexException.FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided(x);
            }
        }

        #endregion

        #region Select List Row

        /// <summary>
        /// Select the row the item is in.
        /// </summary>
        public static void SelectListRow(FrameworkElement source)
        {
            try
            {
                // When source is not inside a list row, nothing is selected and no error is
                // raised.
                ListBoxItem? item = GetListBoxItem(source);
                if (item != null)
                {
                    item.IsSelected = true;
                }
            }
            catch (Exception x)
            {
                throw HelperPelneRexException.FailedToSelectTheRowWhereTheSourceProvidedIsAnItem(x);
            }
        }

        /// <summary>
        /// Deselects each row that has a generated container. Rows without one, such as virtualized
        /// rows out of view, are skipped. Errors are reported rather than thrown.
        /// </summary>
        public static void ClearSelection(ListBox listBox)
        {
            try
            {
                for (int rowIndex = 0; rowIndex < listBox.Items.Count; rowIndex++)
                {
                    var item = (ListBoxItem?)listBox.ItemContainerGenerator.ContainerFromIndex(rowIndex);
                    if (item != null)
                    {
                        item.IsSelected = false;
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
            }
        }

        /// <summary>
        /// The ListView version of the same loop, with the same handling of rows that have no
        /// container.
        /// </summary>
        public static void ClearSelection(ListView listView)
        {
            try
            {
                for (int rowIndex = 0; rowIndex < listView.Items.Count; rowIndex++)
                {
                    var item = (ListViewItem?)listView.ItemContainerGenerator.ContainerFromIndex(rowIndex);
                    if (item != null)
                    {
                        item.IsSelected = false;
                    }
                }
            }
            catch (Exception x)
            {
                AppMessageExceptionHandler.HandleUIException(x);
            }
        }

        /// <summary>
        /// Clears only the currently selected node, found through GetTreeViewItem; if its container
        /// cannot be found, the selection stays.
        /// </summary>
        public static void ClearSelection(TreeView treeView)
        {
            if (treeView.SelectedItem != null)
            {
                var item = GetTreeViewItem(treeView, treeView.SelectedItem);
                if (item != null)
                {
                    item.IsSelected = false;
                }
            }
        }

        #endregion

        #region Is List Row Selected

        /// <summary>
        /// Gets whether the row the item is in is selected.
        /// </summary>
        public static bool IsListRowSelected(FrameworkElement source)
        {
            try
            {
                ListBoxItem? item = GetListBoxItem(source);
                if (item != null)
                {
                    return item.IsSelected;
                }
                return false;
            }
            catch (Exception x)
            {
                // GetListBoxItem wraps its errors, so a failed lookup is reported here and treated
                // as not selected.
                AppMessageExceptionHandler.HandleUIException(x);
                return false;
            }
        }

        #endregion

        #region As List/Line

        #region Get As Lines

        /// <summary>
        /// Puts each value on its own line, prefixed with indent spaces, and trims trailing line
        /// breaks. Values a and b with an indent of 2 give the two lines "  a" and "  b" with no
        /// final newline. A null list gives an empty string.
        /// </summary>
        public static string GetAsLines(this List<string> values, int indent = 0)
        {
            try
            {
                StringBuilder sb = new StringBuilder(128);
                if (values != null)
                {
                    foreach (string value in values)
                    {
                        sb.AppendLine(string.Format("{0}{1}", new string(' ', indent), value));
                    }
                }
                // TrimEnd also drops the breaks of trailing empty values, so the values a and ""
                // give just "a".
                return sb.ToString().TrimEnd(new char[] { '\r', '\n' });
            }
            catch (Exception x)
            {
                throw HelperPelneRexException.FailedToGetTheListOfStringValuesAsLines(x);
            }
        }

        /// <summary>
        /// As GetAsLines, with at most maxCount values (the first ones).
        /// </summary>
        public static string GetAsLines(this List<string> values, int maxCount, int indent = 0)
        {
            // Take copes with a maxCount beyond the list length; zero or a negative count yields
            // an empty string, and a null list passes null through.
            return GetAsLines(values?.Take(maxCount).ToList(), indent);
        }

        #endregion

        #region Get As Line

        /// <summary>
        /// Joins the values with a comma and a space.
        /// </summary>
        public static string GetAsLine(List<string> values)
        {
            return GetAsLine(values, ", ");
        }

        /// <summary>
        /// Adds the separator only after something has been written, so a leading empty value
        /// produces no separator. The values "" and b give "b", while a, "" and c give "a, , c". A
        /// null list gives an empty string.
        /// </summary>
        public static string GetAsLine(List<string> values, string separator)
        {
            try
            {
                StringBuilder sb = new StringBuilder(128);
                if (values != null)
                {
                    foreach (string value in values)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(separator);
                        }
                        sb.Append(value);
                    }
                }
                return sb.ToString();
            }
            catch (Exception x)
            {
                throw new HelperPelneRexException("Failed to get the list of string values as a line", x);
            }
        }

        #endregion

        #endregion

        #endregion

        #region Barf

        /// <summary>
        /// Inserts a space wherever a lowercase letter is directly followed by an uppercase one, so
        /// "CustomerViews" becomes "Customer Views". Runs of capitals are not split, so
        /// "SQLDatabase" is unchanged, and letters outside a-z and A-Z never match. Null and empty
        /// text are returned as given.
        /// </summary>
        public static string? SplitCamelCase(this string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                string result = Regex.Replace(text, "([a-z])([A-Z])", "$1 $2");
                return result;
            }
            return text;
        }

        #endregion

        #region SQL Values

        /// <summary>
        /// Maps a column type to the .NET type used for its values. Double and Decimal both become
        /// double, Date and DateTime become DateTime, and every other column type falls back to
        /// string.
        /// </summary>
        public static Type GetTypeFromColumnType(ColumnDataType columnType)
        {
            try
            {
                return columnType switch
                {
                    ColumnDataType.Double or ColumnDataType.Decimal => typeof(double),
                    ColumnDataType.Integer => typeof(int),
                    ColumnDataType.BigInteger => typeof(long),
                    ColumnDataType.Date or ColumnDataType.DateTime => typeof(DateTime),
                    _ => typeof(string),
                };
            }
            catch
            {
                return typeof(string);
            }
        }
        #endregion

        #region Tabs

        /// <summary>
        /// This ensures at least one tab is always visible and selected, so that the
        /// SelectedItem is never invalid on a tab control.
        /// </summary>
        public static void EnsureVisibleTabSelected(TabControl tabControl)
        {
            try
            {
                // Acts only when nothing is selected or the selected tab is hidden; a visible
                // selected tab is kept.
                if (tabControl.SelectedItem == null ||
                    (tabControl.SelectedItem is TabItem && ((TabItem?)tabControl.SelectedItem)!.Visibility != Visibility.Visible))
                {
                    // Cast throws if any item is not a TabItem, as with data-bound tabs, and the
                    // error is rethrown wrapped. When no tab is visible, the selection is left as
                    // it was.
                    var firstVisible = tabControl.Items.Cast<TabItem>().Where(tabItem => tabItem.Visibility == Visibility.Visible).FirstOrDefault();
                    if (firstVisible != null)
                    {
                        firstVisible.IsSelected = true;
                    }
                }
            }
            catch (Exception x)
            {
                throw HelperPelneRexException.FailedToSelectTheFirstVisibleTabInTheTabControlProvided(x);
            }
        }

        #endregion

        #region TreeViews

        /// <summary>
        /// Selects the node's container when it can be found. A node with no generated container,
        /// or any error, is ignored silently.
        /// </summary>
        public static void SelectTreeViewItem(TreeView treeView, object dataItem)
        {
            try
            {
                var item = GetTreeViewItem(treeView, dataItem);
                if (item != null)
                {
                    item.IsSelected = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The RadTreeView version, with the same silent handling.
        /// </summary>
        public static void SelectRadTreeViewItem(RadTreeView treeView, object dataItem)
        {
            try
            {
                var item = GetRadTreeViewItem(treeView, dataItem);
                if (item != null)
                {
                    item.IsSelected = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Expands only a node whose container exists; nodes with no generated container are
        /// skipped.
        /// </summary>
        public static void ExpandTreeViewItem(TreeView treeView, object dataItem)
        {
            try
            {
                var item = GetTreeViewItem(treeView, dataItem);

                if (item != null)
                {
                    item.IsExpanded = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Looks for dataItem's container at the top level, then searches depth first through each
        /// top-level container's own generator. Only generated containers are reached, so a branch
        /// whose containers have not been generated yields null.
        /// </summary>
        public static TreeViewItem? GetTreeViewItem(TreeView treeView, object? dataItem)
        {
            TreeViewItem? item = (TreeViewItem?)treeView.ItemContainerGenerator.ContainerFromItem(dataItem);

            if (item != null)
            {
                return item;
            }

            foreach (var node in treeView.Items)
            {
                item = (TreeViewItem?)treeView.ItemContainerGenerator.ContainerFromItem(node);
                var result = GetTreeViewItem(item, dataItem);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Recursive step. It checks currentItem's direct children, then each child's subtree in
        /// order. A null currentItem, as returned for an ungenerated container, ends that branch.
        /// </summary>
        private static TreeViewItem? GetTreeViewItem(TreeViewItem? currentItem, object? dataItem)
        {
            if (currentItem != null && dataItem != null)
            {
                TreeViewItem? item = (TreeViewItem?)currentItem.ItemContainerGenerator.ContainerFromItem(dataItem);

                if (item != null)
                {
                    return item;
                }

                foreach (var node in currentItem.Items)
                {
                    item = (TreeViewItem?)currentItem.ItemContainerGenerator.ContainerFromItem(node);
                    var result = GetTreeViewItem(item, dataItem);
                    if (result != null)
                    {
                        return result;
                    }
                }

                return null;
            }

            return null;
        }

        /// <summary>
        /// The RadTreeView counterpart of GetTreeViewItem, with the same top-level-first,
        /// depth-first search.
        /// </summary>
        public static RadTreeViewItem? GetRadTreeViewItem(RadTreeView treeView, object? dataItem)
        {
            RadTreeViewItem? item = (RadTreeViewItem?)treeView.ItemContainerGenerator.ContainerFromItem(dataItem);

            if (item != null)
            {
                return item;
            }

            foreach (var node in treeView.Items)
            {
                item = (RadTreeViewItem?)treeView.ItemContainerGenerator.ContainerFromItem(node);
                var result = GetRadTreeViewItem(item, dataItem);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Recursive step for RadTreeView, mirroring the TreeViewItem version.
        /// </summary>
        private static RadTreeViewItem? GetRadTreeViewItem(RadTreeViewItem? currentItem, object? dataItem)
        {
            if (currentItem != null && dataItem != null)
            {
                RadTreeViewItem? item = (RadTreeViewItem?)currentItem.ItemContainerGenerator.ContainerFromItem(dataItem);

                if (item != null)
                {
                    return item;
                }

                foreach (var node in currentItem.Items)
                {
                    item = (RadTreeViewItem?)currentItem.ItemContainerGenerator.ContainerFromItem(node);
                    var result = GetRadTreeViewItem(item, dataItem);
                    if (result != null)
                    {
                        return result;
                    }
                }

                return null;
            }

            return null;
        }

        #endregion

        #region Get Item By Type

        /// <summary>
        /// Sets the combo box's width to fit its widest item (shown with the box's item template), plus
        /// the box's padding and its drop-down button, so that the width does not change with the selection.
        /// </summary>
        public static void SetWidthFromItems(this ComboBox comboBox)
        {
            double widest = 0;
            foreach (var item in comboBox.Items)
            {
                // Each item is measured in a new, unattached container that uses the box's
                // template and template selector; the container is discarded after measuring.
                var container = new ComboBoxItem
                {
                    Content = item,
                    ContentTemplate = comboBox.ItemTemplate,
                    ContentTemplateSelector = comboBox.ItemTemplateSelector,
                };
                // Measuring with infinite space gives each item its natural width.
                container.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                widest = Math.Max(widest, container.DesiredSize.Width);
            }

            if (widest > 0)
            {
                // With a widest item of 120, padding of 4 and 4, and a scroll bar width of 17, the
                // width becomes 145. An empty box, or items that measure to zero width, leave
                // Width unchanged.
                comboBox.Width = widest + comboBox.Padding.Left + comboBox.Padding.Right + SystemParameters.VerticalScrollBarWidth;
            }
        }

        /// <summary>
        /// This method goes down the VisualTree of the provided element to find the Object
        /// that matches the Type passed in.
        /// </summary>
        public static Visual? GetDescendantByType(this Visual? element, Type type)
        {
            if (element == null)
            {
                return null;
            }

            // The element itself is tested first, and derived types match, so asking for
            // ScrollViewer also finds types derived from it.
            if (element.GetType() == type || type.IsInstanceOfType(element))
            {
                return element;
            }

            Visual? foundElement = null;

            // Applying the template builds the visual children of controls that have not been
            // shown yet, so their template parts can be searched.
            if (element is FrameworkElement)
            {
                (element as FrameworkElement)?.ApplyTemplate();
            }

            // Depth first, in child order; the first match ends the loop and is passed back up
            // through every level.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                Visual? visual = VisualTreeHelper.GetChild(element, i) as Visual;
                foundElement = GetDescendantByType(visual, type);
                if (foundElement != null)
                {
                    break;
                }
            }

            return foundElement;
        }

        /// <summary>
        /// This method goes up the VisualTree to find the first element that matches the passed
        /// in type.
        /// </summary>
        public static DependencyObject? GetParentByType(this DependencyObject? element, Type type)
        {
            if (element == null)
            {
                return null;
            }

            // The element itself is tested first, and any type assignable to type matches.
            DependencyObject? parent = element;
            while (parent != null)
            {
                if (parent.GetType() == type || type.IsAssignableFrom(parent.GetType()))
                {
                    return parent;
                }
                else
                {
                    // Only Visual elements are walked upward here; reaching any other element,
                    // such as a text content element, ends the search with null.
                    if (parent is Visual)
                    {
                        parent = VisualTreeHelper.GetParent(parent);
                    }
                    else
                    {
                        parent = null;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Generic form of the same walk; it also stops with null at the first element that is not
        /// a Visual.
        /// </summary>
        public static T? GetParentByType<T>(this DependencyObject? element) where T : DependencyObject
        {
            if (element == null)
            {
                return null;
            }

            DependencyObject? parent = element;
            while (parent != null)
            {
                if (parent is T)
                {
                    return (T)parent;
                }
                else
                {
                    if (parent is Visual)
                    {
                        parent = VisualTreeHelper.GetParent(parent);
                    }
                    else
                    {
                        parent = null;
                    }
                }
            }

            return null;
        }

        #endregion

        #region Find

        /// <summary>
        /// Moves the caret to the start so a forward search covers the whole text from the
        /// beginning. Empty or whitespace-only text reports no occurrences and returns false.
        /// </summary>
        public static bool FindInTextBoxFromStart(TextBox? textbox, string findText, bool isForward)
        {
            if (textbox != null && !string.IsNullOrWhiteSpace(textbox.Text))
            {
                textbox.Focus();
                textbox.Select(0, 0);
                return FindInTextBox(textbox, findText, isForward);
            }
            UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoOccurrencesFound);
            return false;
        }

        /// <summary>
        /// Finds findText, ignoring case under the current culture, and selects it. A forward
        /// search starts just after the current selection, a backward search one before its start,
        /// and with no selection both start at the caret. In "abcabc" with "bc" selected at index
        /// 1, a forward search starts at 3 and selects index 4. A backward search from a selection
        /// at 4 starts at 3 and finds index 1.
        /// </summary>
        public static bool FindInTextBox(TextBox? textbox, string findText, bool isForward)
        {
            if (textbox != null && !string.IsNullOrWhiteSpace(findText) && !string.IsNullOrWhiteSpace(textbox.Text))
            {
                int startIndex = 0;
                if (textbox.SelectionLength > 0)
                {
                    // Either get the position before or after what's currently selected.
                    if (isForward)
                    {
                        startIndex = textbox.SelectionStart + textbox.SelectionLength;
                    }
                    else
                    {
                        startIndex = textbox.SelectionStart - 1;
                    }
                }
                else if (textbox.CaretIndex >= 0)
                {
                    startIndex = textbox.CaretIndex;
                }

                int index;
                if (isForward)
                {
                    index = textbox.Text.IndexOf(findText, startIndex, StringComparison.CurrentCultureIgnoreCase);
                }
                else
                {
                    // A selection at index 0 gives a start of -1 when searching back, which is
                    // treated as no match.
                    index = startIndex < 0 ? -1 : textbox.Text.LastIndexOf(findText, startIndex, StringComparison.CurrentCultureIgnoreCase);
                }

                // Focus is given before selecting so the selection is shown; this happens whether
                // or not a match is found.
                textbox.Focus();
                if (index >= 0)
                {
                    textbox.Select(index, findText.Length);
                    return true;
                }
                else
                {
                    // The status bar says which direction ran out, while the false return tells
                    // the caller nothing was selected.
                    if (isForward)
                    {
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoOccurrencesFoundAfterCurrentCursorPosition);
                    }
                    else
                    {
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoOccurrencesFoundPriorToCurrentCursorPosition);
                    }
                    return false;
                }
            }
            UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoOccurrencesFound);
            return false;
        }

        #endregion

        #region Insert

        /// <summary>
        /// Inserts text at the caret and moves the caret to the end of the inserted text: "hello"
        /// with the caret at 3 and the text "XY" becomes "helXYlo" with the caret at 5.
        /// SetCurrentValue updates Text without replacing its binding.
        /// </summary>
        public static void InsertText(TextBox textBox, string text)
        {
            var currentCaretIndex = textBox.CaretIndex;
            if (currentCaretIndex >= 0)
            {
                string newValue;
                // A null Text is replaced by the inserted text alone.
                if (textBox.Text != null)
                {
                    newValue = textBox.Text.Insert(currentCaretIndex, text);
                }
                else
                {
                    newValue = text;
                }
                textBox.SetCurrentValue(TextBox.TextProperty, newValue);
            }
            else
            {
                textBox.SetCurrentValue(TextBox.TextProperty, textBox.Text + text);
            }

            textBox.CaretIndex = currentCaretIndex + text.Length;
        }

        /// <summary>
        /// Scrolls an items control back to the top, and to the left when asked. It reads the
        /// private items host panel of ItemsControl by reflection and resets that panel's offsets
        /// when it is a stack panel, then also scrolls the first ScrollViewer in its visual tree.
        /// Any error, including an argument that is not an ItemsControl, stops the whole method
        /// quietly, so the ScrollViewer step is skipped as well.
        /// </summary>
        public static void ScrollListViewToTop(object itemsHost, bool scrollToLeft = false)
        {
            try
            {
                object hostPanel = typeof(ItemsControl).InvokeMember("_itemsHost", BindingFlags.GetField | BindingFlags.Instance | BindingFlags.NonPublic, null, itemsHost, null);
                
                // Both stack panel types implement IScrollInfo and can hold the scroll offset
                // themselves when they scroll by item.
                if (hostPanel is VirtualizingStackPanel virtualizingStackPanel)
                {
                    virtualizingStackPanel.SetVerticalOffset(0.0);

                    if (scrollToLeft)
                    {
                        virtualizingStackPanel.SetHorizontalOffset(0.0);
                    }
                }
                else if (hostPanel is StackPanel stackPanel)
                {
                    stackPanel.SetVerticalOffset(0.0);

                    if (scrollToLeft)
                    {
                        stackPanel.SetHorizontalOffset(0.0);
                    }
                }

                if (itemsHost is Visual visual)
                {
                    Visual? descendantByType = GetDescendantByType(visual, typeof(ScrollViewer));
                    if (descendantByType is ScrollViewer scrollViewer)
                    {
                        scrollViewer.ScrollToTop();

                        if (scrollToLeft)
                        {
                            scrollViewer.ScrollToLeftEnd();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scrolls the first ScrollViewer found in the tree view's visual tree to the top; nothing
        /// happens if there is none.
        /// </summary>
        public static void ScrollTreeViewToTop(TreeView treeView)
        {
            Visual? descendantByType = GetDescendantByType(treeView, typeof(ScrollViewer));
            if (descendantByType is ScrollViewer scrollViewer)
            {
                scrollViewer.ScrollToTop();
            }
        }

        #endregion

        #region Programmatically Put Focus on TextBox

        /// <summary>
        /// Puts focus on a textbox on the Dispatcher that was passed in.
        /// </summary>
        public static void GiveTextBoxFocus(Dispatcher dispatcher, TextBox textBox)
        {
            // Queued at Normal priority so focus and select-all run after the dispatcher's current
            // work, for example after the box becomes visible. Null arguments do nothing.
            if (textBox != null && dispatcher != null)
            {
                dispatcher.BeginInvoke(
                    DispatcherPriority.Normal,
                    new Action(() =>
                    {
                        textBox.Focus();
                        textBox.SelectAll();
                    }));
            }
        }

        #endregion

        #region Button Builder

        /// <summary>
        /// Builds a small image button for target. With useBrightImage, the image URI is placed in
        /// a 24 by 24 ContentControl styled by the BrightImage resource; otherwise a plain Image 24
        /// high is used. Both take the file name from the images folder of the client assembly's
        /// pack URI. Styles are looked up from target, so target must be able to reach BrightImage,
        /// LightHoverHideDisabledButton and LightHoverButton, or FindResource throws.
        /// </summary>
        public static System.Windows.Controls.Button BuildButton(FrameworkElement target,
            string image,
            RoutedCommand? command,
            string toolTip,
            bool collapsedWhenDisabled,
            bool useBrightImage = true)
        {
            var button = new System.Windows.Controls.Button() { Padding = new Thickness(4 ) };
            button.Margin = new Thickness(2);
            button.ToolTip = toolTip;
            // No keyboard focus rectangle is drawn.
            button.FocusVisualStyle = null;
            if (useBrightImage)
            {
                button.Content = new ContentControl()
                {
                    Content = new Uri("pack://application:,,,/PelneRex.Client;component/images/" + image),
                    Style = (Style)target.FindResource("BrightImage"),
                    Height = 24,
                    Width = 24,
                };
            }
            else
            {
                button.Content = new Image()
                {
                    Source = new BitmapImage(new Uri("pack://application:,,,/PelneRex.Client;component/images/" + image)),
                    Height=24
                };
            }
            if (collapsedWhenDisabled)
            {
                button.Style = (Style)target.FindResource("LightHoverHideDisabledButton");
            }
            else
            {
                button.Style = (Style)target.FindResource("LightHoverButton");
            }
            // The command is routed to target and receives target as its parameter, so handlers
            // can tell which element the button belongs to. Without a command, the button has no
            // action.
            if (command != null)
            {
                button.Command = command;
                button.CommandTarget = target;
                button.CommandParameter = target;
            }
            return button;
        }

        #endregion

        #region UIElement to Clipboard

        /// <summary>
        /// Copies a UIElement to the clipboard.
        /// </summary>
        public static void CopyUIElementToClipboard(FrameworkElement element)
        {
            // Uses a white background, actual size, no clipping, Fill stretch and left alignment,
            // without DPI scaling.
            CopyUIElementToClipboard(element, Brushes.White, true, new System.Windows.Size(), Stretch.Fill, AlignmentX.Left);
        }

        /// <summary>
        /// Copies a UIElement to the clipboard.
        /// </summary>
        /// <param name="element">UIElement to copy to the clipboard.</param>
        /// <param name="backgroundBrush">Brush to use as the background</param>
        /// <param name="useActualSize">Use the actual width and height instead of the preferred width and height.</param>
        /// <param name="clipSize">Amount of width and height to clip off the returned clipboard content from the far right/bottom.</param>
        /// <param name="defaultStretch">Override the stretch behavior on brushes.</param>
        /// <param name="defaultAlignmentX">Override the alignment on horizontal brushes.</param>
        /// <param name="applyDpiToRenderSize">Apply the DPI factor to the clipboard output</param>
        public static void CopyUIElementToClipboard(FrameworkElement element,
            Brush backgroundBrush,
            bool useActualSize = true,
            System.Windows.Size clipSize = default,
            Stretch defaultStretch = Stretch.Fill,
            AlignmentX defaultAlignmentX = AlignmentX.Left,
            bool applyDpiToRenderSize = false)
        {
            try
            {
                // The wait cursor is reset in finally even when rendering or the clipboard call
                // fails; failures are rethrown wrapped.
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                var bitmapSource = GetBitmapFromUIElement(element, backgroundBrush, useActualSize, clipSize, defaultStretch, defaultAlignmentX, applyDpiToRenderSize);

                Clipboard.SetImage(bitmapSource);
            }
            catch (Exception x)
            {
                throw HelperPelneRexException.FailedToCopyTheProvidedUIElementToTheClipboard(x);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        public static BitmapSource GetBitmapFromUIElement(FrameworkElement element)
        {
            return GetBitmapFromUIElement(element, Brushes.White, true, new System.Windows.Size(), Stretch.Fill, AlignmentX.Left);
        }

        /// <summary>
        /// Gets a UIElement as a BitmapSource.
        /// </summary>
        /// <param name="element">UIElement to copy to the clipboard.</param>
        /// <param name="backgroundBrush">Brush to use as the background</param>
        /// <param name="useActualSize">Use the actual width and height instead of the preferred width and height.</param>
        /// <param name="clipSize">Amount of width and height to clip off the returned clipboard content from the far right/bottom.</param>
        /// <param name="defaultStretch">Override the stretch behavior on brushes.</param>
        /// <param name="defaultAlignmentX">Override the alignment on horizontal brushes.</param>
        /// <param name="applyDpiToRenderSize">Apply the DPI factor to the clipboard output</param>
        public static BitmapSource GetBitmapFromUIElement(FrameworkElement element, 
            Brush backgroundBrush, 
            bool useActualSize = true,
            System.Windows.Size clipSize = default,
            Stretch defaultStretch = Stretch.Fill,
            AlignmentX defaultAlignmentX = AlignmentX.Left,
            bool applyDpiToRenderSize = false)
        {
            // The size is the element's actual or set size plus its margins, minus clipSize. An
            // ActualWidth of 300 with margins of 5 and 5 and a clip width of 20 gives 290.
            var dpi = AeroGlassHelper.GetDPIFactor();

            double actualWidth;
            double actualHeight;
            if (useActualSize)
            {
                actualWidth = element.ActualWidth + element.Margin.Left + element.Margin.Right;
                actualHeight = element.ActualHeight + element.Margin.Top + element.Margin.Bottom;
            }
            else
            {
                actualWidth = element.Width + element.Margin.Left + element.Margin.Right;
                actualHeight = element.Height + element.Margin.Top + element.Margin.Bottom;
            }

            actualWidth -= clipSize.Width;
            actualHeight -= clipSize.Height;

            RenderTargetBitmap rtb;
            // With DPI applied, the bitmap keeps the same pixel count but reports 96 divided by
            // the factor, which is 76.8 DPI at a factor of 1.25. Its size in device-independent
            // units then grows by that factor, 290 pixels covering 362.5 units, which is why the
            // drawing target below is scaled by the same factor to fill it.
            if (applyDpiToRenderSize)
            {
                rtb = new RenderTargetBitmap((int)Math.Round(actualWidth, MidpointRounding.AwayFromZero),
                    (int)Math.Round(actualHeight, MidpointRounding.AwayFromZero),
                    96 / dpi,
                    96 / dpi,
                    PixelFormats.Default);
            }
            else
            {
                rtb = new RenderTargetBitmap((int)Math.Round(actualWidth, MidpointRounding.AwayFromZero),
                    (int)Math.Round(actualHeight, MidpointRounding.AwayFromZero),
                    96,
                    96,
                    PixelFormats.Default);
            }

            // The background is painted first and the element is painted over it through a
            // VisualBrush, so transparent parts of the element show the background.
            DrawingVisual dv = new DrawingVisual();
            System.Windows.Size targetSize = new System.Windows.Size(actualWidth, actualHeight);
            if (applyDpiToRenderSize)
            {
                targetSize.Width = actualWidth * dpi;
                targetSize.Height = actualHeight * dpi;
            }
            using (DrawingContext ctx = dv.RenderOpen())
            {
                ctx.DrawRectangle(
                    backgroundBrush, 
                    null,
                    new Rect(new System.Windows.Point(), targetSize)
                );
                VisualBrush target = new VisualBrush(element)
                {
                    AlignmentX = defaultAlignmentX,
                    AlignmentY = AlignmentY.Top
                };
                // When clipping, the brush is not stretched and is anchored at the top, so the
                // element stays at its own scale. With left alignment, the excess at the right and
                // bottom falls outside the bitmap.
                if (clipSize.Width > 0 || clipSize.Height > 0)
                {
                    target.Stretch = Stretch.None;
                }
                else
                {
                    target.Stretch = defaultStretch;
                }
                ctx.DrawRectangle(
                    target,
                    null,
                    new Rect(new System.Windows.Point(), targetSize)
                );
            }

            // A DrawingVisual is rendered rather than the element itself, so the element's own
            // position in its parent does not offset the image.
            rtb.Render(dv);

            return rtb;
        }

        #endregion

        #region Clipboard

        /// <summary>
        /// True when the data carries the client's clipboard parameters dictionary and that
        /// dictionary contains provideUniqueName; the key's value is not looked at.
        /// </summary>
        public static bool UniqueNameRequired(IDataObject? dataObject)
        {
            if (dataObject != null && dataObject.GetDataPresent("PelneRex.Resonance.ClipboardParameters"))
            {
                if (dataObject.GetData("PelneRex.Resonance.ClipboardParameters") is Dictionary<string, object?> parameters)
                {
                    if (parameters.ContainsKey("provideUniqueName"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

        #region Colors

        /// <summary>
        /// Accepts whatever the WPF ColorConverter understands, such as named colours and hex
        /// forms. White is returned only when conversion yields something other than a Color;
        /// errors raised by the converter are not caught.
        /// </summary>
        public static Color GetColorFromString(string colorString)
        {
            object? result = ColorConverter.ConvertFromString(colorString);
            if (result is Color color)
            {
                return color;
            }

            return Colors.White;
        }

        /// <summary>
        /// Color.ToString gives the #AARRGGBB form, which GetColorFromString reads back.
        /// </summary>
        public static string GetStringFromColor(Color color)
        {
            return color.ToString();
        }

        /// <summary>
        /// Built once from the Cold chart palette and cached. Each call returns the same list
        /// instance, so a change made by one caller is seen by all later callers. Only solid fills
        /// are taken; other brush types are skipped.
        /// </summary>
        [LocalizableAttribute(false)]
        public static List<ColorInfo> StandardColors
        {
            get
            {
                if (_standardColors == null)
                {
                    var colors = new List<ColorInfo>();
                    var palette = ChartPalettes.Cold;
                    if (palette != null)
                    {
                        foreach (var entry in palette.GlobalEntries)
                        {
                            if (entry.Fill != null)
                            {
                                if (entry.Fill is SolidColorBrush s)
                                {
                                    var colorString = s.ToString();
                                    colors.Add(new ColorInfo(colorString));
                                }
                            }
                        }
                    }
                    _standardColors = colors;
                }

                if (_standardColors != null)
                {
                    return _standardColors;
                }
                else
                {
                    return new List<ColorInfo>();
                }
            }
        }
        /// <summary>
        /// Cache for StandardColors; null until the property is first read.
        /// </summary>
        private static List<ColorInfo>? _standardColors;

        /// <summary>
        /// Unlike StandardColors, builds a new list on each call from whatever palette is given; a
        /// null palette gives an empty list.
        /// </summary>
        public static List<ColorInfo> GetColorsFromPalette(ChartPalette palette)
        {
            var colors = new List<ColorInfo>();

            if (palette != null)
            {
                foreach (var entry in palette.GlobalEntries)
                {
                    if (entry.Fill != null)
                    {
                        if (entry.Fill is SolidColorBrush s)
                        {
                            var colorString = s.ToString();
                            colors.Add(new ColorInfo(colorString));
                        }
                    }
                }
            }

            return colors;
        }

        #endregion

        #region Friendly Information

        /// <summary>
        /// Compares calendar dates, not elapsed time, so a value from 23:59 yesterday read at 00:01
        /// today gives "Yesterday". Two to six days back shows whole days, such as "4d ago".
        /// Anything else shows the month and day, with the year added outside the current year.
        /// Month names follow the current culture.
        /// </summary>
        public static string GetFriendlyDateTimeString(DateTime dateTime)
        {
            var now = DateTime.Now;
            var age = now - dateTime;
            if (dateTime.Date == now.Date)
            {
                return "Today";
            }
            else if (dateTime.Date == now.AddDays(-1).Date)
            {
                return "Yesterday";
            }
            else if ((now.Date - dateTime.Date).Days is > 1 and < 7)
            {
                // Whole calendar days are shown. Future dates do not land in this branch.
                return $"{(now.Date - dateTime.Date).Days}d ago";
            }
            else if (dateTime.Year == now.Year)
            {
                return $"{dateTime:MMM dd}";
            }
            else
            {
                return $"{dateTime:MMM dd yyyy}";
            }
        }

        #region GetFriendlyTimeSpanString

        /// <summary>
        /// Picks a phrase by threshold. Under 10 seconds gives the MomentsAgo text. Minutes and
        /// hours are truncated, so 119 seconds is 1 minute and 90 minutes is 1 hour. A single whole
        /// day uses the Yesterday text. From 32 days on, the bands are coarser: under 93 days,
        /// under 185 days, under 367 days, then over a year. Negative spans fall into the first
        /// band.
        /// </summary>
        public static string GetFriendlyTimeSpanString(TimeSpan timeSpan)
        {
            var result = string.Empty;

            if (timeSpan.TotalSeconds < 10)
            {
                result = Shared.MomentsAgo;
            }
            else if (timeSpan.TotalSeconds < 60)
            {
                int numSecondsAgo = (int)timeSpan.TotalSeconds;
                result = $"{numSecondsAgo} {Shared.SecondsAgo}";
            }
            else if (timeSpan.TotalMinutes < 60)
            {

                int numMinutesAgo = (int)timeSpan.TotalMinutes;
                if (numMinutesAgo == 1)
                {
                    result = $"1 {Shared.MinuteAgoLoverCase}";
                }
                else
                {
                    result = $"{numMinutesAgo} {Shared.MinutesAgo}";
                }
            }
            else if (timeSpan.TotalHours < 24)
            {
                int numHoursAgo = (int)timeSpan.TotalHours;
                if (numHoursAgo == 1)
                {
                    result = $"1 {Shared.HourAgoLowerCase}";
                }
                else
                {
                    result = $"{numHoursAgo} {Shared.HoursAgo}";
                }
            }
            else if (timeSpan.TotalDays < 32)
            {
                int numDaysAgo = (int)timeSpan.TotalDays;
                if (numDaysAgo == 1)
                {
                    result = Shared.Yesterday;
                }
                else
                {
                    result = $"{numDaysAgo} {Shared.DaysAgoLowerCase}";
                }
            }
            else if (timeSpan.TotalDays < 93)
            {
                result = Shared.OverMonthAgo;
            }
            else if (timeSpan.TotalDays < 185)
            {
                // The format receives the month count as its only argument, so 100 days gives the
                // three-month text and 200 days the six-month text.
                result = string.Format(Shared.OverMonthsAgoFormat, 3);
            }
            else if (timeSpan.TotalDays < 367)
            {
                result = string.Format(Shared.OverMonthsAgoFormat, 6);
            }
            else
            {
                result = Shared.OverYearAgo;
            }

            return result;
        }

        #endregion
        #endregion


        /// <summary>
        /// Marks the list row containing source as being dragged over, through
        /// ListBoxItemAssistant, by walking up the visual tree. Sources that are not dependency
        /// objects, and elements outside a list row, are ignored.
        /// </summary>
        public static void SetIsDraggingOver(object source, bool value)
        {
            DependencyObject? sourceDependencyObject = source as DependencyObject;
            if (sourceDependencyObject != null)
            {
                ListBoxItem? listBoxItem = UIHelper.GetParentByType<ListBoxItem>(sourceDependencyObject);
                if (listBoxItem != null)
                {
                    ListBoxItemAssistant.SetIsDraggingOver(listBoxItem, value);
                }
            }
        }

        /// <summary>
        /// Follows a dotted property path by reflection: "Owner.Name" reads target.Owner and then
        /// its Name. A null at any step ends the walk and returns null. An unknown property name
        /// throws, and the error is rethrown wrapped together with the path.
        /// </summary>
        public static object? GetTargetValue(object target, string propertyName)
        {
            try
            {
                string[] propertyNames = propertyName.Split('.');
                foreach (string name in propertyNames)
                {
                    Type type = target.GetType();
                    target = type.InvokeMember(name, BindingFlags.GetProperty, null, target, null);
                    if (target == null)
                    {
                        break;
                    }
                }
                return target;
            }
            catch (Exception x)
            {
                throw HelperPelneRexException.FailedToGetValueFromTheTargetUsingThePropertyName(x, propertyName);
            }
        }

        /// <summary>
        /// Returns the folder part of a file's full path, so "A\B\c.txt" gives "A\B". A path with
        /// no backslash is returned whole, and an empty path or a null file gives null. Hidden
        /// files, and files whose parent folder is hidden, return the localized hidden-folder text
        /// instead of a path.
        /// </summary>
        public static string? GetParentFolderFullPath(FileStorageItem? file)
        {
            if (file != null)
            {
                if (file.ParentFolder?.IsHidden ?? false)
                {
                    return PelneRex.Client.Globalization.Shared.HiddenFolder;
                }

                if (file.IsHiddenFile)
                {
                    return PelneRex.Client.Globalization.Shared.HiddenFolder;
                }

                if (!string.IsNullOrEmpty(file.FullPath))
                {
                    if (file.FullPath.Contains('\\'))
                    {
                        return file.FullPath[..file.FullPath.LastIndexOf('\\')];
                    }
                    else
                    {
                        return file.FullPath;
                    }
                }

                return null;
            }

            return null;
        }


        /// <summary>
        /// Gets a list of presets which specify the name of the preset and the collection of colors which describe the preset.
        /// There are all the ChartPalettes specified in ChartPalettes already.
        /// </summary>
        public static List<ChartPalette> GetChartPalettePresets()
        {

            // Nine palettes are built here from colour strings, followed by fifteen palettes
            // supplied by the Telerik chart library. Order matters, because
            // GetChartPaletteFromName falls back to the first entry, Brick.
            List<ChartPalette> chartPalettes = new List<ChartPalette>()
            {
             CreateChartPalette("Brick",  new[] { "#E68081","#E06667","#DC4D4D","#D63333","#CC0000","#B80000","#A30000","#900000","#7A0000","#670000"}),
             CreateChartPalette("Brush",  new[] {"#C2EB99","#B3E680","#A3E067","#94DB4D","#85D633","#66CC00","#5CB802","#52A301","#3E7A00","#336600"}),
             CreateChartPalette("Majesty", new[] {"#AC85D3","#9B6DC9","#8B54C0","#7A3CB7","#6A23AE","#5A0AA5","#510A95","#480A85","#3E0773","#350663"}),
             CreateChartPalette("Night", new[] {"#4D8CCA","#337CC3","#1B6CBB","#005AB3","#1452A2","#10488F","#0D407D","#0A366B","#072D5A","#052448"}),
             CreateChartPalette("Red", new[] {"#FB8080","#FA6666","#FA4D4D","#FA3333","#FF1A1A","#FF0000","#E60000","#CC0000","#B30000","#990000"}),
             CreateChartPalette("Rust", new[] {"#EBC39A","#E6B480","#E0A466","#DB944E","#D78533","#D1751A","#CC6600","#B95C00","#8F4700","#7B3D00"}),
             CreateChartPalette("Seafoam", new[] {"#99CCCC","#66B3B3","#36A7A7","#1E8D8D","#1A8080","#177373","#136666","#0F5A5A","#0C4D4D","#084040"}),
             CreateChartPalette("Slate", new[] {"#9EB6CA","#89A7BF","#7698B4","#6189A9","#4E7B9F","#3A6C95","#2E5676","#294C68","#234159","#1E364A"}),
             CreateChartPalette("Turqoise", new[] {"#00FFFF","#00E6E6","#00CCCC","#00B3B3","#009999","#008080","#006666","#004C4C","#003333","#001910"}),
             ChartPalettes.Arctic,
             ChartPalettes.Autumn,
             ChartPalettes.Cold,
             ChartPalettes.Flower,
             ChartPalettes.Forest,
             ChartPalettes.Grayscale,
             ChartPalettes.Green,
             ChartPalettes.Ground,
             ChartPalettes.Lilac,
             ChartPalettes.Natural,
             ChartPalettes.Pastel,
             ChartPalettes.Rainbow,
             ChartPalettes.Spring,
             ChartPalettes.Summer,
             ChartPalettes.Warm,
           };

            return chartPalettes;
        }

        /// <summary>
        /// Each colour string becomes one frozen solid brush, used for all four brush slots of its
        /// palette entry. Freezing makes the brush read-only, so it can be shared and used from
        /// other threads. Errors from GetColorFromString are not caught here.
        /// </summary>
        private static ChartPalette CreateChartPalette(string paletteName, params string[] colorStrings)
        {
            ChartPalette chartPalette = new ChartPalette()
            {
                Name = paletteName
            };

            foreach (string color in colorStrings)
            {
                SolidColorBrush brush = new SolidColorBrush(GetColorFromString(color));
                if (brush.CanFreeze)
                {
                    brush.Freeze();
                }
                chartPalette.GlobalEntries.Add(new PaletteEntry(brush, brush, brush, brush));
            }

            return chartPalette;
        }


        /// <summary>
        /// Gets a list of presets which specify the name of the presest and the start, middle and end colors which describe the preset.
        /// </summary>
        public static List<HeatMapPalette> GetHeatMapPalettePresets()
        {
            // Each preset gets a name, localized text and colour strings. Each palette is paired
            // with a Reverse version whose colours run in the opposite order. The two Grayscale
            // presets are given two colours rather than three.
            var heatMapPalettes = new List<HeatMapPalette>()
            {
                new HeatMapPalette("Arctic", PelneRex.Client.Globalization.Shared.Arctic, "#8fcaee", "#8c8c8c", "#ff867f"),
                new HeatMapPalette("ArcticReverse", PelneRex.Client.Globalization.Shared.ArcticReverse, "#ff867f", "#8c8c8c", "#8fcaee"),
                new HeatMapPalette("Autumn", PelneRex.Client.Globalization.Shared.Autumn, "#97a035", "#dd7f33", "#7d3b25"),
                new HeatMapPalette("AutumnReverse", PelneRex.Client.Globalization.Shared.AutumnReverse, "#7d3b25", "#dd7f33", "#97a035"),
                new HeatMapPalette("Cold", PelneRex.Client.Globalization.Shared.Cold, "#288dba", "#4badb9", "#97cfe5"),
                new HeatMapPalette("ColdReverse", PelneRex.Client.Globalization.Shared.ColdReverse, "#97cfe5", "#4badb9", "#288dba"),
                new HeatMapPalette("Forest", PelneRex.Client.Globalization.Shared.Forest, "#a66940", "#adb827", "#f2be4b"),
                new HeatMapPalette("ForestReverse", PelneRex.Client.Globalization.Shared.ForestReverse, "#f2be4b", "#adb827", "#a66940"),
                new HeatMapPalette("Grayscale", PelneRex.Client.Globalization.Shared.Grayscale, "#404040", "#c0c0c0"),
                new HeatMapPalette("GrayscaleReverse", PelneRex.Client.Globalization.Shared.GrayscaleReverse, "#c0c0c0", "#404040"),
                new HeatMapPalette("Green", PelneRex.Client.Globalization.Shared.Green, "#4d9221", "#7fbc41", "#03c383"),
                new HeatMapPalette("GreenReverse", PelneRex.Client.Globalization.Shared.GreenReverse, "#03c383", "#7fbc41", "#4d9221"),
                new HeatMapPalette("Ground", PelneRex.Client.Globalization.Shared.Ground, "#6c524e", "#cc4343", "#dab89b"),
                new HeatMapPalette("GroundReverse", PelneRex.Client.Globalization.Shared.GroundReverse, "#dab89b", "#cc4343", "#6c524e"),
                new HeatMapPalette("Rainbow", PelneRex.Client.Globalization.Shared.Rainbow, "#1171ca", "#8cc221", "#e03d0b"),
                new HeatMapPalette("RainbowReverse", PelneRex.Client.Globalization.Shared.RainbowReverse, "#e03d0b", "#8cc221", "#1171ca"),
                new HeatMapPalette("Warm", PelneRex.Client.Globalization.Shared.Warm, "#f3d24f", "#f58e13", "#cb0c0c"),
                new HeatMapPalette("WarmReverse", PelneRex.Client.Globalization.Shared.WarmReverse, "#cb0c0c", "#f58e13", "#f3d24f")
            };
            
            return heatMapPalettes;
        }

        /// <summary>
        /// Matches Name exactly and case-sensitively against a freshly built preset list. An
        /// unknown name returns the first preset in the list, the Arctic entry, rather than null.
        /// </summary>
        public static HeatMapPalette GetHeatMapPaletteFromName(string paletteName)
        {
            var presets = GetHeatMapPalettePresets();
            HeatMapPalette? selectedPresets = presets.Where(palette => palette.Name.Equals(paletteName)).FirstOrDefault();
            if (selectedPresets != null)
            {
                return selectedPresets;
            }
            return presets.First();
        }

        /// <summary>
        /// Does the same lookup over GetChartPalettePresets, and unknown names fall back to Brick.
        /// The custom palettes are rebuilt on each call, so two calls return different instances
        /// for the same custom name.
        /// </summary>
        public static ChartPalette GetChartPaletteFromName(string paletteName)
        {
            var presets = GetChartPalettePresets();
            var selectedPresets = presets.Where(palette => palette.Name.Equals(paletteName)).FirstOrDefault();
            if (selectedPresets != null)
            {
                return selectedPresets;
            }
            return presets.First();
        }

        public static bool OpenURLInBrowser(string url)
        {
            if (string.IsNullOrEmpty(url) || !(url.StartsWith("http://") || url.StartsWith("https://")))
            {
                return false;
            }

            if (Uri.TryCreate(url, UriKind.Absolute, out Uri? uri))
            {
                // UseShellExecute lets the shell open the URL with its registered handler instead
                // of trying to run it as a program file.
                ProcessStartInfo psi = new ProcessStartInfo()
                {
                    FileName = $"{uri}",
                    UseShellExecute = true,
                };

                try
                {
                    System.Diagnostics.Process.Start(psi);
                    return true;
                }
                catch (Win32Exception)
                {
                    return false;
                }
            } 
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the merge field around the caret, delimited by "({" and "})", or null. The
        /// nearest opener before the caret and the nearest closer from the caret onward are joined.
        /// In "Hi ({Name}) x" with the caret at 6, the opener is at 3 and the closer is 3 past the
        /// caret, so the result is "({Name})".
        /// </summary>
        public static string? GetMergeField(string fullText, int caretIndex)
        {
            var endMarker = fullText.Substring(caretIndex).IndexOf("})", StringComparison.Ordinal);
            var startMarker = fullText.Substring(0, caretIndex).LastIndexOf("({", StringComparison.Ordinal);

            if (startMarker >= 0 && endMarker >= 0 && endMarker + caretIndex > startMarker)
            {
                var text = fullText.Substring(startMarker, caretIndex - startMarker + endMarker + 2);
                var name = text.Replace("})", string.Empty).Replace("({", string.Empty);
                // Removing the markers must strip exactly four characters, which rejects spans
                // that cross another field. In "({a}) x ({b})" with the caret on x, the span is
                // the whole 13-character string, but removing the markers leaves "a x b", 5
                // characters, so null is returned.
                if (name.Length == (text.Length - 4))
                {
                    return text;
                }
            }

            return null;
        }
    }
}
