/*
 * Configures a decision activity and its test offer activities. When the panel host is
 * initialised, the panel loads channels, seed groups, fulfillment state flows and the first
 * organisation definition from the session for binding. On a new data context, it computes the
 * channels the decision can use, hands the workflow's offer activities to the list converter and
 * refreshes the test offers list. Ticking a checkbox pushes the list back to its source and
 * recomputes the channels. A channel is offered only if every selected offer activity lists it, it
 * is a dataflow channel and it is enabled.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for DecisionConfigPanel.xaml
    /// </summary>
    public partial class DecisionConfigPanel : ConfigPanelBase
    {
        /// <summary>
        /// Full channel set from the session. UpdateChannels iterates over it, so
        /// OnPanelHostInitialised must load it before a decision data context arrives.
        /// </summary>
        private Channels? _CurrentChannels;
        private SeedGroups? _CurrentSeedGroups;
        private FulfillmentStateFlows? _CurrentStateFlows;
        private OrganisationDefinition? _CurrentOrgDefinition;
        /// <summary>
        /// Channels that every selected offer activity supports; UpdateChannels replaces it with a
        /// new collection on each call.
        /// </summary>
        private ObservableCollection<IChannelDataflow>? _AvailableChannels;

        public DecisionConfigPanel()
        {
            this.InitializeComponent();
            InformationText = PelneRex.Client.Globalization.Shared.ChoosesAndFulfillsAnOfferBasedOnPreviousOfferStateResults;
        }

        public override bool SupportsInputTab => true;

        /// <summary>
        /// Loads all lookup collections in one pass under a wait cursor. Exceptions are not caught
        /// here and reach the caller, but the finally block still resets the cursor.
        /// </summary>
        protected override void OnPanelHostInitialised()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                this.CurrentChannels = (Channels)PanelHost.CurrentSession!.GetObjectCollection(typeof(Channels), false)!;
                this.CurrentSeedGroups = (SeedGroups)PanelHost.CurrentSession!.GetObjectCollection(typeof(SeedGroups), false)!;
                this.CurrentStateFlows = (FulfillmentStateFlows)PanelHost.CurrentSession!.GetObjectCollection(typeof(FulfillmentStateFlows), false)!;
                var orgDefinitions = (OrganisationDefinitions)PanelHost.CurrentSession!.GetObjectCollection(typeof(OrganisationDefinitions), false)!;
                // If there are no organisation definitions, CurrentOrgDefinition keeps its
                // previous value (null on a new panel); otherwise the first definition is used.
                if (orgDefinitions != null && orgDefinitions.Any())
                {
                    this.CurrentOrgDefinition = orgDefinitions.FirstOrDefault()!;
                }
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        public override bool ApplyChanges()
        {
            try
            {
                // Returns true without validating anything.
                return true;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToApplyChangesMadeInDecisionActivityConfigurationPanel(ex);
            }
        }

        /// <summary>
        /// Null unless the data context is an InteractionActivityPanel that carries a
        /// DecisionActivity.
        /// </summary>
        private DecisionActivity? CurrentActivity
        {
            get
            {
                if (this.DataContext is InteractionActivityPanel &&
                    (this.DataContext as InteractionActivityPanel)!.AttachedActivity is DecisionActivity)
                {
                    return (this.DataContext as InteractionActivityPanel)!.AttachedActivity as DecisionActivity;
                }

                return null;
            }
        }

        public Channels? CurrentChannels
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

        public SeedGroups? CurrentSeedGroups
        {
            get
            {
                return _CurrentSeedGroups;
            }
            set
            {
                if (_CurrentSeedGroups == value)
                    return;

                _CurrentSeedGroups = value;
                RaisePropertyChanged(nameof(CurrentSeedGroups));
            }
        }

        public FulfillmentStateFlows? CurrentStateFlows
        {
            get
            {
                return _CurrentStateFlows;
            }
            set
            {
                if (_CurrentStateFlows == value)
                    return;

                _CurrentStateFlows = value;
                RaisePropertyChanged(nameof(CurrentStateFlows));
            }
        }

        public OrganisationDefinition? CurrentOrgDefinition
        {
            get
            {
                return _CurrentOrgDefinition;
            }
            set
            {
                if (_CurrentOrgDefinition == value)
                    return;

                _CurrentOrgDefinition = value;
                RaisePropertyChanged(nameof(CurrentOrgDefinition));
            }
        }

        public ObservableCollection<IChannelDataflow>? AvailableChannels
        {
            get
            {
                return _AvailableChannels;
            }
            set
            {
                if (_AvailableChannels == value)
                    return;

                _AvailableChannels = value;
                RaisePropertyChanged(nameof(AvailableChannels));
            }
        }

        private void UpdateChannels()
        {
            try
            {
                // Without a decision activity, AvailableChannels is left unchanged.
                if (this.CurrentActivity != null)
                {
                    var channels = new ObservableCollection<IChannelDataflow>();
                    // If there are no test offers, the result is an empty collection, not the full
                    // channel list.
                    if (this.CurrentActivity.TestOfferActivities.Any())
                    {
                        foreach (var channel in this.CurrentChannels!)
                        {
                            // Test offer entries with no OfferActivity are skipped. If none of
                            // them has one, the list is empty and every enabled dataflow channel
                            // qualifies, because no offer can lack it.
                            var offerActivityList = this.CurrentActivity.TestOfferActivities
                                .Where(oa => oa.OfferActivity != null)
                                .Select(oa => oa.OfferActivity!)
                                .ToList();
                            // True when at least one offer activity's OfferChannelList does not
                            // contain this channel. For offers X {Email, SMS} and Y {Email}, Email
                            // is kept but SMS is dropped because Y lacks it.
                            var anyOffersWithoutThisChannel = offerActivityList
                                .Where(offerActivity => !offerActivity.OfferChannelList.Select(offerChannel => offerChannel.Channel).Contains(channel))
                                .Any();

                            if (!anyOffersWithoutThisChannel && channel is IChannelDataflow && !channel.IsDisabled)
                            {
                                channels.Add((IChannelDataflow)channel);
                            }
                        }
                    }
                    // A new instance is assigned on every call, so the setter's reference check
                    // always lets PropertyChanged through.
                    this.AvailableChannels = channels;
                }
            }
            catch (Exception ex)
            {
                // Any failure while computing the channels is rethrown, wrapped in the designer's
                // exception.
                throw InteractionDesignerPelneRexException.FailedToUpdateListOfChannelsForSelectedOffers(ex);
            }
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is InteractionActivityPanel && (e.NewValue as InteractionActivityPanel)!.AttachedActivity is DecisionActivity)
                {
                    // UpdateChannels reads the activity through DataContext, which already holds
                    // the new value when this handler runs.
                    this.UpdateChannels();

                    var activity = (e.NewValue as InteractionActivityPanel)!.AttachedActivity as DecisionActivity;
                    List<OfferActivity> allOfferActivities;
                    if (activity!.Workflow != null)
                    {
                        // Collects OfferActivity items from the activity's workflow, passing in
                        // the decision activity; a decision with no workflow gets an empty list.
                        allOfferActivities = activity!.Workflow.GetActivities<OfferActivity>(activity);
                    }
                    else
                    {
                        allOfferActivities = new List<OfferActivity>();
                    }
                    // The converter is a XAML resource, so it is given the offer activities before
                    // the list is refreshed below.
                    OfferActivityConverter converter = (OfferActivityConverter)this.Resources["offerActivityConverter"];
                    converter.OfferActivities = allOfferActivities;

                    BindingExpression testOffersListBinding = testOffersListBox.GetBindingExpression(ItemsControl.ItemsSourceProperty);
                    // Re-reads the ItemsSource binding so the list is converted again with the new
                    // OfferActivities; without this, the list would keep the values converted for
                    // the previous context.
                    testOffersListBinding.UpdateTarget();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BindingExpression testOffersListBinding = testOffersListBox.GetBindingExpression(ItemsControl.ItemsSourceProperty);
                // Pushes the list binding's value back to its source first, so any change the
                // binding carries reaches the source before UpdateChannels recomputes the
                // channels.
                testOffersListBinding.UpdateSource();

                UpdateChannels();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
