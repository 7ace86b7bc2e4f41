namespace PelneRex.Azure.Client.AzureNotificationHub
{
    using Newtonsoft.Json;
    using PelneRex.Azure.Shared.AzureNotificationHub;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.ChannelAdmin;
    using PelneRex.Resonance.ClientFramework.Execution;
    using PelneRex.Shared;
    using PelneRex.Shared.Plugins;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using Plugins;

    /// <summary>
    /// A Windows Azure notification channel administration interface.
    /// </summary>
    [ResonancePlugin(
        "2EDA36B4-3319-4DFF-A200-630876E55C4C",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.AzureNotificationChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.AzureNotificationChannelAdministrationSettings",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/AzureNotificationHub/WindowsAzureChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/AzureNotificationHub/images/azure_64.png")]
    public partial class WindowsAzureChannelAdmin : ChannelAdminBase
    {
        // read-only field for the background worker that loads the registered tags.
        private readonly BackgroundWorker _notificationHubBackgroundWorker;

        /// <summary>
        /// The sync to hub routed command.
        /// </summary>
        public static readonly RoutedCommand SyncToHub = new RoutedCommand(
            "SyncToHub",
            typeof(WindowsAzureChannelAdmin));

        /// <summary>
        /// The select all routed command.
        /// </summary>
        public static readonly RoutedCommand SelectAll = new RoutedCommand(
            "SelectAll",
            typeof(WindowsAzureChannelAdmin));

        /// <summary>
        /// The select none routed command.
        /// </summary>
        public static readonly RoutedCommand SelectNone = new RoutedCommand(
            "SelectNone",
            typeof(WindowsAzureChannelAdmin));

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAzureChannelAdmin"/> class and
        /// also initializes the background worker.
        /// </summary>
        public WindowsAzureChannelAdmin()
        {
            // InitializeComponent must run first so that WaitOverlay and the command bindings
            // declared in the XAML exist before any handler can use them.
            InitializeComponent();

            // One worker is shared by every sync request. A second request made while it is
            // running is ignored rather than queued.
            _notificationHubBackgroundWorker = new BackgroundWorker();
            // DoWork runs on a thread-pool thread, so it must not touch WPF controls. It works
            // only on the channel copy it is handed.
            _notificationHubBackgroundWorker.DoWork += NotificationHubBackgroundWorker_DoWork;
            // The worker is created on the UI thread, so RunWorkerCompleted is marshalled back to
            // it. That makes it the place where the overlay and the bound channel may be updated.
            _notificationHubBackgroundWorker.RunWorkerCompleted += NotificationHubBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Gets a readable name for the <see cref="ChannelAdminBase"/> Windows plug-in that can 
        /// be shown to users. This should match the deployment target value.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return Plugins.Globalization.Shared.AzureNotification;
            }
        }

        /// <summary>
        ///  Notification Hub image.
        /// </summary>
        public override string Icon
        {
            get
            {
                // This must stay identical to the Icon path in the ResonancePlugin attribute so
                // the registered plug-in and the live instance show the same image.
                return "pack://application:,,,/PelneRex.Client;component/AzureNotificationHub/images/azure_64.png";
            }
        }

        /// <summary>
        /// We need to create a new <see cref="ISerializor"/> object based on what this
        /// <see cref="ChannelAdminBase"/> implementation will be administrating.
        /// </summary>
        /// <returns>A new <see cref="ISerializor"/> object.</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                // Construction failures are wrapped in a plug-in exception so the host reports a
                // channel-creation error rather than a raw one.
                return new ChannelWindowsAzure();
            }
            catch (Exception ex)
            {
                throw NotificationHubPelneRexException.FailedToCreateANewBroadcastChannelObject(ex);
            }
        }

        /// <summary>
        /// Gets the object type this <see cref="ChannelAdminBase"/> implementation administrates for.
        /// </summary>
        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelWindowsAzure);
            }
        }

        /// <summary>
        /// Gets the channel administration category.
        /// </summary>
        public override string Category => Plugins.Globalization.Shared.Mobile;

        /// <summary>
        /// A command binding can execute event handler.
        /// </summary>
        /// <param name="sender">An object.</param>
        /// <param name="e">The event arguments.</param>
        private void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // can we sync to the hub?
            if (e.Command == SyncToHub)
            {
                // If no Azure channel is bound, CanExecute is left at its default of false, which
                // keeps the sync button disabled.
                if (!(this.CurrentChannel is ChannelWindowsAzure channel))
                {
                    return;
                }

                // Sync is offered only when the channel is set to also use registered tags.
                e.CanExecute = channel.AlsoUseRegisteredTags;
            }
            else if (e.Command == SelectAll)
            {
                // Selecting all or none is always allowed. An empty tag list simply makes these
                // commands do nothing.
                e.CanExecute = true;
            }
            else if (e.Command == SelectNone)
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// A command binding executed event handler.
        /// </summary>
        /// <param name="sender">An object.</param>
        /// <param name="e">The event arguments.</param>
        private void CommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                // Every command needs an Azure channel. When none is bound, all three commands do
                // nothing.
                if (!(this.CurrentChannel is ChannelWindowsAzure channel))
                {
                    return;
                }

                // start syncing to the hub.
                if (e.Command == SyncToHub && e.Parameter == null)
                {
                    {
                        // Failures while starting the worker are reported in a dialog here.
                        // Failures during the load itself arrive later as RunWorkerCompleted's
                        // e.Error.
                        try
                        {
                            // do nothing if we are already busy...
                            if (this._notificationHubBackgroundWorker.IsBusy)
                            {
                                // Calling RunWorkerAsync while the worker is busy throws
                                // InvalidOperationException, so overlapping requests are dropped
                                // here.
                                return;
                            }

                            // we are busy getting the registered tags.
                            this.WaitOverlay.IsWaiting = true;

                            // copy the channel, so we can modify it.
                            // fire off the first process step...
                            this._notificationHubBackgroundWorker.RunWorkerAsync(channel.CopySerializorObject(false));
                        }
                        catch (Exception ex)
                        {
                            // we are no longer busy.
                            this.WaitOverlay.IsWaiting = false;

                            // we can no longer perform the action.
                            RPDialog.Show(
                                Plugins.Globalization.Shared.ErrorLoadingRegisteredTags,
                                Plugins.Globalization.Shared.UnableToLoadRegisteredTags + Environment.NewLine + Environment.NewLine + ex.Message,
                                MessageBoxButton.OK,
                                false,
                                null,
                                MessageBoxImage.Information);
                        }
                    }
                }
                else if (e.Command == SelectAll)
                {
                    // This re-checks the current channel because the pattern variable from the
                    // outer check is not in scope in this branch.
                    if (!(this.CurrentChannel is ChannelWindowsAzure c))
                    {
                        return;
                    }

                    // This changes the flag on each tag in place. The collection itself is not
                    // replaced, so bindings to it stay valid.
                    foreach (var tag in c.RegisteredTags)
                    {
                        tag.IsSelected = true;
                    }
                }
                else if (e.Command == SelectNone)
                {
                    if (!(this.CurrentChannel is ChannelWindowsAzure c))
                    {
                        return;
                    }

                    foreach (var tag in c.RegisteredTags)
                    {
                        tag.IsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in these commands is routed to the shared UI handler instead of
                // escaping the WPF command system.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Loads the registered tags from the notification hub.
        /// </summary>
        /// <param name="sender">An object.</param>
        /// <param name="e">The event arguments.</param>
        private void NotificationHubBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // get the channel object.
            if (!(e.Argument is ChannelWindowsAzure c))
            {
                // A null or non-Azure argument leaves e.Result null. The completed handler then
                // clears the channel's existing tags.
                return;
            }

            // we need to perform the get registered tags offline configuration.
            var result = ClientJobHelper.PerformOfflineConfiguration(
                this.PageHost.CurrentSession,
                c.ID,
                "GetRegisteredTags",
                string.Empty,
                c.Name);
            
            // A server-side error message is raised as a user exception. BackgroundWorker captures
            // it and hands it to RunWorkerCompleted as e.Error.
            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                throw NotificationHubUserException.WithMessage(result.ErrorMessage);
            }

            if (string.IsNullOrEmpty(result.ResultBody))
            {
                // An empty response body is treated as "no tags": it replaces the list with an
                // empty collection rather than being reported as an error.
                e.Result = new ObservableCollection<RegisteredTag>();
                return;
            }

            // we need to parse the json body into the results.
            e.Result = JsonConvert.DeserializeObject<ObservableCollection<RegisteredTag>>(result.ResultBody);
        }

        /// <summary>
        /// Notification Hub Background Worker run worker completed.
        /// </summary>
        /// <param name="sender">An object.</param>
        /// <param name="e">The event arguments.</param>
        private void NotificationHubBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Rethrowing the worker's error sends it through the same catch as any other
                // failure, and the finally block still clears the overlay.
                if (e.Error != null)
                {
                    throw e.Error;
                }

                // assign the registered tags found...
                if (!(this.CurrentChannel is ChannelWindowsAzure channel))
                {
                    return;
                }

                // A null result, including a JSON body of "null", clears the existing tags instead
                // of keeping a stale list.
                if (!(e.Result is ObservableCollection<RegisteredTag> tags))
                {
                    channel.RegisteredTags?.Clear();
                    return;
                }

                // replace the tags in the channel.
                channel.RegisteredTags = tags;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here and not rethrown, because nothing above this
                // event handler would catch them.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // we are no longer busy getting the registered tags.
                this.WaitOverlay.IsWaiting = false;
            }
        }
    }
}
