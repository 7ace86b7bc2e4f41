/*
 * WorkflowAssociation ties a trigger, a workflow, prioritization and auto-replay settings, and two
 * alert text builders to a parent interaction, and keeps their back-references in step. Setting
 * Interaction, InputAssociation, Workflow or Trigger pushes the matching references into the child
 * objects, so children always see the current parent and input association. Setters raise change
 * notifications, and changes to the name, description, alert text or input association also call
 * ValidationStateChanged so the parent can re-read ValidationIssues. Before a run,
 * ExecutionInitialisation stamps the trigger with IDs and initialises the workflow for the current
 * wave. AlertTextContextArgs carries the values for the six context keys used by the alert text
 * builders.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TextBuilder;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Interactions
{
    public class WorkflowAssociation : CommonObjectBase
    {
        /// <summary>
        /// Child workflow; it receives Interaction, Association and InputAssociation from this
        /// object whenever it is assigned.
        /// </summary>
        private InteractionWorkflow _workflow;
        private ITrigger _trigger;
        private TriggerPrioritizationSettings _prioritizationSettings;
        private IWorkflowContainer _interaction;
        /// <summary>
        /// Upstream association; it is mirrored into both the trigger and the workflow whenever it
        /// changes.
        /// </summary>
        private WorkflowAssociation _inputAssociation;
        private TextBuilder _alertDescriptionTextBuilder;
        private TextBuilder _alertSubjectTextBuilder;
        private AutoReplayOptions _autoReplayOptions;


        #region Cons

        /// <summary>
        /// Interaction is not set, so the Workflow setter gives the new workflow a null
        /// Interaction.
        /// </summary>
        public WorkflowAssociation()
        {
            // New objects need to be setup in a Add / New object state
            PersistanceState = ePersistanceState.Added;

            Workflow = new InteractionWorkflow();
            IsTest = false;
            PrioritizationSettings = new TriggerPrioritizationSettings();
            AutoReplayOptions = new AutoReplayOptions();

            IntializeTextBuilder();
        }

        public WorkflowAssociation(Interaction interaction)
        {
            // Interaction is assigned before the workflow exists, so the Interaction setter skips
            // the workflow, and OnInteractionLoad returns early because InputAssociation is still
            // null. The Workflow assignment below then copies this interaction into the new
            // workflow.
            Interaction = interaction;

            // New objects need to be setup in a Add / New object state
            PersistanceState = ePersistanceState.Added;

            Workflow = new InteractionWorkflow();
            IsTest = false;
            PrioritizationSettings = new TriggerPrioritizationSettings();
            AutoReplayOptions = new AutoReplayOptions();

            IntializeTextBuilder();
        }

        public WorkflowAssociation(Interaction interaction, string name)
        {
            // Writes the backing field directly, so no Name change notification or revalidation is
            // raised during construction.
            _Name = name;
            Interaction = interaction;

            // New objects need to be setup in a Add / New object state
            PersistanceState = ePersistanceState.Added;

            Workflow = new InteractionWorkflow();
            IsTest = false;
            PrioritizationSettings = new TriggerPrioritizationSettings();
            AutoReplayOptions = new AutoReplayOptions();

            IntializeTextBuilder();
        }

        /// <summary>
        /// Setting the description builder calls SetTextContext while the subject builder is still
        /// null. The subject assignment then calls it again, so both builders end up with the
        /// placeholder context.
        /// </summary>
        private void IntializeTextBuilder()
        {
            AlertDescriptionTextBuilder = new TextBuilder();
            AlertSubjectTextBuilder = new TextBuilder();
            PartFactory = new TextPartFactory();
            InitializeFactory(PartFactory);
        }

        #endregion

        #region Workflow object

        [SerializorProperty("w", PropogateSaveStatus = true, Order = 10)]
        public InteractionWorkflow Workflow
        {
            get
            {
                return _workflow;
            }

            set
            {

                // Assigning the current value again returns early, so nothing is re-wired or
                // notified.
                if (_workflow == value)
                {
                    return;
                }

                _workflow = value;
                if (_workflow != null)
                {
                    // Passes the current interaction, this association and the input association
                    // down to the workflow so it can reach its surroundings.
                    _workflow.Interaction = Interaction;
                    _workflow.Association = this;
                    _workflow.InputAssociation = _inputAssociation;
                }

                RaisePropertyChanged("Workflow");
            }
        }

        #endregion

        #region Trigger object

        /// <summary>
        ///   Represents the trigger associated with the Workflow Association.
        /// </summary>
        /// <value>
        ///   The trigger.
        /// </value>
        [SerializorProperty("trig", PropogateSaveStatus = true)]
        public ITrigger Trigger
        {
            get
            {
                return _trigger;
            }

            set
            {

                if (_trigger == value)
                {
                    return;
                }

                _trigger = value;
                if (_trigger != null)
                {
                    // The trigger gets the same back-references as the workflow, apart from
                    // Interaction.
                    _trigger.WorkflowAssociation = this;
                    _trigger.InputAssociation = _inputAssociation;
                }

                RaisePropertyChanged("Trigger");
            }
        }
        #endregion

        /// <summary>
        /// False when the settings are null or when the trigger is operational, whatever the
        /// settings contain.
        /// </summary>
        public bool IsPrioritizationSupported => PrioritizationSettings != null && Trigger is not TriggerOperational;


        [SerializorProperty("pzS", PropogateSaveStatus = true)]
        public TriggerPrioritizationSettings PrioritizationSettings
        {
            get
            {
                return _prioritizationSettings;
            }
            set
            {
                if (_prioritizationSettings == value)
                {
                    return;
                }

                // Detaches the outgoing settings first, so an object that is replaced no longer
                // points back at this association.
                if (_prioritizationSettings != null)
                {
                    _prioritizationSettings.ParentWorkflow = null;
                }

                _prioritizationSettings = value;

                if (_prioritizationSettings != null)
                {
                    _prioritizationSettings.ParentWorkflow = this;
                }

                RaisePropertyChanged("PrioritizationSettings");
            }
        }


        #region Execution methods

        /// <summary>
        /// Called before a run with the interaction's ID and the current wave. The trigger is
        /// stamped first and then the workflow is initialised; a null trigger or workflow is
        /// skipped.
        /// </summary>
        public void ExecutionInitialisation(Guid interactionID, int currentWave)
        {
            // The Interaction ID is written into the triggers for state, and used
            // by the trigger to filter elements of the source list.
            if (Trigger != null)
            {
                Trigger.InteractionID = interactionID;
                Trigger.WorkflowAssociationID = this.ID;
            }

            // The workflow is initialized.
            if (Workflow != null)
            {
                this.Workflow.ExecutionInitialisation(currentWave);
            }
        }

        #endregion

        #region Other properties

        /// <summary>
        ///   Represents the <see cref="Interaction" /> associated with the
        ///   <see cref="WorkflowAssociation" />.
        /// </summary>
        /// <value>
        ///   The interaction.
        /// </value>
        [ParentSerializorObject]
        public IWorkflowContainer Interaction
        {
            get
            {
                return _interaction;
            }
            set
            {
                if (_interaction == value)
                {
                    return;
                }

                // The field is assigned before OnInteractionLoad, which depends on _interaction
                // already holding the new value.
                _interaction = value;
                if (Workflow != null)
                {
                    Workflow.Interaction = value;
                }

                OnInteractionLoad();

                RaisePropertyChanged("Interaction");
            }
        }

        /// <summary>
        /// Swaps InputAssociation for the instance the interaction returns for the same ID, so the
        /// reference points at that interaction's own object. If the lookup returns null, the
        /// current reference is kept.
        /// </summary>
        private void OnInteractionLoad()
        {
            if (_interaction == null || InputAssociation == null)
            {
                return;
            }

            WorkflowAssociation inputAssociation =
                _interaction.GetWorkflowAssociation(InputAssociation.ID);
            if (inputAssociation != null)
            {
                InputAssociation = inputAssociation;
            }
        }

        [SerializorProperty("iA", ResetIDEnabled = false, Order = 1,
            IsPrimaryReference = false)]
        public WorkflowAssociation InputAssociation
        {
            get
            {
                return _inputAssociation;
            }
            set
            {
                if (_inputAssociation == value)
                {
                    return;
                }

                // Records the old and new values before assigning. Undo and redo call this same
                // setter, so replaying a change also updates the trigger, the workflow and the
                // validation state.
                AddUndoRedoAction(
                    "input workflow",
                    x =>
                    {
                        InputAssociation = x;
                    },
                    _inputAssociation,
                    value);

                // The new value is assigned after the undo record, so the record still holds the
                // previous value.
                _inputAssociation = value;
                RaisePropertyChanged("InputAssociation");


                if (_trigger != null)
                {
                    _trigger.InputAssociation = value;
                }

                if (_workflow != null)
                {
                    _workflow.InputAssociation = value;
                }

                // A different input association can change the trigger and workflow validation
                // results.
                ValidationStateChanged();
            }
        }

        public bool IsInputAssociationSupported
        {
            get
            {
                // Only operational triggers turn input associations off; any other trigger,
                // including null, allows them.
                if (_trigger is TriggerOperational)
                {
                    return false;
                }

                return true;
            }
        }


        [SerializorProperty("isT")]
        public bool IsTest { get; set; }

        #endregion

        #region ITextPartFactory

        /// <summary>
        /// Registers the parts a user can insert into alert text. Each context-value part's
        /// ContextKey matches one of the six keys that GetTextContext sets, so inserted parts
        /// resolve against that context.
        /// </summary>
        private void InitializeFactory(TextPartFactory factory)
        {
            List<ITextPart> templates = new List<ITextPart>()
            {
                new TextPartString()
                {
                    Name = "String",
                    StringValue = string.Empty
                },
                new TextPartDatePart()
                {
                    Name = "Date part",
                    DatePart =  DatePartType.DayOfTheMonth
                },
                new TextPartContextValue()
                {
                    Name = "Interaction name",
                    ContextKey = "interaction"
                },
                new TextPartContextValue()
                {
                    Name = "Trigger name",
                    ContextKey = "trigger"
                },
                new TextPartContextValue()
                {
                    Name = "Activity name",
                    ContextKey = "activity"
                },
                new TextPartContextValue()
                {
                    Name = "Workflow ID",
                    ContextKey = "workflowid"
                },
                new TextPartContextValue()
                {
                    Name = "Test indicator",
                    ContextKey = "testmode"
                },
                new TextPartContextValue()
                {
                    Name = "Alert name",
                    ContextKey = "alert"
                }
            };

            factory.SetTextPartTemplates(templates);
        }

        public TextPartFactory PartFactory { get; private set; }

        #endregion

        #region Alert TextBuilders

        [SerializorProperty("adTB")]
        public TextBuilder AlertDescriptionTextBuilder
        {
            get
            {
                return _alertDescriptionTextBuilder;
            }
            set
            {
                // Null is ignored, so once the constructor has set a builder it cannot be cleared;
                // AlertDescriptionText depends on this when it reads Text without a null check.
                if (_alertDescriptionTextBuilder == value || value == null)
                {
                    return;
                }

                if (_alertDescriptionTextBuilder != null)
                {
                    // Unhooks the outgoing builder so its edits and Text changes no longer reach
                    // this association.
                    UnmonitorChildObjectEditStatusEvents(_alertDescriptionTextBuilder);
                    _alertDescriptionTextBuilder.PropertyChanged -= _AlertDescriptionTextBuilder_PropertyChanged;
                }

                _alertDescriptionTextBuilder = value;
                if (_alertDescriptionTextBuilder != null)
                {
                    MonitorChildObjectEditStatusEvents(_alertDescriptionTextBuilder);
                    _alertDescriptionTextBuilder.PropertyChanged += _AlertDescriptionTextBuilder_PropertyChanged;
                    // A newly attached builder gets the placeholder context; the subject builder's
                    // context is refreshed as well.
                    SetTextContext(new AlertTextContextArgs(setUIDefaults: true));
                }

                RaisePropertyChanged("AlertDescriptionTextBuilder");
            }
        }

        public string AlertDescriptionText
        {
            get
            {
                return _alertDescriptionTextBuilder.Text;
            }
        }

        /// <summary>
        /// Only Text changes are forwarded, as a change of AlertDescriptionText followed by
        /// revalidation; other builder properties are ignored.
        /// </summary>
        private void _AlertDescriptionTextBuilder_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
            {
                RaisePropertyChanged("AlertDescriptionText");
                //Since the 'text' changed, the interaction needs revalidating.
                ValidationStateChanged();
            }
        }

        [SerializorProperty("asTB")]
        public TextBuilder AlertSubjectTextBuilder
        {
            get
            {
                return _alertSubjectTextBuilder;
            }
            set
            {
                // Same rules as the description builder: null is ignored and the outgoing builder
                // is unhooked before the new one is wired up.
                if (_alertSubjectTextBuilder == value || value == null)
                {
                    return;
                }

                if (_alertSubjectTextBuilder != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_alertSubjectTextBuilder);
                    _alertSubjectTextBuilder.PropertyChanged -= _AlertSubjectTextBuilder_PropertyChanged;
                }

                _alertSubjectTextBuilder = value;
                if (_alertSubjectTextBuilder != null)
                {
                    MonitorChildObjectEditStatusEvents(_alertSubjectTextBuilder);
                    _alertSubjectTextBuilder.PropertyChanged += _AlertSubjectTextBuilder_PropertyChanged;
                    SetTextContext(new AlertTextContextArgs(setUIDefaults: true));
                }

                RaisePropertyChanged("AlertSubjectTextBuilder");
            }
        }


        public string AlertSubjectText
        {
            get
            {
                return _alertSubjectTextBuilder.Text;
            }
        }

        /// <summary>
        /// Mirrors the description handler: only Text changes raise AlertSubjectText and trigger
        /// revalidation.
        /// </summary>
        private void _AlertSubjectTextBuilder_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
            {
                RaisePropertyChanged("AlertSubjectText");
                //Since the 'text' changed, the interaction needs revalidating.
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Builds a single context and gives it to both builders, so description and subject
        /// resolve the same values.
        /// </summary>
        private void SetTextContext(AlertTextContextArgs args)
        {
            TextContext context = GetTextContext(args);

            if (_alertDescriptionTextBuilder != null)
            {
                _alertDescriptionTextBuilder.SetContext(context);
            }
            if (_alertSubjectTextBuilder != null)
            {
                _alertSubjectTextBuilder.SetContext(context);
            }
        }

        /// <summary>
        /// Maps each argument to its key. With the parameterless AlertTextContextArgs all six
        /// values are null, and with setUIDefaults the interaction key gets "[Interaction]", for
        /// example.
        /// </summary>
        internal static TextContext GetTextContext(AlertTextContextArgs args)
        {
            var context = new TextContext();

            context.SetParameter("interaction", args.InteractionName);
            context.SetParameter("trigger", args.TriggerName);
            context.SetParameter("activity", args.ActivityName);
            context.SetParameter("workflowid", args.WorkflowID);
            context.SetParameter("testmode", args.IsTest);
            context.SetParameter("alert", args.AlertName);

            return context;
        }

        #endregion

        #region WorkflowInstanceStatusList related code

        /// <summary>
        /// Builds a status row for an association whose real status could not be fetched: marked
        /// active, not editable or deletable, and with status FailedToRetrieveStatus.
        /// </summary>
        public WorkflowInfo GetFailedStatusUpdateInfo()
        {
            try
            {
                WorkflowInfo returnWorkflowInfo = new WorkflowInfo();

                returnWorkflowInfo.AssociationName = this.Name;
                returnWorkflowInfo.HasResults = false;
                returnWorkflowInfo.HostID = 111;
                // With no parent interaction, the ID falls back to Guid.Empty and the name to an
                // empty string.
                returnWorkflowInfo.InteractionID = _interaction == null ?
                    Guid.Empty : _interaction.ID;
                returnWorkflowInfo.InteractionName = _interaction == null ?
                    string.Empty : _interaction.Name;
                //It is an active workflow since it's in the workflow list.
                returnWorkflowInfo.IsActiveWorkflow = true;
                returnWorkflowInfo.IsDeletable = false;
                returnWorkflowInfo.IsEditable = false;
                returnWorkflowInfo.IsSandBox = false;
                returnWorkflowInfo.Status = WorkflowInstanceStatus.FailedToRetrieveStatus;
                returnWorkflowInfo.WorkflowAssociationID = this.ID;
                // A null workflow gives an empty activity map; otherwise every activity is
                // reported with the same failed status.
                returnWorkflowInfo.ActivitiesStatus = _workflow == null ?
                    new Dictionary<Guid, IActivityInfo>() : _workflow.GetAllActivityInfos(WorkflowInstanceStatus.FailedToRetrieveStatus, 0, false);

                return returnWorkflowInfo;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Rethrows with the original stack trace after logging.
                throw;
            }
        }

        #endregion

        #region Undo Redo

        /// <summary>
        /// Uses the parent interaction's manager when there is one, so undo actions recorded here,
        /// such as input-association changes, join that interaction's history.
        /// </summary>
        public override UndoRedoManager UndoRedoManager
        {
            get
            {
                if (_interaction == null)
                {
                    return base.UndoRedoManager;
                }

                return _interaction.UndoRedoManager;
            }
        }

        #endregion

        /// <summary>
        /// The base class is prepared before the workflow; a null workflow is skipped.
        /// </summary>
        public override void BeforeSave()
        {
            base.BeforeSave();
            _workflow?.BeforeSave();
        }

        #region Validation Code

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();

                // Issues are prefixed with the name, or with the unnamed label when the name is
                // empty.
                string workflowName = Name;

                if (string.IsNullOrEmpty(Name))
                {
                    workflowName = PelneRex.Shared.Globalization.Shared.UnnamedWorkflow;

                    issues.Add(ValidationIssue.NoNameProvidedForWorkflow(workflowName));
                }
                else if (Name.Length > 100)
                {
                    issues.Add(ValidationIssue.NameMustBeAMaximumOf100Characters(workflowName));
                }

                if (Trigger == null)
                {
                    issues.Add(ValidationIssue.NoTriggerHasBeenConfiguredForBlock(workflowName));
                }
                else
                {
                    // Trigger issues are always prefixed, so "Missing schedule" on workflow "Flow
                    // A" becomes "[Flow A] Missing schedule".
                    foreach (var triggerIssue in Trigger.ValidationIssues)
                    {
                        issues.Add($"[{workflowName}] {triggerIssue}");
                    }
                }

                // An interactive activity cannot be used with a recurring trigger.
                if (Trigger != null && Workflow != null && Trigger is TriggerRecurrence &&
                    Workflow.ContainsActivityType(typeof(InteractiveDataflowActivity)))
                {
                    issues.Add(ValidationIssue.AnInteractiveActivityCannotBeUsedWithARecurringTrigger(workflowName));
                }

                // Auto replay needs something to react to - with auto replay enabled there must be at least
                // one configured error message.
                if (AutoReplayOptions != null
                    && AutoReplayOptions.RetryAttempts > 0
                    && AutoReplayOptions.ErrorMessages?.Count == 0)
                {
                    issues.Add("Auto replay is configured but no error messages have been defined");
                }

                if (Workflow == null)
                {
                    issues.Add(ValidationIssue.NoWorkflowHasBeenConfigured(workflowName));
                }
                else
                {
                    foreach (var workflowIssue in Workflow.ValidationIssues)
                    {
                        // Prefix the workflow name unless the issue already starts with a bracketed reference.
                        if (workflowIssue.StartsWith('['))
                        {
                            issues.Add(workflowIssue);
                        }
                        else
                        {
                            issues.Add($"[{workflowName}] {workflowIssue}");
                        }
                    }
                }

                return issues;
            }
        }

        #endregion

        #region Auto Replay

        [SerializorProperty("arOpt", PropogateSaveStatus = true)]
        public AutoReplayOptions AutoReplayOptions
        {
            get { return _autoReplayOptions; }
            set
            {
                if (_autoReplayOptions == value)
                {
                    return;
                }

                // Same detach-then-attach pattern as PrioritizationSettings, so only the current
                // options point back at this association.
                if (_autoReplayOptions != null)
                {
                    _autoReplayOptions.ParentWorkflow = null;
                }

                _autoReplayOptions = value;

                if (_autoReplayOptions != null)
                {
                    _autoReplayOptions.ParentWorkflow = this;
                }

                RaisePropertyChanged("AutoReplayOptions");
            }
        }

        #endregion

        /// <summary>
        /// Every notification passes through here. Name and Description changes also revalidate,
        /// because both can appear in ValidationIssues.
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            if (propertyName == "Name" || propertyName == "Description")
            {
                // Since the name or description changed, the interaction needs revalidating.
                ValidationStateChanged();
            }
        }
    }
}

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// Carries the display values for the six alert context keys. They are all strings, including
    /// IsTest, because they are inserted straight into alert text.
    /// </summary>
    internal class AlertTextContextArgs
    {
        public AlertTextContextArgs()
        {

        }

        public AlertTextContextArgs(bool setUIDefaults)
        {
            // These bracketed labels stand in for real values when the alert text is built for
            // display rather than for a real run.
            if (setUIDefaults)
            {
                InteractionName = "[Interaction]";
                TriggerName = "[Trigger]";
                ActivityName = "[Activity]";
                WorkflowID = "[Workflow ID]";
                IsTest = "[Test]";
                AlertName = "[Alert]";
            }
        }

        public string InteractionName { get; set; }
        public string TriggerName { get; set; }
        public string ActivityName { get; set; }
        public string WorkflowID { get; set; }
        public string IsTest { get; set; }
        public string AlertName { get; set; }
    }
}
