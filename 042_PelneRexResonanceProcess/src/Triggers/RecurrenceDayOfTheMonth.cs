/*
 * Defines a monthly recurrence rule that computes the next firing date from a start date or the
 * previous firing, and exposes its settings as undoable, change-notifying properties. Each plain
 * setter ignores an unchanged value, records an undo action that replays the change through the
 * same property, stores the value and raises change and validation notifications.
 * ExecutionHourLocal reads the stored hour through a RecurrenceHelper conversion driven by
 * ClientTimeZone, and writes back through the reverse conversion. GetNextFiringTime_Internal steps
 * forward by the interval, removes and reapplies the day offset around snapping to the chosen day
 * of the month, and ValidationIssues reports settings the calculation cannot use.
 */
namespace PelneRex.Resonance.Process.Triggers;

using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

/// <summary>
/// Fires every N months on the chosen day of the month, at the given time.
/// </summary>
public class RecurrenceDayOfTheMonth : RecurrencePatternBase, IRecurrenceDayOfTheMonth
{
    /// <summary>
    /// Backing fields for the serialized settings; a null in a nullable field means the setting is
    /// unset, which ValidationIssues reports and GetNextFiringTime_Internal either rejects (hour,
    /// minute) or replaces with a default (interval, day).
    /// </summary>
    private int? _executionHour;
    private int? _executionMinute;
    private int? _everyNMonths;
    private eDayOfTheMonthMode _dayOfMonthMode;
    private int? _dayOfTheMonth;
    private eOffsetMode _daysOffsetMode;
    private int? _daysOffSet;

    /// <summary>
    /// Defaults are monthly, at the current hour, minute and day, with no offset. The values go
    /// through the property setters, so they use the undo and notification path; DaysOffSet moving
    /// from null to 0 records no undo action because that setter treats the two as equal.
    /// </summary>
    public RecurrenceDayOfTheMonth()
    {
        EveryNMonths = 1;

        var now = DateTime.Now;
        ExecutionHour = now.Hour;
        ExecutionMinute = now.Minute;
        DayOfTheMonth = now.Day;
        DaysOffSet = 0;
        DaysOffsetMode = eOffsetMode.NoOffset;
        DayOfMonthMode = eDayOfTheMonthMode.NthDay;
    }

    [SerializorProperty("exH")]
    public int? ExecutionHour
    {
        get
        {
            return _executionHour;
        }

        set
        {
            // Unchanged values return early, so no undo entry or notification is produced for a
            // repeated assignment.
            if (_executionHour == value)
            {
                return;
            }

            // The undo action keeps the old and new values plus a lambda that assigns back through
            // ExecutionHour, so undo and redo re-enter this setter and raise the same
            // notifications. With no Parent, the name and IDs are passed as null.
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(
                Parent?.Name, 
                "recurrence hour", 
                x => this.ExecutionHour = x,
                _executionHour, 
                value,
                this.Parent?.InteractionWorkflowAssociationID, 
                this.Parent?.InteractionActivityID));

            _executionHour = value;
            RaisePropertyChanged(nameof(ExecutionHour));
            // ExecutionHourLocal is derived from the same field, so its listeners are told as
            // well.
            RaisePropertyChanged(this, nameof(ExecutionHourLocal), false);
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Exposes the stored hour after conversion by RecurrenceHelper using ClientTimeZone; the
    /// firing calculation itself uses ExecutionHour unconverted.
    /// </summary>
    public int? ExecutionHourLocal
    {
        get
        {
            if (!_executionHour.HasValue)
                return null;

            // An empty zone, or one whose ID matches the machine's local zone, means no conversion
            // is needed.
            if (string.IsNullOrWhiteSpace(ClientTimeZone) || ClientTimeZone == TimeZoneInfo.Local.Id)
                return _executionHour;

            // The hour is placed on today's date with minute zero, so the conversion uses today's
            // offset, and only the Hour of the result is kept, dropping any minutes a zone
            // difference would add.
            var now = DateTime.Now;
            try
            {
                return RecurrenceHelper.ConvertToServerTime(new DateTime(
                    now.Year,
                    now.Month,
                    now.Day,
                    _executionHour.Value,
                    0,
                    0), ClientTimeZone).Hour;
            }
            catch (Exception ex)
            {
                // If conversion fails the error is logged and the unconverted stored hour is
                // returned instead.
                LoggerHelper.HandleException(ex, "Business Error");
                return _executionHour;
            }
        }

        set
        {
            // Clearing an already empty hour is a no-op.
            if (!_executionHour.HasValue && !value.HasValue)
                return;

            if (!value.HasValue)
            {
                // Clearing always records an undo entry from the old hour to null before the field
                // is emptied.
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(
                    Parent?.Name,
                    "recurrence hour",
                    x => this.ExecutionHour = x,
                    _executionHour,
                    null,
                    this.Parent?.InteractionWorkflowAssociationID,
                    this.Parent?.InteractionActivityID));
                _executionHour = null;
            }
            else if (string.IsNullOrWhiteSpace(ClientTimeZone) || ClientTimeZone == TimeZoneInfo.Local.Id)
            {
                // Without a zone to convert, this behaves like the ExecutionHour setter.
                if (_executionHour == value)
                {
                    return;
                }

                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(
                    Parent?.Name,
                    "recurrence hour",
                    x => this.ExecutionHour = x,
                    _executionHour,
                    value,
                    this.Parent?.InteractionWorkflowAssociationID,
                    this.Parent?.InteractionActivityID));

                _executionHour = value;
            }
            else
            {
                var now = DateTime.Now;
                try
                {
                    // The reverse conversion turns the given hour into the hour that is stored;
                    // the undo entry records that converted hour, because undo assigns through
                    // ExecutionHour, which holds stored hours.
                    var targetTime = RecurrenceHelper.ConvertToClientTime(new DateTime(
                        now.Year,
                        now.Month,
                        now.Day,
                        value.Value,
                        0,
                        0), ClientTimeZone).Hour;
                    if (_executionHour == targetTime)
                    {
                        return;
                    }
                    UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(
                        Parent?.Name,
                        "recurrence hour",
                        x => this.ExecutionHour = x,
                        _executionHour,
                        targetTime,
                        this.Parent?.InteractionWorkflowAssociationID,
                        this.Parent?.InteractionActivityID));
                    _executionHour = targetTime;
                }
                catch (Exception ex)
                {
                    // On a failed conversion the given hour is stored unchanged, after the same
                    // equality check and undo entry.
                    LoggerHelper.HandleException(ex, "Business Error");
                    if (_executionHour == value)
                    {
                        return;
                    }

                    UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(
                        Parent?.Name,
                        "recurrence hour",
                        x => this.ExecutionHour = x,
                        _executionHour,
                        value,
                        this.Parent?.InteractionWorkflowAssociationID,
                        this.Parent?.InteractionActivityID));

                    _executionHour = value;
                }
            }
            // Both names are raised since both read the single _executionHour field.
            RaisePropertyChanged(nameof(ExecutionHourLocal));
            RaisePropertyChanged(this, nameof(ExecutionHour), false);
        }
    }

    [SerializorProperty("exM")]
    public int? ExecutionMinute
    {
        get
        {
            return _executionMinute;
        }

        set
        {
            // Same pattern as ExecutionHour: skip unchanged values, record an undo entry that
            // replays through this property, store, then notify and revalidate.
            if (_executionMinute == value)
            {
                return;
            }

            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(
                Parent?.Name, 
                "recurrence minute", 
                x => this.ExecutionMinute = x,
                _executionMinute, 
                value,
                this.Parent?.InteractionWorkflowAssociationID, 
                this.Parent?.InteractionActivityID));

            _executionMinute = value;
            RaisePropertyChanged(nameof(ExecutionMinute));
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Null, zero or negative values are accepted here; the firing calculation then uses an
    /// interval of 1 and ValidationIssues reports the problem.
    /// </summary>
    [SerializorProperty("eNP")]
    public int? EveryNMonths
    {
        get
        {
            return _everyNMonths;
        }

        set
        {
            if (_everyNMonths == value)
            {
                return;
            }

            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(
                Parent?.Name, 
                "recurrence every n months", 
                x => this.EveryNMonths = x,
                _everyNMonths, 
                value,
                this.Parent?.InteractionWorkflowAssociationID, 
                this.Parent?.InteractionActivityID));

            _everyNMonths = value;
            RaisePropertyChanged(nameof(EveryNMonths));
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Chooses how the target day is found: a fixed day number, the first weekday, or the last
    /// weekday of the month. DayOfTheMonth is only validated when this is NthDay.
    /// </summary>
    [SerializorProperty("dMM")]
    public eDayOfTheMonthMode DayOfMonthMode
    {
        get
        {
            return _dayOfMonthMode;
        }

        set
        {
            if (_dayOfMonthMode == value)
            {
                return;
            }

            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<eDayOfTheMonthMode>(
                Parent?.Name, 
                "monthly recurrence behavior", 
                x => this.DayOfMonthMode = x,
                _dayOfMonthMode, 
                value,
                this.Parent?.InteractionWorkflowAssociationID, 
                this.Parent?.InteractionActivityID));

            _dayOfMonthMode = value;
            RaisePropertyChanged(nameof(DayOfMonthMode));
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Only used in NthDay mode; a null or non-positive value makes the calculation use day 1, and
    /// a value past the month's length is clamped to its last day.
    /// </summary>
    [SerializorProperty("dM")]
    public int? DayOfTheMonth
    {
        get
        {
            return _dayOfTheMonth;
        }

        set
        {
            if (_dayOfTheMonth == value)
            {
                return;
            }

            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(
                Parent?.Name, 
                "recurrence day of the month", 
                x => this.DayOfTheMonth = x,
                _dayOfTheMonth, 
                value,
                this.Parent?.InteractionWorkflowAssociationID, 
                this.Parent?.InteractionActivityID));

            _dayOfTheMonth = value;
            RaisePropertyChanged(nameof(DayOfTheMonth));
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Sets the direction of the day offset; NoOffset has no case in either offset switch, so
    /// DaysOffSet is then ignored by the calculation.
    /// </summary>
    [SerializorProperty("dOM")]
    public eOffsetMode DaysOffsetMode
    {
        get
        {
            return _daysOffsetMode;
        }

        set
        {
            if (_daysOffsetMode == value)
            {
                return;
            }

            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<eOffsetMode>(
                Parent?.Name, 
                "recurrence offset behavior", 
                x => this.DaysOffsetMode = x,
                _daysOffsetMode, 
                value,
                this.Parent?.InteractionWorkflowAssociationID, 
                this.Parent?.InteractionActivityID));

            _daysOffsetMode = value;
            RaisePropertyChanged(nameof(DaysOffsetMode));
            ValidationStateChanged();
        }
    }

    [SerializorProperty("dOS")]
    public int? DaysOffSet
    {
        get
        {
            return _daysOffSet;
        }

        set
        {
            if (_daysOffSet == value)
            {
                return;
            }

            // Null and 0 both mean no offset, so a change between them still updates the field and
            // notifies but adds no undo entry.
            if (!(_daysOffSet == null && value == 0) && !(_daysOffSet == 0 && value == null))
            {
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(
                    Parent?.Name,
                    "recurrence offset",
                    x => this.DaysOffSet = x,
                    _daysOffSet,
                    value,
                    this.Parent?.InteractionWorkflowAssociationID,
                    this.Parent?.InteractionActivityID));
            }

            _daysOffSet = value;
            RaisePropertyChanged(nameof(DaysOffSet));
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Returns the next firing time: the first one is derived from triggerStartDate, later ones
    /// from lastFired stepped forward by the interval, with the offset removed before finding the
    /// target day and added back afterwards.
    /// </summary>
    protected override DateTime GetNextFiringTime_Internal(DateTime triggerStartDate, DateTime? lastFired, DateTime clientTimeNow)
    {
        try
        {
            // A missing hour or minute throws a user-facing trigger exception, which the catch
            // below logs and rethrows.
            if (!ExecutionHour.HasValue)
            {
                throw TriggerUserException.RecurrenceExecutionHourBeen();
            }

            if (!ExecutionMinute.HasValue)
            {
                throw TriggerUserException.RecurrenceExecutionMinuteBeen();
            }

            DateTime newFireDateTime;

            if (!lastFired.HasValue)
                newFireDateTime = triggerStartDate;
            else
            {
                // Example with every 3 months on day 15 and no offset: last fired 15 March, plus
                // one day is 16 March, plus two months is 16 May, which is past day 15 and so
                // snaps to 15 June.
                int everyNumberMonth = 1;

                // calculate every n months
                if (EveryNMonths.HasValue && EveryNMonths.Value > 0)
                    everyNumberMonth = EveryNMonths.Value;

                // start at the next day so this moves forward
                newFireDateTime = lastFired.Value.AddDays(1);

                // move forward the number of months the user wants
                if (everyNumberMonth > 1)
                    newFireDateTime = newFireDateTime.AddMonths(everyNumberMonth - 1);
            }

            #region calculate the offset
            // the running hook already adjusted for daysoffset - we can skip the start date
            if (_daysOffSet.HasValue && _daysOffSet.Value != 0)
            {
                // Undoes the shift applied to the previous firing so the snap works from the base
                // date. NDaysAfter subtracts only when there was a previous firing; NDaysBefore
                // adds the offset on every call, including the first.
                switch (_daysOffsetMode)
                {
                    case eOffsetMode.NDaysAfter:

                        if (lastFired.HasValue)
                            newFireDateTime = newFireDateTime.AddDays(-1 * DaysOffSet.Value);

                        break;

                    case eOffsetMode.NDaysBefore:

                        newFireDateTime = newFireDateTime.AddDays(DaysOffSet.Value);

                        break;
                }
            }
            #endregion

            #region validate date interval

            // determine the NthDayOfTheMonth
            int day = 1;

            // Computes the target day within the candidate's own month, since month length and
            // weekday positions differ from month to month.
            switch (_dayOfMonthMode)
            {
                case eDayOfTheMonthMode.NthDay:

                    if (DayOfTheMonth.HasValue && DayOfTheMonth.Value > 0)
                        day = DayOfTheMonth.Value;

                    // Clamping example: day 31 in a 30-day month becomes 30, and in February 2023
                    // becomes 28.
                    int numberOfDaysInMonth = DateTime.DaysInMonth(newFireDateTime.Year, newFireDateTime.Month);
                    if (day > numberOfDaysInMonth)
                        day = numberOfDaysInMonth;
                    break;

                case eDayOfTheMonthMode.FirstWeekday:

                    day = GetFirstWeekdayOfMonth(newFireDateTime.Month, newFireDateTime.Year);
                    break;

                case eDayOfTheMonthMode.LastWeekday:

                    day = GetLastWeekdayOfMonth(newFireDateTime.Month, newFireDateTime.Year);
                    break;
            }

            // If the candidate's day is already past the target, the target is taken from the next
            // month and recomputed for it. Only days are compared, so a candidate on the target
            // day stays in its month whatever its time of day. AddMonths itself clamps, so 31
            // January becomes 28 February in a non-leap year.
            if (newFireDateTime.Day > day)
            {
                newFireDateTime = newFireDateTime.AddMonths(1);

                switch (_dayOfMonthMode)
                {
                    case eDayOfTheMonthMode.NthDay:

                        if (DayOfTheMonth.HasValue && DayOfTheMonth.Value > 0)
                            day = DayOfTheMonth.Value;

                        int numberOfDaysInMonth = DateTime.DaysInMonth(newFireDateTime.Year, newFireDateTime.Month);
                        if (day > numberOfDaysInMonth)
                            day = numberOfDaysInMonth;
                        break;

                    case eDayOfTheMonthMode.FirstWeekday:

                        day = GetFirstWeekdayOfMonth(newFireDateTime.Month, newFireDateTime.Year);
                        break;

                    case eDayOfTheMonthMode.LastWeekday:

                        day = GetLastWeekdayOfMonth(newFireDateTime.Month, newFireDateTime.Year);
                        break;
                }
            }

            #endregion

            // Rebuilds the date at the target day with the stored hour and minute and zero
            // seconds; an hour or minute outside DateTime's range throws here, then is logged and
            // rethrown.
            newFireDateTime = new DateTime(
                newFireDateTime.Year, 
                newFireDateTime.Month, 
                day,
                ExecutionHour.Value, 
                ExecutionMinute.Value, 
                0);

            #region calculate the offset
            // Reapplies the offset after the snap. Example, NDaysBefore 2 on day 15: last fired 13
            // March, plus one day is 14 March, plus 2 is 16 March, which is past 15 so becomes 15
            // April, minus 2 gives 13 April.
            if (_daysOffSet.HasValue && _daysOffSet.Value != 0)
            {
                switch (_daysOffsetMode)
                {
                    case eOffsetMode.NDaysAfter:
                        newFireDateTime = newFireDateTime.AddDays(DaysOffSet.Value);
                        break;

                    case eOffsetMode.NDaysBefore:
                        newFireDateTime = newFireDateTime.AddDays(-1 * DaysOffSet.Value);
                        break;
                }
            }
            #endregion

            return newFireDateTime;
        }
        catch (Exception ex)
        {
            // Every failure, including the user exceptions above, is logged and then rethrown with
            // its original stack.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the day number of the month's first Monday-to-Friday day: a month starting on Sunday
    /// gives 2 and one starting on Saturday gives 3, both Mondays.
    /// </summary>
    private int GetFirstWeekdayOfMonth(int month, int year)
    {
        DateTime date = new DateTime(year, month, 1);
        var dayOfWeek = date.DayOfWeek;
        if (dayOfWeek == DayOfWeek.Sunday)
        {
            return 2;
        }
        else if (dayOfWeek == DayOfWeek.Saturday)
        {
            return 3;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Returns the day number of the month's last Monday-to-Friday day, stepping back from a
    /// weekend to Friday; a 30-day month ending on Sunday gives 28.
    /// </summary>
    private int GetLastWeekdayOfMonth(int month, int year)
    {
        int numberOfDaysInMonth = DateTime.DaysInMonth(year, month);
        DateTime date = new DateTime(year, month, numberOfDaysInMonth);
        var dayOfWeek = date.DayOfWeek;
        if (dayOfWeek == DayOfWeek.Sunday)
        {
            return numberOfDaysInMonth - 2;
        }
        else if (dayOfWeek == DayOfWeek.Saturday)
        {
            return numberOfDaysInMonth - 1;
        }
        else
        {
            return numberOfDaysInMonth;
        }
    }

    /// <summary>
    /// Adds this rule's problems to the base list; each setter calls ValidationStateChanged so
    /// listeners can read these again.
    /// </summary>
    public override List<string> ValidationIssues
    {
        get
        {
            var issues = base.ValidationIssues;

            // The hour must be present and within 0 to 23, the range DateTime accepts in the
            // calculation.
            if (!ExecutionHour.HasValue)
                issues.Add(ValidationIssue.PleaseProvideTheRecurrenceHourOfExecution());
            else if (ExecutionHour < 0 || ExecutionHour > 23)
                issues.Add(ValidationIssue.RecurrenceHourOfExecutionShouldBeBetween0And23());

            if (!ExecutionMinute.HasValue)
                issues.Add(ValidationIssue.PleaseProvideTheRecurrenceMinuteOfExecution());
            else if (_executionMinute < 0 || ExecutionMinute > 59)
                issues.Add(ValidationIssue.RecurrenceMinuteOfExecutionShouldBeBetween0And59());

            // The interval must be present and positive, although the calculation itself falls
            // back to 1.
            if (!EveryNMonths.HasValue)
                issues.Add(ValidationIssue.PleaseProvideTheNumberOfIntervalsBetweenRecurrenceEvents());
            else if (EveryNMonths <= 0)
                issues.Add(ValidationIssue.NumberOfIntervalsBetweenRecurrenceEventsShouldBeANumberGreaterThanZero());

            // The day number is only checked in NthDay mode; 0 passes here, and the calculation
            // then treats it as day 1.
            if (DayOfMonthMode == eDayOfTheMonthMode.NthDay)
            {
                if (!DayOfTheMonth.HasValue)
                    issues.Add(ValidationIssue.PleaseProvideTheRecurrenceDayOfTheMonth());
                else if (DayOfTheMonth < 0 || DayOfTheMonth > 31)
                    issues.Add(ValidationIssue.RecurrenceDayOfTheMonthShouldBeBetween0And31());
            }

            // The offset is only required when a direction is chosen; values of 999 or more are
            // reported, and negative values are not checked here.
            if (_daysOffsetMode != eOffsetMode.NoOffset)
            {
                if (!_daysOffSet.HasValue)
                    issues.Add(ValidationIssue.PleaseProvideNumberOfDaysToOffsetTheSchedule());
                else if (_daysOffSet.Value >= 999)
                    issues.Add(ValidationIssue.MaximumDaysOffsetPermittedIs999());
            }

            return issues;
        }
    }
}
