/*
 * A WPF user control that holds one ISerializor as its chosen item and lets the user set it by
 * dropping a storage file or serializor onto it, by picking from a filtered recent-items popup, or
 * through a create-new context menu, and clear or open it through routed commands. Type filters
 * (AllowedTypeName or AllowedTypeNames, AllowedSubTypeNames, AllowFileTemplates and
 * RestrictedFileIDs) are applied in the drag-over, drop, browse and load paths. Each pick made in
 * the control goes through SetChosenItem, which raises the cancellable BeforeChosenItemChanged
 * event before it writes ChosenItem. The ChosenItem change callback then refreshes approval
 * details, queues a thumbnail load, and raises ChosenItemChanged, plus ChosenItemCleared when the
 * new value is null. Changes to the type-name properties rebuild the create-new menu and announce
 * the computed ActualAllowedTypeName through INotifyPropertyChanged.
 */
#nullable enable

#pragma warning disable CS8705
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Storage;
    using PelneRex.Client.Globalization;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Threading;

    /// <summary>
    /// A control that displays a serializor object, and allows
    /// an item to be chosen, cleared or opened.
    /// </summary>
    public partial class SerializorChooser : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Key for this chooser's thumbnail requests to the current session; a new Guid is
        /// generated per instance in the constructor, so two choosers never share one.
        /// </summary>
        private readonly Guid ControlID;

        /// <summary>
        /// Constructs a new serializor chooser and initialises it.
        /// </summary>
        public SerializorChooser()
            : base()
        {
            // Must run before the SetCurrentValue calls below. Those fire
            // OnAllowedTypeNameChanged, which rebuilds createNewContextMenu only when that
            // markup-named element has already been connected.
            this.InitializeComponent();

            // Assigned once here and never changed, so every thumbnail request from this instance
            // uses the same key.
            this.ControlID = Guid.NewGuid();

            // SetCurrentValue leaves any binding or style on these properties in place. Because
            // the registered defaults are null, it also gives each instance its own empty
            // StringList rather than no list at all.
            this.SetCurrentValue(AllowedTypeNameProperty, string.Empty);
            this.SetCurrentValue(AllowedTypeNamesProperty, new StringList());
            this.SetCurrentValue(AllowedSubTypeNamesProperty, new StringList());
        }

        /// <summary>
        /// Holds the file dropped in StaticOrDynamic mode while the dropDownMenu is open, so that
        /// CreateDynamicLink_Click or CreateStaticLink_Click can load it after the user picks an
        /// option.
        /// </summary>
        private FileStorageItem? DroppedFile { get; set; }

        /// <summary>
        /// The size of the icon.
        /// </summary>
        public double IconSize
        {
            set
            {
                SetValue(IconSizeProperty, value);
            }
            get
            {
                // Defaults to 20.0 through the property metadata below.
                return (double)GetValue(IconSizeProperty);
            }
        }

        /// <summary>
        /// The dependency property for the 'IconSize' property.
        /// </summary>
        public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.Register("IconSize", typeof(double), typeof(SerializorChooser), new PropertyMetadata(20.0));

        /// <summary>
        /// The currently chosen item.
        /// </summary>
        public ISerializor? ChosenItem
        {
            set
            {
                // Writing this property directly skips BeforeChosenItemChanged and the
                // recent-items update; use SetChosenItem when the change should be cancellable.
                // OnChosenItemChanged still runs either way, and the property binds two-way by
                // default.
                SetValue(ChosenItemProperty, value);
            }
            get
            {
                return (ISerializor?)GetValue(ChosenItemProperty);
            }
        }

        /// <summary>
        /// The dependency property for the 'ChosenItem' property.
        /// </summary>
        public static readonly DependencyProperty ChosenItemProperty =
            DependencyProperty.Register("ChosenItem", typeof(ISerializor), typeof(SerializorChooser), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnChosenItemChanged)));

        /// <summary>
        /// Whether the chooser is read-only (can only display controls and open controls, not
        /// choose new controls).
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                // Read in this class only by contextMenu_IsVisibleChanged, which anchors the menu
                // to mainGrid instead of browseButton when this is true.
                return (bool)GetValue(IsReadOnlyProperty);
            }
            set
            {
                SetValue(IsReadOnlyProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'IsReadOnly' property.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(SerializorChooser), new PropertyMetadata(false));

        /// <summary>
        /// The mode for the automatically populated context menu when the user is dropping a serializor which
        /// the user can optionally select from. If this is StaticOrDynamic, the user will be prompted after
        /// dropping the file to choose between the two options if drag/dropping a file explicitly onto the
        /// chooser.
        /// </summary>
        public SerializorChooserMode Mode
        {
            get
            {
                // Consulted only when a dropped FileStorageItem has the type name "Selection
                // Rule". The default is DynamicOnly.
                return (SerializorChooserMode)GetValue(ModeProperty);
            }
            set
            {
                SetValue(ModeProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'Mode' property.
        /// </summary>
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(SerializorChooserMode), typeof(SerializorChooser), new PropertyMetadata(SerializorChooserMode.DynamicOnly));

        /// <summary>
        /// Whether the chosen item can be opened in a tab.
        /// </summary>
        public bool AllowOpenInTab
        {
            get
            {
                return (bool)GetValue(AllowOpenInTabProperty);
            }
            set
            {
                SetValue(AllowOpenInTabProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowOpenInTab' property.
        /// </summary>
        public static readonly DependencyProperty AllowOpenInTabProperty =
            DependencyProperty.Register("AllowOpenInTab", typeof(bool), typeof(SerializorChooser), new UIPropertyMetadata(true));

        /// <summary>
        /// An optional message to display when an object is chosen.
        /// </summary>
        public string? InfoText
        {
            get
            {
                return (string?)GetValue(InfoTextProperty);
            }
            set
            {
                SetValue(InfoTextProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'InfoText' property.
        /// </summary>
        public static readonly DependencyProperty InfoTextProperty =
            DependencyProperty.Register("InfoText", typeof(string), typeof(SerializorChooser), new PropertyMetadata(""));

        /// <summary>
        /// Whether the button to open the serializor object opens the baked object, or the actual
        /// data object.
        /// </summary>
        public bool OpenLoadedVersionInTab
        {
            get
            {
                return (bool)GetValue(OpenLoadedVersionInTabProperty);
            }
            set
            {
                SetValue(OpenLoadedVersionInTabProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'OpenLoadedVersionInTab' property.
        /// </summary>
        public static readonly DependencyProperty OpenLoadedVersionInTabProperty =
            DependencyProperty.Register("OpenLoadedVersionInTab", typeof(bool), typeof(SerializorChooser), new UIPropertyMetadata(false));

        /// <summary>
        /// Indicates that the actual version of the loaded serializor object will always be opened by the Open button directly,
        /// this is a read-only value to display to the user to indicate what will happen.
        ///
        /// This cannot be changed unless the ChosenItem is changed.
        /// </summary>
        public bool IsActualVersionLoadedInTab
        {
            get
            {
                // Read by CommandBinding_Executed. When true, the Open command is executed again
                // with a "useActualObject" parameter; when false, the original Open event is
                // forwarded to the parent unchanged.
                return (bool)GetValue(IsActualVersionLoadedInTabProperty);
            }
            set
            {
                SetValue(IsActualVersionLoadedInTabProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'IsActualVersionLoadedInTab' property.
        /// </summary>
        public static readonly DependencyProperty IsActualVersionLoadedInTabProperty =
            DependencyProperty.Register("IsActualVersionLoadedInTab", typeof(bool), typeof(SerializorChooser), new PropertyMetadata(false));

        /// <summary>
        /// Whether the chooser displays an icon indicating the type.
        /// </summary>
        public bool IsIconVisible
        {
            get
            {
                return (bool)GetValue(IsIconVisibleProperty);
            }
            set
            {
                SetValue(IsIconVisibleProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'IsIconVisible' property.
        /// </summary>
        public static readonly DependencyProperty IsIconVisibleProperty =
            DependencyProperty.Register("IsIconVisible", typeof(bool), typeof(SerializorChooser), new PropertyMetadata(true));

        /// <summary>
        /// Whether the chooser displays a label with the name of the selected item.
        /// </summary>
        public bool IsNameVisible
        {
            get
            {
                return (bool)GetValue(IsNameVisibleProperty);
            }
            set
            {
                SetValue(IsNameVisibleProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'IsNameVisible' property.
        /// </summary>
        public static readonly DependencyProperty IsNameVisibleProperty =
            DependencyProperty.Register("IsNameVisible", typeof(bool), typeof(SerializorChooser), new PropertyMetadata(true));

        /// <summary>
        /// Whether the chooser is allowed to be cleared.
        /// </summary>
        public bool AllowClear
        {
            get
            {
                // CommandBinding_CanExecute enables ClearSerializorObject only when this is true
                // and ChosenItem is not null.
                return (bool)GetValue(AllowClearProperty);
            }
            set
            {
                SetValue(AllowClearProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowClear' property.
        /// </summary>
        public static readonly DependencyProperty AllowClearProperty =
            DependencyProperty.Register("AllowClear", typeof(bool), typeof(SerializorChooser), new UIPropertyMetadata(true));

        /// <summary>
        /// The type name that is allowed to be chosen.
        /// </summary>
        public string? ActualAllowedTypeName
        {
            get
            {
                // A non-empty AllowedTypeNames list wins and yields its first entry. For example,
                // ["Plan", "Rule"] gives "Plan", whatever AllowedTypeName holds.
                if (this.AllowedTypeNames != null && this.AllowedTypeNames.Any())
                {
                    return this.AllowedTypeNames.FirstOrDefault();
                }
                // Otherwise the single AllowedTypeName is used, with the name
                // "DatabaseModeControlledRule" shown as "Selection Rule". That is the name
                // IsValidTypeName and browseButton_Click then match against.
                if (this.AllowedTypeName == "DatabaseModeControlledRule")
                {
                    return "Selection Rule";
                }
                else if (string.IsNullOrEmpty(this.AllowedTypeName) == false)
                {
                    return this.AllowedTypeName;
                }
                else
                {
                    // With no list and an empty or null AllowedTypeName, nothing is configured and
                    // the result is null. IsValidTypeName then accepts no non-null type name.
                    return null;
                }
            }
        }

        /// <summary>
        /// The type name that is allowed to be chosen.
        /// </summary>
        public string AllowedTypeName
        {
            get
            {
                // The metadata default is null, but the constructor sets it to an empty string.
                return (string)this.GetValue(AllowedTypeNameProperty);
            }
            set
            {
                this.SetValue(AllowedTypeNameProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowedTypeName' property.
        /// </summary>
        public static readonly DependencyProperty AllowedTypeNameProperty =
            DependencyProperty.Register("AllowedTypeName", typeof(string), typeof(SerializorChooser), new UIPropertyMetadata(null, OnAllowedTypeNameChanged));

        /// <summary>
        /// The set of type names that are allowed to be chosen. If this property is set, the
        /// "AllowedTypeName" property has no effect.
        /// </summary>
        public List<string>? AllowedTypeNames
        {
            get
            {
                // A non-empty list overrides AllowedTypeName in ActualAllowedTypeName,
                // IsValidTypeName, UpdateCreateNewContextMenu and browseButton_Click. Only
                // assigning a new list fires OnAllowedTypeNameChanged; adding to the current list
                // in place raises no dependency property change, so the create-new menu is not
                // rebuilt.
                return (List<string>?)this.GetValue(AllowedTypeNamesProperty);
            }
            set
            {
                this.SetValue(AllowedTypeNamesProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowedTypeNames' property.
        /// </summary>
        public static readonly DependencyProperty AllowedTypeNamesProperty =
            DependencyProperty.Register("AllowedTypeNames", typeof(StringList), typeof(SerializorChooser), new UIPropertyMetadata(null, OnAllowedTypeNameChanged));

        /// <summary>
        /// If set, denotes the sub-types that are allowed to be chosen for each active type. If this
        /// property is NULL or empty, then any sub-types are allowed to be chosen. When a sub-type name
        /// is set, it should be the specific sub-type for the first type name in the list of AllowedTypeNames
        /// / AllowedTypeName.
        /// </summary>
        public List<string>? AllowedSubTypeNames
        {
            get
            {
                // A null or empty list lets any sub-type through. Otherwise the drag-over, drop
                // and browse filters require the item's SubTypeName to be in this list.
                // UpdateCreateNewContextMenu passes the same list for every allowed type name.
                return (List<string>?)this.GetValue(AllowedSubTypeNamesProperty);
            }
            set
            {
                this.SetValue(AllowedSubTypeNamesProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowedSubTypeNames' property.
        /// </summary>
        public static readonly DependencyProperty AllowedSubTypeNamesProperty =
            DependencyProperty.Register("AllowedSubTypeNames", typeof(StringList), typeof(SerializorChooser), new PropertyMetadata(null, OnAllowedTypeNameChanged));

        /// <summary>
        /// Registered read-only, so only this class can write ApprovalDetails, through the key in
        /// the private setter. Bindings and other code can still read it via
        /// ApprovalDetailsProperty.
        /// </summary>
        private static readonly DependencyPropertyKey ApprovalDetailsPropertyKey =
            DependencyProperty.RegisterReadOnly("ApprovalDetails", typeof(ApprovalDetails), typeof(SerializorChooser), new UIPropertyMetadata(null));
        /// <summary>
        /// The dependency property for the 'ApprovalDetails' property.
        /// </summary>
        public static readonly DependencyProperty ApprovalDetailsProperty = ApprovalDetailsPropertyKey.DependencyProperty;

        /// <summary>
        /// Approval details for the chosen item.
        /// </summary>
        public ApprovalDetails? ApprovalDetails
        {
            get
            {
                return (ApprovalDetails?)GetValue(ApprovalDetailsProperty);
            }
            private set
            {
                // Written only by OnChosenItemChanged, which sets it from the file type approvers
                // or resets it to null.
                SetValue(ApprovalDetailsPropertyKey, value);
            }
        }

        /// <summary>
        /// Returns if the control is on a dark background or not, to modify the button appearance.
        /// </summary>
        public bool IsOnDarkBackground
        {
            get
            {
                return (bool)GetValue(IsOnDarkBackgroundProperty);
            }
            set
            {
                SetValue(IsOnDarkBackgroundProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'IsOnDarkBackground' property.
        /// </summary>
        public static readonly DependencyProperty IsOnDarkBackgroundProperty =
            DependencyProperty.Register("IsOnDarkBackground", typeof(bool), typeof(SerializorChooser), new UIPropertyMetadata(false));

        /// <summary>
        /// If true, allow the file to be opened in Windows Explorer or Finder.
        /// </summary>
        public bool AllowOpenFileLocation
        {
            get
            {
                return (bool)GetValue(AllowOpenFileLocationProperty);
            }
            set
            {
                SetValue(AllowOpenFileLocationProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowOpenFileLocation' property.
        /// </summary>
        public static readonly DependencyProperty AllowOpenFileLocationProperty =
            DependencyProperty.Register("AllowOpenFileLocation", typeof(bool), typeof(SerializorChooser), new UIPropertyMetadata(false));

        /// <summary>
        /// If true, buttons underneath the control are always a fixed height.
        /// </summary>
        public bool AreButtonsAlwaysVisible
        {
            get
            {
                return (bool)GetValue(AreButtonsAlwaysVisibleProperty);
            }
            set
            {
                SetValue(AreButtonsAlwaysVisibleProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AreButtonsAlwaysVisible' property.
        /// </summary>
        public static readonly DependencyProperty AreButtonsAlwaysVisibleProperty =
            DependencyProperty.Register("AreButtonsAlwaysVisible", typeof(bool), typeof(SerializorChooser), new UIPropertyMetadata(false));

        /// <summary>
        /// If true, check the file approvals and fetch the most up-to-date insights for an item when choosing
        /// it, and allow the user to view insights inline without opening the item.
        /// </summary>
        public bool AllowInlineInsightsButton
        {
            get
            {
                return (bool)GetValue(AllowInlineInsightsButtonProperty);
            }
            set
            {
                SetValue(AllowInlineInsightsButtonProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowInlineInsightsButton' property.
        /// </summary>
        public static readonly DependencyProperty AllowInlineInsightsButtonProperty =
            DependencyProperty.Register("AllowInlineInsightsButton", typeof(bool), typeof(SerializorChooser), new UIPropertyMetadata(true));

        /// <summary>
        /// If true, allow the user to create a new item of the appropiate type using this chooser.
        /// </summary>
        public bool AllowCreateNew
        {
            get
            {
                // UpdateCreateNewContextMenu sets this to false through SetCurrentValue when type
                // names were configured but produced no menu entries. That method never sets it
                // back to true.
                return (bool)GetValue(AllowCreateNewProperty);
            }
            set
            {
                SetValue(AllowCreateNewProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowCreateNew' property.
        /// </summary>
        public static readonly DependencyProperty AllowCreateNewProperty =
            DependencyProperty.Register("AllowCreateNew", typeof(bool), typeof(SerializorChooser), new UIPropertyMetadata(true));

        /// <summary>
        /// If true, allow the user to create a new placeholder type of the appropiate type using this chooser.
        /// </summary>
        public bool AllowCreateNewPlaceholders
        {
            get
            {
                // Registered with OnAllowedTypeNameChanged, so toggling it rebuilds the create-new
                // menu with or without the placeholder entries.
                return (bool)GetValue(AllowCreateNewPlaceholdersProperty);
            }
            set
            {
                SetValue(AllowCreateNewPlaceholdersProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowCreateNewPlaceholders' property.
        /// </summary>
        public static readonly DependencyProperty AllowCreateNewPlaceholdersProperty =
            DependencyProperty.Register("AllowCreateNewPlaceholders", typeof(bool), typeof(SerializorChooser), new PropertyMetadata(true, OnAllowedTypeNameChanged));

        /// <summary>
        /// True if hosted within a tree view, so focus gets restored to the tree after selecting. Otherwise
        /// the keyboard shortcuts get messed up.
        /// </summary>
        public bool IsHostedWithinTreeView
        {
            get
            {
                // Read by recentItemsBrowseButton_PreviewMouseUp, which then opens the full
                // chooser straight away instead of leaving the click to the popup.
                return (bool)GetValue(IsHostedWithinTreeViewProperty);
            }
            set
            {
                SetValue(IsHostedWithinTreeViewProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'IsHostedWithinTreeView' property.
        /// </summary>
        public static readonly DependencyProperty IsHostedWithinTreeViewProperty =
            DependencyProperty.Register("IsHostedWithinTreeView", typeof(bool), typeof(SerializorChooser), new PropertyMetadata(false));

        /// <summary>
        /// Defines a custom invalid sub-type message, to override the default "must be an X" message.
        /// ex. "Must be a deployment plan that uses a Service Fabric target".
        /// </summary>
        public string? CustomInvalidSubTypeMessage
        {
            get
            {
                return (string?)GetValue(CustomInvalidSubTypeMessageProperty);
            }
            set
            {
                SetValue(CustomInvalidSubTypeMessageProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'CustomInvalidSubTypeMessage' property.
        /// </summary>
        public static readonly DependencyProperty CustomInvalidSubTypeMessageProperty =
            DependencyProperty.Register("CustomInvalidSubTypeMessage", typeof(string), typeof(SerializorChooser), new PropertyMetadata(null));

        /// <summary>
        /// Defines a custom chosen item name to override the default display, i.e.:
        ///
        /// "<storage item name>" (<serializor type name>)
        ///
        /// ex. "Alpha" (Compose Project)
        /// </summary>
        public string? CustomChosenItemName
        {
            get
            {
                return (string?)GetValue(CustomChosenItemNameProperty);
            }
            set
            {
                SetValue(CustomChosenItemNameProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'CustomChosenItemName' property.
        /// </summary>
        public static readonly DependencyProperty CustomChosenItemNameProperty =
            DependencyProperty.Register("CustomChosenItemName", typeof(string), typeof(SerializorChooser), new PropertyMetadata(null));

        /// <summary>
        /// Whether file templates are allowed or not.
        /// </summary>
        public bool AllowFileTemplates
        {
            get
            {
                // The default is false. In that case items whose IsFileTemplate is true are
                // refused by drag-over, drop, LoadSerializorObject and the browse filter. The
                // repeated test "A || (!A && !t)" amounts to "A || !t".
                return (bool)GetValue(AllowFileTemplatesProperty);
            }
            set
            {
                SetValue(AllowFileTemplatesProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowFileTemplates' property.
        /// </summary>
        public static readonly DependencyProperty AllowFileTemplatesProperty =
            DependencyProperty.Register("AllowFileTemplates", typeof(bool), typeof(SerializorChooser), new PropertyMetadata(false));

        /// <summary>
        /// Whether file popout is enabled or not.
        /// </summary>
        public bool AllowPopout
        {
            get
            {
                return (bool)GetValue(AllowPopoutProperty);
            }
            set
            {
                SetValue(AllowPopoutProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'AllowPopout' property.
        /// </summary>
        public static readonly DependencyProperty AllowPopoutProperty =
            DependencyProperty.Register("AllowPopout", typeof(bool), typeof(SerializorChooser), new PropertyMetadata(true));

        /// <summary>
        /// If set, files with specific IDs will be restricted.
        /// </summary>
        public List<Guid>? RestrictedFileIDs
        {
            get
            {
                // Each check compares the list against both an item's own ID and its
                // version-control ID. The checks run in LoadSerializorObject, SetChosenItem,
                // browseButton_Click and the recent-item click. A null or empty list disables
                // them.
                return (List<Guid>?)GetValue(RestrictedFileIDsProperty);
            }
            set
            {
                SetValue(RestrictedFileIDsProperty, value);
            }
        }

        /// <summary>
        /// The dependency property for the 'RestrictedFileIDs' property.
        /// </summary>
        public static readonly DependencyProperty RestrictedFileIDsProperty =
            DependencyProperty.Register("RestrictedFileIDs", typeof(List<Guid>), typeof(SerializorChooser), new PropertyMetadata(null));

        /// <summary>
        /// The routed event that occurs when the user is about to change the chosen item.
        /// </summary>
        public static readonly RoutedEvent BeforeChosenItemChangedEvent = EventManager.RegisterRoutedEvent(
            "BeforeChosenItemChanged",
            RoutingStrategy.Bubble,
            typeof(ResonanceEvents.CancelSerializorObjectRoutedEventHandler),
            typeof(SerializorChooser));

        /// <summary>
        /// Raised before the chosen item changes, allowing the change to be cancelled.
        /// </summary>
        public event ResonanceEvents.CancelSerializorObjectRoutedEventHandler BeforeChosenItemChanged
        {
            // Handlers receive CancelSerializorObjectRoutedEventArgs and can set Cancel to stop
            // SetChosenItem from writing ChosenItem. Only SetChosenItem raises this event.
            add { AddHandler(BeforeChosenItemChangedEvent, value); }
            remove { RemoveHandler(BeforeChosenItemChangedEvent, value); }
        }

        /// <summary>
        /// The routed event that occurs when the chosen item is changed or cleared.
        /// </summary>
        public static readonly RoutedEvent ChosenItemChangedEvent = EventManager.RegisterRoutedEvent(
            "ChosenItemChanged",
            RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<ISerializor?>),
            typeof(SerializorChooser));

        /// <summary>
        /// Raised when the chosen item changes.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<ISerializor?> ChosenItemChanged
        {
            // Raised from the property callback after the new value is stored, so it also fires
            // for changes made by bindings or direct property sets.
            add { AddHandler(ChosenItemChangedEvent, value); }
            remove { RemoveHandler(ChosenItemChangedEvent, value); }
        }

        /// <summary>
        /// The routed event that occurs when the chosen item is cleared.
        /// </summary>
        public static readonly RoutedEvent ChosenItemClearedEvent = EventManager.RegisterRoutedEvent(
            "ChosenItemCleared",
            RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<ISerializor?>),
            typeof(SerializorChooser));

        /// <summary>
        /// Raised when the chosen item is cleared.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<ISerializor?> ChosenItemCleared
        {
            // Raised right after ChosenItemChanged whenever the new value is null. OldValue
            // carries the item that was cleared.
            add { AddHandler(ChosenItemClearedEvent, value); }
            remove { RemoveHandler(ChosenItemClearedEvent, value); }
        }

        /// <summary>
        /// WPF calls this after ChosenItem has stored a different value, whatever set it; assigning
        /// the same instance again does not call it.
        /// </summary>
        private static void OnChosenItemChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var c = (SerializorChooser)obj;

                if (args.NewValue is ISerializor serializor)
                {
                    // Only items backed by a storage item get approval details and a thumbnail.
                    // Every other case resets ApprovalDetails to null, so details from the
                    // previous item never stay shown.
                    if (serializor.StorageItem != null)
                    {
                        c.ApprovalDetails = ClientPlugins.FileTypeApprovers.GetApprovalDetails(serializor.StorageItem);
                        // The request is keyed by ControlID, so the session can link the thumbnail
                        // it loads back to this chooser instance.
                        ClientSessionHelper.CurrentSession.QueueLoadingThumbnails(c.ControlID, new[]
                        {
                            serializor.StorageItem
                        });
                    }
                    else
                    {
                        c.ApprovalDetails = null;
                    }
                }
                else
                {
                    c.ApprovalDetails = null;
                }

                // Makes WPF query CanExecute again straight away, so the Clear and Open buttons
                // reflect the new item without waiting for the next input event.
                CommandManager.InvalidateRequerySuggested();

                // Fire event for chosen item changed.
                c.RaiseEvent(new RoutedPropertyChangedEventArgs<ISerializor?>((ISerializor?)args.OldValue, (ISerializor?)args.NewValue, SerializorChooser.ChosenItemChangedEvent));

                // Fire event for chosen item cleared.
                if (args.NewValue == null)
                {
                    // Handlers of this event therefore run after the ChosenItemChanged handlers,
                    // and both events carry the same old and new values.
                    c.RaiseEvent(new RoutedPropertyChangedEventArgs<ISerializor?>((ISerializor?)args.OldValue, (ISerializor?)args.NewValue, SerializorChooser.ChosenItemClearedEvent));
                }
            }
            catch (Exception ex)
            {
                // The new value is already stored when this runs. A failure in the approvers, the
                // thumbnail queue or an event handler is reported through the app's UI handler
                // instead of escaping into the property system.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Shared change callback for AllowedTypeName, AllowedTypeNames, AllowedSubTypeNames and
        /// AllowCreateNewPlaceholders. It rebuilds the menu first and then announces
        /// ActualAllowedTypeName, which is computed and has no dependency property of its own.
        /// </summary>
        private static void OnAllowedTypeNameChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is SerializorChooser)
                {
                    (sender as SerializorChooser)!.UpdateCreateNewContextMenu();
                    (sender as SerializorChooser)!.RaisePropertyChanged("ActualAllowedTypeName");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Rebuilds createNewContextMenu from scratch every time. It does nothing while that
        /// element is null, which the constructor's ordering avoids.
        /// </summary>
        void UpdateCreateNewContextMenu()
        {
            try
            {
                if (this.createNewContextMenu != null)
                {
                    this.createNewContextMenu.Items.Clear();

                    bool hasAddedItems = false;
                    // Example: with AllowedTypeNames ["Plan", "Rule"], each name gets its own
                    // create-and-link and placeholder entries, and each is crossed with the same
                    // AllowedSubTypeNames list.
                    if (this.AllowedTypeNames != null && this.AllowedTypeNames.Any())
                    {
                        foreach (var name in this.AllowedTypeNames)
                        {
                            this.AddCreateNewMenuItem(name, this.AllowedSubTypeNames);
                        }
                        hasAddedItems = true;
                    }
                    else if (string.IsNullOrEmpty(this.ActualAllowedTypeName) == false)
                    {
                        this.AddCreateNewMenuItem(this.ActualAllowedTypeName, this.AllowedSubTypeNames);
                        hasAddedItems = true;
                    }

                    // hasAddedItems records that at least one type name was tried. If none of them
                    // produced an entry, for example because no type supports create-and-link or
                    // placeholders, create-new is switched off.
                    if (hasAddedItems == true)
                    {
                        if (this.createNewContextMenu.Items.Count == 0)
                        {
                            SetCurrentValue(AllowCreateNewProperty, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the event handlers, this wraps and rethrows. When it is called from
                // OnAllowedTypeNameChanged, that callback catches the wrapped exception and
                // reports it.
                throw ControlPelneRexException.FailedToUpdateTheListOfOptionsUnderTheCreateNewButton(ex);
            }
        }

        /// <summary>
        /// Adds the menu entries for one type name: create-and-link entries when the plugin
        /// supports that for the name, then placeholder entries when AllowCreateNewPlaceholders is
        /// on. An empty name adds nothing.
        /// </summary>
        private void AddCreateNewMenuItem(string typeName, List<string>? subTypeNames = null)
        {
            if (string.IsNullOrEmpty(typeName) == false)
            {
                // The name "DatabaseModeControlledRule" recurses as "Selection Rule" with no
                // sub-types, so sub-type entries are never made for it. The placeholder block
                // below still runs afterwards for the name "DatabaseModeControlledRule" itself.
                if (typeName == "DatabaseModeControlledRule")
                {
                    this.AddCreateNewMenuItem("Selection Rule", null);
                }
                else if (ClientPlugins.IsCreateAndLinkSupported(typeName) == true)
                {
                    // One entry per sub-type. The parameter is "type:sub": type "Plan" with
                    // sub-type "Fabric" gives the parameter "Plan:Fabric" and a header of the
                    // Shared.CreateNew text followed by "Plan (Fabric)...".
                    if (subTypeNames != null && subTypeNames.Any())
                    {
                        foreach (var sub in subTypeNames)
                        {
                            this.createNewContextMenu.Items.Add(new MenuItem
                            {
                                Header = $"{Shared.CreateNew} {typeName} ({sub})...",
                                Command = ResonanceCommands.CreateAndLinkNewStorageItem,
                                CommandParameter = typeName + ":" + sub,
                                CommandTarget = this,
                                Icon = new Image
                                {
                                    Source = new BitmapImage(new Uri("/PelneRex.Client;component/images/add_blue_64.png", UriKind.RelativeOrAbsolute)),
                                    Height = 20
                                },
                            });
                        }
                    }
                    else
                    {
                        // Without sub-types, one entry is added whose command parameter is the
                        // bare type name.
                        this.createNewContextMenu.Items.Add(new MenuItem
                        {
                            Header = Shared.CreateNew + " " + typeName + "...",
                            Command = ResonanceCommands.CreateAndLinkNewStorageItem,
                            CommandParameter = typeName,
                            CommandTarget = this,
                            Icon = new Image
                            {
                                Source = new BitmapImage(new Uri("/PelneRex.Client;component/images/add_blue_64.png", UriKind.RelativeOrAbsolute)),
                                Height = 20
                            },
                        });
                    }
                }

                // Checked separately from create-and-link support, so a type can contribute only
                // placeholder entries. Each option object itself becomes the command parameter.
                if (this.AllowCreateNewPlaceholders == true)
                {
                    var typeInfo = ClientPlugins.GetFileTypeUIInfo(typeName);
                    if (typeInfo != null &&
                        typeInfo.IsCreatePlaceholderSupported == true &&
                        typeInfo.PlaceholderOptions != null &&
                        typeInfo.PlaceholderOptions.Any())
                    {
                        foreach (var option in typeInfo.PlaceholderOptions)
                        {
                            this.createNewContextMenu.Items.Add(new MenuItem
                            {
                                Header = option.Title,
                                Command = ResonanceCommands.CreateAndLinkPlaceholderStorageItem,
                                CommandParameter = option,
                                CommandTarget = this,
                                Icon = new Image
                                {
                                    Source = new BitmapImage(new Uri(option.Icon, UriKind.RelativeOrAbsolute)),
                                    Height = 20
                                },
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks if the given type name is currently valid.
        /// </summary>
        /// <param name="typeName">The type name to check.</param>
        /// <returns>True if the type name is valid.</returns>
        public bool IsValidTypeName(string typeName)
        {
            // Two cases. If AllowedTypeNames has entries, the name must be non-empty and appear in
            // the list (List.Contains, so case matters). Otherwise the name must equal
            // ActualAllowedTypeName. Example: with an empty list and AllowedTypeName
            // "DatabaseModeControlledRule", only "Selection Rule" passes.
            return (!string.IsNullOrEmpty(typeName) &&
                this.AllowedTypeNames != null && this.AllowedTypeNames.Any() &&
                this.AllowedTypeNames.Contains(typeName)) ||
                ((this.AllowedTypeNames == null || (this.AllowedTypeNames != null && !this.AllowedTypeNames.Any())) &&
                typeName == this.ActualAllowedTypeName);
        }

        /// <summary>
        /// Turns a storage file into its serializor object by raising RequestSerializorObjectEvent
        /// and reading back whatever a handler put in SerializorObject. It returns null when the
        /// file is restricted, when no object is supplied, when the type is not allowed, or when it
        /// is a template that is not allowed. Sub-types are not checked here; the drop paths check
        /// them before calling.
        /// </summary>
        private ISerializor? LoadSerializorObject(FileStorageItem? file)
        {
            try
            {
                // Checked before the wait cursor is shown. The finally block still resets the
                // cursor on this early return.
                if (this.RestrictedFileIDs != null && this.RestrictedFileIDs.Any())
                {
                    if (this.RestrictedFileIDs.Contains(file.ID) || this.RestrictedFileIDs.Contains(file.VersionControlID))
                    {
                        return null;
                    }
                }

                // Shows a wait cursor while handlers load the object. The finally block clears it
                // on every exit, including exceptions.
                Mouse.OverrideCursor = Cursors.Wait;

                var e = new ResonanceEvents.SerializorObjectRoutedEventArgs(ResonanceEvents.RequestSerializorObjectEvent)
                {
                    StorageItem = file
                };
                // RaiseEvent runs handlers synchronously, so e.SerializorObject is filled in, or
                // left null, by the time this returns.
                this.RaiseEvent(e);

                if (e.SerializorObject != null && this.IsValidTypeName(e.SerializorObject.TypeName))
                {
                    // The loaded object is checked again here because its own type name and
                    // template flag are tested, not the file's.
                    if (this.AllowFileTemplates || (!this.AllowFileTemplates && !e.SerializorObject.IsFileTemplate))
                    {
                        return e.SerializorObject;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                // Load failures are wrapped and rethrown. The drop and link-click callers catch
                // and report them.
                throw ControlPelneRexException.FailedToLoadTheSerializorObjectFromTheFile(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Sets the chosen item to the given item, possibly with cancellation by other classes before it occurs.
        /// </summary>
        /// <param name="newItem">The new item being chosen.</param>
        /// <returns>True if the chosen item is set to this new value.</returns>
        public bool SetChosenItem(ISerializor? newItem)
        {
            // Restriction checks apply only to a non-null item, so clearing always reaches the
            // BeforeChosenItemChanged event. Example: with RestrictedFileIDs holding G, an item
            // whose ID is G, or whose VersionControlID is G, returns false before any event is
            // raised.
            if (newItem != null)
            {
                if (this.RestrictedFileIDs != null && this.RestrictedFileIDs.Any())
                {
                    if (this.RestrictedFileIDs.Contains(newItem.ID) ||
                        (newItem.VersionControlID.HasValue && this.RestrictedFileIDs.Contains(newItem.VersionControlID.Value)))
                    {
                        return false;
                    }
                }
            }

            // The event args carry the new object. Its ID and storage item are added only when it
            // is not null, so a clear arrives with those left unset.
            var e = new ResonanceEvents.CancelSerializorObjectRoutedEventArgs(SerializorChooser.BeforeChosenItemChangedEvent)
            {
                SerializorObject = newItem
            };
            if (newItem != null)
            {
                e.ID = newItem.ID;
                e.StorageItem = newItem.StorageItem;
            }
            // Handlers run synchronously and can set Cancel. If they do, ChosenItem and the recent
            // items stay as they were and the method returns false.
            this.RaiseEvent(e);
            if (!e.Cancel)
            {
                // SetCurrentValue, unlike SetValue, keeps any binding on ChosenItem, so the
                // default two-way binding pushes the new item to its source.
                SetCurrentValue(SerializorChooser.ChosenItemProperty, newItem);
                if (newItem != null && newItem.StorageItem != null)
                {
                    // Only accepted items backed by storage enter the session's recent items,
                    // which browseButton_Click later draws on.
                    ClientSessionHelper.CurrentSession.RecentItems.Add(newItem.StorageItem);
                }
                // True means the change was not cancelled. Choosing the same item again also
                // returns true and adds it to the recent items again, though no change callback
                // fires.
                return true;
            }
            return false;
        }

        // Drag events.
        private void TextBox_PreviewDragLeave(object sender, DragEventArgs e)
        {
            // Hides the highlight that TextBox_PreviewDragOver shows for acceptable data.
            this.dropRectangle.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Handles two kinds of drop data. A FileStorageItem is loaded through
        /// LoadSerializorObject; a serializor carried directly in the data object is chosen as it
        /// is.
        /// </summary>
        private void TextBox_PreviewDrop(object sender, DragEventArgs e)
        {
            try
            {
                this.dropRectangle.Visibility = Visibility.Collapsed;

                if (e.Data!.GetDataPresent(typeof(FileStorageItem)))
                {
                    var file = e.Data.GetData(typeof(FileStorageItem)) as FileStorageItem;
                    // Same acceptance test as TextBox_PreviewDragOver, so only drops that showed
                    // the highlight go on to be loaded.
                    if (this.IsValidTypeName(file.TypeName) &&
                        (this.AllowFileTemplates || (!this.AllowFileTemplates && !file.IsFileTemplate)) &&
                        (this.AllowedSubTypeNames == null ||
                        (this.AllowedSubTypeNames != null && !this.AllowedSubTypeNames.Any()) ||
                        (this.AllowedSubTypeNames != null && this.AllowedSubTypeNames.Contains(file.SubTypeName))))
                    {
                        ISerializor? serializor;

                        // Files typed "Selection Rule" follow Mode. StaticOnly chooses the object
                        // returned by rule.Copy(), DynamicOnly chooses the loaded object itself,
                        // and StaticOrDynamic defers the choice to the dropDownMenu.
                        if (file.TypeName is "Selection Rule")
                        {
                            switch (this.Mode)
                            {
                                case SerializorChooserMode.StaticOnly:
                                    serializor = this.LoadSerializorObject(file);
                                    // In StaticOnly mode, a loaded object that is not a
                                    // SelectionRule is not chosen.
                                    if (serializor is SelectionRule rule)
                                    {
                                        serializor = (SelectionRule)rule.Copy();
                                        this.SetChosenItem(serializor);
                                    }
                                    break;
                                case SerializorChooserMode.DynamicOnly:
                                    serializor = this.LoadSerializorObject(file);
                                    if (serializor != null)
                                    {
                                        this.SetChosenItem(serializor);
                                    }
                                    break;
                                case SerializorChooserMode.StaticOrDynamic:
                                    // The ResourceDictionary indexer returns null for a missing
                                    // key, so the check below skips the menu when the resource is
                                    // absent.
                                    var contextMenu = (ContextMenu)this.Resources["dropDownMenu"];
                                    if (contextMenu != null)
                                    {
                                        // Stored before the menu opens, because the link handlers
                                        // read DroppedFile only after the user clicks an entry.
                                        this.DroppedFile = file;
                                        contextMenu.IsOpen = true;
                                    }
                                    break;
                            }

                            // Marked handled even when loading gave null or the choice was
                            // cancelled, so the TextBox's own drop handling never gets the data.
                            e.Handled = true;
                        }
                        else
                        {
                            serializor = this.LoadSerializorObject(file);
                            if (serializor != null)
                            {
                                this.SetChosenItem(serializor);
                            }

                            e.Handled = true;
                        }
                    }
                }
                else if (DragDropHelper.DataObjectContainsSerializor(e.Data))
                {
                    // This object is chosen without loading. RestrictedFileIDs is still enforced
                    // inside SetChosenItem.
                    var serializor = DragDropHelper.GetSerializorObjectFromDataObject(e.Data);
                    if (this.IsValidTypeName(serializor.TypeName))
                    {
                        if (this.AllowFileTemplates || (!this.AllowFileTemplates && !serializor.IsFileTemplate))
                        {
                            if (this.AllowedSubTypeNames == null ||
                                (this.AllowedSubTypeNames != null && !this.AllowedSubTypeNames.Any()) ||
                                (this.AllowedSubTypeNames != null && this.AllowedSubTypeNames.Contains(serializor.SubTypeName)))
                            {
                                this.SetChosenItem(serializor);

                                e.Handled = true;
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
                // Clears any cursor override left behind if an exception skipped
                // LoadSerializorObject's own reset.
                Mouse.OverrideCursor = null;
            }
        }
        /// <summary>
        /// Decides the drag effect and the highlight using the same tests as the drop handler.
        /// Handled is set on every path, so the TextBox never applies its own text drag behaviour.
        /// </summary>
        private void TextBox_PreviewDragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                {
                    var file = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                    if (this.IsValidTypeName(file.TypeName) &&
                        (this.AllowFileTemplates || (!this.AllowFileTemplates && !file.IsFileTemplate)) &&
                        (this.AllowedSubTypeNames == null ||
                        (this.AllowedSubTypeNames != null && !this.AllowedSubTypeNames.Any()) ||
                        (this.AllowedSubTypeNames != null && this.AllowedSubTypeNames.Contains(file.SubTypeName))))
                    {
                        this.dropRectangle.Visibility = Visibility.Visible;
                        // Storage files offer Copy only; serializor data objects below offer Copy
                        // or Link.
                        e.Effects = DragDropEffects.Copy;
                        e.Handled = true;
                        return;
                    }
                }
                else if (DragDropHelper.DataObjectContainsSerializor(e.Data))
                {
                    var serializor = DragDropHelper.GetSerializorObjectFromDataObject(e.Data);
                    if (this.IsValidTypeName(serializor.TypeName))
                    {
                        if (this.AllowFileTemplates || (!this.AllowFileTemplates && !serializor.IsFileTemplate))
                        {
                            if (this.AllowedSubTypeNames == null ||
                                (this.AllowedSubTypeNames != null && !this.AllowedSubTypeNames.Any()) ||
                                (this.AllowedSubTypeNames != null && this.AllowedSubTypeNames.Contains(serializor.SubTypeName)))
                            {
                                this.dropRectangle.Visibility = Visibility.Visible;
                                e.Effects = DragDropEffects.Copy | DragDropEffects.Link;
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }

                // Data that fails every test, or that has neither format, shows the no-drop cursor
                // and hides the highlight.
                this.dropRectangle.Visibility = Visibility.Collapsed;
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        // Button actions.
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // CanExecute starts false, so Clear stays disabled unless both tests pass. For Open,
            // the same args are re-raised on the logical parent, letting the parent's bindings
            // decide; with no FrameworkElement parent, Open stays disabled.
            try
            {
                if (e.Command == ResonanceCommands.ClearSerializorObject)
                {
                    if (this.ChosenItem != null && this.AllowClear)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.OpenSerializorObject)
                {
                    if (this.Parent is FrameworkElement)
                    {
                        (this.Parent as FrameworkElement).RaiseEvent(e);
                    }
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
                if (e.Command == ResonanceCommands.ClearSerializorObject)
                {
                    // Clearing goes through SetChosenItem, so a BeforeChosenItemChanged handler
                    // can cancel it. When it is not cancelled, ChosenItemCleared follows.
                    this.SetChosenItem(null);
                }
                else if (e.Command == ResonanceCommands.OpenSerializorObject)
                {
                    if (this.Parent is FrameworkElement)
                    {
                        if (this.IsActualVersionLoadedInTab == true)
                        {
                            var param = new Dictionary<string, object>
                            {
                                { "useActualObject", true },
                            };
                            // Executes Open afresh, targeted at the parent, with the chosen item
                            // and useActualObject set to true, instead of forwarding the original
                            // event.
                            ResonanceCommands.OpenSerializorObject.Execute(new SerializorObjectParam
                            {
                                SerializorObject = this.ChosenItem,
                                Parameters = param
                            }, this.Parent as FrameworkElement);
                        }
                        else
                        {
                            (this.Parent as FrameworkElement).RaiseEvent(e);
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
        /// The dynamic option from the StaticOrDynamic drop menu: loads DroppedFile and chooses the
        /// loaded object as it is, like DynamicOnly mode.
        /// </summary>
        private void CreateDynamicLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.DroppedFile != null)
                {
                    var serializor = this.LoadSerializorObject(this.DroppedFile);
                    if (serializor != null)
                    {
                        this.SetChosenItem(serializor);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// The static option: chooses the object returned by rule.Copy(), and only when the loaded
        /// object is a SelectionRule, like StaticOnly mode.
        /// </summary>
        private void CreateStaticLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.DroppedFile != null)
                {
                    var serializor = this.LoadSerializorObject(this.DroppedFile);
                    if (serializor is SelectionRule rule)
                    {
                        serializor = (SelectionRule)rule.Copy();
                        this.SetChosenItem(serializor);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// When a context menu becomes visible, it is anchored to mainGrid if the chooser is
        /// read-only and to browseButton otherwise, and focus moves to that element.
        /// </summary>
        private void contextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool && (bool)e.NewValue)
                {
                    var contextMenu = (ContextMenu)sender;
                    if (this.IsReadOnly)
                    {
                        contextMenu.PlacementTarget = this.mainGrid;
                        this.mainGrid.Focus();
                    }
                    else
                    {
                        contextMenu.PlacementTarget = this.browseButton;
                        this.browseButton.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// Opens the create-new menu on an ordinary click, anchored under the button.
        /// UpdateCreateNewContextMenu fills it.
        /// </summary>
        private void createNewButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.createNewButton.ContextMenu.PlacementTarget = this.createNewButton;
                this.createNewButton.ContextMenu.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// Gathers the session's recent files that pass the type, sub-type and template filters,
        /// leaving out the current item by VersionControlID, newest DateAdded first. If any remain,
        /// the popup lists them; otherwise the full ChooseSerializorObject command runs. Example:
        /// if the only matching recent file is the item already chosen, the list is empty and the
        /// full chooser opens.
        /// </summary>
        private void browseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<FileRecentItem> filteredItems;
                if (this.AllowedTypeNames != null && this.AllowedTypeNames.Any())
                {
                    filteredItems = ClientSessionHelper.CurrentSession.RecentItems.FileRecentItems
                        .Where(recentItem =>
                            this.AllowedTypeNames.Contains(recentItem.TypeName) &&
                            (this.ChosenItem == null || (this.ChosenItem != null && recentItem.VersionControlID != this.ChosenItem.VersionControlID)) &&
                            (this.AllowedSubTypeNames == null ||
                            (this.AllowedSubTypeNames != null && !this.AllowedSubTypeNames.Any()) ||
                            (this.AllowedSubTypeNames != null && this.AllowedSubTypeNames.Any() && this.AllowedSubTypeNames.Contains(recentItem.SubTypeName))) &&
                            (this.AllowFileTemplates || (!this.AllowFileTemplates && !recentItem.IsFileTemplate)))
                        .OrderByDescending(recentItem => recentItem.DateAdded)
                        .ToList();
                }
                else
                {
                    // Here the type name is compared ignoring case. When ActualAllowedTypeName is
                    // null, Equals returns false for every item, so nothing is listed and the full
                    // chooser opens.
                    filteredItems = ClientSessionHelper.CurrentSession.RecentItems.FileRecentItems
                        .Where(recentItem =>
                            recentItem.TypeName.Equals(this.ActualAllowedTypeName, StringComparison.InvariantCultureIgnoreCase) &&
                            (this.ChosenItem == null || (this.ChosenItem != null && recentItem.VersionControlID != this.ChosenItem.VersionControlID)) &&
                            (this.AllowedSubTypeNames == null ||
                            (this.AllowedSubTypeNames != null && !this.AllowedSubTypeNames.Any()) ||
                            (this.AllowedSubTypeNames != null && this.AllowedSubTypeNames.Any() && this.AllowedSubTypeNames.Contains(recentItem.SubTypeName))) &&
                            (this.AllowFileTemplates || (!this.AllowFileTemplates && !recentItem.IsFileTemplate)))
                        .OrderByDescending(recentItem => recentItem.DateAdded)
                        .ToList();
                }
                if (this.RestrictedFileIDs != null && this.RestrictedFileIDs.Any())
                {
                    // Restrictions are applied after the type filters, dropping items whose FileID
                    // or VersionControlID is in the list.
                    filteredItems = filteredItems.Where(r => !this.RestrictedFileIDs.Contains(r.FileID) && !this.RestrictedFileIDs.Contains(r.VersionControlID)).ToList();
                }
                if (filteredItems.Any())
                {
                    this.recentItemsListBox.ItemsSource = filteredItems;

                    this.recentItemsPopup.IsOpen = true;
                }
                else
                {
                    ResonanceCommands.ChooseSerializorObject.Execute(this, this);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// The DataContext of the clicked element resolves to its FileRecentItem wherever inside
        /// the item template the click lands. The file is loaded by FileID through
        /// StorageItemHelper, not through LoadSerializorObject, since the list was already filtered
        /// by type.
        /// </summary>
        private void recentItemsListBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement element)
                {
                    if (element.DataContext is FileRecentItem recentFile)
                    {
                        if (this.RestrictedFileIDs != null && this.RestrictedFileIDs.Any())
                        {
                            if (this.RestrictedFileIDs.Contains(recentFile.FileID) || this.RestrictedFileIDs.Contains(recentFile.VersionControlID))
                            {
                                return;
                            }
                        }

                        Mouse.OverrideCursor = Cursors.Wait;

                        var item = StorageItemHelper.LoadSerializorObject(ClientSessionHelper.CurrentSession, recentFile.FileID);
                        // The popup closes only when an item loaded and SetChosenItem accepted it;
                        // a cancelled choice leaves the popup open.
                        if (item != null && this.SetChosenItem(item))
                        {
                            this.recentItemsPopup.IsOpen = false;

                            // Focus is posted to the dispatcher so it runs after the popup closes
                            // and the mouse-up finishes, and that later processing does not take
                            // focus back.
                            Application.Current.Dispatcher.BeginInvoke((ThreadStart)(() =>
                            {
                                this.mainGrid.Focus();
                            }));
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
        private void recentItemsBrowseButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Inside a tree view, this opens the full chooser at once and marks the event
                // handled, so the click goes no further.
                if (this.IsHostedWithinTreeView)
                {
                    if (ResonanceCommands.ChooseSerializorObject.CanExecute(this, this))
                    {
                        ResonanceCommands.ChooseSerializorObject.Execute(this, this);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Used here only by OnAllowedTypeNameChanged to announce ActualAllowedTypeName, which has
        /// no dependency property to raise change notifications for it.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore CS8705
