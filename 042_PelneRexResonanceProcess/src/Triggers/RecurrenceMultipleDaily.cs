/*
 * Computes firing times for a trigger that repeats every N seconds, minutes or hours inside a
 * daily start-to-end time window, optionally limited to chosen weekdays. Each property setter
 * records an undo/redo action, stores the value and raises change notification, and most setters
 * also signal a validation change. GetNextFiringTime_Internal reads the backing fields, steps
 * forward from the last firing by the interval, moves the result onto an allowed weekday, and
 * clamps it into the window, rolling to the next allowed day when it passes the end.
 * ValidationIssues adds checks on the window, the interval and the weekday choice to the base
 * list.
 */
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Linq;

namespace PelneRex.Resonance.Process.Triggers
{
    public class RecurrenceMultipleDaily : RecurrencePatternBase, IRecurrenceMultipleDaily
    {
        /// <summary>
        /// Defaults describe a five-second interval over the whole day, 00:00 to 23:59, with every
        /// weekday enabled but weekday filtering off. The numeric values and the frequency are
        /// assigned through their properties, so their setters run, including the undo/redo
        /// recording. The weekday flags are written straight to the fields, which skips that path.
        /// </summary>
        public RecurrenceMultipleDaily()
        {
            EveryNPeriods = 5;
            StartHour = 0;
            StartMinute = 0;
            EndHour = 23;
            EndMinute = 59;
            RecurrenceFrequency = eRecurrenceMultipleDailyFrequency.Seconds;
            _selectDaysOfWeek = false;
            _fireOnMonday = true;
            _fireOnTuesday = true;
            _fireOnWednesday = true;
            _fireOnThursday = true;
            _fireOnFriday = true;
            _fireOnSaturday = true;
            _fireOnSunday = true;
        }

        protected override bool RoundStartDate => false;

        /// <summary>
        /// Hour of the daily window start, expected to be 0 to 23. The firing logic treats null as
        /// 0, and validation reports null or out-of-range values.
        /// </summary>
        private int? _startHour;
        [SerializorProperty("sH")]
        public int? StartHour
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _startHour;
            }
            set
            {
                // Returning early on an equal value keeps repeated assignments from adding undo
                // entries or raising notifications.
                if (_startHour == value)
                {
                    return;
                }
                // Captures the old and new values with a lambda that writes back through this
                // property, so undo and redo re-enter this setter. When there is no Parent, the
                // name and IDs passed are null.
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence start hour", x => StartHour = x, _startHour, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _startHour = value;
                RaisePropertyChanged(nameof(StartHour));
                // Validation reads the start hour in both the range check and the start/end order
                // check, so its result has to be refreshed.
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Minute of the daily window start, expected to be 0 to 59. The firing logic treats null
        /// as 0.
        /// </summary>
        private int? _startMinute;
        [SerializorProperty("sM")]
        public int? StartMinute
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _startMinute;
            }
            set
            {
                if (_startMinute == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence start minute", x => StartMinute = x, _startMinute, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _startMinute = value;
                RaisePropertyChanged(nameof(StartMinute));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Hour of the daily window end, expected to be 0 to 23. The firing logic treats null as
        /// 23.
        /// </summary>
        private int? _endHour;
        [SerializorProperty("eH")]
        public int? EndHour
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _endHour;
            }
            set
            {
                if (_endHour == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence end hour", x => EndHour = x, _endHour, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _endHour = value;
                RaisePropertyChanged(nameof(EndHour));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Minute of the daily window end, expected to be 0 to 59. The firing logic treats null as
        /// 59.
        /// </summary>
        private int? _endMinute;
        [SerializorProperty("eM")]
        public int? EndMinute
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _endMinute;
            }
            set
            {
                if (_endMinute == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence end minute", x => EndMinute = x, _endMinute, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _endMinute = value;
                RaisePropertyChanged(nameof(EndMinute));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Number of frequency units between firings. The firing logic falls back to 1 when this is
        /// null or not positive, while validation reports those same values as issues.
        /// </summary>
        private int? _everyNPeriods;
        [SerializorProperty("eNP")]
        public int? EveryNPeriods
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _everyNPeriods;
            }
            set
            {
                if (_everyNPeriods == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence duration", x => EveryNPeriods = x, _everyNPeriods, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _everyNPeriods = value;
                RaisePropertyChanged(nameof(EveryNPeriods));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Used only when the frequency is Hours. It pulls firings whose minute has drifted back
        /// onto the minute of the trigger start date. The setter does not signal a validation
        /// change because validation never reads this flag.
        /// </summary>
        private bool _hourlyMaintainStartMinutes;
        [SerializorProperty("hMSM")]
        public bool HourlyMaintainStartMinutes
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _hourlyMaintainStartMinutes;
            }
            set
            {
                if (_hourlyMaintainStartMinutes == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(Parent?.Name, "recurrence behavior", x => HourlyMaintainStartMinutes = x, _hourlyMaintainStartMinutes, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _hourlyMaintainStartMinutes = value;
                RaisePropertyChanged(nameof(HourlyMaintainStartMinutes));
            }
        }

        /// <summary>
        /// Unit applied to EveryNPeriods. Seconds and Minutes have their own branches, and any
        /// other value steps in hours. Validation does not read this, so the setter signals no
        /// validation change.
        /// </summary>
        private eRecurrenceMultipleDailyFrequency _recurrenceFrequency;
        [SerializorProperty("rF")]
        public eRecurrenceMultipleDailyFrequency RecurrenceFrequency
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _recurrenceFrequency;
            }
            set
            {
                if (_recurrenceFrequency == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<eRecurrenceMultipleDailyFrequency>(Parent?.Name, "recurrence frequency", x => RecurrenceFrequency = x, _recurrenceFrequency, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _recurrenceFrequency = value;
                RaisePropertyChanged(nameof(RecurrenceFrequency));
            }
        }

        /// <summary>
        /// When false, the seven day flags are ignored both by the firing logic and by the
        /// at-least-one-day validation rule.
        /// </summary>
        private bool _selectDaysOfWeek;
        [SerializorProperty("sDoW")]
        public bool SelectDaysOfWeek
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _selectDaysOfWeek;
            }
            set
            {
                if (_selectDaysOfWeek == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(Parent?.Name, "days of week", x => SelectDaysOfWeek = x, _selectDaysOfWeek, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _selectDaysOfWeek = value;
                RaisePropertyChanged(nameof(SelectDaysOfWeek));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Each of the seven day flags signals a validation change because, while weekday selection
        /// is on, validation requires at least one of them to be set.
        /// </summary>
        private bool _fireOnMonday;
        [SerializorProperty("fM")]
        public bool FireOnMonday
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _fireOnMonday;
            }
            set
            {
                if (_fireOnMonday == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(Parent?.Name, "recurrence day of week", x => FireOnMonday = x, _fireOnMonday, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _fireOnMonday = value;
                RaisePropertyChanged(nameof(FireOnMonday));
                ValidationStateChanged();
            }
        }

        private bool _fireOnTuesday;
        [SerializorProperty("fTu")]
        public bool FireOnTuesday
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _fireOnTuesday;
            }
            set
            {
                if (_fireOnTuesday == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(Parent?.Name, "recurrence day of week", x => FireOnTuesday = x, _fireOnTuesday, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _fireOnTuesday = value;
                RaisePropertyChanged(nameof(FireOnTuesday));
                ValidationStateChanged();
            }
        }

        private bool _fireOnWednesday;
        [SerializorProperty("fW")]
        public bool FireOnWednesday
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _fireOnWednesday;
            }
            set
            {
                if (_fireOnWednesday == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(Parent?.Name, "recurrence day of week", x => FireOnWednesday = x, _fireOnWednesday, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _fireOnWednesday = value;
                RaisePropertyChanged(nameof(FireOnWednesday));
                ValidationStateChanged();
            }
        }

        private bool _fireOnThursday;
        [SerializorProperty("fTh")]
        public bool FireOnThursday
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _fireOnThursday;
            }
            set
            {
                if (_fireOnThursday == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(Parent?.Name, "recurrence day of week", x => FireOnThursday = x, _fireOnThursday, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _fireOnThursday = value;
                RaisePropertyChanged(nameof(FireOnThursday));
                ValidationStateChanged();
            }
        }

        private bool _fireOnFriday;
        [SerializorProperty("fF")]
        public bool FireOnFriday
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _fireOnFriday;
            }
            set
            {
                if (_fireOnFriday == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(Parent?.Name, "recurrence day of week", x => FireOnFriday = x, _fireOnFriday, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _fireOnFriday = value;
                RaisePropertyChanged(nameof(FireOnFriday));
                ValidationStateChanged();
            }
        }

        private bool _fireOnSaturday;
        [SerializorProperty("fSa")]
        public bool FireOnSaturday
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _fireOnSaturday;
            }
            set
            {
                if (_fireOnSaturday == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(Parent?.Name, "recurrence day of week", x => FireOnSaturday = x, _fireOnSaturday, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _fireOnSaturday = value;
                RaisePropertyChanged(nameof(FireOnSaturday));
                ValidationStateChanged();
            }
        }

        private bool _fireOnSunday;
        [SerializorProperty("fSu")]
        public bool FireOnSunday
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2737:\"catch\" clauses that only rethrow the caught exception should be removed", Justification = "Code patterns.")]
            get
            {
                return _fireOnSunday;
            }
            set
            {
                if (_fireOnSunday == value)
                {
                    return;
                }
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(Parent?.Name, "recurrence day of week", x => FireOnSunday = x, _fireOnSunday, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                _fireOnSunday = value;
                RaisePropertyChanged(nameof(FireOnSunday));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Called to determine what date this trigger should fire next.
        /// </summary>
        /// <param name="clientTimeNow">The current time on the client.</param>
        /// <returns>The date at which the trigger will fire next.</returns>
        protected override DateTime GetNextFiringTime_Internal(DateTime triggerStartDate, DateTime? lastFired, DateTime clientTimeNow)
        {
            // Any exception is logged and then rethrown with a bare throw, so callers still
            // receive the original exception and stack trace.
            try
            {
                // These fallbacks match the constructor's full-day window. They let the method
                // produce a date even when a window field is null and validation would report it.
                var startHour = 0;
                var startMinute = 0;
                var endHour = 23;
                var endMinute = 59;

                if (_startHour.HasValue)
                {
                    startHour = _startHour.Value;
                }
                if (_startMinute.HasValue)
                {
                    startMinute = _startMinute.Value;
                }
                if (_endHour.HasValue)
                {
                    endHour = _endHour.Value;
                }
                if (_endMinute.HasValue)
                {
                    endMinute = _endMinute.Value;
                }

                // Work out the dates we'll use for the next firing.
                DateTime nextDate;
                // The first firing uses the trigger start date itself rather than a stepped value,
                // but it still goes through the weekday and window adjustments below.
                if (lastFired == null)
                {
                    nextDate = triggerStartDate;
                }
                else
                {
                    // Falls back to a one-unit step so that a null, zero or negative interval
                    // cannot keep the same time or move it backward.
                    var numberToAdd = 1;
                    if (EveryNPeriods != null && EveryNPeriods > 0)
                    {
                        numberToAdd = EveryNPeriods.Value;
                    }

                    switch (RecurrenceFrequency)
                    {
                        case eRecurrenceMultipleDailyFrequency.Seconds:
                            nextDate = lastFired.Value.AddSeconds(numberToAdd);
                            break;
                        case eRecurrenceMultipleDailyFrequency.Minutes:
                            nextDate = lastFired.Value.AddMinutes(numberToAdd);
                            break;
                        case eRecurrenceMultipleDailyFrequency.Hours:
                            if (_hourlyMaintainStartMinutes)
                            {
                                // Re-alignment happens only when the last firing's minute differs
                                // from the trigger start date's minute. An aligned firing is
                                // stepped as is, with its seconds kept.
                                if (lastFired.Value.Minute != triggerStartDate.Minute)
                                {
                                    // There has been drift in the minutes.
                                    var possibleFuture = new DateTime(lastFired.Value.Year, lastFired.Value.Month, lastFired.Value.Day, lastFired.Value.Hour, triggerStartDate.Minute, 0);
                                    // Minutes from the candidate on the last firing's hour to the
                                    // last firing itself. Example with trigger start minute 0:
                                    // last fired 10:50 gives 50, which is 45 or more, so the base
                                    // becomes 11:00. Last fired 10:10 gives 10, so the base
                                    // becomes 10:00. Example with start minute 50: last fired
                                    // 10:20 gives a candidate of 10:50 and a difference of -30,
                                    // which is below -15, so the base becomes 09:50. The seconds
                                    // of the base are zeroed.
                                    var difference = lastFired.Value.Subtract(possibleFuture).TotalMinutes;
                                    if (difference >= 45)
                                    {
                                        // Only the local parameter is reassigned. It serves as the
                                        // base that the hourly step on the following line adds to.
                                        lastFired = possibleFuture.AddHours(1);
                                    }
                                    else if (difference < -15)
                                    {
                                        lastFired = possibleFuture.AddHours(-1);
                                    }
                                    else
                                    {
                                        lastFired = possibleFuture;
                                    }
                                }
                            }
                            nextDate = lastFired.Value.AddHours(numberToAdd);
                            break;
                        // Any frequency value not matched above steps in hours, the same as Hours
                        // without minute re-alignment.
                        default:
                            nextDate = lastFired.Value.AddHours(numberToAdd);
                            break;
                    }
                }

                // Check the days of week.
                if (_selectDaysOfWeek)
                {
                    // The list is rebuilt from the day flags on each call, so it reflects their
                    // current values.
                    var availableDays = GetAvailableDaysOfWeek();
                    // With no day selected the list is empty and the loop below could never end.
                    // This guard skips weekday filtering in that case, and validation reports it
                    // separately.
                    if (availableDays.Any())
                    {
                        while (!availableDays.Contains(nextDate.DayOfWeek))
                        {
                            var nextDay = nextDate.Date.AddDays(1);
                            // Moving to a later day resets the time to the window start. Because
                            // at least one day is in the list, the loop runs at most six times.
                            nextDate = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, startHour, startMinute, 0);
                        }
                    }
                }

                // Work out what final date we got to, bounded by the time window.
                var finalDate = nextDate;
                // A time before the window start on the same day is moved forward to the start of
                // that day's window. Seconds are zeroed.
                if (nextDate.Hour < startHour)
                {
                    // With hourly re-alignment, the result keeps the trigger start date's minute
                    // rather than the window's minute. Example: window start 08:30, trigger start
                    // minute 15, next 06:15. Since 30 > 15, the result is 09:15, the first time on
                    // minute 15 that is not before 08:30. With window start 08:10, the result is
                    // 08:15.
                    if (_recurrenceFrequency == eRecurrenceMultipleDailyFrequency.Hours && _hourlyMaintainStartMinutes)
                    {
                        if (startMinute > triggerStartDate.Minute && startHour < 23)
                        {
                            startHour += 1;
                            startMinute = triggerStartDate.Minute;
                        }
                        else
                        {
                            startMinute = triggerStartDate.Minute;
                        }
                    }
                    finalDate = new DateTime(nextDate.Year, nextDate.Month, nextDate.Day, startHour, startMinute, 0);
                }
                else if (nextDate.Hour == startHour && nextDate.Minute < startMinute)
                {
                    if (_recurrenceFrequency == eRecurrenceMultipleDailyFrequency.Hours && _hourlyMaintainStartMinutes)
                    {
                        // The hour is bumped only when the trigger start minute falls before the
                        // window's start minute, and never past 23.
                        if (startMinute > triggerStartDate.Minute)
                        {
                            startMinute = triggerStartDate.Minute;
                            if (startHour < 23)
                            {
                                startHour += 1;
                            }
                        }
                        else
                        {
                            startMinute = triggerStartDate.Minute;
                        }
                    }
                    finalDate = new DateTime(nextDate.Year, nextDate.Month, nextDate.Day, startHour, startMinute, 0);
                }
                else if (nextDate.Hour > endHour || (nextDate.Hour == endHour && nextDate.Minute > endMinute))
                {
                    // Adding a day keeps the time of day. The weekday loop below resets it to the
                    // window start only when it has to skip further days.
                    nextDate = nextDate.AddDays(1);
                    // The weekday check is repeated because the following day may not be allowed.
                    // Example: with only Monday to Friday selected, a Friday overflow lands on
                    // Monday.
                    if (_selectDaysOfWeek)
                    {
                        var availableDays = GetAvailableDaysOfWeek();
                        if (availableDays.Any())
                        {
                            while (!availableDays.Contains(nextDate.DayOfWeek))
                            {
                                var nextDay = nextDate.Date.AddDays(1);
                                nextDate = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, startHour, startMinute, 0);
                            }
                        }
                    }
                    // This uses the window's own start minute, unadjusted, since the hourly
                    // re-alignment above runs only in the two earlier branches.
                    finalDate = new DateTime(nextDate.Year, nextDate.Month, nextDate.Day, startHour, startMinute, 0);
                }

                // A time already inside the window is returned unchanged, seconds included.
                return finalDate;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the list of days whose flags are set, in DayOfWeek enum order starting from
        /// Sunday. Callers only use Any and Contains, so the order has no effect. The list is empty
        /// when no flag is set.
        /// </summary>
        private System.Collections.Generic.List<DayOfWeek> GetAvailableDaysOfWeek()
        {
            var daysOfWeek = new System.Collections.Generic.List<DayOfWeek>();

            if (_fireOnSunday)
                daysOfWeek.Add(DayOfWeek.Sunday);

            if (_fireOnMonday)
                daysOfWeek.Add(DayOfWeek.Monday);

            if (_fireOnTuesday)
                daysOfWeek.Add(DayOfWeek.Tuesday);

            if (_fireOnWednesday)
                daysOfWeek.Add(DayOfWeek.Wednesday);

            if (_fireOnThursday)
                daysOfWeek.Add(DayOfWeek.Thursday);

            if (_fireOnFriday)
                daysOfWeek.Add(DayOfWeek.Friday);

            if (_fireOnSaturday)
                daysOfWeek.Add(DayOfWeek.Saturday);

            return daysOfWeek;
        }

        /// <summary>
        /// Appends this pattern's checks to the base list. For each window field, a null value is
        /// reported instead of a range error, so each field yields at most one message.
        /// </summary>
        public override System.Collections.Generic.List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (StartHour == null)
                {
                    issues.Add(ValidationIssue.PleaseProvideTheHourToStartTheDailyRecurrenceEvents());
                }
                else if (StartHour < 0 || StartHour > 23)
                {
                    issues.Add(ValidationIssue.DailyRecurrenceStartHourShouldBeBetween0And23());
                }
                if (StartMinute == null)
                {
                    issues.Add(ValidationIssue.PleaseProvideTheMinuteToStartTheDailyRecurrenceEvents());
                }
                else if (StartMinute < 0 || StartMinute > 59)
                {
                    issues.Add(ValidationIssue.DailyRecurrenceStartMinuteShouldBeBetween0And59());
                }
                if (EndHour == null)
                {
                    issues.Add(ValidationIssue.PleaseProvideTheHourToEndTheDailyRecurrenceEvents());
                }
                else if (EndHour < 0 || EndHour > 23)
                {
                    issues.Add(ValidationIssue.DailyRecurrenceEndHourShouldBeBetween0And23());
                }
                if (EndMinute == null)
                {
                    issues.Add(ValidationIssue.PleaseProvideTheMinuteToEndTheDailyRecurrenceEvents());
                }
                else if (EndMinute < 0 || EndMinute > 59)
                {
                    issues.Add(ValidationIssue.DailyRecurrenceEndMinuteShouldBeBetween0And59());
                }
                // The order check runs only when both hours are present. Minutes are compared only
                // when the hours are equal. For example, 09:30 to 09:15 is reported, while equal
                // start and end times pass.
                if (EndHour != null && StartHour != null && EndHour < StartHour)
                {
                    issues.Add(ValidationIssue.DailyRecurrenceEndTimeIsEarlierThanTheStartTime());
                }
                else if (EndHour != null && StartHour != null && EndMinute != null && StartMinute != null && EndHour == StartHour && EndMinute < StartMinute)
                {
                    issues.Add(ValidationIssue.DailyRecurrenceEndTimeIsEarlierThanTheStartTime());
                }
                // Null and non-positive values are reported here, even though the firing logic
                // quietly substitutes 1 for them.
                if (EveryNPeriods == null)
                {
                    issues.Add(ValidationIssue.PleaseProvideTheNumberOfIntervalsBetweenRecurrenceEvents());
                }
                else if (EveryNPeriods <= 0)
                {
                    issues.Add(ValidationIssue.NumberOfIntervalsBetweenRecurrenceEventsShouldBeANumberGreaterThanZero());
                }
                // Mirrors the Any guard in the firing logic: a weekday selection with no day
                // chosen is reported rather than silently ignored.
                if (_selectDaysOfWeek)
                {
                    if (!FireOnSunday && !FireOnMonday && !FireOnTuesday && !FireOnWednesday && !FireOnThursday && !FireOnFriday && !FireOnSaturday)
                    {
                        issues.Add("Please select at least one day of the week for the trigger to fire");
                    }
                }

                return issues;
            }
        }
    }
}
