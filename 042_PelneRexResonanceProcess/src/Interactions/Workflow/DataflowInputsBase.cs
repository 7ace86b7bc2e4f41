/*
 * An abstract base for workflow activities that take their input from one of three places: the
 * audience outputs of an enclosing dataflow (sample names plus metadata filters), the fulfillment
 * states of an enclosing fulfillment activity, or an explicitly chosen source activity with
 * optional extra bindings for rejoin. InputType decides which of these applies, and validation, UI
 * notifications, reporting and summaries all branch on it. The three input collections and
 * ActivityInput are wired through their setters so that edits raise property changes, edit status
 * and validation. The Update* methods diff a proposed set against the current one and only then
 * record undo and replace it. Copy/overwrite flows call RemapInputSources so that source
 * references and fulfillment identities follow the new activity IDs.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Base class for all dataflow and audience based activities and input sources
    /// </summary>
    public abstract class DataflowInputsBase : InteractionActivityBase, IDataflowInputs
    {
        /// <summary>
        /// Execution wave for this activity. It starts at 1 and is overwritten by
        /// ExecutionInitialisation (directly on the field) and by UpdateBeforeExecute (through the
        /// Wave setter).
        /// </summary>
        protected int _Wave = 1;

        /// <summary>
        /// Return true if this is a target fulfillment activity, false if not
        /// </summary>
        public abstract bool IsFulfillmentActivity { get; }

        /// <summary>
        /// Build summary activity results
        /// </summary>
        /// <param name="procInstance">The process instance</param>
        /// <param name="summaryResults">The summary results to work from</param>
        /// <param name="operationalConnectionString">The operational connection string to query</param>
        /// <param name="activityResult">The activity result to build</param>
        protected abstract void BuildSummaryActivityResults(IProcessInstanceDataflow procInstance,
            SummaryResults summaryResults, String operationalConnectionString, SummaryActivityResult activityResult);

        /// <summary>
        /// The reporting object name
        /// </summary>
        protected abstract string ReportObjectName { get; }

        /// <summary>
        /// The reporting object description
        /// </summary>
        protected abstract string ReportObjectDescription { get; }

        /// <summary>
        /// Initialise a new instance of this class
        /// </summary>
        protected DataflowInputsBase()
        {
            // Assigning through the property setters attaches the CollectionChanged handlers.
            // Later code such as UpdateInputSamples and OnDataInputRemoval enumerates or clears
            // these collections without null checks, so they must exist from construction.
            InputSamples = new ObservableCollection<DataflowInput>();
            InputMeta = new ObservableCollection<MetadataInput>();
            FulfillmentInputs = new ObservableCollection<FulfillmentInput>();
            AdditionalInputSources = new ObservableCollection<ActivityInputSourceBinding>();
            _Wave = 1;
            _terminateOnError = false;
            // Written to the field rather than through the ActivityInput setter, so no
            // ActivityInput property change or validation is raised during construction. The owner
            // link and the SourceChanged subscription are set up by hand to match what the setter
            // does.
            _ActivityInput = new ActivityInputSource() { OwnerActivity = this };
            _ActivityInput.SourceChanged += _ActivityInput_SourceChanged;
        }

        /// <summary>
        /// Any change to the chosen input source can change InputType and the source-related
        /// issues, so both the general and the activity-only validation states are refreshed.
        /// </summary>
        void _ActivityInput_SourceChanged(Object sender, EventArgs e)
        {
            ValidationStateChanged();
            RaiseActivityOnlyValidationChange();
        }

        /// <summary>
        /// Performs any work after an activity has been added
        /// </summary>
        /// <param name="isPreAttached">Whether or not the activity has been pre-attached</param>
        public override void PerformPostAddIntialisation(bool isPreAttached)
        {
            // Base initialisation runs first, so the parent links that ParentFulfillmentActivity
            // and InputType read are in place before the default input is chosen.
            base.PerformPostAddIntialisation(isPreAttached);
            // Pre-attached activities keep whatever inputs they already carry. Only a freshly
            // added activity gets a default.
            if (!isPreAttached)
            {
                if (InputType == DataflowInputType.Fulfillment || InputType == DataflowInputType.ListenerFulfillment)
                {
                    IFulfillmentActivityContainer fulfillmentActivityContainer = ParentFulfillmentActivity;
                    if (fulfillmentActivityContainer != null
                        && fulfillmentActivityContainer.FulfillmentActvities.Count > 0)
                    {
                        // Seeds one fulfillment input pointing at the container's first
                        // fulfillment activity. The Add goes through the collection, so the
                        // CollectionChanged handler raises the property change, edit status and
                        // validation. A container with no fulfillment activities leaves the list
                        // empty, which validation later reports as having no fulfillment state
                        // inputs.
                        FulfillmentInputs.Add(new FulfillmentInput { InputFulfillmentActivity = fulfillmentActivityContainer.FulfillmentActvities.First() });
                    }
                }
            }
        }

        /// <summary>
        /// Performs any work the implementing object needs to do once the
        /// serispayload object has been deserialized
        /// </summary>
        public override void PerformPostDeserializationIntialisation()
        {
            // Base deserialisation runs first, so ParentFulfillmentActivity can be resolved. Each
            // fulfillment input then re-links itself against that container.
            base.PerformPostDeserializationIntialisation();
            if (InputType == DataflowInputType.Fulfillment || InputType == DataflowInputType.ListenerFulfillment)
            {
                foreach (FulfillmentInput fi in FulfillmentInputs)
                {
                    fi.PerformPostDeserializationIntialisation(ParentFulfillmentActivity);
                }
            }
            // Gives every additional binding this activity as its owner, matching what the
            // AdditionalInputSources setter and its CollectionChanged handler do for live edits.
            if (AdditionalInputSources != null)
            {
                foreach (ActivityInputSourceBinding binding in AdditionalInputSources)
                {
                    binding.OwnerActivity = this;
                }
            }
        }

        /// <summary>
        /// Reset this activity's input source back to upstream.
        /// Mainly used for resetting inputs when a source input activity has been deleted.
        /// </summary>
        public void ResetInputSourceToUpstream()
        {
            // Switches the primary source back to the upstream activity and notifies the UI.
            // InputType is read after this, so from here on it is derived from the parent
            // fulfillment or dataflow containers and not from the old source.
            ActivityInput?.SetUpstream();
            RaisePropertyChanged("ActivityInput");
            // The samples and meta lists are only replaced when they hold items. The replacements
            // pass raiseUndo false, so this reset never appears as a separate undo step.
            if (InputSamples.Any())
            {
                UpdateInputSamples(new ObservableCollection<DataflowInput>(), false);
            }
            if (InputMeta.Any())
            {
                UpdateMetaSamples(new ObservableCollection<MetadataInput>(), false);
            }

            // Rebuilds the fulfillment inputs the same way PerformPostAddIntialisation seeds them:
            // either one input for the container's first fulfillment activity, or an empty list.
            // UpdateFulfillmentInputs only replaces the collection if that differs from the
            // current one.
            ObservableCollection<FulfillmentInput> newFulfillmentInputs = new ObservableCollection<FulfillmentInput>();
            if (InputType == DataflowInputType.Fulfillment || InputType == DataflowInputType.ListenerFulfillment)
            {
                IFulfillmentActivityContainer fulfillmentActivityContainer = ParentFulfillmentActivity;
                if (fulfillmentActivityContainer != null
                    && fulfillmentActivityContainer.FulfillmentActvities.Count > 0)
                {
                    newFulfillmentInputs.Add(new FulfillmentInput { InputFulfillmentActivity = fulfillmentActivityContainer.FulfillmentActvities.First() });
                }
            }
            UpdateFulfillmentInputs(newFulfillmentInputs, false);
        }

        /// <summary>
        /// Copy remapping passes no association map, so inputs that reference another workflow in
        /// the same interaction are left untouched. Only same-workflow references are remapped or
        /// cleared. The remap runs before the base update.
        /// </summary>
        public override void PerformPostCopyIDReferenceUpdate(Dictionary<Guid, Guid> idLookup)
        {
            RemapInputSources(idLookup, null);
            base.PerformPostCopyIDReferenceUpdate(idLookup);
        }

        /// <summary>
        /// Remaps this activity's upstream input source references (primary and additional)
        /// to the IDs in the supplied maps (old ID mapped to new ID), for use after copying
        /// activities/workflows into a new location.
        /// </summary>
        /// <param name="activityIdMap">A map of old activity IDs to the new activity IDs</param>
        /// <param name="associationIdMap">
        /// A map of old same-interaction workflow association IDs to new association IDs,
        /// for Activity inputs that reference another workflow within the same interaction.
        /// If null, such references are not remapped (the association does not exist in the
        /// copied interaction).
        /// </param>
        /// <remarks>
        /// Activity inputs are references, not contained children, so they are not regenerated
        /// with new IDs themselves; after an overwrite/copy their raw IDs would otherwise point
        /// at activities that no longer exist.
        /// </remarks>
        internal void RemapInputSources(
            IReadOnlyDictionary<Guid, Guid> activityIdMap,
            IReadOnlyDictionary<Guid, Guid> associationIdMap)
        {
            // Primary input source
            Guid? primaryBefore = ActivityInput?.InputActivityID;
            // The primary ID is captured before RemapOrClearInputSource rewrites it. If the source
            // was cleared, the whole input resets to upstream. If the ID only moved, for example
            // from A to A' through the map, the fulfillment inputs are re-pointed at the new IDs
            // too.
            if (RemapOrClearInputSource(this.ActivityInput, activityIdMap, associationIdMap))
            {
                ResetInputSourceToUpstream();
            }
            else if (SourceTargetChanged(primaryBefore, ActivityInput?.InputActivityID))
            {
                RemapFulfillmentInputIdentities(FulfillmentInputs, activityIdMap);
            }

            // Additional input sources (rejoin) - remove any whose source no longer exists
            if (AdditionalInputSources != null && AdditionalInputSources.Count > 0)
            {
                // Iterates over a ToList snapshot because bindings whose source is gone are
                // removed from AdditionalInputSources inside the loop, and removing from the live
                // collection while enumerating it would throw.
                foreach (ActivityInputSourceBinding binding in AdditionalInputSources.ToList())
                {
                    Guid? additionalBefore = binding?.Source?.InputActivityID;
                    // A binding with a null Source is never removed here. SourceTargetChanged is
                    // then false for it too, because its before and after IDs are both null.
                    if (binding?.Source != null && RemapOrClearInputSource(binding.Source, activityIdMap, associationIdMap))
                    {
                        AdditionalInputSources.Remove(binding);
                    }
                    else if (SourceTargetChanged(additionalBefore, binding?.Source?.InputActivityID))
                    {
                        RemapFulfillmentInputIdentities(binding?.FulfillmentInputs, activityIdMap);
                    }
                }
            }
        }

        /// <summary>
        /// True only when both IDs exist and differ. For A to A' it is true. For A to A, or null on
        /// either side, it is false, so fulfillment identities are only rewritten when a real remap
        /// happened.
        /// </summary>
        private static bool SourceTargetChanged(Guid? before, Guid? after)
        {
            return before.HasValue && after.HasValue && before.Value != after.Value;
        }

        /// <summary>
        /// Re-points each fulfillment input's stored identities at new activity IDs. Targets, UI
        /// targets and serialized IDs that are not in the map keep their old values. Null items are
        /// skipped.
        /// </summary>
        private static void RemapFulfillmentInputIdentities(
            ObservableCollection<FulfillmentInput> fulfillmentInputs,
            IReadOnlyDictionary<Guid, Guid> activityIdMap)
        {
            // A null map is treated like an empty one: nothing is rewritten.
            if (fulfillmentInputs == null || fulfillmentInputs.Count == 0 || activityIdMap == null)
            {
                return;
            }
            foreach (FulfillmentInput item in fulfillmentInputs)
            {
                if (item == null)
                {
                    continue;
                }

                // The stored target ID, UI ID and name are read before InputFulfillmentActivity is
                // set to null. The name is then written back, so the item keeps its display name
                // once it no longer holds a live activity reference.
                Guid oldTargetId = item.SystemInputFulfillmentID;
                Guid? oldUiId = item.SystemInputUIFulfillmentID;
                string oldTargetName = item.SystemInputFulfillmentName;
                item.InputFulfillmentActivity = null;
                item.SystemInputFulfillmentName = oldTargetName;

                // Guid.Empty means no target, so it is never looked up. A target that is present
                // but not in the map keeps its old ID rather than being cleared.
                if (oldTargetId != Guid.Empty)
                {
                    item.SystemInputFulfillmentID = activityIdMap.TryGetValue(oldTargetId, out Guid newTargetId)
                        ? newTargetId
                        : oldTargetId;
                }

                // The UI target is optional. It is only remapped when it has a non-empty value,
                // and it falls back to the old value when the map has no entry.
                if (oldUiId.HasValue && oldUiId.Value != Guid.Empty)
                {
                    item.SystemInputUIFulfillmentID = activityIdMap.TryGetValue(oldUiId.Value, out Guid newUiId)
                        ? newUiId
                        : oldUiId;
                }

                // Serialized IDs are only overwritten when the map has an entry for them.
                // Otherwise they are left exactly as they were.
                if (item.SerializedActivityID != Guid.Empty && activityIdMap.TryGetValue(item.SerializedActivityID, out Guid newSerializedTargetId))
                {
                    item.SerializedActivityID = newSerializedTargetId;
                }

                if (item.SerializedUIActivityID != Guid.Empty && activityIdMap.TryGetValue(item.SerializedUIActivityID, out Guid newSerializedUiId))
                {
                    item.SerializedUIActivityID = newSerializedUiId;
                }
            }
        }

        /// <summary>
        /// Remaps a single input source binding's activity reference to the new ID in the map.
        /// If the bound activity does not exist in the map, the input reference is cleared.
        /// </summary>
        /// <returns>True if the input references an activity that is gone and was cleared; otherwise false.</returns>
        private static bool RemapOrClearInputSource(
            ActivityInputSource input,
            IReadOnlyDictionary<Guid, Guid> activityIdMap,
            IReadOnlyDictionary<Guid, Guid> associationIdMap)
        {
            // Upstream inputs hold no activity reference, so there is nothing to remap and they
            // are never cleared.
            if (input == null || input.ActivityInputSourceType == InputSourceType.UpstreamActivity)
            {
                return false;
            }

            // Same-interaction workflow inputs can only be remapped using an association map
            if (associationIdMap == null && input.ActivityInputSourceType == InputSourceType.SameInteraction)
            {
                // Without an association map, cross-workflow inputs are left completely untouched,
                // including their activity ID. Remapping only the activity half would leave it
                // pointing into the wrong workflow.
                return false;
            }

            bool sourceActivityExists = false;

            // Finding the source in the map both rewrites the ID and marks it as still existing. A
            // missing InputActivityID or a null map leaves sourceActivityExists false.
            if (input.InputActivityID.HasValue && activityIdMap != null)
            {
                if (activityIdMap.TryGetValue(input.InputActivityID.Value, out Guid newActivityId))
                {
                    input.InputActivityID = newActivityId;
                    sourceActivityExists = true;
                }
            }

            // The association ID is remapped independently of the activity ID. An association that
            // is not in the map keeps its old value.
            if (input.InputWorkflowAssociationID.HasValue && associationIdMap != null)
            {
                if (associationIdMap.TryGetValue(input.InputWorkflowAssociationID.Value, out Guid newAssociationId))
                {
                    input.InputWorkflowAssociationID = newAssociationId;
                }
            }

            // A workflow-input reference whose source activity is no longer present must be cleared
            return !sourceActivityExists && input.ActivityInputSourceType == InputSourceType.SameWorkflow;
        }

        /// <summary>
        /// Return the type of this DataflowActivity's dataflow input.
        /// None if the activity doesn't have any.
        /// </summary>
        public DataflowInputType InputType
        {
            // Precedence: an explicit, non-upstream source that has an activity ID wins. Next
            // comes a listener-style fulfillment parent, then any fulfillment parent, then a
            // dataflow parent, and otherwise None. A non-upstream source without an activity ID
            // falls through to the parent-based rules.
            get
            {
                if (ActivityInput != null && ActivityInput.ActivityInputSourceType != InputSourceType.UpstreamActivity)
                {
                    // This activity has its own configurable input that takes data from another activity.
                    // Use the input's declared DataflowInputType when it has one, so that explicit settings
                    // (e.g. a listener, which declares itself as such, or the user forcing a listener) are respected.
                    if (ActivityInput.InputActivityID.HasValue)
                    {
                        if (ActivityInput.SourceInputType != DataflowInputType.None)
                        {
                            return ActivityInput.SourceInputType;
                        }

                        // No declared type (for example, an input that predates this setting).
                        // Fall back to deriving the type from the type of the resolved activity.
                        IInteractionActivity linkActivity = ResolveInputSourceActivity();
                        // Fallback when the source declares no type: a resolved fulfillment
                        // activity or fulfillment container means Fulfillment. Anything else,
                        // including a source that cannot be resolved (null), counts as Dataflow.
                        if (linkActivity is IFulfillmentActivity
                            || linkActivity is IFulfillmentActivityContainer)
                        {
                            return DataflowInputType.Fulfillment;
                        }
                        else
                        {
                            return DataflowInputType.Dataflow;
                        }
                    }
                }
                // A fulfillment parent counts as a listener only when it is a
                // WorkflowFulfillmentActivity whose first fulfillment activity is an
                // OperationalTriggerActivity. Every other fulfillment parent gives plain
                // Fulfillment.
                if (ParentFulfillmentActivity != null
                    && ParentFulfillmentActivity is WorkflowFulfillmentActivity
                    && ((WorkflowFulfillmentActivity)ParentFulfillmentActivity).FulfillmentActvities != null
                    && ((WorkflowFulfillmentActivity)ParentFulfillmentActivity).FulfillmentActvities.Any()
                    && ((WorkflowFulfillmentActivity)ParentFulfillmentActivity).FulfillmentActvities
                    .First() is OperationalTriggerActivity)
                {
                    return DataflowInputType.ListenerFulfillment;
                }
                else if (ParentFulfillmentActivity != null)
                {
                    return DataflowInputType.Fulfillment;
                }
                else if (ParentDataflow != null)
                {
                    return DataflowInputType.Dataflow;
                }
                else
                {
                    return DataflowInputType.None;
                }
            }
        }

        /// <summary>
        /// The name of this activity
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            set
            {
                // Compares against the backing field and only acts on a real change. Renaming then
                // tells dependent input activities, including those in workflows fed from this
                // one, to refresh their input displays.
                if (_Name != value)
                {
                    base.Name = value;
                    RaiseInputNameChange();
                }
            }
        }
        /// <summary>
        /// Core fulfillment activity
        /// </summary>
        [SerializorProperty("fI", PropogateSaveStatus = true)]
        public ObservableCollection<FulfillmentInput> FulfillmentInputs
        {
            get
            {
                return _fulfillmentInputs;
            }
            set
            {
                // The handler is detached from the outgoing collection before the swap, so edits
                // to a collection this activity no longer holds stop raising its notifications. A
                // null value is stored with no handler attached.
                if (_fulfillmentInputs != value)
                {
                    if (_fulfillmentInputs != null)
                    {
                        _fulfillmentInputs.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_FulfillmentInputs_CollectionChanged);
                    }
                    _fulfillmentInputs = value;
                    if (_fulfillmentInputs != null)
                    {
                        _fulfillmentInputs.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_FulfillmentInputs_CollectionChanged);
                    }
                    RaisePropertyChanged("FulfillmentInputs");
                    ValidationStateChanged();
                }
            }
        }
        private ObservableCollection<FulfillmentInput> _fulfillmentInputs;
        /// <summary>
        /// A change inside the collection notifies the UI, marks the activity edited and re-runs
        /// validation. Any exception from these notifications is caught and not rethrown, so the
        /// collection edit itself still completes.
        /// </summary>
        void _FulfillmentInputs_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                RaisePropertyChanged("FulfillmentInputs");
                PropogateEditStatus();
                ValidationStateChanged();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Additional input sources beyond the primary source.
        /// Used by join activities with rejoin to accept audiences from multiple branches.
        /// </summary>
        [SerializorProperty("aIS", PropogateSaveStatus = true)]
        public ObservableCollection<ActivityInputSourceBinding> AdditionalInputSources
        {
            get
            {
                return _additionalInputSources;
            }
            set
            {
                if (_additionalInputSources != value)
                {
                    if (_additionalInputSources != null)
                    {
                        _additionalInputSources.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_AdditionalInputSources_CollectionChanged);
                    }
                    _additionalInputSources = value;
                    if (_additionalInputSources != null)
                    {
                        // Every binding already in the new collection is given this activity as
                        // owner before the handler is attached. Together with the
                        // CollectionChanged handler, this keeps every binding that is set or added
                        // pointing back at this activity.
                        foreach (ActivityInputSourceBinding binding in _additionalInputSources)
                        {
                            binding.OwnerActivity = this;
                        }
                        _additionalInputSources.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_AdditionalInputSources_CollectionChanged);
                    }
                    RaisePropertyChanged("AdditionalInputSources");
                    ValidationStateChanged();
                }
            }
        }
        private ObservableCollection<ActivityInputSourceBinding> _additionalInputSources;

        void _AdditionalInputSources_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // NewItems is null for removals and resets, so ownership is only assigned for adds
                // and replacements.
                if (e.NewItems != null)
                {
                    foreach (ActivityInputSourceBinding binding in e.NewItems)
                    {
                        binding.OwnerActivity = this;
                    }
                }
                RaisePropertyChanged("AdditionalInputSources");
                PropogateEditStatus();
                ValidationStateChanged();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Whether or not failure to execute results in termination of the interaction
        /// </summary>
        [SerializorProperty("tOE")]
        public bool TerminateOnError
        {
            get
            {
                return _terminateOnError;
            }
            // Raises a change only when the value actually differs, so setting the same value
            // twice does not notify the UI.
            set
            {
                if (_terminateOnError != value)
                {
                    _terminateOnError = value;
                    RaisePropertyChanged("TerminateOnError");
                }
            }
        }
        private bool _terminateOnError;

        /// <summary>
        /// A version of InputActivity as an ActivityInputSource.
        /// </summary>
        [SerializorProperty("aIP", PropogateSaveStatus = true)]
        public ActivityInputSource ActivityInput
        {
            get
            {
                // Lazily recreates the source, with owner and subscription, whenever the field is
                // null. This getter therefore never returns null, even after the setter has been
                // given null.
                if (_ActivityInput == null)
                {
                    _ActivityInput = new ActivityInputSource() { OwnerActivity = this };
                    _ActivityInput.SourceChanged += _ActivityInput_SourceChanged;
                }
                return _ActivityInput;
            }
            set
            {
                if (_ActivityInput != value)
                {
                    // The outgoing source loses its owner and its SourceChanged subscription, so
                    // later edits to it no longer re-validate this activity.
                    if (_ActivityInput != null)
                    {
                        _ActivityInput.OwnerActivity = null;
                        _ActivityInput.SourceChanged -= _ActivityInput_SourceChanged;
                    }
                    _ActivityInput = value;
                    if (_ActivityInput != null)
                    {
                        // The incoming source is owned by and subscribed to this activity in the
                        // same way the constructor and lazy getter set it up.
                        _ActivityInput.OwnerActivity = this;
                        _ActivityInput.SourceChanged += _ActivityInput_SourceChanged;
                    }
                    RaisePropertyChanged("ActivityInput");
                    ValidationStateChanged();
                }
            }
        }
        private ActivityInputSource _ActivityInput;

        /// <summary>
        /// The input names from the dataflow block in which this Activity is located.
        /// </summary>
        public ObservableCollection<DataflowInput> InputSamples
        {
            get
            {
                return _inputSamples;
            }
            set
            {
                // Replacing the collection moves the handler, raises InputSamples and re-runs
                // validation. Edits within the collection only re-run validation, through
                // _InputSamples_CollectionChanged.
                if (_inputSamples != value)
                {
                    if (_inputSamples != null)
                    {
                        _inputSamples.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_InputSamples_CollectionChanged);
                    }
                    _inputSamples = value;
                    if (_inputSamples != null)
                    {
                        _inputSamples.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_InputSamples_CollectionChanged);
                    }
                    RaisePropertyChanged("InputSamples");
                    ValidationStateChanged();
                }
            }
        }
        private ObservableCollection<DataflowInput> _inputSamples;

        /// <summary>
        /// Returns the effective input samples for this activity, falling back to the upstream
        /// dataflow's inputs when none are explicitly configured and this activity is a pass-through.
        /// </summary>
        protected ObservableCollection<DataflowInput> GetResolvedInputSamples()
        {
            // The configured samples are returned unless the list is empty, the activity has
            // dataflow inputs, and it either sits under a pass-through parent or inherits input
            // through an export. Only then are the upstream dataflow's inputs used. A null list is
            // returned as null.
            ObservableCollection<DataflowInput> inputSamples = InputSamples;
            if (inputSamples != null
                && !inputSamples.Any()
                && HasDataflowInputs
                && (ParentPassThroughActivity != null || ExportActivity.InheritsInputThroughExport(this)))
            {
                inputSamples = GetDataflowInputs();
            }
            return inputSamples;
        }

        void _InputSamples_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ValidationStateChanged();
        }

        /// <summary>
        /// Selected output metadata filters
        /// </summary>
        public ObservableCollection<MetadataInput> InputMeta
        {
            get
            {
                return _inputMeta;
            }
            set
            {
                // Replacing the metadata collection raises only InputMeta. Validation is re-run by
                // _InputMeta_CollectionChanged when the collection's contents change.
                if (_inputMeta != value)
                {
                    if (_inputMeta != null)
                    {
                        _inputMeta.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_InputMeta_CollectionChanged);
                    }
                    _inputMeta = value;
                    if (_inputMeta != null)
                    {
                        _inputMeta.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_InputMeta_CollectionChanged);
                    }
                    RaisePropertyChanged("InputMeta");
                }
            }
        }
        private ObservableCollection<MetadataInput> _inputMeta;

        /// <summary>
        /// Called by the workflow when it saves. Can perform any post-serialization
        /// processing that requires the IDs of child objects.
        /// </summary>
        public void OnParentDataflowSave()
        {
            try
            {
                // Only meaningful under a dataflow parent. HasDataflowInputs being true implies
                // ParentDataflow is not null, which the next lines rely on.
                if (HasDataflowInputs)
                {
                    Boolean changed = false;
                    // We need to have the DataflowActivityName property update to the latest name
                    // (i.e. if the parent is an audience block that was renamed). Since
                    // the InputSamples property is not serialized itself, we can safely
                    // update these samples (as long as we mark the workflow object as having updated)
                    IDataFlowActivity dataflow = ParentDataflow;
                    // When the parent inherits its outputs from an ancestor, that ancestor's block
                    // outputs are the ones the samples refer to.
                    if (dataflow.IsInheritingDataflowOutputsFromAncestor && dataflow.InheritDataflowOutputsActivity != null)
                    {
                        dataflow = dataflow.InheritDataflowOutputsActivity;
                    }
                    if (dataflow != null && dataflow.BlockOutputs != null)
                    {
                        // Samples are matched to outputs by ID, and the output's current
                        // SampleName is copied in. For example, an output renamed from "Gold" to
                        // "Platinum" updates the sample that shares its OutputID. Samples with no
                        // matching output keep their name.
                        foreach (DataflowInput input in this.InputSamples)
                        {
                            IBlockOutput matchingParentOutput = dataflow.BlockOutputs
                                .Where(oPut => oPut.OutputID == input.InputID).FirstOrDefault();
                            if (matchingParentOutput != null && input.InputName != matchingParentOutput.SampleName)
                            {
                                input.InputName = matchingParentOutput.SampleName;
                                changed = true;
                            }
                        }
                    }
                    // Update UI for input samples.
                    if (changed)
                    {
                        // The UI is only notified when at least one sample name was rewritten.
                        RaisePropertyChanged(this, "InputSamples", false);
                    }
                }
            }
            catch (global::System.Exception ex)
            {
                // Exceptions are logged and rethrown, so the save that called this still fails.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Return a list of the seed groups used in the upstream dataflow
        /// </summary>
        protected List<SeedGroup> DataflowSeedGroups
        {
            get
            {
                // Builds the seed groups that apply to this activity's selected audience outputs.
                // It returns null when there are no dataflow inputs, when the effective dataflow
                // has no block outputs, or when a global distribution mode is set but no global
                // seed groups exist.
                if (HasDataflowInputs)
                {
                    IDataFlowActivity dataflow = ParentDataflow;
                    if (dataflow.IsInheritingDataflowOutputsFromAncestor && dataflow.InheritDataflowOutputsActivity != null)
                    {
                        dataflow = dataflow.InheritDataflowOutputsActivity;
                    }
                    if (dataflow != null && dataflow.BlockOutputs != null)
                    {
                        List<SeedGroup> seedGroups = new List<SeedGroup>();
                        SeedGroupDistributor distributor = null;
                        // The two global modes produce a single SeedGroupDistributor that wraps
                        // all global seed groups, translated to the matching Shared.Seeds
                        // distribution mode. Any other mode leaves distributor null, and each
                        // output's own seed groups are copied instead.
                        switch (dataflow.SeedGroupDistributionMode)
                        {
                            case OutputSeedGroupDistributionMode.ApplySeedGroupsToEachOutput:
                                if (dataflow.GlobalSeedGroups == null)
                                {
                                    return null;
                                }
                                distributor = new SeedGroupDistributor
                                {
                                    SeedGroups = dataflow.GlobalSeedGroups.ToList(),
                                    SeedGroupDistribution = Shared.Seeds.SeedGroupDistributionMode.ApplySeedGroupsToEachOverride,
                                };
                                seedGroups.Add(distributor);
                                break;
                            case OutputSeedGroupDistributionMode.DistributeSeedsBetweenOutputs:
                                if (dataflow.GlobalSeedGroups == null)
                                {
                                    return null;
                                }
                                distributor = new SeedGroupDistributor
                                {
                                    SeedGroups = dataflow.GlobalSeedGroups.ToList(),
                                    SeedGroupDistribution = Shared.Seeds.SeedGroupDistributionMode.DistributeSeedsBetweenOverrides,
                                };
                                seedGroups.Add(distributor);
                                break;
                        }
                        // With no samples selected, every block output of the dataflow
                        // contributes. Otherwise only the outputs matching the selected samples
                        // contribute.
                        if (InputSamples == null || InputSamples.Any() == false)
                        {
                            foreach (IBlockOutput blockOutput in dataflow.BlockOutputs)
                            {
                                // In distributor mode, each output adds one override set:
                                // OutputName plus one entry per metadata item. For outputs "A" and
                                // "B" each tagged Region=North, OverrideValues gets [OutputName=A,
                                // Region=North] and [OutputName=B, Region=North].
                                if (distributor != null)
                                {
                                    //split the seeds accordingly
                                    SeedGroupDistributionOverrideValues overrideValues = new SeedGroupDistributionOverrideValues();
                                    overrideValues.GroupOverrides.Add(new Shared.Seeds.SeedOverrideValue
                                    { AttributeDatabaseName = "OutputName", OverrideValue = blockOutput.SampleName });
                                    foreach (IMetaItem meta in blockOutput.MetaData)
                                    {
                                        overrideValues.GroupOverrides.Add(new Shared.Seeds.SeedOverrideValue
                                        { AttributeDatabaseName = meta.DBFieldName, OverrideValue = meta.Value });
                                    }
                                    distributor.OverrideValues.Add(overrideValues);
                                }
                                else if (blockOutput.SeedGroups != null
                                    && blockOutput.SeedGroups.Any())
                                {
                                    //duplicate more seeds accordingly
                                    foreach (SeedGroup seedGroup in blockOutput.SeedGroups)
                                    {
                                        // Deduplicated by seed group ID. A group shared by two
                                        // outputs is cloned only for the first output that has it,
                                        // so it carries only that first output's OutputName and
                                        // metadata overrides.
                                        if (!seedGroups.Where(sG => sG.ID == seedGroup.ID)
                                            .Any())
                                        {
                                            SeedGroup onOut = seedGroup.Clone();
                                            //default to blank, as needed
                                            onOut.GroupOverrides.Clear();
                                            onOut.GroupOverrides.Add(new Shared.Seeds.SeedOverrideValue
                                            { AttributeDatabaseName = "OutputName", OverrideValue = blockOutput.SampleName });
                                            foreach (IMetaItem meta in blockOutput.MetaData)
                                            {
                                                onOut.GroupOverrides.Add(new Shared.Seeds.SeedOverrideValue
                                                { AttributeDatabaseName = meta.DBFieldName, OverrideValue = meta.Value });
                                            }
                                            seedGroups.Add(onOut);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (DataflowInput input in this.InputSamples)
                            {
                                // Each selected sample is resolved by OutputID first. A
                                // case-insensitive match on sample name is only tried when the ID
                                // finds nothing.
                                IBlockOutput matchingParentOutput = dataflow.BlockOutputs
                                    .Where(oPut => oPut.OutputID == input.InputID).FirstOrDefault();
                                if (matchingParentOutput == null)
                                {
                                    //backup lookup. just in case (everything should be fine)
                                    matchingParentOutput = dataflow.BlockOutputs
                                        .Where(oPut => oPut.SampleName != null
                                        && oPut.SampleName.Equals(input.InputName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                }
                                // Same construction as the unselected branch, but driven by the
                                // matched output. Samples that match no output contribute nothing.
                                if (matchingParentOutput != null
                                    && distributor != null)
                                {
                                    //split the seeds accordingly
                                    SeedGroupDistributionOverrideValues overrideValues = new SeedGroupDistributionOverrideValues();
                                    overrideValues.GroupOverrides.Add(new Shared.Seeds.SeedOverrideValue
                                    { AttributeDatabaseName = "OutputName", OverrideValue = matchingParentOutput.SampleName });
                                    foreach (IMetaItem meta in matchingParentOutput.MetaData)
                                    {
                                        overrideValues.GroupOverrides.Add(new Shared.Seeds.SeedOverrideValue
                                        { AttributeDatabaseName = meta.DBFieldName, OverrideValue = meta.Value });
                                    }
                                    distributor.OverrideValues.Add(overrideValues);
                                }
                                else if (matchingParentOutput != null
                                    && matchingParentOutput.SeedGroups != null
                                    && matchingParentOutput.SeedGroups.Any())
                                {
                                    //duplicate more seeds accordingly
                                    foreach (SeedGroup seedGroup in matchingParentOutput.SeedGroups)
                                    {
                                        if (!seedGroups.Where(sG => sG.ID == seedGroup.ID)
                                            .Any())
                                        {
                                            SeedGroup onOut = seedGroup.Clone();
                                            //default to blank, as needed
                                            onOut.GroupOverrides.Clear();
                                            onOut.GroupOverrides.Add(new Shared.Seeds.SeedOverrideValue
                                            { AttributeDatabaseName = "OutputName", OverrideValue = matchingParentOutput.SampleName });
                                            foreach (IMetaItem meta in matchingParentOutput.MetaData)
                                            {
                                                onOut.GroupOverrides.Add(new Shared.Seeds.SeedOverrideValue
                                                { AttributeDatabaseName = meta.DBFieldName, OverrideValue = meta.Value });
                                            }
                                            seedGroups.Add(onOut);
                                        }
                                    }
                                }
                            }
                        }
                        // The list can be empty. For example, in a non-global mode where none of
                        // the relevant outputs carry seed groups, an empty list is returned rather
                        // than null.
                        return seedGroups;
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Updates the output samples to reference and link the upstream dataflow
        /// block outputs
        /// </summary>
        public void UpdateInputSamples(ObservableCollection<DataflowInput> newSamples)
        {
            // The single-argument overload always records an undo step when the activity belongs
            // to an Interaction.
            UpdateInputSamples(newSamples, true);
        }

        /// <summary>
        /// Updates the output samples to reference and link the upstream dataflow
        /// block outputs
        /// </summary>
        public void UpdateInputSamples(ObservableCollection<DataflowInput> newSamples, Boolean raiseUndo)
        {
            Boolean wasChanged = false;
            InteractionUndoRedoAction undoabletask = null;
            // An undo action is only prepared when the owning interaction is a concrete
            // Interaction. Otherwise the update still happens, but nothing is recorded.
            if (raiseUndo)
            {
                Interaction temp = this.Interaction as Interaction;
                if (temp != null)
                {
                    undoabletask = new InteractionUndoRedoAction(temp, InterationActionType.ChangeInputs)
                    {
                        WorkflowAssociation = this.Workflow?.Association,
                        Activity = this
                    };
                }
            }

            // determine whether the input samples are different
            foreach (DataflowInput samp in _inputSamples)
            {
                // Operator precedence makes this "(IDs equal and non-empty) or names equal". A
                // sample renamed but keeping its ID therefore still matches, so a rename alone
                // does not count as a change here.
                if (
                newSamples.Where(newSamp => samp.InputID != Guid.Empty && samp.InputID == newSamp.InputID
                    || samp.InputName == newSamp.InputName)
                    .Any())
                {
                    //exists in both - ok
                }
                else
                {
                    //item has been removed
                    wasChanged = true;
                    break;
                }
            }
            // The reverse pass catches additions. The two passes together say the sets differ when
            // either side has an item with no counterpart. Counts are not compared, so duplicates
            // on one side do not register as a change.
            if (!wasChanged)
            {
                foreach (DataflowInput newSamp in newSamples)
                {
                    if (
                        _inputSamples.Where(exSamp =>
                            newSamp.InputID != Guid.Empty && newSamp.InputID == exSamp.InputID
                            || newSamp.InputName == exSamp.InputName)
                            .Any())
                    {
                        //exists in both - ok
                    }
                    else
                    {
                        //item has been removed and/or changed
                        wasChanged = true;
                        break;
                    }
                }
            }
            // Undo is recorded and InputSamples replaced only on a real difference. The
            // replacement goes through the setter, so handlers move and validation runs.
            if (wasChanged)
            {
                if (undoabletask != null)
                {
                    undoabletask.NewInputSamples = newSamples;
                    this.UndoRedoManager.AddAction(undoabletask);
                }
                this.InputSamples = newSamples;
                // Pass-input activities also tell their children that input was removed, so the
                // children can clear what depended on it.
                if (IsPassInputActivity)
                {
                    RaiseChildOnDataInputRemoval();
                }
            }
        }

        /// <summary>
        /// Raises the input removal event on child activities
        /// </summary>
        protected virtual void RaiseChildOnDataInputRemoval()
        {
            // Each child applies its own OnDataInputRemoval rules. For children derived from this
            // class, that clears their meta, samples and fulfillment inputs.
            foreach (IInteractionActivity child in this.Activities)
            {
                child.OnDataInputRemoval();
            }
        }

        /// <summary>
        /// Updates the output samples to reference and link the upstream dataflow
        /// block outputs
        /// </summary>
        public void UpdateMetaSamples(ObservableCollection<MetadataInput> newMetaList)
        {
            // The single-argument overload always records an undo step when possible.
            UpdateMetaSamples(newMetaList, true);
        }

        /// <summary>
        /// Updates the output samples to reference and link the upstream dataflow
        /// block outputs
        /// </summary>
        public void UpdateMetaSamples(ObservableCollection<MetadataInput> newMetaList, Boolean raiseUndo)
        {
            Boolean wasChanged = false;
            InteractionUndoRedoAction undoabletask = null;
            if (raiseUndo)
            {
                Interaction temp = this.Interaction as Interaction;
                if (temp != null)
                {
                    undoabletask = new InteractionUndoRedoAction(temp, InterationActionType.ChangeInputs)
                    {
                        WorkflowAssociation = this.Workflow?.Association,
                        Activity = this
                    };
                }
            }

            // determine whether the output metas are different
            if (newMetaList.Count != _inputMeta.Count)
            {
                wasChanged = true;
            }
            else
            {
                foreach (MetadataInput meta in _inputMeta)
                {
                    var matchingMetas = newMetaList.Where(mi => mi.MetaName == meta.MetaName);
                    if (!matchingMetas.Any())
                    {
                        wasChanged = true;
                        break;
                    }
                    else
                    {
                        var oPutValue = matchingMetas.First();
                        if (oPutValue.Values.Count != meta.Values.Count)
                        {
                            wasChanged = true;
                            break;
                        }
                        else
                        {
                            foreach (String value in meta.Values)
                            {
                                if (!oPutValue.Values.Contains(value))
                                {
                                    wasChanged = true;
                                    // This break only leaves the value loop. wasChanged is never
                                    // set back to false, so the outer loop's result stays correct.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (wasChanged)
            {
                if (undoabletask != null)
                {
                    undoabletask.NewInputMeta = newMetaList;
                    this.UndoRedoManager.AddAction(undoabletask);
                }
                // Only a real difference replaces the collection and records undo. Unlike
                // UpdateInputSamples, child activities are not notified here.
                this.InputMeta = newMetaList;
            }
        }

        /// <summary>
        /// Raises the change event on the input collection,
        /// so that the UI updates.
        /// </summary>
        public void RaiseInputCollectionChange()
        {
            // Raises the collection that matches the current input type. With InputType None,
            // nothing is raised.
            switch (InputType)
            {
                case DataflowInputType.Dataflow:
                    RaisePropertyChanged("InputSamples");
                    break;
                case DataflowInputType.Fulfillment:
                case DataflowInputType.ListenerFulfillment:
                    RaisePropertyChanged("FulfillmentInputs");
                    break;
            }
        }

        /// <summary>
        /// Raises the name change event on the input collection,
        /// so that the UI updates.
        /// </summary>
        public void RaiseInputNameChange()
        {
            try
            {
                // Skipped while deserialising, because names are assigned during load before the
                // activity graph is complete.
                if (IsDeserializing)
                {
                    return;
                }
                // Starts from the IDataflowInputs activities returned by GetActivities for this
                // activity.
                List<IDataflowInputs> inputsActivityToRaise = GetActivities<IDataflowInputs>();

                // this guards against the situation when we might have multiple contexts,
                // such as split design, where the inputs are in another workflow
                if (Workflow != null
                    && Interaction != null)
                {
                    // Also adds input activities in any other workflow whose InputAssociation is
                    // this workflow's association, so activities fed from here in other workflows
                    // refresh their input names too.
                    foreach (WorkflowAssociation wfa in Interaction.WorkflowAssociationsCollection)
                    {
                        if (wfa != Workflow.Association
                            && wfa.InputAssociation == Workflow.Association)
                        {
                            inputsActivityToRaise.AddRange(wfa.Workflow.GetActivities<IDataflowInputs>());
                        }
                    }
                }

                foreach (IDataflowInputs child in inputsActivityToRaise)
                {
                    child.RaiseInputCollectionChange();
                }
            }
            catch (global::System.Exception ex)
            {
                // Logged and rethrown, so a failure surfaces to the caller of the rename.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Updates the fulfillment channels on which this activity waits for responses
        /// </summary>
        public void UpdateFulfillmentInputs(ObservableCollection<FulfillmentInput> selectedfulfillmentInputs)
        {
            // The single-argument overload always records an undo step when possible.
            UpdateFulfillmentInputs(selectedfulfillmentInputs, true);
        }

        /// <summary>
        /// Updates the fulfillment channels on which this activity waits for responses
        /// </summary>
        public void UpdateFulfillmentInputs(ObservableCollection<FulfillmentInput> selectedfulfillmentInputs, Boolean raiseUndo)
        {
            Boolean wasChanged = false;
            InteractionUndoRedoAction undoabletask = null;
            if (raiseUndo)
            {
                Interaction temp = this.Interaction as Interaction;
                if (temp != null)
                {
                    undoabletask = new InteractionUndoRedoAction(temp, InterationActionType.ChangeInputs)
                    {
                        WorkflowAssociation = this.Workflow?.Association,
                        Activity = this
                    };
                }
            }

            // determine whether the fulfillment inputs are different
            if (FulfillmentInputs.Count != selectedfulfillmentInputs.Count)
            {
                wasChanged = true;
            }
            else
            {
                foreach (FulfillmentInput fI in _fulfillmentInputs)
                {
                    FulfillmentInput selected = selectedfulfillmentInputs
                        .Where(fS => fS.InputFulfillmentActivity == fI.InputFulfillmentActivity)
                        .FirstOrDefault();
                    if (selected == null)
                    {
                        wasChanged = true;
                        break;
                    }
                    else if (fI.InputFulfillmentStates.Count != selected.InputFulfillmentStates.Count)
                    {
                        wasChanged = true;
                        break;
                    }
                    else
                    {
                        // For example, an existing input with state Sent and sub-states [A,B],
                        // against a selection with Sent [A,C], has matching counts but B is
                        // missing, so it counts as changed.
                        foreach (FulfillmentStateItem iFS in fI.InputFulfillmentStates)
                        {
                            FulfillmentStateItem selectediFS = selected.InputFulfillmentStates
                                .Where(fS => fS.FulfillmentState.Name == iFS.FulfillmentState.Name)
                                .FirstOrDefault();
                            if (selectediFS == null)
                            {
                                wasChanged = true;
                                break;
                            }
                            else if (iFS.ContentSpecificSubStates.Count !=
                                selectediFS.ContentSpecificSubStates.Count)
                            {
                                wasChanged = true;
                                break;
                            }
                            else
                            {
                                foreach (String state in iFS.ContentSpecificSubStates)
                                {
                                    if (!selectediFS.ContentSpecificSubStates.Contains(state))
                                    {
                                        wasChanged = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Propagates an inner mismatch out of the outer loop. The inner break only
                        // leaves the state loop.
                        if (wasChanged)
                        {
                            break;
                        }
                    }
                }
            }
            if (wasChanged)
            {
                if (undoabletask != null)
                {
                    undoabletask.NewFulfillmentInputs = selectedfulfillmentInputs;
                    this.UndoRedoManager.AddAction(undoabletask);
                }
                // The collection is replaced through the setter and child activities are notified,
                // mirroring UpdateInputSamples.
                this.FulfillmentInputs = selectedfulfillmentInputs;
                if (IsPassInputActivity)
                {
                    RaiseChildOnDataInputRemoval();
                }
            }
        }

        /// <summary>
        /// The wave in which this Activity currently executes
        /// </summary>
        [SerializorProperty("w")]
        public Int32 Wave
        {
            get
            {
                return _Wave;
            }
            set
            {
                // Raises a change only when the wave differs. UpdateBeforeExecute goes through
                // here, while ExecutionInitialisation writes the field directly.
                if (_Wave != value)
                {
                    _Wave = value;
                    RaisePropertyChanged("Wave");
                }
            }
        }

        void _InputMeta_CollectionChanged(Object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or reset re-runs validation. Only added items are subscribed to, so
            // that a later edit inside a metadata filter re-raises InputMeta.
            ValidationStateChanged();
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (MetadataInput mData in e.NewItems)
                {
                    mData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(DataFlowInputBase_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Performs any work necessary before activity execution
        /// </summary>
        public override void ExecutionInitialisation(int currentWave)
        {
            base.ExecutionInitialisation(currentWave);
            // Base initialisation runs first, then the wave is set directly on the field, so no
            // Wave property change is raised at execution start.
            _Wave = currentWave;
        }

        /// <summary>
        /// Return the activity info for this activity
        /// </summary>
        protected override IActivityInfo GetActivityInfo(WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID)
        {
            // The info starts with no log, no results and not a child action. IsFulfillment comes
            // from the subclass's IsFulfillmentActivity.
            return new ActivityInfoInteraction
            {
                ActivityID = this.ID,
                Status = defaultStatus,
                Name = this.Name,
                IsInteractive = this.IsInteractive,
                WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                HasLog = false,
                HasResults = false,
                Type = this.SubTypeName,
                IsChildAction = false,
                IsFulfillment = this.IsFulfillmentActivity,
                AssemblyQualifiedName = this.GetType().AssemblyQualifiedName
            };
        }

        /// <summary>
        /// Returns whether or not this activity has dataflow inputs
        /// </summary>
        public override bool HasDataflowInputs
        {
            get
            {
                // True under a dataflow parent that either has a template, or has its own
                // non-upstream input source with an activity ID. Without a dataflow parent it is
                // always false.
                if (ParentDataflow != null)
                {
                    ActivityInputSource iSource = ParentDataflow.ActivityInput;
                    var sourceInputAct = iSource != null && iSource.ActivityInputSourceType != InputSourceType.UpstreamActivity
                        && iSource.InputActivityID.HasValue;
                    return ParentDataflow.DataflowTemplate != null || sourceInputAct;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns whether or not this activity has fulfillment inputs
        /// </summary>
        public override bool HasFulfillmentInputs
        {
            get
            {
                // Depends only on having a fulfillment parent. The fulfillment inputs themselves
                // may still be empty.
                if (ParentFulfillmentActivity != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns a collection of identified activity issues with this object,
        /// as opposed to validation issues that could be child object specific.
        /// </summary>
        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                // Starts from the base issues and appends. An empty or null name is reported as
                // "Unnamed activity".
                List<String> issues = base.ActivityOnlyValidationIssues;
                string name = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    name = "Unnamed activity";
                }
                Boolean usesUpstream = ActivityInput == null
                    || ActivityInput.ActivityInputSourceType == InputSourceType.UpstreamActivity;
                // Upstream inputs are checked against the parent container. A fulfillment parent
                // is checked first, so an activity with both parents is validated as fulfillment.
                if (usesUpstream
                    && HasFulfillmentInputs)
                {
                    if (FulfillmentInputs.Count == 0)
                    {
                        issues.Add(ValidationIssue.NoFulfillmentStateInputsHaveBeenConfiguredWithFormat(
                            name));
                    }
                    else
                    {
                        foreach (FulfillmentInput fInput in FulfillmentInputs)
                        {
                            // Inputs without a live fulfillment activity are not checked. Those
                            // with one must match one of the parent's fulfillment activities by
                            // Name. An OperationalTriggerActivity is also rejected when it does
                            // not write offer history.
                            if (fInput.InputFulfillmentActivity != null)
                            {
                                // need to ensure the selected input state exists
                                if (!ParentFulfillmentActivity.FulfillmentActvities
                                    .Where(fA => fInput.InputFulfillmentActivity.Name == fA.Name)
                                    .Any())
                                {
                                    issues.Add(ValidationIssue.InputDoesNotExistWithFormat(
                                        name,
                                        fInput.InputFulfillmentActivity.Name));
                                }
                                else if (fInput.InputFulfillmentActivity is OperationalTriggerActivity &&
                                    !(fInput.InputFulfillmentActivity as OperationalTriggerActivity).IsOfferHistoryEnabled)
                                {
                                    issues.Add(ValidationIssue.QueueActivityInputDoesNotWriteOfferHistoryDataWithFormat(
                                        name,
                                        fInput.InputFulfillmentActivity.Name));
                                }
                            }
                        }
                    }
                }
                else if (usesUpstream
                    && HasDataflowInputs)
                {
                    // Same effective dataflow resolution as OnParentDataflowSave, so
                    // ancestor-inherited outputs count as existing.
                    IDataFlowActivity dataflow = ParentDataflow;
                    if (dataflow.IsInheritingDataflowOutputsFromAncestor && dataflow.InheritDataflowOutputsActivity != null)
                    {
                        dataflow = dataflow.InheritDataflowOutputsActivity;
                    }
                    if (dataflow != null && dataflow.BlockOutputs != null)
                    {
                        foreach (DataflowInput input in InputSamples)
                        {
                            // A sample is valid if any output has the same SampleName, or the same
                            // non-empty OutputID. A sample is only reported when neither matches.
                            if (!dataflow.BlockOutputs.Where(
                                oPut => oPut.SampleName == input.InputName || oPut.OutputID != Guid.Empty && oPut.OutputID == input.InputID
                                ).Any())
                            {
                                issues.Add(ValidationIssue.InputDoesNotExistWithFormat(
                                    name,
                                    input.InputName));
                            }
                        }
                    }
                }

                // Checks for an explicitly chosen source, evaluated in addition to the upstream
                // checks above.
                if (ActivityInput != null && ActivityInput.ActivityInputSourceType != InputSourceType.UpstreamActivity)
                {
                    // Under a dataflow parent, an explicit source is only allowed when the
                    // activity inherits input through an export.
                    if (ParentDataflow != null && !ExportActivity.InheritsInputThroughExport(this))
                    {
                        issues.Add(
                            "Activity '" + name + "' takes its input from its upstream audience, so an input source cannot be used here. Open the activity's configuration to reset it to the upstream activity.");
                    }
                    else if (!ActivityInput.InputActivityID.HasValue
                        || ActivityInput.InputActivityID.Value == Guid.Empty)
                    {
                        issues.Add(
                            "An input source activity has not been selected for activity '" + name + "'.");
                    }
                    else if (ActivityInput.InputActivityID.Value == this.ID)
                    {
                        issues.Add(
                            "Activity '" + name + "' cannot use itself as an input source.");
                    }
                    else
                    {
                        InteractionWorkflow sourceWorkflow = Workflow;
                        // A SameInteraction source with an association ID is looked up in that
                        // workflow. Without an association ID, this activity's own workflow is
                        // used.
                        if (ActivityInput.ActivityInputSourceType == InputSourceType.SameInteraction)
                        {
                            if (ActivityInput.InputWorkflowAssociationID.HasValue)
                            {
                                var linkAssoc = Interaction?.GetWorkflowAssociation(ActivityInput.InputWorkflowAssociationID.Value);
                                if (linkAssoc == null)
                                {
                                    issues.Add(
                                        "The input source workflow for activity '" + name + "' no longer exists in this interaction.");
                                    // With the workflow gone, only the workflow issue is reported.
                                    // linkActivity stays null, so the missing-activity check is
                                    // skipped and the offer history check sees null and passes.
                                    sourceWorkflow = null;
                                }
                                else
                                {
                                    sourceWorkflow = linkAssoc.Workflow;
                                }
                            }
                        }
                        IInteractionActivity linkActivity = sourceWorkflow?.GetActivity(ActivityInput.InputActivityID.Value);
                        if (sourceWorkflow != null && linkActivity == null)
                        {
                            // When the direct lookup fails, ResolveInputSourceActivity gets a
                            // second chance before the source is reported missing.
                            linkActivity = ResolveInputSourceActivity();
                        }
                        if (sourceWorkflow != null && linkActivity == null)
                        {
                            issues.Add(
                                "The input source activity selected for activity '" + name + "' no longer exists in this interaction.");
                        }
                        else
                        {
                            // Delay sources are judged by what they lead to. A source that does
                            // not produce offer history has nothing to feed, and a declared
                            // Fulfillment source also needs at least one fulfillment input.
                            IInteractionActivity noOfferHistorySource = ResolveNoOfferHistorySource(linkActivity);
                            if (noOfferHistorySource != null)
                            {
                                issues.Add(
                                    $"The input source '{noOfferHistorySource.Name}' for activity '{name}' does not write Offer History, so it has no output to supply. Choose a different input source.");
                            }
                            else if (ActivityInput.SourceInputType == DataflowInputType.Fulfillment)
                            {
                                if (FulfillmentInputs.Count == 0)
                                {
                                    issues.Add(ValidationIssue.NoFulfillmentStateInputsHaveBeenConfiguredWithFormat(
                                        name));
                                }
                            }
                        }
                    }
                }

                // Validate additional input sources (used by join activities with rejoin)
                if (AdditionalInputSources != null && AdditionalInputSources.Count > 0)
                {
                    // A non-interactive activity gets this issue, but its bindings are still
                    // validated individually below.
                    if (!IsInteractive)
                    {
                        issues.Add(
                            "Activity '" + name + "' has additional input sources, but only interactive activities support multiple inputs (rejoin).");
                    }
                    foreach (ActivityInputSourceBinding binding in AdditionalInputSources)
                    {
                        ActivityInputSource addIA = binding.Source;
                        // Each binding gets at most one issue from the early checks: no source,
                        // self-reference, missing workflow or activity, Delay, or no offer
                        // history. Reaching the next stage requires passing all of them.
                        if (addIA == null || !addIA.InputActivityID.HasValue
                            || addIA.InputActivityID.Value == Guid.Empty)
                        {
                            issues.Add(
                                "An additional input source for activity '" + name + "' has no source activity selected.");
                            continue;
                        }
                        if (addIA.InputActivityID.Value == this.ID)
                        {
                            issues.Add(
                                "Activity '" + name + "' cannot use itself as an input source.");
                            continue;
                        }
                        InteractionWorkflow addSourceWorkflow = Workflow;
                        if (addIA.ActivityInputSourceType == InputSourceType.SameInteraction)
                        {
                            if (addIA.InputWorkflowAssociationID.HasValue)
                            {
                                var addLinkAssoc = Interaction?.GetWorkflowAssociation(addIA.InputWorkflowAssociationID.Value);
                                if (addLinkAssoc == null)
                                {
                                    issues.Add(
                                        "The input source workflow for an additional input of activity '" + name + "' no longer exists in this interaction.");
                                    addSourceWorkflow = null;
                                }
                                else
                                {
                                    addSourceWorkflow = addLinkAssoc.Workflow;
                                }
                            }
                        }
                        IInteractionActivity addLinkActivity = addSourceWorkflow?.GetActivity(addIA.InputActivityID.Value);
                        if (addSourceWorkflow != null && addLinkActivity == null)
                        {
                            issues.Add(
                                "An additional input source activity selected for activity '" + name + "' no longer exists in this interaction.");
                        }
                        else if (addLinkActivity is DelayActivity && addIA.ActivityInputSourceType == InputSourceType.SameInteraction)
                        {
                            issues.Add(
                                $"The additional input source '{addLinkActivity.Name}' for activity '{name}' is a Delay in another workflow, which is not supported. Select the activity that feeds that Delay instead, or use a Delay in this workflow if a wait is required.");
                        }
                        else
                        {
                            IInteractionActivity addNoOfferHistorySource = ResolveNoOfferHistorySource(addLinkActivity);
                            if (addNoOfferHistorySource != null)
                            {
                                issues.Add(
                                    $"The additional input source '{addNoOfferHistorySource.Name}' for activity '{name}' does not write Offer History, so it has no output to supply. Choose a different source or remove it.");
                            }
                            else
                            {
                                // - If primary uses an Audience, additional sources must also
                                //   be Audiences, unless the source is downstream of this activity
                                if (addLinkActivity != null
                                    && InputType == DataflowInputType.Dataflow)
                                {
                                    if (addIA.SourceInputType == DataflowInputType.Fulfillment
                                        || addIA.SourceInputType == DataflowInputType.ListenerFulfillment)
                                    {
                                        if (!IsSourceDownstreamOfThis(addLinkActivity))
                                        {
                                            issues.Add(
                                                $"The additional input source '{addLinkActivity.Name}' for activity '{name}' selects fulfilment outputs, but this activity's input source is an audience. Please ensure only the same type of input sources are used.");
                                            continue;
                                        }
                                    }
                                }

                                // - Fulfillment inputs looping back into this activity
                                //   require TargetContactsMoreThanOnce to be enabled
                                if (addLinkActivity != null
                                    && InputType == DataflowInputType.Dataflow)
                                {
                                    if (addIA.SourceInputType == DataflowInputType.Fulfillment
                                        || addIA.SourceInputType == DataflowInputType.ListenerFulfillment)
                                    {
                                        InteractiveDataflowActivity thisAsInteractive
                                            = this as InteractiveDataflowActivity;
                                        if (thisAsInteractive == null
                                            || !thisAsInteractive.TargetContactsMoreThanOnce)
                                        {
                                            issues.Add(
                                                $"The additional input source '{addLinkActivity.Name}' for activity '{name}' loops contacts back into this activity, which requires 'Target contacts more than once'. Enable it to allow re-targeting.");
                                            continue;
                                        }
                                    }
                                }

                                // Only plain Fulfillment needs state selections on the binding. A
                                // ListenerFulfillment binding with no fulfillment inputs is not
                                // reported.
                                if (addIA.SourceInputType == DataflowInputType.Fulfillment
                                    && binding.FulfillmentInputs.Count == 0)
                                {
                                    issues.Add(ValidationIssue
                                        .NoFulfillmentStateInputsHaveBeenConfiguredWithFormat(
                                        name));
                                }
                            }
                        }
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Resolves through any delays, and returns the resulting source activity if it doesn't
        /// write Offer History. Returns null when it does, so validation passes. Used so an audience
        /// or input source over/from a Delay is judged by what the Delay leads to, not by the Delay.
        /// </summary>
        private static IInteractionActivity ResolveNoOfferHistorySource(IInteractionActivity sourceActivity)
        {
            // A Delay source is followed through to the activity it resolves to. The result is
            // returned only when it is an ActionActivityBase that does not produce offer history.
            // Null input, or any other type, gives null.
            IInteractionActivity source = sourceActivity is DelayActivity
                ? DelayActivity.ResolveThroughDelays(sourceActivity, out _)
                : sourceActivity;
            if (source is ActionActivityBase actionSource
                && !actionSource.ProducesOfferHistory)
            {
                return actionSource;
            }
            return null;
        }

        /// <summary>
        /// Walks the activity's parent chain, looking for this activity. Used to check an
        /// activity is downstream of this one (the activity's parent tree might be quite long).
        /// </summary>
        private Boolean IsSourceDownstreamOfThis(IInteractionActivity sourceActivity)
        {
            // The walk starts at the source's parent, not the source itself, and compares by ID.
            // It returns true only if this activity appears somewhere above the source in its
            // parent chain.
            IInteractionActivity parent = sourceActivity != null
                ? sourceActivity.ParentActivity
                : null;
            while (parent != null)
            {
                if (parent.ID == ID)
                {
                    return true;
                }
                parent = parent.ParentActivity;
            }
            return false;
        }

        /// <summary>
        /// Update the activity before execution.
        /// </summary>
        public override void UpdateBeforeExecute(Dictionary<string, object> updateParameters)
        {
            //look for the current wave
            if (updateParameters.ContainsKey("Wave"))
            {
                // The "Wave" entry must be a boxed int, because unboxing any other type throws. It
                // goes through the setter, so a change is raised before base processing.
                Wave = (int)updateParameters["Wave"];
            }
            base.UpdateBeforeExecute(updateParameters);
        }

        void DataFlowInputBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised when any subscribed metadata filter changes a property, so bindings on
            // InputMeta refresh.
            RaisePropertyChanged("InputMeta");
        }

        /// <summary>
        /// Performs any work when the data input to the activity is removed
        /// </summary>
        public override void OnDataInputRemoval()
        {
            // The condition is evaluated before anything is cleared. Base removal handling only
            // runs when a pass-input dataflow activity already has no samples, or a fulfillment
            // activity already has no fulfillment inputs.
            if ((this.IsPassInputActivity
                && this.HasDataflowInputs && !this.InputSamples.Any())
                || (this.HasFulfillmentInputs && !this.FulfillmentInputs.Any()))
            {
                base.OnDataInputRemoval();
            }
            // All three input collections are cleared regardless of the condition. Each clear
            // raises its collection handler.
            InputMeta.Clear();
            InputSamples.Clear();
            FulfillmentInputs.Clear();
        }

        /// <summary>
        /// Performs any work when the parent audience graph event changes
        /// </summary>
        public override void OnParentAudienceChanged()
        {
            // Same condition as OnDataInputRemoval, but only the metadata filters are cleared. The
            // samples and fulfillment inputs survive a parent audience change.
            if ((this.IsPassInputActivity
                && this.HasDataflowInputs && !this.InputSamples.Any())
                || (this.HasFulfillmentInputs && !this.FulfillmentInputs.Any()))
            {
                base.OnParentAudienceChanged();
            }
            InputMeta.Clear();
        }

        /// <summary>
        /// Return the "base" XML to be saved from this activity
        /// </summary>
        protected override XElement GetBaseXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects, out bool canContinue)
        {
            try
            {
                // canContinue must be assigned before the base call because it is an out
                // parameter. The base then decides it, and when it says stop, its element is
                // returned without the dataflow parameters.
                canContinue = true;
                XElement elemRoot = base.GetBaseXML(param, SharedObjects, out canContinue);
                if (canContinue == false)
                {
                    return elemRoot;
                }

                // InputType is derived at save time and written with the samples and metadata, so
                // the saved value reflects the parent context and source as they are at that
                // moment.
                DataflowParameters parameters = new DataflowParameters
                {
                    InputType = InputType,
                    InputSamples = InputSamples,
                    InputMeta = InputMeta
                };
                parameters.SerializeParameters(elemRoot);

                return elemRoot;
            }
            catch (global::System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Load the XML into this object
        /// </summary>
        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                base.LoadXML(elemRoot, param, SharedObjects);
                DataflowParameters parameters = new DataflowParameters(elemRoot);

                // The existing collections are cleared and refilled item by item rather than
                // replaced. This keeps their handlers, and the Add events subscribe each loaded
                // metadata filter to property changes.
                this.InputSamples.Clear();
                this.InputMeta.Clear();

                foreach (DataflowInput samp in parameters.InputSamples)
                {
                    this.InputSamples.Add(samp);
                }
                foreach (MetadataInput meta in parameters.InputMeta)
                {
                    this.InputMeta.Add(meta);
                }

            }
            catch (global::System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Populate reporting tables with this activity's information
        /// </summary>
        public override void PopulateReportingTables(rep_WorkflowAssociation repWflow, String operationalConnectionString)
        {
            // The activity row is created first, so the PopulateAdditionalReportingTables hook can
            // attach extra rows to it before the base runs.
            var repActivity = this.PopulateActivityReportingTable(repWflow);
            PopulateAdditionalReportingTables(repWflow, repActivity, operationalConnectionString);
            base.PopulateReportingTables(repWflow, operationalConnectionString);
        }

        /// <summary>
        /// Build summary results.
        /// </summary>
        /// <param name="summaryResults">The results object to populate based on the info in this object.</param>
        /// <param name="operationalConnectionString">The operational database connection string</param>
        public override void BuildSummaryResults(SummaryResults summaryResults, string operationalConnectionString)
        {
            // The result is added to the summary first and filled in afterwards. A failure partway
            // through still leaves a partially filled entry in the list.
            SummaryActivityResult activityResult = new SummaryActivityResult();
            activityResult.ActivityName = this.Name;
            activityResult.ActivityType = this.SubTypeName;
            summaryResults.ActivityResults.Add(activityResult);

            // A dataflow parent takes precedence. The fulfillment channel branch only runs when
            // there is no dataflow parent.
            if (this.ParentDataflow != null)
            {
                activityResult.ActivityInput = ParentDataflow.Name;
                if (this.HasDataflowInputs)
                {
                    activityResult.ActivityInputType = "Audience";
                    foreach (DataflowInput samp in InputSamples)
                    {
                        activityResult.ActivityInputs.Add(samp.InputName);
                    }
                    foreach (MetadataInput meta in InputMeta)
                    {
                        // Metadata filters become readable phrases. Region with [North] gives
                        // "Metadata Region equals North". With [North,South] it gives "Metadata
                        // Region is North or South". With no values it gives just "Metadata
                        // Region".
                        StringBuilder builder = new StringBuilder(128);
                        builder.Append(String.Format("Metadata {0}", meta.MetaName));
                        if (meta.Values.Count == 1)
                        {
                            builder.Append(String.Format(" equals {0}", meta.Values[0]));
                        }
                        else if (meta.Values.Count > 1)
                        {
                            builder.Append(String.Format(" is {0}", meta.Values[0]));
                            for (int i = 1; i < meta.Values.Count; i++)
                            {
                                builder.Append(String.Format(" or {0}", meta.Values[i]));
                            }
                        }
                        activityResult.ActivityInputs.Add(builder.ToString());
                    }
                }
                else if (ParentActivity is InteractiveDataflowActivity)
                {
                    activityResult.ActivityInputType = "Interactive activity";
                }
            }
            else if (this.HasFulfillmentInputs && ParentFulfillmentActivity != null)
            {
                String name = "";
                activityResult.ActivityInputType = "Fulfillment channel";
                // Fulfillment input names are joined with ", ". Each state with a FulfillmentState
                // adds its own "Activity: ... State: ..." line.
                foreach (FulfillmentInput fi in FulfillmentInputs)
                {
                    if (!String.IsNullOrEmpty(name))
                    {
                        name = String.Format("{0}, {1}", name, fi.SystemInputFulfillmentName);
                    }
                    else
                    {
                        name = fi.SystemInputFulfillmentName;
                    }
                    foreach (FulfillmentStateItem item in fi.InputFulfillmentStates)
                    {
                        if (item.FulfillmentState != null)
                        {
                            activityResult.ActivityInputs.Add(String.Format("Activity: {0}  State: {1}",
                                fi.SystemInputFulfillmentName,
                                item.FulfillmentState.Name));
                        }
                    }
                }
                activityResult.ActivityInput = name;
            }

            IProcessInstance procInstance = null;
            // Looks up this activity's own operational dataflow record first. An action activity
            // under a dataflow falls back to its parent dataflow's record.
            op_DataWorkflow dataflow = WorkflowHelper.GetDataflow(operationalConnectionString, summaryResults.WorkflowAssociationInstanceID, this.ID, true);
            if (dataflow == null && ParentDataflow != null && this is IActionActivity)
            {
                dataflow = WorkflowHelper.GetDataflow(operationalConnectionString, summaryResults.WorkflowAssociationInstanceID, ParentDataflow.ID, true);
            }
            if (dataflow != null)
            {
                DataflowStatusSummary summary = WorkflowHelper.GetDataFlowStatusSummary(dataflow, true);
                activityResult.DateStarted = summary.Initialised;
                activityResult.DateCompleted = summary.LastEvent;
                activityResult.TotalCount = summary.ResultsCount;
                procInstance = PelneRex.Resonance.Process.WorkflowInteraction.WorkflowHelper.GetProcessInstance(dataflow);
            }
            // The subclass-specific results are only built when the record yields a dataflow
            // process instance. Otherwise only the dates and counts set above are reported.
            if (procInstance != null
                && procInstance is IProcessInstanceDataflow)
            {
                this.BuildSummaryActivityResults(procInstance as IProcessInstanceDataflow, summaryResults, operationalConnectionString, activityResult);
            }
            base.BuildSummaryResults(summaryResults, operationalConnectionString);
        }

        /// <summary>
        /// Populate the activity reporting table
        /// </summary>
        protected rep_WorkflowActivity PopulateActivityReportingTable(rep_WorkflowAssociation repWflow)
        {
            // Start and completion are both stamped with the local time of population, not with
            // execution times.
            rep_WorkflowActivity repActivity = new rep_WorkflowActivity
            {
                ActivityID = this.ID,
                ActivityName = this.Name,
                ActivityType = this.SubTypeName,
                ObjectName = this.ReportObjectName,
                ObjectDescription = this.ReportObjectDescription,
                WorkflowAssociationInstanceID = repWflow.WorkflowAssociationInstanceID,
                DateStarted = DateTime.Now,
                DateCompleted = DateTime.Now,
            };
            if (HasDataflowInputs)
            {
                repActivity.ParentActivityID = this.ParentDataflow.ID;
                // One output filter row is written per selected sample. A failure on one row is
                // logged and the loop continues with the next.
                foreach (DataflowInput di in this.InputSamples)
                {
                    try
                    {
                        rep_ParentOutputFilterLookup PofilterLookup = new rep_ParentOutputFilterLookup
                        {
                            ActivityID = this.ID,
                            ParentActivityID = this.ParentDataflow.ID,
                            ParentOutputName = di.InputName,
                            WorkflowAssociationInstanceID = repWflow.WorkflowAssociationInstanceID,
                        };
                        repActivity.ParentOutputFilterLookups.Add(PofilterLookup);
                    }
                    catch (global::System.Exception ex)
                    {
                        LoggerHelper.Log("Error populating output filter reporting tables",
                            TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
                foreach (MetadataInput met in this.InputMeta)
                {
                    // One metadata filter row is written per (filter, value) pair. For example,
                    // Region with [North,South] produces two rows.
                    foreach (String value in met.Values)
                    {
                        try
                        {
                            rep_ParentMetadataFilterLookup PmfilterLookup = new rep_ParentMetadataFilterLookup
                            {
                                ActivityID = this.ID,
                                ParentActivityID = this.ParentDataflow.ID,
                                ParentMetaField = met.MetaName,
                                ParentMetaValue = value,
                                WorkflowAssociationInstanceID = repWflow.WorkflowAssociationInstanceID,
                            };
                            repActivity.ParentMetadataFilterLookups.Add(PmfilterLookup);
                        }
                        catch (global::System.Exception ex)
                        {
                            LoggerHelper.Log("Error populating metadata filter reporting tables",
                                TraceEventType.Error, "Business Error");
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }
            }
            else if (this.ParentFulfillmentActivity != null)
            {
                // Fulfillment-based activities link to their fulfillment parent but add no filter
                // rows.
                repActivity.ParentActivityID = this.ParentFulfillmentActivity.ID;
            }
            repWflow.WorkflowActivities.Add(repActivity);
            return repActivity;
        }

        /// <summary>
        /// Sets the offer context property on this object to the specified value.
        /// Implementers can set this to use further downstream, such as communication activities.
        /// </summary>
        public override void SetOfferContext(OfferContext context, List<IInteractionActivity> activities)
        {
            try
            {
                // With fulfillment inputs, the context is pushed through each input rather than
                // through the base. The shared activities list records visited activities so that
                // a loop back to this activity stops instead of recursing.
                if (FulfillmentInputs != null && FulfillmentInputs.Count > 0)
                {
                    if (activities.Contains(this))
                    {
                        return; // no need to check from this wave again
                    }
                    activities.Add(this);
                    foreach (FulfillmentInput input in FulfillmentInputs)
                    {
                        input.SetOfferContext(context, activities);
                    }
                }
                else
                {
                    base.SetOfferContext(context, activities);
                }
            }
            catch (global::System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Populate additional reporting tables in a workflow
        /// </summary>
        protected virtual void PopulateAdditionalReportingTables(rep_WorkflowAssociation repWflow,
            rep_WorkflowActivity repActivity, String operationalConnectionString)
        {
        }

        /// <summary>
        /// Update this object from cloud settings.
        /// Called before persistance
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            try
            {
                // Base update runs first. The channel, web analytics and fulfillment state flow
                // collections are then fetched by type and handed to each fulfillment input.
                base.UpdateFromSessionObjects(cloud);
                Channels.Channels channels = (Channels.Channels)cloud.GetSerializationCollection(typeof(Channels.Channels));
                WebAnalyticsAdaptors adaptors = (WebAnalyticsAdaptors)cloud.GetSerializationCollection(typeof(WebAnalyticsAdaptors));
                FulfillmentStateFlows flowstates = (FulfillmentStateFlows)cloud.GetSerializationCollection(typeof(FulfillmentStateFlows));
                if (HasFulfillmentInputs)
                {
                    foreach (FulfillmentInput input in FulfillmentInputs)
                    {
                        input.UpdateFromSessionObjects(cloud, channels, flowstates, adaptors);
                    }
                }
                // Refreshes sample names from the current block outputs, so that the state
                // persisted next carries up-to-date audience output names.
                OnParentDataflowSave();
            }
            catch (global::System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
