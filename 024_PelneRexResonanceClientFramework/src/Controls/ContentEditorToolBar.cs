/*
 * Ribbon toolbar for a rich text editor, which also edits the objects embedded in the content. Its
 * dependency properties let the host and the XAML show or hide groups and drive the popups. Routed
 * commands, drop notifications and click handlers lead into the Control_ methods. These load the
 * chosen object into a Current property, which raises PropertyChanged for bindings, and open the
 * matching popup. The accept handlers write the user's choice back and raise the bubbling
 * ContentChanged event. InitialisePlugins must run before plugin inserts can be created or edited.
 * Two suppression flags silence handlers while the code itself sets toggle and combo state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Data;
using PelneRex.Resonance.Process.Interactions.Offers;
using Telerik.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Messages;
using System.Windows.Interop;
using PelneRex.Resonance.ClientFramework.DigitalContent;
using System.Data;
using System.Windows.Documents;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Storage;
using System.ComponentModel.Design;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Attribute;
using System.Windows.Media.Animation;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for ContentEditorToolBar.xaml
    /// </summary>
    public partial class ContentEditorToolBar : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Exposes ContentChangedEvent as a CLR event whose handlers are stored through AddHandler,
        /// so code subscribing here and ancestors listening for the routed event receive the same
        /// raise. It is raised after a popup's changes are accepted, an external file object is
        /// refreshed, or a format option or custom format text changes, letting the host react to
        /// edits made outside the editor surface.
        /// </summary>
        public event RoutedEventHandler ContentChanged
        {
            add { base.AddHandler(ContentChangedEvent, value); }
            remove { base.RemoveHandler(ContentChangedEvent, value); }
        }

        /// <summary>
        /// Raised only from the localisation asset paths, accept and popup close, each time right
        /// after ContentChanged, so listeners that track embedded objects can refresh without
        /// handling every content change.
        /// </summary>
        public event RoutedEventHandler EmbeddedObjectChanged
        {
            add { base.AddHandler(EmbeddedObjectChangedEvent, value); }
            remove { base.RemoveHandler(EmbeddedObjectChangedEvent, value); }
        }

        /// <summary>
        /// Bubble routing lets any ancestor, such as the editor hosting this toolbar, handle the
        /// event without holding a reference to the toolbar.
        /// </summary>
        public static readonly RoutedEvent ContentChangedEvent = EventManager.RegisterRoutedEvent("ContentChanged", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(ContentEditorToolBar));

        /// <summary>
        /// Registered the same way as ContentChangedEvent but kept as a separate event, so
        /// subscribers interested only in embedded object updates can listen for it alone.
        /// </summary>
        public static readonly RoutedEvent EmbeddedObjectChangedEvent = EventManager.RegisterRoutedEvent("EmbeddedObjectChanged", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(ContentEditorToolBar));

        /// <summary>
        /// Outermost content being edited. Several features read it: the shared region lists for
        /// share buttons, plugin designers, the circular reference check on landing page links, and
        /// viewEmbeddedObjects_Click, which prefers it over CurrentTextContent. While it stays null
        /// the share features throw their rich-text-mode user exception.
        /// </summary>
        public static readonly DependencyProperty TopLevelTextContentProperty = DependencyProperty.Register("TopLevelTextContent",
            typeof(ITextContent), typeof(ContentEditorToolBar), new UIPropertyMetadata(null));

        /// <summary>
        /// Content the editor is currently working on, which may be a part of TopLevelTextContent.
        /// CommandBinding_CanExecute disables most commands while this is null, and the share
        /// button paths require it to be HTMLContent.
        /// </summary>
        public static readonly DependencyProperty CurrentTextContentProperty = DependencyProperty.Register("CurrentTextContent",
            typeof(ITextContent), typeof(ContentEditorToolBar), new UIPropertyMetadata(null));

        /// <summary>
        /// Optional second content whose embedded objects are appended to the list shown by
        /// viewEmbeddedObjects_Click. It is also passed to the cell converter that groups that
        /// list.
        /// </summary>
        public static readonly DependencyProperty AuxTextContentProperty = DependencyProperty.Register("AuxTextContent",
            typeof(ITextContent), typeof(ContentEditorToolBar), new UIPropertyMetadata(null));

        /// <summary>
        /// Label handed to ContentCellConverter together with AuxTextContent when the embedded
        /// object list is grouped by cell.
        /// </summary>
        public static readonly DependencyProperty AuxDescriptionProperty = DependencyProperty.Register("AuxDescription",
            typeof(string), typeof(ContentEditorToolBar), new UIPropertyMetadata(null));

        /// <summary>
        /// Only this flag among the booleans has a change callback: OnIsRawHTMLChanged keeps the
        /// HTML and design toggle buttons consistent when the value changes from outside or from
        /// SetCurrentValue in the toggle handlers.
        /// </summary>
        public static readonly DependencyProperty IsRawHTMLProperty = DependencyProperty.Register("IsRawHTML",
            typeof(bool), typeof(ContentEditorToolBar), new UIPropertyMetadata(false, OnIsRawHTMLChanged));

        /// <summary>
        /// Plain flag with no callback, defaulting to false; it is not read by the methods of this
        /// class.
        /// </summary>
        public static readonly DependencyProperty IsHTMLContentProperty = DependencyProperty.Register("IsHTMLContent",
            typeof(bool), typeof(ContentEditorToolBar), new UIPropertyMetadata(false));

        /// <summary>
        /// The insert and share buttons default to hidden (false), so a host has to opt in to them.
        /// The groups further down default to visible.
        /// </summary>
        public static readonly DependencyProperty IsInsertButtonVisibleProperty = DependencyProperty.Register("IsInsertButtonVisible",
            typeof(bool), typeof(ContentEditorToolBar), new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsInsertShareButtonVisibleProperty = DependencyProperty.Register("IsInsertShareButtonVisible",
            typeof(bool), typeof(ContentEditorToolBar), new UIPropertyMetadata(false));

        /// <summary>
        /// Defaults to visible; hosts set it only when they want to hide the view embedded items
        /// entry.
        /// </summary>
        public static readonly DependencyProperty IsViewEmbeddedItemsVisibleProperty = DependencyProperty.Register("IsViewEmbeddedItemsVisible",
            typeof(bool), typeof(ContentEditorToolBar), new UIPropertyMetadata(true));

        public static readonly DependencyProperty IsFindVisibleProperty = DependencyProperty.Register("IsFindVisible",
            typeof(bool), typeof(ContentEditorToolBar), new UIPropertyMetadata(true));

        /// <summary>
        /// Registered with PropertyMetadata rather than UIPropertyMetadata; for these flags that
        /// only changes the metadata type, and the default value still applies.
        /// </summary>
        public static readonly DependencyProperty IsClipboardVisibleProperty = DependencyProperty.Register("IsClipboardVisible",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(true));

        public static readonly DependencyProperty IsInsertTabVisibleProperty = DependencyProperty.Register("IsInsertTabVisible",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(true));

        /// <summary>
        /// Defaults to visible, so the link button shows unless the host turns it off.
        /// </summary>
        public static readonly DependencyProperty IsInsertLinkButtonVisibleProperty = DependencyProperty.Register("IsInsertLinkButtonVisible",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(true));

        /// <summary>
        /// When true, CommandBinding_CanExecute allows InsertPersonalizedLink even while
        /// CurrentTextContent is null. Control_InsertCurrentPersonalizedLink then inserts through
        /// the InsertHyperlink command and applies the display text rule instead of inserting a
        /// content insert.
        /// </summary>
        public static readonly DependencyProperty IsInsertLinkUsingHTMLProperty = DependencyProperty.Register("IsInsertLinkUsingHTML",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to true; a host sets it false to withhold landing pages as link targets.
        /// </summary>
        public static readonly DependencyProperty IsInsertLandingPageLinkAllowedProperty = DependencyProperty.Register("IsInsertLandingPageLinkAllowed",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(true));

        /// <summary>
        /// Read only in HTML link mode: when true, a link whose LinkText is empty or whitespace is
        /// refused with an inline validation message instead of being inserted.
        /// </summary>
        public static readonly DependencyProperty IsInsertLinkDisplayTextAllowedProperty = DependencyProperty.Register("IsInsertLinkDisplayTextAllowed",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(true));

        /// <summary>
        /// Defaults to false; this class sets it nowhere.
        /// </summary>
        public static readonly DependencyProperty IsInsertLinkTextOnlyProperty = DependencyProperty.Register("IsInsertLinkTextOnly",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(false));

        /// <summary>
        /// General popup flag raised together with the link and social button popup flags. Each
        /// path in this class that opens one of those two also sets this true, and the accept,
        /// cancel and ClosePopups paths clear it with them.
        /// </summary>
        public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.Register("IsPopupOpen",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(false));

        /// <summary>
        /// Drives the personalized link popup. Code changes it through SetCurrentValue, so a
        /// one-way binding placed on it by a host is not replaced.
        /// </summary>
        public static readonly DependencyProperty IsPersonalizedLinkPopupOpenProperty = DependencyProperty.Register("IsPersonalizedLinkPopupOpen",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(false));

        /// <summary>
        /// Drives the popup that hosts plugin insert designers and the share content tab.
        /// Control_InsertShareSocialContentButton, Control_EditShareSocialContentButton,
        /// Control_InsertSocialButton and Control_EditSocialButton open it.
        /// </summary>
        public static readonly DependencyProperty IsSocialButtonPopupOpenProperty = DependencyProperty.Register("IsSocialButtonPopupOpen",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to false, while IsCellEditorVisible defaults to true; neither is changed by
        /// code in this class.
        /// </summary>
        public static readonly DependencyProperty IsToggleCellEditorButtonVisibleProperty = DependencyProperty.Register("IsToggleCellEditorButtonVisible",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(false));

        public static readonly DependencyProperty IsCellEditorVisibleProperty = DependencyProperty.Register("IsCellEditorVisible",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(true));

        /// <summary>
        /// Defaults to true; this class never changes it.
        /// </summary>
        public static readonly DependencyProperty IsRealtimeTrackingVisibleProperty = DependencyProperty.Register("IsRealtimeTrackingVisible",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(true));

        /// <summary>
        /// Host-supplied extra ribbon content. It is object-typed so any element can be given, and
        /// null leaves the slot empty.
        /// </summary>
        public static readonly DependencyProperty CustomToolbarContentProperty = DependencyProperty.Register("CustomToolbarContent",
            typeof(object), typeof(ContentEditorToolBar), new PropertyMetadata(null));

        /// <summary>
        /// The default title comes from the shared globalization resource, so the custom group has
        /// a localized label until the host sets its own.
        /// </summary>
        public static readonly DependencyProperty CustomToolbarContentTitleProperty = DependencyProperty.Register("CustomToolbarContentTitle",
            typeof(string), typeof(ContentEditorToolBar), new PropertyMetadata(PelneRex.Client.Globalization.Shared.Custom));

        /// <summary>
        /// Second host-supplied content slot with its own title, separate from
        /// CustomToolbarContent.
        /// </summary>
        public static readonly DependencyProperty PreCustomToolbarContentProperty = DependencyProperty.Register("PreCustomToolbarContent",
            typeof(object), typeof(ContentEditorToolBar), new PropertyMetadata(null));

        public static readonly DependencyProperty PreCustomToolbarContentTitleProperty = DependencyProperty.Register("PreCustomToolbarContentTitle",
            typeof(string), typeof(ContentEditorToolBar), new PropertyMetadata(PelneRex.Client.Globalization.Shared.Custom));

        /// <summary>
        /// Assigning an editor runs OnRichTextEditorChanged, which applies the saved spell check
        /// preference to the new editor's inner text box.
        /// </summary>
        public static readonly DependencyProperty RichTextEditorProperty = DependencyProperty.Register("RichTextEditor",
            typeof(RichTextEditor), typeof(ContentEditorToolBar), new PropertyMetadata(null, OnRichTextEditorChanged));

        /// <summary>
        /// Defaults to false; no method in this class reads it.
        /// </summary>
        public static readonly DependencyProperty UseNativeHyperlinkProperty = DependencyProperty.Register("UseNativeHyperlink",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(false));

        /// <summary>
        /// Bound to the find box. NavigateToFind selects the home tab and focuses searchTextBox so
        /// the user can type here straight away.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register("SearchText",
            typeof(string), typeof(ContentEditorToolBar), new PropertyMetadata(null));

        public static readonly DependencyProperty ReplaceTextProperty = DependencyProperty.Register("ReplaceText",
            typeof(string), typeof(ContentEditorToolBar), new PropertyMetadata(null));

        /// <summary>
        /// Both home tab groups default to visible; hosts turn them off per editor.
        /// </summary>
        public static readonly DependencyProperty IsContentGroupVisibleProperty = DependencyProperty.Register("IsContentGroupVisible",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(true));

        public static readonly DependencyProperty IsProofingVisibleProperty = DependencyProperty.Register("IsProofingVisible",
            typeof(bool), typeof(ContentEditorToolBar), new PropertyMetadata(true));

        /// <summary>
        /// Cap on the height of dialogs that the editor shows like pop-up windows. The default is
        /// 400.0.
        /// </summary>
        public static readonly DependencyProperty MaxFakePopupHeightProperty = DependencyProperty.Register("MaxFakePopupHeight",
            typeof(double), typeof(ContentEditorToolBar), new PropertyMetadata(400.0));

        /// <summary>
        /// Plugin or share insert currently being created or edited in the social button popup;
        /// null when no such insert is loaded. acceptSocialButton_Click reads it with the
        /// null-forgiving operator, so it has to be set before that popup's accept button runs.
        /// </summary>
        private IContentInsert _CurrentContentInsert = null;
        /// <summary>
        /// Link edited in the personalized link popup. insertLinkButton_Click creates a fresh one,
        /// and Control_EditItem loads an existing one from an embedded object. Its Content is null
        /// for new links, which decides between inserting and raising ContentChanged.
        /// </summary>
        private PersonalizedLink _CurrentPersonalizedLink = null;
        /// <summary>
        /// Format settings of the embedded object shown in the content format popup. The date and
        /// time combo handlers cast it to their own format type and do nothing when the cast fails.
        /// </summary>
        private IContentFormat _CurrentContentFormat = null;
        /// <summary>
        /// Feedback shown in the open popup. It is reset to null whenever a link or insert popup
        /// opens, so messages from an earlier attempt are not shown again.
        /// </summary>
        private string _InlineValidationIssues = null;
        /// <summary>
        /// Mirrors the validForWebPagesOnly argument of InitialisePlugins; it is updated on every
        /// call, even when the plugins are already loaded.
        /// </summary>
        private bool _IsAttachedToLandingPage = false;
        /// <summary>
        /// True while a dropped smart asset with several slots waits for the user's choice. Both
        /// accepting and cancelling the popup reset it.
        /// </summary>
        private bool _IsNewInboundMessageAsset = false;
        /// <summary>
        /// Smart asset shown in inboundMessageAssetPopup; Control_AcceptInboundMessageAsset writes
        /// the selected slot into it.
        /// </summary>
        private InboundMessageAsset _CurrentInboundMessageAsset = null;
        /// <summary>
        /// True while a dropped localisation asset with several variants waits for a choice. It is
        /// reset on accept and when the popup closes.
        /// </summary>
        private bool _IsNewLocalisationAsset = false;
        /// <summary>
        /// Localisation content being edited; accepting writes the chosen LocalisationAsset into
        /// its Asset property.
        /// </summary>
        private LocalisationContent _CurrentLocalisationAsset = null;
        /// <summary>
        /// Keys listed for the localisation choice: either a whole Assets collection or a new
        /// filtered collection built by RefreshLocalisationKeysList.
        /// </summary>
        private OrderedCollection<LocalisationAsset>? _FilteredLocalisationKeys = null;
        /// <summary>
        /// Filter text for localisation keys. localisationAssetPopup_Closed resets it to empty so
        /// the next opening starts unfiltered.
        /// </summary>
        private string? _LocalisationKeysSearchText = null;
        /// <summary>
        /// True while a dropped parameter attribute asset waits for the user to pick a parameter;
        /// accepting resets it.
        /// </summary>
        private bool _IsNewAttributeParameter = false;
        /// <summary>
        /// Parameter attribute asset shown in attributeParameterAssetPopup. Its AvailableParameters
        /// feed the list, and the accepted item becomes its Attribute.
        /// </summary>
        private ParameterAttributeAsset? _CurrentAttributeAsset = null;
        /// <summary>
        /// While true, the HTML and design toggle Checked handlers skip the confirmation dialog.
        /// Code sets it around its own toggle changes, so only changes the user makes are
        /// confirmed.
        /// </summary>
        private bool SuppressModeChangeDialog = false;
        /// <summary>
        /// While true, the date and time format combo handlers ignore selection changes.
        /// Control_EditContentFormat sets it while filling the combos, so loading a format neither
        /// rewrites it nor raises ContentChanged; its finally block clears it again.
        /// </summary>
        private bool SuppressUIEventsOnInitialise = false;

        public ContentEditorToolBar()
        {
            // InitializeComponent can apply IsChecked values from the XAML, which raise the toggle
            // Checked handlers. Setting the flag around it keeps those handlers from opening the
            // mode change dialog while the control is built.
            this.SuppressModeChangeDialog = true;
            this.InitializeComponent();
            this.SuppressModeChangeDialog = false;

            // NaN is WPF's Auto width, so the grid takes the width of its content rather than a
            // fixed value.
            this.insertSocialButtonPopupGrid.Width = Double.NaN;

            // The designer has no client session, so user settings are read only at run time.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this) == false)
            {
                // Restore the value of the word wrap setting.
                this.wordWrapToggleButton.IsChecked = ClientSessionHelper.CurrentSession.GetUserSettingValue<bool>("RichTextEditor_WordWrap");
                // Line numbers are restored from the same user settings store. Both toggles
                // therefore start from the stored values instead of their XAML defaults.
                this.lineNumbersToggleButton.IsChecked = ClientSessionHelper.CurrentSession.GetUserSettingValue<bool>("RichTextEditor_ShowLineNumbers");
            }
        }

        /// <summary>
        /// CLR wrapper over RichTextEditorProperty. Setting it through here or through a binding
        /// both run OnRichTextEditorChanged.
        /// </summary>
        public RichTextEditor RichTextEditor
        {
            get
            {
                return (RichTextEditor)this.GetValue(ContentEditorToolBar.RichTextEditorProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.RichTextEditorProperty, value);
            }
        }

        public bool UseNativeHyperlink
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.UseNativeHyperlinkProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.UseNativeHyperlinkProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the search text.
        /// </summary>
        public string SearchText
        {
            get
            {
                return (string)this.GetValue(ContentEditorToolBar.SearchTextProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.SearchTextProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the replace text.
        /// </summary>
        public string ReplaceText
        {
            get
            {
                return (string)this.GetValue(ContentEditorToolBar.ReplaceTextProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.ReplaceTextProperty, value);
            }
        }

        /// <summary>
        /// Determines if the content group on the home tab is visible.
        /// </summary>
        public bool IsContentGroupVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsContentGroupVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsContentGroupVisibleProperty, value);
            }
        }

        /// <summary>
        /// Determines if the proofing group on the home tab is visible.
        /// </summary>
        public bool IsProofingVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsProofingVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsProofingVisibleProperty, value);
            }
        }

        /// <summary>
        /// Determines the maximum height of any dialog inside the editor when it needs to be shown like a pop-up window.
        /// </summary>
        public double MaxFakePopupHeight
        {
            get
            {
                return (double)this.GetValue(ContentEditorToolBar.MaxFakePopupHeightProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.MaxFakePopupHeightProperty, value);
            }
        }

        /// <summary>
        /// Wrapper for a flag that this class only stores and that a host may set or bind to.
        /// </summary>
        public bool IsHTMLContent
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsHTMLContentProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsHTMLContentProperty, value);
            }
        }

        public bool IsInsertButtonVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsInsertButtonVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsInsertButtonVisibleProperty, value);
            }
        }

        public bool IsInsertShareButtonVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsInsertShareButtonVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsInsertShareButtonVisibleProperty, value);
            }
        }

        public bool IsViewEmbeddedItemsVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsViewEmbeddedItemsVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsViewEmbeddedItemsVisibleProperty, value);
            }
        }

        public bool IsFindVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsFindVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsFindVisibleProperty, value);
            }
        }

        public bool IsClipboardVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsClipboardVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsClipboardVisibleProperty, value);
            }
        }

        public bool IsInsertTabVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsInsertTabVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsInsertTabVisibleProperty, value);
            }
        }

        public bool IsInsertLinkButtonVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsInsertLinkButtonVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsInsertLinkButtonVisibleProperty, value);
            }
        }

        public bool IsInsertLinkUsingHTML
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsInsertLinkUsingHTMLProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsInsertLinkUsingHTMLProperty, value);
            }
        }

        public bool IsInsertLandingPageLinkAllowed
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsInsertLandingPageLinkAllowedProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsInsertLandingPageLinkAllowedProperty, value);
            }
        }

        public bool IsInsertLinkDisplayTextAllowed
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsInsertLinkDisplayTextAllowedProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsInsertLinkDisplayTextAllowedProperty, value);
            }
        }

        public bool IsInsertLinkTextOnly
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsInsertLinkTextOnlyProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsInsertLinkTextOnlyProperty, value);
            }
        }

        /// <summary>
        /// Set through SetCurrentValue by this class's popup paths; hosts can read it to know
        /// whether the link or social button popup is showing.
        /// </summary>
        public bool IsPopupOpen
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsPopupOpenProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsPopupOpenProperty, value);
            }
        }

        public bool IsPersonalizedLinkPopupOpen
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, value);
            }
        }

        public bool IsSocialButtonPopupOpen
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, value);
            }
        }

        public bool IsToggleCellEditorButtonVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsToggleCellEditorButtonVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsToggleCellEditorButtonVisibleProperty, value);
            }
        }

        public bool IsCellEditorVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsCellEditorVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsCellEditorVisibleProperty, value);
            }
        }

        public bool IsRealtimeTrackingVisible
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsRealtimeTrackingVisibleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsRealtimeTrackingVisibleProperty, value);
            }
        }

        public object CustomToolbarContent
        {
            get
            {
                return this.GetValue(ContentEditorToolBar.CustomToolbarContentProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.CustomToolbarContentProperty, value);
            }
        }

        public string CustomToolbarContentTitle
        {
            get
            {
                return (string)this.GetValue(ContentEditorToolBar.CustomToolbarContentTitleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.CustomToolbarContentTitleProperty, value);
            }
        }

        public object PreCustomToolbarContent
        {
            get
            {
                return this.GetValue(ContentEditorToolBar.PreCustomToolbarContentProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.PreCustomToolbarContentProperty, value);
            }
        }

        public string PreCustomToolbarContentTitle
        {
            get
            {
                return (string)this.GetValue(ContentEditorToolBar.PreCustomToolbarContentTitleProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.PreCustomToolbarContentTitleProperty, value);
            }
        }

        /// <summary>
        /// Most commands in CommandBinding_CanExecute require this to be non-null. The share paths
        /// additionally require it to be HTMLContent.
        /// </summary>
        public ITextContent CurrentTextContent
        {
            get
            {
                return (ITextContent)this.GetValue(ContentEditorToolBar.CurrentTextContentProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.CurrentTextContentProperty, value);
            }
        }

        public ITextContent AuxTextContent
        {
            get
            {
                return (ITextContent)this.GetValue(ContentEditorToolBar.AuxTextContentProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.AuxTextContentProperty, value);
            }
        }

        public string AuxDescription
        {
            get
            {
                return (string)this.GetValue(ContentEditorToolBar.AuxDescriptionProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.AuxDescriptionProperty, value);
            }
        }

        /// <summary>
        /// Setting this from code flips the toggle buttons through OnIsRawHTMLChanged without a
        /// prompt. The toggle handlers set it with SetCurrentValue only after the user has
        /// confirmed the switch or the dialog is suppressed.
        /// </summary>
        public bool IsRawHTML
        {
            get
            {
                return (bool)this.GetValue(ContentEditorToolBar.IsRawHTMLProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.IsRawHTMLProperty, value);
            }
        }

        /// <summary>
        /// Preferred over CurrentTextContent when the embedded objects are listed, and the only
        /// source of shared regions for share buttons.
        /// </summary>
        public ITextContent TopLevelTextContent
        {
            get
            {
                return (ITextContent)this.GetValue(ContentEditorToolBar.TopLevelTextContentProperty);
            }
            set
            {
                this.SetValue(ContentEditorToolBar.TopLevelTextContentProperty, value);
            }
        }

        /// <summary>
        /// Copies the new mode onto the two toggle buttons so that exactly one is checked. The
        /// checked button loses hit testing, so clicking it again cannot uncheck it and leave no
        /// mode selected; the user can switch only by clicking the other button. Suppression is on
        /// during the update, so the Checked handlers raised here do not prompt. The finally block
        /// sets the flag back to false even when an error is reported.
        /// </summary>
        private static void OnIsRawHTMLChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is ContentEditorToolBar && e.NewValue is bool)
                {
                    ContentEditorToolBar toolbar = (ContentEditorToolBar)sender;
                    toolbar.SuppressModeChangeDialog = true;
                    if ((bool)e.NewValue)
                    {
                        toolbar.useHTMLToggleButton.IsChecked = true;
                        toolbar.useHTMLToggleButton.IsHitTestVisible = false;
                        toolbar.useDesignToggleButton.IsChecked = false;
                        toolbar.useDesignToggleButton.IsHitTestVisible = true;
                    }
                    else
                    {
                        toolbar.useHTMLToggleButton.IsChecked = false;
                        toolbar.useHTMLToggleButton.IsHitTestVisible = true;
                        toolbar.useDesignToggleButton.IsChecked = true;
                        toolbar.useDesignToggleButton.IsHitTestVisible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                if (sender is ContentEditorToolBar)
                {
                    ((ContentEditorToolBar)sender).SuppressModeChangeDialog = false;
                }
            }
        }

        /// <summary>
        /// Runs whenever a different RichTextEditor is assigned. It applies the stored spell check
        /// preference to the new editor, so the setting follows the user across editors. A null new
        /// value and the designer are skipped, because the session is unavailable there.
        /// </summary>
        private static void OnRichTextEditorChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(sender) == false)
                {
                    if (sender is ContentEditorToolBar)
                    {
                        RichTextEditor editor = e.NewValue as RichTextEditor;
                        if (editor != null)
                        {
                            // Restore the value of the spell check setting.
                            Boolean isSpellCheckingEnabled = ClientSessionHelper.CurrentSession.GetUserSettingValue<bool>("RichTextEditor_IsSpellCheckingEnabled");
                            editor.InnerRichTextBox.IsSpellCheckingEnabled = isSpellCheckingEnabled;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Like the other notifying properties below, the setter compares before assigning and
        /// raises PropertyChanged only when the value changes. Assigning the same reference again
        /// therefore notifies nothing, which is why Control_EditItem clears CurrentPersonalizedLink
        /// before setting it.
        /// </summary>
        public string InlineValidationIssues
        {
            get
            {
                return this._InlineValidationIssues;
            }
            set
            {
                if (this._InlineValidationIssues != value)
                {
                    this._InlineValidationIssues = value;
                    this.RaisePropertyChanged("InlineValidationIssues");
                }
            }
        }

        /// <summary>
        /// Notifying property for the insert under edit. acceptSocialButton_Click and
        /// cancelSocialButton_Click set it back to null.
        /// </summary>
        public IContentInsert CurrentContentInsert
        {
            get
            {
                return this._CurrentContentInsert;
            }
            set
            {
                if (this._CurrentContentInsert != value)
                {
                    this._CurrentContentInsert = value;
                    this.RaisePropertyChanged("CurrentContentInsert");
                }
            }
        }

        /// <summary>
        /// Notifying property for the link popup. AddNewItem and RemoveItem in
        /// CommandBinding_CanExecute are enabled only while it is non-null.
        /// </summary>
        public PersonalizedLink CurrentPersonalizedLink
        {
            get
            {
                return this._CurrentPersonalizedLink;
            }
            set
            {
                if (this._CurrentPersonalizedLink != value)
                {
                    this._CurrentPersonalizedLink = value;
                    this.RaisePropertyChanged("CurrentPersonalizedLink");
                }
            }
        }

        /// <summary>
        /// Notifying property for the content format popup, filled by Control_EditContentFormat
        /// from the embedded object's ContentFormat.
        /// </summary>
        public IContentFormat CurrentContentFormat
        {
            get
            {
                return this._CurrentContentFormat;
            }
            set
            {
                if (this._CurrentContentFormat != value)
                {
                    this._CurrentContentFormat = value;
                    this.RaisePropertyChanged("CurrentContentFormat");
                }
            }
        }

        public bool IsAttachedToLandingPage
        {
            get
            {
                return this._IsAttachedToLandingPage;
            }
            set
            {
                if (this._IsAttachedToLandingPage != value)
                {
                    this._IsAttachedToLandingPage = value;
                    this.RaisePropertyChanged("IsAttachedToLandingPage");
                }
            }
        }

        public bool IsNewInboundMessageAsset
        {
            get
            {
                return this._IsNewInboundMessageAsset;
            }
            set
            {
                if (this._IsNewInboundMessageAsset != value)
                {
                    this._IsNewInboundMessageAsset = value;
                    this.RaisePropertyChanged("IsNewInboundMessageAsset");
                }
            }
        }

        public InboundMessageAsset CurrentInboundMessageAsset
        {
            get
            {
                return this._CurrentInboundMessageAsset;
            }
            set
            {
                if (this._CurrentInboundMessageAsset != value)
                {
                    this._CurrentInboundMessageAsset = value;
                    this.RaisePropertyChanged("CurrentInboundMessageAsset");
                }
            }
        }

        public bool IsNewLocalisationAsset
        {
            get
            {
                return this._IsNewLocalisationAsset;
            }
            set
            {
                if (this._IsNewLocalisationAsset != value)
                {
                    this._IsNewLocalisationAsset = value;
                    this.RaisePropertyChanged("IsNewLocalisationAsset");
                }
            }
        }

        public LocalisationContent CurrentLocalisationAsset
        {
            get
            {
                return this._CurrentLocalisationAsset;
            }
            set
            {
                if (this._CurrentLocalisationAsset != value)
                {
                    this._CurrentLocalisationAsset = value;
                    this.RaisePropertyChanged("CurrentLocalisationAsset");
                }
            }
        }

        /// <summary>
        /// Changing this reference notifies the list bound to it. RefreshLocalisationKeysList
        /// replaces it with a new collection for each filter change instead of editing it in place.
        /// </summary>
        public OrderedCollection<LocalisationAsset>? FilteredLocalisationKeys
        {
            get
            {
                return this._FilteredLocalisationKeys;
            }
            set
            {
                if (this._FilteredLocalisationKeys != value)
                {
                    this._FilteredLocalisationKeys = value;
                    this.RaisePropertyChanged("FilteredLocalisationKeys");
                }
            }
        }

        /// <summary>
        /// Filter text for localisation keys; an empty or null value makes
        /// RefreshLocalisationKeysList show every key.
        /// </summary>
        public string? LocalisationKeysSearchText
        {
            get
            {
                return this._LocalisationKeysSearchText;
            }
            set
            {
                if (this._LocalisationKeysSearchText != value)
                {
                    this._LocalisationKeysSearchText = value;
                    this.RaisePropertyChanged("LocalisationKeysSearchText");
                }
            }
        }

        public bool IsNewAttributeParameter
        {
            get
            {
                return this._IsNewAttributeParameter;
            }
            set
            {
                if (this._IsNewAttributeParameter != value)
                {
                    this._IsNewAttributeParameter = value;
                    this.RaisePropertyChanged("IsNewAttributeParameter");
                }
            }
        }

        public ParameterAttributeAsset? CurrentAttributeAsset
        {
            get
            {
                return this._CurrentAttributeAsset;
            }
            set
            {
                if (this._CurrentAttributeAsset != value)
                {
                    this._CurrentAttributeAsset = value;
                    this.RaisePropertyChanged("CurrentAttributeAsset");
                }
            }
        }

        /// <summary>
        /// Filled from the session's ContentCreationConnectors collection by
        /// InitialiseExternalContentTools when it is still null. If a host assigns its own list
        /// before the control loads, the session collection is not read.
        /// </summary>
        public ObservableCollection<IContentCreationConnector> ContentCreationConnectors { get; set; }

        /// <summary>
        /// Plugin designers loaded by InitialisePlugins; null until then.
        /// Control_InsertSocialButton and Control_EditSocialButton search it by ObjectType, so they
        /// depend on InitialisePlugins having run first.
        /// </summary>
        private List<IContentInsertDesigner> ContentInsertDesigners { get; set; }

        /// <summary>
        /// Loads the content insert plugin designers once and adds a menu item for each to the
        /// insert context menu. The three flags narrow the set to inserts valid in web pages, email
        /// or SMS. Any failure outside the per-plugin handling is wrapped in a plugin
        /// initialisation exception, and the wait cursor is cleared in the finally block.
        /// </summary>
        public void InitialisePlugins(ClientSession currentSession, bool validForWebPagesOnly = false, bool validForEmailOnly = false, bool validForSmsOnly = false)
        {
            try
            {
                // Work out if the control is part of an editor that is being used for web pages (and may contain the landing pages plugin
                // buttons).
                this.IsAttachedToLandingPage = validForWebPagesOnly;

                // Load the content insert plugins.
                if (this.ContentInsertDesigners == null)
                {
                    // Loading happens only on the first call. Later calls, even with different
                    // filter flags, keep the first list and menu and only update
                    // IsAttachedToLandingPage.
                    this.ContentInsertDesigners = new List<IContentInsertDesigner>();
                    // The wait cursor covers plugin loading. The finally block clears it on every
                    // exit, including calls that skip loading altogether.
                    Mouse.OverrideCursor = Cursors.Wait;

                    // Load plugins.
                    this.ContentInsertDesigners.Clear();
                    // Each plugin registered under the ContentInsertDesigner category is loaded
                    // separately. If one fails, its error is reported and the loop continues with
                    // the next, so a broken plugin only removes its own menu item.
                    List<PluginInfo> plugins = ClientPluginHelper.GetPlugins(currentSession, "ContentInsertDesigner");
                    foreach (PluginInfo plugin in plugins)
                    {
                        try
                        {
                            IContentInsertDesigner designer = ClientPluginHelper.LoadPlugin<IContentInsertDesigner>(plugin);
                            if (designer != null)
                            {
                                // With no flag set, every loaded designer is kept. Otherwise a
                                // sample insert is created to test its validity properties, and
                                // each flag that is set must be matched. For example, web pages
                                // and email together keep only inserts with both IsValidInWebPage
                                // and IsValidInEmail true.
                                if (validForWebPagesOnly || validForEmailOnly || validForSmsOnly)
                                {
                                    // Determine if this widget is valid for web pages only if the valid only option is set.
                                    try
                                    {
                                        // A designer whose sample object cannot be created or is
                                        // not an IContentInsert throws here; the inner catch
                                        // reports it and leaves that designer out.
                                        IContentInsert insertInstance = (IContentInsert)designer.CreateNewObjectInstance();
                                        if (validForWebPagesOnly == false || (validForWebPagesOnly && insertInstance.IsValidInWebPage))
                                        {
                                            if (validForEmailOnly == false || (validForEmailOnly && insertInstance.IsValidInEmail))
                                            {
                                                if (validForSmsOnly == false || (validForSmsOnly && insertInstance.IsValidInSms))
                                                {
                                                    this.ContentInsertDesigners.Add(designer);
                                                }
                                            }
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                    }
                                }
                                else
                                {
                                    this.ContentInsertDesigners.Add(designer);
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }
                    }

                    // Setup the menu items.
                    ContextMenu insertSocialButtonContextMenu = (ContextMenu)this.Resources["insertSocialButtonContextMenu"];
                    // Menu items are sorted by DisplayName. Each Tag holds the designer's
                    // ObjectType, which insertSocialButtonMenuItem_Click passes to
                    // Control_InsertSocialButton to find the designer again.
                    foreach (IContentInsertDesigner designer in this.ContentInsertDesigners.OrderBy(designer => designer.DisplayName))
                    {
                        MenuItem item = new MenuItem
                        {
                            Header = designer.DisplayName,
                            Tag = designer.ObjectType
                        };
                        try
                        {
                            // The designer's Icon string may be relative or absolute. If building
                            // the image from it throws, the catch falls back to a packaged default
                            // icon so the menu item still shows.
                            item.Icon = new Image { Source = new BitmapImage(new Uri(designer.Icon, UriKind.RelativeOrAbsolute)), Height = 20 };
                        }
                        catch
                        {
                            item.Icon = new Image { Source = new BitmapImage(new Uri("pack://application:,,,/PelneRex.Client;component/images/add_64.png")), Height = 20 };
                        }

                        item.Click += new RoutedEventHandler(insertSocialButtonMenuItem_Click);

                        insertSocialButtonContextMenu.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-plugin catches aborts initialisation and surfaces as
                // one plugin initialisation exception.
                throw ControlPelneRexException.FailedToInitializeTheContentInsertPlugins(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Builds one home tab ribbon group per enabled external content connector. Each group
        /// holds a prompt box and a Generate button whose command parameter combines the prompt
        /// text and the connector name. It runs on every Loaded event and skips connectors that
        /// already have a group, so reloading the control adds nothing twice.
        /// </summary>
        private void InitialiseExternalContentTools()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // The connector list is read from the session only when it has not been set yet,
                // so later calls reuse the same connector instances.
                if (this.ContentCreationConnectors == null)
                {
                    // Initialise the collection if it has not already been initialised.
                    ContentCreationConnectors objCreationConnectorsCollection = (ContentCreationConnectors)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(ContentCreationConnectors), false);
                    this.ContentCreationConnectors = new ObservableCollection<IContentCreationConnector>();
                    foreach (IContentCreationConnector serializor in objCreationConnectorsCollection)
                    {
                        this.ContentCreationConnectors.Add(serializor);
                    }
                }

                // Set up the UI for the external content generation tools.
                foreach (IContentCreationConnector connector in this.ContentCreationConnectors)
                {
                    // A home tab group whose header text equals the connector's Name marks that
                    // connector as done. Two connectors with the same Name therefore get only one
                    // group.
                    RadRibbonGroup ribbonGroup = homeRibbonTab.Items.OfType<RadRibbonGroup>().FirstOrDefault(g => g.Header != null && g.Header.ToString() == connector.Name);

                    if (ribbonGroup == null)
                    {
                        // Disabled connectors get no group. A connector enabled later only appears
                        // the next time this method runs.
                        if (connector.IsEnabled)
                        {
                            // Create the RadRibbonGroup + Contents
                            ribbonGroup = new RadRibbonGroup
                            {
                                Header = connector.Name
                            };

                            // Row 0 holds the two interchangeable prompt boxes and row 1 the
                            // button panel; both boxes share row 0 because only one is visible at
                            // a time.
                            Grid ribbonGroup_I = new Grid();
                            ribbonGroup_I.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                            ribbonGroup_I.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                            // The popout box is the normal prompt editor shown while the group is
                            // expanded. Embedded objects are switched off for it.
                            PopoutTextBox popoutTextBox = new PopoutTextBox() { Margin = new Thickness(2), TextBoxInfo = "Prompt", Width = 150, IsMultiLine = true, Title = connector.Name + " Content Prompt" };
                            popoutTextBox.SupportsEmbeddedObjects = false;
                            // Wider plain TextBox that replaces the popout box when the ribbon
                            // collapses the group. It starts collapsed so only the popout box
                            // shows at first.
                            TextBox regularTextBox = new TextBox
                            {
                                Margin = new Thickness(2),
                                Width = 350,
                                Height = 50,
                                AcceptsReturn = true,
                                TextWrapping = TextWrapping.Wrap,
                                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                                Visibility = Visibility.Collapsed
                            };

                            StackPanel expanderContent1_G = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };

                            RadRibbonButton generateExternalButton = new RadRibbonButton
                            {
                                CollapseToMedium = CollapseThreshold.WhenGroupIsMedium,
                                Size = Telerik.Windows.Controls.RibbonView.ButtonSize.Medium,
                                Text = "Generate",
                                SmallImage = new BitmapImage(new Uri("/PelneRex.Client;component/images/bubble_128.png", UriKind.Relative)),
                                HorizontalAlignment = HorizontalAlignment.Center,
                                Command = ResonanceCommands.GenerateExternalToolContent
                            };

                            // The command parameter is built by
                            // externalToolCommandParameterConverter from the prompt Text and the
                            // connector Name. Two multi-bindings are prepared, one per text box,
                            // and only the one matching the visible box is attached.
                            MultiBinding generateExternalButton_CommandParameterPopoutTextBox = new MultiBinding();
                            generateExternalButton_CommandParameterPopoutTextBox.Converter = this.FindResource("externalToolCommandParameterConverter") as IMultiValueConverter;
                            generateExternalButton_CommandParameterPopoutTextBox.Bindings.Add(new Binding("Text") { Source = popoutTextBox });
                            generateExternalButton_CommandParameterPopoutTextBox.Bindings.Add(new Binding("Name") { Source = connector });
                            generateExternalButton.SetBinding(RadButton.CommandParameterProperty, generateExternalButton_CommandParameterPopoutTextBox);

                            // Prepared now but attached only by the SizeChanged handler when the
                            // group collapses.
                            MultiBinding generateExternalButton_CommandParameterTextBox = new MultiBinding();
                            generateExternalButton_CommandParameterTextBox.Converter = this.FindResource("externalToolCommandParameterConverter") as IMultiValueConverter;
                            generateExternalButton_CommandParameterTextBox.Bindings.Add(new Binding("Text") { Source = regularTextBox });
                            generateExternalButton_CommandParameterTextBox.Bindings.Add(new Binding("Name") { Source = connector });

                            ScreenTip.SetDescription(generateExternalButton, "Generate content using external tool");
                            ScreenTip.SetTitle(generateExternalButton, "Generate content");

                            // On each size change the group's Variant decides which text box
                            // shows: Collapsed shows the regular box, any other variant the popout
                            // box. Text is copied into the box about to appear before the swap, so
                            // the typed prompt is kept. The button's bindings are then cleared and
                            // rebound so its command parameter reads the visible box.
                            ribbonGroup.SizeChanged += (object s, SizeChangedEventArgs e) =>
                            {
                                RadRibbonGroup group = s as RadRibbonGroup;

                                if (group != null)
                                {
                                    if (group.Variant == RibbonGroupVariant.Collapsed)
                                    {
                                        regularTextBox.Text = popoutTextBox.Text;

                                        popoutTextBox.Visibility = Visibility.Collapsed;
                                        regularTextBox.Visibility = Visibility.Visible;

                                        // ClearAllBindings removes every binding on the button.
                                        // The command parameter multi-binding is the only one this
                                        // code sets, so it is reattached right after.
                                        BindingOperations.ClearAllBindings(generateExternalButton);
                                        generateExternalButton.SetBinding(RadButton.CommandParameterProperty, generateExternalButton_CommandParameterTextBox);
                                    }
                                    else
                                    {
                                        popoutTextBox.Text = regularTextBox.Text;

                                        regularTextBox.Visibility = Visibility.Collapsed;
                                        popoutTextBox.Visibility = Visibility.Visible;

                                        BindingOperations.ClearAllBindings(generateExternalButton);
                                        generateExternalButton.SetBinding(RadButton.CommandParameterProperty, generateExternalButton_CommandParameterPopoutTextBox);
                                    }
                                }
                            };

                            ribbonGroup_I.Children.Add(popoutTextBox);
                            ribbonGroup_I.Children.Add(regularTextBox);

                            ribbonGroup_I.Children.Add(expanderContent1_G);
                            // Places the Generate button panel under the text boxes.
                            Grid.SetRow(expanderContent1_G, 1);

                            expanderContent1_G.Children.Add(generateExternalButton);

                            ribbonGroup.Items.Add(ribbonGroup_I);
                            // New groups are appended after the XAML-defined groups on the home
                            // tab, in the order the connectors are listed.
                            homeRibbonTab.Items.Add(ribbonGroup);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ControlPelneRexException("Failed to initialise the external content tools", ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Decides whether EditItem is offered for an embedded object. It returns true for
        /// personalized links, any object with a ContentFormat, plugin inserts other than
        /// ForwardToFriendInsert, smart assets, parameter attribute assets and localisation
        /// content. Because the format check comes first, a ForwardToFriendInsert that carries a
        /// ContentFormat is still editable. Errors such as a null argument are wrapped in a
        /// determination exception.
        /// </summary>
        public static bool CanEditEmbeddedObject(EmbeddedObject embeddedObject)
        {
            try
            {
                if (embeddedObject.LinkedObject is PersonalizedLink)
                {
                    return true;
                }
                else if (embeddedObject.ContentFormat != null)
                {
                    return true;
                }

                if (embeddedObject.LinkedObject is IContentInsert)
                {
                    if ((embeddedObject.LinkedObject is ForwardToFriendInsert) == false)
                    {
                        return true;
                    }
                }

                if (embeddedObject.LinkedObject is InboundMessageAsset)
                {
                    return true;
                }

                if (embeddedObject.LinkedObject is ParameterAttributeAsset)
                {
                    return true;
                }

                if (embeddedObject.LinkedObject is RecommenderSmartAsset && embeddedObject.ContentFormat != null)
                {
                    return true;
                }

                if (embeddedObject.LinkedObject is LocalisationContent)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToDetermineIfTheEmbeddedItemProvidedCanBeEdited(ex);
            }
        }

        /// <summary>
        /// Public entry for hosts to open the same editor that the EditItem command opens. User
        /// exceptions pass through unchanged so their message reaches the user; other errors are
        /// wrapped.
        /// </summary>
        public void EditEmbeddedObject(EmbeddedObject embeddedObject)
        {
            try
            {
                Control_EditItem(embeddedObject);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToEditTheEmbeddedObject(ex);
            }
        }

        /// <summary>
        /// Closes the link and social button popups and the general popup flag through
        /// SetCurrentValue, so bindings on them are kept. The smart asset, localisation, parameter
        /// and content format popups are opened directly and are not affected here.
        /// </summary>
        public void ClosePopups()
        {
            try
            {
                this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToCloseThePopups(ex);
            }
        }

        /// <summary>
        /// Called when a smart asset is dropped into the content. One slot is selected at once
        /// without a prompt. Several slots flag the asset as new and open the slot picker. No
        /// slots, or a null asset, raise errors that are reported through the UI handler rather
        /// than thrown to the caller.
        /// </summary>
        public void OnMessageListDropped(InboundMessageAsset? messageAsset)
        {
            try
            {
                if (messageAsset != null)
                {
                    if (messageAsset.MessageList != null && messageAsset.MessageList.InboundMessageSlots != null && messageAsset.MessageList.InboundMessageSlots.Any())
                    {
                        // Example: a message list with exactly one slot gets that slot assigned
                        // directly, while a list with three slots opens inboundMessageAssetPopup
                        // so the user picks one.
                        if (messageAsset.MessageList.InboundMessageSlots.Count == 1)
                        {
                            // Only one variant, automatically use that.
                            messageAsset.MessageSlot = messageAsset.MessageList.InboundMessageSlots.First();
                        }
                        else
                        {
                            // More than 1 variant, prompt the user.
                            IsNewInboundMessageAsset = true;

                            // Edit it.
                            Control_EditInboundMessageAsset(messageAsset);
                        }
                    }
                    else
                    {
                        // A list with no slots is refused with a user exception; the catch below
                        // turns it into a message for the user.
                        throw new UserException("This Smart Asset has no available Variants and can not be added to content");
                    }
                }
                else
                {
                    throw new PelneRexException("The Smart Asset dropped onto the content is null");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same flow as OnMessageListDropped, for localisation content. A single variant is
        /// assigned at once, several variants open the chooser, and none is refused. displayDialog
        /// is passed through, choosing between a modal chooser window and the inline popup.
        /// </summary>
        public void OnLocalisationDropped(LocalisationContent? localisationContent, bool displayDialog)
        {
            try
            {
                if (localisationContent != null)
                {
                    if (localisationContent.Assets != null && localisationContent.Assets.Any())
                    {
                        if (localisationContent.Assets.Count == 1)
                        {
                            // Only one variant, automatically use that.
                            localisationContent.Asset = localisationContent.Assets.First();
                        }
                        else
                        {
                            // More than 1 variant, prompt the user.
                            IsNewLocalisationAsset = true;

                            // Edit it.
                            Control_EditLocalisationAsset(localisationContent, displayDialog);
                        }
                    }
                    else
                    {
                        throw new UserException("This Localization Asset has no available Variants and can not be added to content");
                    }
                }
                else
                {
                    throw new PelneRexException("The Localization Asset dropped onto the content is null");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Every dropped parameter attribute asset is shown for editing, whatever its number of
        /// parameters. A null asset is ignored without a message.
        /// </summary>
        public void OnParameterAssetDropped(ParameterAttributeAsset attributeAsset)
        {
            try
            {
                if (attributeAsset != null)
                {
                    // Prompt the user.
                    IsNewAttributeParameter = true;

                    // Edit it.
                    Control_EditParameterAttributeAsset(attributeAsset);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #region Command Bindings

        /// <summary>
        /// Enables the toolbar's routed commands. e.CanExecute starts false and is set true only in
        /// the matching branches. NavigateToFind is always allowed. Every other command needs
        /// CurrentTextContent, except InsertPersonalizedLink in HTML link mode with a loaded link.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.NavigateToFind)
                {
                    e.CanExecute = true;
                }
                else if (this.CurrentTextContent != null)
                {
                    // Selecting an embedded object needs the parameter to be an EmbeddedObject, as
                    // the embedded object list supplies.
                    if (e.Command == ResonanceCommands.SelectEmbeddedObject && e.Parameter is EmbeddedObject)
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Command == ResonanceCommands.RefreshExternalObject)
                    {
                        // Refresh is offered only for embedded objects linked to an
                        // ExternalFileObject, the only kind Control_RefreshExternalFileObject
                        // handles.
                        EmbeddedObject? eo = e.Parameter as EmbeddedObject;
                        if (eo != null && eo.LinkedObject is ExternalFileObject)
                        {
                            e.CanExecute = true;
                        }
                    }
                    else if (e.Command == ResonanceCommands.ViewFileInfoWindow && e.Parameter is FileStorageItem)
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Command == ResonanceCommands.PreviewItem && e.Parameter is FileStorageItem)
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Command == ResonanceCommands.AddNewItem && this.CurrentPersonalizedLink != null)
                    {
                        // AddNewItem and RemoveItem act on CurrentPersonalizedLink's URL
                        // attributes, so both require a loaded link. CommandBinding_Executed
                        // relies on this when it dereferences the link without checking.
                        e.CanExecute = true;
                    }
                    else if (e.Command == ResonanceCommands.RemoveItem && this.CurrentPersonalizedLink != null && e.Parameter is URLAttribute)
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Command == ResonanceCommands.EditItem && e.Parameter is EmbeddedObject)
                    {
                        // EditItem follows the same rules as CanEditEmbeddedObject, so the UI and
                        // the public API agree on what is editable.
                        if (CanEditEmbeddedObject((EmbeddedObject)e.Parameter))
                        {
                            e.CanExecute = true;
                        }
                    }
                    else if (e.Command == ResonanceCommands.InsertPersonalizedLink && this.CurrentPersonalizedLink != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.InsertPersonalizedLink
                    && this.CurrentPersonalizedLink != null
                    && this.IsInsertLinkUsingHTML)
                {
                    // Without CurrentTextContent, link insertion is still allowed in HTML link
                    // mode, where the link is handed to InsertHyperlink rather than placed into
                    // text content.
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Carries out the commands enabled by CommandBinding_CanExecute. The file info, preview
        /// and select commands are forwarded to the parent, and the others call the Control_
        /// methods. Any exception is reported through the UI handler.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.NavigateToFind)
                {
                    // Brings the find box into view and selects its text, so typing replaces the
                    // previous search.
                    this.homeRibbonTab.IsSelected = true;
                    this.searchTextBox.Focus();
                    this.searchTextBox.SelectAll();
                }
                else if (e.Command == ResonanceCommands.ViewFileInfoWindow)
                {
                    // Closes the embedded object list first, then runs the same command again with
                    // this control's parent as target, so a handler higher in the tree does the
                    // work. If Parent is not an input element, the command is not forwarded.
                    this.embeddedObjectsPopup.IsOpen = false;
                    IInputElement target = this.Parent as IInputElement;
                    if (target != null)
                    {
                        ResonanceCommands.ViewFileInfoWindow.Execute(e.Parameter, target);
                    }
                }
                else if (e.Command == ResonanceCommands.PreviewItem)
                {
                    this.embeddedObjectsPopup.IsOpen = false;
                    IInputElement target = this.Parent as IInputElement;
                    if (target != null)
                    {
                        ResonanceCommands.PreviewItem.Execute(e.Parameter, target);
                    }
                }
                else if (e.Command == ResonanceCommands.SelectEmbeddedObject)
                {
                    this.embeddedObjectsPopup.IsOpen = false;
                    IInputElement target = this.Parent as IInputElement;
                    if (target != null)
                    {
                        ResonanceCommands.SelectEmbeddedObject.Execute(e.Parameter, target);
                    }
                }
                else if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // Adds an empty row named with the first free NewParameter variant, then
                    // scrolls so the new row is visible.
                    String parameterName = this.GetUniqueURLParameterName();

                    this.CurrentPersonalizedLink!.URLAttributes!.Add(new URLAttribute { ParameterName = parameterName });
                    this.personalizedLinkScrollViewer.ScrollToEnd();
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // Removal happens only when the attribute is still in the link's collection,
                    // so a stale parameter from an old row changes nothing.
                    if (this.CurrentPersonalizedLink.URLAttributes != null && this.CurrentPersonalizedLink.URLAttributes.Contains((URLAttribute)e.Parameter))
                    {
                        this.CurrentPersonalizedLink.URLAttributes.Remove((URLAttribute)e.Parameter);
                    }
                }
                else if (e.Command == ResonanceCommands.EditItem)
                {
                    // The parameter cast follows from CommandBinding_CanExecute, which enables
                    // EditItem only for EmbeddedObject parameters.
                    Control_EditItem((EmbeddedObject)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.InsertPersonalizedLink)
                {
                    Control_InsertCurrentPersonalizedLink();
                }
                else if (e.Command == ResonanceCommands.RefreshExternalObject)
                {
                    EmbeddedObject? eo = e.Parameter as EmbeddedObject;
                    if (eo != null)
                    {
                        ExternalFileObject? efo = eo.LinkedObject as ExternalFileObject;
                        if (efo != null)
                        {
                            this.Control_RefreshExternalFileObject(efo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Control Actions

        /// <summary>
        /// Opens the editor that matches the embedded object's linked type. Branch order matters,
        /// since more specific types must be tested before the general IContentInsert and format
        /// branches. Objects matching no branch and having no ContentFormat are left alone. User
        /// exceptions pass through unchanged; others are wrapped.
        /// </summary>
        private void Control_EditItem(EmbeddedObject embeddedObject)
        {
            try
            {
                if (embeddedObject.LinkedObject is PersonalizedLink)
                {
                    PersonalizedLink personalizedLink = (PersonalizedLink)embeddedObject.LinkedObject;

                    // Change the personalized link cached in the control
                    this.CurrentPersonalizedLink = null;
                    // Assigning null first forces a PropertyChanged even when the same link is
                    // edited again, because the setter ignores an equal value and the popup's
                    // bindings would otherwise not refresh.
                    this.CurrentPersonalizedLink = personalizedLink;
                    this.InlineValidationIssues = null;
                    this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, true);
                    this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, true);
                }
                else if (embeddedObject.LinkedObject is ForwardToSocialInsert)
                {
                    // ForwardToSocialInsert is itself an IContentInsert, because it is assigned to
                    // CurrentContentInsert elsewhere. It has to be tested before the general
                    // IContentInsert branch, which would look it up among the plugin designers
                    // instead.
                    this.Control_EditShareSocialContentButton((ForwardToSocialInsert)embeddedObject.LinkedObject);
                }
                else if (embeddedObject.LinkedObject is InboundMessageAsset)
                {
                    Control_EditInboundMessageAsset((InboundMessageAsset)embeddedObject.LinkedObject);
                }
                else if (embeddedObject.LinkedObject is LocalisationContent)
                {
                    Control_EditLocalisationAsset((LocalisationContent)embeddedObject.LinkedObject, false);
                }
                else if (embeddedObject.LinkedObject is ParameterAttributeAsset)
                {
                    Control_EditParameterAttributeAsset((ParameterAttributeAsset)embeddedObject.LinkedObject);
                }
                else if (embeddedObject.LinkedObject is IContentInsert)
                {
                    // Remaining inserts are edited through their plugin designers, which requires
                    // InitialisePlugins to have loaded them.
                    Control_EditSocialButton((IContentInsert)embeddedObject.LinkedObject);
                }
                else if (embeddedObject.ContentFormat != null)
                {
                    // Reached only when the linked object matched none of the types above, so a
                    // personalized link with a ContentFormat opens the link popup, not the format
                    // popup.
                    this.Control_EditContentFormat(embeddedObject);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToEditSelectedEmbeddedObject(ex);
            }
        }

        /// <summary>
        /// Inserts or confirms the link in the link popup. An invalid link keeps the popup open and
        /// shows its validation issues. A valid link closes the popup, and is then either inserted
        /// (new, Content null) or reported through ContentChanged (already in the content). HTML
        /// link mode adds the display text rule and uses InsertHyperlink instead of
        /// InsertContentInsert.
        /// </summary>
        private void Control_InsertCurrentPersonalizedLink()
        {
            try
            {
                if (this.CurrentPersonalizedLink!.IsValid == true)
                {
                    if (string.IsNullOrEmpty(this.CurrentPersonalizedLink.LinkAddress) == false)
                    {
                        // Leading and trailing spaces in the address are removed before insertion;
                        // the popup binding reflects the trimmed value.
                        this.CurrentPersonalizedLink.LinkAddress = this.CurrentPersonalizedLink.LinkAddress.Trim();
                    }

                    if (this.IsInsertLinkUsingHTML)
                    {
                        // In HTML mode, text is required only when display text is allowed.
                        // Example: with IsInsertLinkDisplayTextAllowed true and LinkText "   ",
                        // the else branch shows the missing display text message and the popup
                        // stays open.
                        if (this.IsInsertLinkDisplayTextAllowed == false || (this.IsInsertLinkDisplayTextAllowed && string.IsNullOrWhiteSpace(this.CurrentPersonalizedLink.LinkText) == false))
                        {
                            // Hide the popup.
                            this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                            this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);

                            // Content null means the link is not in the document yet, so it has to
                            // be inserted. An existing link was edited in place and only needs
                            // ContentChanged.
                            if (this.CurrentPersonalizedLink.Content == null)
                            {
                                // This is a new insert operation, not the edit of an existing hyperlink.
                                ResonanceCommands.InsertHyperlink.Execute(this.CurrentPersonalizedLink, this);
                                // Cleared after inserting, so the next insertLinkButton_Click or
                                // edit starts from a fresh link rather than the inserted one.
                                this.CurrentPersonalizedLink = null;
                            }
                            else
                            {
                                // The edited link object is already in the content, so raising
                                // ContentChanged is enough for the host to pick up the changes.
                                this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
                            }
                        }
                        else
                        {
                            this.InlineValidationIssues = PelneRex.Client.Globalization.Shared.NoDisplayTextForLinkHasBeenProvided;
                        }
                    }
                    else
                    {
                        // Hide the popup.
                        this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                        this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);

                        if (this.CurrentPersonalizedLink.Content == null)
                        {
                            // Outside HTML link mode the link goes in as a content insert,
                            // targeted at this control so the command bubbles from the toolbar.
                            ResonanceCommands.InsertContentInsert.Execute(this.CurrentPersonalizedLink, this);
                            this.CurrentPersonalizedLink = null;
                        }
                        else
                        {
                            this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
                        }
                    }

                }
                else
                {
                    // The validation issues are joined as lines and the trailing line break is
                    // removed. If the list is empty, a generic message says the items above are
                    // invalid.
                    string validationIssues = this.CurrentPersonalizedLink.ValidationIssues.GetAsLines();
                    if (validationIssues.Length > 0)
                    {
                        this.InlineValidationIssues = validationIssues.TrimEnd(new char[] { '\n', '\r' });
                    }
                    else
                    {
                        this.InlineValidationIssues = PelneRex.Client.Globalization.Shared.OneOrMoreItemsAboveAreInvalid;
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToInsertCurrentPersonalizedLink(ex);
            }
        }

        /// <summary>
        /// Prepares the share content tab of the social button popup for a new share button. The
        /// content must be HTML with a cell layout, since shared regions come from its cells.
        /// typeName picks the social channel. Any other value throws a user exception after the
        /// region list has already been filled.
        /// </summary>
        private void Control_InsertShareSocialContentButton(String typeName)
        {
            try
            {
                if (this.CurrentTextContent is HTMLContent && this.TopLevelTextContent is HTMLContent &&
                    ((HTMLContent)this.TopLevelTextContent).ContentLayout != null &&
                    ((HTMLContent)this.TopLevelTextContent).ContentLayout.Cells != null)
                {
                    // Shared regions are cells flagged IsSharedRegion with a non-blank
                    // SharedRegionName, ordered by that name so the combo lists them
                    // alphabetically.
                    IOrderedEnumerable<ContentCell> sharedRegions = ((HTMLContent)this.TopLevelTextContent).ContentLayout.Cells
                        .Where(cell => cell.IsSharedRegion == true && string.IsNullOrWhiteSpace(cell.SharedRegionName) == false)
                        .OrderBy(cell => cell.SharedRegionName);
                    // New share buttons default to sharing the whole content; the user can then
                    // switch to a single region.
                    this.shareEntireContentRadioButton.IsChecked = true;
                    this.shareCellComboBox.ItemsSource = sharedRegions;

                    // The ordered query is deferred, so Any here and the combo's ItemsSource each
                    // enumerate the cells afresh. The first region is preselected, and the cell
                    // option is disabled when there are none.
                    if (sharedRegions.Any())
                    {
                        this.shareCellComboBox.SelectedIndex = 0;
                        this.shareCellRadioButton.IsEnabled = true;
                    }
                    else
                    {
                        this.shareCellRadioButton.IsEnabled = false;
                    }

                    // Only the two social channel strings passed by the share click handlers map
                    // to a channel; each creates a new ForwardToSocialInsert for that channel.
                    switch (typeName)
                    {
                        case "facebook":
                            this.insertContentTitleTextBlock.Content = PelneRex.Client.Globalization.Shared.ShareContentToFacebook;
                            this.CurrentContentInsert = new ForwardToSocialInsert { SocialChannel = eSocialChannel.Facebook };
                            this.shareContentTabItem.IsSelected = true;
                            break;

                        case "twitter":
                            this.insertContentTitleTextBlock.Content = PelneRex.Client.Globalization.Shared.ShareContentToTwitter;
                            this.CurrentContentInsert = new ForwardToSocialInsert { SocialChannel = eSocialChannel.Twitter };
                            this.shareContentTabItem.IsSelected = true;
                            break;

                        default:
                            // Raised as a user exception, so the rethrow below passes it to the
                            // caller unwrapped.
                            throw ControlUserException.ThisShareContentButtonTypeIsNotCurrentlySupported();
                    }

                    // The social button popup opens together with the general flag, and the link
                    // popup flag is cleared so the two do not show at once.
                    this.InlineValidationIssues = null;
                    this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, true);
                    this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, true);
                    this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                }
                else
                {
                    // Plain-text content, or content without a cell layout, cannot host share
                    // buttons; the user is told to use rich text mode.
                    throw ControlUserException.ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToInsertShareContentButton(ex);
            }
        }

        /// <summary>
        /// Loads an existing share button into the share tab. It reuses the shared region query
        /// from the insert path, then restores the saved choice: whole content, or the cell whose
        /// ID equals CellID. Channels other than the two supported ones throw a user exception.
        /// </summary>
        private void Control_EditShareSocialContentButton(ForwardToSocialInsert forwardToSocialInsert)
        {
            try
            {
                if (this.CurrentTextContent is HTMLContent)
                {
                    var htmlContent = this.TopLevelTextContent as HTMLContent;
                    if (htmlContent != null && ((HTMLContent)this.TopLevelTextContent).ContentLayout != null &&
                        ((HTMLContent)this.TopLevelTextContent).ContentLayout.Cells != null)
                    {
                        IOrderedEnumerable<ContentCell> sharedRegions = ((HTMLContent)this.TopLevelTextContent).ContentLayout.Cells
                            .Where(cell => cell.IsSharedRegion == true && string.IsNullOrWhiteSpace(cell.SharedRegionName) == false)
                            .OrderBy(cell => cell.SharedRegionName);
                        this.shareCellComboBox.ItemsSource = sharedRegions;

                        if (sharedRegions.Any())
                        {
                            this.shareCellRadioButton.IsEnabled = true;
                        }
                        else
                        {
                            this.shareCellRadioButton.IsEnabled = false;
                        }

                        if (forwardToSocialInsert.IsEntireContentShared)
                        {
                            this.shareEntireContentRadioButton.IsChecked = true;
                        }
                        else
                        {
                            this.shareCellRadioButton.IsChecked = true;

                            // Finds the shared cell whose ID matches the stored CellID. A missing
                            // CellID, or a cell that is no longer a named shared region, finds
                            // nothing.
                            ContentCell? selectedCell = sharedRegions.Where(cell => forwardToSocialInsert.CellID.HasValue && forwardToSocialInsert.CellID.Value == cell.ID).FirstOrDefault();
                            if (selectedCell != null)
                            {
                                // CollectionViewHelper selects the matching item through the
                                // combo's items source.
                                CollectionViewHelper.SelectItem(this.shareCellComboBox.ItemsSource, selectedCell);
                            }
                            else
                            {
                                // An index of -1 leaves the combo empty while the cell option
                                // stays checked. On accept, acceptSocialButton_Click then falls
                                // back to sharing the entire content.
                                this.shareCellComboBox.SelectedIndex = -1;
                            }
                        }

                        if (forwardToSocialInsert.SocialChannel == eSocialChannel.Facebook)
                        {
                            this.insertContentTitleTextBlock.Content = PelneRex.Client.Globalization.Shared.ShareContentToFacebook;
                            this.CurrentContentInsert = forwardToSocialInsert;
                            this.shareContentTabItem.IsSelected = true;
                        }
                        else if (forwardToSocialInsert.SocialChannel == eSocialChannel.Twitter)
                        {
                            this.insertContentTitleTextBlock.Content = PelneRex.Client.Globalization.Shared.ShareContentToTwitter;
                            this.CurrentContentInsert = forwardToSocialInsert;
                            this.shareContentTabItem.IsSelected = true;
                        }
                        else
                        {
                            throw ControlUserException.ThisShareContentButtonTypeIsNotCurrentlySupported();
                        }

                        this.InlineValidationIssues = null;
                        this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, true);
                        this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, true);
                        this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                    }
                    else
                    {
                        throw ControlUserException.ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode();
                    }
                }
                else
                {
                    throw ControlUserException.ContentCanOnlyBeSharedWhenCreatingContentInRichTextMode();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToEditShareContentButton(ex);
            }
        }

        /// <summary>
        /// Shows the slot picker for a smart asset. The asset's current slot is selected in its
        /// slot list before the link and social popups are closed. The picker is opened through the
        /// dispatcher instead of directly, so it opens after the current input handling has
        /// finished.
        /// </summary>
        private void Control_EditInboundMessageAsset(InboundMessageAsset messageAsset)
        {
            try
            {
                this.CurrentInboundMessageAsset = messageAsset;

                // Selects the current slot through the collection view. A null MessageList throws
                // here and becomes the edit smart asset exception.
                CollectionViewHelper.SelectItem(messageAsset.MessageList.InboundMessageSlots!, messageAsset.MessageSlot!);

                this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);
                // BeginInvoke defers the open to a later dispatcher pass, after the popup flags
                // above have closed the other popups.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    this.inboundMessageAssetPopup.IsOpen = true;
                }));
            }
            catch (Exception ex)
            {
                throw new ControlUserException("Failed to edit smart asset", ex);
            }
        }

        /// <summary>
        /// Loads localisation content for choosing a variant. With displayDialog, a modal
        /// LocalisationAssetContentChooser window is used and accepted at once on OK. Otherwise the
        /// inline localisation popup is opened on a later dispatcher pass.
        /// </summary>
        private void Control_EditLocalisationAsset(LocalisationContent localisationContent, bool displayDialog)
        {
            try
            {
                this.CurrentLocalisationAsset = localisationContent;
                // The key list is reset to this content's Assets and the current Asset is selected
                // only when LocalisationContentAsset is set. Otherwise FilteredLocalisationKeys
                // keeps whatever list it already held.
                if (localisationContent.LocalisationContentAsset != null)
                {
                    this.FilteredLocalisationKeys = localisationContent.Assets;
                    CollectionViewHelper.SelectItem(this.FilteredLocalisationKeys!, localisationContent.Asset!);
                }

                this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);

                // The chooser works on the same content object and key list. A false or null
                // dialog result leaves both unchanged and inserts nothing.
                if (displayDialog)
                {
                    LocalisationAssetContentChooser chooser = new LocalisationAssetContentChooser
                    {
                        CurrentLocalisationAsset = localisationContent,
                        FilteredLocalisationKeys = this.FilteredLocalisationKeys
                    };
                    bool? result = chooser.ShowDialog();
                    if (result.HasValue && result.Value)
                    {
                        this.CurrentLocalisationAsset = chooser.CurrentLocalisationAsset;
                        this.FilteredLocalisationKeys = chooser.FilteredLocalisationKeys;
                        // The chooser's selected Asset is passed in, so
                        // Control_AcceptLocalisationAsset uses it instead of the inline list box
                        // selection.
                        this.Control_AcceptLocalisationAsset(this.CurrentLocalisationAsset.Asset);
                    }
                }
                else
                {
                    this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        this.localisationAssetPopup.IsOpen = true;
                    }));
                }
            }
            catch (Exception ex)
            {
                throw new ControlUserException("Failed to edit localisation asset", ex);
            }
        }

        /// <summary>
        /// Shows the parameter picker for a parameter attribute asset. When its source object is
        /// not loaded yet, it is loaded by SourceFileID through the session. The current attribute
        /// is selected before the popup opens on a later dispatcher pass.
        /// </summary>
        private void Control_EditParameterAttributeAsset(ParameterAttributeAsset attributeAsset)
        {
            try
            {
                // Lazy load. SourceFileID must have a value whenever SourceFileObject is null,
                // because the null-forgiving Value access throws otherwise. A loaded object that
                // is not an IAttributeParameterSource leaves SourceFileObject null.
                if (attributeAsset.SourceFileObject == null)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    ISerializor? sourceObject = ClientSessionHelper.CurrentSession.LoadObject(attributeAsset.SourceFileID!.Value);
                    if (sourceObject is IAttributeParameterSource)
                    {
                        attributeAsset.SourceFileObject = (IAttributeParameterSource)sourceObject;
                    }
                }

                this.CurrentAttributeAsset = attributeAsset;

                // Selects the stored Attribute among AvailableParameters, so the picker opens on
                // the current choice.
                CollectionViewHelper.SelectItem(this.CurrentAttributeAsset.AvailableParameters, attributeAsset.Attribute!);

                this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    this.attributeParameterAssetPopup.IsOpen = true;
                }));
            }
            catch (Exception ex)
            {
                throw new ControlUserException("Failed to edit parameter attribute asset", ex);
            }
            finally
            {
                // The wait cursor is set only on the lazy load path, but is cleared here on every
                // exit.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Starts a new plugin insert of the given type. It finds the loaded designer whose
        /// ObjectType equals the type, creates a fresh insert and hands the designer the contents
        /// and the insert. The designer is then hosted in the social button tab and the popup
        /// opens. A missing designer, or one that does not create an IContentInsert, throws a
        /// framework exception that is wrapped below.
        /// </summary>
        private void Control_InsertSocialButton(Type contentInsertType)
        {
            try
            {
                // Matching uses exact Type equality, so an insert of a derived type does not find
                // its base type's designer.
                IContentInsertDesigner? designerType = this.ContentInsertDesigners.Where(designer => designer.ObjectType == contentInsertType).FirstOrDefault();
                if (designerType != null)
                {
                    ISerializor? typeInstance = designerType.CreateNewObjectInstance();
                    IContentInsert? contentInsert = typeInstance as IContentInsert;
                    if (contentInsert != null)
                    {
                        this.insertContentTitleTextBlock.Content = string.Format(PelneRex.Client.Globalization.Shared.Insert0WithFormat, designerType.Title);
                        this.CurrentContentInsert = contentInsert;
                        // The designer receives both the top-level and the current content, so it
                        // can inspect the whole document and the part being edited.
                        designerType.SetTextContent(this.TopLevelTextContent, this.CurrentTextContent);
                        designerType.ContentInsert = this.CurrentContentInsert;
                        // Designers are used as ContentControls and placed directly in the tab. A
                        // designer that is not one fails this cast, and the error is wrapped as an
                        // insert failure.
                        ContentControl designerControl = (ContentControl)designerType;
                        designerControl.Foreground = (Brush)this.FindResource("PopupPanelForegroundBrush");
                        designerControl.Background = System.Windows.Media.Brushes.Transparent;
                        this.socialButtonTabItem.IsSelected = true;
                        this.socialButtonTabItem.Content = designerType;
                    }
                    else
                    {
                        throw ControlPelneRexException.PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance(contentInsertType);
                    }
                }
                else
                {
                    throw ControlPelneRexException.PluginDesignerForTypeProvidedCouldNotBeFound(contentInsertType);
                }

                // Clears old validation text and opens the social button popup and the general
                // flag; the link popup flag is not touched on this path.
                this.InlineValidationIssues = null;
                this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, true);
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, true);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToInsertSocialButton(ex);
            }
        }

        /// <summary>
        /// Loads an existing plugin insert into its designer, found by the insert's runtime type.
        /// It follows Control_InsertSocialButton but reuses the given insert instead of creating
        /// one, and it also closes the link popup flag.
        /// </summary>
        private void Control_EditSocialButton(IContentInsert contentInsert)
        {
            try
            {
                IContentInsertDesigner? designerType = this.ContentInsertDesigners.Where(designer => designer.ObjectType == contentInsert.GetType()).FirstOrDefault();
                if (designerType != null)
                {
                    this.insertContentTitleTextBlock.Content = string.Format(PelneRex.Client.Globalization.Shared.Edit0WithWithFormat, designerType.Title);
                    this.CurrentContentInsert = contentInsert;
                    designerType.SetTextContent(this.TopLevelTextContent, this.CurrentTextContent);
                    designerType.ContentInsert = this.CurrentContentInsert;

                    ContentControl designerControl = (ContentControl)((object)designerType);
                    designerControl.Background = System.Windows.Media.Brushes.Transparent;
                    this.socialButtonTabItem.IsSelected = true;
                    this.socialButtonTabItem.Content = designerType;
                }
                else
                {
                    throw ControlPelneRexException.PluginDesignerForTypeProvidedCouldNotBeFound(contentInsert.GetType());
                }

                this.InlineValidationIssues = null;
                this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, true);
                this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, true);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToEditSocialButton(ex);
            }
        }

        /// <summary>
        /// Shows the content format popup for an embedded object that has both a ContentFormat and
        /// a LinkedObject; otherwise it does nothing. The format's type chooses the tab, and date
        /// and time formats also fill their combos. An unsupported format only sets status bar
        /// text. The finally block clears SuppressUIEventsOnInitialise on every path, including
        /// that early return.
        /// </summary>
        private void Control_EditContentFormat(EmbeddedObject embeddedObject)
        {
            try
            {
                if (embeddedObject.ContentFormat != null && embeddedObject.LinkedObject != null)
                {
                    // Setup the common fields.
                    this.contentFormatTitleTextBlock.Content = string.Format(PelneRex.Client.Globalization.Shared.Edit0WithWithFormat, embeddedObject.LinkedObject.Name);
                    this.CurrentContentFormat = embeddedObject.ContentFormat;

                    // Populate the specific tabs.
                    if (this.CurrentContentFormat is ImageContentFormat)
                    {
                        this.imageFormatTabItem.IsSelected = true;
                    }
                    else if (this.CurrentContentFormat is RecommenderFormatOptions)
                    {
                        this.recommenderFormatTabItem.IsSelected = true;
                    }
                    else if (this.CurrentContentFormat is DateAttributeFormat)
                    {
                        // The date combo's first entry is the custom format item, followed by the
                        // format's localized available formats sorted by name. The combo indexes
                        // below rely on that layout.
                        DateAttributeFormat dateAttributeFormat = (DateAttributeFormat)this.CurrentContentFormat;

                        // Create list description.
                        List<DateTimeFormat> availableFormatsList = new List<DateTimeFormat>
                        {
                            new DateTimeFormat { Name = PelneRex.Client.Globalization.Shared.UseCustomWithFormat }
                        };

                        // Localize the formats.
                        LocalizationHelper.LocalizeDateTimeFormats(dateAttributeFormat.AvailableDateFormats);

                        // Add defined formats.
                        availableFormatsList.AddRange(dateAttributeFormat.AvailableDateFormats.OrderBy(format => format.Name));

                        // Set before ItemsSource and selection change, so
                        // dateFormatsComboBox_SelectionChanged ignores the events those
                        // assignments raise.
                        this.SuppressUIEventsOnInitialise = true;
                        this.dateFormatsComboBox.ItemsSource = availableFormatsList;
                        if (dateAttributeFormat.IsUsingCustomDateFormat)
                        {
                            // Index 0 is the custom entry. Example: IsUsingCustomDateFormat true
                            // selects it; otherwise the stored DateFormat object is selected among
                            // the listed formats.
                            this.dateFormatsComboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            this.dateFormatsComboBox.SelectedItem = dateAttributeFormat.DateFormat;
                        }

                        this.dateAttributeFormatTabItem.IsSelected = true;
                    }
                    else if (this.CurrentContentFormat is TimeAttributeFormat)
                    {
                        // Same layout as the date combo: custom entry at index 0, then the
                        // available time formats sorted by name.
                        TimeAttributeFormat timeAttributeFormat = (TimeAttributeFormat)this.CurrentContentFormat;

                        // Create list description.
                        List<DateTimeFormat> availableFormatsList = new List<DateTimeFormat>
                        {
                            new DateTimeFormat { Name = PelneRex.Client.Globalization.Shared.UseCustomWithFormat }
                        };

                        // Add defined formats. These are not localized
                        availableFormatsList.AddRange(timeAttributeFormat.AvailableTimeFormats.OrderBy(format => format.Name));

                        // Suppresses timeFormatsComboBox_SelectionChanged while the combo is
                        // filled and its selection restored.
                        this.SuppressUIEventsOnInitialise = true;
                        this.timeFormatsComboBox.ItemsSource = availableFormatsList;
                        if (timeAttributeFormat.IsUsingCustomTimeFormat)
                        {
                            this.timeFormatsComboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            this.timeFormatsComboBox.SelectedItem = timeAttributeFormat.TimeFormat;
                        }

                        this.timeAttributeFormatTabItem.IsSelected = true;
                    }
                    else if (this.CurrentContentFormat is DecimalAttributeFormat)
                    {
                        this.decimalAttributeFormatTabItem.IsSelected = true;
                    }
                    else if (this.CurrentContentFormat is GeneralAttributeFormat)
                    {
                        this.generalAttributeFormatTabItem.IsSelected = true;
                    }
                    else
                    {
                        // An unsupported format type reports this on the status bar and returns
                        // before any popup flags change.
                        PelneRex.Resonance.ClientFramework.Helpers.UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.SelectedEmbeddedObjectHasNoConfiguration);
                        return;
                    }

                    this.InlineValidationIssues = null;
                    this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                    this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, false);
                    this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);
                    // Deferred like the other popups, so the close calls above finish before
                    // contentFormatPopup opens.
                    this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        this.contentFormatPopup.IsOpen = true;
                    }));
                }
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToEditContentFormatForEmbeddedObject(ex);
            }
            finally
            {
                this.SuppressUIEventsOnInitialise = false;
            }
        }

        /// <summary>
        /// Forward-to-friend buttons need no settings, so a new insert goes straight into the
        /// content without a popup.
        /// </summary>
        private void Control_InsertForwardToFriendButton()
        {
            try
            {
                ResonanceCommands.InsertContentInsert.Execute(new ForwardToFriendInsert(), this);
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToInsertForwardToFriendButton(ex);
            }
        }

        /// <summary>
        /// Asks the digital asset helper to rebuild the external file object. A non-null result is
        /// copied into the existing object, including CachedContent, so references held by the
        /// content see the new data; then ContentChanged is raised. A null result leaves everything
        /// unchanged.
        /// </summary>
        private void Control_RefreshExternalFileObject(ExternalFileObject externalFileObject)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                ExternalFileObject? rebuild = DigitalAssetHelper.ClientRefreshExternalFileObject(externalFileObject, ClientSessionHelper.CurrentSession);
                if (rebuild != null)
                {
                    externalFileObject.UpdateObject(rebuild, ClientSessionHelper.CurrentSession.SessionObjects);
                    externalFileObject.CachedContent = rebuild.CachedContent;
                    this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
                }
            }
            catch (Exception ex)
            {
                throw new UserException("Failed to refresh the external file object", ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Opens file information with the application's main window as command target, unlike the
        /// command path, which targets this control's parent.
        /// </summary>
        private void Control_ViewFileInfoWindow(FileStorageItem fileStorageItem)
        {
            try
            {
                this.embeddedObjectsPopup.IsOpen = false;

                ResonanceCommands.ViewFileInfoWindow.Execute(fileStorageItem, Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToViewFileInformation(ex);
            }
        }

        /// <summary>
        /// Applies the list box selection to the current smart asset only when it is an
        /// InboundMessageSlot. The popup closes, the new flag resets and ContentChanged is raised
        /// even when nothing was selected.
        /// </summary>
        private void Control_AcceptInboundMessageAsset()
        {
            try
            {
                if (this.CurrentInboundMessageAsset != null)
                {
                    if (this.inboundMessageSlotsListBox.SelectedItem is InboundMessageSlot)
                    {
                        this.CurrentInboundMessageAsset.MessageSlot = (InboundMessageSlot)this.inboundMessageSlotsListBox.SelectedItem;
                    }
                }

                this.inboundMessageAssetPopup.IsOpen = false;
                this.IsNewInboundMessageAsset = false;

                this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToAcceptTheInboundMessageAssetDialog(ex);
            }
        }

        /// <summary>
        /// Writes a localisation variant into CurrentLocalisationAsset. An explicitly passed asset,
        /// as from the modal chooser, takes priority over the inline list box selection. The popup
        /// closes and both ContentChanged and EmbeddedObjectChanged are raised, whether or not a
        /// variant was applied.
        /// </summary>
        private void Control_AcceptLocalisationAsset(LocalisationAsset? asset = null)
        {
            try
            {
                if (this.CurrentLocalisationAsset != null)
                {
                    if (asset != null)
                    {
                        this.CurrentLocalisationAsset.Asset = asset;
                    }
                    else
                    {
                        LocalisationAsset? variant = this.localisationAssetListBox.SelectedItem as LocalisationAsset;
                        if (variant != null)
                        {
                            this.CurrentLocalisationAsset.Asset = variant;
                        }
                    }
                }

                this.localisationAssetPopup.IsOpen = false;
                this.IsNewLocalisationAsset = false;

                this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, true));
                this.RaiseEvent(new RoutedEventArgs(EmbeddedObjectChangedEvent, true));
            }
            catch (Exception ex)
            {
                throw new ControlPelneRexException("Failed to accept the localization asset dialog", ex);
            }
        }

        /// <summary>
        /// Applies the selected AttributeParameter to the current attribute asset, then closes the
        /// popup, clears the new flag and raises ContentChanged.
        /// </summary>
        private void Control_AcceptAttributeParameterAsset()
        {
            try
            {
                if (this.CurrentAttributeAsset != null)
                {
                    if (this.attributeParametersListBox.SelectedItem is AttributeParameter)
                    {
                        this.CurrentAttributeAsset.Attribute = (AttributeParameter)this.attributeParametersListBox.SelectedItem;
                    }
                }

                this.attributeParameterAssetPopup.IsOpen = false;
                this.IsNewAttributeParameter = false;

                this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToAcceptTheParameterAttributeAssetDialog(ex);
            }
        }

        #endregion

        #region UI Actions

        /// <summary>
        /// Sets the drag effect for the URL attributes list. Copy is allowed only when a link with
        /// an attribute collection is loaded and the dragged FileStorageItem has TypeName
        /// "Attribute". Its ID must not already be used by a row. Every other case is marked None,
        /// and the event is always handled.
        /// </summary>
        private void urlAttributesListBox_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (this.CurrentPersonalizedLink != null && this.CurrentPersonalizedLink.URLAttributes != null)
                {
                    // The only thing we can accept is a URL attribute.
                    if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                    {
                        FileStorageItem file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                        if (file.TypeName == "Attribute")
                        {
                            // Duplicates are detected by attribute ID, so the same attribute
                            // cannot appear twice as URL parameters.
                            bool exists = this.CurrentPersonalizedLink.URLAttributes.Where(urlAtt => urlAtt.Attribute != null && urlAtt.Attribute.ID == file.ID).Any();
                            if (exists == false)
                            {
                                e.Effects = DragDropEffects.Copy;
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }

                // If we did not process this drop effect, default to zero.
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Adds a dropped attribute as a new URL parameter under the next free NewParameter name.
        /// The attribute object is loaded through the session from the dropped item and compared
        /// with the attributes already in the link before it is added.
        /// </summary>
        private void urlAttributesListBox_Drop(object sender, DragEventArgs e)
        {
            try
            {
                if (this.CurrentPersonalizedLink != null && this.CurrentPersonalizedLink.URLAttributes != null)
                {
                    // The only thing we can accept is an attribute.
                    if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                    {
                        FileStorageItem file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                        if (file.TypeName == "Attribute")
                        {
                            Mouse.OverrideCursor = Cursors.Wait;
                            IAttribute myAttribute = (IAttribute)UIHelper.GetSession().GetObject(file);

                            bool exists = this.CurrentPersonalizedLink.URLAttributes.Where(urlAtt => urlAtt.Attribute == myAttribute).Any();
                            if (exists == false)
                            {
                                String parameterName = this.GetUniqueURLParameterName();

                                this.CurrentPersonalizedLink.URLAttributes.Add(new URLAttribute { ParameterName = parameterName, Attribute = myAttribute });
                            }
                        }
                    }
                }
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

        /// <summary>
        /// Returns the first of NewParameter, NewParameter2, NewParameter3 and so on that no URL
        /// attribute of the current link uses, ignoring case. Example: existing "newparameter" and
        /// "NewParameter2". The first pass finds NewParameter taken and moves on to NewParameter2,
        /// the second pass finds that taken too, and the third pass finds NewParameter3 free and
        /// returns it.
        /// </summary>
        private string GetUniqueURLParameterName()
        {
            try
            {
                string parameterName = "NewParameter";
                string baseName = parameterName;
                bool isUnique = true;
                int suffix = 2;

                do
                {
                    isUnique = true;
                    foreach (URLAttribute urlAttribute in this.CurrentPersonalizedLink!.URLAttributes!)
                    {
                        string existingName = urlAttribute.ParameterName;
                        // Empty names are skipped, and both names are lower-cased so
                        // "NEWPARAMETER" blocks "NewParameter".
                        if (string.IsNullOrEmpty(existingName) == false && existingName.ToLower() == parameterName.ToLower())
                        {
                            // The name is already taken, try the next numbered name.
                            isUnique = false;
                            // The suffix starts at 2, so the first numbered candidate is
                            // NewParameter2. Each clash restarts the scan over all attributes with
                            // the next number.
                            parameterName = string.Format("{0}{1}", baseName, suffix);
                            suffix++;
                            break;
                        }
                    }
                }
                while (isUnique == false);

                return parameterName;
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToGetAUniqueURLParameterName(ex);
            }
        }

        /// <summary>
        /// Accepts the insert in the social button popup. A valid insert closes the popup; for a
        /// share button, the choice between whole content and one cell is copied from the radio
        /// buttons. A new insert is inserted, while an existing one raises ContentChanged. An
        /// invalid insert keeps the popup open and shows its validation issues, and any error
        /// discards the insert.
        /// </summary>
        private void acceptSocialButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentContentInsert!.IsValid == true)
                {
                    // Hide the popup.
                    this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, false);
                    this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);

                    // This is for setting the cell ID if it is a share content button.
                    if (this.CurrentContentInsert is ForwardToSocialInsert)
                    {
                        ContentCell? contentCell;
                        ForwardToSocialInsert forwardToSocialInsert = (ForwardToSocialInsert)this.CurrentContentInsert;
                        // The cell option counts only when a ContentCell is actually selected;
                        // with the cell radio checked but nothing selected, the button shares the
                        // entire content.
                        if (this.shareCellRadioButton.IsChecked.GetValueOrDefault())
                        {
                            contentCell = this.shareCellComboBox.SelectedItem as ContentCell;
                            if (contentCell != null)
                            {
                                forwardToSocialInsert.IsEntireContentShared = false;
                                forwardToSocialInsert.Cell = contentCell;
                            }
                            else
                            {
                                forwardToSocialInsert.IsEntireContentShared = true;
                                forwardToSocialInsert.Cell = null;
                            }
                        }
                        else
                        {
                            forwardToSocialInsert.IsEntireContentShared = true;
                            forwardToSocialInsert.Cell = null;
                        }
                    }

                    // Content null marks an insert not yet placed in the document;
                    // InsertContentInsert is targeted at this control so the command bubbles up to
                    // the editor.
                    if (this.CurrentContentInsert.Content == null)
                    {
                        ResonanceCommands.InsertContentInsert.Execute(this.CurrentContentInsert, this);
                        this.CurrentContentInsert = null;
                    }
                    else
                    {
                        this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
                    }

                    // Cleared on both branches, so the next insert or edit starts with no leftover
                    // insert.
                    this.CurrentContentInsert = null;
                }
                else
                {
                    // Same formatting as for links: issue lines without the trailing line break,
                    // or a generic message when the list is empty.
                    string validationIssues = this.CurrentContentInsert.ValidationIssues.GetAsLines();
                    if (validationIssues.Length > 0)
                    {
                        this.InlineValidationIssues = validationIssues.TrimEnd(new char[] { '\n', '\r' });
                    }
                    else
                    {
                        this.InlineValidationIssues = PelneRex.Client.Globalization.Shared.OneOrMoreItemsAboveAreInvalid;
                    }
                }
            }
            catch (Exception ex)
            {
                // Hide the popup.
                this.CurrentContentInsert = null;
                // On any failure the insert is dropped and both popup flags are cleared before the
                // error is reported, so a broken insert never leaves the popup open.
                this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);

                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the social button popup without applying anything. The finally block clears
        /// CurrentContentInsert even if closing fails, so the designer's edits are abandoned.
        /// </summary>
        private void cancelSocialButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hide the popup.
                this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                this.CurrentContentInsert = null;
            }
        }

        private void ContextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Only a menu that is opening, has a placement target and runs outside the
                // designer gets the focus change.
                if ((bool)e.NewValue == true && ((ContextMenu)sender).PlacementTarget != null && System.ComponentModel.DesignerProperties.GetIsInDesignMode(this) == false)
                {
                    // This forces the context menu to close whenever the toolbar loses focus (i.e. if the user clicks
                    // some other alt-tabs away).
                    ((ContextMenu)sender).PlacementTarget.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Handles the user checking the HTML toggle. Unless the dialog is suppressed by the flag
        /// or the user setting, a confirmation is shown; Cancel unchecks the toggle and stops here.
        /// OK records the chosen mode and the dialog's suppression choice. Then IsRawHTML is set
        /// true and the design toggle is released.
        /// </summary>
        private void useHTMLToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Display a warning about the change from Rich Text to HTML.
                if (this.SuppressModeChangeDialog == false && ClientSessionHelper.CurrentSession.GetUserSettingValue<bool>("ContentEditorToolBar_SuppressModeToggleDialog") == false)
                {
                    // Warns that changes made in HTML may be lost when switching back. The
                    // dialog's IsDialogSuppressedByUser result is stored so the prompt can be
                    // skipped next time.
                    RPDialog dialog = RPDialog.CreateDialog(
                           PelneRex.Client.Globalization.Shared.ConfirmChangeToHtmlFromRichText,
                           PelneRex.Client.Globalization.Shared.ChangesMadeWhileEditingContentUsingHtmlMayBeLostWhenSwitchingBackToRichTextMode,
                           MessageBoxButton.OKCancel,
                           true,
                           dialogImage: MessageBoxImage.Information);

                    dialog.ShowDialog();
                    // Any result other than OK counts as a refusal. The design toggle has not been
                    // touched yet, so unchecking this toggle restores the previous state.
                    if (dialog.Result != MessageBoxResult.OK)
                    {
                        // Change did not succeed.
                        if ((e.OriginalSource as System.Windows.Controls.Primitives.ToggleButton).IsChecked.Value)
                        {
                            (e.OriginalSource as System.Windows.Controls.Primitives.ToggleButton).IsChecked = false;
                        }

                        return;
                    }
                    else
                    {
                        // Change succeeded.
                        ClientSessionHelper.CurrentSession.SetLocalUserSetting("ContentEditorToolBar_LastIsRawHTML", true);
                        // Saves the user's choice to suppress this dialog in later sessions, read
                        // by the check at the top of both toggle handlers.
                        ClientSessionHelper.CurrentSession.SetLocalUserSetting("ContentEditorToolBar_SuppressModeToggleDialog", dialog.IsDialogSuppressedByUser);
                    }
                }

                // When we change to HTML, this is how it should behave.
                this.SetCurrentValue(ContentEditorToolBar.IsRawHTMLProperty, true);

                // SetCurrentValue above already runs OnIsRawHTMLChanged when the value changes,
                // which sets both toggles and clears SuppressModeChangeDialog. This block repeats
                // the toggle setup with the flag raised, so handlers fired by it do not prompt,
                // then restores the saved flag.
                if (this.useHTMLToggleButton != null && this.useDesignToggleButton != null)
                {
                    bool suppressModeChangeDialog = this.SuppressModeChangeDialog;
                    this.SuppressModeChangeDialog = true;

                    this.useDesignToggleButton.IsChecked = false;
                    this.useDesignToggleButton.IsHitTestVisible = true;

                    this.useHTMLToggleButton.IsHitTestVisible = false;

                    this.SuppressModeChangeDialog = suppressModeChangeDialog;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Mirror of useHTMLToggleButton_Checked for switching to rich text. It warns that content
        /// may be lost or modified, stores false as the last mode on OK, sets IsRawHTML false and
        /// releases the HTML toggle.
        /// </summary>
        private void useDesignToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Display a warning about the change from HTML to Rich Text.
                if (this.SuppressModeChangeDialog == false && ClientSessionHelper.CurrentSession.GetUserSettingValue<bool>("ContentEditorToolBar_SuppressModeToggleDialog") == false)
                {
                    RPDialog dialog = RPDialog.CreateDialog(
                           PelneRex.Client.Globalization.Shared.ConfirmChangeToRichTextFromHtml,
                           PelneRex.Client.Globalization.Shared.ContentMayBeLostOrModifiedWhenChangingThisEditorFromHtmlToRichText,
                           MessageBoxButton.OKCancel,
                           true,
                           dialogImage: MessageBoxImage.Information);

                    dialog.ShowDialog();
                    // Refusal unchecks the design toggle; the HTML toggle is still checked, so the
                    // editor stays in HTML mode.
                    if (dialog.Result != MessageBoxResult.OK)
                    {
                        // Change did not succeed.
                        if ((e.OriginalSource as System.Windows.Controls.Primitives.ToggleButton).IsChecked.Value)
                        {
                            (e.OriginalSource as System.Windows.Controls.Primitives.ToggleButton).IsChecked = false;
                        }

                        return;
                    }
                    else
                    {
                        // Change succeeded.
                        ClientSessionHelper.CurrentSession.SetLocalUserSetting("ContentEditorToolBar_LastIsRawHTML", false);
                        // The suppression choice is stored under the same setting key as in the
                        // HTML handler, so suppressing either dialog suppresses both.
                        ClientSessionHelper.CurrentSession.SetLocalUserSetting("ContentEditorToolBar_SuppressModeToggleDialog", dialog.IsDialogSuppressedByUser);
                    }
                }

                // When we change to Rich Text, this is how it should behave.
                this.SetCurrentValue(ContentEditorToolBar.IsRawHTMLProperty, false);

                // Same save, raise and restore of the suppression flag as in the HTML handler,
                // here while unchecking the HTML toggle.
                if (this.useHTMLToggleButton != null && this.useDesignToggleButton != null)
                {
                    bool suppressModeChangeDialog = this.SuppressModeChangeDialog;
                    this.SuppressModeChangeDialog = true;

                    this.useHTMLToggleButton.IsChecked = false;
                    this.useHTMLToggleButton.IsHitTestVisible = true;

                    this.useDesignToggleButton.IsHitTestVisible = false;

                    this.SuppressModeChangeDialog = suppressModeChangeDialog;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the context menu filled by InitialisePlugins below the insert button. With no
        /// plugins loaded the menu has no plugin items.
        /// </summary>
        private void insertSocialButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ContextMenu contextMenu = (ContextMenu)this.Resources["insertSocialButtonContextMenu"];
                contextMenu.PlacementTarget = this.insertSocialButton;
                contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                contextMenu.HorizontalOffset = 0;
                contextMenu.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the sender's own context menu below it. Senders that are not Buttons, or have no
        /// menu, are ignored.
        /// </summary>
        private void shareContentButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is Button && ((Button)sender).ContextMenu != null)
                {
                    ((Button)sender).ContextMenu.PlacementTarget = (Button)sender;
                    ((Button)sender).ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                    ((Button)sender).ContextMenu.HorizontalOffset = 0;
                    ((Button)sender).ContextMenu.IsOpen = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Lists every embedded object of the top-level content, or of the current content when
        /// there is none, plus those of AuxTextContent. When the content has a cell layout, the
        /// list is grouped by the cell its objects sit in. The popup opens at the mouse position;
        /// an empty list shows a status bar message instead.
        /// </summary>
        private void viewEmbeddedObjects_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ITextContent textContent = this.TopLevelTextContent ?? this.CurrentTextContent;

                if (textContent != null)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    // GetAllEmbeddedObjects returns a List that is extended in place with the
                    // auxiliary content's objects.
                    List<EmbeddedObject> embeddedObjectCollection = textContent.GetAllEmbeddedObjects();
                    if (this.AuxTextContent != null)
                    {
                        embeddedObjectCollection.AddRange(this.AuxTextContent.GetAllEmbeddedObjects());
                    }

                    if (embeddedObjectCollection != null && embeddedObjectCollection.Any())
                    {
                        // Grouping is added on the list's default collection view by ContentID.
                        // ContentCellConverter maps each ID to a cell label, using the layout and
                        // the auxiliary content's description.
                        var itemCollectionView = CollectionViewSource.GetDefaultView(embeddedObjectCollection);
                        if (textContent is HTMLContent && ((HTMLContent)textContent).ContentLayout != null)
                        {
                            ContentCellConverter cellConverter = new ContentCellConverter()
                            {
                                ContentLayout = ((HTMLContent)textContent).ContentLayout,
                                AuxTextContent = this.AuxTextContent,
                                AuxDescription = this.AuxDescription
                            };
                            itemCollectionView.GroupDescriptions.Add(new PropertyGroupDescription("ContentID", cellConverter));
                        }

                        this.embeddedObjectsListBox.ItemsSource = embeddedObjectCollection;
                        this.embeddedObjectsPopup.PlacementTarget = null; // Setting this to null because it when displayed left out of view and stayed out of view.
                        // MousePoint placement opens the popup where the user clicked the view
                        // button.
                        this.embeddedObjectsPopup.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                        // The open is queued at Background priority, so it runs after this method
                        // and its finally block. It needs its own try because this method's catch
                        // no longer covers it.
                        this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                        {
                            try
                            {
                                this.embeddedObjectsPopup.IsOpen = true;
                            }
                            catch (Exception ex)
                            {
                                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                            }
                        }));
                    }
                    else
                    {
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ContentContainsNoEmbeddedItems);
                    }
                }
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

        /// <summary>
        /// Closes the share drop-down first so it does not stay open over the share tab that
        /// Control_InsertShareSocialContentButton opens.
        /// </summary>
        private void insertTwitterShare_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.shareContentButton.IsOpen = false;
                this.Control_InsertShareSocialContentButton("twitter");
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void insertFacebookShare_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.shareContentButton.IsOpen = false;
                this.Control_InsertShareSocialContentButton("facebook");
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Menu items built by InitialisePlugins carry the insert Type in Tag. A sender without
        /// such a Tag does nothing.
        /// </summary>
        private void insertSocialButtonMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem? menuItem = sender as MenuItem;
                if (menuItem != null)
                {
                    Type? contentInsertType = menuItem.Tag as Type;
                    if (contentInsertType != null)
                    {
                        this.Control_InsertSocialButton(contentInsertType);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Inserts a forward-to-friend button at once, with no popup; errors are reported through
        /// the UI handler.
        /// </summary>
        private void insertF2F_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_InsertForwardToFriendButton();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the embedded objects popup; the file info action itself goes through the
        /// ViewFileInfoWindow command path.
        /// </summary>
        private void viewFileInfoButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.embeddedObjectsPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void selectObjectButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.embeddedObjectsPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void refreshExternalObjectButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.embeddedObjectsPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void insertLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.CurrentPersonalizedLink = new PersonalizedLink
                {
                    LinkAddress = "http://",
                    URLAttributes = new ObservableCollection<URLAttribute>()
                };
                this.InlineValidationIssues = null;
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, true);
                this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, true);
                this.SetCurrentValue(ContentEditorToolBar.IsSocialButtonPopupOpenProperty, false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void urlTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue == true && System.ComponentModel.DesignerProperties.GetIsInDesignMode(this) == false)
                {
                    this.urlTextBox.Focus();
                    this.urlTextBox.CaretIndex = 7;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enter goes through CanExecute first, so the link is inserted only when
        /// CommandBinding_CanExecute allows it. Escape closes the link popup without inserting.
        /// </summary>
        private void urlTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    if (ResonanceCommands.InsertPersonalizedLink.CanExecute(null, this))
                    {
                        ResonanceCommands.InsertPersonalizedLink.Execute(null, this);
                    }
                }
                else if (e.Key == Key.Escape)
                {
                    this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                    this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelInsertLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.SetCurrentValue(ContentEditorToolBar.IsPersonalizedLinkPopupOpenProperty, false);
                this.SetCurrentValue(ContentEditorToolBar.IsPopupOpenProperty, false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Selects the list row that contains the focused element, so tabbing into a row's editor
        /// also selects that row.
        /// </summary>
        private void control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                FrameworkElement? element = e.OriginalSource as FrameworkElement;
                if (element != null)
                {
                    UIHelper.SelectListRow(element);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the format popup and reports the change. Closing also runs
        /// contentFormatPopup_Closed, which raises ContentChanged as well.
        /// </summary>
        private void acceptContentFormatButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.contentFormatPopup.IsOpen = false;
                this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Writes the user's date format choice into the current DateAttributeFormat. Index 0
        /// switches to the custom format. Example: picking the third entry sets
        /// IsUsingCustomDateFormat false and DateFormat to that entry. Events raised while
        /// Control_EditContentFormat fills the combo are ignored.
        /// </summary>
        private void dateFormatsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                DateAttributeFormat? dateAttributeFormat = this.CurrentContentFormat as DateAttributeFormat;
                if (dateAttributeFormat != null && this.SuppressUIEventsOnInitialise == false)
                {
                    dateAttributeFormat.IsUsingCustomDateFormat = this.dateFormatsComboBox.SelectedIndex == 0;
                    // A single added item is required, so selection changes that add nothing or
                    // several items leave DateFormat as it was.
                    if (dateAttributeFormat.IsUsingCustomDateFormat == false && e.AddedItems != null && e.AddedItems.Count == 1)
                    {
                        DateTimeFormat? dateTimeFormat = e.AddedItems[0] as DateTimeFormat;
                        if (dateTimeFormat != null)
                        {
                            dateAttributeFormat.DateFormat = dateTimeFormat;
                        }
                    }

                    this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Each edit of the custom format text raises ContentChanged, so a preview can follow
        /// typing.
        /// </summary>
        private void customFormatTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Time counterpart of dateFormatsComboBox_SelectionChanged: index 0 marks a custom format,
        /// any other single selection becomes TimeFormat, and ContentChanged follows.
        /// </summary>
        private void timeFormatsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                TimeAttributeFormat? timeAttributeFormat = this.CurrentContentFormat as TimeAttributeFormat;
                if (timeAttributeFormat != null && this.SuppressUIEventsOnInitialise == false)
                {
                    timeAttributeFormat.IsUsingCustomTimeFormat = this.timeFormatsComboBox.SelectedIndex == 0;
                    if (timeAttributeFormat.IsUsingCustomTimeFormat == false && e.AddedItems != null && e.AddedItems.Count == 1)
                    {
                        DateTimeFormat? dateTimeFormat = e.AddedItems[0] as DateTimeFormat;
                        if (dateTimeFormat != null)
                        {
                            timeAttributeFormat.TimeFormat = dateTimeFormat;
                        }
                    }

                    this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Replaces the link address with the result of ContentHelper.EncodeURL. A missing link or
        /// blank address is left as it is.
        /// </summary>
        private void encodeUrlButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentPersonalizedLink != null && string.IsNullOrWhiteSpace(this.CurrentPersonalizedLink.LinkAddress) == false)
                {
                    this.CurrentPersonalizedLink.LinkAddress = ContentHelper.EncodeURL(this.CurrentPersonalizedLink.LinkAddress);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Each closing of the format popup reports a change, including clicking away without
        /// pressing accept.
        /// </summary>
        private void contentFormatPopup_Closed(object sender, EventArgs e)
        {
            try
            {
                this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, this));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Vetoes choosing a landing page whose HTML body cannot embed the current top-level
        /// content, because the link would create a circular reference. Other objects, or no
        /// top-level content, pass unchecked.
        /// </summary>
        private void linkLandingPageSerializorChooser_BeforeChosenItemChanged(object sender, ResonanceEvents.CancelSerializorObjectRoutedEventArgs e)
        {
            try
            {
                if (this.TopLevelTextContent != null && e.SerializorObject != null && e.SerializorObject is PelneRex.Resonance.Process.Interactions.Web.WebPage)
                {
                    if (((WebPage)e.SerializorObject).HTMLBody.CanEmbedObject(this.TopLevelTextContent.ID) == false)
                    {
                        // Cancel is set before throwing, so the veto stands even though the
                        // exception is caught below and only shown to the user.
                        e.Cancel = true;
                        throw PelneRex.Client.Exceptions.ControlUserException.EmbeddingThisLinkWillCauseCircularReference();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enter in the format panel acts like the accept button; null is passed for the event
        /// arguments, which acceptContentFormatButton_Click does not read.
        /// </summary>
        private void contentFormatBorder_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter || e.Key == Key.Return)
                {
                    this.acceptContentFormatButton_Click(sender, null);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Focuses a TextBox as soon as it becomes visible, so text entry in a popup can start
        /// without clicking.
        /// </summary>
        private void TextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is System.Windows.Controls.TextBox && e.NewValue is bool && (bool)e.NewValue)
                {
                    (sender as System.Windows.Controls.TextBox).Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the highlight drop-down, records that picker in the colour popup's Tag, and
        /// starts the custom editor from its current colour before opening the colour popup.
        /// </summary>
        private void createCustomHighlightColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.highlightColorPicker.IsDropDownOpen = false;
                this.colorChooserPopup.Tag = this.highlightColorPicker;
                this.customColorEditor.InitialColor = this.highlightColorPicker.SelectedColor;
                this.customColorEditor.SelectedColor = this.highlightColorPicker.SelectedColor;
                this.colorChooserPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same as the highlight path but for the text colour picker, which is recorded in Tag
        /// instead.
        /// </summary>
        private void createCustomTextColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.textColorPicker.IsDropDownOpen = false;
                this.colorChooserPopup.Tag = this.textColorPicker;
                this.customColorEditor.InitialColor = this.textColorPicker.SelectedColor;
                this.customColorEditor.SelectedColor = this.textColorPicker.SelectedColor;
                this.colorChooserPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Copies the custom editor's colour onto the picker stored in Tag when that is a
        /// HighlightColorPicker, then closes the colour popup.
        /// </summary>
        private void customColorOKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.colorChooserPopup.Tag is Telerik.Windows.Controls.RichTextBoxUI.ColorPickers.HighlightColorPicker)
                {
                    ((Telerik.Windows.Controls.RichTextBoxUI.ColorPickers.HighlightColorPicker)this.colorChooserPopup.Tag).SelectedColor = this.customColorEditor.SelectedColor;
                }

                this.colorChooserPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the colour popup without copying the custom colour to any picker.
        /// </summary>
        private void customColorCancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.colorChooserPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void acceptInboundMessageAsset_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_AcceptInboundMessageAsset();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void acceptLocalisationAssetButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_AcceptLocalisationAsset();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the slot picker without changing the asset's slot and without raising
        /// ContentChanged.
        /// </summary>
        private void cancelInboundMessageAsset_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.inboundMessageAssetPopup.IsOpen = false;
                this.IsNewInboundMessageAsset = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only a left-button double click on an item whose DataContext is an InboundMessageSlot
        /// accepts. Clicks on empty space or scroll bars are ignored.
        /// </summary>
        private void inboundMessageSlotsListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed && e.OriginalSource is FrameworkElement
                    && (e.OriginalSource as FrameworkElement)!.DataContext is InboundMessageSlot)
                {
                    this.Control_AcceptInboundMessageAsset();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same rule for localisation variants: only a double click on a LocalisationAsset item
        /// accepts it.
        /// </summary>
        private void localisationAssetListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed && e.OriginalSource is FrameworkElement
                    && (e.OriginalSource as FrameworkElement)!.DataContext is LocalisationAsset)
                {
                    this.Control_AcceptLocalisationAsset();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Stores the spell check choice in user settings. OnRichTextEditorChanged reads it back
        /// when an editor is assigned later.
        /// </summary>
        private void spellCheckToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ClientSessionHelper.CurrentSession.SetLocalUserSetting("RichTextEditor_IsSpellCheckingEnabled", true);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void spellCheckToggleButton_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                ClientSessionHelper.CurrentSession.SetLocalUserSetting("RichTextEditor_IsSpellCheckingEnabled", false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Raised by RaisePropertyChanged for the CLR-backed properties, which have no dependency
        /// property change notification of their own.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// The null-conditional invoke makes raising safe when nothing has subscribed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Accepts a parameter only for a left-button double click on an AttributeParameter item.
        /// </summary>
        private void attributeParametersListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed && e.OriginalSource is FrameworkElement
                    && (e.OriginalSource as FrameworkElement)!.DataContext is AttributeParameter)
                {
                    this.Control_AcceptAttributeParameterAsset();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void acceptAttributeParameter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_AcceptAttributeParameterAsset();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reapplies the key filter as the search text changes. The event is marked handled so it
        /// does not bubble on to handlers above.
        /// </summary>
        private void searchLocalisationKeysTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                this.RefreshLocalisationKeysList();
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Rebuilds the localisation key list from the current content's
        /// LocalisationContentAsset.Assets. With search text, only keys containing it, ignoring
        /// case, remain. Example: "btn" keeps "Home.BtnLabel" and drops "Title". An empty filter
        /// shows the full collection. Nothing changes when any part of the chain is null.
        /// </summary>
        private void RefreshLocalisationKeysList()
        {
            if (this.CurrentLocalisationAsset != null && this.CurrentLocalisationAsset.LocalisationContentAsset != null
                && this.CurrentLocalisationAsset.LocalisationContentAsset.Assets != null)
            {
                OrderedCollection<LocalisationAsset> availableKeys = this.CurrentLocalisationAsset.LocalisationContentAsset.Assets;
                if (string.IsNullOrEmpty(this.LocalisationKeysSearchText) == false)
                {
                    // IndexOf with InvariantCultureIgnoreCase matches anywhere in the key
                    // regardless of case, and the result is copied into a new OrderedCollection.
                    this.FilteredLocalisationKeys = new OrderedCollection<LocalisationAsset>(availableKeys.Where(k => k.Key.IndexOf(this.LocalisationKeysSearchText!.ToLower(), StringComparison.InvariantCultureIgnoreCase) >= 0));
                }
                else
                {
                    this.FilteredLocalisationKeys = availableKeys;
                }
            }
        }

        /// <summary>
        /// Runs however the localisation popup closes. The search text is cleared, the new flag
        /// resets, and ContentChanged and EmbeddedObjectChanged are both raised.
        /// </summary>
        private void localisationAssetPopup_Closed(object sender, EventArgs e)
        {
            // Always reset search text.
            this.LocalisationKeysSearchText = String.Empty;

            this.IsNewLocalisationAsset = false;

            this.RaiseEvent(new RoutedEventArgs(ContentChangedEvent, true));
            this.RaiseEvent(new RoutedEventArgs(EmbeddedObjectChangedEvent, true));
        }

        /// <summary>
        /// Runs on every Loaded event. InitialiseExternalContentTools skips connectors that already
        /// have a group, so reloading does not duplicate them.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.InitialiseExternalContentTools();
        }

        #endregion
    }
}
