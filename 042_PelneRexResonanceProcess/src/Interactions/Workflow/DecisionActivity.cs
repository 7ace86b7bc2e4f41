/*
 * Sets up a workflow activity that tests several offer activities against each other and picks a
 * winner by a chosen metric and goal. It holds a channel, a decision metric and goal, seed groups
 * and a collection of TestOfferActivity entries. Its property setters record undo/redo actions,
 * raise change notifications and keep each entry's ParentActivity pointing at this activity. After
 * adding, deserialization or copying, stored offer activity IDs are remapped or resolved against
 * the workflow, and UpdateFromSessionObjects rebinds the channel and metric to session instances
 * by ID. BuildActions turns the configuration into one channel-execution action with a decision
 * maker, and ActivityOnlyValidationIssues reports problems such as a missing channel, metric or
 * offers, duplicate offers, and test activities sharing the same input data.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// A fulfillment activity whose only fulfillment activity is itself and whose runtime action is
    /// a single channel execution that selects among the test offers.
    /// </summary>
    public class DecisionActivity : FulfillmentActionActivityBase
    {
        private IChannelDataflow _channel;
        private IFulfillmentMetric _decisionMetric;
        private DecisionActivityGoal _decisionGoal;
        /// <summary>
        /// Watched through _CollectionChanged while assigned, so adding or removing seed groups
        /// updates edit status and validation.
        /// </summary>
        private ObservableCollection<SeedGroup> _seedGroups;
        /// <summary>
        /// Watched through _TestCollectionChanged while assigned; each item in the current
        /// collection is expected to have ParentActivity set to this activity.
        /// </summary>
        private ObservableCollection<TestOfferActivity> _offerActivities;

        /// <summary>
        /// Assigning through the setters, not the fields, attaches the collection-change handlers
        /// to the new empty collections, so items added later are tracked from the start.
        /// </summary>
        public DecisionActivity()
            : base()
        {
            this.DecisionGoal = DecisionActivityGoal.SelectHighest;
            this.SeedGroups = new ObservableCollection<SeedGroup>();
            this.TestOfferActivities = new ObservableCollection<TestOfferActivity>();
        }

        [SerializorProperty("ch", Order = 1, ResetIDEnabled = false)]
        public IChannelDataflow Channel
        {
            get
            {
                return this._channel;
            }
            set
            {
                // Setting the same instance again returns early, so it records no undo entry and
                // raises no events.
                if (this._channel == value)
                {
                    return;
                }

                // The metric is cleared through its own setter before the channel changes, so the
                // clearing gets its own undo entry and change notification ahead of the channel's
                // entry.
                this.DecisionMetric = null;
                // The lambda re-enters this setter on undo or redo, so replaying a change also
                // clears the metric and raises the same notifications.
                this.AddUndoRedoAction("channel", x => this.Channel = x, this._channel, value);
                this._channel = value;
                this.RaisePropertyChanged("Channel");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("dm", Order = 2)]
        public IFulfillmentMetric DecisionMetric
        {
            get
            {
                return this._decisionMetric;
            }
            set
            {
                if (this._decisionMetric == value)
                {
                    return;
                }

                // Undo and redo replay through this setter, which reruns the validation refresh.
                this.AddUndoRedoAction("metric", x => this.DecisionMetric = x, this._decisionMetric, value);
                this._decisionMetric = value;
                this.RaisePropertyChanged("DecisionMetric");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("dG")]
        public DecisionActivityGoal DecisionGoal
        {
            get
            {
                return this._decisionGoal;
            }
            set
            {
                if (this._decisionGoal == value)
                {
                    return;
                }

                // Unlike Channel and DecisionMetric, changing the goal does not call
                // ValidationStateChanged, because validation never reads the goal.
                this.AddUndoRedoAction("winning mode", x => this.DecisionGoal = x, this._decisionGoal, value);
                this._decisionGoal = value;
                this.RaisePropertyChanged("DecisionGoal");
            }
        }

        /// <summary>
        /// Exposes the same instance as Channel through the base IChannel type; it has no setter of
        /// its own.
        /// </summary>
        public override IChannel FulfillmentChannel
        {
            get
            {
                return this._channel;
            }
        }

        public override string SubTypeName => "Decision";

        [SerializorProperty("sg", ResetIDEnabled = false)]
        public ObservableCollection<SeedGroup> SeedGroups
        {
            get
            {
                return this._seedGroups;
            }
            // Same-instance assignments return before any handler is moved or any undo entry is
            // recorded.
            set
            {
                if (this._seedGroups == value)
                {
                    return;
                }

                // The handler is removed from the outgoing collection, so later edits to it no
                // longer mark this activity as changed.
                if (this._seedGroups != null)
                {
                    this._seedGroups.CollectionChanged -= this._CollectionChanged;
                }

                // Recorded before the field changes so the undo entry holds the outgoing
                // collection; a null value is allowed and simply leaves no handler attached.
                this.AddUndoRedoAction("seed groups", x => this.SeedGroups = x, this._seedGroups, value);
                this._seedGroups = value;

                if (this._seedGroups != null)
                {
                    this._seedGroups.CollectionChanged += this._CollectionChanged;
                }

                this.RaisePropertyChanged("SeedGroups");
            }
        }

        [SerializorProperty("tOA")]
        public ObservableCollection<TestOfferActivity> TestOfferActivities
        {
            get
            {
                return this._offerActivities;
            }
            set
            {
                if (this._offerActivities == value)
                {
                    return;
                }

                // Entries in the outgoing collection lose their parent link, so their IsDefault
                // and validation forwarding stop reaching this activity.
                if (this._offerActivities != null)
                {
                    this._offerActivities.CollectionChanged -= this._TestCollectionChanged;
                    foreach (TestOfferActivity offerA in this._offerActivities)
                    {
                        offerA.ParentActivity = null;
                    }
                }

                this.AddUndoRedoAction("offers to test", x => this.TestOfferActivities = x, this._offerActivities, value);
                this._offerActivities = value;

                // Every entry in the incoming collection is attached to this activity, which keeps
                // the single-default rule in TestOfferActivity.IsDefault scoped to this
                // collection.
                if (this._offerActivities != null)
                {
                    this._offerActivities.CollectionChanged += this._TestCollectionChanged;
                    foreach (TestOfferActivity offerA in value)
                    {
                        offerA.ParentActivity = this;
                    }
                }

                this.RaisePropertyChanged("TestOfferActivities");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Keeps ParentActivity in step with in-place edits of the test offer collection, then
        /// refreshes edit and validation state.
        /// </summary>
        private void _TestCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove update parent links; other actions such as Replace, Move or
            // Reset skip both branches and only refresh edit status and validation.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (TestOfferActivity offActivity in e.NewItems)
                {
                    offActivity.ParentActivity = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (TestOfferActivity offActivity in e.OldItems)
                {
                    offActivity.ParentActivity = null;
                }
            }

            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Any change to the seed group collection marks the activity edited and refreshes its
        /// validation state, with no per-item work.
        /// </summary>
        private void _CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        public override bool HasAssetOutputs => true;

        /// <summary>
        /// Resolves each test offer's stored SystemOfferActivityID to the matching OfferActivity in
        /// the workflow; it does nothing while the collection or Workflow is null.
        /// </summary>
        private void UpdateOfferActivitiesFromWorkflow()
        {
            try
            {
                //Assign Offer Activities from Id references
                if (this._offerActivities != null && this.Workflow != null)
                {
                    for (int i = 0; i < this._offerActivities.Count; i++)
                    {
                        TestOfferActivity tstOffAct = this._offerActivities[i];
                        // Entries with no stored ID are skipped and keep whatever OfferActivity
                        // reference they have.
                        if (tstOffAct.SystemOfferActivityID != null)
                        {
                            IInteractionActivity resAct = this.Workflow.GetActivity(tstOffAct.SystemOfferActivityID.Value);
                            // A lookup that returns null or an activity of another type leaves the
                            // entry unchanged rather than clearing it.
                            if (resAct != null && resAct is OfferActivity)
                            {
                                // Assigning through the OfferActivity setter also rewrites
                                // SystemOfferActivityID and subscribes to the offer's
                                // PropertyChanged.
                                tstOffAct.OfferActivity = (OfferActivity)resAct;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged here and rethrown, so each caller decides whether to
                // propagate or swallow it.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs after the base initialisation so the workflow link is available for resolving offer
        /// IDs.
        /// </summary>
        public override void PerformPostAddIntialisation(bool isPreAttached)
        {
            base.PerformPostAddIntialisation(isPreAttached);

            //This is from an undo action or newly added.
            try
            {
                // Any error raised while resolving references is already logged and rethrown by
                // UpdateOfferActivitiesFromWorkflow; catching it here lets the add or undo
                // continue with the references left unresolved.
                this.UpdateOfferActivitiesFromWorkflow();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the OfferActivity object references from the persisted IDs, since only
        /// SystemOfferActivityID is marked as serialized on TestOfferActivity.
        /// </summary>
        public override void PerformPostDeserializationIntialisation()
        {
            base.PerformPostDeserializationIntialisation();

            try
            {
                // References that cannot be resolved leave the entry with only its ID, and
                // ActivityOnlyValidationIssues drops such entries from its offer checks.
                this.UpdateOfferActivitiesFromWorkflow();
            }
            catch (Exception)
            {
                //Exceptions originating from this call should not be ignored. The TRY is here because we have to stop it from breaking of session update
            }
        }

        /// <summary>
        /// After a copy, each test offer's stored ID is swapped for the new ID of its copied offer
        /// activity, for example an entry holding X with idLookup[X] = Y becomes Y.
        /// </summary>
        public override void PerformPostCopyIDReferenceUpdate(Dictionary<Guid, Guid> idLookup)
        {
            try
            {
                base.PerformPostCopyIDReferenceUpdate(idLookup);
                // This loop reads _offerActivities without a null check, so it expects the
                // collection to be assigned.
                for (int i = 0; i < this._offerActivities.Count; i++)
                {
                    TestOfferActivity tstOffAct = this._offerActivities[i];
                    if (tstOffAct.SystemOfferActivityID != null)
                    {
                        // IDs not found in the lookup stay unchanged and keep pointing at the
                        // original offer activity.
                        if (idLookup.ContainsKey(tstOffAct.SystemOfferActivityID.Value))
                        {
                            // Only the ID changes here; the OfferActivity object reference on the
                            // entry is left as it was.
                            tstOffAct.SystemOfferActivityID = idLookup[tstOffAct.SystemOfferActivityID.Value];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A new single-item list containing this activity is built on every read, so callers can
        /// modify the list without affecting later reads.
        /// </summary>
        public override List<IFulfillmentActivity> FulfillmentActvities
        {
            get
            {
                return new List<IFulfillmentActivity>() { this };
            }
        }

        protected override bool IsAutoCreateFulfillmentOptionSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the runtime actions: one channel execution carrying the seed groups and a
        /// decision maker listing every test offer that can be delivered on this channel, followed
        /// by any global control group actions.
        /// </summary>
        public override List<IActionDataflow> BuildActions()
        {
            // SeedGroups is copied with ToList, so later edits to the activity's collection do not
            // change the built action.
            ActionChannelExecution chActionExecution = new ActionChannelExecution()
            {
                Name = this.Name,
                ActivityName = this.Name,
                Channel = this._channel,
                ActivityID = this.ID,
                SeedGroups = this.SeedGroups.ToList()
            };

            //Add the inbuilt seed user group if one hasn't been configured
            if (!this.SeedGroups.Any())
            {
                // The fallback applies only when no seed groups are configured; if
                // DataflowSeedGroups is also null, the action keeps the empty list.
                List<SeedGroup> defSeedGrps = this.DataflowSeedGroups;
                if (defSeedGrps != null)
                {
                    chActionExecution.SeedGroups = defSeedGrps;
                }
            }

            // _decisionMetric.Name is read without a null check, so a metric must be configured
            // before building; validation reports when it is missing while a channel is set.
            ChannelExecutionDecisionMaker chDecisionMaker = new ChannelExecutionDecisionMaker()
            {
                StateName = this._decisionMetric.Name,
                Goal = this._decisionGoal
            };
            // Test offers whose OfferActivity was never resolved are skipped and contribute no
            // decision item.
            foreach (TestOfferActivity testOffAct in this._offerActivities)
            {
                OfferActivity offAct = testOffAct.OfferActivity;
                if (offAct != null)
                {
                    // Offers are matched to this channel by delivery method, not by channel ID,
                    // and only the first matching offer channel is used. An offer with no such
                    // channel is left out of the decision without any error.
                    OfferChannel offChannel = offAct.OfferChannelList.Where(oc => oc.Channel != null && oc.Channel.DeliveryMethod == this._channel.DeliveryMethod).FirstOrDefault();
                    if (offChannel != null)
                    {
                        chDecisionMaker.DecisionItems.Add(new ChannelExecutionDecisionItem()
                        {
                            OfferActivityID = offAct.ID,
                            OfferActivityName = offAct.Name,
                            OfferID = offAct.Offer.ID,
                            OfferName = offAct.Offer.Name,
                            OfferTemplate = offAct.Offer.GetFirstTemplate(this._channel.DeliveryMethod),
                            OfferChannelName = offChannel.Name,
                            IsDefault = testOffAct.IsDefault
                        });
                    }
                }
            }
            // The decision maker is attached only after all items are added, and it can end up
            // with no items when no offer matches the channel.
            chActionExecution.DecisionMaker = chDecisionMaker;

            List<IActionDataflow> dfActions = new List<IActionDataflow>() { chActionExecution };
            // Global control group actions are appended after the channel execution, so the
            // channel execution is always the first element of the returned list.
            this.AppendGlobalControlGroupActions(dfActions);

            return dfActions;
        }

        protected override string ReportObjectName => "";
        protected override string ReportObjectDescription => "";

        /// <summary>
        /// Replaces the channel and decision metric with the matching instances from the session
        /// collections by ID, writing the fields directly so no undo entry or change notification
        /// is raised.
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);

            try
            {
                //Update channel reference and fulfillment state references
                Resonance.Process.Interactions.Channels.Channels channels = (Resonance.Process.Interactions.Channels.Channels)cloud.GetSerializationCollection(typeof(Resonance.Process.Interactions.Channels.Channels));
                // The metric is only rebound when the channel is first found in the session;
                // otherwise both references stay as they were.
                if (channels != null && this._channel != null)
                {
                    var resetChannel = channels.GetObject(this._channel.ID);
                    if (resetChannel != null)
                    {
                        this._channel = (IChannelDataflow)resetChannel;

                        if (this._decisionMetric != null)
                        {
                            WebAnalyticsAdaptors adap = (WebAnalyticsAdaptors)cloud.GetSerializationCollection(typeof(WebAnalyticsAdaptors));
                            FulfillmentStateFlows salesStates = (FulfillmentStateFlows)cloud.GetSerializationCollection(typeof(FulfillmentStateFlows));
                            IFulfillmentMetric resetMetric = null;

                            //If its an Adaptor make sure we update the adaptor
                            if (adap != null)
                            {
                                // The adaptor lookup is tried first for any metric type, but a
                                // channel state or channel metric lookup below overwrites its
                                // result, even with null.
                                resetMetric = adap.GetFulfillmentState(this._decisionMetric.ID);
                            }

                            //If its a channel state or metric, keep looking via the channel id (could be a reference to the HO metric)
                            if (this._decisionMetric is ChannelFulfillmentState)
                            {
                                // Channel states and metrics are looked up by both metric ID and
                                // channel ID, so the same metric ID is resolved within the rebound
                                // channel.
                                resetMetric = channels.GetFulfillmentState(this._decisionMetric.ID, this._channel.ID);
                            }
                            else if (this._decisionMetric is FulfillmentMetric)
                            {
                                resetMetric = channels.GetFulfillmentMetric(this._decisionMetric.ID, this._channel.ID);
                            }
                            else
                            {
                                //Only do this if we haven't found a fulfillment state reference => a stale referente to the HO state
                                if (resetMetric == null && this._decisionMetric is SalesFulfillmentState && salesStates != null)
                                {
                                    //Sales State
                                    resetMetric = salesStates.GetFulfillmentState(this._decisionMetric.ID);
                                }
                            }

                            // When every lookup fails, the existing metric reference is kept.
                            if (resetMetric != null)
                            {
                                this._decisionMetric = resetMetric;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds this activity's own checks to the base list. At most one issue is added for each of
        /// missing channel or metric, offer count or duplicates, channel or depth mismatch, and
        /// shared inputs, because each loop stops at its first failure.
        /// </summary>
        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                List<string> validIssues = base.ActivityOnlyValidationIssues;

                string actNm = this.Name;
                // Name is checked for null or empty, so a name made only of spaces is kept as it
                // is in the messages.
                if (string.IsNullOrEmpty(this.Name))
                {
                    actNm = "Unnamed activity";
                }

                if (this._channel == null)
                {
                    validIssues.Add(ValidationIssue.NoChannelHasBeenConfigured(actNm));
                }
                else
                {
                    // A missing metric is only reported once a channel is set, since changing the
                    // channel clears the metric.
                    if (this._decisionMetric == null)
                    {
                        validIssues.Add(ValidationIssue.PleaseConfigureAStateToUseToSelectTheWinningOfferWithFormat(actNm));
                    }
                }

                // The count includes entries whose OfferActivity is unresolved, so two entries
                // pass this check even if neither resolves.
                if (this._offerActivities == null || this._offerActivities.Count < 2)
                {
                    validIssues.Add(ValidationIssue.PleaseConfigureAtLeastTwoTestOffersWithFormat(actNm));
                }
                else
                {
                    // Unresolved entries are dropped here, so every later check uses only resolved
                    // offer activities.
                    List<OfferActivity> allOfferActivities = this._offerActivities.Where(oa => oa.OfferActivity != null).Select(oa => oa.OfferActivity).ToList();

                    //Offer activities referenced more than once
                    var distinctTestOfferActivities = allOfferActivities.GroupBy(offer => offer.ID).Where(offerG => offerG.Count() > 1).Select(offerG => offerG.Key).ToList();
                    if (distinctTestOfferActivities.Count > 0)
                    {
                        validIssues.Add(ValidationIssue.TestOfferActivitiesShouldReferenceAtLeastTwoDifferentOffersWithFormat(actNm));
                    }

                    // The channel and input checks need a channel, so they are skipped when none
                    // is configured.
                    if (this._channel != null)
                    {
                        List<InputCheck> checkedInputs = new List<InputCheck>();

                        //Check if the selected Offers all use the selected channel.
                        foreach (OfferActivity offActivity in allOfferActivities)
                        {
                            //Check if the Offer has the same delivery method as the channel in THIS activity
                            //If the offer has an override and the first template is a different channel, it will fail to execute end-to-end
                            var foundChannel = offActivity.OfferChannelList.Where(oc => oc.Channel != null && oc.Channel.ID == this._channel.ID).Any();
                            // Here the offer must list this exact channel by ID, which is stricter
                            // than BuildActions, where a matching delivery method is enough.
                            if (!foundChannel)
                            {
                                validIssues.Add(ValidationIssue.EachTestOfferMustUseTheSelectedChannelWithFormat(actNm));
                                // The loop stops at the first offer that fails either check, so
                                // this loop adds at most one issue.
                                break;
                            }

                            //Check if the Offer is at the same depth as the decision activity within the workflow
                            //This will cause two offers to execute at the same time and ignore the decision activity
                            if (offActivity.ParentActivity == this.ParentActivity)
                            {
                                // This compares the offer's ParentActivity with this activity's
                                // ParentActivity, meaning both sit under the same parent in the
                                // workflow.
                                validIssues.Add(ValidationIssue.DecisionActivityIsSetToStartAtTheSameTimeAsATestOfferEnsureThereIsASuitableDelayBeforeTheDecisionActivityRunsWithFormat(actNm));
                                break;
                            }
                        }

                        //Check if any of the parent dataflow inputs are the same
                        //If they are the same, then all the tests will yield the same response
                        List<IActionActivity> allTestActivities = new List<IActionActivity>();
                        // The decision activity is checked last, after all resolved offers, so it
                        // is compared against each offer's recorded inputs.
                        allTestActivities.AddRange(allOfferActivities);
                        allTestActivities.Add(this);

                        // Each activity is compared only with the inputs recorded from earlier
                        // activities; the first match adds the issue and ends the check, otherwise
                        // its inputs are recorded for later ones.
                        foreach (IActionActivity testActivity in allTestActivities)
                        {
                            bool matchingInputs = false;

                            //Handle Offer Activities and the Decision Activity separately
                            IDataflowInputs parDatafInput = null;
                            // The input source is the parent fulfillment activity when the
                            // activity has fulfillment inputs, otherwise its parent dataflow.
                            if (testActivity.HasFulfillmentInputs)
                            {
                                //Eg a Transactional activity attached to the results of an HTML email.
                                parDatafInput = (IDataflowInputs)testActivity.ParentFulfillmentActivity;
                            }
                            else
                            {
                                //Eg a Welcome Email attached to a Form Submission
                                parDatafInput = testActivity.ParentDataflow;
                            }

                            // Activities with no input source are neither compared nor recorded.
                            if (parDatafInput != null)
                            {
                                //Eg Parent of Offer is a Form Submission
                                foreach (InputCheck cInput in checkedInputs)
                                {
                                    //Check if inputs are the same
                                    if (parDatafInput == cInput.DataflowInput && parDatafInput.IsFulfillmentActivity == cInput.IsFulfillmentActivity)
                                    {
                                        //handle fulfillment inputs
                                        if (parDatafInput.IsFulfillmentActivity)
                                        {
                                            // Fulfillment inputs match when an earlier activity
                                            // has an input from a fulfillment activity with the
                                            // same Name that shares at least one fulfillment state
                                            // ID.
                                            foreach (FulfillmentInput fInput in testActivity.FulfillmentInputs)
                                            {
                                                if (fInput.InputFulfillmentActivity != null)
                                                {
                                                    // Input activities are matched by Name, not ID, so
                                                    // two different activities with the same name count
                                                    // as the same input.
                                                    var matchedParInput = cInput.FulfillmentInputs.Where(cInput => cInput.InputFulfillmentActivity != null && cInput.InputFulfillmentActivity.Name == fInput.InputFulfillmentActivity.Name).FirstOrDefault();
                                                    if (matchedParInput != null)
                                                    {
                                                        foreach (FulfillmentStateItem fState in fInput.InputFulfillmentStates)
                                                        {
                                                            if (fState.FulfillmentState != null)
                                                            {
                                                                // One shared state ID is enough to mark the inputs
                                                                // as matching.
                                                                var matchState = matchedParInput.InputFulfillmentStates.Where(cState => cState.FulfillmentState != null && cState.FulfillmentState.ID == fState.FulfillmentState.ID).FirstOrDefault();
                                                                if (matchState != null)
                                                                {
                                                                    matchingInputs = true;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        if (matchingInputs)
                                                        {
                                                            //Matching Input Found in TestOfferActivity Too...
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //Handling Meta and Sample Inputs
                                            bool inputSampleMatched = false;
                                            // An empty sample list on either side counts as a
                                            // match, so with no samples the decision falls through
                                            // to the meta check.
                                            if (testActivity.InputSamples.Count == 0 || cInput.InputSamples.Count == 0)
                                            {
                                                inputSampleMatched = true;
                                            }
                                            else
                                            {
                                                foreach (DataflowInput inpSamp in testActivity.InputSamples)
                                                {
                                                    // Samples match on InputName alone; any one shared
                                                    // name is enough.
                                                    var matchedSamp = cInput.InputSamples.Where(cSamp => cSamp.InputName == inpSamp.InputName).FirstOrDefault();
                                                    if (matchedSamp != null)
                                                    {
                                                        inputSampleMatched = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            //Sample input matches, so check the meta inputs
                                            if (inputSampleMatched)
                                            {
                                                // If either side has no meta inputs, the inputs
                                                // count as matching; for example, two offers under
                                                // the same form submission with no samples and no
                                                // meta are reported.
                                                if (testActivity.InputMeta.Count == 0 || cInput.InputMeta.Count == 0)
                                                {
                                                    matchingInputs = true;
                                                }
                                                else
                                                {
                                                    //We need to check the meta data now. Since sample input matches and not fulfillment source
                                                    foreach (MetadataInput inpMeta in testActivity.InputMeta)
                                                    {
                                                        var matchedMeta = cInput.InputMeta.Where(cMeta => cMeta.MetaName == inpMeta.MetaName).FirstOrDefault();
                                                        if (matchedMeta != null)
                                                        {
                                                            foreach (string metaVal in inpMeta.Values)
                                                            {
                                                                // Meta inputs match when they share a MetaName and
                                                                // at least one identical value.
                                                                if (matchedMeta.Values.Where(cVal => cVal == metaVal).FirstOrDefault() != null)
                                                                {
                                                                    matchingInputs = true;
                                                                    break;
                                                                }
                                                            }

                                                            if (matchingInputs)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Stops scanning earlier records once one matches, so the
                                    // issue is added only once.
                                    if (matchingInputs)
                                    {
                                        break;
                                    }
                                }

                                // The outer loop also ends on the first match, so at most one
                                // shared-input issue is added.
                                if (matchingInputs)
                                {
                                    validIssues.Add(ValidationIssue.AllTestOffersAndTheDecisionActivityShouldBeConfiguredWithDifferentInputDataWithFormat(actNm));
                                    break;
                                }
                                else
                                {
                                    // The snapshot holds references to the activity's own
                                    // collections, not copies, and is kept only for the current
                                    // validation pass.
                                    checkedInputs.Add(new DecisionActivity.InputCheck()
                                    {
                                        DataflowInput = parDatafInput,
                                        IsFulfillmentActivity = parDatafInput.IsFulfillmentActivity,
                                        FulfillmentInputs = testActivity.FulfillmentInputs,
                                        InputMeta = testActivity.InputMeta,
                                        InputSamples = testActivity.InputSamples
                                    });
                                }
                            }
                        }
                    }
                }

                // The list returned by the base property is extended in place and returned.
                return validIssues;
            }
        }

        /// <summary>
        /// Records one already-checked activity's input source and its sample, meta and fulfillment
        /// inputs, for comparison with the activities checked after it.
        /// </summary>
        private class InputCheck
        {
            public IDataflowInputs DataflowInput { get; set; }
            public bool IsFulfillmentActivity { get; set; }
            public ObservableCollection<DataflowInput> InputSamples { get; set; } = new ObservableCollection<DataflowInput>();
            public ObservableCollection<MetadataInput> InputMeta { get; set; } = new ObservableCollection<MetadataInput>();
            public ObservableCollection<FulfillmentInput> FulfillmentInputs { get; set; } = new ObservableCollection<FulfillmentInput>();
        }
    }
}
