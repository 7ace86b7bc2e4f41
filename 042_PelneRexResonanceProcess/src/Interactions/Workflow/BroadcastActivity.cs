/*
 * Defines a final workflow step that sends one offer out through a set of broadcast channels,
 * along with the item type for each channel and a small summary record. The activity holds an
 * offer and an undoable list of channel items. Setting the offer together with a channel catalog
 * fills that list from the offer's templates, and each item added to the list is bound back to the
 * activity, which supplies its IDs and records its undo actions. Validation merges the offer's own
 * issues with checks that each channel needing a template has one for its delivery method. At run
 * time the activity becomes a command carrying the offer ID, the interaction ID and an XML channel
 * list, which ParseBroadcastChannelDetails turns back into summary items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class BroadcastActivity : InteractionActivityBase, IFulfillmentActivityContainer
    {
        /// <summary>
        /// Backing field for Offer; the setter also moves the PropertyChanged subscription from the
        /// old offer to the new one.
        /// </summary>
        private Offer _Offer;
        /// <summary>
        /// Backing field for BroadcastChannelList; the setter also moves the CollectionChanged
        /// subscription to the new collection.
        /// </summary>
        private UndoRedoCollection<BroadcastChannelItem> _BroadcastChannelList;
        /// <summary>
        /// Cached interaction ID, so the command and the XML still carry it when Interaction is not
        /// set, for example after loading from XML.
        /// </summary>
        private Guid? _InteractionID;

        /// <summary>
        /// The step is always accepted as a valid end of a workflow, which matches it refusing
        /// every downstream activity.
        /// </summary>
        public override bool IsValidEndActivity
        {
            get
            {
                return true;
            }
        }

        public override bool IsEndActivity
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Both CanStop and CanPause are false here, but they are virtual so a subclass can allow
        /// them.
        /// </summary>
        public virtual bool CanStop
        {
            get
            {
                return false;
            }
        }

        public virtual bool CanPause
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Rejects every activity unconditionally and gives the caller a message to show the user.
        /// </summary>
        public override bool CanAddActivity(IInteractionActivity activity, out string message)
        {
            message = "An activity cannot be added downstream of a broadcast activity";
            return false;
        }

        public override bool AreChildrenAllowed
        {
            get
            {
                return false;
            }
        }

        protected override System.Xml.Linq.XNamespace DefaultNamespace
        {
            get { return InteractionWorkflow.InteractiveLibraryNamespace; }
        }

        protected override string NodeName
        {
            get { return "BroadcastActivity"; }
        }

        /// <summary>
        /// Each constructor creates the channel list before anything else, because the Offer
        /// setter, SetOffer and Add all use it.
        /// </summary>
        public BroadcastActivity()
        {
            this.BroadcastChannelList = new UndoRedoCollection<BroadcastChannelItem>();
        }

        /// <summary>
        /// Sets only the offer and leaves the channel list empty; use SetOffer with a catalog to
        /// pick default channels as well.
        /// </summary>
        public BroadcastActivity(Offer offer)
        {
            this.BroadcastChannelList = new UndoRedoCollection<BroadcastChannelItem>();
            this.Offer = offer;
        }

        /// <summary>
        /// Adds every broadcast channel flagged IsDefault, whatever its delivery method, because no
        /// offer is known yet to narrow the choice.
        /// </summary>
        public BroadcastActivity(Channels.Channels channels)
        {
            this.BroadcastChannelList = new UndoRedoCollection<BroadcastChannelItem>();
            foreach (IChannel channel in channels.Where(channel => channel.IsDefault && (channel is IChannelBroadcast)))
            {
                this.BroadcastChannelList.Add(new BroadcastChannelItem() { Channel = (IChannelBroadcast)channel, Name = channel.Name });
            }
        }

        /// <summary>
        /// Goes through SetOffer so the offer's templates choose the starting channels.
        /// </summary>
        public BroadcastActivity(Offer offer, Channels.Channels channels)
        {
            this.BroadcastChannelList = new UndoRedoCollection<BroadcastChannelItem>();
            this.SetOffer(offer, channels);
        }

        public override string SubTypeName
        {
            get
            {
                return "Broadcast";
            }
        }

        /// <summary>
        /// Returns early when the new offer has the same ID as the current one, so reloading an
        /// offer does not re-run channel selection. Note that in this case the stored instance is
        /// not replaced either. Otherwise the offer is assigned first, because
        /// UpdateChannelDefaults reads this.Offer.
        /// </summary>
        public void SetOffer(Offer offer, Channels.Channels channels)
        {
            if (this.Offer != null && this.Offer.ID == offer.ID)
            {
                return;
            }

            this.Offer = offer;
            this.UpdateChannelDefaults(channels);
        }

        /// <summary>
        /// Builds a new list on each call with every channel item cast to IFulfillmentActivity, and
        /// returns an empty list when no collection is set.
        /// </summary>
        public List<IFulfillmentActivity> FulfillmentActvities
        {
            get
            {
                if (this.BroadcastChannelList == null)
                {
                    return new List<IFulfillmentActivity>();
                }
                return this.BroadcastChannelList.Select(sc => (IFulfillmentActivity)sc).ToList();
            }
        }
        
        /// <summary>
        /// Picks a channel for each offer template whose delivery method some broadcast channel
        /// supports, using the first of three sources that yields one: the template's
        /// DefaultChannelID, then a default broadcast channel for that method, then any broadcast
        /// channel for that method. For example, with templates Email and SMS and channels Email1
        /// (default), Email2 and SMS1 (not default), Email resolves to Email1 and SMS falls through
        /// to SMS1. The method only adds items and never removes existing ones, and it does nothing
        /// when there is no offer.
        /// </summary>
        public void UpdateChannelDefaults(Channels.Channels channels)
        {
            try
            {
                if (this.Offer == null)
                {
                    return;
                }
                List<string> deliveryMethods = channels.Where(channel => channel is IChannelBroadcast).Select(channel => channel.DeliveryMethod).ToList();
                foreach (IOfferTemplate offerTemplate in this.Offer.OfferTemplateList)
                {
                    if (deliveryMethods.Contains(offerTemplate.DeliveryMethod))
                    {
                        IChannelBroadcast ocd = null;
                        if (offerTemplate.DefaultChannelID != null)
                        {
                            // When the DefaultChannelID matches no broadcast channel, ocd stays
                            // null and the next fallback runs.
                            ocd = (IChannelBroadcast)channels.Where(chnl => { if (chnl is IChannelBroadcast) { return (chnl.ID == offerTemplate.DefaultChannelID); } return false; }).FirstOrDefault();
                        }
                        if (ocd == null)
                        {
                            ocd = (IChannelBroadcast)channels.Where(chnl => chnl is IChannelBroadcast && (chnl.DeliveryMethod == offerTemplate.DeliveryMethod) && chnl.IsDefault).FirstOrDefault();
                        }
                        if (ocd == null)
                        {
                            ocd = (IChannelBroadcast)channels.Where(chnl => chnl is IChannelBroadcast && (chnl.DeliveryMethod == offerTemplate.DeliveryMethod)).FirstOrDefault();
                        }
                        if (ocd != null && !this.BroadcastChannelList.Any(bci => bci.Channel != null && bci.Channel.ID == ocd.ID))
                        {
                            BroadcastChannelItem ch = new BroadcastChannelItem() { Channel = ocd, Name = ocd.Name };
                            // A channel already in the list (matched by ID) is not added again,
                            // so templates that resolve to the same channel give one item.
                            // AddBroadcastChannel is the path that skips names already present.
                            this.BroadcastChannelList.Add(ch);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and then rethrown, so callers still see the original
                // exception.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// If the same offer is assigned again, the setter exits before anything else so that no
        /// undo entry or event is produced.
        /// </summary>
        [SerializorProperty("o", IsDynamic = true)]
        public Offer Offer
        {
            get
            {
                return this._Offer;
            }
            set
            {
                if (_Offer == value)
                {
                    return;
                }
                if (this._Offer != null)
                {
                    // Unhooks the old offer so its validation changes stop reaching this activity.
                    this._Offer.PropertyChanged -= this._Offer_PropertyChanged;
                }
                // The undo step is recorded before the field changes, with the old and new values.
                // Its action goes back through this setter, so undo and redo rewire the handlers
                // too.
                this.AddUndoRedoAction<Offer>("offer", x => this.Offer = x, this._Offer, value);
                this._Offer = value;
                if (this._Offer != null)
                {
                    this._Offer.PropertyChanged += this._Offer_PropertyChanged;
                }
                // Raises the property change first and then re-evaluates validation, since the
                // offer determines most validation issues.
                this.RaisePropertyChanged("Offer");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Passes on only the offer's ValidationIssues changes, so the activity's validation state
        /// follows edits made inside the offer.
        /// </summary>
        void _Offer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ValidationIssues")
            {
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The old collection is unhooked before the field is replaced, so a discarded list can no
        /// longer trigger edit or validation updates.
        /// </summary>
        [SerializorProperty("bci", PropogateSaveStatus = true)]
        public UndoRedoCollection<BroadcastChannelItem> BroadcastChannelList
        {
            get
            {
                return this._BroadcastChannelList;
            }
            set
            {
                if (_BroadcastChannelList == value)
                {
                    return;
                }
                if (this.BroadcastChannelList != null)
                {
                    this.BroadcastChannelList.CollectionChanged -= this.BroadcastChannelList_CollectionChanged;
                }
                this._BroadcastChannelList = value;
                this.RaisePropertyChanged("BroadcastChannelList");
                if (this.BroadcastChannelList != null)
                {
                    // The new collection is initialized with this activity before the change
                    // handler is attached.
                    this.BroadcastChannelList.Initialize(this, "channels");
                    this.BroadcastChannelList.CollectionChanged += this.BroadcastChannelList_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Only Add actions set ParentActivity, so items that were already in a collection before
        /// it was assigned keep whatever parent they had. Every kind of change propagates edit
        /// status and re-checks validation, which catches removals that empty the list.
        /// </summary>
        void BroadcastChannelList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object item in e.NewItems)
                {
                    ((BroadcastChannelItem)item).ParentActivity = this;
                }
            }
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Rejects non-broadcast channels with a user-facing exception. A channel whose name
        /// matches an existing item's name is ignored silently rather than added twice.
        /// </summary>
        public void AddBroadcastChannel(IChannel channel)
        {
            if (!(channel is IChannelBroadcast))
            {
                throw InteractionsUserException.OnlyBroadcastChannelsCanBeUsedWithBroadcastActivities();
            }
            else
            {
                if (!this._BroadcastChannelList.Where(oCH => oCH.Name == channel.Name).Any())
                {
                    BroadcastChannelItem ch = new BroadcastChannelItem() { Channel = (IChannelBroadcast)channel, Name = channel.Name };
                    this.BroadcastChannelList.Add(ch);
                }
            }
        }

        /// <summary>
        /// Finds the first item whose channel has the same ID as the given channel and removes it;
        /// nothing happens when there is no match.
        /// </summary>
        public void RemoveBroadcastChannel(IChannel channel)
        {
            BroadcastChannelItem toRemove = this.BroadcastChannelList.Where(bci => bci.Channel.ID == channel.ID).FirstOrDefault();
            if (toRemove != null)
            {
                this.BroadcastChannelList.Remove(toRemove);
            }
        }

        /// <summary>
        /// Removes by item reference, for callers that already hold the item.
        /// </summary>
        public void RemoveBroadcastChannel(BroadcastChannelItem channelItem)
        {
            this.BroadcastChannelList.Remove(channelItem);
        }

        /// <summary>
        /// Writes one "c" element per item under a "det" root, with the channel ID in "cID" and the
        /// item name in "n". ParseBroadcastChannelDetails reads this same layout back.
        /// </summary>
        private XElement GetBroadcastChannelDetails()
        {
            XElement root = new XElement("det");
            foreach (BroadcastChannelItem ci in this.BroadcastChannelList)
            {
                XElement child = new XElement("c");
                child.SetAttributeValue("cID", ci.Channel.ID.ToString());
                child.SetAttributeValue("n", ci.Name);
                root.Add(child);
            }
            return root;
        }

        /// <summary>
        /// Parses the string as XML and then uses the XElement overload, so malformed XML is logged
        /// and rethrown like any other parse error.
        /// </summary>
        public static List<BroadcastChannelSummaryItem> ParseBroadcastChannelDetails(string details)
        {
            try
            {
                return BroadcastActivity.ParseBroadcastChannelDetails(XElement.Parse(details));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Each "c" child must carry a "cID" attribute that can be read as a Guid, or the call
        /// throws after logging. The "n" attribute is optional, and Name stays null without it. An
        /// element with no "c" children gives an empty list.
        /// </summary>
        public static List<BroadcastChannelSummaryItem> ParseBroadcastChannelDetails(XElement details)
        {
            try
            {
                List<BroadcastChannelSummaryItem> items = new List<BroadcastChannelSummaryItem>();
                foreach (XElement eChannel in details.Elements("c"))
                {
                    BroadcastChannelSummaryItem item = new BroadcastChannelSummaryItem() { ChannelID = new Guid(eChannel.Attribute("cID").Value) };
                    if (eChannel.Attribute("n") != null)
                    {
                        item.Name = eChannel.Attribute("n").Value;
                    }
                    items.Add(item);
                }
                return items;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reports HasResults as false, because a broadcast produces no output records for later
        /// steps to use.
        /// </summary>
        protected override IActivityInfo GetActivityInfo(WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID)
        {
            ActivityInfoBroadcast info = new ActivityInfoBroadcast()
            {
                ActivityID = this.ID,
                Status = defaultStatus,
                Name = this.Name,
                WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                IsInteractive = this.IsInteractive,
                HasResults = false,
                Type = this.SubTypeName,
                AssemblyQualifiedName = this.GetType().AssemblyQualifiedName

            };
            return info;
        }

        /// <summary>
        /// Builds the run-time command. A missing offer or interaction is sent as Guid.Empty rather
        /// than null, and the channel list goes in as the XML from GetBroadcastChannelDetails.
        /// </summary>
        public override ICommandObject GetCommandObject()
        {
            try
            {
                BroadcastCommand returnObject = new BroadcastCommand()
                {
                    ID = this.CommandID,
                    Name = this.Name,
                    ActivityID = this.ID,
                    BroadcastChannelListXML = this.GetBroadcastChannelDetails()
                };
                if (this.Offer != null)
                {
                    returnObject.OfferID = this.Offer.ID;
                }
                else
                {
                    returnObject.OfferID = Guid.Empty;
                }
                if (this._InteractionID != null)
                {
                    returnObject.InteractionID = this._InteractionID.Value;
                }
                else
                {
                    returnObject.InteractionID = Guid.Empty;
                }
                return returnObject;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The setter refreshes the cached ID only when an interaction is assigned. Setting it to
        /// null keeps the last known ID for commands and XML.
        /// </summary>
        public override IWorkflowContainer Interaction
        {
            get
            {
                return base.Interaction;
            }
            set
            {
                base.Interaction = value;
                if (this.Interaction != null)
                {
                    this._InteractionID = this.Interaction.ID;
                }
            }
        }

        /// <summary>
        /// Adds each channel's run-time template issues to the base issues, prefixed with the
        /// activity name. For example, activity "Weekly" and issue "x" give "[Weekly] x". Items
        /// with no channel are skipped.
        /// </summary>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            List<string> issues = base.RuntimeSessionIssues_Internal(sessionObjects);
            foreach (BroadcastChannelItem bci in this.BroadcastChannelList)
            {
                if (bci.Channel != null)
                {
                    foreach (string s in bci.Channel.ValidateRuntimeTemplate(bci.Name, this.Offer, bci.ParentActivity))
                    {
                        issues.Add(String.Format("[{0}] {1}", this.Name, s));
                    }
                }
            }
            return issues;
        }

        /// <summary>
        /// The getter prefers the live Interaction's ID and also refreshes the cache from it. It
        /// falls back to the cached ID, and writes no "iID" attribute when neither exists.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                XElement root = base.PropertiesXML;

                if (this.Interaction != null)
                {
                    root.SetAttributeValue("iID", this.Interaction.ID.ToString());
                    this._InteractionID = this.Interaction.ID;
                }
                else if (this._InteractionID != null)
                {
                    root.SetAttributeValue("iID", this._InteractionID.ToString());
                }
                return root;
            }
            set
            {
                // The ID is read from "iID" before the base properties are applied, so it is
                // restored even when no Interaction object is attached after loading.
                if (value.Attribute("iID") != null)
                {
                    this._InteractionID = new Guid(value.Attribute("iID").Value);
                }
                base.PropertiesXML = value;
            }
        }

        /// <summary>
        /// Uses "Unnamed activity" in messages when Name is null or empty, so every message still
        /// identifies its activity.
        /// </summary>
        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                List<string> valids = base.ActivityOnlyValidationIssues;
                string name = this.Name;
                if (String.IsNullOrEmpty(this.Name))
                {
                    name = "Unnamed activity";
                }
                // Without an offer, an issue is raised only when at least one configured channel
                // requires a template; channels that do not need one work without an offer.
                if (this.Offer == null)
                {
                    if (this.BroadcastChannelList.Where(bci => bci.Channel != null && bci.Channel.RequiresTemplate).Any())
                    {
                        valids.Add(ValidationIssue.AnOfferContainingAValidOfferTemplateIsRequiredByAtLeastOneOfTheConfiguredChannelsWithFormat(name));
                    }
                }
                if (this.Offer != null)
                {
                    // A file-template offer is rejected outright, and its own issues are then not
                    // added.
                    if (this.Offer.IsFileTemplate)
                    {
                        valids.Add(ValidationIssue.OfferIsATemplateAndCannotBeUsedDirectlyInABroadcastActivityWithFormat(this.Offer.Name));
                    }
                    else
                    {
                        valids.AddRange(this.Offer.ValidationIssues);
                    }
                }
                // Per-item checks run only when an offer is set, because they test the items
                // against that offer.
                if (this.BroadcastChannelList.Count == 0)
                {
                    valids.Add(ValidationIssue.NoChannelsHaveBeenConfigured(name));
                }
                else
                {
                    foreach (BroadcastChannelItem bci in this.BroadcastChannelList)
                    {
                        if (this.Offer != null)
                        {
                            if (bci.Channel == null)
                            {
                                valids.Add(ValidationIssue.ChannelNotConfiguredForWithFormat(name, bci.Name));
                            }
                            else if (bci.Channel.RequiresTemplate && this.Offer.GetFirstTemplate(bci.Channel.DeliveryMethod) == null)
                            {
                                valids.Add(ValidationIssue.OfferDoesNotSupportDeliveryMethod(name, bci.Channel.DeliveryMethod));
                            }
                        }
                    }
                }
                return valids;
            }
        }

        /// <summary>
        /// Writes a single reporting row with equal start and completion times and an output count
        /// of zero, because the step itself produces no output. The base reporting runs after the
        /// row is added.
        /// </summary>
        public override void PopulateReportingTables(rep_WorkflowAssociation repWflow, string operationalConnectionString)
        {
            rep_WorkflowActivity repNew = new rep_WorkflowActivity()
            {
                ActivityID = this.ID,
                ActivityName = this.Name,
                ActivityType = this.SubTypeName,
                WorkflowAssociationInstanceID = repWflow.WorkflowAssociationInstanceID,
                DateStarted = DateTime.Now,
                DateCompleted = DateTime.Now,
                OutputCount = 0
            };
            if (this.Offer != null)
            {
                repNew.ObjectName = this.Offer.Name;
                repNew.ObjectDescription = this.Offer.Description;
            }
            if (this.ParentActivity != null)
            {
                repNew.ParentActivityID = this.ParentActivity.ID;
            }
            repWflow.WorkflowActivities.Add(repNew);
            
            base.PopulateReportingTables(repWflow, operationalConnectionString);
        }

        public void BuildParentChainedFulfilmentActivities(List<IFulfillmentActivityContainer> activities, bool inputWorkflowsOnly)
        {
            // terminator workflow, not parent chained
        }
    }

    /// <summary>
    /// One channel entry in a broadcast activity. It gets its IDs and name from its parent activity
    /// and sends its undo steps to that parent once one is attached.
    /// </summary>
    public class BroadcastChannelItem : SerializorBase, IFulfillmentActivity
    {
        private BroadcastActivity _ParentActivity;
        private IChannelBroadcast _Channel;

        [ParentSerializorObject]
        public BroadcastActivity ParentActivity
        {
            get
            {
                return _ParentActivity;
            }
            set
            {
                if (_ParentActivity == value)
                {
                    return;
                }
                _ParentActivity = value;
                this.RaisePropertyChanged("ParentActivity");
            }
        }

        /// <summary>
        /// WorkflowActivityID and ActualActivityID both return the parent's ID, or Guid.Empty when
        /// the item is detached.
        /// </summary>
        public Guid WorkflowActivityID
        {
            get
            {
                if (this.ParentActivity == null)
                {
                    return Guid.Empty;
                }
                return ((ISerializor)this.ParentActivity).ID;
            }
        }

        public Guid ActualActivityID
        {
            get
            {
                if (this.ParentActivity == null)
                {
                    return Guid.Empty;
                }
                return ((ISerializor)this.ParentActivity).ID;
            }
        }

        public string ActivityName
        {
            get
            {
                if (this.ParentActivity == null)
                {
                    return string.Empty;
                }
                return ((ISerializor)this.ParentActivity).Name;
            }
        }

        /// <summary>
        /// Combines the activity name and the item name, for example "Spring Push - Email", and
        /// falls back to the item name alone when the activity name is blank.
        /// </summary>
        public string Label
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.ActivityName))
                {
                    return this.Name;
                }
                return string.Format("{0} - {1}", this.ActivityName, this.Name);
            }
        }

        [SerializorProperty("c", IsUpdatableFromSession = true)]
        public IChannelBroadcast Channel
        {
            get
            {
                return this._Channel;
            }
            set
            {
                if (_Channel == value)
                {
                    return;
                }
                // The undo step goes through the AddUndoRedoAction override below, so channel
                // edits join the parent activity's history.
                this.AddUndoRedoAction<IChannelBroadcast>("channel", x => this.Channel = x, this._Channel, value);
                this._Channel = value;
                this.RaisePropertyChanged("Channel");
                this.ValidationStateChanged();
            }
        }

        public IChannel FulfillmentChannel
        {
            get
            {
                return this._Channel;
            }
        }

        /// <summary>
        /// Forwards the offer context to the parent activity; the call does nothing for a detached
        /// item.
        /// </summary>
        public void PassOfferContext(OfferContext context, List<IInteractionActivity> activities)
        {
            if (this.ParentActivity != null)
            {
                this.ParentActivity.SetOfferContext(context, activities);
            }
        }

        /// <summary>
        /// Collects the channel's built-in states, labelled with the channel name, and then any
        /// custom states, labelled with the custom set's name. Metrics that are not
        /// IFulfillmentState are skipped, and an item with no channel returns an empty list.
        /// </summary>
        public List<FulfillmentStateItem> GetAllStates()
        {
            List<FulfillmentStateItem> states = new List<FulfillmentStateItem>();
            if (this.FulfillmentChannel != null)
            {
                foreach (IFulfillmentMetric metric in this.FulfillmentChannel.ChannelFulfillmentStates.GetAllStates())
                {
                    IFulfillmentState fs = metric as IFulfillmentState;
                    if (fs != null)
                    {
                        states.Add(new FulfillmentStateItem() { FulfillmentState = fs, Category = this.FulfillmentChannel.Name });
                    }
                }
                if (this.FulfillmentChannel.CustomStates != null)
                {
                    foreach (IFulfillmentMetric metric in this.FulfillmentChannel.CustomStates.GetAllStates())
                    {
                        IFulfillmentState fs = metric as IFulfillmentState;
                        if (fs != null)
                        {
                            states.Add(new FulfillmentStateItem() { FulfillmentState = fs, Category = this.FulfillmentChannel.CustomStates.Name });
                        }
                    }
                }
            }
            return states;
        }

        /// <summary>
        /// Sends undo steps to the parent activity when one is set, so a single undo history covers
        /// the activity and its items. A detached item records them itself.
        /// </summary>
        public override void AddUndoRedoAction<T>(string actionName, Action<T> action, T oldValue, T newValue)
        {
            if (_ParentActivity == null)
            {
                base.AddUndoRedoAction<T>(actionName, action, oldValue, newValue);
                return;
            }
            _ParentActivity.AddUndoRedoAction<T>(actionName, action, oldValue, newValue);
        }
    }
    
    /// <summary>
    /// Plain holder for one channel entry read back from the broadcast XML.
    /// </summary>
    public class BroadcastChannelSummaryItem
    {
        public string Name { get; set; }
        public Guid ChannelID { get; set; }
    }
}
