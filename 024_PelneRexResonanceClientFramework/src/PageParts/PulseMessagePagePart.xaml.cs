/*
 * Shows a list of pulse messages and lets the user post, reply to, delete and refresh them, attach
 * files, choose recipients, preview image attachments and copy images to the clipboard. The static
 * routed commands and some shared ResonanceCommands all arrive at CommandBinding_CanExecute and
 * CommandBinding_Executed, which compare e.Command against each command in turn and hand the work
 * to a Control_* method or straight to the PulseMessagePagePartModel held in the base Model.
 * ArePulsesEnabled is read from session configuration once the page host has loaded, and until it
 * is true both command handlers and the public message methods do nothing. Control_* methods wrap
 * failures in PagePartUserException and rethrow them, and the catch in CommandBinding_Executed
 * then reports them through AppMessageExceptionHandler. Loaded and Unloaded register and
 * unregister the model's events, and visibility changes are copied to the model.
 */
namespace PelneRex.Resonance.ClientFramework.PageParts
{
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Pulses;
    using PelneRex.Resonance.ClientFramework.Storage;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Shared;
    using PelneRex.Shared.Audit;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Plugins;
    using PelneRex.Shared.Storage;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using Globalization = PelneRex.Client.Globalization;

    /// <summary>
    /// Interaction logic for PulseMessagePagePart.xaml
    /// </summary>
    [ResonancePlugin(
        "57e1796b-5fd7-4d99-b00e-f90cfead89f7",
        TitleKey = "PelneRex.Client.Globalization.Shared.Pulses",
        XAMLFileName = "/PelneRex.Client;component/PageParts/PulseMessagePagePart.xaml",
        IsAdministrationRequired = false,
        Type = "PagePart"
    )]
    public partial class PulseMessagePagePart : PagePart
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent builds the XAML elements that later handlers use directly, such as
        /// messageTextBox, messagesListBox and imageAttachmentPopup.
        /// </summary>
        public PulseMessagePagePart()
        {
            this.InitializeComponent();

            // The model is stored through the CurrentModel setter, which puts it in the base
            // Model, so every later read of CurrentModel gets this instance back.
            this.CurrentModel = new PulseMessagePagePartModel();

            // The model's IsVisible copy is kept in step with the control only through this
            // subscription.
            this.IsVisibleChanged += this.PulseMessagePagePart_IsVisibleChanged;
        }

        /// <summary>
        /// Called after the product session has been opened and after the current session model has been created.
        /// </summary>
        protected override void OnPageHostLoaded()
        {
            // Until this runs, ArePulsesEnabled is false, so CanExecute enables no command and
            // Executed ignores every command.
            try
            {
                // Load configuration
                this.ArePulsesEnabled = this.PageHost.CurrentSession.GetConfigValueOrDefault<bool>("EnablePulseMessages");
            }
            catch (Exception e1)
            {
                // A failed configuration read is reported here and not rethrown, so
                // ArePulsesEnabled keeps its previous value, which is false on first load.
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// These RoutedCommand instances are static, so every instance of the page part shares
        /// them, and the command handlers identify a command by comparing references to them.
        /// </summary>
        public static RoutedCommand PostNewPulseMessage = new RoutedCommand();

        public static RoutedCommand CancelPostMessage = new RoutedCommand();

        public static RoutedCommand AddFileAttachments = new RoutedCommand();

        public static RoutedCommand DeletePulseMessage = new RoutedCommand();

        public static RoutedCommand ReplyToPulseMessage = new RoutedCommand();

        public static RoutedCommand RefreshPulseMessages = new RoutedCommand();

        public static RoutedCommand OpenAttachment = new RoutedCommand();

        public static RoutedCommand LoadMoreMessages = new RoutedCommand();

        /// <summary>
        /// Registered with a default of true; the command handlers in this class never read it.
        /// </summary>
        public static readonly DependencyProperty IsPostingAllowedProperty = DependencyProperty.Register(
            name: nameof(IsPostingAllowed),
            propertyType: typeof(bool),
            ownerType: typeof(PulseMessagePagePart),
            typeMetadata: new UIPropertyMetadata(defaultValue: true));

        public bool IsPostingAllowed
        {
            get
            {
                return (bool)GetValue(IsPostingAllowedProperty);
            }
            set
            {
                this.SetValue(IsPostingAllowedProperty, value);
            }
        }

        /// <summary>
        /// The change callback runs only when the value actually changes, so the default of true is
        /// never copied to the model, which keeps its own starting value until the first change.
        /// </summary>
        public static readonly DependencyProperty IsRefreshAllowedProperty = DependencyProperty.Register(
            name: nameof(IsRefreshAllowed),
            propertyType: typeof(bool),
            ownerType: typeof(PulseMessagePagePart),
            typeMetadata: new UIPropertyMetadata(defaultValue: true, propertyChangedCallback: OnIsRefreshAllowedChanged));

        public bool IsRefreshAllowed
        {
            get
            {
                return (bool)GetValue(IsRefreshAllowedProperty);
            }
            set
            {
                this.SetValue(IsRefreshAllowedProperty, value);
            }
        }

        /// <summary>
        /// Copies a new IsRefreshAllowed value into the model when a model exists.
        /// CommandBinding_CanExecute reads the control's own property, not the model's, to decide
        /// whether refresh is enabled.
        /// </summary>
        private static void OnIsRefreshAllowedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is PulseMessagePagePart &&
                    e.NewValue is bool)
                {
                    var pagePart = (PulseMessagePagePart)sender;

                    if (pagePart.CurrentModel != null)
                    {
                        pagePart.CurrentModel.IsRefreshAllowed = (bool)e.NewValue;
                    }
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        /// <summary>
        /// Starts as false, which keeps all pulse commands disabled until OnPageHostLoaded reads
        /// the configuration.
        /// </summary>
        private bool _ArePulsesEnabled;
        /// <summary>
        /// If this is set to true, pulses are enabled, otherwise they are not
        /// </summary>
        public bool ArePulsesEnabled
        {
            get
            {
                return this._ArePulsesEnabled;
            }
            // The setter is private, so only OnPageHostLoaded in this class changes it.
            // PropertyChanged is raised only when the value really changes.
            private set
            {
                if (this._ArePulsesEnabled == value)
                {
                    return;
                }
                this._ArePulsesEnabled = value;
                this.RaisePropertyChanged(nameof(this.ArePulsesEnabled));
            }
        }

        /// <summary>
        /// Typed view of the base Model. It returns null when Model holds anything other than a
        /// PulseMessagePagePartModel. The setter skips the assignment when the same reference is
        /// passed again.
        /// </summary>
        private PulseMessagePagePartModel CurrentModel
        {
            get
            {
                if (this.Model is PulseMessagePagePartModel)
                {
                    return (PulseMessagePagePartModel)this.Model;
                }

                return null;
            }
            set
            {
                if (this.Model != value)
                {
                    this.Model = value;
                }
            }
        }

        /// <summary>
        /// Set when the image preview popup is opened. Closing the popup does not clear it, so it
        /// holds the last previewed image.
        /// </summary>
        private ImageSource _PreviewImageAttachment;
        /// <summary>
        /// The image attachment to preview
        /// </summary>
        public ImageSource PreviewImageAttachment
        {
            get
            {
                return this._PreviewImageAttachment;
            }
            private set
            {
                if (this._PreviewImageAttachment == value)
                {
                    return;
                }
                this._PreviewImageAttachment = value;
                this.RaisePropertyChanged(nameof(this.PreviewImageAttachment));
            }
        }

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// Runs only after CanExecute has checked that a model exists, that no post is in progress
        /// and that the pending text is not empty. Any failure is wrapped so the Executed handler
        /// can report it.
        /// </summary>
        private void Control_PostNewMessage()
        {
            try
            {
                this.CurrentModel.PostPendingMessage();
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToPostNewPulseToServer(e1);
            }
        }

        /// <summary>
        /// The refresh command calls the model's LoadNewMessages, while the public
        /// GetLatestMessages calls RefreshMessages instead. When pulses are disabled, the call does
        /// nothing.
        /// </summary>
        private void Control_RefreshMessages()
        {
            try
            {
                if (this.ArePulsesEnabled)
                {
                    this.CurrentModel.LoadNewMessages();
                }
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToRefreshMessages(e1);
            }
        }

        /// <summary>
        /// Loads more messages through the model only when pulses are enabled. The command itself
        /// has no other condition in CanExecute.
        /// </summary>
        private void Control_LoadMoreMessages()
        {
            try
            {
                if (this.ArePulsesEnabled)
                {
                    this.CurrentModel.LoadMoreMessages();
                }
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToRetrieveMoreMessages(e1);
            }
        }

        /// <summary>
        /// Deletes only after the user confirms with OK; Cancel or closing the dialog leaves the
        /// message untouched. UserException instances are rethrown unchanged, and any other
        /// exception is wrapped in a delete-specific user exception.
        /// </summary>
        private void Control_DeleteMessage(PulseMessage pulseMessage)
        {
            try
            {
                var result = RPDialog.Show(
                        Globalization.Shared.ConfirmDeletion,
                        Globalization.Shared.AreYouSureYouWantToDeleteSelectedPulse,
                        MessageBoxButton.OKCancel,
                        headerErrorCode: null,
                        image: MessageBoxImage.Information);

                if (result == MessageBoxResult.OK)
                {
                    // The wait cursor is set only after the dialog closes, so the dialog is shown
                    // with the normal cursor.
                    Mouse.OverrideCursor = Cursors.Wait;

                    this.CurrentModel.DeleteMessage(pulseMessage);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToDeleteSelectedPulseFromServer(e1);
            }
            finally
            {
                // The cursor is reset in finally, so it is restored after cancel, success or
                // failure alike.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Chooses between two shared commands by the item's TypeName: types that a client plugin
        /// can open go to OpenStorageItem, and all others show the file information window. Passing
        /// this as the target starts command routing at this page part.
        /// </summary>
        private void Control_OpenAttachment(FileStorageItem fileStorageItem)
        {
            try
            {
                if (ClientPlugins.CanBeOpenedFromFileSystemDialog(fileStorageItem.TypeName))
                {
                    // OPEN THE FILE IN THE RELEVANT APPLICATION
                    ResonanceCommands.OpenStorageItem.Execute(fileStorageItem, this);
                }
                else
                {
                    // OPEN THE FILE PROPERTIES WINDOW
                    ResonanceCommands.ViewFileInfoWindow.Execute(fileStorageItem, this);
                }
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToOpenAttachment(e1);
            }
        }

        /// <summary>
        /// Prepares a reply in the shared compose box. For a sender named user1, ReplyToText
        /// becomes the localized To text followed by " user1:". The original thread id is stored,
        /// and IsReplying is set, which disables the set and clear recipient commands in
        /// CanExecute.
        /// </summary>
        private void Control_ReplyToMessage(PulseMessage pulseMessage)
        {
            try
            {
                this.messageTextBox.Focus();
                // The caret is placed after any text already typed, so the reply continues
                // existing text instead of replacing it.
                this.messageTextBox.CaretIndex = this.messageTextBox.Text.Length;

                this.CurrentModel.ReplyToText = Globalization.Shared.To + " " + pulseMessage.SenderUserName + ":";
                this.CurrentModel.ReplyMessageThreadID = pulseMessage.MessageThreadID;

                this.CurrentModel.IsReplying = true;

                // A new collection replaces the old one, so the sender becomes the only recipient
                // and the previous collection object is left as it was.
                this.CurrentModel.RecipientUserNames = new ObservableCollection<string>() { pulseMessage.SenderUserName };
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToReplyToSelectedPulse(e1);
            }
        }

        /// <summary>
        /// Opens the recipient picker from the context menu of the button that raised the command.
        /// If the source is not a Button, or the button has no context menu, nothing happens.
        /// </summary>
        private void Control_SetPulseMessageRecipient(ExecutedRoutedEventArgs e)
        {
            try
            {
                var button = e.OriginalSource as Button;
                if (button != null && button.ContextMenu != null)
                {
                    button.ContextMenu.Placement = PlacementMode.Bottom;
                    button.ContextMenu.PlacementTarget = button;

                    // The list is rebuilt on every opening from the session's other user names.
                    // Each entry is pre-selected when it is already in RecipientUserNames, and all
                    // entries start unselected when that collection is null.
                    var list = new List<RecipientViewModel>();
                    foreach (var u in this.PageHost.CurrentSession.AllOtherUserNames)
                    {
                        var recipientItem = new RecipientViewModel() { Username = u };
                        if (this.CurrentModel.RecipientUserNames != null)
                        {
                            recipientItem.IsSelected = this.CurrentModel.RecipientUserNames.Contains(u);
                        }
                        list.Add(recipientItem);
                    }

                    button.ContextMenu.ItemsSource = list;

                    button.ContextMenu.IsOpen = true;
                }
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToLoadUpListOfPossibleRecipients(e1);
            }
        }

        /// <summary>
        /// Empties the recipient collection in place. When the model or the collection is null, the
        /// null-conditional operators turn this into a no-op.
        /// </summary>
        private void Control_ClearPulseMessageRecipient()
        {
            try
            {
                this.CurrentModel?.RecipientUserNames?.Clear();
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToClearRecipientForThisPulse(e1);
            }
        }

        /// <summary>
        /// A null or empty result from the file dialog adds nothing. Otherwise each chosen file is
        /// added to the pending attachments in the order the helper returned them.
        /// </summary>
        private void Control_AddFileAttachments()
        {
            try
            {
                var files = StorageItemHelper.LoadFilesUsingDialog(this.PageHost.CurrentSession, Globalization.Shared.AddFileAttachmentsToPulse);
                if (files != null && files.Any())
                {
                    foreach (var item in files)
                    {
                        this.CurrentModel.AddPendingAttachment(item);
                    }
                }
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToCallUpAddFileAttachmentsDialog(e1);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Retrieves and stores the latest messages
        /// </summary>
        public void GetLatestMessages()
        {
            // Public entry point that calls the model's RefreshMessages, not the LoadNewMessages
            // used by the refresh command. Errors are wrapped and thrown to the caller, not
            // reported here.
            try
            {
                if (this.ArePulsesEnabled)
                {
                    this.CurrentModel.RefreshMessages();
                }
            }
            catch (Exception e1)
            {
                throw PagePartUserException.FailedToRetrieveLatestPulses(e1);
            }
        }

        /// <summary>
        /// Stops refreshing pulses
        /// </summary>
        public void StopRefreshing()
        {
            // Not gated by ArePulsesEnabled, so the reload timer can be stopped even when pulses
            // are disabled. Failures are wrapped in PagePartPelneRexException rather than a user
            // exception.
            try
            {
                this.CurrentModel.StopReloadTimer();
            }
            catch (Exception e1)
            {
                throw PagePartPelneRexException.FailedToStopRefreshingPulses(e1);
            }
        }

        /// <summary>
        /// Safely loads pulse messages into the pagepart
        /// </summary>
        /// <param name="messages">The messages to view</param>
        public void ViewMessages(ObservableCollection<PulseMessage> messages)
        {
            // Wraps each message in a PulseMessageViewModel in input order and replaces the
            // model's Messages with the new collection. When pulses are disabled, the input is
            // ignored; a failure while wrapping, including a null collection, is rethrown as a
            // PagePartPelneRexException.
            try
            {
                if (this.ArePulsesEnabled)
                {
                    var vms = new ObservableCollection<PulseMessageViewModel>();
                    foreach (var m in messages)
                    {
                        vms.Add(new PulseMessageViewModel(m));
                    }
                    this.CurrentModel.Messages = vms;
                }
            }
            catch (Exception e1)
            {
                throw PagePartPelneRexException.FailedToViewThePulsesProvided(e1);
            }
        }

        #endregion

        #region Private Event Handlers
        /// <summary>
        /// e.CanExecute starts false, and each branch can only set it to true. A disabled pulse
        /// feature, an unknown command or a failed condition therefore all leave the command
        /// disabled, and an exception is reported without enabling anything.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (!this.ArePulsesEnabled)
                {
                    return;
                }

                // For example, an empty text disables posting, and so does the text "Hi" while
                // IsPostingMessage is true.
                if (e.Command == PostNewPulseMessage)
                {
                    if (this.CurrentModel != null &&
                        !this.CurrentModel.IsPostingMessage &&
                        !string.IsNullOrEmpty(this.CurrentModel.PendingMessageText))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == CancelPostMessage)
                {
                    e.CanExecute = true; // Can always cancel
                }
                else if (e.Command == RefreshPulseMessages)
                {
                    if (this.IsRefreshAllowed)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == AddFileAttachments)
                {
                    if (this.CurrentModel != null &&
                        !this.CurrentModel.IsPostingMessage)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ReplyToPulseMessage)
                {
                    // The PulseMessage type check here guards the cast that
                    // CommandBinding_Executed makes on the parameter.
                    if (e.Parameter is PulseMessage)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.SetPulseMessageRecipient ||
                    e.Command == ResonanceCommands.ClearPulseMessageRecipient)
                {
                    // Recipient changes are blocked during a reply, because replying already fixed
                    // the recipient to the original sender.
                    if (this.CurrentModel != null && !this.CurrentModel.IsReplying)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == DeletePulseMessage)
                {
                    // The model's IsDeleteAllowed has the final say on whether a given message may
                    // be deleted.
                    if (!this.CurrentModel.IsPostingMessage &&
                        e.Parameter is PulseMessage)
                    {
                        var message = e.Parameter as PulseMessage;
                        if (this.CurrentModel.IsDeleteAllowed(message))
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == OpenAttachment)
                {
                    if (e.Parameter is FileStorageItem)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == LoadMoreMessages)
                {
                    // Loading more messages depends only on pulses being enabled; IsRefreshAllowed
                    // does not affect it.
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.CopyImageToClipboard &&
                    e.Parameter is System.Windows.Media.Imaging.BitmapSource)
                {
                    // Copying needs a BitmapSource parameter, which guards the cast in
                    // CommandBinding_Executed.
                    e.CanExecute = true;
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        /// <summary>
        /// Uses the same ArePulsesEnabled gate as CanExecute and then hands each command to its
        /// method. The casts on e.Parameter rely on the type checks made in CanExecute. Exceptions
        /// rethrown by the Control_* methods end up in this catch and are reported.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (!this.ArePulsesEnabled)
                {
                    return;
                }

                if (e.Command == PostNewPulseMessage)
                {
                    this.Control_PostNewMessage();
                }
                else if (e.Command == CancelPostMessage)
                {
                    // Cancelling clears the compose state in the model before focus moves away
                    // from the message box.
                    this.CurrentModel.CancelMessage();

                    // Focus the user on the top of the pulse message list
                    this.messagesListBox.Focus();
                }
                else if (e.Command == RefreshPulseMessages)
                {
                    this.Control_RefreshMessages();
                }
                else if (e.Command == AddFileAttachments)
                {
                    this.Control_AddFileAttachments();
                }
                else if (e.Command == ReplyToPulseMessage)
                {
                    this.Control_ReplyToMessage((PulseMessage)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.SetPulseMessageRecipient)
                {
                    this.Control_SetPulseMessageRecipient(e);
                }
                else if (e.Command == ResonanceCommands.ClearPulseMessageRecipient)
                {
                    this.Control_ClearPulseMessageRecipient();
                }
                else if (e.Command == DeletePulseMessage)
                {
                    this.Control_DeleteMessage((PulseMessage)e.Parameter);
                }
                else if (e.Command == OpenAttachment)
                {
                    this.Control_OpenAttachment((FileStorageItem)e.Parameter);
                }
                else if (e.Command == LoadMoreMessages)
                {
                    this.Control_LoadMoreMessages();
                }
                else if (e.Command == ResonanceCommands.CopyImageToClipboard)
                {
                    // The status bar text is set only after Clipboard.SetImage returns without an
                    // exception.
                    Clipboard.SetImage((System.Windows.Media.Imaging.BitmapSource)e.Parameter);
                    UIHelper.SetStatusBarText(Globalization.Shared.ImageCopiedToClipboard);
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        /// <summary>
        /// Copies the new visibility into the model; when the model is null, the change is ignored.
        /// </summary>
        private void PulseMessagePagePart_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool &&
                    this.CurrentModel != null)
                {
                    this.CurrentModel.IsVisible = (bool)e.NewValue;
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        /// <summary>
        /// Fetches the attachments of the clicked message and lists them in the button's context
        /// menu. Nothing opens when the message has no attachment ids or when the lookup returns no
        /// files.
        /// </summary>
        private void attachmentsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var element = (Button)sender;
                if (element.DataContext is PulseMessage)
                {
                    var message = element.DataContext as PulseMessage;
                    var menu = element.ContextMenu;

                    // LOAD THE ATTACHMENTS FOR THIS MESSAGE
                    if (message.PulseAttachments != null &&
                        message.PulseAttachments.Count > 0)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;

                        // Every attachment reference is turned into its ObjectID, and the files
                        // are fetched in a single helper call.
                        var storageItems = StorageItemHelper.GetFiles(
                            this.PageHost.CurrentSession,
                            message.PulseAttachments.Select(id => id.ObjectID).ToList());
                        if (storageItems.Count > 0)
                        {
                            // Items are sorted by Name in ascending order before the menu shows
                            // them.
                            CollectionViewHelper.ApplySorting(storageItems, nameof(StorageItemBase.Name), ListSortDirection.Ascending);

                            menu.ItemsSource = storageItems;
                            menu.PlacementTarget = element;
                            menu.Placement = PlacementMode.Bottom;
                            menu.IsOpen = true;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
            finally
            {
                // The wait cursor is set only when attachments are present, and finally resets it
                // on every path.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Removes the attachment shown by the clicked element from the pending attachments of the
        /// message being written. The DataContext of the element that raised the event identifies
        /// the attachment.
        /// </summary>
        private void removeButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement &&
                    (e.OriginalSource as FrameworkElement).DataContext is FileStorageItem)
                {
                    var fileStorageItem = (e.OriginalSource as FrameworkElement).DataContext as FileStorageItem;
                    this.CurrentModel.PendingMessageAttachments.Remove(fileStorageItem);
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        /// <summary>
        /// Toggles a recipient in the picker menu and updates RecipientUserNames to match. For
        /// example, clicking an unselected user2 selects it and adds the name, and clicking again
        /// removes it. The Contains checks prevent duplicate names and removal of names that are
        /// not present.
        /// </summary>
        private void ContextMenu_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (this.CurrentModel != null &&
                    e.OriginalSource is FrameworkElement &&
                    (e.OriginalSource as FrameworkElement).DataContext is RecipientViewModel)
                {
                    var viewModel = (e.OriginalSource as FrameworkElement).DataContext as RecipientViewModel;
                    viewModel.IsSelected = !viewModel.IsSelected;

                    if (!viewModel.IsSelected)
                    {
                        if (this.CurrentModel.RecipientUserNames.Contains(viewModel.Username))
                        {
                            this.CurrentModel.RecipientUserNames.Remove(viewModel.Username);
                        }
                    }
                    else
                    {
                        if (!this.CurrentModel.RecipientUserNames.Contains(viewModel.Username))
                        {
                            this.CurrentModel.RecipientUserNames.Add(viewModel.Username);
                        }
                    }

                    // Handled is set only for recipient entries, so other mouse-ups inside the
                    // menu keep routing normally.
                    e.Handled = true;
                }

            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        /// <summary>
        /// Paired with PagePart_Unloaded, so the model's event registration follows each load and
        /// unload of the control rather than its lifetime.
        /// </summary>
        private void PagePart_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentModel != null)
                {
                    this.CurrentModel.RegisterEvents();
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        private void PagePart_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentModel != null)
                {
                    this.CurrentModel.UnRegisterEvents();
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        /// <summary>
        /// Shows the image attachment of the clicked message in a popup centred on the
        /// application's main window. Nothing opens when the message has no image attachment or
        /// when the image comes back null.
        /// </summary>
        private void imageAttachmentButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement &&
                    (e.OriginalSource as FrameworkElement).DataContext is PulseMessageViewModel)
                {
                    var message = (e.OriginalSource as FrameworkElement).DataContext as PulseMessageViewModel;

                    if (message.HasImageAttachment)
                    {
                        var image = message.GetImageAttachment();
                        if (image != null)
                        {
                            this.PreviewImageAttachment = message.GetImageAttachment();

                            this.imageAttachmentPopup.Placement = PlacementMode.Center;
                            this.imageAttachmentPopup.PlacementTarget = Application.Current.MainWindow;

                            this.imageAttachmentPopup.IsOpen = true;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        private void closeimageAttachmentPopupButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only hides the popup; PreviewImageAttachment keeps the last image until another
                // one is previewed.
                this.imageAttachmentPopup.IsOpen = false;
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }
        #endregion
    }
}
