/*
 * Configures an interactive audience activity: how often it recurs, when it stops (a duration, a
 * completion date or forever) and how contacts may re-enter it. Most setters ignore unchanged
 * values, record an undo/redo action whose callback replays the value through the same setter, and
 * raise PropertyChanged. The end-rule setters instead ask EndRuleFactory for before-and-after
 * snapshots, which SetEndRules applies on undo or redo, and they keep the replaced values in
 * history fields for later snapshots. GetCommandObject copies the settings into the execution
 * command, adding the delay accumulated from interactive ancestors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class InteractiveDataflowActivity : DataFlowActivityBase
    {
        /// <summary>
        /// Each assignment runs through its property setter, so any value that differs from the
        /// field default also records an undo/redo action. The RecurrenceType setter replaces the
        /// pattern with an equivalent hourly one whenever the type actually changes.
        /// </summary>
        public InteractiveDataflowActivity() : base()
        {
            RecurrencePattern = new RecurrenceMultipleDaily()
            {
                RecurrenceFrequency = eRecurrenceMultipleDailyFrequency.Hours,
                EveryNPeriods = 1
            };
            RecurrenceType = eRecurrenceType.MultipleDaily;
            // Defaults to the time zone of the machine that constructs the activity.
            ClientTimeZone = TimeZoneInfo.Local.Id;
            DisableInteractiveDelayWaitBuffer = false;
        }

        protected override string NodeName
        {
            get
            {
                return "InvokeInteractiveDataflowActivity";
            }
        }

        public override bool IsBatchActivity
        {
            get { return false; }
        }

        /// <summary>
        /// Follows the last embedded action activity down its own chain; with no actions the
        /// activity is its own last activity.
        /// </summary>
        public override IInteractionActivity GetLastActivity()
        {
            if (ActionActivities == null || ActionActivities.Count == 0)
                return this;

            return ActionActivities.Last().GetLastActivity();
        }

        /// <summary>
        /// A batch dataflow activity is always refused, whatever the base check says. Each child is
        /// then checked through the two-flag overload, stopping at the first refusal, whose message
        /// is returned.
        /// </summary>
        public override bool CanAddActivity(IInteractionActivity activity, out string message)
        {
            bool result = base.CanAddActivity(activity, out message);

            if (activity is BatchDataflowActivity)
                result = false;

            if (result)
            {
                foreach (IInteractionActivity child in activity.Activities)
                {
                    result = CanAddActivity(child, true, out message);
                    if (result == false)
                        break;
                }
            }

            return result;
        }


        /// <summary>
        /// Gets or sets the client time zone.
        /// </summary>
        [SerializorProperty("cTZ")]
        public string ClientTimeZone
        {
            get
            {
                return _ClientTimeZone;
            }
            // The equality check stops a replayed undo value from recording a new action when
            // nothing changes.
            set
            {
                if (_ClientTimeZone == value)
                {
                    return;
                }
                this.AddUndoRedoAction<string>("timezone", x =>
                {
                    ClientTimeZone = x;
                }, _ClientTimeZone, value);
                _ClientTimeZone = value;
                RaisePropertyChanged("ClientTimeZone");
            }
        }

        /// <summary>
        /// Gets or sets the type of the recurrence.
        /// </summary>
        [SerializorProperty("rT", Order = 1)]
        public eRecurrenceType RecurrenceType
        {
            get
            {
                return _RecurrenceType;
            }
            // The undo side captures the type and the current pattern before the field changes.
            // The redo side carries only the new type, with no pattern, so redo rebuilds a default
            // pattern for it.
            set
            {
                if (_RecurrenceType == value)
                {
                    return;
                }
                this.AddUndoRedoAction<TriggerReccurenceType>("recurrence type", x =>
                {
                    ReccurenceTypeDetails = x;
                }, this.ReccurenceTypeDetails, new TriggerReccurenceType
                {
                    RecurrenceType = value
                });
                _RecurrenceType = value;
                RaisePropertyChanged("RecurrenceType");

                // Every real type change discards the current pattern and installs a fresh default
                // one; any unlisted type falls back to a daily pattern.
                switch (_RecurrenceType)
                {
                    case eRecurrenceType.MultipleDaily:
                        RecurrencePattern = new RecurrenceMultipleDaily()
                        {
                            EveryNPeriods = 1,
                            RecurrenceFrequency = eRecurrenceMultipleDailyFrequency.Hours
                        };
                        break;
                    case eRecurrenceType.Daily:
                        RecurrencePattern = new RecurrenceDaily();
                        break;
                    case eRecurrenceType.DaysOfTheWeek:
                        RecurrencePattern = new RecurrenceDaysOfTheWeek();
                        break;
                    case eRecurrenceType.DayOfTheMonth:
                        RecurrencePattern = new RecurrenceDayOfTheMonth();
                        break;
                    case eRecurrenceType.TheNthDayOfEveryMonth:
                        RecurrencePattern = new RecurrenceNthWeekdayOfTheMonth();
                        break;
                    default:
                        RecurrencePattern = new RecurrenceDaily();
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the recurrence pattern.
        /// </summary>
        [SerializorProperty("recP", PropogateSaveStatus = true, Order = 2)]
        public IRecurrencePattern RecurrencePattern
        {
            get
            {
                return _RecurrencePattern;
            }
            // Detaches the outgoing pattern and attaches the new one, so only the current pattern
            // points back to this activity; no undo action is recorded here.
            set
            {
                if (_RecurrencePattern == value)
                {
                    return;
                }
                if (_RecurrencePattern != null)
                {
                    _RecurrencePattern.Parent = null;
                }
                _RecurrencePattern = value;
                if (_RecurrencePattern != null)
                {
                    _RecurrencePattern.Parent = this;
                }
                RaisePropertyChanged("RecurrencePattern");
            }
        }

        /// <summary>
        /// Gets the reccurence type details.
        /// </summary>
        public TriggerReccurenceType ReccurenceTypeDetails
        {
            // A new wrapper is built on each read, holding the current pattern object and type.
            get
            {
                TriggerReccurenceType scrubbedDetails = new TriggerReccurenceType
                {
                    RecurrencePattern = _RecurrencePattern,
                    RecurrenceType = RecurrenceType
                };
                return scrubbedDetails;
            }
            // The order matters: setting the type first installs a default pattern, which a
            // non-null pattern then overrides. Undo thus restores the exact earlier pattern, while
            // redo (pattern null) keeps the default.
            set
            {
                RecurrenceType = value.RecurrenceType;
                if (value.RecurrencePattern != null)
                {
                    RecurrencePattern = value.RecurrencePattern;
                }
            }
        }

        /// <summary>
        /// Gets or sets the duration until the end of the interactive audience processing.
        /// </summary>
        /// <value>
        /// The duration.
        /// </value>
        [SerializorProperty("dur")]
        public TimeSpan? Duration
        {
            get
            {
                return _Duration;
            }
            // Only a non-null value records an undo action; clearing the duration, for example
            // while SetEndRules applies a date rule, changes the field with no undo entry.
            set
            {
                if (_Duration == value)
                {
                    return;
                }
                if (value != null)
                {
                    // The new value goes in as current and the replaced duration as history, so
                    // undo returns to the previous duration, or to the end date or Forever when
                    // there was none.
                    EndRuleFactory.Populate(eActivityEndTransition.Duration, value, _Duration, _CompletionDate, _HistoryCompletionDate, _forever);
                    this.AddUndoRedoAction<InteractiveActivityEndRules>("duration", x =>
                    {
                        SetEndRules(x);
                    }, EndRuleFactory.OldEndRule, EndRuleFactory.NewEndRule);

                    // Remembers the replaced duration; the CompletionDate setter passes it to
                    // Populate as the duration to fall back to.
                    _HistoryDuration = _Duration;
                }

                _Duration = value;
                RaisePropertyChanged("Duration");
                base.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the date and time when the interactive processing will end.
        /// </summary>
        /// <value>
        /// The completion date.
        /// </value>
        [SerializorProperty("cd", PerformUTCDataConversion = true)]
        public DateTime? CompletionDate
        {
            // The field is stored in UTC and converted to local time on each read.
            get
            {
                if (!_CompletionDate.HasValue)
                    return null;

                return _CompletionDate.Value.ToLocalTime();
            }
            set
            {
                if (_CompletionDate == value)
                {
                    return;
                }
                if (value != null)
                {
                    // The new value goes in as current and the stored UTC date as history, so undo
                    // returns to the earlier date, or else to a duration or Forever.
                    EndRuleFactory.Populate(eActivityEndTransition.CompletionDate, _Duration, _HistoryDuration, value, _CompletionDate, _forever);
                    this.AddUndoRedoAction<InteractiveActivityEndRules>("end date", x =>
                    {
                        SetEndRules(x);
                    }, EndRuleFactory.OldEndRule, EndRuleFactory.NewEndRule);

                    // Remembers the replaced date for later snapshots.
                    _HistoryCompletionDate = _CompletionDate;
                }
                if (value == null)
                {
                    _CompletionDate = null;
                }
                else
                {
                    // ToUniversalTime treats a Local or Unspecified kind as local time and leaves
                    // a Utc value as it is.
                    _CompletionDate = value.Value.ToUniversalTime();
                }
                RaisePropertyChanged("CompletionDate");
                base.ValidationStateChanged();
            }
        }

        [SerializorProperty("fe")]
        public bool Forever
        {
            get
            {
                return _forever;
            }
            set
            {
                if (_forever == value)
                {
                    return;
                }
                // Only switching Forever on records an undo action; switching it off just clears
                // the flag and leaves the duration and date as they were.
                if (value == true)
                {

                    //Add an undo/redo action to the stack before the property changes
                    EndRuleFactory.Populate(eActivityEndTransition.Forever, _Duration, _HistoryDuration, _CompletionDate, _HistoryCompletionDate, value);
                    this.AddUndoRedoAction<InteractiveActivityEndRules>("forever", x =>
                    {
                        SetEndRules(x);
                    }, EndRuleFactory.OldEndRule, EndRuleFactory.NewEndRule);

                    // Keeps the duration and date in force before Forever, so later snapshots can
                    // fall back to them.
                    _HistoryDuration = _Duration;
                    _HistoryCompletionDate = _CompletionDate;
                }

                _forever = value;
                RaisePropertyChanged("Forever");
                base.ValidationStateChanged();
            }
        }

        [SerializorProperty("dIAWB")]
        public bool DisableInteractiveDelayWaitBuffer
        {
            get
            {
                return _DisableInteractiveDelayWaitBuffer;
            }
            // Unlike its neighbours this setter records no undo action and triggers no
            // revalidation; GetCommandObject sends its inverse as AddCumulativeWaitToCompletion.
            set
            {
                if (_DisableInteractiveDelayWaitBuffer == value)
                {
                    return;
                }
                _DisableInteractiveDelayWaitBuffer = value;
                RaisePropertyChanged("DisableInteractiveDelayWaitBuffer");
            }
        }

        /// <summary>
        /// If set to TRUE, data is allowed to re-enter this activity multiple times if it gets into the workflow and goes around a loop.
        /// </summary>
        [SerializorProperty("tcmo")]
        public bool TargetContactsMoreThanOnce
        {
            get
            {
                return _TargetContactsMoreThanOnce;
            }
            set
            {
                if (_TargetContactsMoreThanOnce == value)
                {
                    return;
                }
                this.AddUndoRedoAction<bool>("target contacts more than once", x =>
                {
                    TargetContactsMoreThanOnce = x;
                }, _TargetContactsMoreThanOnce, value);
                _TargetContactsMoreThanOnce = value;
                RaisePropertyChanged("TargetContactsMoreThanOnce");
            }
        }

        /// <summary>
        /// The maximum number of times a contact can pass through this activity. Set to null
        /// for unlimited iterations.
        /// </summary>
        [SerializorProperty("mxIC")]
        public int? MaximumIterationsPerContact
        {
            get
            {
                return _MaximumIterationsPerContact;
            }
            // Validation rejects values below 1, while null means no limit.
            set
            {
                if (_MaximumIterationsPerContact == value)
                {
                    return;
                }
                this.AddUndoRedoAction<int?>("maximum iterations per contact", x =>
                {
                    MaximumIterationsPerContact = x;
                }, _MaximumIterationsPerContact, value);
                _MaximumIterationsPerContact = value;
                RaisePropertyChanged("MaximumIterationsPerContact");
                base.ValidationStateChanged();
            }
        }

        [SerializorProperty("rqR")]
        public bool ReEvaluateAudienceOnReEntry
        {
            get
            {
                return _ReEvaluateAudienceOnReEntry;
            }
            // Reaches the command object only when a dataflow template is set.
            set
            {
                if (_ReEvaluateAudienceOnReEntry == value)
                {
                    return;
                }
                this.AddUndoRedoAction<bool>("re-evaluate audience on re-entry", x =>
                {
                    ReEvaluateAudienceOnReEntry = x;
                }, _ReEvaluateAudienceOnReEntry, value);
                _ReEvaluateAudienceOnReEntry = value;
                RaisePropertyChanged("ReEvaluateAudienceOnReEntry");
                base.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Used as the undo/redo callback for end rules; it applies duration, then date, then the
        /// flag through their setters. Example: undoing 2h→3h applies {Duration 2h}, which sets the
        /// duration to 2h, clears the date and leaves Forever off.
        /// </summary>
        public void SetEndRules(InteractiveActivityEndRules endrules)
        {
            this.Duration = endrules.Duration;
            this.CompletionDate = endrules.EndDate;
            this.Forever = endrules.Forever;
        }

        /// <summary>
        /// Dataflow is optional when fulfillment inputs exist, or when dataflow inputs come through
        /// a parent that passes its input on.
        /// </summary>
        protected override bool IsDataflowOptional
        {
            get
            {
                if (this.HasFulfillmentInputs == true)
                    return true;

                if (this.HasDataflowInputs == true &&
                    this.ParentActivity != null &&
                    this.ParentActivity.IsPassInputActivity == true)
                    return true;

                return base.IsDataflowOptional;
            }
        }

        protected override void BuildSummaryActivityResults(Dataflow.ProcessInstance.IProcessInstanceDataflow procInstance, WorkflowInteraction.SummaryResults summaryResults, string operationalConnectionString, WorkflowInteraction.SummaryActivityResult activityResult)
        {
            base.BuildSummaryActivityResults(procInstance, summaryResults, operationalConnectionString, activityResult);

            // Without a template, the dataflow results the base filled in are dropped from the
            // summary.
            if (this.DataflowTemplate == null)
            {
                activityResult.DataflowResults = null;
            }
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                string activityName = this.Name;
                // Falls back to a fixed label so that messages never contain an empty name.
                if (string.IsNullOrEmpty(this.Name))
                    activityName = "Unnamed activity";
                List<string> validationIssues = base.ActivityOnlyValidationIssues;
                // Forever alone satisfies the end rule; a zero-length duration is reported only
                // when no completion date is set.
                if (this.CompletionDate == null && this.Duration == null && this.Forever == false)
                {
                    validationIssues.Add(ValidationIssue.EitherAFinishDateOrDurationMustBeConfiguredWithFormat(activityName));
                }
                else if (this.CompletionDate == null && this.Duration != null)
                {
                    if (this.Duration.Value.TotalSeconds == 0)
                    {
                        validationIssues.Add(ValidationIssue.DurationMustBeGreaterThanZeroSecondsWithFormat(activityName));
                    }
                }

                if (this.MaximumIterationsPerContact != null)
                {
                    if (MaximumIterationsPerContact.Value < 1)
                    {
                        validationIssues.Add("The maximum iterations per contact for '" + activityName + "' must be greater than zero, or left blank for unlimited.");
                    }
                }

                return validationIssues;
            }
        }

        /// <summary>
        /// Action activities are embedded in this activity, while any other kind goes to the base
        /// child list; DeleteActivity and DetachActivity route the same way.
        /// </summary>
        public override void AddActivity(IInteractionActivity activity)
        {
            if (activity is IActionActivity actionActivity)
            {
                this.AddEmbeddedActionActivity(actionActivity);
            }
            else
            {
                base.AddActivity(activity);
            }
        }

        public override void DeleteActivity(IInteractionActivity activity)
        {
            if (activity is IActionActivity actionActivity)
            {
                this.DeleteEmbeddedActionActivity(actionActivity);
            }
            else
            {
                base.DeleteActivity(activity);
            }
        }

        public override void DetachActivity(IInteractionActivity activity)
        {
            if (activity is IActionActivity actionActivity)
            {
                this.DetachEmbeddedActionActivity(actionActivity);
            }
            else
            {
                base.DetachActivity(activity);
            }
        }


        #region Command Object

        public override Execution.ICommandObject GetCommandObject()
        {
            try
            {
                // The base result is cast to AudienceCommandObject; a different type throws, and
                // the catch block logs it and rethrows.
                AudienceCommandObject commandObject = (AudienceCommandObject)base.GetCommandObject();

                commandObject.IsInteractive = true;
                commandObject.TargetContactsMoreThanOnce = this._TargetContactsMoreThanOnce;
                commandObject.MaximumIterationsPerContact = this._MaximumIterationsPerContact;

                // Re-evaluation on re-entry is only possible when a dataflow template exists to
                // evaluate.
                commandObject.ReEvaluateAudienceOnReEntry = (this._ReEvaluateAudienceOnReEntry && this.DataflowTemplate != null);
                // The fields are used directly, so the completion date leaves in UTC rather than
                // the local time the getter returns.
                commandObject.RecurrenceOptions = new RecurrenceSettings
                {
                    RecurrencePattern = this._RecurrencePattern,
                    ClientTimeZone = this._ClientTimeZone,
                    CompletionDate = this._CompletionDate,
                    Duration = this._Duration,
                    Forever = this._forever,
                    CumulativeRecordLevelWait = null,
                    AddCumulativeWaitToCompletion = !this.DisableInteractiveDelayWaitBuffer
                };
                // Example: parent delay of 30 minutes whose parent is a delay of 1 hour gives
                // 1h30m, which is set; a zero total leaves the wait null.
                TimeSpan cumulativeLevelWait = GetCumulativeRecordLevelWait();
                if (cumulativeLevelWait.TotalSeconds > 0)
                {
                    commandObject.RecurrenceOptions.CumulativeRecordLevelWait = cumulativeLevelWait;
                }

                return commandObject;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                // A bare throw rethrows the same exception with its stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Sums delays only while each successive parent is itself a delay. Example: delay 10m
        /// under delay 5m under anything else gives 15m; a direct parent that is not a delay gives
        /// null.
        /// </summary>
        protected override TimeSpan? GetRecordLevelWait()
        {
            try
            {
                TimeSpan? cumulativeWait = null;
                IInteractionActivity parent = this.ParentActivity;
                while (parent != null && parent is DelayActivity delay)
                {
                    if (cumulativeWait != null)
                    {
                        cumulativeWait = cumulativeWait.Value.Add(delay.DelayDuration);
                    }
                    else
                    {
                        cumulativeWait = delay.DelayDuration;
                    }
                    parent = parent.ParentActivity;
                }
                return cumulativeWait;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Unlike GetRecordLevelWait, this walks past action activities and other interactive
        /// dataflow activities, adding every delay on the way. It stops at the first
        /// non-interactive parent or any other interactive type, and returns zero when nothing is
        /// found.
        /// </summary>
        public TimeSpan GetCumulativeRecordLevelWait()
        {
            try
            {
                TimeSpan cumulativeWait = new TimeSpan(0, 0, 0);
                IInteractionActivity parent = this.ParentActivity;
                while (parent != null && parent.IsInteractive == true)
                {
                    if (parent is DelayActivity delay)
                    {
                        cumulativeWait = cumulativeWait.Add(delay.DelayDuration);
                        parent = delay.ParentActivity;
                    }
                    else if (parent is IActionActivity || parent is InteractiveDataflowActivity)
                    {
                        parent = parent.ParentActivity;
                    }
                    else
                    {
                        parent = null;
                    }
                }
                return cumulativeWait;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        public bool HasUpstreamInteractiveDelay
        {
            get
            {
                // True only when at least one delay with a positive total lies in the chain
                // GetCumulativeRecordLevelWait walks.
                return (this.GetCumulativeRecordLevelWait().TotalMilliseconds > 0);
            }
        }

        #endregion

        public override string SubTypeName
        {
            get
            {
                return "Interactive audience";
            }
        }

        #region Private Variables
        private string _ClientTimeZone;
        private eRecurrenceType _RecurrenceType;
        private IRecurrencePattern _RecurrencePattern;
        private TimeSpan? _Duration;
        /// <summary>
        /// Duration replaced by the last Duration or Forever change; only ever fed to Populate.
        /// </summary>
        private TimeSpan? _HistoryDuration;
        /// <summary>
        /// Always held in UTC; the public getter converts to local time.
        /// </summary>
        private DateTime? _CompletionDate;
        /// <summary>
        /// Stored UTC date replaced by the last CompletionDate or Forever change.
        /// </summary>
        private DateTime? _HistoryCompletionDate;
        private bool _forever;
        private bool _DisableInteractiveDelayWaitBuffer;
        private bool _TargetContactsMoreThanOnce;
        private int? _MaximumIterationsPerContact;
        private bool _ReEvaluateAudienceOnReEntry;
        #endregion
    }

}
