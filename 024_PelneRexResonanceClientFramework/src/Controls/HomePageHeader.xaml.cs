using PelneRex.Client.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Security;
using PelneRex.Resonance.ClientFramework.PageParts;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for HomePageHeader.xaml
    /// </summary>
    public partial class HomePageHeader : UserControl
    {
        /// <summary>
        /// Current user name property.
        /// </summary>
        public static readonly DependencyProperty CurrentUserProperty = DependencyProperty.Register(
            "CurrentUser",
            typeof(User),
            typeof(HomePageHeader),
            new PropertyMetadata(null));

        /// <summary>
        /// Current client version property.
        /// </summary>
        public static readonly DependencyProperty ClientVersionProperty = DependencyProperty.Register(
            "ClientVersion",
            typeof(string),
            typeof(HomePageHeader),
            new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Client summary property.
        /// </summary>
        public static readonly DependencyProperty CurrentClientProperty = DependencyProperty.Register(
            "CurrentClient",
            typeof(ClientSummary),
            typeof(HomePageHeader),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Connected server name property.
        /// </summary>
        public static readonly DependencyProperty ConnectedServerNameProperty = DependencyProperty.Register(
            "ConnectedServerName",
            typeof(string),
            typeof(HomePageHeader),
            new PropertyMetadata(PelneRex.Client.Globalization.Shared.NotConnected));

        /// <summary>
        /// Connected server version property.
        /// </summary>
        public static readonly DependencyProperty ConnectedServerVersionProperty = DependencyProperty.Register(
            "ConnectedServerVersion",
            typeof(string),
            typeof(HomePageHeader),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// Widget page part property.
        /// </summary>
        public static readonly DependencyProperty WidgetsPagePartProperty = DependencyProperty.Register(
            "WidgetsPagePart",
            typeof(WidgetsPagePart),
            typeof(HomePageHeader),
            new PropertyMetadata(null));

        /// <summary>
        /// Last audited login time
        /// </summary>
        public static readonly DependencyProperty LastAuditedLoginProperty =
            DependencyProperty.Register(
            "LastAuditedLogin",
            typeof(DateTime?),
            typeof(HomePageHeader),
            new PropertyMetadata(null));

        /// <summary>
        /// Is last audited login time visible
        /// </summary>
        public static readonly DependencyProperty IsLastAuditedLoginVisibleProperty =
            DependencyProperty.Register(
            "IsLastAuditedLoginVisible",
            typeof(bool),
            typeof(HomePageHeader),
            new PropertyMetadata(true));

        /// <summary>
        /// Setup page header.
        /// </summary>
        public HomePageHeader()
        {
            // The tick handler reads lastLoginInfoPanel and the FadeOutLastLoginPanel resource,
            // and InitializeComponent creates both.
            this.InitializeComponent();

            // The timer starts at construction, not on Loaded, so the first tick comes 30 seconds
            // after construction. The timer keeps running afterwards. Each later tick while the
            // panel is Visible begins the storyboard again, and opacity stays at 0.
            var timer = new DispatcherTimer()
            {
                Interval = TimeSpan.FromSeconds(30)
            };
            // DispatcherTimer raises Tick on the dispatcher thread that created it, so the handler
            // may touch UI elements directly.
            timer.Tick += OnLastLoginTimerTick;
            timer.Start();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the widgets page part.
        /// </summary>
        public WidgetsPagePart WidgetsPagePart
        {
            get { return (WidgetsPagePart)this.GetValue(HomePageHeader.WidgetsPagePartProperty); }
            set { this.SetValue(HomePageHeader.WidgetsPagePartProperty, value); }
        }

        /// <summary>
        /// Gets or sets the current user.
        /// </summary>
        public User CurrentUser
        {
            get
            {
                return (User)GetValue(CurrentUserProperty);
            }

            set
            {
                SetValue(CurrentUserProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the client version.
        /// </summary>
        public string ClientVersion
        {
            get
            {
                return (string)GetValue(ClientVersionProperty);
            }

            set
            {
                SetValue(ClientVersionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the client summary.
        /// </summary>
        public ClientSummary CurrentClient
        {
            get
            {
                return (ClientSummary)GetValue(HomePageHeader.CurrentClientProperty);
            }

            set
            {
                SetValue(HomePageHeader.CurrentClientProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the connected server name.
        /// </summary>
        public string ConnectedServerName
        {
            get
            {
                return (string)GetValue(HomePageHeader.ConnectedServerNameProperty);
            }

            set
            {
                SetValue(HomePageHeader.ConnectedServerNameProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the connected server version.
        /// </summary>
        public string ConnectedServerVersion
        {
            get
            {
                return (string)GetValue(HomePageHeader.ConnectedServerVersionProperty);
            }

            set
            {
                SetValue(HomePageHeader.ConnectedServerVersionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets last audited login time
        /// </summary>
        public DateTime? LastAuditedLogin
        {
            // Shown as text in lastLoginInfoPanel. A null value leaves that text empty.
            get { return (DateTime?)GetValue(HomePageHeader.LastAuditedLoginProperty); }
            set { SetValue(HomePageHeader.LastAuditedLoginProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the last audited login time is visible
        /// </summary>
        public bool IsLastAuditedLoginVisible
        {
            // Bound through BooleanToVisibilityConverter. False collapses the panel, and the timer
            // tick then never starts the fade.
            get { return (bool)GetValue(HomePageHeader.IsLastAuditedLoginVisibleProperty); }
            set { SetValue(HomePageHeader.IsLastAuditedLoginVisibleProperty, value); }
        }

        #endregion Properties

        /// <summary>
        /// The tooltip bindings have no RelativeSource, so they resolve against DataContext.
        /// Setting it to this header makes them read the header's ConnectedServerName,
        /// ConnectedServerVersion and ClientVersion.
        /// </summary>
        private void Button_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            try
            {
                if (sender is FrameworkElement buttonElement)
                {
                    // Only matches when the tooltip is the Grid declared in XAML. Any other
                    // tooltip keeps its DataContext.
                    if (buttonElement.ToolTip is Grid stackPanel)
                    {
                        // Set the context of the tool tip to this Header control
                        stackPanel.DataContext = this;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported here and are not propagated out of the event handler.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void OnLastLoginTimerTick(object sender, EventArgs args)
        {
            try
            {
                // A collapsed panel is left alone, so hiding the login notice also prevents the
                // fade.
                if (this.lastLoginInfoPanel.Visibility == Visibility.Visible)
                {
                    // An element with opacity 0 is still hit-testable in WPF. Turning hit testing
                    // off stops the faded panel from taking mouse input.
                    this.lastLoginInfoPanel.IsHitTestVisible = false;
                    // The indexer returns null for a missing key, so a missing or renamed
                    // storyboard makes this a no-op.
                    var storyboard = Resources["FadeOutLastLoginPanel"] as Storyboard;
                    storyboard?.Begin();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
