/*
 * Configures a data transfer activity: the user picks an offer, and the panel lists the channels
 * the activity can use. A channel is eligible when it is a dataflow channel, is enabled and
 * supports data transfer activities; when an offer is set, the list is also narrowed to the
 * offer's supported delivery methods. The full channel set is fetched once from the session and
 * cached. When a new data context arrives, the panel sets the offer chooser while a suppression
 * flag is on. When the user changes the offer, the handler writes the offer back to the activity,
 * rebuilds the channel list and selects its first default channel.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for DataTransferConfigPanel.xaml
    /// </summary>
    public partial class DataTransferConfigPanel : ConfigPanelBase
    {
        /// <summary>
        /// True while a new data context is being loaded; offerChooser_ChosenItemChanged leaves the
        /// activity untouched while this is set, so showing the stored offer does not reset the
        /// stored channel.
        /// </summary>
        private bool _suppressEvents = false;
        /// <summary>
        /// Filled by AllChannels on first access and reused after that.
        /// </summary>
        private Channels? _allChannels = null;
        private List<IChannelDataflow>? _CurrentChannels;

        public DataTransferConfigPanel()
        {
            this.InitializeComponent();
        }

        public override bool SupportsInputTab => true;

        public override bool ApplyChanges()
        {
            try
            {
                return true;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToApplyChangesToWorkflowAssociationConfigurationPanel(ex);
            }
        }

        /// <summary>
        /// Null unless the data context is an InteractionActivityPanel that carries a
        /// DataTransferActivity.
        /// </summary>
        private DataTransferActivity? CurrentActivity => (this.DataContext as InteractionActivityPanel)?.AttachedActivity as DataTransferActivity;

        public Channels AllChannels
        {
            get
            {
                try
                {
                    // Only the first successful read goes to the session; if the fetch throws, the
                    // field stays null and the next read tries again.
                    if (_allChannels == null)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        _allChannels = (Channels)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Channels), false)!;
                    }
                    return _allChannels!;
                }
                catch (Exception ex)
                {
                    // Any failure during the fetch is rethrown, wrapped in the designer's
                    // exception.
                    throw InteractionDesignerPelneRexException.FailedToRetrieveSystemChannelsFromServer(ex);
                }
                finally
                {
                    // Runs on every read, cached or not, so each access clears the cursor
                    // override.
                    Mouse.OverrideCursor = null;
                }
            }
        }

        public List<IChannelDataflow>? CurrentChannels
        {
            get
            {
                return _CurrentChannels;
            }
            set
            {
                if (_CurrentChannels == value)
                    return;

                _CurrentChannels = value;
                RaisePropertyChanged(nameof(CurrentChannels));
            }
        }

        private void UpdateCurrentChannels()
        {
            try
            {
                // A context without a DataTransferActivity gets an empty list rather than null, so
                // bound controls show no channels.
                if ((this.DataContext as InteractionActivityPanel)?.AttachedActivity is DataTransferActivity)
                {
                    var activity = (this.DataContext as InteractionActivityPanel)!.AttachedActivity as DataTransferActivity;
                    if (activity?.Offer != null)
                    {
                        // With an offer set, the candidates come from
                        // GetChannelsForDeliveryMethods for the offer's supported methods instead
                        // of from the whole cached set.
                        var methods = activity.Offer.GetSupportedDeliveryMethods();
                        var channels = this.AllChannels!.GetChannelsForDeliveryMethods(methods);
                        // Keeps a channel only if it is an IChannelDataflow, is not disabled and
                        // supports data transfer activities. For example, from an enabled dataflow
                        // channel, a disabled dataflow channel and a non-dataflow channel, only
                        // the first is kept.
                        this.CurrentChannels = channels!
                            .Where(channel => channel is IChannelDataflow && !channel.IsDisabled && ((channel as IChannelDataflow)!.IsDataTransferActivitySupported))
                            .Cast<IChannelDataflow>()
                            .ToList();
                    }
                    else
                    {
                        // Without an offer, the same filter is applied to every channel in the
                        // cached set.
                        this.CurrentChannels = this.AllChannels
                            .Where(channel => channel is IChannelDataflow && !channel.IsDisabled && ((channel as IChannelDataflow)!.IsDataTransferActivitySupported))
                            .Cast<IChannelDataflow>()
                            .ToList();
                    }
                }
                else
                {
                    this.CurrentChannels = new List<IChannelDataflow>();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the list is rethrown, wrapped in the designer's
                // exception.
                throw InteractionDesignerPelneRexException.FailedToUpdateListOfCurrentChannels(ex);
            }
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is InteractionActivityPanel && (e.NewValue as InteractionActivityPanel)!.AttachedActivity is DataTransferActivity)
                {
                    var dataTransferActivity = ((e.NewValue as InteractionActivityPanel)!.AttachedActivity as DataTransferActivity);
                    if (dataTransferActivity != null)
                    {
                        // Set before the chooser is updated below and cleared in finally, so the
                        // flag cannot stay on after an error.
                        _suppressEvents = true;

                        this.UpdateCurrentChannels();

                        // Shows the stored offer; because suppression is on, this does not write
                        // back to the activity or change its channel.
                        outboundOfferChooser.ChosenItem = dataTransferActivity?.Offer;
                        InformationText = PelneRex.Client.Globalization.Shared.FulfillsSelectedOfferToAudienceWithoutWritingOfferHistory;

                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                _suppressEvents = false;
            }
        }

        private void offerChooser_ChosenItemChanged(object sender, RoutedPropertyChangedEventArgs<PelneRex.Shared.Serialization.ISerializor> e)
        {
            try
            {
                if (!_suppressEvents)
                {
                    if ((this.DataContext as InteractionActivityPanel)?.AttachedActivity is DataTransferActivity)
                    {
                        DataTransferActivity activity = ((this.DataContext as InteractionActivityPanel)!.AttachedActivity as DataTransferActivity)!;

                        // Any new value that is not an Offer, including null, goes to the else
                        // branch, which clears both the offer and the channel.
                        if (e.NewValue is Offer offer)
                        {
                            activity.Offer = offer;
                            // The list must be rebuilt before the default is picked, because the
                            // default is searched for in the new list.
                            UpdateCurrentChannels();

                            // Takes the first channel flagged IsDefault. For [A, B default, C
                            // default] the activity gets B; if no channel is a default, the
                            // channel is cleared.
                            var newSelection = CurrentChannels.FirstOrDefault(channel => channel.IsDefault);
                            if (newSelection != null)
                            {
                                activity.Channel = newSelection;
                            }
                            else
                            {
                                activity.Channel = null;
                            }
                        }
                        else
                        {
                            activity.Offer = null;
                            // Without an offer, the list falls back to every eligible channel, but
                            // no channel is preselected.
                            UpdateCurrentChannels();
                            activity.Channel = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void channelPopupPanelComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Refreshes the activity panel's image on any channel selection; if the context is not
            // an InteractionActivityPanel, nothing happens.
            try
            {
                (this.DataContext as InteractionActivityPanel)?.UpdatePanelImageSource();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
