/*
 * Describes a recurring trigger schedule: a start date, the client's time zone, a recurrence
 * pattern chosen by recurrence type, and an end rule by event count or by date. Date fields are
 * held in UTC and returned as local time by their getters; most setters record an undo action on
 * the UndoRedoManager, tagged with the workflow association. NextFireTime asks the pattern for the
 * occurrence after LastFired, and CanExecute, HasExpired, DefaultSleepInterval and
 * NextScheduledTrigger all build on it. OnTriggerAboutToFire and OnTriggerFireCancelled keep
 * CurrentWave as the count of fired waves, which the count end rule checks. The two
 * GetNextScheduleFireTimes overloads chain pattern calls to list upcoming UTC times until an end
 * rule, ExpiryDate or a limit stops them.
 */
using Newtonsoft.Json.Serialization;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Triggers
{
    public class TriggerRecurrence : TriggerBase
    {
        #region Variables
        DateTime? _startDate;
        string _clientTimeZone;
        eRecurrenceType _recurrenceType;
        IRecurrencePattern _recurrencePattern;
        eRecurrenceEndOption _endOptions;
        DateTime? _endDate;
        int? _endAfterNEvents;
        DateTime? _startedCriteriaWait;
        TimeSpan? _checkConstraintDuration;
        bool _isInstanceMaintainedOnNewWave = false;
        #endregion

        #region Constructors

        /// <summary>
        /// Defaults to a daily pattern with no end date, starting now in the machine's local time
        /// zone. EndAfterNEvents starts at 2 but only matters once EndOptions is switched to the
        /// count rule.
        /// </summary>
        public TriggerRecurrence()
        {
            StartDate = DateTime.Now;
            EndOptions = eRecurrenceEndOption.NoEndDate;
            // The pattern is assigned while the zone field is still unset; the ClientTimeZone
            // assignment two lines down then copies the local zone ID onto it through that setter.
            RecurrencePattern = new RecurrenceDaily();
            RecurrenceType = eRecurrenceType.Daily;
            ClientTimeZone = TimeZoneInfo.Local.Id;
            EndAfterNEvents = 2;
            CurrentWave = 0;
            // Written to the field rather than the property, so this default records no undo
            // action and raises no notification.
            _isInstanceMaintainedOnNewWave = true;
            CheckConstraintDuration = TimeSpan.Zero;
        }
        #endregion


        #region Override Implementations
        public override string SubTypeName
        {
            get
            {
                return "Recurring";
            }
        }
        #endregion


        #region Properties
        /// <summary>
        /// Stored in UTC and returned as local time. The equality check compares UTC values, so
        /// assigning the same instant in local time is a no-op. The undo action keeps local values
        /// because it replays through this setter, which converts again.
        /// </summary>
        [SerializorProperty("stD", PerformUTCDataConversion = true)]
        public DateTime? StartDate
        {
            get
            {
                return ConvertToLocalDateTime(_startDate);
            }
            set
            {
                DateTime? newUTCDateTime = ConvertToUniversalDateTime(value);
                if (_startDate == newUTCDateTime)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<DateTime?>(
                    WorkflowAssociation?.Name, "start at", (x) => { StartDate = x; }, ConvertToLocalDateTime(_startDate), value, WorkflowAssociation?.ID));
                _startDate = newUTCDateTime;
                RaisePropertyChanged("StartDate");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cTZ", Order = 1)]
        public string ClientTimeZone
        {
            get
            {
                return _clientTimeZone;
            }
            set
            {
                if (_clientTimeZone == value)
                {
                    return;
                }
                // After recording, the new zone is pushed onto the current pattern so that its
                // calculations use the same zone as the trigger.
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<string>(WorkflowAssociation?.Name, "timezone", (x) => { ClientTimeZone = x; }, _clientTimeZone, value, WorkflowAssociation?.ID));
                _clientTimeZone = value;
                if (_recurrencePattern != null)
                {
                    _recurrencePattern.ClientTimeZone = _clientTimeZone;
                }
                RaisePropertyChanged("ClientTimeZone");
            }
        }

        [SerializorProperty("rT", Order = 1)]
        public eRecurrenceType RecurrenceType
        {
            get
            {
                return _recurrenceType;
            }
            set
            {
                if (_recurrenceType == value)
                {
                    return;
                }
                // Undo records a snapshot of type plus current pattern, not just the enum. Undo
                // therefore restores the previous pattern object with its settings. The redo
                // snapshot carries a null pattern, so redo sets only the type and the switch below
                // builds a fresh default pattern.
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<TriggerReccurenceType>(WorkflowAssociation?.Name, "recurrence type",
                    (x) => { ReccurenceTypeDetails = x; }, ReccurenceTypeDetails, new TriggerReccurenceType() { RecurrenceType = value }, WorkflowAssociation?.ID));
                _recurrenceType = value;
                RaisePropertyChanged("RecurrenceType");
                // Every type change discards the current pattern's settings and installs a new
                // default. MultipleDaily starts at every 1 hour, and any unrecognised type falls
                // back to a daily pattern.
                switch (_recurrenceType)
                {
                    case eRecurrenceType.MultipleDaily:
                        RecurrencePattern = new RecurrenceMultipleDaily() { EveryNPeriods = 1, RecurrenceFrequency = eRecurrenceMultipleDailyFrequency.Hours };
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
                    case eRecurrenceType.Manual:
                        RecurrencePattern = new RecurrenceManual();
                        break;
                    default:
                        RecurrencePattern = new RecurrenceDaily();
                        break;
                }

            }
        }
        /// <summary>
        /// Records no undo action of its own; undo of a pattern swap comes through the
        /// RecurrenceType snapshot. The old pattern is detached from this trigger before the new
        /// one is given the trigger's zone and this trigger as its parent.
        /// </summary>
        [SerializorProperty("recP", PropogateSaveStatus = true, Order = 2)]
        public IRecurrencePattern RecurrencePattern
        {
            get
            {
                return _recurrencePattern;
            }
            set
            {
                if (_recurrencePattern == value)
                {
                    return;
                }

                if (_recurrencePattern != null)
                {
                    _recurrencePattern.Parent = null;
                }
                _recurrencePattern = value;
                if (_recurrencePattern != null)
                {
                    _recurrencePattern.ClientTimeZone = _clientTimeZone;
                    _recurrencePattern.Parent = this;
                }
                RaisePropertyChanged("RecurrencePattern");
                ValidationStateChanged();
            }
        }
        /// <summary>
        /// Each get builds a new snapshot. The setter sets the type first, which installs a default
        /// pattern, and then replaces it with the supplied pattern when one is given.
        /// </summary>
        public TriggerReccurenceType ReccurenceTypeDetails
        {
            get
            {
                return new TriggerReccurenceType()
                {
                    RecurrencePattern = _recurrencePattern,
                    RecurrenceType = RecurrenceType
                };
            }
            set
            {
                RecurrenceType = value.RecurrenceType;
                if (value.RecurrencePattern != null)
                {
                    RecurrencePattern = value.RecurrencePattern;
                }
            }
        }
        [SerializorProperty("eO")]
        public eRecurrenceEndOption EndOptions
        {
            get
            {
                return _endOptions;
            }
            set
            {
                if (_endOptions == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<eRecurrenceEndOption>(WorkflowAssociation?.Name, "end by operator", (x) => { EndOptions = x; }, _endOptions, value, WorkflowAssociation?.ID));
                _endOptions = value;
                RaisePropertyChanged("EndOptions");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Same UTC storage and local-value undo handling as StartDate.
        /// </summary>
        [SerializorProperty("eD" , PerformUTCDataConversion = true)]
        public DateTime? EndDate
        {
            get
            {
                return ConvertToLocalDateTime(_endDate);
            }
            set
            {
                DateTime? newUTCDateTime = ConvertToUniversalDateTime(value);
                if (_endDate == newUTCDateTime)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<DateTime?>(
                    WorkflowAssociation?.Name, "end by date", (x) => { EndDate = x; }, ConvertToLocalDateTime(_endDate), value, WorkflowAssociation?.ID));
                _endDate = newUTCDateTime;
                RaisePropertyChanged("EndDate");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("eAW")]
        public int? EndAfterNEvents
        {
            get
            {
                return _endAfterNEvents;
            }
            set
            {
                if (_endAfterNEvents == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(WorkflowAssociation?.Name, "end after events", (x) => { EndAfterNEvents = x; }, _endAfterNEvents, value, WorkflowAssociation?.ID));
                _endAfterNEvents = value;
                RaisePropertyChanged("EndAfterNEvents");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Runtime state for HasCriteriaCheckDurationExpired: held in UTC like the other dates, but
        /// with no undo action, notification or validation.
        /// </summary>
        [SerializorProperty("sCW", PerformUTCDataConversion = true)]
        public DateTime? StartedCriteriaWait
        {
            get
            {
                return ConvertToLocalDateTime(_startedCriteriaWait);
            }
            set
            {
                DateTime? newUTCDateTime = ConvertToUniversalDateTime(value);
                if (_startedCriteriaWait == newUTCDateTime)
                {
                    return;
                }
                _startedCriteriaWait = newUTCDateTime;
            }
        }

        /// <summary>
        /// Length of the criteria wait window; null turns off expiry in
        /// HasCriteriaCheckDurationExpired.
        /// </summary>
        [SerializorProperty("cCD" , PropogateSaveStatus = true)]
        public TimeSpan? CheckConstraintDuration
        {
            get
            {
                return _checkConstraintDuration;
            }
            set
            {
                if (_checkConstraintDuration == value)
                {
                    return;
                }
                _checkConstraintDuration = value;
                RaisePropertyChanged("CheckConstraintDuration");
            }
        }

        [SerializorProperty("iIMW")]
        public override bool IsInstanceMaintainedOnNewWave
        {
            get
            {
                return _isInstanceMaintainedOnNewWave;
            }
            set
            {
                if (_isInstanceMaintainedOnNewWave == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(WorkflowAssociation?.Name, "recurrence behavior", (x) => { IsInstanceMaintainedOnNewWave = x; }, _isInstanceMaintainedOnNewWave, value, WorkflowAssociation?.ID));
                _isInstanceMaintainedOnNewWave = value;
                RaisePropertyChanged("IsInstanceMaintainedOnNewWave");
                ValidationStateChanged();
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Order matters. The time zone is set before the pattern, so the incoming pattern receives
        /// it. RecurrenceType is set before RecurrencePattern because the type setter installs a
        /// default pattern, which the next line replaces with the update's pattern object. That
        /// object's Parent is then set to this trigger.
        /// </summary>
        public override void UpdateTriggerCriteria(ITrigger triggerUpdate)
        {
            base.UpdateTriggerCriteria(triggerUpdate);
            if (!(triggerUpdate is TriggerRecurrence))
            {
                return;
            }
            StartDate = ((TriggerRecurrence)triggerUpdate).StartDate;
            ClientTimeZone = ((TriggerRecurrence)triggerUpdate).ClientTimeZone;
            RecurrenceType = ((TriggerRecurrence)triggerUpdate).RecurrenceType;
            RecurrencePattern = ((TriggerRecurrence)triggerUpdate).RecurrencePattern;
            EndOptions = ((TriggerRecurrence)triggerUpdate).EndOptions;
            EndDate = ((TriggerRecurrence)triggerUpdate).EndDate;
            EndAfterNEvents = ((TriggerRecurrence)triggerUpdate).EndAfterNEvents;
            IsInstanceMaintainedOnNewWave = ((TriggerRecurrence)triggerUpdate).IsInstanceMaintainedOnNewWave;
            CheckConstraintDuration = ((TriggerRecurrence)triggerUpdate).CheckConstraintDuration;
        }


        /// <summary>
        /// Returns the wait in seconds. Retry mode uses RetryInterval, and a missing or manual-only
        /// pattern returns -1. Otherwise the wait is the time to NextFireTime plus one second. For
        /// example, a gap of 90.4 seconds is truncated to 90, and 91 is returned. A gap of zero or
        /// less uses the base interval.
        /// </summary>
        protected override int DefaultSleepInterval
        {
            get
            {
                if (IsInRetryMode)
                {
                    return RetryInterval;
                }
                if (_recurrencePattern == null || _recurrencePattern.IsManualOnly)
                {
                    return -1; // sleep forever (or until for e.g. manually run through dashboards ...)
                }

                TimeSpan total = RecurrenceHelper.GetDifferenceToNow(NextFireTime);
                int savedResult = (int)total.TotalSeconds;
                if (savedResult <= 0)
                {
                    savedResult = base.DefaultSleepInterval;
                }
                else
                {
                    savedResult = savedResult + 1;
                }
                return savedResult;
            }
        }

        /// <summary>
        /// Checks run in order: no pattern, count rule reached, end date already past. Only after
        /// those does a manual-only pattern return true. For example, with EndAfterNEvents 3 and
        /// CurrentWave 3, this returns false. Otherwise the trigger is due once local now reaches
        /// NextFireTime.
        /// </summary>
        protected override bool CanExecute()
        {
            if (_recurrencePattern == null)
            {
                return false;
            }
            if (EndOptions == eRecurrenceEndOption.EndAfterNEvents)
            {
                if (EndAfterNEvents != null && EndAfterNEvents <= CurrentWave)
                {
                    return false;
                }
            }

            if (EndOptions == eRecurrenceEndOption.EndByDate)
            {
                if (EndDate != null)
                {
                    if (EndDate.Value < DateTime.Now)
                    {
                        return false;
                    }
                }
            }
            if (_recurrencePattern.IsManualOnly)
            {
                return true;
            }
            DateTime fireDate = NextFireTime;
            if (DateTime.Now >= fireDate)
            {
                return true;
            }
            return false;
        }

        public override bool CanExecuteInPollingMode()
        {
            // triggers are only in polling mode when operating in backup mode
            return true;
        }

        public override bool IsFiredOnce
        {
            get
            {
                return false;
            }
        }

        public override bool IsManualSchedule
        {
            get
            {
                return _recurrencePattern?.IsManualOnly ?? false;
            }
        }

        /// <summary>
        /// The wave is counted before the fire and published as the "Wave" argument, so the first
        /// fire runs as wave 1; a cancelled fire steps it back below.
        /// </summary>
        public override void OnTriggerAboutToFire()
        {
            base.OnTriggerAboutToFire();
            CurrentWave = CurrentWave + 1;
            TriggerArguments["Wave"] = CurrentWave;
        }

        public override void OnTriggerFireCancelled()
        {
            base.OnTriggerFireCancelled();

            CurrentWave = CurrentWave - 1;
            TriggerArguments["Wave"] = CurrentWave;
        }

        /// <summary>
        /// The count rule matches CanExecute. The date rule compares the end date with the next
        /// occurrence rather than with now, so the trigger counts as expired once its next fire
        /// would fall after the end date. For a manual pattern, NextFireTime is ten years ahead, so
        /// any nearer end date reports expiry.
        /// </summary>
        public override bool HasExpired
        {
            get
            {
                if (EndOptions == eRecurrenceEndOption.EndAfterNEvents)
                {
                    if (EndAfterNEvents != null && EndAfterNEvents <= CurrentWave)
                    {
                        return true;
                    }
                }
                if (EndOptions == eRecurrenceEndOption.EndByDate)
                {
                    if (EndDate != null)
                    {
                        if (EndDate.Value < NextFireTime)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The first call opens a wait window by recording now and returns false. A call made after
        /// start plus CheckConstraintDuration clears the marker and returns true, so the next call
        /// opens a new window. For example, with 5 minutes and a first call at 10:00, a call at
        /// 10:05:01 returns true.
        /// </summary>
        public override bool HasCriteriaCheckDurationExpired()
        {
            if (StartedCriteriaWait != null && CheckConstraintDuration != null)
            {
                if (DateTime.Now > StartedCriteriaWait.Value.Add(CheckConstraintDuration.Value))
                {
                    StartedCriteriaWait = null;
                    return true;
                }
            }

            if (StartedCriteriaWait == null)
            {
                DateTime? dateNow = DateTime.Now;
                StartedCriteriaWait = dateNow;
            }

            return false;
        }

        /// <summary>
        /// The first entry is currentSchedule or NextScheduledTrigger, added without checking end
        /// rules. Each later date is computed from the previous one. With CurrentWave 0 and
        /// EndAfterNEvents 3, waves 2 and 3 are added and wave 4 stops the loop, giving three
        /// entries. A numberOfSchedules of 1 or less still returns the first entry.
        /// </summary>
        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(int numberOfSchedules, DateTime? currentSchedule)
        {
            try
            {
                List<TriggerPlannedSchedule> Result = new List<TriggerPlannedSchedule>();
                if (_recurrencePattern == null || _recurrencePattern.IsManualOnly)
                {
                    return Result;
                }
                DateTime currentDateTime;
                if (currentSchedule != null)
                {
                    currentDateTime = currentSchedule.Value;
                }
                else
                {
                    // NextScheduledTrigger is null only for manual-only patterns, which returned
                    // above, so this cast has a value.
                    currentDateTime = (DateTime)NextScheduledTrigger;
                }
                int processed = 1;
                Result.Add(new TriggerPlannedSchedule() { Order = processed, ScheduledTimeUTC = currentDateTime });
                int wave = CurrentWave + 1;
                bool proceed = true;
                while (processed < numberOfSchedules && proceed)
                {
                    wave = wave + 1;
                    DateTime recurrencedate;
                    if (_startDate == null)
                    {
                        // The pattern gets the previous time in local time; its result is
                        // converted back to UTC before it is stored and used for the next step.
                        recurrencedate = _recurrencePattern.GetNextFiringTime(DateTime.Now, currentDateTime.ToLocalTime(), ClientTimeZone);
                    }
                    else
                    {
                        recurrencedate = _recurrencePattern.GetNextFiringTime(StartDate.Value, currentDateTime.ToLocalTime(), ClientTimeZone);
                    }
                    if (EndOptions == eRecurrenceEndOption.EndAfterNEvents)
                    {
                        if (EndAfterNEvents != null && EndAfterNEvents < wave)
                        {
                            proceed = false;
                        }
                    }
                    if (proceed && EndOptions == eRecurrenceEndOption.EndByDate)
                    {
                        if (EndDate != null)
                        {
                            if (EndDate.Value < recurrencedate)
                            {
                                proceed = false;
                            }
                        }
                    }

                    // ExpiryDate comes from the base trigger and caps the list in addition to the
                    // end rules.
                    if (proceed && ExpiryDate != null)
                    {
                        if (recurrencedate > ExpiryDate)
                        {
                            proceed = false;
                        }
                    }
                  

                    // add
                    if (proceed)
                    {
                        currentDateTime = recurrencedate.ToUniversalTime();
                        processed = processed + 1;
                        Result.Add(new TriggerPlannedSchedule() { Order = processed, ScheduledTimeUTC = currentDateTime });
                    }
                }
                return Result;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex);
                throw;
            }
        }


        /// <summary>
        /// Starts from startdate, and every entry, including the first, passes the end-rule,
        /// ExpiryDate and enddate checks. startdate goes through ToLocalTime, which treats an
        /// unspecified-kind value as UTC. With CurrentWave 0 and EndAfterNEvents 3, waves 2 and 3
        /// are added and wave 4 stops the loop, giving two entries.
        /// </summary>
        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(DateTime startdate, DateTime enddate, int maxrows)
        {
            try
            {
                List<TriggerPlannedSchedule> Result = new List<TriggerPlannedSchedule>();
                if (_recurrencePattern == null || _recurrencePattern.IsManualOnly)
                {
                    return Result;
                }
                DateTime currentDateTime;
                currentDateTime = startdate;
                int processed = 0;
                int wave = CurrentWave + 1;
                bool proceed = true;
                while (processed < maxrows && proceed)
                {
                    wave = wave + 1;
                    DateTime recurrencedate;
                    if (_startDate == null)
                    {
                        recurrencedate = _recurrencePattern.GetNextFiringTime(DateTime.Now, currentDateTime.ToLocalTime(), ClientTimeZone);
                    }
                    else
                    {
                        recurrencedate = _recurrencePattern.GetNextFiringTime(StartDate.Value, currentDateTime.ToLocalTime(), ClientTimeZone);
                    }
                    if (EndOptions == eRecurrenceEndOption.EndAfterNEvents)
                    {
                        if (EndAfterNEvents != null && EndAfterNEvents < wave)
                        {
                            proceed = false;
                        }
                    }
                    if (proceed && EndOptions == eRecurrenceEndOption.EndByDate)
                    {
                        if (EndDate != null)
                        {
                            if (EndDate.Value < recurrencedate)
                            {
                                proceed = false;
                            }
                        }
                    }

                    if (proceed && ExpiryDate != null)
                    {
                        if (recurrencedate > ExpiryDate)
                        {
                            proceed = false;
                        }
                    }

                    // A date past the window end stops the loop, so later occurrences are not
                    // searched for.
                    if (proceed && recurrencedate > enddate)
                    {
                        proceed = false;
                    }
                    // add
                    if (proceed)
                    {
                        currentDateTime = recurrencedate.ToUniversalTime();
                        processed = processed + 1;
                        Result.Add(new TriggerPlannedSchedule() { Order = processed, ScheduledTimeUTC = currentDateTime });
                    }
                }
                return Result;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex);
                throw;
            }
        }
        /// <summary>
        /// In local time. Anchored on StartDate, or on now when there is no start date, and stepped
        /// from LastFired. A missing or manual-only pattern gives a time ten years ahead, so
        /// time-based checks never find it due.
        /// </summary>
        public DateTime NextFireTime
        {
            get
            {
                if (_recurrencePattern == null || _recurrencePattern.IsManualOnly)
                {
                    return DateTime.Now.AddYears(10);
                }
                if (_startDate == null)
                {
                    return _recurrencePattern.GetNextFiringTime(DateTime.Now, LastFired, ClientTimeZone);
                }
                else
                {
                    return _recurrencePattern.GetNextFiringTime(StartDate.Value, LastFired, ClientTimeZone);
                }
            }
        }

        /// <summary>
        /// Returned in UTC. A next time already in the past is clamped to the current UTC time, so
        /// an overdue trigger reports itself due now. It is null only for manual-only patterns; a
        /// missing pattern gives the ten-year-ahead time.
        /// </summary>
        public override DateTime? NextScheduledTrigger
        {
            get
            {
                if (_recurrencePattern?.IsManualOnly ?? false)
                {
                    return null;
                }
                DateTime savedResult = NextFireTime.ToUniversalTime();
                if (savedResult < DateTime.UtcNow)
                {
                    return DateTime.UtcNow;
                }
                return savedResult;
            }
        }

        /// <summary>
        /// Adds to the base list: a missing start date, the end rule's requirements (a count above
        /// zero, or an end date no earlier than the start), and either a missing pattern or the
        /// pattern's own issues.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> returnvalue = base.ValidationIssues;
                if (StartDate == null)
                {
                    returnvalue.Add(ValidationIssue.PleaseProvideStartDateForTheTriggerRecurrenceOptions());
                }
                switch (EndOptions)
                {
                    case eRecurrenceEndOption.EndAfterNEvents:
                        if (EndAfterNEvents == null)
                        {
                            returnvalue.Add(ValidationIssue.PleaseProvideNumberOfTimesTheTriggerShouldFire());
                        }
                        else if (EndAfterNEvents.Value <= 0)
                        {
                            returnvalue.Add(ValidationIssue.NumberOfEventsForATriggerShouldBeANumberGreaterThanZero());
                        }
                        break;
                    case eRecurrenceEndOption.EndByDate:
                        if (EndDate == null)
                        {
                            returnvalue.Add(ValidationIssue.PleaseProvideTheEndAfterDateForTheTriggerRecurrenceOptions());
                        }
                        else if (StartDate!=null)
                        {
                            if (EndDate.Value < StartDate.Value)
                            {
                                returnvalue.Add(ValidationIssue.TriggerSEndAfterDateMustBeBeforeTheStartDate());
                            }
                        }
                        break;
                }

                if (RecurrencePattern == null)
                {
                    returnvalue.Add(ValidationIssue.PleaseConfigureRecurrenceOptions());
                }
                else
                {
                    returnvalue.AddRange(RecurrencePattern.ValidationIssues);
                }
                return returnvalue;
            }
        }
        #endregion
        #region Serialization
        /// <summary>
        /// Adds the iIMW attribute to the base XML. On read, a missing attribute gives false,
        /// unlike the constructor default of true. The field is written directly, so reading
        /// records no undo action and raises no notification; bool.Parse throws on text other than
        /// true or false.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                XElement xProperties = base.PropertiesXML;
                xProperties.SetAttributeValue("iIMW", _isInstanceMaintainedOnNewWave.ToString());
                return xProperties;
            }
            set
            {
                base.PropertiesXML = value;
                if (value.Attribute("iIMW") == null)
                {
                    _isInstanceMaintainedOnNewWave = false;
                }
                else
                {
                    _isInstanceMaintainedOnNewWave = bool.Parse(value.Attribute("iIMW").Value);
                }
            }
        }

      

        #endregion
    }

    /// <summary>
    /// Carries a recurrence type together with a pattern; used as the undo snapshot when the
    /// recurrence type changes.
    /// </summary>
    public class TriggerReccurenceType
    {
        public eRecurrenceType RecurrenceType { get; set; }
        public IRecurrencePattern RecurrencePattern { get; set; }


    }
}
