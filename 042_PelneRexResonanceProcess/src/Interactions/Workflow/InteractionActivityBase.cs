/*
 * Models one node in a tree of workflow activities. Each node holds an observable list of child
 * activities, a link to its parent, and the workflow and interaction it belongs to. Adding a child
 * first checks the CanAddActivity rules, then sets the child's workflow, parent and interaction,
 * takes it off the interaction's orphan list and runs post-add initialisation; detaching removes
 * it and puts it on that orphan list. Setting Workflow or Interaction pushes the value down to
 * every child, and the collection-changed handler sets the parent of each new child. Execution
 * setup, plan building, validation, reporting and save preparation recurse down through
 * Activities, while input lookups and the Parent* properties climb through ParentActivity until a
 * dataflow or a fulfillment activity stops them.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public abstract class InteractionActivityBase : CommonObjectBase, IInteractionActivity
    {

        /// <summary>
        /// The collection goes through the Activities setter rather than the field, so the
        /// collection-changed handler is attached from the start and every child added later gets
        /// its ParentActivity pointed at this node.
        /// </summary>
        protected InteractionActivityBase()
            : base()
        {
            Activities = new ObservableCollection<IInteractionActivity>();
        }

        private IInteractionActivity _parentActivity;
        /// <summary>
        /// The parent is set both by AddActivity and by the collection-changed handler, so the same
        /// value is often assigned twice; the equality check turns the second assignment into a
        /// no-op with no extra notifications.
        /// </summary>
        public IInteractionActivity ParentActivity
        {
            get
            {
                return _parentActivity;
            }
            set
            {
                if (_parentActivity == value)
                {
                    return;
                }

                _parentActivity = value;

                // Validation is re-raised before the property change because some validation
                // results can depend on where the activity sits in the tree.
                ValidationStateChanged();
                base.RaisePropertyChanged(this, "ParentActivity", false);
            }
        }

        /// <summary>
        /// Passes isNestedActivity as false, so an activity that already has a parent is accepted
        /// only when its UI parent is this node.
        /// </summary>
        public virtual bool CanAddActivity(IInteractionActivity activity, out string message)
        {
            return CanAddActivity(activity, false, out message);
        }

        /// <summary>
        /// Gets the parent activity from UI perspective
        /// </summary>
        /// <returns></returns>
        public IInteractionActivity GetUIParentActvity()
        {
            // When the parent is a dataflow, the activity may appear on the canvas under one of
            // that dataflow's action activities rather than under the dataflow itself. The search
            // finds the first action activity whose UIChildActivities list holds this ID; for
            // example, a child of dataflow D listed in fulfillment F's UI children returns F. In
            // every other case the real ParentActivity is returned, and that is null at a root.
            if (ParentActivity != null)
            {
                if ((ParentActivity as IDataFlowActivity) != null)
                {
                    var fulfillment =
                        (ParentActivity as IDataFlowActivity).ActionActivities.Where(
                            a => a.UIChildActivities.Contains(ID)).FirstOrDefault();

                    if (fulfillment != null)
                    {
                        return fulfillment;
                    }
                }
            }

            return ParentActivity;
        }

        /// <summary>
        /// The rules run in a fixed order and the first one that fails returns false with its
        /// message. When every rule passes, a node that belongs to a workflow leaves the final
        /// decision and the message to the workflow's CanAddToAssociation; a node with no workflow
        /// accepts with an empty message.
        /// </summary>
        public bool CanAddActivity(IInteractionActivity activity, bool isNestedActivity, out string message)
        {
            if (activity is OperationalTriggerActivity)
            {
                message = "Queue activities can only be attached to queue listeners";
                return false;
            }

            if (this is OperationalTriggerActivity)
            {
                message = "No other activity can be joined directly to a queue activity";
                return false;
            }

            // An action activity is refused only when this node is neither a dataflow nor an
            // action activity and has no parent dataflow and no parent at all, which is a
            // free-standing root of another kind.
            if (activity is IActionActivity && !(this is IDataFlowActivity) && !(this is IActionActivity) && this.ParentDataflow == null && this.ParentActivity == null)
            {
                message = "Fufilment activities can only be used downstream of audience or other fulfillment activities";
                return false;
            }

            // Any child that already has a workflow is refused, which means an activity has to be
            // taken out of its workflow before it can be attached here.
            if (activity.Workflow != null)
            {
                message = "The activity is already connected to a different workflow or activity";
                return false;
            }

            // For a top-level add, a child that already has a parent passes only if that parent,
            // as seen from the UI, is this node; nested adds skip this check.
            if (activity.ParentActivity != null && !isNestedActivity)
            {
                if (activity.GetUIParentActvity() != this)
                {
                    message = "The activity is already connected to a different activity";
                    return false;
                }               
            }



            // The combined condition blocks four cases under an interactive node. It blocks action
            // activities unless this node is an interactive dataflow or a pass-input activity. It
            // blocks wait-for-trigger activities and batch dataflows. It also blocks any child
            // whose subtree, checked by HasBatchChainedFulfillment, holds a batch dataflow or a
            // fulfillment chain outside an interactive context. The last argument is true only
            // when this node is itself a fulfillment activity.
            if (this.IsInteractive)
            {
                if (!(this is InteractiveDataflowActivity || IsPassInputActivity || !(activity is IActionActivity))
                        || activity is WaitForTriggerActivity || activity is BatchDataflowActivity
                        || HasBatchChainedFulfillment(activity, true, (this as IActionActivity)?.IsFulfillmentActivity == true))
                {
                    message = "This activity cannot be connected downstream from an interactive activity";
                    return false;
                }
            }

            // This delay rule applies only to a top-level add under an interactive node that is
            // not an action activity; a delay under an interactive action activity, or a nested
            // add, gets past it.
            if (this.IsInteractive && !(this is IActionActivity) && activity is DelayActivity && !isNestedActivity)
            {
                message = "This activity cannot be connected downstream from an interactive activity";
                return false;
            }

            if (this.Workflow != null)
            {
                return this.Workflow.CanAddToAssociation(activity, out message);
            }
            else
            {
                message = string.Empty;
                return true;
            }
        }

        /// <summary>
        /// Errors, including the user exception for a refused activity, are logged and then
        /// rethrown to the caller.
        /// </summary>
        public virtual void AddActivity(IInteractionActivity activity)
        {
            try
            {
                // Already added, do nothing
                if (this.Activities.Contains(activity))
                {
                    return;
                }

                string message;
                if (!this.CanAddActivity(activity, out message))
                {
                    throw InteractionsUserException.CannotBeAddedAsAChildActivityOf(activity.Name, this.Name);
                }
                // The Workflow setter passes the value down through the child's own subtree, so
                // grandchildren join the workflow in this one assignment.
                activity.Workflow = this.Workflow;
                activity.ParentActivity = this;
                if (this.Interaction != null)
                {
                    // The child is taken off the interaction's orphan list before it gets this
                    // interaction; DetachActivity puts activities on that list.
                    this.Interaction.RemoveOrphanedActivity(activity);
                    activity.Interaction = Interaction;
                }

                // Adding the child fires the collection-changed handler, which sets the parent
                // again (a no-op after the line above), raises the validation change and
                // propagates the edit status.
                this.Activities.Add(activity);

                // False marks the child as the activity that was attached directly; its
                // descendants receive true from PerformPostAddIntialisation.
                activity.PerformPostAddIntialisation(false);

                // Inform the inputs manager that a new node has been added to this process canvas.
                if (this.Workflow != null)
                {
                    this.Workflow.OnChangeToAssociationInputs(activity);
                }
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Cases are checked in priority order. A batch dataflow is never interactive, even under
        /// an interactive parent. An interactive dataflow always is. A node with a parent dataflow
        /// takes that dataflow's kind. Otherwise the grandparent path is checked, which covers a
        /// child of a fulfillment that does not pass input: ParentDataflow is null for that child,
        /// yet the fulfillment itself may sit under an interactive dataflow, which makes the child
        /// interactive.
        /// </summary>
        public bool IsInteractive
        {
            get
            {
                if (this is BatchDataflowActivity)
                {
                    return false;
                }
                else if (this is InteractiveDataflowActivity)
                {
                    return true;
                }
                else if (ParentDataflow != null)
                {
                    if (ParentDataflow is InteractiveDataflowActivity)
                    {
                        return true;
                    }

                    return false;
                }
                else if (ParentActivity != null
                    && ParentActivity.ParentDataflow != null
                    && ParentActivity.ParentDataflow is InteractiveDataflowActivity)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Children receive true because they were already attached to this node when it was added;
        /// overrides can use the flag to skip set-up that belongs only to a freshly attached
        /// activity.
        /// </summary>
        public virtual void PerformPostAddIntialisation(bool isPreAttached)
        {
            try
            {
                if (Activities != null)
                {
                    foreach (IInteractionActivity act in Activities)
                    {
                        act.PerformPostAddIntialisation(true);
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// After a copy, the same recursive pass used after deserialization runs, so the copied
        /// subtree is initialised the same way as one that was loaded.
        /// </summary>
        public override void PerformPostCopyInitialization()
        {
            base.PerformPostCopyInitialization();
            PerformPostDeserializationIntialisation();
        }

        /// <summary>
        /// idLookup maps old IDs to new IDs from the copy; the base version does no remapping of
        /// its own and only passes the map down to every child.
        /// </summary>
        public virtual void PerformPostCopyIDReferenceUpdate(Dictionary<Guid, Guid> idLookup)
        {
            foreach (IInteractionActivity activity in Activities)
            {
                activity.PerformPostCopyIDReferenceUpdate(idLookup);
            }
        }

        /// <summary>
        /// Runs through the child tree depth-first; overrides that rebuild their own references are
        /// expected to call this to reach their children.
        /// </summary>
        public virtual void PerformPostDeserializationIntialisation()
        {
            foreach (IInteractionActivity activity in Activities)
            {
                activity.PerformPostDeserializationIntialisation();
            }
        }

        /// <summary>
        /// Errors are logged and rethrown. When the activity is not found among the direct children
        /// by ID, nothing changes.
        /// </summary>
        public virtual void DetachActivity(IInteractionActivity activity)
        {
            try
            {
                // An interactive pass-input node inside a dataflow does not own the action
                // activities shown under it; they belong to the dataflow, so the detach is handed
                // to the dataflow and this node's own list is left alone.
                if (IsInteractive && IsPassInputActivity && activity is IActionActivity && ParentDataflow != null)
                {
                    ParentDataflow.DetachEmbeddedActionActivity((IActionActivity)activity);
                    return;
                }
                // The lookup goes by ID rather than by reference, so a different instance that
                // carries the same ID still detaches the real child, and it is that stored child
                // that moves on.
                activity = Activities.Where(act => act.ID == activity.ID).FirstOrDefault();

                if (activity != null)
                {
                    this.Activities.Remove(activity);

                    // since this activity will be moved to orphaned list maintained at interaction, turn off any data inputs if there are any.
                    activity.OnDataInputRemoval();

                    if(Interaction != null)
                    {
                        Interaction.AddOrphanedActivity(activity);
                    }

                    if (this.Workflow != null)
                    {
                        // The workflow is told only after the child has left the collection and
                        // joined the orphan list, so it sees the final state.
                        this.Workflow.OnActivityDetached(activity);                      
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Like DetachActivity, but the child found by ID is only removed from the collection: it
        /// is not put on the orphan list, and the workflow and data inputs are not touched.
        /// </summary>
        public virtual void DeleteActivity(IInteractionActivity activity)
        {
            try
            {
                // Action activities shown under an interactive pass-input node are owned by the
                // dataflow, so deleting them goes through the dataflow.
                if (IsInteractive && IsPassInputActivity && activity is IActionActivity && ParentDataflow != null)
                {
                    ParentDataflow.DeleteEmbeddedActionActivity((IActionActivity)activity);
                    return;
                }
                var childActivity = Activities.Where(act => act.ID == activity.ID).FirstOrDefault();

                if (childActivity != null)
                {
                    this.Activities.Remove(childActivity);
                }
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Defaults for the base node: it is not an end activity, it accepts children and it has no
        /// asset outputs; subclasses override these as needed.
        /// </summary>
        public virtual bool IsEndActivity
        {
            get
            {
                return false;
            }
        }
        public virtual bool AreChildrenAllowed
        {
            get
            {
                return true;
            }
        }

        public virtual bool HasAssetOutputs => false;

        /// <summary>
        /// HasStopActivities uses this on leaf nodes to decide whether a branch ends correctly.
        /// </summary>
        public abstract bool IsValidEndActivity { get; }

        /// <summary>
        /// Every child receives the same dictionary, so anything written into it by one activity is
        /// seen by the activities visited after it.
        /// </summary>
        public virtual void UpdateBeforeExecute(Dictionary<string, object> updateParameters)
        {
            foreach (var activity in Activities)
            {
                activity.UpdateBeforeExecute(updateParameters);
            }
        }

        /// <summary>
        /// Serialized under the short key "sn"; ExecutionInitialisation fills it from the
        /// workflow's next XOML name.
        /// </summary>
        [SerializorProperty("sn")]
        public string SystemName { get; set; }

        /// <summary>
        /// An activity passes its input through when it is marked as a pass-input activity, or when
        /// it is an export activity set to pass its input on to its children.
        /// </summary>
        private static bool PassesInputThrough(IInteractionActivity activity)
        {
            return activity.IsPassInputActivity || (activity is ExportActivity exportActivity && exportActivity.PassesInputToChildren);
        }

        /// <summary>
        /// Gets the parent activity from dataflow perspective
        /// </summary>
        public IDataFlowActivity ParentDataflow
        {
            get
            {
                // The walk goes up until it reaches a dataflow, which is returned. A fulfillment
                // action parent that does not pass input cuts the chain and gives null. Example:
                // in dataflow D, pass-input P, child C, C returns P's answer, which is D; with a
                // non-passing fulfillment F in place of P, C returns null.
                if (this.ParentActivity != null)
                {
                    var parentDataflowActivity = this.ParentActivity as IDataFlowActivity;
                    if (parentDataflowActivity != null)
                    {
                        return parentDataflowActivity;
                    }
                    else
                    {
                        var parentActionActivity = ParentActivity as IActionActivity;
                        if (parentActionActivity != null && parentActionActivity.IsFulfillmentActivity && !PassesInputThrough(parentActionActivity))
                        {
                            // this is an orphaned fulfillment activity
                            return null;
                        }
                        else
                        {
                            return this.ParentActivity.ParentDataflow;
                        }

                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Each concrete activity supplies its own node name and XML namespace.
        /// </summary>
        protected abstract string NodeName { get; }

        protected abstract XNamespace DefaultNamespace { get; }

        /// <summary>
        /// Finds the nearest pass-input ancestor. The walk stops with null at a dataflow parent or
        /// at any fulfillment action parent. The fulfillment check comes before the pass-input
        /// check, so even a fulfillment that passes input ends the walk here, unlike in
        /// ParentDataflow.
        /// </summary>
        public IInteractionActivity ParentPassThroughActivity
        {
            get
            {
                if (this.ParentActivity != null)
                {

                    var parentDataflowActivity = this.ParentActivity as IDataFlowActivity;
                    if (parentDataflowActivity != null)
                    {
                        return null;
                    }

                    var parentActionActivity = ParentActivity as IActionActivity;
                    if (parentActionActivity != null && parentActionActivity.IsFulfillmentActivity)
                    {
                        // this is an orphaned fulfillment activity
                        return null;
                    }

                    if (this.ParentActivity.IsPassInputActivity)
                    {
                        return this.ParentActivity;
                    }

                    if (this.ParentActivity != null)
                    {
                        return this.ParentActivity.ParentPassThroughActivity;
                    }
                }

                return null;
            }
        }


        /// <summary>
        /// Get the available dataflow inputs which are visible to this activity. These are gathered from its paren activities
        /// where it searches for USID values.
        /// </summary>
        public ObservableCollection<DataflowInput> GetDataflowInputs()
        {
            try
            {
              // An activity that takes dataflow inputs but reports that it has none sees an empty
              // list, whatever its ancestors offer.
              if(this is IDataflowInputs && !HasDataflowInputs)
              {
                return new ObservableCollection<DataflowInput>();
              }

              if (this.ParentActivity != null)
              {
                  var dataFlowActivity = this.ParentActivity as IDataFlowActivity;
                  if (dataFlowActivity != null)
                  {
                      // A dataflow that inherits outputs from an ancestor is replaced by that
                      // ancestor, and this happens only once: the replacement is not checked for
                      // further inheritance here.
                      if (dataFlowActivity.IsInheritingDataflowOutputsFromAncestor && dataFlowActivity.InheritDataflowOutputsActivity != null)
                      {
                          dataFlowActivity = dataFlowActivity.InheritDataflowOutputsActivity;
                      }

                      // With a template, each process output becomes an input, with OutputID as
                      // InputID and SampleName as InputName; without one, the dataflow's own
                      // derived outputs are used.
                      if (dataFlowActivity.DataflowTemplate != null)
                      {
                          ObservableCollection<DataflowInput> inputs = new ObservableCollection<DataflowInput>();

                          foreach (var output in dataFlowActivity.DataflowTemplate.ProcessOutputs)
                          {
                              inputs.Add(new DataflowInput()
                              {
                                  InputID = output.OutputID,
                                  InputName = output.SampleName
                              });
                          }
                          return inputs;
                      }
                      else
                      {
                          return dataFlowActivity.GetActivityOutputsAsInputs();
                      }
                  }
                  else
                  {
                      // Under a non-dataflow parent, the parent's own InputSamples are used only
                      // when the parent passes input through and has at least one sample. In every
                      // other case the search continues one level up, so the inputs come from the
                      // nearest pass-through ancestor with samples, or from the nearest dataflow.
                      if (PassesInputThrough(ParentActivity))
                      {
                          var dataflowInputs = ParentActivity as IDataflowInputs;

                          if (dataflowInputs != null)
                          {
                            if (dataflowInputs.InputSamples.Any())
                            {
                              var outputs = new ObservableCollection<DataflowInput>();

                              foreach (var activityOutput in dataflowInputs.InputSamples)
                              {
                                outputs.Add(new DataflowInput()
                                {
                                  InputID = activityOutput.InputID,
                                  InputName = activityOutput.InputName
                                });
                              }

                              return outputs;
                            }
                            else
                            {
                              return ParentActivity.GetDataflowInputs();
                            }
                          }
                          else
                          {
                            return ParentActivity.GetDataflowInputs();
                          }
                      }

                      return ParentActivity.GetDataflowInputs();
                  }
              }

                // A root activity with no parent sees no inputs. Each call builds a new
                // collection, so the caller may change it.
                return new ObservableCollection<DataflowInput>();
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The walk starts at depth 0; the private overload counts each hop to an input source
        /// activity.
        /// </summary>
        public ObservableCollection<DataflowInput> GetActivityOutputsAsInputs()
        {
            return GetActivityOutputsAsInputs(0);
        }

        private ObservableCollection<DataflowInput> GetActivityOutputsAsInputs(int depth)
        {
            try
            {
                ObservableCollection<DataflowInput> inputs = new ObservableCollection<DataflowInput>();
                // The depth cap bounds how far input sources are followed: the twelfth hop (depth
                // 11) contributes nothing, so a chain of sources that loops back on itself still
                // ends.
                if (depth > 10)
                {
                    return inputs;
                }

                // The type checks are ordered, and the first match decides: dataflow, then
                // fulfillment activity, then fulfillment container, then plain input holder. An
                // object that fits more than one type is handled only by its first match.
                if (this is IDataFlowActivity)
                {
                    var dataFlowActivity = this as IDataFlowActivity;
                    if (dataFlowActivity.IsInheritingDataflowOutputsFromAncestor && dataFlowActivity.InheritDataflowOutputsActivity != null)
                    {
                        dataFlowActivity = dataFlowActivity.InheritDataflowOutputsActivity;
                    }

                    if (dataFlowActivity.DataflowTemplate != null)
                    {
                        foreach (var output in dataFlowActivity.DataflowTemplate.ProcessOutputs)
                        {
                            inputs.Add(new DataflowInput()
                            {
                                InputID = output.OutputID,
                                InputName = output.SampleName
                            });
                        }
                    }
                    else
                    {
                        // A dataflow with no template takes its outputs from the activity named as
                        // its input source, which may be in another workflow. That source is
                        // followed only when it is built on this class, because the depth-counting
                        // overload is private.
                        var inputActivity = ResolveInputSourceActivity() as InteractionActivityBase;
                        if (inputActivity != null)
                        {
                            foreach (var output in inputActivity.GetActivityOutputsAsInputs(depth + 1))
                            {
                                inputs.Add(output);
                            }
                        }
                    }
                }
                else if (this is IFulfillmentActivity)
                {
                    // A fulfillment activity exposes its fulfillment states as outputs; a
                    // container exposes the states of every fulfillment activity it holds, in
                    // order.
                    AddFulfillmentStateOutputs(this as IFulfillmentActivity, inputs);
                }
                else if (this is IFulfillmentActivityContainer && (this as IFulfillmentActivityContainer).FulfillmentActvities != null)
                {
                    foreach (var activity in (this as IFulfillmentActivityContainer).FulfillmentActvities)
                    {
                        AddFulfillmentStateOutputs(activity, inputs);
                    }

                }
                else if (this is IDataflowInputs && (this as IDataflowInputs).InputSamples != null)
                {
                    foreach (var input in (this as IDataflowInputs).InputSamples)
                    {
                        inputs.Add(new DataflowInput()
                        {
                            InputID = input.InputID,
                            InputName = input.InputName
                        });
                    }
                }

                return inputs;
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Each state that has a FulfillmentState adds one input, using its ID and Name. A null
        /// activity, null states and states without a FulfillmentState add nothing.
        /// </summary>
        private static void AddFulfillmentStateOutputs(IFulfillmentActivity fulfillmentActivity, ObservableCollection<DataflowInput> outputs)
        {
            if (fulfillmentActivity == null)
            {
                return;
            }

            foreach (var state in fulfillmentActivity.GetAllStates())
            {
                if (state?.FulfillmentState != null)
                {
                    outputs.Add(new DataflowInput()
                    {
                        InputID = state.FulfillmentState.ID,
                        InputName = state.FulfillmentState.Name
                    });
                }
            }
        }

        /// <summary>
        /// Resolves the activity which provides the input of this activity
        /// </summary>
        public IInteractionActivity ResolveInputSourceActivity()
        {
            // Only activities that take dataflow inputs can have an input source. A missing input,
            // a source type of None or a missing activity ID gives null.
            var dataflowInputs = this as IDataflowInputs;
            if (dataflowInputs == null)
            {
                return null;
            }

            var input = dataflowInputs.ActivityInput;
            if (input == null
                || input.ActivityInputSourceType == InputSourceType.None
                || input.InputActivityID == null)
            {
                return null;
            }

            // By default the source is looked up in this activity's own workflow. A
            // SameInteraction source that names an association is looked up in that association's
            // workflow, found through the interaction, and a missing interaction or association
            // leaves the workflow null.
            InteractionWorkflow workflow = this.Workflow;
            if (input.ActivityInputSourceType == InputSourceType.SameInteraction
                && input.InputWorkflowAssociationID != null)
            {
                WorkflowAssociation inputAssociation = this.Interaction?.GetWorkflowAssociation(input.InputWorkflowAssociationID.Value);
                workflow = inputAssociation?.Workflow;
            }

            // When there is no workflow, or the ID is not found in it, the repair search runs over
            // the whole interaction instead.
            return workflow?.GetActivity(input.InputActivityID.Value) ?? RepairCrossWorkflowInputSource(input);
        }

        /// <summary>
        /// Works only for SameInteraction sources that have an activity ID and whose Interaction is
        /// the concrete Interaction type; in all other cases it returns null.
        /// </summary>
        private IInteractionActivity RepairCrossWorkflowInputSource(ActivityInputSource input)
        {
            if (input?.ActivityInputSourceType != InputSourceType.SameInteraction
                || input.InputActivityID == null
                || !(Interaction is PelneRex.Resonance.Interactions.Interaction interaction))
            {
                return null;
            }

            // Orphaned activities are searched too, so a source that has been detached from its
            // workflow can still be found by ID.
            IInteractionActivity match = interaction.GetWorkflowAndOrphanedActivities<IInteractionActivity>()
                .FirstOrDefault(a => a.ID == input.InputActivityID.Value);
            Guid? workflowAssociationID = match?.InteractionWorkflowAssociationID;
            // When the match is in a different association than the one recorded, the input source
            // is rewritten with the match's association ID, so the next resolve finds it through
            // the normal lookup. Example: the input names association A, the activity is found
            // under B, and the input is changed to name B. This changes the stored input.
            if (workflowAssociationID != null && workflowAssociationID != input.InputWorkflowAssociationID)
            {
                input.InputWorkflowAssociationID = workflowAssociationID;
            }

            return match;
        }

        /// <summary>
        /// Get the available dataflow inputs which are visible to this activity. These are gathered from its paren activities
        /// where it searches for USID values.
        /// </summary>
        public List<FulfillmentInput> GetAvailableFulfillmentInputs()
        {
            try
            {


                // The base HasFulfillmentInputs is false, so this returns empty unless a subclass
                // turns it on. The recursion below reaches further up only through ancestors that
                // also report true, when they are built on this class.
                if (!HasFulfillmentInputs)
                {
                    return new List<FulfillmentInput>();
                }

                if (this.ParentActivity != null)
                {
                    var parentActionActivity = ParentActivity as IActionActivity;
                    // A child of a fulfillment that does not pass input is treated as orphaned and
                    // sees no fulfillment inputs.
                    if (parentActionActivity != null && parentActionActivity.IsFulfillmentActivity && !PassesInputThrough(parentActionActivity))
                    {
                        // this is an orphaned fulfillment activity
                        return new List<FulfillmentInput>();
                    }

                    if (PassesInputThrough(ParentActivity))
                    {
                        var dataflowInputs = ParentActivity as IDataflowInputs;

                        if (dataflowInputs != null)
                        {
                            // A pass-through parent with fulfillment inputs of its own supplies a
                            // copy of them. Without any, the search goes one level further up,
                            // which is also what happens under a parent that does not pass input.
                            if (dataflowInputs.FulfillmentInputs.Any())
                            {
                                return new List<FulfillmentInput>(dataflowInputs.FulfillmentInputs);
                            }
                            else
                            {
                                return ParentActivity.GetAvailableFulfillmentInputs();
                            }
                        }
                    }

                    return ParentActivity.GetAvailableFulfillmentInputs();
                }

                return new List<FulfillmentInput>();
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The database ID is inherited from the nearest ancestor that supplies one; a root gives
        /// null unless a subclass overrides it.
        /// </summary>
        public virtual Guid? DatabaseID
        {
            get
            {
                if (this.ParentActivity == null)
                {
                    return null;
                }
                return this.ParentActivity.DatabaseID;
            }
        }

        public virtual bool IsPassInputActivity => false;

        /// <summary>
        /// Climbs to the nearest dataflow ancestor that has a template. A dataflow with no template
        /// does not stop the walk, so the template may come from an outer dataflow.
        /// </summary>
        public IAudience ParentDataflowTemplate
        {
            get
            {
                if (this.ParentActivity != null)
                {
                    var parentDataflowActivity = this.ParentActivity as IDataFlowActivity;
                    if (parentDataflowActivity != null 
                      && parentDataflowActivity.DataflowTemplate != null)
                    {
                        return parentDataflowActivity.DataflowTemplate;
                    }
                    else if (this.ParentActivity != null)
                    {
                        return this.ParentActivity.ParentDataflowTemplate;
                    }
                }

                return null;
            }
        }

        public IFulfillmentActivityContainer ParentFulfillmentActivity
        {
            get
            {
                // With a parent, the result is the nearest fulfillment ancestor that does not pass
                // input. The walk gives up with null at a dataflow, because this activity then
                // sits in a dataflow branch rather than under a fulfillment.
                if (this.ParentActivity != null)
                {
                    var parentActionActivity = ParentActivity as IActionActivity;
                    if (parentActionActivity != null && parentActionActivity.IsFulfillmentActivity && !PassesInputThrough(parentActionActivity))
                    {
                        return parentActionActivity;
                    }
                    else
                    {
                        var parentDataflowActivity = this.ParentActivity as IDataFlowActivity;
                        if (parentDataflowActivity != null)
                        {
                            // We have reached a parent dataflow and haven't found a root fulfillment,
                            // so this is not a fulfillment activity but a child of one.
                            return null;
                        }

                        if(this.ParentActivity == null)
                        {
                            return null;
                        }

                        var parent = this.ParentActivity.ParentFulfillmentActivity;

                        return parent;
                    }
                }
                else if (this.Workflow != null && this.Workflow.InputAssociation != null)
                {
                    if (this.Workflow.IsDetachedFromInputAssociation)
                    {
                        // Output link to the parent workflow has been removed.
                        return null;
                    }

                    // A new wrapper object is built on every read, holding the fulfillment
                    // activities of every container in the input workflow. Comparing two reads by
                    // reference will therefore never match, and an input workflow with no
                    // fulfillment activities gives null.
                    var inputFulfilment = new WorkflowFulfillmentActivity()
                    {
                        Workflow = this.Workflow.InputAssociation.Workflow
                    };

                    var childContainers = this.Workflow.InputAssociation.Workflow.GetActivities<IFulfillmentActivityContainer>();
                    List<IFulfillmentActivity> childActivities = new List<IFulfillmentActivity>();
                    foreach (var childContainer in childContainers)
                    {
                        childActivities.AddRange(childContainer.FulfillmentActvities);
                    }

                    if (childActivities.Count == 0)
                    {
                        return null;
                    }

                    inputFulfilment.SetFulfillmentActivities(childActivities);
                    return inputFulfilment;
                }

                return null;
            }
        }

        public virtual bool HasDataflowInputs
        {
            get
            {
                return false;
            }
        }

        public virtual bool HasFulfillmentInputs
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Appends, in pre-order, the ID of every interactive dataflow in this subtree, this node
        /// included. IDs already in the list are not checked for, so passing the same list twice
        /// adds them again.
        /// </summary>
        public virtual void BuildInteractiveList(List<Guid> interactiveIDs)
        {
            if (this is InteractiveDataflowActivity)
            {
                interactiveIDs.Add(this.ID);
            }

            foreach (IInteractionActivity activity in this.Activities)
            {
                activity.BuildInteractiveList(interactiveIDs);
            }
        }

        /// <summary>
        /// Prepare for execution
        /// </summary>
        public virtual void ExecutionInitialisation(int currentWave)
        {
            if (this.Workflow != null)
            {
                SystemName = this.Workflow.GetNextXOMLName();
            }

            foreach (IInteractionActivity activity in Activities)
            {
                activity.ExecutionInitialisation(currentWave);
            }
        }

        /// <summary>
        /// Gets the command to add to the execution plan
        /// </summary>
        /// <returns></returns>
        public virtual ICommandObject GetCommandObject()
        {
            throw PelneRexException.NotSupportedException("GetCommandObject");
        }

        /// <summary>
        /// Adds this node's command, then links each child command to it through
        /// ParentCommandObjects and ChildCommandObjects in both directions. Errors are logged and
        /// rethrown, so a plan can be left partly built.
        /// </summary>
        public virtual ICommandObject BuildExecutionPlan(ExecutionPlan plan)
        {
            try
            {
                ICommandObject command = this.GetCommandObject();

                plan.CommandObjects.Add(command);


                foreach (IInteractionActivity activity in Activities)
                {
                    if (activity is InteractiveDataflowActivity)
                    {
                        List<InteractiveDataflowActivity> childActivities = new List<InteractiveDataflowActivity>() { activity as InteractiveDataflowActivity };
                        childActivities.AddRange(activity.GetChildInteractiveActivities());

                        foreach (var child in childActivities)
                        {

                            var childCommand = child.GetCommandObject();

                            plan.CommandObjects.Add(childCommand);

                            childCommand.ParentCommandObjects.Add(command.ID);
                            command.ChildCommandObjects.Add(childCommand.ID);
                        }
                    }
                    else
                    {
                        // Other children build their own subtrees recursively and return their top
                        // command, which is then linked to this one.
                        var childCommand = activity.BuildExecutionPlan(plan);

                        childCommand.ParentCommandObjects.Add(command.ID);
                        command.ChildCommandObjects.Add(childCommand.ID);
                    }
                }

                return command;
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }




        #region ISerializor Members


        /// <summary>
        /// Backing field shared by the Workflow property and IsSingleInstanceRecurringWorkflow.
        /// </summary>
        private InteractionWorkflow _Workflow;

        /// <summary>
        /// The workflow which this activity is contained in
        /// </summary>
        [ParentSerializorObject]
        public virtual InteractionWorkflow Workflow
        {
            get
            {
                return _Workflow;
            }
            // A new value is pushed down to every descendant, so a whole subtree joins or leaves a
            // workflow in one assignment; assigning the current value again does nothing.
            set
            {
                if (_Workflow != value)
                {
                    this._Workflow = value;
                    RaisePropertyChanged("Workflow");

                    if (Activities != null)
                    {
                        foreach (IInteractionActivity activity in Activities)
                        {
                            activity.Workflow = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The ID of the association that owns this activity's workflow, or null when there is no
        /// workflow or association; RepairCrossWorkflowInputSource compares it against stored input
        /// sources.
        /// </summary>
        public Guid? InteractionWorkflowAssociationID
        {
            get
            {
                if (this.Workflow?.Association != null)
                {
                    return this.Workflow.Association.ID;
                }
                return null;
            }
        }

        public Guid? InteractionActivityID
        {
            get
            {
                return this.ID;
            }
        }


        /// <summary>
        /// All activities in an interaction share that interaction's undo history; an activity with
        /// no interaction falls back to the base manager.
        /// </summary>
        public override UndoRedoManager UndoRedoManager
        {
            get
            {
                if (Interaction != null)
                {
                    return Interaction.UndoRedoManager;
                }

                return base.UndoRedoManager;
            }
        }



        /// <summary>
        /// Each undo entry records the activity name together with its association ID and activity
        /// ID. A failure to record the entry is logged and swallowed, so the property change that
        /// asked for it still goes ahead.
        /// </summary>
        public override void AddUndoRedoAction<T>(string actionName, Action<T> action, T oldValue, T newValue)
        {
            try
            {
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<T>(Name, actionName, action, oldValue, newValue, Workflow?.Association?.ID, ID));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// True only when the workflow's association has a recurrence trigger that keeps the same
        /// instance on a new wave.
        /// </summary>
        public bool IsSingleInstanceRecurringWorkflow
        {
            get
            {
                return (this._Workflow != null && this._Workflow.Association != null && this._Workflow.Association.Trigger != null && this._Workflow.Association.Trigger is TriggerRecurrence && (this._Workflow.Association.Trigger as TriggerRecurrence).IsInstanceMaintainedOnNewWave);
            }
        }

        public virtual IWorkflowContainer Interaction
        {
            get
            {
                return _interaction;
            }
            // Like Workflow, the value is pushed to every descendant, but no property-change
            // notification is raised here.
            set
            {
                if (_interaction != value)
                {
                    _interaction = value;
                    if (Activities != null)
                    {
                        foreach (IInteractionActivity activity in Activities)
                        {
                            activity.Interaction = value;
                        }
                    }
                }
            }
        }

        #endregion

        #region ISupportsActivities Members

        private IWorkflowContainer _interaction;
        private ObservableCollection<IInteractionActivity> _activities;
        /// <summary>
        /// List of children activities
        /// </summary>
        [SerializorProperty("act", PropogateSaveStatus = true)]
        public ObservableCollection<IInteractionActivity> Activities
        {
            get
            {
                return _activities;
            }
            // Swapping in a new collection moves the handler from the old collection to the new
            // one. Items that are already in the new collection do not fire the handler, so their
            // ParentActivity is not set by this setter.
            set
            {
                if (_activities != value)
                {
                    if (_activities != null)
                    {
                        _activities.CollectionChanged -= _Activities_CollectionChanged;
                    }
                    _activities = value;
                    if (_activities != null)
                    {
                        _activities.CollectionChanged += _Activities_CollectionChanged;
                    }
                    RaisePropertyChanged("Activities");
                }
            }
        }

        /// <summary>
        /// Below the top object the serializor walks no collection, so the child activities are added to
        /// the shared objects here, with theirs: the XML of an association or an interaction that
        /// holds this activity then holds its child activities, not references to nothing.
        /// </summary>
        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            // The child's descendants are gathered before the child itself is added, so each
            // subtree is listed from the bottom up. Each call gets its own empty parameter
            // dictionary, so the caller's param is never passed down.
            base.GetSharedObjects(objects, param, isTopObject);
            if (!isTopObject && Activities != null)
            {
                foreach (var activity in Activities)
                {
                    activity.GetSharedObjects(objects, new Dictionary<string, object>(), false);
                    objects.AddObject(activity, new Dictionary<string, object>());
                }
            }
        }

        /// <summary>
        /// Follows the last child at each level; a node with no children, or a null list, returns
        /// itself.
        /// </summary>
        public virtual IInteractionActivity GetLastActivity()
        {
            if (this.Activities == null || this.Activities.Count == 0)
            {
                return this;
            }

            return this.Activities.Last().GetLastActivity();
        }

        /// <summary>
        /// Validation is re-raised for every change, removals included. Only new items are
        /// re-parented; removed items keep whatever parent they had.
        /// </summary>
        void _Activities_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ValidationStateChanged();
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var activity = item as IInteractionActivity;
                    if (activity != null)
                    {
                        activity.ParentActivity = this;
                    }
                }
            }

            PropogateEditStatus();
        }

        /// <summary>
        /// Collects status entries in pre-order, keyed by activity ID. Dictionary.Add throws if an
        /// ID is already in the dictionary, so each activity must appear only once across the calls
        /// that share it.
        /// </summary>
        public virtual void GetAllActivityInfos(Dictionary<Guid, IActivityInfo> activities, WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID, bool isSandBox)
        {
            IActivityInfo info = this.GetActivityInfo(defaultStatus, workflowAssociationInstanceID);

            info.IsSandBox = isSandBox;

            if (info != null)
            {
                activities.Add(this.ID, info);
            }

            foreach (var subActivity in Activities)
            {
                subActivity.GetAllActivityInfos(activities,
                    defaultStatus, workflowAssociationInstanceID, isSandBox);
            }
        }

        /// <summary>
        /// Depth-first search that returns the first match, starting with this node, or null when
        /// the ID is not in the subtree.
        /// </summary>
        public virtual IInteractionActivity GetActivity(Guid activityID)
        {
            if (this.ID == activityID)
            {
                return this;
            }
            foreach (IInteractionActivity subActivity in this.Activities)
            {
                if (subActivity.ID == activityID)
                {
                    return subActivity;
                }

                var returnActivity = subActivity.GetActivity(activityID);
                if (returnActivity != null)
                {
                    return returnActivity;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns every interactive dataflow below this node in pre-order, not counting this node;
        /// BuildExecutionPlan uses it to flatten interactive branches.
        /// </summary>
        public virtual List<InteractiveDataflowActivity> GetChildInteractiveActivities()
        {
            List<InteractiveDataflowActivity> result = new List<InteractiveDataflowActivity>();

            foreach (var activity in Activities)
            {
                if (activity is InteractiveDataflowActivity)
                {
                    result.Add(activity as InteractiveDataflowActivity);
                }

                foreach (var childActivity in activity.GetChildInteractiveActivities())
                {
                    result.Add(childActivity);
                }
            }

            return result;
        }

        /// <summary>
        /// Describes this activity for status tracking, with its ID, name, interactivity, subtype
        /// and assembly-qualified type name.
        /// </summary>
        protected virtual IActivityInfo GetActivityInfo(WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID)
        {
            return new ActivityInfo()
            {
                ActivityID = this.ID,
                Status = defaultStatus,
                Name = this.Name,
                WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                IsInteractive = this.IsInteractive,
                Type = SubTypeName,
                AssemblyQualifiedName = this.GetType().AssemblyQualifiedName
            };
        }

        /// <summary>
        /// Uses the failed-to-retrieve status with instance ID 0 for an activity whose status could
        /// not be read.
        /// </summary>
        public IActivityInfo GetFailedStatusUpdateInfo()
        {
            return GetActivityInfo(WorkflowInstanceStatus.FailedToRetrieveStatus, 0);
        }

        /// <summary>
        /// Recurses up through the parent activities, recording each one until it finds one already recorded for each branch
        /// </summary>
        /// <param name="context"></param>
        /// <param name="activities"></param>
        public virtual void SetOfferContext(OfferContext context, List<IInteractionActivity> activities)
        {
            // Because the list is shared across branches, a second branch stops at the first
            // ancestor the first branch already recorded. Example: leaves L1 and L2 under P under
            // R give the list L1, P, R, L2. The context is only passed along here.
            if (activities.Contains(this))
            {
                // we've already set contexts on this node. no need to set them again by continuing to add duplicates to rqd
                return;
            }

            activities.Add(this);

            if (_parentActivity == null)
            {
                // we've hit the root nodes.
                return;
            }

            _parentActivity.SetOfferContext(context, activities);

        }

        /// <summary>
        /// A null stop activity searches the whole subtree below this node; this node itself is
        /// never included.
        /// </summary>
        public List<T> GetActivities<T>()
        {
            return this.GetActivities<T>(null);
        }

        /// <summary>
        /// Gets the types of activities of a specific type in this branch
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public virtual List<T> GetActivities<T>(IInteractionActivity stopAtActivity)
        {
            var res = new List<T>();

            // The stop activity is still returned if it matches T; only its descendants are
            // skipped.
            foreach (var activity in this.Activities)
            {
                if (activity is T)
                {
                    res.Add((T)activity);
                }
                if (activity != stopAtActivity)
                {
                    var subres = activity.GetActivities<T>(stopAtActivity);
                    res.AddRange(subres);
                }
            }

            return res;
        }

        /// <summary>
        /// The base save preparation runs on this node before its children run theirs.
        /// </summary>
        public override void BeforeSave()
        {
            base.BeforeSave();

            if (this._activities != null)
            {
                foreach (var activity in this._activities)
                {
                    activity.BeforeSave();
                }
            }
        }

        /// <summary>
        /// Gets the types of activities of a specific type in this branch
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<T> GetAncestorActivities<T>()
        {
            var res = new List<T>();

            if (ParentActivity != null)
            {
                if (ParentActivity is T)
                {
                    res.Add((T)ParentActivity);
                }

                var subres = ParentActivity.GetAncestorActivities<T>();
                res.AddRange(subres);
            }

            return res;
        }

        public virtual bool HasStopActivities
        {
            get
            {
                // A leaf counts only if it is a valid end activity, and a branch needs every child
                // to satisfy the same rule, stopping at the first child that fails. Example: one
                // child that is a valid end and one leaf that is not gives false.
                if (this.Activities.Count == 0)
                {
                    if (this.IsValidEndActivity)
                    {
                        return true;
                    }

                    return false;
                }
                else
                {
                    bool res = true;
                    foreach (var activity in this.Activities)
                    {
                        res = activity.HasStopActivities;
                        if (!res) break;
                    }
                    return res;
                }
            }
        }

        /// <summary>
        /// Names are compared after trimming and lower-casing, so "Send " and "send" clash. The
        /// shared list keeps growing across the walk in pre-order, and Name must not be null
        /// because Trim is called on it.
        /// </summary>
        public virtual bool HasUniqueNames(List<string> names)
        {
            var name = this.Name.Trim().ToLower();
            if (names.Contains(name))
            {
                return false;
            }

            names.Add(name);

            foreach (var activity in this.Activities)
            {
                var result = activity.HasUniqueNames(names);
                if (!result)
                {
                    return false;
                }
            }

            return true;
        }

        public virtual bool HasChainedFulfillmentActivities
        {
            get
            {
                // True when this node sits under a fulfillment outside an interactive context, or
                // when any descendant does.
                if (this.ParentFulfillmentActivity != null && !this.IsInteractive)
                {
                    return true;
                }

                foreach (var act in Activities)
                {
                    if (act.HasChainedFulfillmentActivities)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Looks for a batch dataflow, or a node that follows a fulfillment activity outside an
        /// interactive context, anywhere in the subtree. A dataflow resets the context: it is
        /// interactive only for an interactive dataflow, and it clears the fulfillment flag. A
        /// fulfillment action activity sets that flag for its children.
        /// </summary>
        private static bool HasBatchChainedFulfillment(IInteractionActivity node, bool contextIsInteractive, bool parentIsFulfilment)
        {
            if (node is BatchDataflowActivity)
            {
                return true;
            }

            // This test runs before the node's own type is looked at, so the node right below a
            // fulfillment in a batch context is enough to return true.
            if (parentIsFulfilment && !contextIsInteractive)
            {
                return true;
            }

            bool childContextIsInteractive = contextIsInteractive;
            bool childParentIsFulfilment = parentIsFulfilment;

            if (node is IDataFlowActivity)
            {
                childContextIsInteractive = node is InteractiveDataflowActivity;
                childParentIsFulfilment = false;
            }
            else if (node is IActionActivity actionActivity && actionActivity.IsFulfillmentActivity)
            {
                childParentIsFulfilment = true;
            }

            foreach (var child in node.Activities)
            {
                if (HasBatchChainedFulfillment(child, childContextIsInteractive, childParentIsFulfilment))
                {
                    return true;
                }
            }

            // A dataflow's action activities sit outside its Activities list, so they are searched
            // separately, using the context the dataflow set up.
            if (node is IDataFlowActivity dataFlow)
            {
                foreach (var actionActivity in dataFlow.ActionActivities)
                {
                    if (HasBatchChainedFulfillment(actionActivity, childContextIsInteractive, childParentIsFulfilment))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

        #region IPersistanceObject Members


        /// <summary>
        /// If this node is part of a dataflow, call back up to the Dataflow object to let it know that it
        /// has been editted.
        /// </summary>
        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
            //If this node is the parent of a dataflow, let the dataflow know that it has been editted
            if (((this.Interaction != null) && (this.ParentActivity != null)) && (this.Workflow == null))
            {
                this.Interaction.PropogateEditStatus();
            }
        }

        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            // Name and Description changes re-raise validation, since the activity-only issues
            // depend on the name.
            if (propertyName == nameof(Name) 
                || propertyName == nameof(Description))
            {
                ValidationStateChanged();
            }
        }

        #endregion

        #region IValidation Members

        /// <summary>
        /// This checks if the activity itself is valid - not the child activities.
        /// </summary>
        public bool IsActivityOnlyValid
        {
            get
            {
                return this.ActivityOnlyValidationIssues.Count == 0;
            }
        }

        /// <summary>
        /// Gets all the issues related to this activity only - not the child activites.
        /// </summary>
        public virtual List<string> ActivityOnlyValidationIssues
        {
            get
            {
                // A new list is built on each read, so ValidationIssues can append to it without
                // changing any stored list. An empty or null name adds the unnamed-activity issue;
                // a name of 101 characters or more adds the length issue.
                var issues = new List<string>();

                string activityName = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    activityName = "Unnamed activity";
                    issues.Add(ValidationIssue.NoNameProvidedForActivityWithFormat(activityName));
                }
                else if (Name.Length > 100)
                {
                    issues.Add(ValidationIssue.NameMustBeAMaximumOf100Characters(activityName));
                }

                return issues;
            }
        }

        public override void ValidationStateChanged()
        {
            // Both derived validation properties are re-announced before the base notification, so
            // bindings pick up the new values.
            base.RaisePropertyChanged(this, nameof(IsActivityOnlyValid), false);
            base.RaisePropertyChanged(this, nameof(ActivityOnlyValidationIssues), false);

            base.ValidationStateChanged();
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // This node's own issues come first, followed by its children's issues, gathered
                // recursively in pre-order.
                List<string> result = ActivityOnlyValidationIssues;

                foreach (var activity in Activities)
                {
                    result.AddRange(activity.ValidationIssues);
                }

                return result;
            }
        }

        /// <summary>
        /// A child that fails is logged and skipped, so its siblings still fill their reporting
        /// rows.
        /// </summary>
        public virtual void PopulateReportingTables(rep_WorkflowAssociation repWflow,
            string operationalConnectionString)
        {
            try
            {
                foreach (IInteractionActivity activity in Activities)
                {
                    try
                    {
                        activity.PopulateReportingTables(repWflow, operationalConnectionString);
                    }
                    catch (Exception exc)
                    {
                        LoggerHelper.Log("Error populating activity reporting tables", TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(exc, "Business Error");
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Unlike reporting, any child failure stops the walk: the error is logged and rethrown.
        /// </summary>
        public virtual void BuildSummaryResults(SummaryResults summaryResults, string operationalConnectionString)
        {
            try
            {
                foreach (IInteractionActivity activity in Activities)
                {
                    activity.BuildSummaryResults(summaryResults, operationalConnectionString);
                }
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Need to do some house keeping on child if any when removing input sample// input action.
        /// </summary>
        public virtual void OnDataInputRemoval()
        {
            foreach (IInteractionActivity activity in Activities)
            {
                activity.OnDataInputRemoval();
            }
        }

        /// <summary>
        /// The notice is passed to the whole subtree, depth-first.
        /// </summary>
        public virtual void OnParentAudienceChanged()
        {
            foreach (IInteractionActivity activity in Activities)
            {
                activity.OnParentAudienceChanged();
            }
        }

        /// <summary>
        /// Forces a reaction on this activity and all child activites. This is to ensure that the
        /// GUI is informed to update (for example visual validation expilciit yin the case of the delete activity).
        /// </summary>
        public virtual void RaiseActivityOnlyValidationChange()
        {
            base.RaisePropertyChanged(this, nameof(IsActivityOnlyValid), false);
            base.RaisePropertyChanged(this, nameof(ActivityOnlyValidationIssues), false);
            foreach (IInteractionActivity activity in Activities)
            {
                activity.RaiseActivityOnlyValidationChange();
            }
        }

        /// <summary>
        /// Null or empty means the command ID has not been set. The getter then fills it from ID,
        /// so by default the command ID equals the activity ID.
        /// </summary>
        protected Guid? _CommandID;
        [SerializorProperty("esCMDID")]
        public virtual Guid CommandID
        {
            get
            {
                if (!_CommandID.HasValue || _CommandID == Guid.Empty)
                {
                    _CommandID = this.ID;
                }
                return _CommandID.Value;
            }
            set
            {
                if (_CommandID == value)
                {
                    return;
                }
                _CommandID = value;
                RaisePropertyChanged("CommandID");
            }
        }

        /// <summary>
        /// Applies the same default after loading, so saved data that has no command ID falls back
        /// to the activity ID.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            if (!_CommandID.HasValue || _CommandID == Guid.Empty)
            {
                _CommandID = this.ID;
            }
        }

        /// <summary>
        /// After a reset the command ID is a fresh random GUID, no longer equal to the new ID,
        /// which separates copies from their source.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();

            this.CommandID = Guid.NewGuid();
        }

        /// <summary>
        /// Gets a list of parameters which are used by or availble to acitivties in this branch
        /// </summary>
        public virtual ParameterList<IParameter> Parameters
        {
            get
            {
                try
                {
                    ParameterList<IParameter> parameters = ParameterList<IParameter>.CreateDetached();
                    foreach (var child in this.Activities)
                    {
                        parameters.AddRange(child.Parameters, true);
                    }
                    return parameters;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// A null seed-group set is ignored; otherwise it is passed to every child, and errors are
        /// logged and rethrown.
        /// </summary>
        public virtual void UpdateSeedGroups(SeedGroups seedGroups)
        {
            try
            {
                if (seedGroups != null)
                {
                    foreach(var activity in Activities)
                    {
                        activity.UpdateSeedGroups(seedGroups);
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        #endregion
    }
}
