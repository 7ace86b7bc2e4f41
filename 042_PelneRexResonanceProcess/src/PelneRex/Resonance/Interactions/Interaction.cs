/*
 * Models a reusable part of a campaign: a set of workflow associations, each pairing a trigger
 * with a workflow, plus activities held directly by the interaction outside any workflow, a
 * designer diagram and linked organisation nodes. The collection setters wire change handlers that
 * give new items this interaction as their parent, watch their edit and validation events, and
 * push edit and validation changes upward. Removing associations or activities, resetting IDs and
 * re-syncing with the diagram all keep input-source references between activities pointing at
 * existing activities. Validation combines name and description limits, an orphaned-activity
 * report, detection of circular input sources and linked-node compatibility checks. Assigning an
 * organisation definition, or a session update from it, re-resolves the linked nodes against that
 * definition.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Designer;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Reporting;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// A reusable interaction that makes up part of a campaign's definition. Interactions are
    /// made up of workflow associations and of activities that are owned by the interaction itself.
    /// </summary>
    public class Interaction : SerializorBase, IWorkflowContainer, IFileMetaAssociation
    {
        /// <summary>
        /// The collections are assigned through their property setters rather than the backing
        /// fields, so the collection-changed handlers are attached from the start and the
        /// linked-node collection is initialised. A fresh StaticID is generated and the object
        /// starts in the Added persistence state.
        /// </summary>
        public Interaction()
        {
            this.WorkflowAssociations = new ObservableCollection<WorkflowAssociation>();
            this.OrphanedActivities = new ObservableCollection<IInteractionActivity>();
            this.LinkedNodes = new UndoRedoCollection<OrganisationHierarchyNode>();
            this.StaticID = Guid.NewGuid();
            this.PersistanceState = ePersistanceState.Added;
        }

        /// <summary>
        /// Builds the same empty state as the parameterless constructor, but with the given name.
        /// It repeats that setup rather than chaining to it.
        /// </summary>
        public Interaction(string name)
        {
            this.Name = name;
            this.WorkflowAssociations = new ObservableCollection<WorkflowAssociation>();
            this.OrphanedActivities = new ObservableCollection<IInteractionActivity>();
            this.LinkedNodes = new UndoRedoCollection<OrganisationHierarchyNode>();
            this.StaticID = Guid.NewGuid();
            this.PersistanceState = ePersistanceState.Added;
        }

        /// <summary>
        /// Chaining to the name constructor guarantees the association collection and its handler
        /// exist before the first association is added, so the Add raises the handler that sets the
        /// association's parent.
        /// </summary>
        public Interaction(string name, bool createFirstAssociation)
            : this(name)
        {
            if (createFirstAssociation)
            {
                this.WorkflowAssociations.Add(new WorkflowAssociation
                {
                    Trigger = new TriggerManual(),
                    Interaction = this
                });
            }
        }
        
        /// <summary>
        /// Fixed answer: the audience instance viewer is always supported for interactions.
        /// </summary>
        public bool IsAudienceInstanceViewerSupported
        {
            get { return true; }
        }

        /// <summary>
        /// The parent is set before the Add so it is already in place when the association enters
        /// the collection; the collection handler then sets the same parent again, which does no
        /// harm.
        /// </summary>
        public void AddWorkflowAssociation(WorkflowAssociation association)
        {
            association.Interaction = this;
            this.WorkflowAssociations.Add(association);
        }

        /// <summary>
        /// The IDs of every activity in the association's workflow are gathered before the
        /// association is taken out of the collection, because once it is removed those activities
        /// are no longer reached by the workflow scan that ClearInputSourceReferences runs. A null
        /// association or one without a workflow yields an empty set, which makes the final
        /// clearing step return at once. Example: removing an association whose workflow holds
        /// activities A and B resets any remaining activity whose explicit input pointed at A, and
        /// drops any additional input source pointing at B.
        /// </summary>
        public void RemoveWorkflowAssociation(WorkflowAssociation association)
        {
            var removedActivityIds = association?.Workflow != null
                ? new HashSet<Guid>(association.Workflow.GetActivities<IInteractionActivity>().Select(a => a.ID))
                : new HashSet<Guid>();

            this.WorkflowAssociations.Remove(association);

            // Any remaining association that used the removed one as its input association is
            // unlinked, so no association keeps a reference to one that is gone.
            foreach (WorkflowAssociation remainingAssoc in this.WorkflowAssociations)
            {
                if (remainingAssoc.InputAssociation == association)
                {
                    remainingAssoc.InputAssociation = null;
                }
            }

            ClearInputSourceReferences(removedActivityIds);
        }

        /// <summary>
        /// Scans every input-bearing activity in the workflows and among the orphans, including
        /// activities nested in orphans. A null or empty ID set returns before any scanning. The
        /// primary input is reset only when it is an explicit, non-upstream source whose activity
        /// ID is in the removed set, and only for activities derived from DataflowInputsBase; an
        /// input that is already upstream is left as it is. Additional input sources that point at
        /// a removed ID are deleted.
        /// </summary>
        public void ClearInputSourceReferences(ICollection<Guid> removedActivityIds)
        {
            if (removedActivityIds == null || removedActivityIds.Count == 0)
            {
                return;
            }

            foreach (IDataflowInputs inputBearing in this.GetInputBearingActivitiesIncludingOrphans())
            {
                if (inputBearing.ActivityInput != null &&
                    inputBearing.ActivityInput.ActivityInputSourceType != InputSourceType.UpstreamActivity &&
                    inputBearing.ActivityInput.InputActivityID.HasValue &&
                    removedActivityIds.Contains(inputBearing.ActivityInput.InputActivityID.Value))
                {
                    if (inputBearing is DataflowInputsBase dataflowInputs)
                    {
                        dataflowInputs.ResetInputSourceToUpstream();
                    }
                }

                if (inputBearing.AdditionalInputSources != null && inputBearing.AdditionalInputSources.Count > 0)
                {
                    // The additional sources are walked over a ToList copy because bindings are
                    // removed from the live collection inside the loop, and changing a collection
                    // while enumerating it directly would throw. Null bindings and sources without
                    // an activity ID are skipped.
                    foreach (var additionalSourceBinding in inputBearing.AdditionalInputSources.ToList())
                    {
                        var source = additionalSourceBinding?.Source;
                        if (source != null &&
                            source.InputActivityID.HasValue &&
                            removedActivityIds.Contains(source.InputActivityID.Value))
                        {
                            inputBearing.AdditionalInputSources.Remove(additionalSourceBinding);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lazy sequence: workflow activities come first, in association order, then each orphan
        /// followed by its nested input-bearing activities. An orphan that does not carry inputs
        /// itself still has its nested activities yielded.
        /// </summary>
        private IEnumerable<IDataflowInputs> GetInputBearingActivitiesIncludingOrphans()
        {
            foreach (var activity in this.GetWorkflowActivities<IDataflowInputs>())
            {
                yield return activity;
            }

            foreach (var orphan in this.OrphanedActivities)
            {
                if (orphan is IDataflowInputs orphanInput)
                {
                    yield return orphanInput;
                }

                foreach (var nested in orphan.GetActivities<IDataflowInputs>())
                {
                    yield return nested;
                }
            }
        }

        public void RemoveGeneratedWorkflow()
        {
        }

        /// <summary>
        /// Returns null when no association has the given ID; if several share it, the first in
        /// collection order wins.
        /// </summary>
        public WorkflowAssociation GetWorkflowAssociation(Guid workflowAssociationID)
        {
            var items = _WorkflowAssociations.Where(assoc => assoc.ID == workflowAssociationID);
            if (!items.Any())
            {
                return null;
            }

            return items.First();
        }

        /// <summary>
        /// Reports the association count under "Workflows", using 0 when the collection is null,
        /// and the current validity under "Valid". Any failure is wrapped in an
        /// InteractionsException instead of being rethrown as it is.
        /// </summary>
        public override Dictionary<string, object> GetAssetSpecificDetails()
        {
            try
            {
                var dictToReturn = new Dictionary<string, object>();

                if (this.WorkflowAssociations != null)
                {
                    dictToReturn.Add("Workflows", this.WorkflowAssociations.Count);
                }
                else
                {
                    dictToReturn.Add("Workflows", 0);
                }

                dictToReturn.Add("Valid", this.IsValid);

                return dictToReturn;
            }
            catch (Exception ex)
            {
                throw InteractionsException.FailedToBuildUpAssetSpecificDetailsForCampaign(ex);
            }
        }

        /// <summary>
        /// Holds a list of activities that have been moved from being part of a Workflow directly to being owned
        /// by the Interaction itself. These won't execute as part of the surrounding workflow.
        /// </summary>
        [SerializorProperty("oa", PropogateSaveStatus = true)]
        public ObservableCollection<IInteractionActivity> OrphanedActivities
        {
            // The setter leaves an unchanged reference alone, so the handler is never attached
            // twice. The same handler serves both this collection and the workflow associations.
            // Items already inside an assigned collection raise no Add event, so the handler does
            // not parent or monitor them on assignment.
            get { return _OrphanedActivities; }
            set
            {
                if (_OrphanedActivities == value)
                {
                    return;
                }

                if (_OrphanedActivities != null)
                {
                    _OrphanedActivities.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Associations_CollectionChanged);
                }
                _OrphanedActivities = value;
                if (_OrphanedActivities != null)
                {
                    _OrphanedActivities.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Associations_CollectionChanged);
                }

                RaisePropertyChanged("OrphanedActivities");
            }
        }

        /// <summary>
        /// Returns the fulfillment activities of the interaction's workflows and orphaned activities.
        /// </summary>
        public List<IFulfillmentActivity> GetFulfillmentActivities()
        {
            // Fulfillments from workflows come through each workflow's own
            // GetFulfillmentActivities. For orphans, action and broadcast activities are collected
            // from each orphan and its nested activities, and their fulfillment lists are then
            // appended. When the association collection is null, an empty list is returned before
            // the orphans are examined.
            try
            {
                var fulfillments = new List<IFulfillmentActivity>();

                if (_WorkflowAssociations == null)
                {
                    return fulfillments;
                }

                foreach (var assoc in _WorkflowAssociations)
                {
                    if (assoc.Workflow != null)
                    {
                        fulfillments.AddRange(assoc.Workflow.GetFulfillmentActivities());
                    }
                }

                // The two kinds are gathered in separate passes because fulfillments are read from
                // IActionActivity and BroadcastActivity through separate properties.
                var actionActivities = new List<IActionActivity>();
                var broadcastActivities = new List<BroadcastActivity>();
                foreach (var orphan in _OrphanedActivities)
                {
                    if (orphan is IActionActivity actionChild)
                    {
                        actionActivities.Add(actionChild);
                    }
                    actionActivities.AddRange(orphan.GetActivities<IActionActivity>());

                    if (orphan is BroadcastActivity broadcastChild)
                    {
                        broadcastActivities.Add(broadcastChild);
                    }
                    broadcastActivities.AddRange(orphan.GetActivities<BroadcastActivity>());
                }
                foreach (var actionChild in actionActivities)
                {
                    fulfillments.AddRange(actionChild.FulfillmentActvities);
                }
                foreach (var broadcastChild in broadcastActivities)
                {
                    fulfillments.AddRange(broadcastChild.FulfillmentActvities);
                }

                return fulfillments;
            }
            catch (Exception ex)
            {
                // Errors are logged under the "Business Error" category and rethrown with their
                // original stack trace; the same pattern recurs throughout the class.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// Returns a list of any custom lists used by activities within, used for refreshing their data.
        public override List<ICustomList> GetManagedListsForRefresh()
        {
            // Starts from the base class's lists and adds the managed lists of every dataflow
            // template found in the workflows, skipping any list whose ID is already present, so
            // each ID appears once. Only workflow activities are searched here; orphaned
            // activities are not.
            try
            {
                List<ICustomList> lists = base.GetManagedListsForRefresh();

                foreach (WorkflowAssociation assoc in this._WorkflowAssociations)
                {
                    if (assoc.Workflow != null)
                    {
                        foreach (IDataFlowActivity dataFlow in assoc.Workflow.GetActivities<IDataFlowActivity>())
                        {
                            if (dataFlow.DataflowTemplate != null)
                            {
                                foreach (ICustomList list in dataFlow.DataflowTemplate.GetManagedListsForRefresh())
                                {
                                    if (!lists.Where(ml => ml.ID == list.ID).Any())
                                    {
                                        lists.Add(list);
                                    }
                                }
                            }
                        }
                    }
                }

                return lists;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns all activities of the specified type within the workflow.
        /// </summary>
        public List<T> GetWorkflowActivities<T>()
        {
            // Results follow association order, then each workflow's own GetActivities order. A
            // null association collection, or associations without workflows, contribute nothing.
            // Orphaned activities are not included.
            try
            {
                var list = new List<T>();

                if (_WorkflowAssociations == null)
                {
                    return list;
                }

                foreach (var assoc in _WorkflowAssociations)
                {
                    if (assoc.Workflow != null)
                    {
                        list.AddRange(assoc.Workflow.GetActivities<T>());
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Extends the workflow result with each orphan that is itself a T, followed by the
        /// orphan's nested activities of type T.
        /// </summary>
        public List<T> GetWorkflowAndOrphanedActivities<T>()
        {
            try
            {
                var list = GetWorkflowActivities<T>();

                if (_OrphanedActivities != null)
                {
                    foreach (var orphan in _OrphanedActivities)
                    {
                        if (orphan is T)
                        {
                            // T has no constraint, so the orphan is cast through object; a direct
                            // cast from IInteractionActivity to an unconstrained T is not allowed
                            // by the compiler.
                            T typed = (T)(object)orphan;
                            list.Add(typed);
                        }
                        list.AddRange(orphan.GetActivities<T>());
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a activity that has been orphaned from its parent workflow, which will make it
        /// a direct child of the interaction.
        /// </summary>
        public void AddOrphanedActivity(IInteractionActivity activity)
        {
            // The activity's workflow and parent-activity references are cleared and this
            // interaction becomes its owner. Any entry with the same ID is removed before the Add,
            // so the orphan list holds at most one activity per ID. Re-adding the same instance
            // therefore raises a Remove event, which stops monitoring, and then an Add event,
            // which runs post-add initialisation and starts monitoring again, so event
            // subscriptions are not doubled.
            try
            {
                activity.Workflow = null;
                activity.Interaction = this;
                activity.ParentActivity = null;
                this.RemoveOrphanedActivity(activity);
                this.OrphanedActivities.Add(activity);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Removes an activity that has been previously orphaned.
        /// </summary>
        public void RemoveOrphanedActivity(IInteractionActivity activity)
        {
            // Matches by ID rather than by reference, so a different instance carrying the same ID
            // is removed. Only the first match is removed, and nothing happens when there is none.
            try
            {
                var items = this.OrphanedActivities.Where(act => act.ID == activity.ID);
                if (items.Any())
                {
                    var first = items.First();
                    this.OrphanedActivities.Remove(first);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Unlike the orphaned-activity setter, this one raises no property-change notification.
        /// </summary>
        [SerializorProperty("wa", PropogateSaveStatus = true, Order = 4)]
        public ObservableCollection<WorkflowAssociation> WorkflowAssociations
        {
            get { return _WorkflowAssociations; }
            set
            {
                if (_WorkflowAssociations == value)
                {
                    return;
                }

                if (_WorkflowAssociations != null)
                {
                    this._WorkflowAssociations.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Associations_CollectionChanged);
                }
                _WorkflowAssociations = value;
                if (_WorkflowAssociations != null)
                {
                    this._WorkflowAssociations.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(Associations_CollectionChanged);
                }
            }
        }

        /// <summary>
        /// Returns a snapshot copy, so callers can enumerate it while the live collection changes.
        /// It throws when the association collection is null.
        /// </summary>
        public List<WorkflowAssociation> WorkflowAssociationsCollection
        {
            get
            {
                return _WorkflowAssociations.ToList();
            }
        }

        /// <summary>
        /// Shared by both the association and the orphaned-activity collections, so items are told
        /// apart by type. Edit status and validation are propagated on every change. On Add,
        /// associations only get their parent set; activities are also initialised with
        /// PerformPostAddIntialisation(false) and have their edit and validation events monitored.
        /// On Remove, only activities are unmonitored. Other actions, such as Replace or Reset,
        /// only propagate edit status and validation.
        /// </summary>
        private void Associations_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (object item in e.NewItems)
                {
                    var assoc = item as WorkflowAssociation;
                    if (assoc != null)
                    {
                        // Tell this workflow association who it's parent is.
                        assoc.Interaction = this;
                    }
                    else if (item is IInteractionActivity)
                    {
                        var act = item as IInteractionActivity;
                        act.Interaction = this;
                        act.PerformPostAddIntialisation(false);
                        this.MonitorChildObjectEditStatusEvents(act);
                        this.MonitorChildObjectValidationStatusEvents(act);
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove &&
                e.OldItems != null)
            {
                foreach (object item in e.OldItems)
                {
                    if (item is IInteractionActivity)
                    {
                        var act = item as IInteractionActivity;
                        this.UnmonitorChildObjectEditStatusEvents(act);
                        this.UnmonitorChildObjectValidationStatusEvents(act);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a diagram that has been used by the designer to lay out the interaction. It
        /// is persisted along with the interaction.
        /// </summary>
        [SerializorProperty("dg")]
        public DesignerDiagram Diagram
        {
            // Setting the same diagram instance again is ignored and raises no notification.
            get { return _Diagram; }
            set
            {
                if (_Diagram == value)
                {
                    return;
                }

                _Diagram = value;

                RaisePropertyChanged("Diagram");
            }
        }

        [SerializorProperty("pTxt")]
        public string PromptText
        {
            // The change is raised through the base overload that takes the sender and a flag, not
            // through this class's single-argument override, so it does not trigger the
            // Name/Description validation check.
            get
            {
                return _promptText;
            }
            set
            {
                if (_promptText == value)
                {
                    return;
                }

                _promptText = value;

                base.RaisePropertyChanged(this, "PromptText", false);
            }
        }

        /// <summary>
        /// Resets the unique identifiers of the object.
        /// </summary>
        public override void ResetID()
        {
            // Both the ID and the StaticID are regenerated. For each association, its workflow's
            // activities are captured with their current IDs before assoc.ResetID runs, and read
            // again afterwards, giving a map from old to new activity IDs. Example: an activity
            // that had ID X and has Y after the reset gives activityIdMap[X] = Y. Association IDs
            // are mapped the same way and renamed on the diagram. The maps are then used to
            // repoint input sources. Orphaned activities are not touched by this method.
            this.ID = Guid.NewGuid();
            this.StaticID = Guid.NewGuid();

            var activityIdMap = new Dictionary<Guid, Guid>();
            var associationIdMap = new Dictionary<Guid, Guid>();

            foreach (WorkflowAssociation assoc in _WorkflowAssociations)
            {
                // The dictionary is keyed by activity instance with the pre-reset ID as its value,
                // because after the reset the instance's ID property holds the new value.
                Dictionary<IInteractionActivity, Guid> activities = assoc.Workflow == null
                    ? new Dictionary<IInteractionActivity, Guid>()
                    : assoc.Workflow.GetActivities<IInteractionActivity>().ToDictionary(a => a, a => a.ID);

                Guid oldAssocID = assoc.ID;
                assoc.ResetID();
                Guid newAssocID = assoc.ID;
                associationIdMap[oldAssocID] = newAssocID;

                if (assoc.Trigger != null)
                {
                    // Triggers are not reset with the association, so each one is given a new ID
                    // here.
                    assoc.Trigger.ID = Guid.NewGuid();
                }
                
                foreach (var act in activities)
                {
                    activityIdMap[act.Value] = act.Key.ID;
                }

                if (this.Diagram != null)
                {
                    this.Diagram.UpdateObjectID(oldAssocID, newAssocID);
                }
            }

            this.RemapInputSourceReferences(activityIdMap, associationIdMap);
        }

        /// <summary>
        /// Only workflow activities derived from DataflowInputsBase are remapped; orphaned
        /// activities keep their input references unchanged.
        /// </summary>
        private void RemapInputSourceReferences(Dictionary<Guid, Guid> activityIdMap, Dictionary<Guid, Guid> associationIdMap)
        {
            foreach (var node in this.GetWorkflowActivities<IDataflowInputs>())
            {
                if (node is DataflowInputsBase typedNode)
                {
                    typedNode.RemapInputSources(activityIdMap, associationIdMap);
                }
            }
        }

        /// <summary>
        /// Returns true if the diagram and the activities are synchronised.
        /// </summary>
        public bool IsDiagramInSynch
        {
            // Uses the same rules that ReSynchWithDiagram uses to prune. Every association, every
            // activity in its workflow and every orphan must have a diagram element whose ObjectID
            // matches. Every connection starting at an association must end at one of the
            // workflow's top-level activities. With no diagram, or a null association collection,
            // the interaction counts as in sync.
            get
            {
                if (this.Diagram != null && this._WorkflowAssociations != null)
                {
                    // Check to ensure that every associations has a visual on the diagram.
                    foreach (var assoc in this._WorkflowAssociations)
                    {
                        if (!this.Diagram.Elements.Where(elem => elem.ObjectID == assoc.ID).Any())
                        {
                            return false;
                        }

                        if (assoc.Workflow != null)
                        {
                            // Check to ensure that every activity has a visual on the diagram.
                            foreach (var activity in assoc.Workflow.GetActivities<IInteractionActivity>())
                            {
                                if (!this.Diagram.Elements.Where(elem => elem.ObjectID == activity.ID).Any())
                                {
                                    return false;
                                }
                            }

                            // Check to ensure that the trigger is being managed..
                            foreach (var triggerLink in this.Diagram.Connections.Where(
                                elem => elem.SourceID == assoc.ID).ToList())
                            {
                                // Connections are checked only against the workflow's top-level
                                // Activities, not all nested activities, so a trigger link to a
                                // nested activity counts as out of sync.
                                if (!assoc.Workflow.Activities.Where(
                                    activity => activity.ID == triggerLink.SinkID).Any())
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    foreach (var activity in this._OrphanedActivities)
                    {
                        if (!this.Diagram.Elements.Where(elem => elem.ObjectID == activity.ID).Any())
                        {
                            return false;
                        }
                    }

                    // This is all in synch.
                    return true;
                }

                // There's no diagram, so there's under no obligations to synch with it.
                return true;
            }
        }

        /// <summary>
        /// Called when a diagram exists and needs to be realigned to the
        /// activities that are in the workflow.
        /// </summary>
        public void ReSynchWithDiagram()
        {
            // Deletes model objects that no longer have a diagram element, then removes trigger
            // connections whose target activity is gone. Associations are walked over a copy
            // because RemoveWorkflowAssociation changes the live collection during the loop.
            // Orphans are handled last, using the same deletion steps. Nothing happens when there
            // is no diagram or the association collection is null.
            try
            {
                if (this.Diagram != null && this._WorkflowAssociations != null)
                {
                    // Go through each of the activities and trigger associations to ensure they
                    // are all represented on the diagram.
                    foreach (var assoc in new List<WorkflowAssociation>(_WorkflowAssociations))
                    {
                        if (assoc.Workflow != null)
                        {
                            // Important that we go into reverse order so that we can remove them
                            // in this group, removing them in reverse order of their creation!
                            var assocList = assoc.Workflow.GetActivities<IInteractionActivity>();
                            // GetActivities returns a fresh list, so reversing it in place does
                            // not change the workflow. Because the reversed list is walked from
                            // the end, later entries in the list are deleted before earlier ones.
                            assocList.Reverse();
                            foreach (var activity in assocList)
                            {
                                if (!this.Diagram.Elements.Where(elem => elem.ObjectID == activity.ID).Any())
                                {
                                    // Group activities need to have their ancestor activities removed individually
                                    // rather than as a group.
                                    var ancestors = new List<IInteractionActivity>(activity.Activities);
                                    // The children are copied before the loop because
                                    // DetachActivity changes the activity's own Activities
                                    // collection while it is being walked.
                                    foreach (IInteractionActivity ancestor in ancestors)
                                    {
                                        activity.DetachActivity(ancestor);
                                    }

                                    //If the activity is DataFlow, remove related ActionActivities lists
                                    if (activity is IDataFlowActivity)
                                    {
                                        // Action activities belonging to a dataflow are tracked
                                        // separately from its child activities, so they are copied
                                        // and detached in a second pass before the dataflow itself
                                        // is deleted.
                                        List<IActionActivity> actions = new List<IActionActivity>((activity as IDataFlowActivity).ActionActivities);
                                        foreach (IActionActivity action in actions)
                                        {
                                            activity.DetachActivity(action);
                                        }
                                    }
                                    
                                    // Remove the activity from whatever parents it.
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

                            // Connections are collected with ToList before any are removed, so the
                            // diagram's collection is not changed while it is being queried.
                            var associations = this.Diagram.Connections.Where(
                                connection => connection.SourceID == assoc.ID).ToList();

                            foreach (DesignerDiagramConnection connection in associations)
                            {
                                if (!assoc.Workflow.Activities.Where(
                                    activity => activity.ID == connection.SinkID).Any())
                                {
                                    this.Diagram.Connections.Remove(connection);
                                }
                            }
                        }

                        // See if we can't find a representation for this association on the
                        // diagram.
                        if (!this.Diagram.Elements.Where(elem => elem.ObjectID == assoc.ID).Any())
                        {
                            // This association does not exist on the diagram. This could mean
                            // that this object is not correctly initialized within a diagram, or
                            // that a user has deleted the element on the diagram.
                            //
                            // Either way, we have no reliable means of determining how it was 
                            // linked into the diagram, because trigger links that go from the 
                            // trigger and not the association are managed separately.
                            //
                            // We therefore delete the association and the associated workflow 
                            // because we have enough information to determine that they're not
                            // in use.
                            var detachedActivityIds = assoc.Workflow != null
                                ? new HashSet<Guid>(assoc.Workflow.GetActivities<IInteractionActivity>().Select(a => a.ID))
                                : new HashSet<Guid>();
                            // RemoveWorkflowAssociation gathers IDs from the workflow as it stands
                            // after the detaching above, so the set collected beforehand is passed
                            // to ClearInputSourceReferences separately.
                            if (assoc.Workflow != null)
                            {
                                // Every top-level activity is detached before the association is
                                // removed. The workflow's activity IDs are gathered first so that
                                // links to them can be cleared after the removal.
                                foreach (var activity in new List<IInteractionActivity>(assoc.Workflow.Activities))
                                {
                                    assoc.Workflow.DetachActivity(activity);
                                }
                            }
                            this.RemoveWorkflowAssociation(assoc);
                            this.ClearInputSourceReferences(detachedActivityIds);
                        }
                    }

                    // The list is flattened as each orphan followed by its nested activities, then
                    // reversed. Example: [O1, a, b, O2, c] becomes [c, O2, b, a, O1], so every
                    // orphan's descendants are processed before the orphan itself.
                    var orphanActivities = new List<IInteractionActivity>();

                    foreach (var orphanActivity in this._OrphanedActivities)
                    {
                        orphanActivities.Add(orphanActivity);
                        orphanActivities.AddRange(orphanActivity.GetActivities<IInteractionActivity>());
                    }
                    orphanActivities.Reverse();

                    foreach (var activity in orphanActivities)
                    {
                        if (!this.Diagram.Elements.Where(elem => elem.ObjectID == activity.ID).Any())
                        {
                            foreach (var ancestor in new List<IInteractionActivity>(activity.Activities))
                            {
                                activity.DetachActivity(ancestor);
                            }

                            //If the activity is DataFlow, remove related ActionActivities lists
                            if (activity is IDataFlowActivity)
                            {
                                List<IActionActivity> actions = new List<IActionActivity>((activity as IDataFlowActivity).ActionActivities);
                                foreach (IActionActivity action in actions)
                                {
                                    activity.DetachActivity(action);
                                }
                            }

                            // Nested activities are deleted through their parent; top-level
                            // orphans are removed from the collection, which raises a Remove event
                            // and stops monitoring their edit and validation events.
                            if (activity.ParentActivity != null)
                            {
                                activity.ParentActivity.DeleteActivity(activity);
                            }
                            else
                            {
                                this._OrphanedActivities.Remove(activity);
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
        /// The base preparation runs first, then each association prepares itself. A null
        /// association collection ends the cascade after the base step.
        /// </summary>
        public override void BeforeSave()
        {
            base.BeforeSave();

            if (this._WorkflowAssociations == null)
            {
                return;
            }

            foreach (WorkflowAssociation assoc in this._WorkflowAssociations)
            {
                assoc.BeforeSave();
            }
        }

        /// <summary>
        /// Call to determine whether or not your business entity has validation problems, which will be returned as strings.
        /// </summary>
        public override List<string> ValidationIssues
        {
            // Starts from the base class's issues. Names must be present and at most 100
            // characters; a 101-character name adds one issue. A non-empty description over 1000
            // characters adds another. Orphans produce a single issue listing their names, then
            // circular input sources are reported. Exceptions inside the try are logged with the
            // inner message when there is one, and are not rethrown, so a partial list is
            // returned. The linked-node check runs outside the try, so its exceptions reach the
            // caller.
            get
            {
                var issues = base.ValidationIssues;

                try
                {
                    if (string.IsNullOrEmpty(this.Name))
                    {
                        issues.Add(ValidationIssue.InteractionRequiresAName());
                    }
                    else if (this.Name.Length > 100)
                    {
                        issues.Add(ValidationIssue.InteractionNameMustBeAMaximumOf100Characters());
                    }

                    if (!string.IsNullOrEmpty(this.Description) && this.Description.Length > 1000)
                    {
                        issues.Add(ValidationIssue.InteractionDescriptionMustBeAMaximumOf1000Characters());
                    }

                    // One orphan uses the singular message; two or more use the counted message.
                    // Each name is then appended on its own line, sorted by name and prefixed with
                    // "   - ", all in one issue string.
                    if (this._OrphanedActivities.Count > 0)
                    {
                        var formatter = new StringBuilder(128);

                        if (this._OrphanedActivities.Count == 1)
                        {
                            formatter.Append(ValidationIssue.InteractionContains1OrphanedActivity());
                        }
                        else
                        {
                            formatter.AppendFormat(ValidationIssue.InteractionContainsOrphanedActivities(this._OrphanedActivities.Count));
                        }
                        foreach (string name in this._OrphanedActivities.OrderBy(activity => activity.Name).Select(activity => activity.Name))
                        {
                            formatter.AppendLine();
                            formatter.AppendFormat("   - {0}", name);
                        }

                        issues.Add(formatter.ToString());
                    }

                    this.AddInputSourceCycleIssues(issues);
                }
                catch (Exception ex)
                {
                    if (ex.InnerException == null)
                    {
                        LoggerHelper.Log(
                            PelneRex.Shared.Globalization.Shared.ErrorWasEncounteredGettingValidationStatusFromInteraction + ", " + ex.Message,
                            TraceEventType.Error,
                            "Business Error");
                    }
                    else
                    {
                        LoggerHelper.Log(
                            PelneRex.Shared.Globalization.Shared.ErrorWasEncounteredGettingValidationStatusFromInteraction + ", "
                            + ex.Message + ". " + ex.InnerException.Message,
                            TraceEventType.Error,
                            "Business Error");
                    }
                }

                this.SetLinkedNodeValidationIssues(issues);

                return issues;
            }
        }

        /// <summary>
        /// Builds a map from each workflow activity to the activity its explicit input reads from.
        /// Upstream sources, missing or empty IDs, and activities that reference themselves are
        /// skipped. Because each activity has at most one outgoing link, following the chain from
        /// any start either runs off the map, reaches an already processed activity, or revisits
        /// one on the current path, which is a cycle. Example: A to B, B to C, C to A. Starting at
        /// A, the path grows to A, B, C, then A repeats and A is reported; all three are then
        /// marked processed and skipped as start points. Only one activity is named per cycle, and
        /// orphans are not checked.
        /// </summary>
        private void AddInputSourceCycleIssues(List<string> issues)
        {
            var dependencyMap = new Dictionary<Guid, Guid>();
            var activityNames = new Dictionary<Guid, string>();

            foreach (var association in WorkflowAssociationsCollection)
            {
                var workflow = association?.Workflow;
                if (workflow == null)
                {
                    continue;
                }

                foreach (var inputBearing in workflow.GetActivities<IDataflowInputs>())
                {
                    if (inputBearing is IInteractionActivity interactionActivity)
                    {
                        // Names are recorded for every input-bearing workflow activity, even those
                        // later skipped, and blank names are replaced by "Unnamed activity"; if no
                        // name is recorded, the message falls back to the GUID text.
                        activityNames[interactionActivity.ID] = string.IsNullOrEmpty(interactionActivity.Name) ? "Unnamed activity" : interactionActivity.Name;
                    }

                    var source = inputBearing.ActivityInput;
                    if (source == null ||
                        source.ActivityInputSourceType == InputSourceType.UpstreamActivity ||
                        !source.InputActivityID.HasValue ||
                        source.InputActivityID.Value == Guid.Empty)
                    {
                        continue;
                    }

                    if (!(inputBearing is IInteractionActivity activity))
                    {
                        continue;
                    }

                    var sourceActivityId = source.InputActivityID.Value;
                    if (sourceActivityId == activity.ID)
                    {
                        continue;
                    }

                    dependencyMap[activity.ID] = sourceActivityId;
                }
            }

            var processed = new HashSet<Guid>();
            var reported = new HashSet<Guid>();

            foreach (var startActivityId in dependencyMap.Keys)
            {
                if (processed.Contains(startActivityId))
                {
                    continue;
                }

                var path = new List<Guid>();
                var pathLookup = new HashSet<Guid>();
                var currentActivityId = startActivityId;

                while (dependencyMap.ContainsKey(currentActivityId) && !processed.Contains(currentActivityId))
                {
                    if (!pathLookup.Add(currentActivityId))
                    {
                        // The reported set prevents the same activity from being named twice if a
                        // later walk reaches it again.
                        if (!reported.Add(currentActivityId))
                        {
                            break;
                        }

                        var activityName = activityNames.TryGetValue(currentActivityId, out var nameValue)
                            ? nameValue
                            : currentActivityId.ToString();

                        issues.Add("Activity '" + activityName + "' is part of a circular input-source reference between activities. Remove the circular dependency before saving.");
                        break;
                    }

                    path.Add(currentActivityId);
                    currentActivityId = dependencyMap[currentActivityId];
                }

                // Activities are marked processed only after their walk ends, so a walk can detect
                // repeats within its own path without being stopped by nodes added earlier on the
                // same walk.
                foreach (var activityId in path)
                {
                    processed.Add(activityId);
                }
            }
        }

        /// <summary>
        /// Gets the name of this type, which is used by serialization to present a nicer name for
        /// a given business entity within the serialized file. This can never be changed without 
        /// breaking backwards compatibility with older records and backups.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "Interaction";
            }
        }

        /// <summary>
        /// Gets or sets the name of the campaign template this interaction was imported from.
        /// </summary>
        [SerializorProperty("cTN")]
        [FileMetaProperty("CampaignTemplateName", "cTN")]
        public string CampaignTemplateName
        {
            // Uses an ordinal comparison, so a change of letter case counts as a change; null
            // equals null, and empty differs from null.
            get
            {
                return _campaignTemplateName;
            }
            set
            {
                if (string.Equals(_campaignTemplateName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _campaignTemplateName = value;

                RaisePropertyChanged("CampaignTemplateName");
            }
        }

        /// <summary>
        /// Appends one entry for this interaction to the caller's list, holding its ID and the IDs
        /// of all its associations in collection order. Nothing is appended when there are no
        /// associations.
        /// </summary>
        public void BuildWorkflowAssociationList(List<InteractionResultsArgs> interactionWorkflowAssociationIDs)
        {
            List<Guid> workflowAssociationIDs = new List<Guid>();
            foreach (WorkflowAssociation association in this.WorkflowAssociations)
            {
                workflowAssociationIDs.Add(association.ID);
            }
            if (workflowAssociationIDs.Count > 0)
            {
                interactionWorkflowAssociationIDs.Add(new InteractionResultsArgs { InteractionID = this.ID, WorkflowAssociationIDs = workflowAssociationIDs });
            }
        }

        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
        }

        /// <summary>
        /// Returns the IDs of all associations contained within the xml.
        /// </summary>
        public static List<Guid> GetWorkflowAssociationIDs(XElement xml, string fileType)
        {
            // Reads association IDs from serialized XML in one of two layouts. For "Engagement
            // Group" files, it finds the "typ" element whose value names the outbound engagement
            // activity type, then takes the "id" of every "shr"/"obj" whose "tIx" matches that
            // type's "ix". Otherwise, each "wa" element under "p" whose "i" attribute matches a
            // "shr" element's "ix" gives that element's "obj" id. Elements with missing attributes
            // and IDs that do not parse as GUIDs are skipped, so an unmatched file yields an empty
            // list.
            try
            {
                var toRet = new List<Guid>();

                //checks first for an upgrade to old file type.  Old files will never have a fileType
                if (fileType == "Engagement Group")
                {
                    //this is an upgrade to the previous ENgagement Group.  In old code you could have more that one Engagement group in two seperate 
                    //campaigns that were actually the same group with the same ID.  In this case we need to export the edit of that ENgagement group (aka duplicate it and give it a
                    //new ID).  When it is then imported, it is treated like a new group, seperate from other emails.  So we need to ensure that the workflows are updated
                    //to reflect that this is a new group
                    XElement elemType = xml.Elements("typ").FirstOrDefault(e => e.Attribute("ix") != null && e.Value == "PelneRex.Resonance.Process.CustomerEngagement.OutboundEngagementActivity");
                    if (elemType != null)
                    {
                        foreach (var item in xml.Elements("shr").Where(e => e.Element("obj") != null && e.Element("obj").Attribute("tIx") != null &&
                            e.Element("obj").Attribute("id") != null && e.Element("obj").Attribute("tIx").Value == elemType.Attribute("ix").Value).Select(e => e.Element("obj")))
                        {
                            Guid id;
                            if (Guid.TryParse(item.Attribute("id").Value, out id))
                            {
                                toRet.Add(id);
                            }
                        }
                    }
                }
                else
                {
                    //This is a new campaign file type.  This type is saved as a whole campaign, but we now only want to copy/paste specific interactions.
                    //This is to ensure the ID's of the new workflows get recognized, so when doing different operations between interactions or to and from the clipboard
                    //we need to be sure the workflow ID's get updated to avoid issues.. 
                    XElement elemP = xml.Element("p");
                    if (elemP != null)
                    {         
                        foreach (var elemWaLkup in elemP.Elements("wa"))
                        {
                            if (elemWaLkup.Attribute("i") != null)
                            {
                                var assocElem = xml.Elements("shr").Where(elem => elem.Attribute("ix") != null && elem.Attribute("ix").Value == elemWaLkup.Attribute("i").Value).FirstOrDefault();
                                Guid id;
                                if (assocElem != null && assocElem.Element("obj") != null && assocElem.Element("obj").Attribute("id") != null &&
                                    Guid.TryParse(assocElem.Element("obj").Attribute("id").Value, out id))
                                {
                                    toRet.Add(id);
                                }
                            }
                        }
                    }
                }
                return toRet;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Only workflows inside associations are updated with the seed groups; associations
        /// without a workflow and orphaned activities are skipped.
        /// </summary>
        public void UpdateSeedGroups(SeedGroups seedGroups)
        {
            try
            {
                foreach (WorkflowAssociation association in this.WorkflowAssociations)
                {
                    if (association.Workflow != null)
                    {
                        association.Workflow.UpdateSeedGroups(seedGroups);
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
        /// Gets or sets the organization nodes that are linked to this interaction.
        /// </summary>
        [SerializorProperty("lkN", Order = 0)]
        public UndoRedoCollection<OrganisationHierarchyNode> LinkedNodes
        {
            // The new collection is initialised with this interaction as its owner before the
            // handler is attached. Assigning the same instance again is a no-op, which prevents a
            // second subscription.
            get
            {
                return _LinkedNodes;
            }
            set
            {
                if (_LinkedNodes == value)
                {
                    return;
                }
                if (_LinkedNodes != null)
                {
                    _LinkedNodes.CollectionChanged -= _LinkedNodes_CollectionChanged;
                }
                _LinkedNodes = value;
                if (_LinkedNodes != null)
                {
                    _LinkedNodes.Initialize(this, "organization nodes");
                    _LinkedNodes.CollectionChanged += _LinkedNodes_CollectionChanged;
                }
                RaisePropertyChanged("LinkedNodes");
            }
        }

        /// <summary>
        /// Any change to the linked nodes marks the interaction edited and re-runs validation,
        /// because linked-node compatibility is part of ValidationIssues.
        /// </summary>
        private void _LinkedNodes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Works on a copy, so the LinkedNodes collection itself is never changed. If any linked
        /// node lacks a hierarchy, an empty list is returned. Each linked node is resolved. A
        /// resolved node in a hierarchy that none of the linked nodes belong to (compared by name)
        /// is added. Otherwise, every linked node in that hierarchy whose IsChild returns true for
        /// the resolved node is swapped for it. Finally, every hierarchy in the organisation
        /// definition that still has no node contributes its top node.
        /// </summary>
        public List<OrganisationHierarchyNode> GetResolvedLinkedNodes()
        {
            var linkedNodes = this.LinkedNodes.ToList();
            var addList = new List<OrganisationHierarchyNode>();
            var removeList = new List<OrganisationHierarchyNode>();

            if (linkedNodes.Any(lN => lN.ParentHierarchy == null))
            {
                return new List<OrganisationHierarchyNode>();
            }

            foreach (var lN in linkedNodes)
            {
                var resolvedList = lN.GetResolvedLinkedNodes(new List<string>());

                foreach (var rNd in resolvedList)
                {
                    if (rNd.ParentHierarchy != null)
                    {
                        // ParentHierarchy is dereferenced without a check here because the early
                        // return above has already ruled out linked nodes with no hierarchy.
                        var prnts = linkedNodes.Where(rn => rn.ParentHierarchy.Name == rNd.ParentHierarchy.Name);
                        if (!prnts.Any())
                        {
                            addList.Add(rNd);
                        }
                        else
                        {
                            foreach (var prnt in prnts)
                            {
                                if (prnt.IsChild(rNd))
                                {
                                    if (!removeList.Contains(prnt))
                                    {
                                        removeList.Add(prnt);
                                    }
                                    addList.Add(rNd);
                                }
                            }
                        }
                    }
                }
            }

            // Removals run before additions, so a linked node that is replaced and the resolved
            // node taking its place never collide mid-update.
            foreach (var remNd in removeList)
            {
                linkedNodes.Remove(remNd);
            }

            foreach (var addNd in addList)
            {
                linkedNodes.Add(addNd);
            }


            if (this.OrganisationDefinition != null)
            {
                foreach (var hier in this.OrganisationDefinition.Hierarchies)
                {
                    if (!linkedNodes.Where(rn => rn.ParentHierarchy != null && rn.ParentHierarchy.Name == hier.Name).Any())
                    {
                        linkedNodes.Add(hier.TopNode);
                    }
                }
            }

            return linkedNodes;
        }

        /// <summary>
        /// The old definition's session-update handler is removed before the swap.
        /// OnDefinitionChange then re-resolves the linked nodes against the new definition and
        /// subscribes to it. Setting null removes the subscription and leaves the linked nodes
        /// unchanged.
        /// </summary>
        public OrganisationDefinition OrganisationDefinition
        {
            get
            {
                return _Definition;
            }
            set
            {
                if (_Definition == value)
                {
                    return;
                }
                if (_Definition != null)
                {
                    _Definition.AfterSessionUpdate -= _Definition_AfterSessionUpdate;
                }

                _Definition = value;

                RaisePropertyChanged("OrganisationDefinition");

                OnDefinitionChange();
            }
        }

        /// <summary>
        /// Reads the field into a local once, so the null check and the calls that follow all use
        /// the same definition.
        /// </summary>
        protected virtual void OnDefinitionChange()
        {
            var definition = _Definition;
            if (definition != null)
            {
                this.SetOrganizationDefinitionObjects(definition);
                definition.AfterSessionUpdate += this._Definition_AfterSessionUpdate;
            }
        }
        /// <summary>
        /// A session update from the definition refreshes this interaction from that session; an
        /// update without a session is ignored.
        /// </summary>
        void _Definition_AfterSessionUpdate(object source, AfterSessionUpdateEventArgs args)
        {
            if (args.Session != null)
            {
                this.UpdateFromSessionObjects(args.Session);
            }
        }

        /// <summary>
        /// Gets or sets the static identifier of the interaction.
        /// </summary>
        [SerializorProperty("sID", Order = 1)]
        [FileMetaProperty("StaticID", "sID")]
        public Guid StaticID
        {
            get
            {
                return _StaticID;
            }
            set
            {
                if (_StaticID == value)
                {
                    return;
                }

                _StaticID = value;
                RaisePropertyChanged("StaticID");
            }
        }

        /// <summary>
        /// Rebuilds the linked nodes from the definition's current node objects. Each linked node
        /// is matched by ID first and by name only when no ID matches; unmatched nodes are dropped.
        /// The backing field is replaced directly, and the handler is attached only after the new
        /// collection is filled, so these Adds raise no edit or validation changes through this
        /// interaction. A single property-change notification is raised afterwards.
        /// </summary>
        private void SetOrganizationDefinitionObjects(OrganisationDefinition orgDef)
        {
            try
            {
                var newLNs = new UndoRedoCollection<OrganisationHierarchyNode>();

                var allNodes = orgDef.GetAllHierarchyNodes();

                foreach (var ln in this.LinkedNodes)
                {
                    var nodes = allNodes.Where(oN => oN.ID == ln.ID);

                    if (nodes.FirstOrDefault() == null)
                    {
                        nodes = allNodes.Where(oN => oN.Name == ln.Name);
                    }

                    if (nodes.FirstOrDefault() != null)
                    {
                        newLNs.Add(nodes.FirstOrDefault());
                    }
                }

                if (this._LinkedNodes != null)
                {
                    _LinkedNodes.CollectionChanged -= _LinkedNodes_CollectionChanged;
                }
                this._LinkedNodes = newLNs;
                this._LinkedNodes.Initialize(this, "organization nodes");
                _LinkedNodes.CollectionChanged += _LinkedNodes_CollectionChanged;

                base.RaisePropertyChanged(this, "LinkedNodes", false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Only the first organisation definition in the session is used. If it is the one already
        /// assigned, the linked nodes are re-resolved directly, since the setter would ignore an
        /// equal value; otherwise the setter re-resolves them and moves the subscription. The
        /// persistence state is captured first and restored on both success and failure, so
        /// refreshing from the session does not leave the interaction's persistence state changed.
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);

            var prevState = this.PersistanceState;

            try
            {
                if (cloud.GetSerializationCollection(typeof(OrganisationDefinitions)) is OrganisationDefinitions defs
                    && defs.Objects.Count > 0)
                {
                    var def = defs.First();
                    if (OrganisationDefinition == def)
                    {
                        this.SetOrganizationDefinitionObjects(OrganisationDefinition);
                    }
                    else
                    {
                        OrganisationDefinition = def;
                    }
                }

                this.PersistanceState = prevState;
            }
            catch (Exception ex)
            {
                this.PersistanceState = prevState;
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Extends the base file metadata, or a new "fileMeta" element when the base returns null,
        /// with one "linkNode" element per linked node, each holding that node's ID in an "id"
        /// attribute.
        /// </summary>
        public override XElement FileMeta
        {
            get
            {
                var baseXml = base.FileMeta;

                if (baseXml == null)
                {
                    baseXml = new XElement("fileMeta");
                }

                if (_LinkedNodes != null)
                {
                    foreach (var node in _LinkedNodes)
                    {
                        var linkedNodeElem = new XElement("linkNode");
                        linkedNodeElem.SetAttributeValue("id", node.ID.ToString());
                        baseXml.Add(linkedNodeElem);
                    }
                }

                return baseXml;
            }
        }

        /// <summary>
        /// Name and Description are checked by ValidationIssues, so changing either one re-runs
        /// validation after the normal notification.
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            if (propertyName == "Name" ||
                propertyName == "Description")
            {
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Compares every ordered pair of distinct linked nodes, so the work grows with the square
        /// of the node count. When both nodes share a hierarchy and the current node's IsChild
        /// returns true for the other, a child-of issue is added. Otherwise the other node's
        /// resolved links in the current node's hierarchy, matched by name, must include the
        /// current node or a node whose IsChild returns true for it; if none do, an incompatibility
        /// issue is added. No issue arises when the resolved links have nothing in that hierarchy.
        /// </summary>
        private void SetLinkedNodeValidationIssues(List<string> issues)
        {
            foreach (var linkedNode in this.LinkedNodes)
            {
                var linkedChildren = linkedNode.GetResolvedLinkedNodes(new List<string>());

                foreach (var currentNode in LinkedNodes)
                {
                    if (currentNode != linkedNode)
                    {
                        if (currentNode.ParentHierarchy == linkedNode.ParentHierarchy &&
                            currentNode.IsChild(linkedNode))
                        {
                            issues.Add(ValidationIssue.LinkedOrganizationNodeIsAChildOfLinkedNode(linkedNode.Name,
                               currentNode.Name));
                        }
                        else
                        {
                            List<OrganisationHierarchyNode> similarLinkedChildren =
                                linkedChildren.Where(fn => fn.ParentHierarchy.Name == currentNode.ParentHierarchy.Name).ToList();

                            if (similarLinkedChildren.Count > 0)
                            {
                                bool isCompatible = false;
                                foreach (var child in similarLinkedChildren)
                                {
                                    if (child.IsChild(currentNode) || child == currentNode)
                                    {
                                        isCompatible = true;
                                        break;
                                    }
                                }
                                if (!isCompatible)
                                {
                                    issues.Add(ValidationIssue.TheLinkedNodeHasLinksToAnotherOrganizationNodeWhichIsNotCompatibleWithLinkedNode(linkedNode.Name,
                                   currentNode.Name));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Watched by the same collection handler as the association list; items are distinguished
        /// by type when the handler runs.
        /// </summary>
        private ObservableCollection<IInteractionActivity> _OrphanedActivities;
        private ObservableCollection<WorkflowAssociation> _WorkflowAssociations;
        private DesignerDiagram _Diagram;
        private string _promptText;
        private string _campaignTemplateName;
        /// <summary>
        /// Besides the LinkedNodes setter, this field is replaced directly when the linked nodes
        /// are re-resolved against the organisation definition.
        /// </summary>
        private UndoRedoCollection<OrganisationHierarchyNode> _LinkedNodes;
        /// <summary>
        /// While this field is set, the interaction is subscribed to its AfterSessionUpdate event;
        /// the setter removes that subscription before replacing it.
        /// </summary>
        private OrganisationDefinition _Definition;
        private Guid _StaticID;
    }
}
