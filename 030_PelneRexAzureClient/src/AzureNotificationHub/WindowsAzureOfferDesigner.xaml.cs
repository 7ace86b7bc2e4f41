namespace PelneRex.Azure.Client.AzureNotificationHub
{
    using Newtonsoft.Json;
    using PelneRex.Azure.Shared.AzureNotificationHub;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.Execution;
    using PelneRex.Resonance.ClientFramework.OfferDesigner;
    using PelneRex.Shared;
    using PelneRex.Shared.Plugins;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Plugins;

    /// <summary>
    /// A Windows Azure notification offer designer.
    /// </summary>
    [ResonancePlugin(
        "23695e56-dba8-4596-acb0-57569a2b6aa3",
        Title = "Azure Notification offer designer",
        IsAdministrationRequired = false,
        Type = "",
        XAMLFileName = "/PelneRex.Client;component/AzureNotificationHub/WindowsAzureOfferDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Azure.Shared.AzureNotificationHub.WindowsAzurePostTemplate, PelneRex.Azure.Shared",
        Icon = "pack://application:,,,/PelneRex.Client;component/AzureNotificationHub/images/azure_64.png")]
    public partial class WindowsAzureOfferDesigner : OfferDesignerBase
    {
        // read-only field for the background worker that loads the registered tags.
        private readonly BackgroundWorker _notificationHubBackgroundWorker;

        // true while the previous channel is being restored after the user declined the change.
        private bool _isRestoringChannel;

        /// <summary>
        /// The sync to hub routed command.
        /// </summary>
        public static readonly RoutedCommand SyncToHub = new RoutedCommand(
            "SyncToHub",
            typeof(WindowsAzureOfferDesigner));

        /// <summary>
        /// The select all routed command.
        /// </summary>
        public static readonly RoutedCommand SelectAll = new RoutedCommand(
            "SelectAll",
            typeof(WindowsAzureOfferDesigner));

        /// <summary>
        /// The select none routed command.
        /// </summary>
        public static readonly RoutedCommand SelectNone = new RoutedCommand(
            "SelectNone",
            typeof(WindowsAzureOfferDesigner));

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAzureOfferDesigner"/> class and
        /// also initializes the background worker.
        /// </summary>
        public WindowsAzureOfferDesigner()
        {
            // initialize the component.
            InitializeComponent();

            // remove the background of the main grid.
            this.MainGrid.Background = null;

            // perform the rest of the initialize...
            this._notificationHubBackgroundWorker = new BackgroundWorker();
            // DoWork runs off the UI thread. It receives a copy of the selected channel rather
            // than the combo box item itself.
            this._notificationHubBackgroundWorker.DoWork += NotificationHubBackgroundWorker_DoWork;
            // The worker is created on the UI thread, so completion runs back on it. Only there
            // may the template's tags and the overlay be changed.
            this._notificationHubBackgroundWorker.RunWorkerCompleted +=
                NotificationHubBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Initialize this instance...
        /// </summary>
        public override void Initialise(PelneRex.Resonance.Process.Interactions.Offers.IOfferTemplate offerTemplate)
        {
            // Initialise reports failures through the UI handler so that a channel-loading failure
            // does not stop the designer from opening.
            try
            {
                // The offerTemplate argument is not used here. This call only fills the channel
                // combo box from the current session.
                this.SyncAzureNotificationChannel();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Gets a readable name for the <see cref="OfferDesignerBase"/> Windows plug-in that can
        /// be shown to users. This should match the deployment target value.
        /// </summary>
        public override string DisplayName => Plugins.Globalization.Shared.AzureNotification;

        /// <summary>
        ///  Notification Hub image.
        /// </summary>
        public override string Icon
        {
            get
            {
                // This must stay identical to the Icon path in the ResonancePlugin attribute.
                return "pack://application:,,,/PelneRex.Client;component/AzureNotificationHub/images/azure_64.png";
            }
        }

        /// <summary>
        /// Gets the offer template name to use.
        /// </summary>
        public override string TemplateName => "Azure Notification Template";

        /// <summary>
        /// We need to create a new <see cref="ISerializor"/> object based on what this
        /// <see cref="OfferDesignerBase"/> implementation will be administrating.
        /// </summary>
        /// <returns>A new <see cref="ISerializor"/> object.</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            // A new template starts with the localised default name, and with no channel and no
            // tags set.
            var item = new WindowsAzurePostTemplate();
            item.Name = Plugins.Globalization.Shared.NewAzureNotificationTemplate;
            return item;
        }

        /// <summary>
        /// Gets the object type this <see cref="OfferDesignerBase"/> implementation administrates for.
        /// </summary>
        public override Type ObjectType
        {
            get
            {
                return typeof(WindowsAzurePostTemplate);
            }
        }

        /// <summary>
        /// Gets the offer designer category.
        /// </summary>
        public override string Category => Plugins.Globalization.Shared.Mobile;

        /// <summary>
        /// Gets the static display name, which allows the windows channel administration to
        /// be created by the general deliver method administration window without having to
        /// create an instance of the offer designer.
        /// </summary>
        public static string StaticDisplayName => Plugins.Globalization.Shared.AzureNotification;

        /// <summary>
        /// Gets the offer designer category.
        /// </summary>
        public static string StaticCategory => Plugins.Globalization.Shared.Mobile;

        /// <summary>
        /// Gets the static deliver method, which allows the windows channel administration to
        /// be created by the general deliver method administration window without having to
        /// create an instance of the offer designer.
        /// </summary>
        public static string StaticDeliveryMethod => "Azure Notification";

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
                // Unlike the channel admin, this also requires a chosen ChannelID, because tags
                // are loaded for the channel the template points at.
                if (!(this.OfferTemplate is WindowsAzurePostTemplate item))
                {
                    return;
                }

                e.CanExecute = item.ChannelID != null && item.AlsoUseRegisteredTags;
            }
            else if (e.Command == SelectAll)
            {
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
                // All three commands act on the template. When no Azure template is bound, they do
                // nothing.
                if (!(this.OfferTemplate is WindowsAzurePostTemplate template))
                {
                    return;
                }

                // Only a parameterless SyncToHub starts a load.
                if (e.Command == SyncToHub && e.Parameter == null)
                {
                    // get the channel...
                    if (!(this.ChannelComboBox.ItemsSource.OfType<ChannelWindowsAzure>().Where(
                        ch => ch.ID == template.ChannelID).FirstOrDefault() is ChannelWindowsAzure channel))
                    {
                        // This error is raised when the template's ChannelID matches none of the
                        // listed Azure channels, for example after that channel has been removed.
                        throw NotificationHubUserException.AzureNotificationChannelIsRequiredForThisAction();
                    }

                    try
                    {
                        // do nothing if we are already busy...
                        if (this._notificationHubBackgroundWorker.IsBusy)
                        {
                            // Calling RunWorkerAsync while the worker is busy throws, so repeated
                            // clicks during a load are ignored.
                            return;
                        }

                        // we are busy getting the registered tags.
                        this.WaitOverlay.IsWaiting = true;

                        // copy the channel, so we can modify it.
                        // fire off the first process step...
                        this._notificationHubBackgroundWorker.RunWorkerAsync(channel.CopySerializorObject(
                            false));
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
                else if (e.Command == SelectAll)
                {
                    // Selection is a per-tag flag set in place on the template's own collection.
                    foreach (var tag in template.RegisteredTags)
                    {
                        tag.IsSelected = true;
                    }
                }
                else if (e.Command == SelectNone)
                {
                    foreach (var tag in template.RegisteredTags)
                    {
                        tag.IsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The channel combo box selection changed event handler.
        /// </summary>
        /// <param name="sender">An object.</param>
        /// <param name="e">The event arguments.</param>
        private void ChannelComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // only show a warning if we are actually changing the selection _and_ there
                // are registered tags in the list...
                if (sender is ComboBox comboBox)
                {
                    // A RemovedItems count of zero means this is the first selection, so choosing
                    // an initial channel never prompts and never clears tags.
                    if (this.OfferTemplate is WindowsAzurePostTemplate template)
                    {
                        if (!this._isRestoringChannel && e.RemovedItems.Count > 0 && template.RegisteredTags.Any())
                        {
                            // Tags belong to a particular channel. Keeping them after switching
                            // channels would mix tags from two hubs, so the user must confirm the
                            // change.
                            if (RPDialog.Show(
                                Plugins.Globalization.Shared.Warning,
                                Plugins.Globalization.Shared.ChangingTheChannelWillClearTheLoadedTagsDoYouWantToContinue,
                                MessageBoxButton.YesNo,
                                false,
                                null, 
                                MessageBoxImage.Information) == MessageBoxResult.Yes)
                            {
                                // we want to clear the tags...
                                template.RegisteredTags.Clear();
                            }
                            else
                            {
                                // the user does not want to continue with the changes...!
                                this._isRestoringChannel = true;
                                try
                                {
                                    comboBox.SelectedItem = e.RemovedItems[0];
                                }
                                finally
                                {
                                    this._isRestoringChannel = false;
                                }
                                // The previous channel is restored and the tags are kept
                                // unchanged.
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here and not rethrown, because nothing above this
                // event handler would catch them.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Sync the channels with the azure notification channels found.
        /// </summary>
        private void SyncAzureNotificationChannel()
        {
            // fetch all the channels available and assign to the combo box.
            var channels = this.PageHost.CurrentSession.GetObjectCollection(
                typeof(PelneRex.Resonance.Process.Interactions.Channels.Channels),
                false) as PelneRex.Resonance.Process.Interactions.Channels.Channels;
            // When the session returns no channels or an empty collection, ItemsSource keeps
            // whatever value it had before.
            if (channels != null)
            {
                if (channels.Any())
                {
                    // Only Azure notification channels are listed. The combo box needs this typed
                    // list so SyncToHub can match on ChannelID.
                    var notificationHubs = new ObservableCollection<ChannelWindowsAzure>(
                        channels.GetChannels<ChannelWindowsAzure>(false));
                    this.ChannelComboBox.ItemsSource = notificationHubs;
                }
            }
        }

        /// <summary>
        /// Loads the registered tags from the notification hub.
        /// </summary>
        /// <param name="sender">An object.</param>
        /// <param name="e">The event arguments.</param>
        private void NotificationHubBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // get the channel object.
            if (!(e.Argument is ChannelWindowsAzure c))
            {
                // A non-Azure argument leaves e.Result null, and the completed handler then clears
                // the template's tags.
                return;
            }

            // we need to perform the get registered tags offline configuration.
            var result = ClientJobHelper.PerformOfflineConfiguration(
                this.PageHost.CurrentSession,
                c.ID,
                "GetRegisteredTags",
                string.Empty,
                c.Name);

            // is there an error?
            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                // A server-side error becomes e.Error in RunWorkerCompleted.
                throw NotificationHubUserException.WithMessage(result.ErrorMessage);
            }

            // do we have a result body?
            if (string.IsNullOrEmpty(result.ResultBody))
            {
                // Unlike the channel admin, an empty body here counts as a failure rather than as
                // an empty tag list, so the existing tags are kept.
                throw new NotificationHubUserException("Registered tags could not be retrieved");
            }

            // we need to parse the json body into the results.
            e.Result = JsonConvert.DeserializeObject<ObservableCollection<RegisteredTag>>(result.ResultBody);
        }

        /// <summary>
        /// Notification Hub Background Worker run worker completed.
        /// </summary>
        /// <param name="sender">An object.</param>
        /// <param name="e">The event arguments.</param>
        private void NotificationHubBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread. The finally block always clears the overlay, whether the
            // load succeeded or failed.
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }

                // assign the registered tags found...
                if (!(this.OfferTemplate is WindowsAzurePostTemplate template))
                {
                    return;
                }

                // A null result, including a JSON body of "null", clears the template's tags.
                if (!(e.Result is ObservableCollection<RegisteredTag> tags))
                {
                    template.RegisteredTags?.Clear();
                    return;
                }

                // replace the tags in the template.
                template.RegisteredTags = tags;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here and not rethrown.
                AppMessageExceptionHandler.HandleUIException(
                    ex,
                    "UI Policy");
            }
            finally
            {
                // we are no longer busy getting the registered tags.
                this.WaitOverlay.IsWaiting = false;
            }
        }
    }
}
