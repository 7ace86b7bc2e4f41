/*
 * Provides the WPF designer for LiveRamp onboarding offers. When an offer template is assigned, it
 * loads the LiveRamp channels from the current session, restores the offer's saved channel and
 * combo box selection, and marks any associated offer as edited. The export attribute list accepts
 * dragged storage items of type "Attribute" and supports promote, demote and remove commands, each
 * enabled by its own CanExecute rule. A button fetches destination accounts on a BackgroundWorker.
 * The completion handler applies the result only if the offer being edited is still the one that
 * started the load, and it always clears the busy state and overlay text.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LiveRamp.Api;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cursors = System.Windows.Input.Cursors;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    /// <summary>
    /// Interaction logic for LiveRampOfferDesigner.xaml
    /// </summary>
    [ResonancePlugin("5967e45a-0ba9-4683-9262-5805d8085b65",
        IsAdministrationRequired = false,
        Type = "OfferTemplateDesigner",
        UserInterfaceObjectType = "PelneRex.Resonance.ChannelPlugins.LiveRamp.LiveRampOffer, PelneRex.Resonance.LiveRamp",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/liveramp.png",
        XAMLFileName = "/PelneRex.Client;component/LiveRampOfferDesigner.xaml",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.LiveRamp",
        IsDocumentDatabaseEnabled = true)]
    public partial class LiveRampOfferDesigner : OfferDesignerBase
    {
        #region Fields

        #region Private fields

        /// <summary>
        /// Created and wired once in the constructor. Button_Click starts it with the current offer
        /// as its argument.
        /// </summary>
        private readonly BackgroundWorker _liveRampBackgroundWorker;
        private List<ChannelLiveRamp> _liveRampChannels;
        private bool _isBusy;
        /// <summary>
        /// The channel that DoWork hands to the API provider. It is set only when a channel's ID
        /// matches the offer's SelectedChannelId.
        /// </summary>
        private ChannelLiveRamp _liveRampChannel;
        /// <summary>
        /// The offer that started the running load. The completion handler compares it by reference
        /// to OfferTemplate so that results are not written into a different offer.
        /// </summary>
        private LiveRampOffer _loadingOffer;

        #endregion
        #endregion

        #region Properties

        #region Public Properties
        public override string DisplayName => StaticDisplayName;

        public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/liveramp.png";

        public override string TemplateName => "LiveRamp Data Onboarding";
        /// <summary>
        /// New offers start with a localized default name.
        /// </summary>
        public override ISerializor CreateNewObjectInstance() => new LiveRampOffer { Name = PelneRex.Plugins.Globalization.Shared.NewLiveRampOffer };
        
        public override Type ObjectType => typeof(LiveRampOffer);

        public override string Category => StaticCategory;

        public static string StaticDisplayName => PelneRex.Plugins.Globalization.Shared.LiveRamp;

        public static string StaticCategory => PelneRex.Plugins.Globalization.Shared.DataOnboarding;

        public static string StaticDeliveryMethod => "LiveRamp Onboarding";

        #endregion

        #endregion

        #region Methods

        #region Protected Methods.

        /// <summary>
        /// Runs whenever the template changes. A template that is not a LiveRampOffer returns at
        /// once, and the finally block still clears the wait cursor.
        /// </summary>
        protected override void OnOfferTemplateChanged(IOfferTemplate oldValue)
        {
            try
            {
                if (!(OfferTemplate is LiveRampOffer offer)) return;

                Mouse.OverrideCursor = Cursors.Wait;

                Channels operation = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels), false);
                LiveRampChannels = operation.GetChannels<ChannelLiveRamp>(false);

                // Guid.Empty means no channel has been chosen yet, so there is no selection to
                // restore.
                if (offer.SelectedChannelId != default(Guid))
                {
                    foreach (var channel in LiveRampChannels)
                    {
                        if (channel.ID == offer.SelectedChannelId)
                        {
                            LiveRampChannel = channel;
                            break;
                        }
                    }

                    // The combo box is matched separately from LiveRampChannels and selected by
                    // position. Because the foreach casts each item, every item must be a
                    // ChannelLiveRamp.
                    var index = 0;
                    foreach (ChannelLiveRamp item in ChannelsComboBox.Items)
                    {
                        if (item.ID == offer.SelectedChannelId)
                        {
                            ChannelsComboBox.SelectedIndex = index;
                            break;
                        }

                        index++;
                    }
                }

                // Only an offer that has an associated offer needs its save state pushed up.
                // Setting Edited and then propagating it marks that offer as needing a save.
                if (offer.AssociatedOffer == null) return;

                offer.AssociatedOffer.PersistanceState = ePersistanceState.Edited;
                offer.AssociatedOffer.PropogateSaveStatus();
            }
            catch (Exception ex)
            {
                // The exception is reported and then rethrown, so the caller still sees the
                // failure. The finally block restores the cursor in both cases.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        #endregion
        #region Public

        public List<ChannelLiveRamp> LiveRampChannels
        {
            get => _liveRampChannels;
            set
            {
                // A reference comparison skips the notification when the same list is assigned
                // again.
                if (_liveRampChannels == value) return;

                _liveRampChannels = value;

                RaisePropertyChanged(nameof(LiveRampChannels));
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                // Unlike the other setters, this one raises PropertyChanged even when the value is
                // unchanged.
                _isBusy = value;

                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        public ChannelLiveRamp LiveRampChannel
        {
            get => _liveRampChannel;
            set
            {
                if (_liveRampChannel == value) return;

                _liveRampChannel = value;

                RaisePropertyChanged(nameof(LiveRampChannel));
            }
        }

        #endregion

        #region Constructors
        public LiveRampOfferDesigner()
        {
            InitializeComponent();

            // A transparent brush, unlike a null background, makes empty areas of the grid
            // hit-testable, so they receive mouse and drag events.
            MainGrid.Background = Brushes.Transparent;

            _liveRampBackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _liveRampBackgroundWorker.DoWork += _liveRampBackgroundWorker_DoWork;
            _liveRampBackgroundWorker.RunWorkerCompleted += _liveRampBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Evaluates to null when the template is missing or is not a LiveRampOffer. Callers either
        /// check for null or rely on CanExecute having done so.
        /// </summary>
        private LiveRampOffer CurrentLiveRampOffer => OfferTemplate as LiveRampOffer;

        #endregion

        #region Private Methods

        /// <summary>
        /// Removes every selected attribute from the offer. Failures are wrapped in a
        /// LiveRamp-specific exception.
        /// </summary>
        private void Control_RemoveSelectedDMAttributes()
        {
            try
            {
                var currentOffer = CurrentLiveRampOffer;

                if (currentOffer?.Attributes == null || ExportAttributesList.SelectedItems.Count <= 0) return;

                // The selection is copied into a list before anything is removed. Removing items
                // changes SelectedItems, and enumerating it directly while removing would fail.
                var attributesList = ExportAttributesList.SelectedItems.Cast<ExportAttribute>()
                                                          .Select(attribute => attribute)
                                                          .ToList();
                foreach (var attribute in attributesList)
                {
                    currentOffer.Attributes.Remove(attribute);
                }
            }
            catch (Exception exception)
            {
                throw LiveRampPelneRexException.FailedToRemoveTheAttributes(exception);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// CanExecute starts out false, so each branch only switches it on. Promote and demote need
        /// exactly one selected ExportAttribute that the collection allows to move. Remove needs at
        /// least one selected item. Exceptions are reported but not rethrown.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.PromoteItem)
                {
                    if (CurrentLiveRampOffer is not null
                        && ExportAttributesList is not null
                        && ExportAttributesList.SelectedItems is not null
                        && ExportAttributesList.SelectedItems.Count == 1
                        && ExportAttributesList.SelectedItem is ExportAttribute selectedAttributeForPromote
                        && CurrentLiveRampOffer.Attributes.CanPromote(selectedAttributeForPromote))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.DemoteItem)
                {
                    if (CurrentLiveRampOffer is not null
                        && ExportAttributesList is not null
                        && ExportAttributesList.SelectedItems is not null
                        && ExportAttributesList.SelectedItems.Count == 1
                        && ExportAttributesList.SelectedItem is ExportAttribute selectedAttributeForDemote
                        && CurrentLiveRampOffer.Attributes.CanDemote(selectedAttributeForDemote))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (CurrentLiveRampOffer is not null
                        && ExportAttributesList is not null
                        && ExportAttributesList.SelectedItems is not null
                        && ExportAttributesList.SelectedItems.Count > 0)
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
        /// Relies on CanExecute having checked the selection. With "as", a selected item that is
        /// not an ExportAttribute is passed on as null.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.PromoteItem || e.Command == ResonanceCommands.DemoteItem)
                {
                    var attribute = ExportAttributesList.SelectedItem as ExportAttribute;

                    if (e.Command == ResonanceCommands.PromoteItem)
                    {
                        CurrentLiveRampOffer.Attributes.PromoteObject(attribute);
                    }
                    else if (e.Command == ResonanceCommands.DemoteItem)
                    {
                        CurrentLiveRampOffer.Attributes.DemoteObject(attribute);
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // The helper wraps its errors in a LiveRamp exception, which the catch below
                    // reports.
                    Control_RemoveSelectedDMAttributes();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Shows the Copy effect only for a FileStorageItem whose TypeName is "Attribute" (ignoring
        /// case), and only when the offer has an attribute collection. Every other drag shows None.
        /// Handled is set in both branches so no other handler overrides the effect.
        /// </summary>
        private void ExportAttributesList_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (OfferTemplate is LiveRampOffer { Attributes: not null } &&
                    e.Data.GetDataPresent(typeof(FileStorageItem)) &&
                    string.Equals(((FileStorageItem)e.Data.GetData(typeof(FileStorageItem)))?.TypeName, "Attribute", StringComparison.InvariantCultureIgnoreCase))
                {
                    e.Effects = DragDropEffects.Copy;
                    e.Handled = true;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");

            }
        }

        /// <summary>
        /// Repeats the DragOver checks, because the drop handler cannot assume the drag was
        /// filtered. The full attribute is loaded by the item's ID, added through the offer, and
        /// the new entry is then selected.
        /// </summary>
        private void exportAttributesList_Drop(object sender, DragEventArgs e)
        {
            try
            {
                if (CurrentLiveRampOffer?.Attributes == null || !e.Data.GetDataPresent(typeof(FileStorageItem))) return;

                var itemName = (FileStorageItem)e.Data.GetData(typeof(FileStorageItem));

                if (!string.Equals(itemName?.TypeName, "Attribute", StringComparison.InvariantCultureIgnoreCase)) return;

                Mouse.OverrideCursor = Cursors.Wait;

                var selectedAttribute = (IAttribute)PageHost.CurrentSession.LoadObject(itemName.ID);
                var newAttribute = CurrentLiveRampOffer.AddAttribute(selectedAttribute);
                CollectionViewHelper.SelectItem(CurrentLiveRampOffer.Attributes, newAttribute);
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

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var liveRampOffer = OfferTemplate as LiveRampOffer;

                if (liveRampOffer == null) return;

                // The existing accounts are cleared before the load starts, so the previous list
                // is gone while the request runs.
                liveRampOffer.DestinationAccounts = new ObservableCollection<DestinationAccount>();

                IsBusy = true;

                CampaignWaitOverlay.Text = PelneRex.Plugins.Globalization.Shared.RetrievingDestinationAccounts;

                // If a load is already running, no second one starts. The running load's
                // completion still resets IsBusy and the overlay text.
                if (_liveRampBackgroundWorker.IsBusy) return;

                // The target offer is recorded before starting the worker, so the completion
                // handler can tell whether the template changed in the meantime.
                _loadingOffer = liveRampOffer;
                _liveRampBackgroundWorker.RunWorkerAsync(liveRampOffer);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Checking and unchecking both ask the offer to re-evaluate its validation state.
        /// </summary>
        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            var liveRampOffer = OfferTemplate as LiveRampOffer;

            liveRampOffer?.ValidationStateChanged();
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            var liveRampOffer = OfferTemplate as LiveRampOffer;

            liveRampOffer?.ValidationStateChanged();
        }

        #endregion

        #region Background Events

        /// <summary>
        /// Runs off the UI thread. When the argument is not an offer, or no accounts come back, the
        /// method returns without setting Result, and the completion handler then only clears the
        /// busy state.
        /// </summary>
        private void _liveRampBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                IsBusy = true;

                if (!(e.Argument is LiveRampOffer)) return;

                var liveRampApiProvider = new LiveRampApiProvider(LiveRampChannel);
                var destinationAccounts = liveRampApiProvider.GetDestinationAccounts();

                if (destinationAccounts == null || !destinationAccounts.Any()) return;

                var destinationAccountsList = new ObservableCollection<DestinationAccount>();
                foreach (var account in destinationAccounts)
                {
                    // Only accounts whose status equals "active", ignoring case, are kept. For
                    // example, statuses "Active" and "Disabled" yield a one-item list.
                    if (account.Status.Equals("active", StringComparison.InvariantCultureIgnoreCase))
                    {
                        destinationAccountsList.Add(new DestinationAccount
                        {
                            DestinationAccountId = account.AccountId,
                            DestinationAccountName = account.AccountName
                        });
                    }
                }
                e.Result = destinationAccountsList;
            }
            catch (Exception exception)
            {
                // The exception is returned as the Result instead of being thrown, so the
                // completion handler can report it on the UI thread.
                e.Result = exception;
            }
        }

        /// <summary>
        /// BackgroundWorker raises this through the synchronization context captured at
        /// RunWorkerAsync, which here is the UI thread, so touching the offer and controls is
        /// allowed. A null Result applies nothing.
        /// </summary>
        private void _liveRampBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    if (OfferTemplate is LiveRampOffer liveRampOffer && ReferenceEquals(liveRampOffer, _loadingOffer))
                    {
                        // On failure the account list is cleared and the exception is rethrown
                        // into the catch below, where it is reported like any other UI error.
                        if (e.Result is Exception exception)
                        {
                            liveRampOffer.DestinationAccounts.Clear();
                            throw exception;
                        }

                        if (e.Result is ObservableCollection<DestinationAccount> destinationAccounts)
                        {
                            liveRampOffer.DestinationAccounts = destinationAccounts;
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
                // Runs in every case, so the wait overlay is always removed, whether the load
                // succeeded, failed or was discarded.
                IsBusy = false;
                CampaignWaitOverlay.Text = string.Empty;
            }
        }

        #endregion

        #endregion
    }
}
