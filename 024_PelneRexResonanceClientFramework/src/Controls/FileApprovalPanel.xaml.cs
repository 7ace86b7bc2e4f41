/*
 * Shows the approval state and the file-context actions for one file storage item, and lets the
 * user request, revoke, approve, deny or resend an approval through a comment popup. The item
 * arrives either directly through FileStorageItem or from SerializorObject, whose StorageItem is
 * bound onto FileStorageItem. Each change of item recomputes the four bindable approval flags and
 * moves a PropertyChangedEventManager listener, built around RefreshApprovalStatus, onto the new
 * item's ApprovalDetails notifications. A dispatcher timer, started by InitialiseAutoRefresh or on
 * Loaded, hands the item to a background worker that refreshes approval details through
 * StorageItemHelper. The worker's completion restarts the timer unless Unloaded cancelled it.
 * Executing an approval command only records its type and opens the popup; the popup's accept
 * button runs the real routed command.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared.Storage;
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    public partial class FileApprovalPanel : UserControl, INotifyPropertyChanged
    {
        #region Static constructor

        /// <summary>
        /// Registers the panel's dependency properties once for the type. Only SerializorObject and
        /// FileStorageItem get change callbacks. Changing any other property runs no code in this
        /// class.
        /// </summary>
        static FileApprovalPanel()
        {
            // A change here rebinds FileStorageItem to the new object's StorageItem; see the
            // instance OnSerializorObjectChanged.
            SerializorObjectProperty = DependencyProperty.Register(
                "SerializorObject",
                typeof(PelneRex.Shared.Serialization.ISerializor),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata((PelneRex.Shared.Serialization.ISerializor)null, OnSerializorObjectChanged));

            // A change here recomputes the approval flags and moves the ApprovalDetails listener
            // to the new item; see the instance OnFileStorageItemChanged.
            FileStorageItemProperty = DependencyProperty.Register(
                "FileStorageItem",
                typeof(PelneRex.Shared.Storage.FileStorageItem),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata((PelneRex.Shared.Storage.FileStorageItem)null, OnFileStorageItemChanged));

            AreOtherVersionsVisibleProperty = DependencyProperty.Register(
                "AreOtherVersionsVisible",
                typeof(bool),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata(false));

            IsLeftDropShadowVisibleProperty = DependencyProperty.Register(
                "IsLeftDropShadowVisible",
                typeof(bool),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata(false));

            // Defaults to true, as do IsIconVisible, UseDynamicBackground, IsInCompactMode and
            // AreFileContextButtonsVisible. The other boolean switches default to false.
            IsManageButtonVisibleProperty = DependencyProperty.Register(
                "IsManageButtonVisible",
                typeof(bool),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata(true));

            CanNavigateToOtherVersionsProperty = DependencyProperty.Register(
                "CanNavigateToOtherVersions",
                typeof(bool),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata(false));

            ObjectPersistanceStateProperty = DependencyProperty.Register(
                "ObjectPersistanceState",
                typeof(PelneRex.Shared.Serialization.ePersistanceState),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata(PelneRex.Shared.Serialization.ePersistanceState.Added));

            IsIconVisibleProperty = DependencyProperty.Register(
                "IsIconVisible",
                typeof(bool),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata(true));

            UseDynamicBackgroundProperty = DependencyProperty.Register(
                "UseDynamicBackground",
                typeof(bool),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata(true));

            // Registered with a null default. The constructor gives each instance its own black
            // brush through SetCurrentValue.
            VersionTextBlockForegroundProperty = DependencyProperty.Register(
                "VersionTextBlockForeground",
                typeof(Brush),
                typeof(FileApprovalPanel),
                new UIPropertyMetadata(null));

            // This and the three registrations after it use PropertyMetadata rather than
            // UIPropertyMetadata. Neither kind adds a callback here, so only the default value
            // matters.
            IsInCompactModeProperty = DependencyProperty.Register(
                "IsInCompactMode",
                typeof(bool),
                typeof(FileApprovalPanel),
                new PropertyMetadata(true));

            AreFileContextButtonsVisibleProperty = DependencyProperty.Register(
                "AreFileContextButtonsVisible",
                typeof(bool),
                typeof(FileApprovalPanel),
                new PropertyMetadata(true));

            ContextMenuTargetOverrideProperty = DependencyProperty.Register(
                "ContextMenuTargetOverride",
                typeof(UIElement),
                typeof(FileApprovalPanel),
                new PropertyMetadata(null));

            AllowMetaDataButtonLabelProperty = DependencyProperty.Register(
                "AllowMetaDataButtonLabel",
                typeof(bool),
                typeof(FileApprovalPanel),
                new PropertyMetadata(false));
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the parts the refresh cycle needs: a ten-second timer, a cancellable worker whose
        /// completion restarts that timer, and the listener that runs RefreshApprovalStatus.
        /// Nothing is started here. The timer begins on Loaded or when InitialiseAutoRefresh is
        /// called.
        /// </summary>
        public FileApprovalPanel()
        {
            InitializeComponent();
            
            // Unlike SetValue, SetCurrentValue leaves the value source unchanged. A binding or
            // local value that a consumer sets later on VersionTextBlockForeground still wins over
            // this black brush.
            this.SetCurrentValue(VersionTextBlockForegroundProperty, new SolidColorBrush(Colors.Black));

            this._refreshTimer = new DispatcherTimer();
            // The interval counts from the moment the timer is restarted. The tick stops the timer
            // and the worker's completion starts it again, so refreshes never overlap and ticks do
            // not pile up while one runs.
            this._refreshTimer.Interval = TimeSpan.FromSeconds(10.0);
            this._refreshTimer.Tick += this.RefreshTimer_Tick;

            this._refreshWorker = new BackgroundWorker();
            // Cancellation is requested on Unloaded. DoWork does not interrupt the refresh call;
            // it only marks the finished run as cancelled so the timer is not restarted.
            this._refreshWorker.WorkerSupportsCancellation = true;
            this._refreshWorker.DoWork += this.RefreshWorker_DoWork;
            this._refreshWorker.RunWorkerCompleted += this.RefreshWorker_RunWorkerCompleted;

            // The listener wraps RefreshApprovalStatus. It is added to and removed from the
            // current item for the ApprovalDetails property by the item-changed, Loaded and
            // Unloaded handlers, with _eventsRegistered tracking whether it is attached.
            this._propertyChangeListener = new Helpers.WeakActionPropertyChangeListener(
                new Action(this.RefreshApprovalStatus));
        }

        #endregion

        #region Enumerations

        /// <summary>
        /// The approval action the popup currently stands for. It is set when a command executes
        /// and read again when the accept button is pressed, so both steps must agree on one value.
        /// </summary>
        private enum ApprovalRequestType
        {
            RequestFileApproval,
            CancelFileApprovalRequest,
            ApproveFile,
            DenyFileApproval,
            ResendFileApprovalRequest
        }

        #endregion

        #region Properties

        /// <summary>
        /// True while the listener is attached to the current FileStorageItem. Loaded, Unloaded and
        /// item changes can arrive in any order, and this flag keeps the listener from being added
        /// twice or removed when it is absent.
        /// </summary>
        private bool _eventsRegistered = false;

        private readonly WeakActionPropertyChangeListener _propertyChangeListener;
        /// <summary>
        /// Backing fields for the read-only bindable properties below. Their changes are announced
        /// through INotifyPropertyChanged, not through the dependency property system.
        /// </summary>
        private Shared.Storage.ApprovalDetails _approvalDetails;
        private bool _isApprovalEnabled;
        private bool _isLastApprovedVersion;
        private bool _isFollowFileEnabled;

        public static readonly DependencyProperty SerializorObjectProperty;
        public static readonly DependencyProperty FileStorageItemProperty;
        public static readonly DependencyProperty AreOtherVersionsVisibleProperty;
        public static readonly DependencyProperty IsLeftDropShadowVisibleProperty;
        public static readonly DependencyProperty IsManageButtonVisibleProperty;
        public static readonly DependencyProperty CanNavigateToOtherVersionsProperty;
        public static readonly DependencyProperty ObjectPersistanceStateProperty;
        public static readonly DependencyProperty IsIconVisibleProperty;
        public static readonly DependencyProperty UseDynamicBackgroundProperty;
        public static readonly DependencyProperty VersionTextBlockForegroundProperty;
        public static readonly DependencyProperty IsInCompactModeProperty;
        public static readonly DependencyProperty AreFileContextButtonsVisibleProperty;
        public static readonly DependencyProperty ContextMenuTargetOverrideProperty;
        public static readonly DependencyProperty AllowMetaDataButtonLabelProperty;

        /// <summary>
        /// The timer is touched only on the UI thread. The worker's DoWork runs on a pool thread,
        /// while its completion returns to the thread that started it.
        /// </summary>
        private readonly DispatcherTimer _refreshTimer;
        private readonly BackgroundWorker _refreshWorker;

        /// <summary>
        /// Holds RequestFileApproval, the first enum member, until a command sets it.
        /// </summary>
        private ApprovalRequestType LastRequestType { get; set; }

        /// <summary>
        /// Null until InitialiseAutoRefresh runs. RefreshTimer_Tick skips refreshing while it is
        /// null. The follow-file calls receive it as it stands.
        /// </summary>
        private ClientSession CurrentSession { get; set; }

        #endregion

        #region Public bindable properties

        /// <summary>
        /// Null for no item and for the operations item. Otherwise it holds whatever the file type
        /// approvers return for the item.
        /// </summary>
        public Shared.Storage.ApprovalDetails ApprovalDetails
        {
            get 
            { 
                return this._approvalDetails; 
            }

            private set
            {
                // The comparison is by reference. A new object with equal contents still raises
                // PropertyChanged, while the same instance with changed contents raises nothing.
                if (object.ReferenceEquals(this._approvalDetails, value))
                {
                    return;
                }

                this._approvalDetails = value;
                this.RaisePropertyChanged("ApprovalDetails");
            }
        }

        /// <summary>
        /// The private setter means this flag is computed only inside the panel, from the item's
        /// TypeName, and exposed for binding.
        /// </summary>
        public bool IsApprovalEnabled
        {
            get
            {
                return this._isApprovalEnabled;
            }

            private set
            {
                if (this._isApprovalEnabled == value)
                {
                    return;
                }

                this._isApprovalEnabled = value;
                this.RaisePropertyChanged("IsApprovalEnabled");
            }
        }

        /// <summary>
        /// True only when the shown item's ID equals ApprovalDetails.LastApprovedID and no
        /// dependency modification was detected. It is false whenever ApprovalDetails is null.
        /// </summary>
        public bool IsLastApprovedVersion
        {
            get
            {
                return this._isLastApprovedVersion;
            }

            private set
            {
                if (this._isLastApprovedVersion == value)
                {
                    return;
                }

                this._isLastApprovedVersion = value;
                this.RaisePropertyChanged("IsLastApprovedVersion");
            }
        }

        /// <summary>
        /// Set to true for any item other than the one whose ID equals
        /// ClientPlugins.OperationsFakeFileID. Set to false for that item and for null.
        /// </summary>
        public bool IsFollowFileEnabled
        {
            get
            {
                return this._isFollowFileEnabled;
            }

            private set
            {
                if (this._isFollowFileEnabled == value)
                {
                    return;
                }

                this._isFollowFileEnabled = value;
                this.RaisePropertyChanged("IsFollowFileEnabled");
            }
        }

        /// <summary>
        /// Normally driven by the binding that OnSerializorObjectChanged creates. Assigning it
        /// directly replaces that binding, and the next SerializorObject change clears the assigned
        /// value again.
        /// </summary>
        public PelneRex.Shared.Storage.FileStorageItem FileStorageItem
        {
            get
            {
                return (PelneRex.Shared.Storage.FileStorageItem)this.GetValue(FileStorageItemProperty);
            }

            set
            {
                this.SetValue(FileStorageItemProperty, value);
            }
        }

        public PelneRex.Shared.Serialization.ISerializor SerializorObject
        {
            get
            {
                return (PelneRex.Shared.Serialization.ISerializor)this.GetValue(SerializorObjectProperty);
            }

            set
            {
                this.SetValue(SerializorObjectProperty, value);
            }
        }

        public bool AreOtherVersionsVisible
        {
            get
            {
                return (bool)this.GetValue(AreOtherVersionsVisibleProperty);
            }

            set
            {
                this.SetValue(AreOtherVersionsVisibleProperty, value);
            }
        }

        public bool IsLeftDropShadowVisible
        {
            get
            {
                return (bool)this.GetValue(IsLeftDropShadowVisibleProperty);
            }

            set
            {
                this.SetValue(IsLeftDropShadowVisibleProperty, value);
            }
        }

        public bool IsManageButtonVisible
        {
            get
            {
                return (bool)this.GetValue(IsManageButtonVisibleProperty);
            }

            set
            {
                this.SetValue(IsManageButtonVisibleProperty, value);
            }
        }

        public bool CanNavigateToOtherVersions
        {
            get
            {
                return (bool)this.GetValue(CanNavigateToOtherVersionsProperty);
            }

            set
            {
                this.SetValue(CanNavigateToOtherVersionsProperty, value);
            }
        }

        public PelneRex.Shared.Serialization.ePersistanceState ObjectPersistanceState
        {
            get
            {
                return (PelneRex.Shared.Serialization.ePersistanceState)this.GetValue(ObjectPersistanceStateProperty);
            }

            set
            {
                this.SetValue(ObjectPersistanceStateProperty, value);
            }
        }

        public bool IsIconVisible
        {
            get
            {
                return (bool)this.GetValue(IsIconVisibleProperty);
            }

            set
            {
                this.SetValue(IsIconVisibleProperty, value);
            }
        }

        public bool UseDynamicBackground
        {
            get
            {
                return (bool)this.GetValue(UseDynamicBackgroundProperty);
            }

            set
            {
                this.SetValue(UseDynamicBackgroundProperty, value);
            }
        }

        public Brush VersionTextBlockForeground
        {
            get
            {
                return (Brush)this.GetValue(VersionTextBlockForegroundProperty);
            }

            set
            {
                this.SetValue(VersionTextBlockForegroundProperty, value);
            }
        }

        public bool IsInCompactMode
        {
            get
            {
                return (bool)this.GetValue(IsInCompactModeProperty);
            }

            set
            {
                this.SetValue(IsInCompactModeProperty, value);
            }
        }

        public bool AreFileContextButtonsVisible
        {
            get
            {
                return (bool)this.GetValue(AreFileContextButtonsVisibleProperty);
            }

            set
            {
                this.SetValue(AreFileContextButtonsVisibleProperty, value);
            }
        }

        /// <summary>
        /// When set, the wiki and file-button context menus open at the mouse pointer over this
        /// element. When null, they open below the clicked button.
        /// </summary>
        public UIElement ContextMenuTargetOverride
        {
            get
            {
                return (UIElement)this.GetValue(ContextMenuTargetOverrideProperty);
            }

            set
            {
                this.SetValue(ContextMenuTargetOverrideProperty, value);
            }
        }

        public bool AllowMetaDataButtonLabel
        {
            get
            {
                return (bool)this.GetValue(AllowMetaDataButtonLabelProperty);
            }

            set
            {
                this.SetValue(AllowMetaDataButtonLabelProperty, value);
            }
        }

        #endregion

        #region Event handlers - Static

        /// <summary>
        /// Forwards the change to the instance overload. The overload wraps its exceptions and
        /// rethrows them; this handler catches them and reports them through the UI exception
        /// handler, so they do not escape into the property system.
        /// </summary>
        private static void OnFileStorageItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var s = (sender as FileApprovalPanel);
                if (s != null)
                {
                    s.OnFileStorageItemChanged((PelneRex.Shared.Storage.FileStorageItem)e.OldValue,
                        (PelneRex.Shared.Storage.FileStorageItem)e.NewValue);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Moves the ApprovalDetails listener from the old item to the new one and recomputes the
        /// four flags. A null item, or the item with the operations ID, resets every flag and gets
        /// no listener. Any other item takes its approval enablement from its TypeName and its
        /// details from the file type approvers.
        /// </summary>
        private void OnFileStorageItemChanged(
            PelneRex.Shared.Storage.FileStorageItem oldValue,
            PelneRex.Shared.Storage.FileStorageItem newValue)
        {
            try
            {
                // The listener is removed only when it was added, so the flag and the real
                // subscription stay in step.
                if (oldValue != null && this._eventsRegistered)
                {
                    PropertyChangedEventManager.RemoveListener(
                        oldValue,
                        this._propertyChangeListener,
                        "ApprovalDetails");
                    this._eventsRegistered = false;
                }

                if (newValue != null)
                {
                    // The item whose ID matches ClientPlugins.OperationsFakeFileID gets the same
                    // all-false state as no item, including IsFollowFileEnabled.
                    if (newValue.ID == ClientPlugins.OperationsFakeFileID)
                    {
                        this.ApprovalDetails = null;
                        this.IsApprovalEnabled = false;
                        this.IsLastApprovedVersion = false;
                        this.IsFollowFileEnabled = false;
                    }
                    else
                    {
                        // IsApprovalEnabled is assigned before ApprovalDetails, so anything
                        // reacting to the ApprovalDetails notification already sees the new
                        // enablement value.
                        this.IsApprovalEnabled = ClientPlugins.FileTypeApprovers.IsApprovalEnabled(newValue.TypeName);
                        this.ApprovalDetails = ClientPlugins.FileTypeApprovers.GetApprovalDetails(newValue);
                        StorageItemHelper.IsFollowingFile(this.CurrentSession, newValue);
                        if (this.ApprovalDetails != null)
                        {
                            // Example: if the item's ID equals LastApprovedID and
                            // IsDependencyModificationDetected is false, the flag becomes true.
                            // The same ID with a detected dependency change gives false.
                            this.IsLastApprovedVersion = newValue.ID == this.ApprovalDetails.LastApprovedID
                                && this.ApprovalDetails.IsDependencyModificationDetected == false;
                        }
                        else
                        {
                            this.IsLastApprovedVersion = false;
                        }

                        // Inside a change callback, this.FileStorageItem already returns newValue,
                        // so the listener is attached to the new item.
                        if (this._eventsRegistered == false)
                        {
                            PropertyChangedEventManager.AddListener(
                                this.FileStorageItem,
                                this._propertyChangeListener,
                                "ApprovalDetails");
                            this._eventsRegistered = true;
                        }

                        this.IsFollowFileEnabled = true;
                    }
                }
                else
                {
                    this.ApprovalDetails = null;
                    this.IsApprovalEnabled = false;
                    this.IsLastApprovedVersion = false;
                    this.IsFollowFileEnabled = false;
                }

                // Asks WPF to run CanExecute again for all commands, so the approval buttons
                // reflect the new item without waiting for the next input event.
                CommandManager.InvalidateRequerySuggested();
            }
            catch (Exception ex)
            {
                // Wrapped in a control-specific exception and rethrown. The static callback above
                // reports it.
                throw Client.Exceptions.ControlPelneRexException.FailedToHandleChangeOfFileStorageItem(ex);
            }
        }

        /// <summary>
        /// Same pattern as the FileStorageItem callback: forward the change to the instance
        /// overload and report anything it throws.
        /// </summary>
        private static void OnSerializorObjectChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var s = (sender as FileApprovalPanel);
                if (s != null)
                {
                    s.OnSerializorObjectChanged((PelneRex.Shared.Serialization.ISerializor)e.OldValue,
                        (PelneRex.Shared.Serialization.ISerializor)e.NewValue);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Makes FileStorageItem follow the StorageItem of the new serializor. With a null
        /// serializor, no binding remains and FileStorageItem is set to null.
        /// </summary>
        private void OnSerializorObjectChanged(
            PelneRex.Shared.Serialization.ISerializor oldValue,
            PelneRex.Shared.Serialization.ISerializor newValue)
        {
            try
            {
                // ClearBinding also drops any local value, so a FileStorageItem that was assigned
                // directly does not survive a change of serializor.
                BindingOperations.ClearBinding(this, FileApprovalPanel.FileStorageItemProperty);
                if (newValue != null)
                {
                    var binding = new Binding("StorageItem") { Source = newValue };
                    // The binding uses the path StorageItem with the serializor as source. It
                    // updates FileStorageItem whenever the serializor reports a change of that
                    // property.
                    this.SetBinding(FileApprovalPanel.FileStorageItemProperty, binding);
                }
                // Pushes the current StorageItem at once without removing the binding just set.
                // When the value actually changes, this triggers OnFileStorageItemChanged; with a
                // null serializor that callback resets the flags.
                this.SetCurrentValue(FileApprovalPanel.FileStorageItemProperty, newValue?.StorageItem);

                CommandManager.InvalidateRequerySuggested();
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ControlPelneRexException.FailedToHandleChangeOfSerializorObject(ex);
            }
        }

        /// <summary>
        /// Stops the timer so that only one refresh is in flight. If a session exists, approval is
        /// enabled and an item is shown, the worker is started and its completion restarts the
        /// timer. If the worker is still busy, the timer stays stopped until that run completes.
        /// Without those conditions, the timer is restarted at once and polls again in ten seconds.
        /// ForceRefresh calls this with null EventArgs, which the method never reads.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this._refreshTimer.Stop();
                if (this.CurrentSession != null
                    && this.IsApprovalEnabled
                    && this.FileStorageItem != null)
                {
                    if (this._refreshWorker.IsBusy == false)
                    {
                        // The item is passed as the worker argument because DoWork runs off the UI
                        // thread, where reading a dependency property would fail the dispatcher
                        // access check.
                        this._refreshWorker.RunWorkerAsync(this.FileStorageItem);
                    }
                }
                else
                {
                    this._refreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a pool thread. An exception here is not caught; it reaches RunWorkerCompleted as
        /// e.Error.
        /// </summary>
        private void RefreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var item = e.Argument as PelneRex.Shared.Storage.FileStorageItem;
                if (item != null)
                {
                    StorageItemHelper.RefreshFileApprovalDetails(this.CurrentSession, item);
                }
            }
            finally
            {
                // The finally block ensures that a cancellation requested by Unloaded during the
                // refresh marks the run as cancelled, which stops the completion handler from
                // restarting the timer.
                if (this._refreshWorker.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs back on the UI thread. It reports a refresh error only for a run that was not
        /// cancelled, re-evaluates commands in every case, and restarts the timer unless the run
        /// was cancelled.
        /// </summary>
        private void RefreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null && e.Cancelled == false)
                {
                    // Thrown only to be caught just below, so the worker error is wrapped in the
                    // user-facing exception type before it is reported.
                    throw Client.Exceptions.ControlUserException.FailedToUpdateCurrentFileApprovalStatus(e.Error);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                CommandManager.InvalidateRequerySuggested();
                // A failed refresh still restarts the timer, so another attempt follows ten
                // seconds later.
                if (e.Cancelled == false)
                {
                    this._refreshTimer.Start();
                }
            }
        }

        /// <summary>
        /// Each approval command is answered by querying the same command again with the main
        /// window as target, so the panel's buttons follow the command handling reachable from that
        /// window. Only the modified-dependencies command is decided here. For any other command,
        /// CanExecute keeps its default of false.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ClientFramework.ResonanceCommands.RequestFileApproval)
                {
                    e.CanExecute = ClientFramework.ResonanceCommands.RequestFileApproval.CanExecute(
                        e.Parameter,
                        (IInputElement)Application.Current.MainWindow);
                }
                else if (e.Command == ClientFramework.ResonanceCommands.CancelFileApprovalRequest)
                {
                    e.CanExecute = ClientFramework.ResonanceCommands.CancelFileApprovalRequest.CanExecute(
                        e.Parameter,
                        (IInputElement)Application.Current.MainWindow);
                }
                else if (e.Command == ClientFramework.ResonanceCommands.ApproveFile)
                {
                    e.CanExecute = ClientFramework.ResonanceCommands.ApproveFile.CanExecute(
                        e.Parameter,
                        (IInputElement)Application.Current.MainWindow);
                }
                else if (e.Command == ClientFramework.ResonanceCommands.DenyFileApproval)
                {
                    e.CanExecute = ClientFramework.ResonanceCommands.DenyFileApproval.CanExecute(
                        e.Parameter,
                        (IInputElement)Application.Current.MainWindow);
                }
                else if (e.Command == ClientFramework.ResonanceCommands.ResendFileApprovalRequest)
                {
                    e.CanExecute = ClientFramework.ResonanceCommands.ResendFileApprovalRequest.CanExecute(
                        e.Parameter,
                        (IInputElement)Application.Current.MainWindow);
                }
                else if (e.Command == ClientFramework.ResonanceCommands.ViewApprovalModifiedDependentFiles)
                {
                    // Same test that Control_ShowModifiedDependentFilesPopup applies before
                    // opening its list.
                    e.CanExecute = this.ApprovalDetails != null
                        && this.ApprovalDetails.IsDependencyModificationDetected;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Running an approval command from the panel does not carry out the action. It stores the
        /// action type and opens the comment popup, and acceptPopupButton_Click later executes the
        /// command with the comment. The modified-dependencies command opens its list directly.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ClientFramework.ResonanceCommands.RequestFileApproval)
                {
                    this.LastRequestType = ApprovalRequestType.RequestFileApproval;
                    this.Control_ShowPopup();
                }
                else if (e.Command == ClientFramework.ResonanceCommands.CancelFileApprovalRequest)
                {
                    this.LastRequestType = ApprovalRequestType.CancelFileApprovalRequest;
                    this.Control_ShowPopup();
                }
                else if (e.Command == ClientFramework.ResonanceCommands.ApproveFile)
                {
                    this.LastRequestType = ApprovalRequestType.ApproveFile;
                    this.Control_ShowPopup();
                }
                else if (e.Command == ClientFramework.ResonanceCommands.DenyFileApproval)
                {
                    this.LastRequestType = ApprovalRequestType.DenyFileApproval;
                    this.Control_ShowPopup();
                }
                else if (e.Command == ClientFramework.ResonanceCommands.ResendFileApprovalRequest)
                {
                    this.LastRequestType = ApprovalRequestType.ResendFileApprovalRequest;
                    this.Control_ShowPopup();
                }
                else if (e.Command == ClientFramework.ResonanceCommands.ViewApprovalModifiedDependentFiles)
                {
                    this.Control_ShowModifiedDependentFilesPopup();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Stores the session that every later refresh uses, then starts the ten-second cycle.
        /// Calling it again replaces the session for all later ticks.
        /// </summary>
        public void InitialiseAutoRefresh(ClientSession session)
        {
            try
            {
                this.CurrentSession = session;
                this._refreshTimer.Start();
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ControlPelneRexException.FailedToInitializeAutomaticRefreshForFileApprovalPanel(ex);
            }
        }

        /// <summary>
        /// Runs the tick logic immediately unless a refresh is already running. Without a session,
        /// or with approval disabled, this only restarts the timer.
        /// </summary>
        public void ForceRefresh()
        {
            try
            {
                if (this._refreshWorker.IsBusy == false)
                {
                    this.RefreshTimer_Tick(this, null);
                }
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ControlPelneRexException.FailedToForceRefreshOfFileApprovalStatus(ex);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Fills the shared popup's title, message, accept label and both tooltips for
        /// LastRequestType, then clears the comment box and opens the popup. Every action uses the
        /// same Continue label on the accept button. Only the texts and tooltips differ.
        /// </summary>
        private void Control_ShowPopup()
        {
            try
            {
                switch (this.LastRequestType)
                {
                    case ApprovalRequestType.RequestFileApproval:
                        this.popupTitleTextBlock.Content = Client.Globalization.Shared.RequestFileApproval;
                        this.popupMessageTextBlock.Text = Client.Globalization.Shared.EnterOptionalCommentAndClickContinueToRequestApprovalOfThisFile;
                        this.acceptPopupButton.Content = Client.Globalization.Shared.Continue;
                        this.acceptPopupButton.ToolTip = Client.Globalization.Shared.ProceedWithFileApprovalRequest;
                        this.cancelPopupButton.ToolTip = Client.Globalization.Shared.CancelFileApprovalRequest;
                        break;
                    case ApprovalRequestType.CancelFileApprovalRequest:
                        this.popupTitleTextBlock.Content = Client.Globalization.Shared.RevokeFileApprovalRequest;
                        this.popupMessageTextBlock.Text = Client.Globalization.Shared.RevokeFileApprovalRequest;
                        this.acceptPopupButton.Content = Client.Globalization.Shared.Continue;
                        this.acceptPopupButton.ToolTip = Client.Globalization.Shared.ProceedWithRevokingFileApprovalRequest;
                        this.cancelPopupButton.ToolTip = Client.Globalization.Shared.CancelRevokingFileApprovalRequest;
                        break;
                    case ApprovalRequestType.ApproveFile:
                        this.popupTitleTextBlock.Content = Client.Globalization.Shared.ApproveFile;
                        this.popupMessageTextBlock.Text = Client.Globalization.Shared.EnterOptionalCommentAndClickContinueToApproveThisFile;
                        this.acceptPopupButton.Content = Client.Globalization.Shared.Continue;
                        this.acceptPopupButton.ToolTip = Client.Globalization.Shared.ApproveThisFile;
                        this.cancelPopupButton.ToolTip = Client.Globalization.Shared.CancelFileApproval;
                        break;
                    case ApprovalRequestType.DenyFileApproval:
                        this.popupTitleTextBlock.Content = Client.Globalization.Shared.DenyFileApproval;
                        this.popupMessageTextBlock.Text = Client.Globalization.Shared.EnterOptionalCommentAndClickContinueToDenyApprovalOfThisFile;
                        this.acceptPopupButton.Content = Client.Globalization.Shared.Continue;
                        this.acceptPopupButton.ToolTip = Client.Globalization.Shared.DenyApprovalForThisFile;
                        this.cancelPopupButton.ToolTip = Client.Globalization.Shared.CancelDenyingApprovalForThisFile;
                        break;
                    case ApprovalRequestType.ResendFileApprovalRequest:
                        this.popupTitleTextBlock.Content = Client.Globalization.Shared.ResendFileApprovalRequest;
                        this.popupMessageTextBlock.Text = Client.Globalization.Shared.EnterOptionalCommentAndClickContinueToResendApprovalRequestForThisFileToApproversWhoHaveNotYetResponded;
                        this.acceptPopupButton.Content = Client.Globalization.Shared.Continue;
                        this.acceptPopupButton.ToolTip = Client.Globalization.Shared.ResendApprovalRequestsForThisFile;
                        this.cancelPopupButton.ToolTip = Client.Globalization.Shared.CancelResendingApprovalRequestsForThisFile;
                        break;
                    default:
                        // A value outside the five actions returns early, leaving the popup closed
                        // and its previous texts in place.
                        return;
                }

                // Cleared on every opening, so a comment typed for one action is never sent with
                // the next one.
                this.commentsTextBox.Text = string.Empty;
                this.popup.IsOpen = true;
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ControlPelneRexException.FailedToShowPreApprovalPopup(ex);
            }
        }

        /// <summary>
        /// Lists the modified dependencies sorted by Name in ascending order. It does nothing when
        /// details are missing or no modification was detected.
        /// </summary>
        private void Control_ShowModifiedDependentFilesPopup()
        {
            try
            {
                if (this.ApprovalDetails != null
                    && this.ApprovalDetails.IsDependencyModificationDetected)
                {
                    this.modDepsListBox.ItemsSource = this.ApprovalDetails.ModifiedDependencies;
                    ClientFramework.Helpers.CollectionViewHelper.ApplySorting(
                        this.modDepsListBox.ItemsSource,
                        "Name",
                        ListSortDirection.Ascending);
                    this.modDepsPopup.IsOpen = true;
                }
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ControlUserException.FailedToShowListOfModifiedDependentFiles(ex);
            }
        }

        /// <summary>
        /// Opens the last approved version by its ID. Both a non-empty LastApprovedVersion string
        /// and a non-empty LastApprovedID are required. Null details make the null-conditional
        /// yield null, which fails the first test and skips the second.
        /// </summary>
        private void Control_OpenLastApprovedFile()
        {
            try
            {
                // Example: with LastApprovedVersion empty, nothing opens even if LastApprovedID is
                // set.
                if (string.IsNullOrEmpty(this.ApprovalDetails?.LastApprovedVersion) == false
                    && this.ApprovalDetails.LastApprovedID != Guid.Empty)
                {
                    ClientFramework.ResonanceCommands.OpenSpecificFileVersion.Execute(
                        this.ApprovalDetails.LastApprovedID,
                        this);
                }
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ControlUserException.FailedToOpenLastApprovedFile(ex);
            }
        }

        /// <summary>
        /// Opens the latest version by LatestID when details exist and that ID is not Guid.Empty.
        /// The command is targeted at this panel, so routing starts here.
        /// </summary>
        private void Control_OpenLatestFile()
        {
            try
            {
                if (this.ApprovalDetails != null
                    && this.ApprovalDetails.LatestID != Guid.Empty)
                {
                    ClientFramework.ResonanceCommands.OpenLatestFileVersion.Execute(
                        this.ApprovalDetails.LatestID,
                        this);
                }
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ControlUserException.FailedToOpenLatestFile(ex);
            }
        }

        /// <summary>
        /// May be called from any thread. BeginInvoke queues the work at Normal priority on the
        /// panel's dispatcher, where reading FileStorageItem is allowed. The queued code recomputes
        /// approval enablement, details and the last-approved flag like the real-item branch of
        /// OnFileStorageItemChanged. It leaves IsFollowFileEnabled and the listener registration
        /// untouched.
        /// </summary>
        private void RefreshApprovalStatus()
        {
            try
            {
                // Exceptions inside the queued action surface later on the dispatcher, so the
                // action has its own try block. The outer one only covers queuing.
                this.Dispatcher.BeginInvoke(
                    DispatcherPriority.Normal,
                    new Action(
                        () =>
                        {
                            try
                            {
                                // The item is read when the action runs, not when it was queued.
                                // If the item changed in between, the current item is the one
                                // used.
                                if (this.FileStorageItem != null)
                                {
                                    this.IsApprovalEnabled = ClientPlugins.FileTypeApprovers.IsApprovalEnabled(this.FileStorageItem.TypeName);
                                    this.ApprovalDetails = ClientPlugins.FileTypeApprovers.GetApprovalDetails(this.FileStorageItem);
                                    if (this.ApprovalDetails != null)
                                    {
                                        this.IsLastApprovedVersion = this.FileStorageItem.ID == this.ApprovalDetails.LastApprovedID
                                            && this.ApprovalDetails.IsDependencyModificationDetected == false;
                                    }
                                    else
                                    {
                                        this.IsLastApprovedVersion = false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                            }
                        }));
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Builds a new context menu on each click. If the item has a linked page ID or a non-empty
        /// ExternalURL, the menu offers open and change entries. Otherwise it shows a disabled
        /// notice, a separator and a link entry. Nothing opens when there is no item.
        /// </summary>
        private void wikiButton_Click(object sender, RoutedEventArgs e)
        {
        	try
	        {
                if (this.FileStorageItem != null)
                {
                    var cm = new ContextMenu();

                    var fileConverter = new Converters.FileTypeToImageSourceConverter();

                    // For the operations item, the page ID is looked up and written onto the item
                    // on every click, under a wait cursor that the finally block clears.
                    if (this.FileStorageItem.ID == ClientPlugins.OperationsFakeFileID)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        Guid? ops = null;
                        // The lookup uses ClientSessionHelper.CurrentSession and the configuration
                        // key OperationsWikiPageID, not the panel's own CurrentSession.
                        var opsPage = Helpers.ClientSessionHelper.CurrentSession.GetConfigRawValueOrDefault<PelneRex.Shared.Storage.FileStorageItem>("OperationsWikiPageID");
                        if (opsPage != null)
                        {
                            ops = opsPage.ID;
                        }
                        // If the configured page is missing, WikiPageID becomes null, and the
                        // not-linked menu below is shown unless ExternalURL is set.
                        this.FileStorageItem.WikiPageID = ops;
                    }

                    

                    // Either a page ID or a non-empty external URL is enough to offer opening the
                    // linked page.
                    if (this.FileStorageItem.WikiPageID != null || string.IsNullOrEmpty(this.FileStorageItem.ExternalURL) == false)
                    {
                        var item1View = new MenuItem();
                        item1View.Header = Client.Globalization.Shared.OpenLinkedPageProperCase;
                        item1View.Command = ClientFramework.ResonanceCommands.MiniBrowseWikiPage;
                        item1View.CommandParameter = this.FileStorageItem;
                        item1View.Icon = new Image()
                        {
                            Height = 20,
                            Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/PelneRex.Client;component/images/knowledge_base_64.png", UriKind.RelativeOrAbsolute))
                        };
                        cm.Items.Add(item1View);

                        var item = new MenuItem();
                        item.Header = Client.Globalization.Shared.ChangeLinkedPageWithEllipsis;
                        item.Command = ClientFramework.ResonanceCommands.LinkToWikiPage;
                        item.CommandParameter = this.FileStorageItem;
                        item.Icon = new Image()
                        {
                            Height = 20,
                            Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/PelneRex.Client;component/images/full_screen_reading_next_64.png", UriKind.RelativeOrAbsolute))
                        };
                        cm.Items.Add(item);

                        // Besides its Command, each entry handles Click through
                        // menuItemButton_Click, which executes the command with the panel as
                        // target.
                        item1View.Click += new RoutedEventHandler(menuItemButton_Click);
                        item.Click += new RoutedEventHandler(menuItemButton_Click);
                    }
                    else
                    {
                        // Default label for the menu texts. The operations item gets the localized
                        // operations label instead.
                        var name = "File";
                        if (this.FileStorageItem.ID == ClientPlugins.OperationsFakeFileID)
                        {
                            name = Client.Globalization.Shared.TheOperationsPage;
                        }
                        cm.Items.Add(new MenuItem()
                        {
                            Header = string.Format(Client.Globalization.Shared.NoPageHasBeenLinkedToWithFormat, name),
                            IsEnabled = false
                        });
                        cm.Items.Add(new Separator());
                        var item = new MenuItem();
                        item.Header = string.Format(Client.Globalization.Shared.LinkToPageWithEllipsisWithFormat, name);
                        item.Command = ClientFramework.ResonanceCommands.LinkToWikiPage;
                        item.CommandParameter = this.FileStorageItem;
                        item.Icon = new Image()
                        {
                            Height = 20,
                            Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/PelneRex.Client;component/images/link_64.png", UriKind.RelativeOrAbsolute))
                        };
                        cm.Items.Add(item);

                        item.Click += new RoutedEventHandler(menuItemButton_Click);
                    }


                    // Both menus in this class use the same placement rule: at the mouse over the
                    // override element when one is set, otherwise below the button that was
                    // clicked.
                    if (this.ContextMenuTargetOverride != null)
                    {
                        cm.PlacementTarget = this.ContextMenuTargetOverride;
                        cm.Placement = System.Windows.Controls.Primitives.PlacementMode.Mouse;
                    }
                    else
                    {
                        // The sender must be a Button. Any other sender throws here, and the catch
                        // below reports it.
                        cm.PlacementTarget = (Button)sender;
                        cm.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                    }
                    cm.IsOpen = true;
                }
	        }
	        catch (Exception ex)
	        {
		        PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        	}
	        finally
	        {
                // Runs on every path, including when no wait cursor was set, so the override
                // cursor never lingers after the click.
                Mouse.OverrideCursor = null;
	        }
        }

        /// <summary>
        /// Builds a menu with an entry for viewing file information and an entry for opening the
        /// file location. Each entry is added only if its command can execute for this item with
        /// the panel as target. When neither can, the menu opens with no items.
        /// </summary>
        private void fsdButton_Click(object sender, RoutedEventArgs e)
        {
        	try
	        {
                if (this.FileStorageItem != null)
                {
                    var cm = new ContextMenu();

                    var prettyName = this.FileStorageItem.Name;
                    // Example: a 60-character name becomes its first 50 characters plus "...", 53
                    // characters in all. Names of 50 characters or fewer are kept unchanged. A
                    // null Name throws here and is reported by the catch.
                    if (prettyName.Length > 50)
                    {
                        prettyName = prettyName.Substring(0, 50) + "...";
                    }

                    // CanExecute is checked with the panel as target, the same target
                    // menuItemButton_Click later uses to execute the command.
                    if (ClientFramework.ResonanceCommands.ViewFileInfoWindow.CanExecute(this.FileStorageItem, this))
                    {
                        var item = new MenuItem();
                        item.Header = string.Format(Client.Globalization.Shared.ViewFileInformationForWithFormat, prettyName);
                        item.Command = ClientFramework.ResonanceCommands.ViewFileInfoWindow;
                        item.CommandParameter = this.FileStorageItem;
                        item.Icon = new Image()
                        {
                            Height = 20,
                            Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/PelneRex.Client;component/images/zoom_64.png", UriKind.RelativeOrAbsolute))
                        };
                        item.Click += new RoutedEventHandler(menuItemButton_Click);
                        cm.Items.Add(item);
                    }

                    if (ClientFramework.ResonanceCommands.ManageFileSystem.CanExecute(this.FileStorageItem, this))
                    {
                        var item = new MenuItem();
                        item.Header = string.Format(Client.Globalization.Shared.OpenFileLocationForWithFormat, prettyName);
                        item.Command = ClientFramework.ResonanceCommands.ManageFileSystem;
                        item.CommandParameter = this.FileStorageItem;
                        item.Icon = new Image()
                        {
                            Height = 20,
                            Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/PelneRex.Client;component/images/folder_64.png", UriKind.RelativeOrAbsolute))
                        };
                        item.Click += new RoutedEventHandler(menuItemButton_Click);
                        cm.Items.Add(item);
                    }

                    if (this.ContextMenuTargetOverride != null)
                    {
                        cm.PlacementTarget = this.ContextMenuTargetOverride;
                        cm.Placement = System.Windows.Controls.Primitives.PlacementMode.Mouse;
                    }
                    else
                    {
                        cm.PlacementTarget = (Button)sender;
                        cm.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                    }
                    cm.IsOpen = true;
                }
	        }
	        catch (Exception ex)
	        {
		        PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        	}
        }

        /// <summary>
        /// Executes the clicked entry's command with its parameter and targets this panel, so
        /// routing starts here. Commands that are not a RoutedCommand are ignored by this handler.
        /// </summary>
        private void menuItemButton_Click(object sender, RoutedEventArgs e)
        {
        	try
	        {
                var menuItem = sender as MenuItem;
                if (menuItem != null)
                {
                    var command = menuItem.Command as RoutedCommand;
                    if (command != null)
                    {
                        command.Execute(menuItem.CommandParameter, this);
                    }
                }
	        }
	        catch (Exception ex)
	        {
		        PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        	}
        }

        /// <summary>
        /// Packs the current item, the typed comment and the serializor into one parameter and runs
        /// the command matching LastRequestType against the main window. The popup closes only
        /// after the command returns.
        /// </summary>
        private void acceptPopupButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The item and serializor are read at click time, so a change of item while the
                // popup was open sends the new item.
                var p = new ClientFramework.FileApprovalCommandParameter()
                    {
                        File = this.FileStorageItem,
                        Comments = this.commentsTextBox.Text,
                        SerializorObject = this.SerializorObject
                    };
                switch (this.LastRequestType)
                {
                    case ApprovalRequestType.RequestFileApproval:
                        ClientFramework.ResonanceCommands.RequestFileApproval.Execute(p, Application.Current.MainWindow);
                        break;
                    case ApprovalRequestType.CancelFileApprovalRequest:
                        ClientFramework.ResonanceCommands.CancelFileApprovalRequest.Execute(p, Application.Current.MainWindow);
                        break;
                    case ApprovalRequestType.ApproveFile:
                        ClientFramework.ResonanceCommands.ApproveFile.Execute(p, Application.Current.MainWindow);
                        break;
                    case ApprovalRequestType.DenyFileApproval:
                        ClientFramework.ResonanceCommands.DenyFileApproval.Execute(p, Application.Current.MainWindow);
                        break;
                    case ApprovalRequestType.ResendFileApprovalRequest:
                        ClientFramework.ResonanceCommands.ResendFileApprovalRequest.Execute(p, Application.Current.MainWindow);
                        break;
                }
                // If Execute throws, this line is skipped, so the popup stays open with the
                // comment intact while the error is reported.
                this.popup.IsOpen = false;

            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the popup without running any command. LastRequestType keeps its value until the
        /// next command sets it.
        /// </summary>
        private void cancelPopupButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.popup.IsOpen = false;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// When the comment box becomes visible, it takes keyboard focus so the user can type
        /// straight away. IsVisibleChanged supplies the new value as a boxed object, hence the type
        /// test.
        /// </summary>
        private void commentsTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool && (bool)e.NewValue)
                {
                    this.commentsTextBox.Focus();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void lastApprovedFileButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_OpenLastApprovedFile();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void latestFileButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_OpenLatestFile();
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the modified-dependencies list. Its ItemsSource stays set until the list is
        /// opened again.
        /// </summary>
        private void acceptMopDepsPopupButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.modDepsPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Stopping and then starting the timer resets its interval, so a reloaded panel waits a
        /// full ten seconds. The timer runs even without a session; each tick then just restarts
        /// it. The listener that Unloaded removed is re-added, and the status is refreshed once
        /// because details may have changed while the panel was unloaded.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this._refreshTimer.Stop();
                this._refreshTimer.Start();
                // Skipped when the item-changed callback already attached the listener while the
                // panel was loaded.
                if (this.FileStorageItem != null && this._eventsRegistered == false)
                {
                    PropertyChangedEventManager.AddListener(
                        this.FileStorageItem,
                        this._propertyChangeListener,
                        "ApprovalDetails");
                    this._eventsRegistered = true;

                    this.RefreshApprovalStatus();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Puts the panel into an idle state until Loaded runs again: it requests cancellation,
        /// stops the timer and detaches the listener so the item no longer triggers refreshes.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // A refresh already running still finishes. Its completion then sees Cancelled and
                // does not restart the timer stopped on the next line.
                this._refreshWorker.CancelAsync();
                this._refreshTimer.Stop();
                if (this.FileStorageItem != null && this._eventsRegistered)
                {
                    PropertyChangedEventManager.RemoveListener(
                        this.FileStorageItem,
                        this._propertyChangeListener,
                        "ApprovalDetails");
                    this._eventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Toggles whether the current item is followed, passing the panel's session set by
        /// InitialiseAutoRefresh. A wait cursor covers the call and the finally block clears it.
        /// </summary>
        private void followFileButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.FileStorageItem != null)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    StorageItemHelper.ToggleIsFollowingFile(
                        this.CurrentSession,
                        this.FileStorageItem);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by the private setters of ApprovalDetails, IsApprovalEnabled,
        /// IsLastApprovedVersion and IsFollowFileEnabled.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes the handlers synchronously on the caller's thread. Each setter calls it only
        /// after its value actually changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
