/*
 * Models a weekly schedule made of seven weekday flags, an execution hour and minute, and a week
 * interval, and works out the next firing time from a trigger start date, the last firing and the
 * current client time. Every property setter ignores a value equal to the stored one, records an
 * undo action whose lambda writes back through a property, stores the value and raises change
 * notifications. ExecutionHourLocal is a converted view over the same stored hour, so it and
 * ExecutionHour each raise the other's change notice. GetNextFiringTime_Internal reads the flags
 * and time fields. ValidationIssues reports missing or out-of-range values and an empty day
 * selection.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Triggers;

/// <summary>
///  Represents a schedule based off days of the week.
/// </summary>
public class RecurrenceDaysOfTheWeek : RecurrencePatternBase, IRecurrenceDaysOfTheWeek
{
    #region Fields

    /// <summary>
    /// One flag per weekday. The scheduler treats a day as a firing day only when its flag is true,
    /// and Monday also marks the week boundary where the N-week skip is applied.
    /// </summary>
    private bool _fireOnMonday;
    private bool _fireOnTuesday;
    private bool _fireOnWednesday;
    private bool _fireOnThursday;
    private bool _fireOnFriday;
    private bool _fireOnSaturday;
    private bool _fireOnSunday;
    /// <summary>
    /// Stored hour, serialized and compared against clientTimeNow by the scheduler;
    /// ExecutionHourLocal derives its value from this field.
    /// </summary>
    private int? _executionHour;
    private int? _executionMinute;
    /// <summary>
    /// Week interval; the scheduler treats null or values below 2 as weekly, and validation rejects
    /// null and anything at or below zero.
    /// </summary>
    private int? _everyNWeeks;
    #endregion

    /// <summary>
    /// Defaults to firing every week on today's weekday at the machine clock's current hour and
    /// minute, with seconds dropped. Values are assigned through the properties, so each also
    /// records an undo action and raises change and validation notices. Exactly one day flag ends
    /// up true, because bool fields start false and the switch covers all seven days.
    /// </summary>
    public RecurrenceDaysOfTheWeek()
    {
        EveryNWeeks = 1;

        // Set the execution time to the current time.
        DateTime now = DateTime.Now;
        ExecutionHour = now.Hour;
        ExecutionMinute = now.Minute;

        // Set the weekday we should execute on to be the current day by default.
        switch (now.DayOfWeek)
        {
            case DayOfWeek.Friday:
                FireOnFriday = true;
                break;
            case DayOfWeek.Monday:
                FireOnMonday = true;
                break;
            case DayOfWeek.Saturday:
                FireOnSaturday = true;
                break;
            case DayOfWeek.Sunday:
                FireOnSunday = true;
                break;
            case DayOfWeek.Thursday:
                FireOnThursday = true;
                break;
            case DayOfWeek.Tuesday:
                FireOnTuesday = true;
                break;
            case DayOfWeek.Wednesday:
                FireOnWednesday = true;
                break;
        }
    }

    #region Public Properties

    [SerializorProperty("fM")]
    public bool FireOnMonday
    {
        get
        {
            return _fireOnMonday;
        }
        // The equality guard keeps an assignment of the current value from adding an undo entry or
        // raising notifications. The undo entry captures old and new values, and its lambda
        // assigns through this property, so an undo passes through the same guard and
        // notifications.
        set
        {
            if (_fireOnMonday == value)
                return;
            // Parent may be null, in which case the undo entry receives null for the name and both
            // IDs instead of the call throwing.
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(this.Parent?.Name, "recurrence day of week",
            (x) => { this.FireOnMonday = x; }, _fireOnMonday, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _fireOnMonday = value;
            this.RaisePropertyChanged("FireOnMonday");
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Follows the same guard, undo, notify and revalidate sequence as FireOnMonday, as do the
    /// remaining day flags below.
    /// </summary>
    [SerializorProperty("fTu")]
    public bool FireOnTuesday
    {
        get
        {
            return _fireOnTuesday;
        }
        set
        {
            if (_fireOnTuesday == value)
                return;
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(this.Parent?.Name, "recurrence day of week",
            (x) => { this.FireOnTuesday = x; }, _fireOnTuesday, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _fireOnTuesday = value;
            this.RaisePropertyChanged("FireOnTuesday");
            ValidationStateChanged();
        }
    }

    [SerializorProperty("fW")]
    public bool FireOnWednesday
    {
        get
        {
            return _fireOnWednesday;
        }
        set
        {
            if (_fireOnWednesday == value)
                return;
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(this.Parent?.Name, "recurrence day of week",
            (x) => { this.FireOnWednesday = x; }, _fireOnWednesday, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _fireOnWednesday = value;
            this.RaisePropertyChanged("FireOnWednesday");
            ValidationStateChanged();
        }
    }

    [SerializorProperty("fTh")]
    public bool FireOnThursday
    {
        get
        {
            return _fireOnThursday;
        }
        set
        {
            if (_fireOnThursday == value)
                return;
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(this.Parent?.Name, "recurrence day of week",
            (x) => { this.FireOnThursday = x; }, _fireOnThursday, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _fireOnThursday = value;
            this.RaisePropertyChanged("FireOnThursday");
            ValidationStateChanged();
        }
    }

    [SerializorProperty("fF")]
    public bool FireOnFriday
    {
        get
        {
            return _fireOnFriday;
        }
        set
        {
            if (_fireOnFriday == value)
                return;
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(this.Parent?.Name, "recurrence day of week",
            (x) => { this.FireOnFriday = x; }, _fireOnFriday, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _fireOnFriday = value;
            this.RaisePropertyChanged("FireOnFriday");
            ValidationStateChanged();
        }
    }

    [SerializorProperty("fSa")]
    public bool FireOnSaturday
    {
        get
        {
            return _fireOnSaturday;
        }
        set
        {
            if (_fireOnSaturday == value)
                return;
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(this.Parent?.Name, "recurrence day of week",
            (x) => { this.FireOnSaturday = x; }, _fireOnSaturday, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _fireOnSaturday = value;
            this.RaisePropertyChanged("FireOnSaturday");
            ValidationStateChanged();
        }
    }

    [SerializorProperty("fSu")]
    public bool FireOnSunday
    {
        get
        {
            return _fireOnSunday;
        }
        set
        {
            if (_fireOnSunday == value)
                return;
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<bool>(this.Parent?.Name, "recurrence day of week",
            (x) => { this.FireOnSunday = x; }, _fireOnSunday, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _fireOnSunday = value;
            this.RaisePropertyChanged("FireOnSunday");
            ValidationStateChanged();
        }
    }

    [SerializorProperty("exH")]
    public int? ExecutionHour
    {
        get
        {
            return _executionHour;
        }
        // Besides its own notice, the setter raises ExecutionHourLocal's, because that property is
        // computed from the same field.
        set
        {
            if (_executionHour == value)
                return;
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour",
            (x) => { this.ExecutionHour = x; }, _executionHour, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _executionHour = value;
            this.RaisePropertyChanged("ExecutionHour");
            base.RaisePropertyChanged(this, "ExecutionHourLocal", false);
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Presents the stored hour converted through RecurrenceHelper when a client time zone other
    /// than the machine's is set; the setter converts the other way, so a value written here is
    /// stored converted.
    /// </summary>
    public int? ExecutionHourLocal
    {
        get
        {
            if (!_executionHour.HasValue)
                return null;
            // With no client zone, or one equal to the machine's own, the stored hour is shown as
            // is.
            if (string.IsNullOrWhiteSpace(ClientTimeZone) || ClientTimeZone == TimeZoneInfo.Local.Id)
                return _executionHour;
            var now = DateTime.Now;
            try
            {
                // Builds today's date at the stored hour with minute zero, converts it and keeps
                // only the hour, so a date rollover is lost: for example, 23 shifted by two hours
                // yields 1.
                return RecurrenceHelper.ConvertToServerTime(new DateTime(now.Year, now.Month, now.Day, _executionHour.Value, 0, 0), ClientTimeZone).Hour;
            }
            catch (Exception ex)
            {
                // On a conversion failure the error is logged and the unconverted hour is
                // returned, so the getter still yields a value.
                LoggerHelper.HandleException(ex, "Business Error");
                return _executionHour;
            }
        }
        set
        {
            // Clearing an already empty hour does nothing and raises no notices.
            if (!_executionHour.HasValue && !value.HasValue)
                return;
            // Reaching here with a null value means a stored hour exists, so the clear is recorded
            // for undo before the field is emptied.
            if (!value.HasValue)
            {
                UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour",
                (x) => { this.ExecutionHour = x; }, _executionHour, null, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                _executionHour = null;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(ClientTimeZone) || ClientTimeZone == TimeZoneInfo.Local.Id)
                {
                    if (_executionHour == value)
                        return;
                    // The undo lambda writes ExecutionHour, not this property, so undo restores
                    // the stored hour directly without converting it again.
                    UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour",
                    (x) => { this.ExecutionHour = x; }, _executionHour, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                    _executionHour = value;
                }
                else
                {
                    var now = DateTime.Now;
                    try
                    {
                        // The entered hour is converted with ConvertToClientTime and the result is
                        // stored; the equality check compares the converted hour, so re-entering
                        // the same local hour adds no undo entry.
                        int newHour = RecurrenceHelper.ConvertToClientTime(new DateTime(now.Year, now.Month, now.Day, value.Value, 0, 0), ClientTimeZone).Hour;
                        if (_executionHour == newHour)
                            return;
                        UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour",
                        (x) => { this.ExecutionHour = x; }, _executionHour, newHour, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                        _executionHour = newHour;
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        // If conversion throws, the entered hour is logged past and stored
                        // unconverted, still guarded by the equality check.
                        if (_executionHour == value)
                            return;
                        UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence hour",
                        (x) => { this.ExecutionHour = x; }, _executionHour, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
                        _executionHour = value;
                    }
                }
            }
            // Only paths that change or clear the hour get here; the early returns above skip both
            // notices.
            this.RaisePropertyChanged("ExecutionHourLocal");
            base.RaisePropertyChanged(this, "ExecutionHour", false);
        }
    }

    [SerializorProperty("exM")]
    public int? ExecutionMinute
    {
        get
        {
            return _executionMinute;
        }
        // The minute is stored and used without any zone conversion; the hour conversions above
        // always use minute zero.
        set
        {
            if (_executionMinute == value)
                return;
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence minute",
            (x) => { this.ExecutionMinute = x; }, _executionMinute, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _executionMinute = value;
            this.RaisePropertyChanged("ExecutionMinute");
            ValidationStateChanged();
        }
    }

    [SerializorProperty("eNP")]
    public int? EveryNWeeks
    {
        get
        {
            return _everyNWeeks;
        }
        // Assigning through this setter, including the constructor's default of 1, records an undo
        // action and triggers revalidation.
        set
        {
            if (_everyNWeeks == value)
                return;
            UndoRedoManager.AddAction(new InteractionUndoRedoProperty<int?>(this.Parent?.Name, "recurrence event n weeks",
            (x) => { this.EveryNWeeks = x; }, _everyNWeeks, value, this.Parent?.InteractionWorkflowAssociationID, this.Parent?.InteractionActivityID));
            _everyNWeeks = value;
            this.RaisePropertyChanged("EveryNWeeks");
            ValidationStateChanged();
        }
    }


    #endregion
    #region Public Methods

    /// <summary>
    /// Picks a start day, shifts it in the N-week case, pins it to ExecutionHour:ExecutionMinute
    /// with seconds zero, and then scans forward to an enabled weekday. The week interval is
    /// applied only when that scan lands on a Monday, so enabled days within one week fire together
    /// and whole weeks are skipped between them. Any exception is logged and rethrown.
    /// </summary>
    protected override DateTime GetNextFiringTime_Internal(DateTime triggerStartDate, DateTime? lastFired, DateTime clientTimeNow)
    {
        try
        {
            // A missing hour or minute throws a user exception here, which the outer catch logs
            // and rethrows; validation reports the same gaps.
            if (!this.ExecutionHour.HasValue)
                throw TriggerUserException.RecurrenceExecutionHourBeen();

            if (!this.ExecutionMinute.HasValue)
                throw TriggerUserException.RecurrenceExecutionMinuteBeen();

            DateTime nextTime;

            // If this has never fired before, then fire at the next datetime (or start date if it hasn't started yet).
            if (lastFired == null)
            {
                // For a first firing, the start is the later of triggerStartDate and
                // clientTimeNow: a start date in the past resolves to today.
                nextTime = triggerStartDate;
                if (nextTime < clientTimeNow)
                    nextTime = clientTimeNow;
            }
            else
            {
                // Move the next fire time forward by 1 day if it should be firing it should fire sooner than that.
                if (lastFired.Value < triggerStartDate)
                {
                    // If the last fired happend before we were set to fire, then we obviously haven't fired this trigger.
                    nextTime = triggerStartDate;
                    // Clearing lastFired makes the rest of the method treat this as a first
                    // firing, so neither the backward shift nor the N-week skip applies.
                    lastFired = null;
                }
                else
                    nextTime = lastFired.Value.AddDays(1);

                // The weeks can be calculated by running through a date, 1 day at a time, until we fall on the next day.
                if (lastFired != null && _everyNWeeks != null && _everyNWeeks.Value > 1)
                {
                    // The shift is needed only when lastFired falls on a weekday that is not
                    // currently enabled, for example after the day selection was changed.
                    bool needShift = false;
                    switch (lastFired.Value.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            if (!this._fireOnMonday)
                                needShift = true;
                            break;
                        case DayOfWeek.Tuesday:
                            if (!this._fireOnTuesday)
                                needShift = true;
                            break;
                        case DayOfWeek.Wednesday:
                            if (!this._fireOnWednesday)
                                needShift = true;
                            break;
                        case DayOfWeek.Thursday:
                            if (!this._fireOnThursday)
                                needShift = true;
                            break;
                        case DayOfWeek.Friday:
                            if (!this._fireOnFriday)
                                needShift = true;
                            break;
                        case DayOfWeek.Saturday:
                            if (!this._fireOnSaturday)
                                needShift = true;
                            break;
                        case DayOfWeek.Sunday:
                            if (!this._fireOnSunday)
                                needShift = true;
                            break;
                    }

                    if (needShift)
                    {
                        var d = lastFired.Value;

                        bool stillLooking = true;
                        // Walks back at most seven days to the most recent enabled weekday. If no
                        // day is enabled, stillLooking stays true and nextTime keeps the day after
                        // lastFired.
                        for (int i = 0; stillLooking && i < 7; i++)
                        {
                            d = d.AddDays(-1);
                            switch (d.DayOfWeek)
                            {
                                case DayOfWeek.Monday:
                                    if (this._fireOnMonday)
                                        stillLooking = false;
                                    break;
                                case DayOfWeek.Tuesday:
                                    if (this._fireOnTuesday)
                                        stillLooking = false;
                                    break;
                                case DayOfWeek.Wednesday:
                                    if (this._fireOnWednesday)
                                        stillLooking = false;
                                    break;
                                case DayOfWeek.Thursday:
                                    if (this._fireOnThursday)
                                        stillLooking = false;
                                    break;
                                case DayOfWeek.Friday:
                                    if (this._fireOnFriday)
                                        stillLooking = false;
                                    break;
                                case DayOfWeek.Saturday:
                                    if (this._fireOnSaturday)
                                        stillLooking = false;
                                    break;
                                case DayOfWeek.Sunday:
                                    if (this._fireOnSunday)
                                        stillLooking = false;
                                    break;
                            }
                        }

                        if (!stillLooking)
                        {
                            // Restarting the forward scan the day after the last enabled weekday
                            // makes it cross Monday and apply the skip. For example, with only
                            // Saturday enabled, every 2 weeks and lastFired on a Tuesday, d
                            // becomes the previous Saturday, the scan stops at Monday, 7 days are
                            // added and the Saturday bump follows. Without this shift, the scan
                            // would stop at that same week's Saturday.
                            nextTime = d.AddDays(1);
                        }
                    }
                }
            }

            // Set the next time to be the recurrence day and fire time.
            nextTime = new DateTime(nextTime.Year, nextTime.Month, nextTime.Day, this.ExecutionHour.Value, this.ExecutionMinute.Value, 0);

            // If its been more than an hour since this should have fired, move the next firing time up by a day.
            if (clientTimeNow.Subtract(nextTime).TotalHours > 1 || nextTime < triggerStartDate)
                nextTime = nextTime.AddDays(1);

            // Bump to the next day that has been enabled at the recurrence time.
            bool stillSearching = true;
            // Above, nextTime was moved one day later if it lay more than an hour before
            // clientTimeNow or before triggerStartDate. For example, with clientTimeNow 10:30 a
            // 09:00 slot moves to tomorrow but a 09:45 slot stays today. The scan then advances a
            // day at a time to the first enabled weekday, stopping at Monday regardless of its
            // flag. A Monday is reached within seven steps, so the loop ends even with no day
            // enabled.
            while (stillSearching == true)
            {
                if (nextTime.DayOfWeek == DayOfWeek.Monday)
                    stillSearching = false;
                else
                {
                    switch (nextTime.DayOfWeek)
                    {
                        case DayOfWeek.Friday:
                            if (FireOnFriday)
                                stillSearching = false;
                            break;
                        case DayOfWeek.Saturday:
                            if (FireOnSaturday)
                                stillSearching = false;
                            break;
                        case DayOfWeek.Sunday:
                            if (FireOnSunday)
                                stillSearching = false;
                            break;
                        case DayOfWeek.Thursday:
                            if (FireOnThursday)
                                stillSearching = false;
                            break;
                        case DayOfWeek.Tuesday:
                            if (FireOnTuesday)
                                stillSearching = false;
                            break;
                        case DayOfWeek.Wednesday:
                            if (FireOnWednesday)
                                stillSearching = false;
                            break;
                    }
                    if (stillSearching)
                        nextTime = nextTime.AddDays(1);
                }
            }

            // Landing on Monday means a new week starts. With an interval of 3 and a previous
            // firing, 14 days are added. A first firing never skips weeks.
            if (nextTime.DayOfWeek == DayOfWeek.Monday)
            {
                // Repeat 1 out of every 'n' weeks.
                int weeks = 1;
                if (this.EveryNWeeks != null && this.EveryNWeeks.Value > 0)
                    weeks = this.EveryNWeeks.Value;
                if (lastFired != null && weeks > 1)
                    nextTime = nextTime.AddDays((weeks - 1) * 7);

                // When Monday itself is disabled, the result moves to the first enabled day later
                // in that week. If no day is enabled it stays on Monday.
                if (FireOnMonday == false)
                {
                    // Bump to the next valid moving forward.
                    if (FireOnTuesday)
                        nextTime = nextTime.AddDays(1);
                    else if (FireOnWednesday)
                        nextTime = nextTime.AddDays(2);
                    else if (FireOnThursday)
                        nextTime = nextTime.AddDays(3);
                    else if (FireOnFriday)
                        nextTime = nextTime.AddDays(4);
                    else if (FireOnSaturday)
                        nextTime = nextTime.AddDays(5);
                    else if (FireOnSunday)
                        nextTime = nextTime.AddDays(6);
                }
            }

            return nextTime;
        }
        catch (Exception ex)
        {
            // The bare throw rethrows the same exception with its original stack after logging.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #endregion
    #region Validation

    /// <summary>
    /// Extends the base list with this pattern's checks: hour 0 to 23, minute 0 to 59, a positive
    /// week interval, and at least one selected weekday.
    /// </summary>
    public override List<string> ValidationIssues
    {
        get
        {
            List<string> validationIssues = base.ValidationIssues;
            if (ExecutionHour == null)
                validationIssues.Add(ValidationIssue.PleaseProvideTheRecurrenceHourOfExecution());
            else if (ExecutionHour < 0 || ExecutionHour > 23)
                validationIssues.Add(ValidationIssue.RecurrenceHourOfExecutionShouldBeBetween0And23());

            if (ExecutionMinute == null)
                validationIssues.Add(ValidationIssue.PleaseProvideTheRecurrenceMinuteOfExecution());
            else if (_executionMinute < 0 || ExecutionMinute > 59)
                validationIssues.Add(ValidationIssue.RecurrenceMinuteOfExecutionShouldBeBetween0And59());

            // The scheduler falls back to weekly for a null or non-positive interval, but
            // validation still flags both.
            if (this.EveryNWeeks == null)
                validationIssues.Add(ValidationIssue.PleaseProvideTheNumberOfIntervalsBetweenRecurrenceEvents());
            else if (this.EveryNWeeks <= 0)
                validationIssues.Add(ValidationIssue.NumberOfIntervalsBetweenRecurrenceEventsShouldBeANumberGreaterThanZero());

            // With every flag false, the scheduler's forward scan would stop on Mondays, so this
            // case is reported instead.
            if ((_fireOnMonday == false) && (_fireOnTuesday == false) && (_fireOnWednesday == false) && (_fireOnThursday == false) && (_fireOnFriday == false) && (_fireOnSaturday == false) && (_fireOnSunday == false))
            {
                validationIssues.Add(ValidationIssue.PleaseSelectAtLeastOneDayOfTheWeekForTheRecurrenceOptions());
            }
            return validationIssues;
        }
    }
    #endregion
}
