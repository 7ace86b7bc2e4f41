/*
 * A WPF user control for picking one file or folder storage item. The choice is exposed both as an
 * object (ChosenStorageItem) and as its Guid (ChosenStorageItemID); both bind two-way by default,
 * and each one's change callback keeps the other in step. The control never loads items itself: it
 * raises bubbling routed requests (item by ID, serializor object), and an ancestor must handle
 * them and fill in the result. Within this class the chosen item is always set through
 * SetChosenItem, which first raises a cancellable BeforeChosenStorageItemChanged event and may
 * record files in the session's recent items. Browsing, drag-and-drop and a create-new menu built
 * from the dialog file type properties are the ways a user changes the choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Threading;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Serialization;
using System.Windows.Media.Imaging;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Client.Globalization;
using PelneRex.Shared;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for StorageItemChooser.xaml
    /// </summary>
    public partial class StorageItemChooser 
        : UserControl
        , INotifyPropertyChanged
    {
        /// <summary>
        /// Bubbling event raised by SetChosenItem before the chosen item is replaced. A handler
        /// that sets Cancel on the args leaves ChosenStorageItem untouched and makes SetChosenItem
        /// return false.
        /// </summary>
        public static readonly RoutedEvent BeforeChosenStorageItemChangedEvent = EventManager.RegisterRoutedEvent("BeforeChosenStorageItemChanged", RoutingStrategy.Bubble, typeof(ResonanceEvents.CancelStorageItemRoutedEventHandler), typeof(StorageItemChooser));

        public StorageItemChooser()
        {
            this.InitializeComponent();
            // A fresh list per instance, because a mutable default placed in the registered
            // metadata would be shared by every instance; the metadata default stays null. This
            // also runs OnDialogFileTypeChanged after InitializeComponent, and
            // UpdateCreateNewContextMenu does nothing while its menu field is still null.
            this.SetCurrentValue(DialogFileTypesProperty, new StringList());
            // Equal to the metadata default of 20.0; being a current value rather than a local
            // one, it yields to any local value or binding the consumer sets later.
            this.SetCurrentValue(IconSizeProperty, 20.0);
        }

        // DialogTitle

        public string DialogTitle { get; set; }

        // BeforeChosenStorageItemChanged

        public event ResonanceEvents.CancelStorageItemRoutedEventHandler BeforeChosenStorageItemChanged
        {
            // The CLR event is only a wrapper over the routed event, so handlers also receive
            // instances that bubble up from descendants.
            add { AddHandler(BeforeChosenStorageItemChangedEvent, value); }
            remove { RemoveHandler(BeforeChosenStorageItemChangedEvent, value); }
        }

        // IconSize

        public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.Register(
                nameof(IconSize),
                typeof(double),
                typeof(StorageItemChooser),
                new PropertyMetadata(20.0));

        public double IconSize
        {
            get
            {
                return (double)this.GetValue(IconSizeProperty);
            }
            set
            {
                this.SetValue(IconSizeProperty, value);
            }
        }

        // Mode

        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register(
                nameof(Mode),
                typeof(StorageItemChooserMode),
                typeof(StorageItemChooser),
                new PropertyMetadata(StorageItemChooserMode.File));

        /// <summary>
        /// Folder mode makes browse run ChooseFolder and tells ID lookups that a folder is
        /// expected. Drag-and-drop only accepts items in File mode.
        /// </summary>
        public StorageItemChooserMode Mode
        {
            get => (StorageItemChooserMode)this.GetValue(ModeProperty);
            set => SetValue(ModeProperty, value);
        }

        // DialogFileType

        public static readonly DependencyProperty DialogFileTypeProperty =
            DependencyProperty.Register(
                nameof(DialogFileType),
                typeof(string),
                typeof(StorageItemChooser),
                new PropertyMetadata(null, OnDialogFileTypeChanged));

        /// <summary>
        /// Used when DialogFileTypes is null or empty. Drag-and-drop compares it to the item's
        /// TypeName with ordinal equality, while the recent-items filter compares
        /// case-insensitively.
        /// </summary>
        public string DialogFileType
        {
            get => (string)this.GetValue(DialogFileTypeProperty);
            set => SetValue(DialogFileTypeProperty, value);
        }

        // DialogFileTypes

        public static readonly DependencyProperty DialogFileTypesProperty =
            DependencyProperty.Register(
                nameof(DialogFileTypes),
                typeof(StringList),
                typeof(StorageItemChooser),
                new UIPropertyMetadata(null, OnDialogFileTypeChanged));

        /// <summary>
        /// When non-empty, this list wins over DialogFileType for ActualDialogFileType, the
        /// create-new menu and recent-item filtering. The change callback fires only when a
        /// different list instance is assigned, not when entries are added to the current list.
        /// </summary>
        public StringList DialogFileTypes
        {
            get => (StringList)this.GetValue(DialogFileTypesProperty);
            set => SetValue(DialogFileTypesProperty, value);
        }

        /// <summary>
        /// Shared change callback for DialogFileType, DialogFileTypes, RequiredSubFileType and
        /// SuppressPlaceholderCategories. It rebuilds the create-new menu. It then raises
        /// PropertyChanged for ActualDialogFileType, which is a computed CLR property with no
        /// dependency property of its own to notify bindings. UpdateCreateNewContextMenu rethrows
        /// its failures wrapped, so they are caught here and reported through the UI handler
        /// instead of escaping the property system.
        /// </summary>
        private static void OnDialogFileTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var _this = sender as StorageItemChooser;
                if (_this != null)
                {
                    _this.UpdateCreateNewContextMenu();
                    _this.RaisePropertyChanged(nameof(_this.ActualDialogFileType));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        // RequiredSubFileType

        public static readonly DependencyProperty RequiredSubFileTypeProperty =
            DependencyProperty.Register(
                nameof(RequiredSubFileType),
                typeof(string),
                typeof(StorageItemChooser),
                new PropertyMetadata(null, OnDialogFileTypeChanged));

        /// <summary>
        /// When set, create-new entries carry a "type:subtype" parameter and drops need an exact
        /// SubTypeName match. Recent items need a case-insensitive match, but only in the
        /// DialogFileTypes branch of browseButton_Click.
        /// </summary>
        public string RequiredSubFileType
        {
            get => (string)this.GetValue(RequiredSubFileTypeProperty);
            set => SetValue(RequiredSubFileTypeProperty, value);
        }

        // ActualDialogFileType

        public string ActualDialogFileType
        {
            get
            {
                // Example: DialogFileTypes {"A","B"} with DialogFileType "C" gives "A"; an empty
                // or null list gives "C".
                if (DialogFileTypes != null && DialogFileTypes.Any())
                {
                    return DialogFileTypes.FirstOrDefault();
                }
                return DialogFileType;
            }
        }

        // IsReadOnly

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(
                nameof(IsReadOnly),
                typeof(bool),
                typeof(StorageItemChooser),
                new PropertyMetadata(false));

        /// <summary>
        /// In this code-behind it is read only by the clear command's CanExecute.
        /// </summary>
        public bool IsReadOnly
        {
            get => (bool)this.GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        // AllowClear

        public static readonly DependencyProperty AllowClearProperty =
            DependencyProperty.Register(
                nameof(AllowClear),
                typeof(bool),
                typeof(StorageItemChooser),
                new UIPropertyMetadata(true));

        /// <summary>
        /// Read together with IsReadOnly in CommandBinding_CanExecute; when false, the clear
        /// command stays disabled.
        /// </summary>
        public bool AllowClear
        {
            get => (bool)this.GetValue(AllowClearProperty);
            set => SetValue(AllowClearProperty, value);
        }

        // AllowCreateNew

        public static readonly DependencyProperty AllowCreateNewProperty =
            DependencyProperty.Register(
                nameof(AllowCreateNew),
                typeof(bool),
                typeof(StorageItemChooser),
                new UIPropertyMetadata(true));

        /// <summary>
        /// UpdateCreateNewContextMenu switches this to false when file types were supplied but no
        /// menu entries resulted from them.
        /// </summary>
        public bool AllowCreateNew
        {
            get => (bool)this.GetValue(AllowCreateNewProperty);
            set => SetValue(AllowCreateNewProperty, value);
        }

        // InfoText

        public static readonly DependencyProperty InfoTextProperty =
            DependencyProperty.Register(
                nameof(InfoText),
                typeof(string),
                typeof(StorageItemChooser),
                new PropertyMetadata(PelneRex.Client.Globalization.Shared.File, OnInfoTextChanged));

        /// <summary>
        /// The default text comes from the shared globalization resources. Each change raises
        /// InfoTextChangedEvent with the old and new strings.
        /// </summary>
        public string InfoText
        {
            get => (string)this.GetValue(InfoTextProperty);
            set => SetValue(InfoTextProperty, value);
        }

        /// <summary>
        /// Bubbling notification carrying the previous and new InfoText values, so ancestors can
        /// react without binding to the property.
        /// </summary>
        public static readonly RoutedEvent InfoTextChangedEvent = EventManager.RegisterRoutedEvent("InfoTextChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<string>), typeof(StorageItemChooser));

        /// <summary>
        /// Wraps the property change in a routed event and raises it from the control.
        /// </summary>
        private static void OnInfoTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var control = obj as StorageItemChooser;
                control.RaiseEvent(new RoutedPropertyChangedEventArgs<string>((string)args.OldValue, (string)args.NewValue, InfoTextChangedEvent));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        // OnlyAllowWriteableFolders

        public static readonly DependencyProperty OnlyAllowWriteableFoldersProperty =
            DependencyProperty.Register(
                nameof(OnlyAllowWriteableFolders),
                typeof(bool),
                typeof(StorageItemChooser),
                new UIPropertyMetadata(false));

        public bool OnlyAllowWriteableFolders
        {
            get => (bool)this.GetValue(OnlyAllowWriteableFoldersProperty);
            set => SetValue(OnlyAllowWriteableFoldersProperty, value);
        }

        // AllowOpenInTab

        public static readonly DependencyProperty AllowOpenInTabProperty =
            DependencyProperty.Register(
                nameof(AllowOpenInTab),
                typeof(bool),
                typeof(StorageItemChooser),
                new PropertyMetadata(false, OnAllowOpenInTabChanged));

        /// <summary>
        /// Each change raises AllowOpenInTabChangedEvent with the old and new values.
        /// </summary>
        public bool AllowOpenInTab
        {
            get => (bool)this.GetValue(AllowOpenInTabProperty);
            set => SetValue(AllowOpenInTabProperty, value);
        }

        public static readonly RoutedEvent AllowOpenInTabChangedEvent = EventManager.RegisterRoutedEvent("AllowOpenInTabChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<bool>), typeof(StorageItemChooser));

        /// <summary>
        /// Raises the bubbling AllowOpenInTabChangedEvent from the element whose property changed.
        /// </summary>
        private static void OnAllowOpenInTabChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var control = obj as FrameworkElement;
                control.RaiseEvent(new RoutedPropertyChangedEventArgs<bool>((bool)args.OldValue, (bool)args.NewValue, AllowOpenInTabChangedEvent));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        // AllowOpenFileLocation

        public static readonly DependencyProperty AllowOpenFileLocationProperty =
            DependencyProperty.Register(
                nameof(AllowOpenFileLocation),
                typeof(bool),
                typeof(StorageItemChooser),
                new PropertyMetadata(false));

        public bool AllowOpenFileLocation
        {
            get => (bool)this.GetValue(AllowOpenFileLocationProperty);
            set => SetValue(AllowOpenFileLocationProperty, value);
        }

        // AllowPopout

        public static readonly DependencyProperty AllowPopoutProperty =
            DependencyProperty.Register(
                nameof(AllowPopout),
                typeof(bool),
                typeof(StorageItemChooser),
                new PropertyMetadata(true));

        public bool AllowPopout
        {
            get => (bool)this.GetValue(AllowPopoutProperty);
            set => SetValue(AllowPopoutProperty, value);
        }

        // ChosenStorageItem

        public static readonly RoutedEvent ChosenStorageItemChangedEvent = EventManager.RegisterRoutedEvent("ChosenStorageItemChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<IStorageItem>), typeof(StorageItemChooser));

        /// <summary>
        /// Raised by OnChosenStorageItemChanged after the ID and approval details are updated. It
        /// fires for any change of ChosenStorageItem, including ones that arrive through a binding.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<IStorageItem> ChosenStorageItemChanged
        {
            add { AddHandler(ChosenStorageItemChangedEvent, value); }
            remove { RemoveHandler(ChosenStorageItemChangedEvent, value); }
        }

        /// <summary>
        /// Binds two-way by default, so a plain binding writes the user's choice back to its source
        /// without Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty ChosenStorageItemProperty =
            DependencyProperty.Register(
                nameof(ChosenStorageItem),
                typeof(IStorageItem),
                typeof(StorageItemChooser),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnChosenStorageItemChanged));

        public IStorageItem ChosenStorageItem
        {
            get => (IStorageItem)this.GetValue(ChosenStorageItemProperty);
            set => SetValue(ChosenStorageItemProperty, value);
        }

        /// <summary>
        /// Keeps ChosenStorageItemID and ApprovalDetails in step with the new item, clears
        /// IsItemMissing and then raises ChosenStorageItemChanged. Setting the ID re-enters
        /// OnChosenStorageItemIDChanged. That callback first nulls ApprovalDetails but finds the ID
        /// already matches the chosen item, so it does no lookup; this is why ApprovalDetails is
        /// assigned after the ID here.
        /// </summary>
        private static void OnChosenStorageItemChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var _this = obj as StorageItemChooser;
                // A new assignment cancels any earlier "missing" state. Callers that want the flag
                // set true must set it after SetChosenItem returns.
                _this.SetCurrentValue(IsItemMissingProperty, false);
                if (args.NewValue != null)
                {
                    if (args.NewValue is IStorageItem newStorageItem)
                    {
                        _this.SetCurrentValue(ChosenStorageItemIDProperty, newStorageItem.ID);
                        if (args.NewValue is FileStorageItem file)
                        {
                            // Approval details exist only for files. The registered file type
                            // approvers compute them from the file item.
                            _this.ApprovalDetails = ClientPlugins.FileTypeApprovers.GetApprovalDetails(file);
                        }
                        else
                        {
                            _this.ApprovalDetails = null;
                        }

                    }
                }
                else
                {
                    // Clearing the ID re-enters OnChosenStorageItemIDChanged, whose else branch
                    // calls SetChosenItem(null). As the property already holds null, that only
                    // raises BeforeChosenStorageItemChanged once more.
                    _this.SetCurrentValue(ChosenStorageItemIDProperty, null);
                    _this.ApprovalDetails = null;
                }
                // Raised last, so handlers see the ID and approval details already matching the
                // new item.
                _this.RaiseEvent(new RoutedPropertyChangedEventArgs<IStorageItem>((IStorageItem)args.OldValue, (IStorageItem)args.NewValue, ChosenStorageItemChangedEvent));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        // ChosenStorageItemID

        public Guid? ChosenStorageItemID
        {
            get => (Guid?)this.GetValue(ChosenStorageItemIDProperty);
            set => SetValue(ChosenStorageItemIDProperty, value);
        }

        /// <summary>
        /// Lets a view model bind only a Guid; the change callback resolves it to an item through a
        /// routed request.
        /// </summary>
        public static readonly DependencyProperty ChosenStorageItemIDProperty =
            DependencyProperty.Register(
                nameof(ChosenStorageItemID),
                typeof(Guid?),
                typeof(StorageItemChooser),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnChosenStorageItemIDChanged));

        /// <summary>
        /// Resolves a newly assigned ID into an item and assigns it through SetChosenItem, so the
        /// Before event and recent-items rules apply. A null ID clears the item. An item that is
        /// not found, or a lookup that throws, clears the item and marks it missing. External items
        /// rejected by the AllowExternal flags clear the item without marking it missing.
        /// </summary>
        private static void OnChosenStorageItemIDChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var _this = obj as StorageItemChooser;
                _this.ApprovalDetails = null;
                // A boxed Guid? is either null or a boxed Guid, so once past the null check this
                // test passes for every value the property can hold.
                if (args.NewValue != null &&
                    args.NewValue is Guid?)
                {
                    var itemID = (Guid?)args.NewValue;
                    // A lookup runs only when no item is chosen or the chosen item's ID differs.
                    // Example: OnChosenStorageItemChanged sets the ID to item.ID, the IDs match
                    // and nothing is requested, which stops the two callbacks from looping.
                    if (itemID.HasValue &&
                        (_this.ChosenStorageItem == null ||
                        (_this.ChosenStorageItem != null && _this.ChosenStorageItem.ID != itemID.Value)))
                    {
                        try
                        {
                            // The request is handled synchronously by an ancestor, so the wait
                            // cursor covers the lookup; the finally block always restores it,
                            // including on the early returns.
                            Mouse.OverrideCursor = Cursors.Wait;
                            _this.SetCurrentValue(IsItemMissingProperty, false);
                            // If no ancestor handles this request, StorageItem stays null and the
                            // item is treated as missing.
                            var request = new ResonanceEvents.StorageItemRoutedEventArgs(ResonanceEvents.RequestStorageItemEvent)
                            {
                                StorageItemID = itemID.Value,
                                IsFolderStorageItem = _this.Mode == StorageItemChooserMode.Folder
                            };
                            _this.RaiseEvent(request);
                            if (request.StorageItem != null)
                            {
                                if (request.StorageItem is FolderStorageItem folder)
                                {
                                    // External folders are rejected when AllowExternalFolders is
                                    // false. The choice is cleared and IsItemMissing stays false,
                                    // so a rejected item looks different from a missing one.
                                    if (folder.IsExternal && !_this.AllowExternalFolders)
                                    {
                                        _this.SetChosenItem(null);
                                        _this.ApprovalDetails = null;
                                        return;
                                    }
                                }
                                else if (request.StorageItem is FileStorageItem file)
                                {
                                    // The same rejection as for folders, but for external files
                                    // when AllowExternalFiles is false.
                                    if (file.IsExternal && !_this.AllowExternalFiles)
                                    {
                                        _this.SetChosenItem(null);
                                        _this.ApprovalDetails = null;
                                        return;
                                    }
                                }

                                // A handler of BeforeChosenStorageItemChanged may cancel the
                                // change; approval details are recomputed only when the item was
                                // accepted.
                                if (_this.SetChosenItem(request.StorageItem))
                                {
                                    if (request.StorageItem is FileStorageItem)
                                    {
                                        _this.ApprovalDetails = ClientPlugins.FileTypeApprovers.GetApprovalDetails((FileStorageItem)request.StorageItem);
                                    }
                                    else
                                    {
                                        _this.ApprovalDetails = null;
                                    }
                                }
                            }
                            else
                            {
                                // IsItemMissing is set after SetChosenItem because clearing a
                                // previously chosen item runs OnChosenStorageItemChanged, which
                                // resets the flag to false.
                                if (_this.SetChosenItem(null))
                                {
                                    _this.SetCurrentValue(IsItemMissingProperty, true);
                                    _this.ApprovalDetails = null;
                                }
                            }
                        }
                        catch
                        {
                            if (_this.SetChosenItem(null))
                            {
                                _this.SetCurrentValue(IsItemMissingProperty, true);
                                _this.ApprovalDetails = null;
                            }
                        }
                        finally
                        {
                            Mouse.OverrideCursor = null;
                        }
                    }
                }
                else
                {
                    // Reached when the ID is cleared. It removes the chosen item, still subject to
                    // cancellation by BeforeChosenStorageItemChanged.
                    if (_this.SetChosenItem(null))
                    {
                        _this.ApprovalDetails = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        // AreButtonsAlwaysVisible

        public static readonly DependencyProperty AreButtonsAlwaysVisibleProperty =
            DependencyProperty.Register(
                nameof(AreButtonsAlwaysVisible),
                typeof(bool),
                typeof(StorageItemChooser),
                new FrameworkPropertyMetadata(false));

        public bool AreButtonsAlwaysVisible
        {
            get => (bool)this.GetValue(AreButtonsAlwaysVisibleProperty);
            set => SetValue(AreButtonsAlwaysVisibleProperty, value);
        }

        // SuppressPlaceholderCategories

        public static readonly DependencyProperty SuppressPlaceholderCategoriesProperty =
            DependencyProperty.Register(
                nameof(SuppressPlaceholderCategories),
                typeof(string),
                typeof(StorageItemChooser),
                new PropertyMetadata(null, OnDialogFileTypeChanged));

        /// <summary>
        /// A comma-separated list of placeholder categories to hide from the create-new menu. Each
        /// entry is trimmed and lowercased, so " Draft, Archive" suppresses "draft" and "archive"
        /// in any letter case.
        /// </summary>
        public string SuppressPlaceholderCategories
        {
            get => (string)this.GetValue(SuppressPlaceholderCategoriesProperty);
            set => SetValue(SuppressPlaceholderCategoriesProperty, value);
        }

        // CustomChosenItemName

        public static readonly DependencyProperty CustomChosenItemNameProperty =
            DependencyProperty.Register(
                nameof(CustomChosenItemName),
                typeof(string),
                typeof(StorageItemChooser),
                new PropertyMetadata(null));

        public string CustomChosenItemName
        {
            get => (string)this.GetValue(CustomChosenItemNameProperty);
            set => SetValue(CustomChosenItemNameProperty, value);
        }

        // ShowIconOnly

        public static readonly DependencyProperty ShowIconOnlyProperty =
            DependencyProperty.Register(
                nameof(ShowIconOnly),
                typeof(bool),
                typeof(StorageItemChooser),
                new FrameworkPropertyMetadata(false));

        public bool ShowIconOnly
        {
            get => (bool)this.GetValue(ShowIconOnlyProperty);
            set => SetValue(ShowIconOnlyProperty, value);
        }

        // IsOnDarkBackground

        public static readonly DependencyProperty IsOnDarkBackgroundProperty =
            DependencyProperty.Register(
                nameof(IsOnDarkBackground),
                typeof(bool),
                typeof(StorageItemChooser),
                new UIPropertyMetadata(false));

        public bool IsOnDarkBackground
        {
            get => (bool)this.GetValue(IsOnDarkBackgroundProperty);
            set => SetValue(IsOnDarkBackgroundProperty, value);
        }

        // ApprovalDetails

        private static readonly DependencyPropertyKey ApprovalDetailsPropertyKey =
            DependencyProperty.RegisterReadOnly(
                nameof(ApprovalDetails),
                typeof(ApprovalDetails),
                typeof(StorageItemChooser),
                new UIPropertyMetadata(null));

        public static readonly DependencyProperty ApprovalDetailsProperty = ApprovalDetailsPropertyKey.DependencyProperty;

        /// <summary>
        /// Read-only to consumers; only this class can write it, through the private key. It holds
        /// the approvers' result for a chosen file and null otherwise.
        /// </summary>
        public ApprovalDetails ApprovalDetails
        {
            get => (ApprovalDetails)this.GetValue(ApprovalDetailsProperty);
            private set => this.SetValue(ApprovalDetailsPropertyKey, value);
        }

        // IsItemMissing

        public static readonly DependencyProperty IsItemMissingProperty =
            DependencyProperty.Register(
                nameof(IsItemMissing),
                typeof(bool),
                typeof(StorageItemChooser),
                new UIPropertyMetadata(false));

        /// <summary>
        /// True after a lookup by ID returned nothing or threw. It keeps the clear command enabled
        /// even though ChosenStorageItem is null.
        /// </summary>
        public bool IsItemMissing
        {
            get => (bool)this.GetValue(IsItemMissingProperty);
            set => SetValue(IsItemMissingProperty, value);
        }

        // AddChangesToRecentItems 

        public static readonly DependencyProperty AddChangesToRecentItemsProperty =
            DependencyProperty.Register(
                nameof(AddChangesToRecentItems),
                typeof(bool),
                typeof(StorageItemChooser),
                new PropertyMetadata(true));

        /// <summary>
        /// When true, files accepted by SetChosenItem are added to the session's recent items,
        /// unless the caller passes doNotAddToRecentItems.
        /// </summary>
        public bool AddChangesToRecentItems
        {
            get => (bool)this.GetValue(AddChangesToRecentItemsProperty);
            set => SetValue(AddChangesToRecentItemsProperty, value);
        }

        // AllowFileTemplates

        public static readonly DependencyProperty AllowFileTemplatesProperty =
            DependencyProperty.Register(
                nameof(AllowFileTemplates),
                typeof(bool),
                typeof(StorageItemChooser),
                new PropertyMetadata(false));

        /// <summary>
        /// When false, file templates are refused on drop and filtered out of the recent-items
        /// popup.
        /// </summary>
        public bool AllowFileTemplates
        {
            get => (bool)this.GetValue(AllowFileTemplatesProperty);
            set => SetValue(AllowFileTemplatesProperty, value);
        }

        // AllowViewInsights

        public static readonly DependencyProperty AllowViewInsightsProperty =
            DependencyProperty.Register(
                nameof(AllowViewInsights),
                typeof(bool),
                typeof(StorageItemChooser),
                new PropertyMetadata(true));

        public bool AllowViewInsights
        {
            get => (bool)this.GetValue(AllowViewInsightsProperty);
            set => SetValue(AllowViewInsightsProperty, value);
        }

        // AllowExternalFiles

        public static readonly DependencyProperty AllowExternalFilesProperty =
            DependencyProperty.Register(
                nameof(AllowExternalFiles),
                typeof(bool),
                typeof(StorageItemChooser),
                new PropertyMetadata(true));

        /// <summary>
        /// Checked only on the ID lookup path in OnChosenStorageItemIDChanged; SetChosenItem itself
        /// does not consult it.
        /// </summary>
        public bool AllowExternalFiles
        {
            get => (bool)this.GetValue(AllowExternalFilesProperty);
            set => SetValue(AllowExternalFilesProperty, value);
        }

        // AllowExternalFolders

        public static readonly DependencyProperty AllowExternalFoldersProperty =
            DependencyProperty.Register(
                nameof(AllowExternalFolders),
                typeof(bool),
                typeof(StorageItemChooser),
                new PropertyMetadata(true));

        /// <summary>
        /// Checked only on the ID lookup path in OnChosenStorageItemIDChanged, for folder items.
        /// </summary>
        public bool AllowExternalFolders
        {
            get => (bool)this.GetValue(AllowExternalFoldersProperty);
            set => SetValue(AllowExternalFoldersProperty, value);
        }

        /// <summary>
        /// Rebuilds the create-new menu from scratch for each supplied file type. Example:
        /// DialogFileTypes {"A"} where "A" supports neither create-and-link nor placeholders leaves
        /// the menu empty with addedItems true, so AllowCreateNew becomes false. When no file type
        /// is supplied, addedItems stays false and AllowCreateNew is left as it is.
        /// </summary>
        private void UpdateCreateNewContextMenu()
        {
            try
            {
                if (this.createNewContextMenu != null)
                {
                    this.createNewContextMenu.Items.Clear();
                    var addedItems = false;
                    // Each listed type is paired with the same RequiredSubFileType.
                    if (DialogFileTypes != null && DialogFileTypes.Any())
                    {
                        foreach (var dialogFileType in DialogFileTypes)
                        {
                            AddCreateNewMenuItem(dialogFileType, this.RequiredSubFileType);
                        }

                        addedItems = true;
                    }
                    else if (!string.IsNullOrEmpty(this.ActualDialogFileType))
                    {
                        AddCreateNewMenuItem(this.ActualDialogFileType, this.RequiredSubFileType);
                        addedItems = true;
                    }

                    if (addedItems && this.createNewContextMenu.Items.Count == 0)
                    {
                        this.SetCurrentValue(AllowCreateNewProperty, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in a control exception and rethrown;
                // OnDialogFileTypeChanged catches it.
                throw ControlPelneRexException.FailedToUpdateTheListOfOptionsUnderTheCreateNewButton(ex);
            }
        }

        /// <summary>
        /// Adds at most one create-and-link entry for the type, followed by one entry per
        /// placeholder option whose category is not suppressed. All entries target this control, so
        /// command bindings on it or its ancestors receive them.
        /// </summary>
        private void AddCreateNewMenuItem(string fileTypeName, string? subTypeName = null)
        {
            if (!string.IsNullOrEmpty(fileTypeName))
            {
                if (ClientPlugins.IsCreateAndLinkSupported(fileTypeName))
                {
                    if (!string.IsNullOrEmpty(subTypeName))
                    {
                        // With a subtype, the parameter joins type and subtype with a colon.
                        // Example: "Report" and "Summary" give "Report:Summary", with the subtype
                        // also shown in brackets in the header.
                        this.createNewContextMenu.Items.Add(new MenuItem()
                        {
                            Header = $"{PelneRex.Client.Globalization.Shared.CreateNew} {fileTypeName} ({subTypeName})...",
                            Command = ResonanceCommands.CreateAndLinkNewStorageItem,
                            CommandParameter = fileTypeName + ":" + subTypeName,
                            CommandTarget = this,
                            Icon = new Image { Source = new BitmapImage(new Uri("/PelneRex.Client;component/images/add_blue_64.png", UriKind.RelativeOrAbsolute)), Height = 20.0 }
                        });
                    }
                    else
                    {
                        this.createNewContextMenu.Items.Add(new MenuItem()
                        {
                            Header = PelneRex.Client.Globalization.Shared.CreateNew + " " + fileTypeName + "...",
                            Command = ResonanceCommands.CreateAndLinkNewStorageItem,
                            CommandParameter = fileTypeName,
                            CommandTarget = this,
                            Icon = new Image { Source = new BitmapImage(new Uri("/PelneRex.Client;component/images/add_blue_64.png", UriKind.RelativeOrAbsolute)), Height = 20.0 }
                        });
                    }
                }

                var info = ClientPlugins.GetFileTypeUIInfo(fileTypeName);
                if (info != null)
                {
                    if (info.IsCreatePlaceholderSupported)
                    {
                        if (info.PlaceholderOptions != null &&
                            info.PlaceholderOptions.Any())
                        {
                            // Stays empty when SuppressPlaceholderCategories is null or empty, so
                            // every placeholder is shown.
                            List<string> suppressedCategories = new List<string>();
                            if (!string.IsNullOrEmpty(this.SuppressPlaceholderCategories))
                            {
                                var nonNullSuppressedCategories = this.SuppressPlaceholderCategories.Split(',');
                                if (nonNullSuppressedCategories != null)
                                {
                                    suppressedCategories = nonNullSuppressedCategories.Select(category => category.Trim().ToLower()).ToList();
                                }
                            }

                            foreach (var placeholder in info.PlaceholderOptions)
                            {
                                // Placeholders with no category are always listed. Category
                                // matching is case-insensitive because both sides are lowercased.
                                if (string.IsNullOrEmpty(placeholder.Category) || 
                                    (!string.IsNullOrEmpty(placeholder.Category) && !suppressedCategories.Contains(placeholder.Category.ToLower())))
                                {
                                    // The placeholder object itself is the command parameter, and
                                    // its Icon string is used as the menu icon's image URI.
                                    this.createNewContextMenu.Items.Add(new MenuItem()
                                    {
                                        Header = placeholder.Title,
                                        Command = ResonanceCommands.CreateAndLinkPlaceholderStorageItem,
                                        CommandParameter = placeholder,
                                        CommandTarget = this,
                                        Icon = new Image { Source = new BitmapImage(new Uri(placeholder.Icon, UriKind.RelativeOrAbsolute)), Height = 20.0 }
                                    });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public entry point that loads an item by ID through the routed request and assigns it.
        /// Guid.Empty clears the choice. Unlike OnChosenStorageItemIDChanged, the request does not
        /// set IsFolderStorageItem, the AllowExternal flags are not checked and SetChosenItem's
        /// result is ignored. Failures clear the item, mark it missing and are rethrown wrapped.
        /// </summary>
        public void SetStorageItemUsingID(Guid storageItemID, bool doNotAddToRecentItems = false)
        {
            try
            {
                if (storageItemID != Guid.Empty)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    this.IsItemMissing = false;
                    var request = new ResonanceEvents.StorageItemRoutedEventArgs(ResonanceEvents.RequestStorageItemEvent)
                    {
                        StorageItemID = storageItemID
                    };
                    this.RaiseEvent(request);
                    if (request.StorageItem != null)
                    {
                        // doNotAddToRecentItems is passed through, so callers can restore a choice
                        // without touching the session's recent items.
                        this.SetChosenItem(request.StorageItem, doNotAddToRecentItems);
                    }
                    else
                    {
                        this.SetChosenItem(null);
                        // Set after SetChosenItem because clearing an existing item runs
                        // OnChosenStorageItemChanged, which resets the flag.
                        this.SetCurrentValue(IsItemMissingProperty, true);
                    }
                }
                else
                {
                    this.SetChosenItem(null);
                }
            }
            catch (Exception ex)
            {
                this.SetChosenItem(null);
                this.SetCurrentValue(IsItemMissingProperty, true);
                throw ControlPelneRexException.FailedToLoadTheStorageItemFromTheID(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Asks an ancestor, through a routed request, for the serializor object of the chosen
        /// file. It returns null when nothing is chosen or no handler supplies one. Only file items
        /// can be passed; a chosen folder fails the cast and reaches the catch below.
        /// </summary>
        public ISerializor GetChosenSerializorObject()
        {
            try
            {
                if (this.ChosenStorageItem != null)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    var request = new ResonanceEvents.SerializorObjectRoutedEventArgs(ResonanceEvents.RequestSerializorObjectEvent)
                    {
                        StorageItem = (FileStorageItem)this.ChosenStorageItem
                    };
                    this.RaiseEvent(request);
                    if (request.SerializorObject != null)
                    {
                        return request.SerializorObject;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToRetrieveTheChosenSerializorObjectFromTheChosenStorageItem(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Returns true when the change was applied and false when a BeforeChosenStorageItemChanged
        /// handler cancelled it. The value is written with SetCurrentValue, so an existing binding
        /// on ChosenStorageItem survives. OnChosenStorageItemChanged then syncs the ID and raises
        /// ChosenStorageItemChanged, unless the new value equals the old one.
        /// </summary>
        public bool SetChosenItem(IStorageItem newItem, bool doNotAddToRecentItems = false)
        {
            var args = new ResonanceEvents.CancelStorageItemRoutedEventArgs(BeforeChosenStorageItemChangedEvent)
            {
                StorageItem = newItem
            };
            if (newItem != null)
            {
                // StorageItemID is filled only for a non-null item; for a clear it keeps its
                // default.
                args.StorageItemID = newItem.ID;
            }
            this.RaiseEvent(args);
            if (!args.Cancel)
            {
                this.SetCurrentValue(ChosenStorageItemProperty, newItem);
                if (newItem is FileStorageItem && this.AddChangesToRecentItems && !doNotAddToRecentItems)
                {
                    // Only files are recorded, and only when both AddChangesToRecentItems allows
                    // it and the caller did not opt out.
                    ClientSessionHelper.CurrentSession.RecentItems.Add((FileStorageItem)newItem);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The clear command is enabled only when the control is editable, clearing is allowed, and
        /// there is either a chosen item or a missing one to clear. CanExecute stays at its default
        /// false otherwise.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (this.IsReadOnly == false && this.AllowClear == true)
                {
                    if (this.ChosenStorageItem != null || this.IsItemMissing == true)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clears the choice. The ID and missing flag are reset explicitly because a missing item
        /// leaves ChosenStorageItem already null. In that case SetChosenItem changes nothing and no
        /// callback would clear the stale Guid.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (this.SetChosenItem(null))
                {
                    this.SetCurrentValue(ChosenStorageItemIDProperty, null);
                    this.SetCurrentValue(IsItemMissingProperty, false);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Hides the drop highlight shown by TextBox_PreviewDragOver.
        /// </summary>
        private void TextBox_PreviewDragLeave(object sender, DragEventArgs e)
        {
            this.dropRectangle.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Applies the same acceptance rules as TextBox_PreviewDragOver: File mode, a matching
        /// type, template policy and subtype. Every drop is marked handled, even a refused one, so
        /// the text box never processes the data itself.
        /// </summary>
        private void TextBox_PreviewDrop(object sender, DragEventArgs e)
        {
            try
            {
                this.dropRectangle.Visibility = Visibility.Collapsed;

                if (this.Mode == StorageItemChooserMode.File)
                {
                    if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                    {
                        var fileStorageItem = e.Data.GetData(typeof(FileStorageItem)) as FileStorageItem;
                        if (string.IsNullOrEmpty(this.DialogFileType) || fileStorageItem.TypeName == this.DialogFileType)
                        {
                            if (this.AllowFileTemplates || (!this.AllowFileTemplates && !fileStorageItem.IsFileTemplate))
                            {
                                if (string.IsNullOrEmpty(this.RequiredSubFileType) || (!string.IsNullOrEmpty(this.RequiredSubFileType) && fileStorageItem.SubTypeName == this.RequiredSubFileType))
                                {
                                    this.SetChosenItem(fileStorageItem);
                                    // Makes WPF re-query CanExecute so the clear command reflects
                                    // the new item at once.
                                    CommandManager.InvalidateRequerySuggested();
                                }
                            }
                        }
                    }
                }

                e.Handled = true;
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
        /// Decides per drag movement whether the data is an acceptable file. Example:
        /// DialogFileType "A" with a dragged template of type "A" and AllowFileTemplates false
        /// gives no highlight and DragDropEffects.None.
        /// </summary>
        private void TextBox_PreviewDragOver(object sender, DragEventArgs e)
        {
            try
            {
                bool valid = false;

                if (this.Mode == StorageItemChooserMode.File)
                {
                    if (e.Data.GetDataPresent(typeof(FileStorageItem)))
                    {
                        var fileStorageItem = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));
                        if (string.IsNullOrEmpty(this.DialogFileType) || fileStorageItem.TypeName == this.DialogFileType)
                        {
                            if (this.AllowFileTemplates || (!this.AllowFileTemplates && !fileStorageItem.IsFileTemplate))
                            {
                                if (string.IsNullOrEmpty(this.RequiredSubFileType) || (!string.IsNullOrEmpty(this.RequiredSubFileType) && fileStorageItem.SubTypeName == this.RequiredSubFileType))
                                {
                                    valid = true;
                                }
                            }
                        }
                    }
                }

                if (valid)
                {
                    this.dropRectangle.Visibility = Visibility.Visible;
                    e.Effects = DragDropEffects.Copy;
                }
                else
                {
                    this.dropRectangle.Visibility = Visibility.Collapsed;
                    e.Effects = DragDropEffects.None;
                }

                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the button's context menu directly below it on a left click, because a context
        /// menu otherwise opens only on a right click.
        /// </summary>
        private void createNewButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.createNewButton.ContextMenu.PlacementTarget = this.createNewButton;
                this.createNewButton.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                this.createNewButton.ContextMenu.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Folder mode goes straight to the ChooseFolder command. File mode first offers recent
        /// files that match the type filters, excluding the currently chosen file and templates
        /// when AllowFileTemplates is false. It falls back to the ChooseStorageItem command when
        /// none match.
        /// </summary>
        private void browseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.Mode == StorageItemChooserMode.Folder)
                {
                    ResonanceCommands.ChooseFolder.Execute(this, this);
                }
                else
                {
                    IOrderedEnumerable<FileRecentItem> recentItems;
                    if (this.DialogFileTypes != null && this.DialogFileTypes.Any())
                    {
                        // Deferred query: it runs at the Any() check and again when the list box
                        // enumerates it, against the session's recent items at that moment.
                        recentItems = from recentItem in ClientSessionHelper.CurrentSession.RecentItems.FileRecentItems
                                      where this.DialogFileTypes.Contains(recentItem.TypeName) && (this.ChosenStorageItem == null || (this.ChosenStorageItem != null && recentItem.FileID != this.ChosenStorageItem.ID)) && (
                                         string.IsNullOrEmpty(RequiredSubFileType) || (!string.IsNullOrEmpty(RequiredSubFileType) &&
                                                RequiredSubFileType.Equals(recentItem.SubTypeName, StringComparison.InvariantCultureIgnoreCase))) && (
                                                AllowFileTemplates || (!AllowFileTemplates && !recentItem.IsFileTemplate))
                                      orderby recentItem.DateAdded descending
                                      select recentItem;
                    }
                    else if (!string.IsNullOrEmpty(this.DialogFileType))
                    {
                        // Single-type branch: the type is matched case-insensitively and
                        // RequiredSubFileType is not applied.
                        recentItems = from recentItem in ClientSessionHelper.CurrentSession.RecentItems.FileRecentItems
                                      where recentItem.TypeName.Equals(this.DialogFileType, StringComparison.InvariantCultureIgnoreCase) && (this.ChosenStorageItem == null || (this.ChosenStorageItem != null && recentItem.FileID != this.ChosenStorageItem.ID)) && (
                                                AllowFileTemplates || (!AllowFileTemplates && !recentItem.IsFileTemplate))
                                      orderby recentItem.DateAdded descending
                                      select recentItem;
                    }
                    else
                    {
                        // No type filter: every recent file other than the chosen one qualifies,
                        // subject to the template rule.
                        recentItems = from recentItem in ClientSessionHelper.CurrentSession.RecentItems.FileRecentItems
                                      where (this.ChosenStorageItem == null || (this.ChosenStorageItem != null && recentItem.FileID != this.ChosenStorageItem.ID)) && (
                                                     AllowFileTemplates || (!AllowFileTemplates && !recentItem.IsFileTemplate)
                                                 )
                                      orderby recentItem.DateAdded descending
                                      select recentItem;
                    }

                    // Newest first, as ordered by DateAdded descending.
                    if (recentItems.Any())
                    {
                        this.recentItemsListBox.ItemsSource = recentItems;
                        UIHelper.ScrollListViewToTop(this.recentItemsListBox, false);
                        this.recentItemsPopup.IsOpen = true;
                    }
                    else
                    {
                        ResonanceCommands.ChooseStorageItem.Execute(this, this);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Finds the clicked recent item through the DataContext of the element under the mouse,
        /// which any element inside the item template inherits. It then loads the file
        /// synchronously by ID. The popup closes only when the file loads and SetChosenItem accepts
        /// it; otherwise it stays open.
        /// </summary>
        private void recentItemsListBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var source = e.OriginalSource as FrameworkElement;
                if (source != null)
                {
                    var dataContext = source.DataContext as global::PelneRex.Resonance.ClientFramework.ViewModels.FileRecentItem;
                    if (dataContext != null)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        var file = StorageItemHelper.LoadFileStorageItem(ClientSessionHelper.CurrentSession, dataContext.FileID);
                        if (file != null)
                        {
                            if (this.SetChosenItem(file))
                            {
                                this.recentItemsPopup.IsOpen = false;
                                ThreadStart FocusOnNav = () =>
                                {
                                    // force a focus refresh to ensure new state of buttons on this control is applied
                                    this.mainGrid.Focus();
                                };
                                // BeginInvoke runs the focus change after the current mouse input
                                // has finished processing.
                                Application.Current.Dispatcher.BeginInvoke(FocusOnNav);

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
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Moves keyboard focus into this control when its context menu is about to open.
        /// </summary>
        private void mainGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                this.mainGrid.Focus();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Within this class it is raised only for ActualDialogFileType; the dependency properties
        /// notify bindings through the property system.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
