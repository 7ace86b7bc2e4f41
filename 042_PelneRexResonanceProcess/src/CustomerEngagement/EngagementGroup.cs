/*
 * Models a group of outbound engagement activities, together with the contact rules, exclusion
 * groups, free-standing ("orphaned") activities, filters and designer diagram that belong to it.
 * Each collection property's setter moves its CollectionChanged handler to the new collection. The
 * handlers keep each child's back-reference to this group current and pass edit and validation
 * status upward. IsDiagramInSynch and ReSynchWithDiagram compare the model with the diagram's
 * elements and connections, and the second removes whatever the diagram no longer shows.
 * GetSelectionFilter, GetRealtimeDecisionRule and GetInboundEngagementGroupDecisionXML build the
 * outbound, realtime and cached inbound forms of membership, and ValidationIssues gathers every
 * rule check, including those of the child objects.
 */
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Designer;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.General;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Web;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Order;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    /// <summary>
    /// Journey group defining a collection of Journeys that are considered campaigns that can be activated ad-hoc. Output is a targeted set of contacts.
    /// </summary>
    public class EngagementGroup : DatabaseObjects.CommonObjectBase, IPublishable, IEmbeddedWiki, IWorkflowContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EngagementGroup"/> class
        /// </summary>
        public EngagementGroup()
            : base()
        {
            // PublishID starts as its own new Guid, not as the ID. The getter falls back to ID
            // only when the stored value is null or Guid.Empty.
            this.PublishID = Guid.NewGuid();
            // The collections are assigned through their properties, not the backing fields, so
            // each setter attaches its CollectionChanged handler. Assigning the fields directly
            // would leave parent links and status propagation unwired.
            this.ExcludeGroups = new OrderedCollection<OrderableEngagementGroup>();
            this.ContactRules = new OrderedCollection<IContactRule>();
            this.OutboundEngagementActivities = new ObservableCollection<OutboundEngagementActivity>();
            this.EmbeddedWikiPage = new WikiWebPage();
            this.OrphanedActivities = new ObservableCollection<IInteractionActivity>();
            this.Diagram = new DesignerDiagram();
        }

        /// <summary>
        /// Specifies the type name of the object
        /// </summary>
        public override string TypeName
        {
            get
            {
                // Same text as PublishedObjectType below.
                return "Engagement Group";
            }
        }

        /// <summary>
        /// Several methods use this field directly without a null check, so they depend on the
        /// constructor or setter having assigned a collection.
        /// </summary>
        private OrderedCollection<OrderableEngagementGroup> _ExcludeGroups;

        /// <summary>
        /// eg.exGps
        /// </summary>
        [SerializorProperty("exGps", PropogateSaveStatus = true, IsIgnoreIfPartial = true)]
        public OrderedCollection<OrderableEngagementGroup> ExcludeGroups
        {
            get
            {
                return _ExcludeGroups;
            }
            set
            {
                // This is a reference comparison. Assigning the same collection again does
                // nothing, so the handler is never subscribed twice.
                if (_ExcludeGroups != value)
                {
                    if (_ExcludeGroups != null)
                    {
                        // The handler is detached from the outgoing collection, so later changes
                        // to that collection no longer touch this group or its status.
                        _ExcludeGroups.CollectionChanged -= _ExcludeGroups_CollectionChanged;
                    }
                    _ExcludeGroups = value;
                    if (_ExcludeGroups != null)
                    {
                        _ExcludeGroups.CollectionChanged += _ExcludeGroups_CollectionChanged;
                    }
                    // Items already in the assigned collection are not visited here. Their
                    // ParentGroup is only set by later Add events.
                    RaisePropertyChanged("ExcludeGroups");
                }
            }
        }

        /// <summary>
        /// Add sets each new item's ParentGroup to this group and Remove clears it. Other actions
        /// (Replace, Move, Reset) change no links but still pass status upward.
        /// </summary>
        private void _ExcludeGroups_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // NewItems is populated for Add events and OldItems for Remove events, which is
                // why the null-forgiving operators are used.
                foreach (var item in e.NewItems!)
                {
                    ((OrderableEngagementGroup)item).ParentGroup = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems!)
                {
                    ((OrderableEngagementGroup)item).ParentGroup = null;
                }
            }
            // Status is passed upward after every action, so the duplicate-exclusion check in
            // ValidationIssues is run again.
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Determines whether the specified eng group can be added as a exclude group
        /// </summary>
        public bool CanAddExcludeGroup(EngagementGroup? excludeGroup)
        {
            if (excludeGroup == null)
            {
                // A null candidate cannot be added.
                return false;
            }
            // Self-exclusion is rejected both by reference and by ID, so a separate instance
            // loaded for this same group is also refused. Duplicates already in ExcludeGroups are
            // not checked here; ValidationIssues reports them.
            if (excludeGroup == this || excludeGroup.ID == this.ID)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Holds activities that belong to the group directly rather than to an outbound activity's
        /// workflow. ValidationIssues reports any that are present.
        /// </summary>
        private ObservableCollection<IInteractionActivity> _OrphanedActivities;

        /// <summary>
        /// eg.oa
        /// </summary>
        [SerializorProperty("oa", PropogateSaveStatus = true)]
        public ObservableCollection<IInteractionActivity> OrphanedActivities
        {
            get
            {
                return _OrphanedActivities;
            }
            set
            {
                if (_OrphanedActivities != value)
                {
                    if (_OrphanedActivities != null)
                    {
                        // The handler is detached from the outgoing collection, so activities in
                        // it stop bubbling status into this group through collection events.
                        _OrphanedActivities.CollectionChanged -= OrphanedActivities_CollectionChanged;
                    }
                    _OrphanedActivities = value;
                    if (_OrphanedActivities != null)
                    {
                        _OrphanedActivities.CollectionChanged += OrphanedActivities_CollectionChanged;
                    }
                    // Activities already inside the assigned collection are not initialised or
                    // monitored here; only later Add events do that.
                    RaisePropertyChanged("OrphanedActivities");
                }
            }
        }

        private void OrphanedActivities_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Unlike the other handlers, this one passes status upward before the items are wired.
            this.PropogateEditStatus();
            this.ValidationStateChanged();
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (IInteractionActivity item in e.NewItems)
                {
                    // Each added activity is bound to this group as its Interaction and given
                    // post-add initialisation. Its edit and validation events are then monitored
                    // so that edits inside the activity mark the group.
                    item.Interaction = this;
                    item.PerformPostAddIntialisation(false);
                    MonitorChildObjectEditStatusEvents(item);
                    MonitorChildObjectValidationStatusEvents(item);
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (IInteractionActivity item in e.OldItems)
                {
                    // Removed activities stop being monitored. Replace and Reset events change no
                    // monitoring.
                    UnmonitorChildObjectEditStatusEvents(item);
                    UnmonitorChildObjectValidationStatusEvents(item);
                }
            }
        }

        /// <summary>
        /// Adds the orphaned activity.
        /// </summary>
        public void AddOrphanedActivity(IInteractionActivity activity)
        {
            try
            {
                // The activity is detached from any workflow and parent activity, so it hangs only
                // from this group.
                activity.Workflow = null;
                activity.Interaction = this;
                activity.ParentActivity = null;
                // The remove-then-add sequence means this method never leaves two entries with the
                // same ID. Adding a new instance with ID X when X is present replaces the old
                // entry with the new one.
                RemoveOrphanedActivity(activity);
                // The backing field is used so the Add event fires. The handler sets Interaction
                // again and starts monitoring.
                _OrphanedActivities.Add(activity);
            }
            catch (Exception ex)
            {
                // The exception is logged, then rethrown with a bare throw so the original stack
                // trace is kept.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Removes the orphaned activity.
        /// </summary>
        public void RemoveOrphanedActivity(IInteractionActivity activity)
        {
            try
            {
                // Matching is by ID rather than reference, so a different instance with the same
                // ID removes the stored one. Only the first match is removed.
                var existing = OrphanedActivities.Where(act => act.ID == activity.ID).FirstOrDefault();
                if (existing != null)
                {
                    // When no activity has the ID, nothing happens and no exception is raised.
                    _OrphanedActivities.Remove(existing);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Layout of the designer view. Its Elements are matched to model objects through ObjectID,
        /// and its Connections through SourceID and SinkID.
        /// </summary>
        private DesignerDiagram _Diagram;

        /// <summary>
        /// eg.dg
        /// </summary>
        [SerializorProperty("dg")]
        public DesignerDiagram Diagram
        {
            get
            {
                return _Diagram;
            }
            set
            {
                if (_Diagram != value)
                {
                    _Diagram = value;
                    RaisePropertyChanged("Diagram");
                }
            }
        }

        /// <summary>
        /// Get whether the diagram is in synch with the objects in this journey
        /// </summary>
        public bool IsDiagramInSynch
        {
            get
            {
                // With no diagram or no outbound list there is nothing to compare, so the group
                // counts as in sync.
                if (Diagram != null && _OutboundEngagementActivities != null)
                {
                    foreach (var assoc in _OutboundEngagementActivities)
                    {
                        // Every outbound activity needs a diagram element whose ObjectID equals
                        // its ID.
                        if (Diagram.Elements.Where(elem => elem.ObjectID == assoc.ID).Any() == false)
                        {
                            return false;
                        }
                        if (assoc.Workflow != null)
                        {
                            foreach (var activity in assoc.Workflow.GetActivities<IInteractionActivity>())
                            {
                                // The dataflow and fulfillment activities are exempt from needing
                                // elements. For example, if outbound activity A's workflow holds
                                // dataflow D, fulfillment F and an email activity E, the diagram
                                // must have elements for A and E only.
                                if (activity.ID != assoc.DataflowActivityID
                                    && activity.ID != assoc.FulfillmentActivityID
                                    && Diagram.Elements.Where(elem => elem.ObjectID == activity.ID).Any() == false)
                                {
                                    return false;
                                }
                            }
                            if (assoc.FulfillmentActivity != null)
                            {
                                // Every connection leaving the outbound activity must end at a
                                // direct child of its fulfillment activity; a connection to
                                // anything else means the group is out of sync.
                                foreach (var triggerLink in Diagram.Connections
                                    .Where(elem => elem.SourceID == assoc.ID)
                                    .ToList())
                                {
                                    if (assoc.FulfillmentActivity.Activities.Where(activity => activity.ID == triggerLink.SinkID).Any() == false)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    // Only top-level orphaned activities are checked here, whereas
                    // ReSynchWithDiagram also walks their descendants.
                    foreach (var activity in _OrphanedActivities)
                    {
                        if (Diagram.Elements.Where(elem => elem.ObjectID == activity.ID).Any() == false)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Get whether this engagement group can be used to activate new journeys (before or after outbound selection)
        /// </summary>
        public bool IsJourneyGroupValidForActivityActivation
        {
            get
            {
                // Only the presence of an outbound filter is checked. The OutboundMembershipFilter
                // setter raises change notification for this property as well.
                return _OutboundMembershipFilter != null;
            }
        }

        /// <summary>
        /// Resynchs the with diagram.
        /// </summary>
        public void ReSynchWithDiagram()
        {
            try
            {
                // This mirrors IsDiagramInSynch, but instead of answering false it removes each
                // model object or connection that fails the same test.
                if (Diagram != null && _OutboundEngagementActivities != null)
                {
                    // ToList takes a snapshot because RemoveEngagementActivity below changes the
                    // collection during the loop, which would make the live ObservableCollection
                    // throw.
                    foreach (var assoc in _OutboundEngagementActivities.ToList())
                    {
                        if (assoc.Workflow != null)
                        {
                            var activities = assoc.Workflow.GetActivities<IInteractionActivity>();
                            activities.Reverse();
                            foreach (var activity in activities)
                            {
                                // The same dataflow and fulfillment exemption as in
                                // IsDiagramInSynch applies.
                                if (activity.ID != assoc.DataflowActivityID
                                    && activity.ID != assoc.FulfillmentActivityID
                                    && Diagram.Elements.Where(elem => elem.ObjectID == activity.ID).Any() == false)
                                {
                                    // Sub-activities are detached before this activity is deleted.
                                    // Each loop reads a ToList snapshot because detaching changes
                                    // the collection being read.
                                    foreach (var subActivity in activity.Activities.ToList())
                                    {
                                        activity.DetachActivity(subActivity);
                                    }
                                    // Dataflow activities also hold action activities, and those
                                    // are detached as well.
                                    if (activity is IDataFlowActivity)
                                    {
                                        foreach (var subActivity in (activity as IDataFlowActivity)!.ActionActivities.ToList())
                                        {
                                            activity.DetachActivity(subActivity);
                                        }
                                    }
                                    // The activity is deleted from whichever owner holds it, its
                                    // parent activity first and otherwise its workflow. If it has
                                    // neither, it is left as it is.
                                    if (activity.ParentActivity != null)
                                    {
                                        activity.ParentActivity.DeleteActivity(activity);
                                    }
                                    else if (activity.Workflow != null)
                                    {
                                        activity.Workflow.DeleteActivity(activity);
                                    }
                                }
                            }
                            if (assoc.FulfillmentActivity != null)
                            {
                                foreach (var connection in Diagram.Connections
                                    .Where(connection => connection.SourceID == assoc.ID)
                                    .ToList())
                                {
                                    // Here the diagram is edited, not the model. A connection
                                    // whose sink is not a direct child of the fulfillment activity
                                    // is dropped.
                                    if (assoc.FulfillmentActivity.Activities.Where(activity => activity.ID == connection.SinkID).Any() == false)
                                    {
                                        Diagram.Connections.Remove(connection);
                                    }
                                }
                            }
                        }
                        // An outbound activity with no diagram element loses its top-level
                        // workflow activities and is then removed from the group. The Remove
                        // handler clears its ParentGroup.
                        if (Diagram.Elements.Where(elem => elem.ObjectID == assoc.ID).Any() == false)
                        {
                            if (assoc.Workflow != null)
                            {
                                foreach (var activity in assoc.Workflow.Activities.ToList())
                                {
                                    assoc.Workflow.DetachActivity(activity);
                                }
                            }
                            RemoveEngagementActivity(assoc);
                        }
                    }

                    // The list is filled with each top-level orphan followed by its descendants
                    // from GetActivities.
                    var orphaned = new List<IInteractionActivity>();
                    foreach (var og in _OrphanedActivities)
                    {
                        orphaned.Add(og);
                        orphaned.AddRange(og.GetActivities<IInteractionActivity>());
                    }
                    // The list is reversed in place, so each orphan's descendants are visited
                    // before the orphan itself, and children are dealt with before their parents
                    // are considered.
                    orphaned.Reverse();
                    foreach (var activity in orphaned)
                    {
                        if (Diagram.Elements.Where(elem => elem.ObjectID == activity.ID).Any() == false)
                        {
                            foreach (var subActivity in activity.Activities.ToList())
                            {
                                activity.DetachActivity(subActivity);
                            }
                            if (activity is IDataFlowActivity)
                            {
                                foreach (var subActivity in (activity as IDataFlowActivity)!.ActionActivities.ToList())
                                {
                                    activity.DetachActivity(subActivity);
                                }
                            }
                            // A nested activity is deleted through its parent. A top-level orphan
                            // is removed from the list, and the handler stops monitoring it.
                            if (activity.ParentActivity != null)
                            {
                                activity.ParentActivity.DeleteActivity(activity);
                            }
                            else
                            {
                                _OrphanedActivities.Remove(activity);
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
        /// Updates the partial dependencies.
        /// </summary>
        public override void UpdatePartialDependencies(List<ISerializor> dependencies)
        {
            try
            {
                // The base update runs first, then the exclude-group references are refreshed.
                base.UpdatePartialDependencies(dependencies);
                foreach (var exclGroup in _ExcludeGroups)
                {
                    EngagementGroup? match = null;
                    // Only references loaded with dependency loading disabled are candidates for
                    // replacement.
                    if (exclGroup.Group != null && exclGroup.Group.IsDependencyDisabledLoad == true)
                    {
                        // The first dependency that is an EngagementGroup with the same ID is
                        // taken. Dependencies of other types are ignored.
                        match = dependencies.Where(dep => dep is EngagementGroup && ((EngagementGroup)dep).ID == exclGroup.Group.ID).Select(dep => (EngagementGroup)dep).FirstOrDefault();
                    }
                    // When nothing matches, the existing reference is kept unchanged.
                    if (match != null)
                    {
                        exclGroup.Group = match;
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
        /// Wiki page shown with the group. No handler is wired to it.
        /// </summary>
        private WikiWebPage _EmbeddedWiki;

        /// <summary>
        /// eg.embWiki
        /// </summary>
        [SerializorProperty("embWiki")]
        public WikiWebPage EmbeddedWikiPage
        {
            get
            {
                return _EmbeddedWiki;
            }
            set
            {
                if (_EmbeddedWiki != value)
                {
                    _EmbeddedWiki = value;
                    RaisePropertyChanged("EmbeddedWikiPage");
                }
            }
        }

        private IDigitalContent _ProfileContent;

        /// <summary>
        /// eg.prContent
        /// </summary>
        [SerializorProperty("prContent", IsDynamic = true)]
        public IDigitalContent ProfileContent
        {
            get
            {
                return _ProfileContent;
            }
            set
            {
                if (_ProfileContent != value)
                {
                    _ProfileContent = value;
                    RaisePropertyChanged("ProfileContent");
                }
            }
        }

        private DataflowTemplateDefinition _DataflowDefinition;

        /// <summary>
        /// eg.dflowDef
        /// </summary>
        [SerializorProperty("dflowDef", IsUpdatableFromSession = true)]
        public DataflowTemplateDefinition DataflowDefinition
        {
            get
            {
                return _DataflowDefinition;
            }
            set
            {
                if (_DataflowDefinition != value)
                {
                    _DataflowDefinition = value;
                    RaisePropertyChanged("DataflowDefinition");
                    // Validation depends on this definition (the audience check and metadata
                    // defaults), so a change triggers revalidation.
                    this.ValidationStateChanged();
                }
            }
        }

        private SelectionRule? _OutboundMembershipFilter;

        /// <summary>
        /// eg.oMF
        /// </summary>
        [SerializorProperty("oMF", IsDynamic = true)]
        public SelectionRule? OutboundMembershipFilter
        {
            get
            {
                return _OutboundMembershipFilter;
            }
            set
            {
                if (_OutboundMembershipFilter != value)
                {
                    _OutboundMembershipFilter = value;
                    RaisePropertyChanged("OutboundMembershipFilter");
                    // IsJourneyGroupValidForActivityActivation is computed from this field, so its
                    // change notice is raised here as well.
                    RaisePropertyChanged(this, "IsJourneyGroupValidForActivityActivation");
                    this.ValidationStateChanged();
                }
            }
        }

        private OrderedCollection<IContactRule> _ContactRules;

        /// <summary>
        /// eg.cF
        /// </summary>
        [SerializorProperty("cF", Order = 1, PropogateSaveStatus = true)]
        public OrderedCollection<IContactRule> ContactRules
        {
            get
            {
                return _ContactRules;
            }
            set
            {
                if (_ContactRules != value)
                {
                    if (_ContactRules != null)
                    {
                        _ContactRules.CollectionChanged -= _ContactFilters_CollectionChanged;
                    }
                    _ContactRules = value;
                    if (_ContactRules != null)
                    {
                        _ContactRules.CollectionChanged += _ContactFilters_CollectionChanged;
                    }
                    RaisePropertyChanged("ContactRules");
                }
            }
        }

        /// <summary>
        /// Adds set ParentGroup and mark each rule as belonging to an engagement group. Removes
        /// clear ParentGroup but leave IsEngagementGroupRule set to true.
        /// </summary>
        private void _ContactFilters_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    // NewItems is populated for Add events, as the null-forgiving operator
                    // assumes.
                    foreach (var item in e.NewItems!)
                    {
                        ((IContactRule)item).ParentGroup = this;
                        ((IContactRule)item).IsEngagementGroupRule = true;
                    }
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                {
                    foreach (var item in e.OldItems!)
                    {
                        ((IContactRule)item).ParentGroup = null;
                    }
                }
                // Status is passed upward after every action, so the duplicate-name check on
                // contact rules is run again.
                this.PropogateEditStatus();
                this.ValidationStateChanged();
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so a failure inside the handler reaches
                // the code that changed the collection.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Serialized with Order = 2, after ContactRules at Order = 1.
        /// </summary>
        private ObservableCollection<OutboundEngagementActivity> _OutboundEngagementActivities;

        /// <summary>
        /// eg.oEA
        /// </summary>
        [SerializorProperty("oEA", Order = 2, PropogateSaveStatus = true, IsIgnoreIfPartial = true)]
        public ObservableCollection<OutboundEngagementActivity> OutboundEngagementActivities
        {
            get
            {
                return _OutboundEngagementActivities;
            }
            set
            {
                if (_OutboundEngagementActivities != value)
                {
                    if (_OutboundEngagementActivities != null)
                    {
                        _OutboundEngagementActivities.CollectionChanged -= _OutboundEngagementActivities_CollectionChanged;
                    }
                    _OutboundEngagementActivities = value;
                    if (_OutboundEngagementActivities != null)
                    {
                        _OutboundEngagementActivities.CollectionChanged += _OutboundEngagementActivities_CollectionChanged;
                    }
                    RaisePropertyChanged(nameof(OutboundEngagementActivities));
                }
            }
        }

        /// <summary>
        /// Like the exclude-group handler, adds set ParentGroup to this group and removes clear it;
        /// other actions only pass status upward.
        /// </summary>
        private void _OutboundEngagementActivities_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems!)
                    {
                        ((OutboundEngagementActivity)item).ParentGroup = this;
                    }
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                {
                    foreach (var item in e.OldItems!)
                    {
                        ((OutboundEngagementActivity)item).ParentGroup = null;
                    }
                }
                // Status is passed upward after every action, so the duplicate-name check on
                // outbound activities is run again.
                this.PropogateEditStatus();
                this.ValidationStateChanged();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets all the workflow associations that can be invoked by this outbound group
        /// </summary>
        public List<WorkflowAssociation> WorkflowAssociations
        {
            get
            {
                // A new list is built on each read from the outbound activities that have an
                // association, so changing the returned list does not change the group.
                return _OutboundEngagementActivities.Where(activity => activity.WorkflowAssociation != null)
                    .Select(activity => activity.WorkflowAssociation!)
                    .ToList();
            }
        }

        /// <summary>
        /// Gets the specified workflow assosciation
        /// </summary>
        /// <returns></returns>
        public WorkflowAssociation? GetWorkflowAssociation(Guid workflowAssociationID)
        {
            // The result is the first association whose ID matches, or null. For example, an
            // unknown ID yields an empty sequence, and null is returned.
            var assoc = WorkflowAssociations
                .Where(assoc => assoc.ID == workflowAssociationID);
            if (assoc.Any())
            {
                return assoc.First();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the workflow associations collection.
        /// </summary>
        public List<WorkflowAssociation> WorkflowAssociationsCollection
        {
            get
            {
                // This is an alias for WorkflowAssociations and returns a fresh list each time.
                return WorkflowAssociations;
            }
        }

        /// <summary>
        /// Gets the fulfillment item for channel.
        /// </summary>
        public PlanFulfillmentItem? GetFulfillmentItemForChannel(IChannel channel, string activityName)
        {
            // Gives null for every channel and activity name.
            return null;
        }

        /// <summary>
        /// Adds an engagement activity
        /// </summary>
        public void AddEngagementActivity(OutboundEngagementActivity activity)
        {
            // ParentGroup is set here as well as in the Add handler, so it is already in place
            // before the collection event fires.
            activity.ParentGroup = this;
            _OutboundEngagementActivities.Add(activity);
        }

        /// <summary>
        /// Removes an engagement activity
        /// </summary>
        public void RemoveEngagementActivity(OutboundEngagementActivity activity)
        {
            // Removal is by reference equality, unlike RemoveOrphanedActivity, which matches by
            // ID. The Remove handler clears ParentGroup.
            _OutboundEngagementActivities.Remove(activity);
        }

        private IDecisionRule? _InboundMembershipFilter;

        /// <summary>
        /// eg.iMF
        /// </summary>
        [SerializorProperty("iMF", IsDynamic = true)]
        public IDecisionRule? InboundMembershipFilter
        {
            get
            {
                return _InboundMembershipFilter;
            }
            set
            {
                // The OnSave subscription moves with the value, so only the current inbound
                // filter's saves trigger revalidation of this group.
                if (_InboundMembershipFilter != value)
                {
                    if (_InboundMembershipFilter != null)
                    {
                        _InboundMembershipFilter.OnSave -= _InboundMembershipFilter_OnSave;
                    }
                    _InboundMembershipFilter = value;
                    if (_InboundMembershipFilter != null)
                    {
                        _InboundMembershipFilter.OnSave += _InboundMembershipFilter_OnSave;
                    }
                    RaisePropertyChanged("InboundMembershipFilter");
                    // The validity of the inbound filter feeds ValidationIssues, so any change to
                    // it triggers revalidation.
                    this.ValidationStateChanged();
                }
            }
        }

        private void _InboundMembershipFilter_OnSave(object? sender, EventArgs e)
        {
            // When the inbound filter is saved, its IsValid result may change, so validation is
            // run again.
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Gets the decision rule required to determining if a contact is eligible to enter this EngagementGroup
        /// </summary>
        /// <returns></returns>
        public EngagementGroupDecisionRule GetRealtimeDecisionRule()
        {
            try
            {
                // A new rule is built on each call. It holds one decision attribute that names
                // only this group, with a fixed, system-defined parameter ID.
                var decisionRule = new EngagementGroupDecisionRule();
                var egDecisionAttribute = new DecisionAttributeEngagementGroup()
                {
                    ParameterID = new Guid("68455f52-d7de-452c-ad04-b4f294397f06"),
                    IsUserDefined = false,
                    EngagementGroups = new ObservableCollection<EngagementGroup> { this },
                };
                decisionRule.DecisionItems.Add(egDecisionAttribute);
                return decisionRule;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the publish identifier
        /// </summary>
        public string PublishedIdentifier { get { return Name; } }

        private Guid? _PublishID;

        /// <summary>
        /// eg.pID
        /// </summary>
        [SerializorProperty("pID")]
        public Guid PublishID
        {
            get
            {
                // When the stored value is null or empty, the getter copies ID into the field. The
                // copy is kept, so later changes to ID do not alter PublishID.
                if (_PublishID == null || ((Guid)_PublishID) == Guid.Empty)
                {
                    _PublishID = ID;
                }
                return (Guid)_PublishID;
            }
            set
            {
                // A Guid is compared against the nullable field. Setting Guid.Empty stores it, but
                // the next read replaces it with ID.
                if (_PublishID != value)
                {
                    _PublishID = value;
                    RaisePropertyChanged(nameof(PublishID));
                }
            }
        }

        /// <summary>
        /// Gets the publish type.
        /// </summary>
        public string PublishedObjectType
        {
            get
            {
                return "Engagement Group";
            }
        }

        /// <summary>
        /// Gets whether the audience instance viewer for this object type can be supported
        /// </summary>
        public bool IsAudienceInstanceViewerSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Resets the ID (and any child ID's).
        /// </summary>
        public override void ResetID()
        {
            // Both identifiers are replaced with fresh Guids, so a copy no longer shares either
            // identifier with its source.
            ID = Guid.NewGuid();
            PublishID = Guid.NewGuid();
            foreach (var assoc in _OutboundEngagementActivities)
            {
                var originalOAID = assoc.ID;
                // The old and new IDs of each outbound activity are captured around its reset, so
                // the diagram can be remapped from one to the other.
                assoc.ResetID();
                var newOAID = assoc.ID;
                if (assoc.Trigger != null)
                {
                    // Each trigger gets a new ID as well.
                    assoc.Trigger.ID = Guid.NewGuid();
                }
                if (Diagram != null)
                {
                    // The diagram element is remapped to the new ID, so IsDiagramInSynch and
                    // ReSynchWithDiagram still find it.
                    Diagram.UpdateObjectID(originalOAID, newOAID);
                }
            }
            // Contact rules reset their own IDs. Orphaned activities and exclude-group entries are
            // not reset here.
            foreach (var contactRule in _ContactRules)
            {
                contactRule.ResetID();
            }
        }

        /// <summary>
        /// Supply the meta data content for this API level
        /// </summary>
        /// <returns></returns>
        public string? GetPublishMeta()
        {
            try
            {
                var meta = this.CustomMetaData;
                // Metadata becomes a JSON string only when CustomMetaData is a MetaItems;
                // otherwise the result is null.
                if (meta != null && meta is MetaItems)
                {
                    return (meta as MetaItems)!.GetJSONMetaString();
                }
                return null;
            }
            catch (Exception)
            {
                // Unlike the other methods here, a failure is swallowed and reported as null, not
                // logged and rethrown.
                return null;
            }
        }

        /// <summary>
        /// Get a full filter set for this Engagement group
        /// </summary>
        /// <returns></returns>
        public SelectionRule? GetSelectionFilter()
        {
            try
            {
                // Without a dataflow definition, no filter is produced and null is returned.
                if (_DataflowDefinition != null)
                {
                    var egDefn = new DataflowTemplate();
                    egDefn.ID = Guid.NewGuid();
                    egDefn.Name = string.Format("{0} - {1}", Name, Name);
                    egDefn.OutputDefinition = _DataflowDefinition;
                    // With no exclude groups, the outbound filter instance itself is returned.
                    // With exclude groups G1 and G2, the result is a new rule holding the outbound
                    // filter plus a nested "Exclusion Filter" that holds G1's and G2's outbound
                    // filters, each marked Exclude.
                    if (_ExcludeGroups.Any())
                    {
                        // Must create wrapper criteria to process include included groups first
                        var parentSelection = new SelectionRule(Name + " Filter", _DataflowDefinition.ResolutionLevel);
                        parentSelection.AddCriteria(_OutboundMembershipFilter!);
                        // The exclusion rule uses the same resolution level as its parent. It is
                        // added even if no exclude group contributes a filter, in which case it
                        // stays empty.
                        var excludeSelection = new SelectionRule("Exclusion Filter", _DataflowDefinition.ResolutionLevel);
                        parentSelection.AddCriteria(excludeSelection);
                        foreach (var excGroup in _ExcludeGroups)
                        {
                            // Exclude entries with no group, or whose group has no outbound
                            // filter, are skipped.
                            if (excGroup.Group != null && excGroup.Group.OutboundMembershipFilter != null)
                            {
                                // The Exclude flag is set on the object that AddCriteria returns.
                                excludeSelection.AddCriteria(excGroup.Group.OutboundMembershipFilter).InclusionRule = InclusionRule.Exclude;
                            }
                        }
                        return parentSelection;
                    }
                    else
                    {
                        return _OutboundMembershipFilter;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get XML to store today in the cache table
        /// </summary>
        /// <returns></returns>
        public XElement GetInboundEngagementGroupDecisionXML()
        {
            try
            {
                // An inbound filter must be set before this is called.
                var rule = _InboundMembershipFilter!;
                // The resulting layout is the rule's cache XML, then one Excl element per exclude
                // group carrying that group's PublishID (not its ID), then the cache XML of each
                // scorecard.
                var xml = new XElement("EngagementGroup");
                xml.Add(rule.GetCacheXML());
                foreach (var excludeGroup in _ExcludeGroups)
                {
                    if (excludeGroup.Group != null)
                    {
                        xml.Add(new XElement("Excl", excludeGroup.Group.PublishID.ToString()));
                    }
                }

                var scorecards = new List<DecisionScorecard>();
                // The rule fills the list passed by ref with the scorecards it uses.
                rule.BuildScorecardList(ref scorecards);
                foreach (var card in scorecards)
                {
                    xml.Add(card.GetCacheXML());
                }
                return xml;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // Name rules are part of ValidationIssues, so a rename triggers revalidation as well
            // as the normal change notice.
            if (propertyName == "Name")
            {
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets session specific issues - can only be performed from the PelneRex administration user interface
        /// </summary>
        public List<string> GetSessionIssues(SessionObjects sessionObjects)
        {
            var issues = new List<string>();
            try
            {
                // The check runs only when the audience definition, the outbound filter and the
                // session's table join list are all available. Otherwise the list comes back
                // empty.
                if (_DataflowDefinition != null && _OutboundMembershipFilter != null
                    && sessionObjects.ContainsSerializationCollection(typeof(TableJoinList)))
                {
                    var joins = sessionObjects.GetSerializationCollection(typeof(TableJoinList)) as TableJoinList;
                    // A join is needed only when the filter's table differs from the default table
                    // of the resolution level. For example, a default table Customers with a
                    // filter on Orders and no Customers–Orders join yields one issue.
                    if (_DataflowDefinition.ResolutionLevel.DefaultTable.TableName != _OutboundMembershipFilter!.DatabaseTable.TableName
                        && !joins!.JoinExists(_DataflowDefinition.ResolutionLevel.DefaultTable.TableName, _OutboundMembershipFilter!.DatabaseTable.TableName))
                    {
                        issues.Add(ValidationIssue.JoinIsMissingForTheOutboundFilterBetweenAndWithFormat(Name, _DataflowDefinition.ResolutionLevel.DefaultTable.TableName, _OutboundMembershipFilter!.DatabaseTable.TableName));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged but not rethrown, so the caller gets whatever issues were
                // found before the failure.
                LoggerHelper.HandleException(ex, "Business Error");
            }
            return issues;
        }

        /// <summary>
        /// Gets a list of validation issues for this object (empty for no issues)
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Checks start from the base class issues and append to them.
                var issues = base.ValidationIssues;
                try
                {
                    // A name is required and may be at most 100 characters; a 101-character name
                    // gives the length issue. The description is optional but may be at most 1000
                    // characters.
                    if (string.IsNullOrEmpty(Name))
                    {
                        issues.Add(ValidationIssue.TheEngagementGroupRequiresAName());
                    }
                    else if (Name.Length > 100)
                    {
                        issues.Add(ValidationIssue.TheEngagementGroupNameMustBeAMaximumOf100Characters());
                    }
                    if (!string.IsNullOrEmpty(Description) && Description.Length > 1000)
                    {
                        issues.Add(ValidationIssue.TheEngagementGroupDescriptionMustBeAMaximumOf1000Characters());
                    }
                    // An outbound filter is always required. An inbound filter is optional, but if
                    // present it must report IsValid.
                    if (_OutboundMembershipFilter == null)
                    {
                        issues.Add(ValidationIssue.AnOutboundFilterIsRequired());
                    }
                    if (_InboundMembershipFilter != null && !_InboundMembershipFilter.IsValid)
                    {
                        issues.Add(ValidationIssue.TheInboundFilterIsInvalid());
                    }
                    if (_DataflowDefinition == null)
                    {
                        issues.Add(ValidationIssue.NoAudienceDefinitionHasBeenSelected());
                    }
                    else
                    {
                        // Required metadata counts as unset when its default is null or an empty
                        // string. Defaults of other types are only checked for null.
                        var metasWithoutValues = _DataflowDefinition.DefaultMetadata.Where(meta => meta.IsRequired && (meta.DefaultValue == null || (meta.DefaultValue is string && string.IsNullOrEmpty(meta.DefaultValue.ToString())))).ToList();
                        if (metasWithoutValues.Any())
                        {
                            issues.Add(ValidationIssue.AllAudienceDefinitionMetadataMustHaveADefaultValueIfTheValueIsRequired());
                        }
                    }
                    if (_OrphanedActivities.Count > 0)
                    {
                        var txt = new System.Text.StringBuilder(128);
                        // The wording is singular for one orphan and plural otherwise, followed by
                        // one indented line per orphan, sorted by name. For example, orphans B and
                        // A give the plural header, then "   - A" and "   - B".
                        if (_OrphanedActivities.Count == 1)
                        {
                            txt.Append(ValidationIssue.TheEngagementGroupContains1OrphanedActivity());
                        }
                        else
                        {
                            txt.AppendFormat(ValidationIssue.TheEngagementGroupContainsOrphanedActivities(_OrphanedActivities.Count));
                        }
                        foreach (var str in _OrphanedActivities.OrderBy(activity => activity.Name).Select(activity => activity.Name))
                        {
                            txt.AppendLine();
                            txt.AppendFormat("   - {0}", str);
                        }
                        issues.Add(txt.ToString());
                    }
                    // Exclude entries are grouped by the ID of the referenced group, ignoring
                    // entries with no group. A single issue is added no matter how many IDs
                    // repeat.
                    if (_ExcludeGroups.Where(node => node.Group != null)
                        .GroupBy(node => node.Group!.ID)
                        .Where(nodeG => nodeG.Count() > 1)
                        .Select(nodeG => nodeG.Key)
                        .Any())
                    {
                        issues.Add(ValidationIssue.TheExcludeGroupsShouldNotReferenceTheSameEngagementGroupMoreThanOnce());
                    }
                    // One issue is added per repeated name among outbound activities, then each
                    // activity's own issues are appended.
                    foreach (var dupl in _OutboundEngagementActivities.GroupBy(node => node.Name)
                        .Where(nodeG => nodeG.Count() > 1)
                        .Select(nodeG => nodeG.Key)
                        .ToList())
                    {
                        issues.Add(ValidationIssue.ThereAreMultipleEngagementActivitiesNamed(dupl));
                    }
                    foreach (var node in _OutboundEngagementActivities)
                    {
                        issues.AddRange(node.ValidationIssues);
                    }
                    // Contact rules get the same treatment: one issue per repeated name, then each
                    // rule's own issues.
                    foreach (var dupl in _ContactRules.GroupBy(node => node.Name)
                        .Where(nodeG => nodeG.Count() > 1)
                        .Select(nodeG => nodeG.Key)
                        .ToList())
                    {
                        issues.Add(ValidationIssue.ThereAreMultipleContactRulesNamed(dupl));
                    }
                    foreach (var node in _ContactRules)
                    {
                        issues.AddRange(node.ValidationIssues);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged, including the inner exception's message when there is
                    // one, rather than rethrown, so issues gathered before the failure are still
                    // returned.
                    if (ex.InnerException == null)
                    {
                        LoggerHelper.Log(string.Format("An error was encountered getting the validation status from an engagement group, {0}", ex.Message), System.Diagnostics.TraceEventType.Error, "Business Error");
                    }
                    else
                    {
                        LoggerHelper.Log(string.Format("An error was encountered getting the validation status from an engagement group, {0}. {1}", ex.Message, ex.InnerException.Message), System.Diagnostics.TraceEventType.Error, "Business Error");
                    }
                }
                return issues;
            }
        }
    }
}
