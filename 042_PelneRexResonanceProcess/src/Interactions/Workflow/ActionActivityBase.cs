/*
 * Turns a subclass's BuildActions list into a ProcessInteractionAction and wraps it in an
 * ActionCommandObject, working out which activity and workflow association feed this activity.
 * Control group handling depends on the parent DataflowTemplate. When control groups are enabled
 * and a global method is set, input samples get extra columns named with a suffix, and a pseudo
 * "Control Group" action can be placed at the front of an action list. Parameters, Process, the
 * reporting methods and the summary results each call BuildActions again. Metadata overrides sit
 * on top of the audience definition's default metadata, and changes to them update edit and
 * validation state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Execution;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Validation;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Process.WorkflowInteraction;
using System.Data.Common;
using System.Data;
using Newtonsoft.Json;
using PelneRex.Resonance.Parameter;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public abstract class ActionActivityBase : DataflowInputsBase, IActionActivity
    {
        /// <summary>
        /// Label that IsGlobalControlGroupRow compares against; AppendGlobalControlGroupActions
        /// also gives it as the Name of the pseudo-action it inserts, so rows from that action can
        /// be recognised by name.
        /// </summary>
        public const string GlobalControlGroupActionName = "Control Group";

        /// <summary>
        /// Returns false for a null label; otherwise the match ignores case, so "control group" and
        /// "CONTROL GROUP" both count.
        /// </summary>
        public static bool IsGlobalControlGroupRow(string label)
        {
            return label != null && label.Equals(GlobalControlGroupActionName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// UIChildActivities starts as an empty list, so AddActivity can call Contains and Add
        /// without a null check. MetadataOverides is assigned through its property, so the setter
        /// hooks the change events and sets up undo/redo on the new collection.
        /// </summary>
        protected ActionActivityBase() : base()
        {
            this.UIChildActivities = new List<Guid>();
            this.MetadataOverides = new MetaItems();
        }

        /// <summary>
        /// Each subclass supplies its actions here; every caller in this class works on a fresh
        /// call rather than a stored list.
        /// </summary>
        public abstract List<IActionDataflow> BuildActions();
        public abstract List<IFulfillmentActivity> FulfillmentActvities { get; }

        /// <summary>
        /// Activities that do not produce offer history rows should override this to return false.
        /// </summary>
        public virtual bool ProducesOfferHistory => true;

        /// <summary>
        /// Adds a control group output column for each named sample in the provided list,
        /// unless control groups are disabled or not used by the dataflow.
        /// </summary>
        protected System.Collections.ObjectModel.ObservableCollection<DataflowInput> ExpandWithControlGroupOutputs(System.Collections.ObjectModel.ObservableCollection<DataflowInput> originals)
        {
            // A null or empty collection is returned as the same instance, not a copy.
            if (originals == null || originals.Count == 0)
            {
                return originals;
            }

            // Any of these returns originals unchanged: the template is missing or not a
            // DataflowTemplate, DisableControlGroups is set, there is no output definition, or the
            // global method is None.
            var dataflowTemplate = this.ParentDataflowTemplate as DataflowTemplate;
            if (dataflowTemplate == null || dataflowTemplate.DisableControlGroups)
            {
                return originals;
            }

            var dftDefn = dataflowTemplate.OutputDefinition;
            if (dftDefn == null || dftDefn.GlobalControlGroupMethod == eControlGroupMethod.None)
            {
                return originals;
            }

            // A null or empty suffix falls back to "_CTRL"; for example, a sample named "Gold"
            // gets a control column "Gold_CTRL".
            var suffix = string.IsNullOrEmpty(dftDefn.ControlGroupSuffix)
                ? "_CTRL"
                : dftDefn.ControlGroupSuffix;

            var expanded = new System.Collections.ObjectModel.ObservableCollection<DataflowInput>();
            // Names compare without regard to case. The set is filled with every original name
            // first, so a control name that equals an existing input name is not added a second
            // time.
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // The first pass copies the originals in order, so every control column comes after
            // all of them.
            foreach (var original in originals)
            {
                expanded.Add(original);
                if (!string.IsNullOrEmpty(original.InputName))
                {
                    seen.Add(original.InputName);
                }
            }

            // Adds one control column per named input whose control name is new. Example with
            // suffix "_CTRL" and inputs "A", "a", "A_CTRL": seen holds A and A_CTRL. "A" gives
            // A_CTRL, already seen, so it is skipped. "a" gives a_CTRL, which matches A_CTRL
            // ignoring case, so it is skipped. "A_CTRL" gives A_CTRL_CTRL, which is added. Inputs
            // with an empty name get no control column.
            foreach (var original in originals)
            {
                if (!string.IsNullOrEmpty(original.InputName))
                {
                    var ctrlName = original.InputName + suffix;
                    if (seen.Add(ctrlName))
                    {
                        // The new column carries only its name; all its other DataflowInput
                        // properties keep their defaults.
                        expanded.Add(new DataflowInput { InputName = ctrlName });
                    }
                }
            }

            return expanded;
        }

        /// <summary>
        /// Inserts a 'Control Group' action row at position 0 in the provided action list
        /// when the dataflow has a non-DoNotUse control group method. The pseudo-action carries
        /// control group output columns derived from the activity's input samples or the
        /// dataflow's process outputs.
        /// </summary>
        protected void AppendGlobalControlGroupActions(List<IActionDataflow> actions)
        {
            // Uses the same gating conditions and suffix rule as ExpandWithControlGroupOutputs.
            var dataflowTemplate = this.ParentDataflowTemplate as DataflowTemplate;
            if (dataflowTemplate == null || dataflowTemplate.DisableControlGroups)
            {
                return;
            }

            var dftDefn = dataflowTemplate.OutputDefinition;
            if (dftDefn == null || dftDefn.GlobalControlGroupMethod == eControlGroupMethod.None)
            {
                return;
            }

            var suffix = string.IsNullOrEmpty(dftDefn.ControlGroupSuffix)
                ? "_CTRL"
                : dftDefn.ControlGroupSuffix;

            // Unlike ExpandWithControlGroupOutputs, this collection holds only the control column
            // names, not the originals.
            var ctrlInputs = new System.Collections.ObjectModel.ObservableCollection<DataflowInput>();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Use InputSamples (the raw, user-managed sample list) as the primary source for
            // control group output column names.
            if (InputSamples.Count > 0)
            {
                // Samples without a name are skipped. Names that collide once the suffix is added,
                // ignoring case, give a single column.
                foreach (var sample in InputSamples)
                {
                    if (!string.IsNullOrEmpty(sample.InputName))
                    {
                        var ctrlName = sample.InputName + suffix;
                        if (seen.Add(ctrlName))
                        {
                            ctrlInputs.Add(new DataflowInput { InputName = ctrlName });
                        }
                    }
                }
            }
            else if (InputMeta.Count == 0 && ParentDataflow != null)
            {
                // When InputMeta is empty, fall back to the dataflow's process outputs as the sample source.
                foreach (var output in ParentDataflowTemplate.ProcessOutputs)
                {
                    // Process outputs with an empty SampleName are skipped. When InputSamples is
                    // empty but InputMeta has entries, neither branch runs, so the check below
                    // returns without adding an action.
                    if (!string.IsNullOrEmpty(output.SampleName))
                    {
                        var ctrlName = output.SampleName + suffix;
                        if (seen.Add(ctrlName))
                        {
                            ctrlInputs.Add(new DataflowInput { InputName = ctrlName });
                        }
                    }
                }
            }

            // With no names to build control columns from, the action list is left untouched.
            if (ctrlInputs.Count == 0)
            {
                return;
            }

            // Use any non-control-group channel to populate the OfferName column value.
            var offerChannelAction = actions.OfType<ActionChannelExecution>()
                .FirstOrDefault(a => !(a.Channel is ChannelControl));

            // The system control channel does not call an external service.
            // InitializeFulfillmentStates runs once its properties are set and before the channel
            // is attached to the action.
            var ctrlChannel = new ChannelControl
            {
                Name = "Control",
                CallExternalService = false,
                ID = ChannelControl.SystemChannelID,
            };
            ctrlChannel.InitializeFulfillmentStates();

            // Takes the offer name and ID from the first action whose channel is not a control
            // channel. If there is no such action, the name is "NA" and OfferID keeps its default.
            // If that action has an empty OfferName, the name is also "NA" but its OfferID is
            // still copied.
            var ctrlAction = new ActionChannelExecution
            {
                Channel = ctrlChannel,
                Name = GlobalControlGroupActionName,
                ActivityName = this.Name,
                ActivityID = this.ID,
                OfferName = offerChannelAction != null && !string.IsNullOrEmpty(offerChannelAction.OfferName)
                    ? offerChannelAction.OfferName
                    : "NA",
                IgnoreExecutionWindow = true,
                IsGlobalControlGroup = true,
                InputSamples = ctrlInputs,
            };

            if (offerChannelAction != null)
            {
                ctrlAction.OfferID = offerChannelAction.OfferID;
            }

            // Inserted at index 0, so the pseudo-action comes before every action the caller
            // passed in.
            actions.Insert(0, ctrlAction);
        }

        public override ParameterList<IParameter> Parameters
        {
            get
            {
                // Starts from the base list and adds the parameters of each non-null action.
                // BuildActions runs on every read of this property.
                ParameterList<IParameter> parms = base.Parameters;

                foreach (var a in BuildActions())
                {
                    if (a != null) parms.AddRange(a.Parameters, true);
                }

                return parms;
            }
        }

        /// <summary>
        /// Virtual; subclasses override it to report that they cannot be paused.
        /// </summary>
        public virtual bool CanPause
        {
            get
            {
                return true;
            }
        }

        public virtual bool CanStop
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// When this is false, an activity with no dataflow input, no fulfillment input and no
        /// interactive dataflow parent gets a validation issue, and Process leaves HasNoInputs
        /// false.
        /// </summary>
        public virtual bool SupportsNoInputs
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// IDs of action activities that AddActivity recorded under an interactive pass-input
        /// activity. PerformPostCopyIDReferenceUpdate remaps them after a copy. The list is
        /// serialized under the key "uCA".
        /// </summary>
        private List<Guid> _uiChildActivities;
        [SerializorProperty("uCA")]
        public List<Guid> UIChildActivities
        {
            get
            {
                return this._uiChildActivities;
            }
            set
            {
                // Compares references only. Assigning the same list instance raises no change, and
                // neither does changing the list in place, as AddActivity does.
                if (this._uiChildActivities == value)
                    return;
                this._uiChildActivities = value;
                this.RaisePropertyChanged("UIChildActivities");
            }
        }

        public override void PerformPostCopyIDReferenceUpdate(Dictionary<Guid, Guid> idLookup)
        {
            try
            {
                base.PerformPostCopyIDReferenceUpdate(idLookup);

                if (_uiChildActivities != null && _uiChildActivities.Count > 0)
                {
                    // Builds a new list in the same order. IDs found in idLookup are replaced by
                    // their mapped ID and the rest are kept, so [X, Y] with {X→X'} becomes [X',
                    // Y]. The field is assigned directly, so no property change is raised.
                    var newActivities = new List<Guid>();

                    foreach (var id in UIChildActivities)
                    {
                        if (idLookup.ContainsKey(id))
                        {
                            newActivities.Add(idLookup[id]);
                        }
                        else
                        {
                            newActivities.Add(id);
                        }
                    }

                    _uiChildActivities = newActivities;
                }
            }
            catch (Exception ex)
            {
                // Logs the error, then rethrows with the original stack trace; the same pattern is
                // used throughout this class.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void AddActivity(IInteractionActivity activity)
        {
            // All four conditions must hold: an interactive pass-input activity with a parent
            // dataflow receiving an action activity. Then the child's ID is recorded once and the
            // child goes to the parent dataflow as an embedded action. In every other case the
            // base behaviour runs.
            if (this.IsInteractive && this.IsPassInputActivity && activity is IActionActivity && this.ParentDataflow != null)
            {
                if (!this.UIChildActivities.Contains(activity.ID))
                    this.UIChildActivities.Add(activity.ID);

                this.ParentDataflow.AddEmbeddedActionActivity((IActionActivity)activity);
            }
            else
            {
                base.AddActivity(activity);
            }
        }

        protected List<IFulfillmentActivityContainer> GetParentChainedFulfilmentActivities()
        {
            try
            {
                var act = new List<IFulfillmentActivityContainer>();
                // Passing true means the direct parent is added to the list only when it is
                // reached through an input workflow; containers found that way continue the walk
                // with false.
                BuildParentChainedFulfilmentActivities(act, true); // Build activities chained starting with the (current) parent containter
                return act;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Walks up the chain, appending ancestor fulfillment containers to the caller's list in
        /// the order they are found. An input reached through more than one path is appended each
        /// time.
        /// </summary>
        public virtual void BuildParentChainedFulfilmentActivities(List<IFulfillmentActivityContainer> activities, bool inputWorkflowsOnly)
        {
            try
            {
                var parent = ParentFulfillmentActivity;
                if (parent != null)
                {
                    // If the workflow or FulfillmentInputs is null, the else branch runs, so a
                    // WorkflowFulfillmentActivity is then treated as an ordinary parent.
                    if (parent is WorkflowFulfillmentActivity fulfilment && fulfilment.Workflow != null && FulfillmentInputs != null)
                    {
                        // Go through fulfillment containers in an Input Workflow
                        foreach (var input in FulfillmentInputs)
                        {
                            // Each input is looked up by ActualActivityID in the parent's
                            // workflow. Inputs that are not found, or that are not containers, are
                            // skipped without error.
                            var act = fulfilment.Workflow.GetActivity(input.InputFulfillmentActivity.ActualActivityID);
                            if (act != null)
                            {
                                if (act is IFulfillmentActivityContainer container)
                                {
                                    activities.Add(container);
                                    container.BuildParentChainedFulfilmentActivities(activities, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Actual parent
                        if (!inputWorkflowsOnly)
                            activities.Add(parent);

                        // Go through fulfillment containers
                        parent.BuildParentChainedFulfilmentActivities(activities, inputWorkflowsOnly);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public ProcessInteractionAction Process
        {
            get
            {
                // Builds a new ProcessInteractionAction on each read. The samples are the resolved
                // input samples plus any control group columns.
                var processSamples = ExpandWithControlGroupOutputs(GetResolvedInputSamples());
                ProcessInteractionAction proc = new ProcessInteractionAction()
                {
                    Name = Name,
                    InputType = InputType,
                    InputSamples = processSamples,
                    InputMeta = InputMeta,
                    FulfillmentInputs = FulfillmentInputs,
                    ActivityType = SubTypeName,
                    HasNoInputs = false,
                    AreParametersDeserialized = false,
                    InputSource = ActivityInput
                };

                // HasNoInputs becomes true only when all of these hold: there is no usable
                // activity input (none, source type None, or no input ID), there are no dataflow
                // or fulfillment inputs, there is no interactive dataflow parent, and
                // SupportsNoInputs is true.
                if (ActivityInput == null || ActivityInput.ActivityInputSourceType == InputSourceType.None || ActivityInput.InputActivityID.HasValue == false)
                {
                    if (!HasDataflowInputs && !HasFulfillmentInputs && !(ParentActivity != null && ParentActivity is InteractiveDataflowActivity))
                    {
                        if (SupportsNoInputs)
                        {
                            proc.HasNoInputs = true;
                        }
                    }
                }

                // Configure the OfferContexts.
                var offerContext = new OfferContext();
                // One OfferContext and one visited list are shared by every SetOfferContext call
                // in this read. They are filled from the fulfillment inputs when there are any,
                // otherwise from the parent activity; with neither, the context stays as
                // constructed.
                var processedActivities = new List<IInteractionActivity>();
                if (FulfillmentInputs != null && FulfillmentInputs.Count > 0)
                {
                    foreach (var fulfilment in FulfillmentInputs)
                    {
                        fulfilment.SetOfferContext(offerContext, processedActivities);
                    }
                }
                else if (ParentActivity != null)
                {
                    ParentActivity.SetOfferContext(offerContext, processedActivities);
                }

                // Add the actions.
                foreach (IActionDataflow act in BuildActions())
                {
                    // Only channel executions receive the offer context and this activity's
                    // MetadataOverides. They all get the same context object, and the overrides
                    // are assigned as a reference. Other action kinds are added unchanged.
                    if (act is ActionChannelExecution execution)
                    {
                        execution.ExecutionContext = offerContext;
                        execution.MetadataOverides = MetadataOverides;
                    }

                    proc.AddAction(act);
                }

                return proc;
            }
        }

        public override bool IsValidEndActivity
        {
            get
            {
                return true;
            }
        }

        protected override XNamespace DefaultNamespace
        {
            get
            {
                return InteractionWorkflow.InteractiveLibraryNamespace;
            }
        }

        protected override string NodeName
        {
            get
            {
                return "InvokeActionActivity";
            }
        }

        public override ICommandObject GetCommandObject()
        {
            try
            {
                // The alert text builders and the trigger type come from the workflow's
                // association; they stay null when the workflow, the association or the trigger is
                // missing.
                var ava = new ActionCommandObject()
                {
                    ID = CommandID,
                    Name = Name,
                    ActivityID = ID,
                    DatabaseID = DatabaseID,
                    TerminateOnError = TerminateOnError,
                    AlertSubjectTextBuilder = Workflow?.Association?.AlertSubjectTextBuilder,
                    AlertDescriptionTextBuilder = Workflow?.Association?.AlertDescriptionTextBuilder,
                    TriggerType = Workflow?.Association?.Trigger?.SubTypeName,
                };

                // The parent is chosen in this order: an explicit activity input with an ID, then
                // dataflow inputs, then fulfillment inputs, and otherwise empty GUIDs.
                if (ActivityInput != null && ActivityInput.ActivityInputSourceType != InputSourceType.None && ActivityInput.InputActivityID.HasValue)
                {
                    ava.ParentActivityID = ActivityInput.InputActivityID.Value;

                    // The input's recorded association ID is used only for a SameInteraction
                    // source that has one. Otherwise this activity's own workflow association is
                    // used, or Guid.Empty when there is none.
                    if (ActivityInput.ActivityInputSourceType != InputSourceType.SameInteraction || ActivityInput.InputWorkflowAssociationID.HasValue == false)
                    {
                        if (Workflow != null && Workflow.Association != null)
                        {
                            ava.ParentWorkflowAssociationID = Workflow.Association.ID;
                        }
                        else
                        {
                            ava.ParentWorkflowAssociationID = Guid.Empty;
                        }
                    }
                    else
                    {
                        ava.ParentWorkflowAssociationID = ActivityInput.InputWorkflowAssociationID.Value;
                    }
                }
                else if (HasDataflowInputs)
                {
                    // ParentDataflow is read without a null check here, so the code relies on
                    // HasDataflowInputs being true only when a parent dataflow exists.
                    ava.ParentActivityID = ParentDataflow.ID;

                    if (ParentDataflow.Workflow != null && ParentDataflow.Workflow.Association != null)
                    {
                        ava.ParentWorkflowAssociationID = ParentDataflow.Workflow.Association.ID;
                    }
                    else
                    {
                        ava.ParentWorkflowAssociationID = Guid.Empty;
                    }
                }
                else if (HasFulfillmentInputs)
                {
                    // Likewise, ParentFulfillmentActivity is read directly whenever
                    // HasFulfillmentInputs is true.
                    ava.ParentActivityID = ParentFulfillmentActivity.ID;

                    if (ParentFulfillmentActivity.Workflow != null && ParentFulfillmentActivity.Workflow.Association != null)
                    {
                        ava.ParentWorkflowAssociationID = ParentFulfillmentActivity.Workflow.Association.ID;
                    }
                    else
                    {
                        ava.ParentWorkflowAssociationID = Guid.Empty;
                    }
                }
                else
                {
                    ava.ParentActivityID = Guid.Empty;
                    ava.ParentWorkflowAssociationID = Guid.Empty;
                }

                // Any at the time of copy config gets sent along.
                if (this.Workflow?.Association?.AutoReplayOptions != null)
                {
                    ava.AutoReplayOptions = this.Workflow.Association.AutoReplayOptions;
                }

                // Reading Process calls BuildActions and fills a new offer context, so each
                // command object gets a freshly assembled process.
                ava.Process = this.Process;
                return ava;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override void PopulateAdditionalReportingTables(
            rep_WorkflowAssociation repWflow,
            rep_WorkflowActivity repActivity,
            string operationalConnectionString)
        {
            base.PopulateAdditionalReportingTables(repWflow, repActivity, operationalConnectionString);

            // The operational context lasts only for this call. The process instance is found by
            // the association instance ID and this activity's ID, and fulfillment rows are filled
            // only when one is found, using only the channel-execution actions.
            using (var clientOpx = ContextHelper.GetClientOpsContext(operationalConnectionString, false, false))
            {
                var procInstance = (IProcessInstanceDataflow)WorkflowHelper.LoadProcessInstance(
                    clientOpx,
                    repWflow.WorkflowAssociationInstanceID,
                    ID);

                if (procInstance != null)
                {
                    procInstance.PopulateFulfillmentReportingTable(repActivity, BuildActions()
                        .Where(action => (action is ActionChannelExecution))
                        .Select(action => (ActionChannelExecution)action)
                        .ToList());
                }
            }
        }

        protected override void BuildSummaryActivityResults(
            IProcessInstanceDataflow procInstance,
            SummaryResults summaryResults,
            string operationalConnectionString,
            SummaryActivityResult activityResult)
        {
            // Only ActionChannelExecution actions are passed; the caller supplies procInstance,
            // and it is used as given.
            procInstance.BuildSummaryResults(summaryResults,
                operationalConnectionString,
                activityResult,
                BuildActions()
                        .Where(action => (action is ActionChannelExecution))
                        .Select(action => (ActionChannelExecution)action)
                        .ToList());
        }

        public void PopulateEmbeddedActionReportingTable(
            rep_WorkflowAssociation repWflow,
            IProcessInstanceDataflow dflowInstance)
        {
            // Writes this activity's own reporting row first. Fulfillment rows are then filled
            // against the supplied dataflow instance rather than one loaded from the database.
            var repAct = PopulateActivityReportingTable(repWflow);

            dflowInstance.PopulateFulfillmentReportingTable(repAct, BuildActions()
                .Where(action => (action is ActionChannelExecution))
                .Select(action => (ActionChannelExecution)action)
                .ToList());
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;

                var name = this.Name;
                // The fallback name is used only in issue text; the ancestor check below compares
                // the raw Name.
                if (String.IsNullOrEmpty(this.Name))
                    name = "Unnamed activity";

                // Fulfillment activities should have their own inputs which must be from a single
                // input workflow.
                if (!HasDataflowInputs && !HasFulfillmentInputs && !(ParentActivity != null && ParentActivity is InteractiveDataflowActivity))
                {
                    // The missing-input issue is skipped entirely for subclasses that support
                    // having no inputs.
                    if (!SupportsNoInputs)
                    {
                        issues.Add(ValidationIssue.NoDataInputHasBeenConfiguredWithFormat(name));
                    }
                }
                else if (GetParentChainedFulfilmentActivities().Where(activity => activity.Name == Name).Any())
                {
                    // Reached when some input exists or there is an interactive dataflow parent.
                    // If any ancestor container's Name equals this Name with a case-sensitive
                    // match, exactly one issue is added, however many ancestors match.
                    issues.Add(ValidationIssue.FulfillmentActivitiesMustBeNamedDifferentlyFromTheirAscendantsInInputWorkflowsWithFormat(name));
                }

                return issues;
            }
        }

        /// <summary>
        /// Serialized under "mO". MetaData applies it on top of the audience defaults, and Process
        /// hands it to each channel execution.
        /// </summary>
        private MetaItems _MetadataOverides;
        [SerializorProperty("mO")]
        public MetaItems MetadataOverides
        {
            get
            {
                return _MetadataOverides;
            }
            set
            {
                if (_MetadataOverides == value)
                    return;
                // Unhooks the old collection before the swap so it no longer drives this
                // activity's state. The new one is set up for undo/redo and hooked for both value
                // edits and membership changes.
                if (_MetadataOverides != null)
                {
                    _MetadataOverides.OnValueChange -= _MetadataOverides_OnValueChange;
                    _MetadataOverides.CollectionChanged -= MetadataOverides_CollectionChanged;
                }
                _MetadataOverides = value;
                if (_MetadataOverides != null)
                {
                    _MetadataOverides.InitializeUndoRedo(this, "metadata", true, true);
                    _MetadataOverides.OnValueChange += _MetadataOverides_OnValueChange;
                    _MetadataOverides.CollectionChanged += MetadataOverides_CollectionChanged;
                }
                this.RaisePropertyChanged("MetadataOverides");
            }
        }

        /// <summary>
        /// Both handlers do the same work: a value edit or an add/remove marks the activity as
        /// edited and triggers revalidation.
        /// </summary>
        void _MetadataOverides_OnValueChange(object sender, EventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        void MetadataOverides_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        public MetaItems MetaData
        {
            get
            {
                try
                {
                    // With no template or no audience definition, a new empty collection is
                    // returned. Otherwise the defaults are copied before AddOverrides applies
                    // MetadataOverides, and each read builds the result again.
                    var audience = ParentDataflowTemplate;
                    if (audience == null)
                        return new MetaItems();
                    if (audience.AudienceDefinition == null)
                        return new MetaItems();
                    return audience.AudienceDefinition.DefaultMetadata.Copy().AddOverrides(MetadataOverides);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        public MetaItems DefaultMetaData
        {
            get
            {
                try
                {
                    // Same gating as MetaData, but returns the copied defaults without applying
                    // overrides.
                    var audience = ParentDataflowTemplate;
                    if (audience == null)
                        return new MetaItems();
                    if (audience.AudienceDefinition == null)
                        return new MetaItems();
                    return audience.AudienceDefinition.DefaultMetadata.Copy();
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        public override List<ICustomList> GetManagedListsForRefresh()
        {
            try
            {
                // Returns a new empty list when there is no template or no audience definition;
                // otherwise it returns the template's own managed-list result.
                var audience = ParentDataflowTemplate;
                if (audience == null)
                    return new List<ICustomList>();
                if (audience.AudienceDefinition == null)
                    return new List<ICustomList>();
                return audience.GetManagedListsForRefresh();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
