/*
 * Holds a monthly schedule that fires on the Nth occurrence of a weekday, workday or weekend day,
 * at a set hour and minute, every N months, optionally shifted some days before or after that
 * date. Each setter records an undo action through UndoRedoManager before storing the new value,
 * then raises change notifications, and most of them also signal a validation change.
 * ExecutionHourLocal reads and writes the same stored hour as ExecutionHour, converting it through
 * RecurrenceHelper whenever ClientTimeZone names a zone other than the server's.
 * GetNextFiringTime_Internal picks a search month from the start date or the last firing, uses
 * GetDayOfMonth to find the target day, and then applies the offset. ValidationIssues adds this
 * pattern's range checks to the base class list.
 */
using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Triggers
{
    public class RecurrenceNthWeekdayOfTheMonth : RecurrencePatternBase, IRecurrenceNthWeekdayOfTheMonth
    {
        /// <summary>
        /// Each assignment goes through its setter, so every value that changes records an undo
        /// action and raises notifications. The hour, minute and weekday default to the current
        /// local time. DaysOffSet moving from null to 0 records no undo entry, because of the rule
        /// in that setter.
        /// </summary>
        public RecurrenceNthWeekdayOfTheMonth()
        {
            this.EveryNMonths = 1;
            var now = DateTime.Now;
            this.ExecutionHour = now.Hour;
            this.ExecutionMinute = now.Minute;
            this.DayOfTheWeek = ConvertToSysDay(now.DayOfWeek);
            this.NthDayInMonth = eNthDayInMonth.First;
            this.DaysOffsetMode = eOffsetMode.NoOffset;
            this.DaysOffSet = 0;
        }

        #region ExecutionHour
        private int? _executionHour;
        [SerializorProperty("exH")]
        public int? ExecutionHour
        {
            get
            {
                return _executionHour;
            }
            set
            {
                // Equal values return without recording undo or raising events. This also keeps an
                // undo replay, which calls this setter again, from piling up entries.
                if (_executionHour != value)
                {
                    UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence hour",
                            (x) => this.ExecutionHour = x, _executionHour, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                    _executionHour = value;
                    this.RaisePropertyChanged(nameof(ExecutionHour));
                    // ExecutionHourLocal is derived from the same field, so bindings on it are
                    // told that it changed too.
                    this.RaisePropertyChanged(this, nameof(this.ExecutionHourLocal), false);
                    ValidationStateChanged();
                }
            }
        }
        /// <summary>
        /// The time in the client's timezone
        /// </summary>
        public int? ExecutionHourLocal
        {
            // The stored hour is returned unchanged when no client zone is set or it matches the
            // server zone. Otherwise, today's date at the stored hour is passed through
            // ConvertToServerTime. Only the hour is kept, so the zone offset used is the one in
            // force today.
            get
            {
                if (_executionHour == null)
                {
                    return null;
                }

                if (String.IsNullOrWhiteSpace(ClientTimeZone) || ClientTimeZone == TimeZoneInfo.Local.Id)
                {
                    return _executionHour;
                }
                else
                {
                    var now = DateTime.Now;
                    try
                    {
                        // Construct a DateTime in client's time for the Execution Hour of today,
                        // then convert to server time.
                        return RecurrenceHelper.ConvertToServerTime(new DateTime(now.Year, now.Month, now.Day, _executionHour.Value, 0, 0), ClientTimeZone).Hour;
                    }
                    catch (Exception ex)
                    {
                        // If conversion fails, for example because the zone id is unknown, the
                        // error is logged and the raw stored hour is returned, so readers never
                        // see an exception.
                        global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                        return this._executionHour;
                    }
                }
            }
            set
            {
                // Clearing an already cleared hour does nothing. Clearing a set hour records undo
                // and falls through to the notifications at the end.
                if (_executionHour == null && value == null)
                {
                    return;
                }

                if (value == null)
                {
                    UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence hour",
                            (x) => this.ExecutionHour = x, _executionHour, null, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                    _executionHour = null;
                }
                else if (String.IsNullOrWhiteSpace(ClientTimeZone) || ClientTimeZone == TimeZoneInfo.Local.Id)
                {
                    // With no client zone, or when it is the server zone, the value is stored as
                    // given, just as ExecutionHour would store it.
                    if (_executionHour == value)
                    {
                        return;
                    }
                    UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence hour",
                            (x) => this.ExecutionHour = x, _executionHour, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                    _executionHour = value;
                }
                else
                {
                    var now = DateTime.Now;
                    try
                    {
                        // The setter uses ConvertToClientTime, the reverse of the helper the
                        // getter uses, and stores the resulting hour. The undo action targets
                        // ExecutionHour, so undo restores the stored hour directly without
                        // converting it again.
                        var serverHour = RecurrenceHelper.ConvertToClientTime(new DateTime(now.Year, now.Month, now.Day, value.Value, 0, 0), ClientTimeZone).Hour;
                        if (_executionHour == serverHour)
                        {
                            return;
                        }
                        UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence hour",
                                (x) => this.ExecutionHour = x, _executionHour, serverHour, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                        _executionHour = serverHour;
                    }
                    catch (Exception ex)
                    {
                        // On a conversion failure the error is logged and the unconverted value is
                        // stored, which matches the getter's fallback.
                        global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                        if (_executionHour == value)
                        {
                            return;
                        }
                        UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence hour",
                                (x) => this.ExecutionHour = x, _executionHour, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                        _executionHour = value;
                    }
                }
                // Both names are raised because they share one field. The early returns above skip
                // this, so no event fires when nothing changed.
                this.RaisePropertyChanged(nameof(this.ExecutionHourLocal));
                this.RaisePropertyChanged(this, nameof(ExecutionHour), false);
            }
        }
        #endregion

        #region ExecutionMinute
        private int? _executionMinute;
        [SerializorProperty("exM")]
        public int? ExecutionMinute
        {
            get
            {
                return _executionMinute;
            }
            set
            {
                // This uses the same undo, notify and validate pattern as ExecutionHour.
                // ValidationIssues checks the range 0–59.
                if (_executionMinute != value)
                {
                    UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence minute",
                            (x) => this.ExecutionMinute = x, _executionMinute, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                    _executionMinute = value;
                    this.RaisePropertyChanged(nameof(ExecutionMinute));
                    ValidationStateChanged();
                }
            }
        }
        #endregion

        #region EveryNMonths
        private int? _everyNMonths;
        [SerializorProperty("eNP")]
        public int? EveryNMonths
        {
            get
            {
                return _everyNMonths;
            }
            set
            {
                // A null or non-positive value is caught by ValidationIssues.
                // GetNextFiringTime_Internal treats such values as 1 month.
                if (_everyNMonths != value)
                {
                    UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence every n months",
                            (x) => this.EveryNMonths = x, _everyNMonths, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                    _everyNMonths = value;
                    this.RaisePropertyChanged(nameof(EveryNMonths));
                    ValidationStateChanged();
                }
            }
        }
        #endregion

        #region DayOfTheWeek
        private eDayOfTheWeek _dayOfTheWeek;
        [SerializorProperty("dW")]
        public eDayOfTheWeek DayOfTheWeek
        {
            get
            {
                return _dayOfTheWeek;
            }
            set
            {
                // No ValidationStateChanged call is made here, because ValidationIssues does not
                // check the day kind.
                if (_dayOfTheWeek != value)
                {
                    UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<eDayOfTheWeek>(Parent?.Name, "recurrence day of week",
                            (x) => this.DayOfTheWeek = x, _dayOfTheWeek, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                    _dayOfTheWeek = value;
                    this.RaisePropertyChanged(nameof(DayOfTheWeek));
                }
            }
        }
        #endregion

        #region NthDayInMonth
        private eNthDayInMonth _NthDayInMonth;
        [SerializorProperty("nDM")]
        public eNthDayInMonth NthDayInMonth
        {
            get
            {
                return _NthDayInMonth;
            }
            set
            {
                // No validation signal is sent, because ValidationIssues does not check the
                // ordinal.
                if (_NthDayInMonth != value)
                {
                    UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<eNthDayInMonth>(Parent?.Name, "recurrence day in month",
                            (x) => this.NthDayInMonth = x, _NthDayInMonth, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                    _NthDayInMonth = value;
                    this.RaisePropertyChanged(nameof(NthDayInMonth));
                }
            }
        }
        #endregion

        #region DaysOffsetMode
        private eOffsetMode _daysOffsetMode;
        [SerializorProperty("dOM")]
        public eOffsetMode DaysOffsetMode
        {
            get
            {
                return _daysOffsetMode;
            }
            set
            {
                // Changing the mode signals validation, because ValidationIssues checks DaysOffSet
                // only while the mode is not NoOffset.
                if (_daysOffsetMode != value)
                {
                    UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<eOffsetMode>(Parent?.Name, "recurrence offset behavior",
                            (x) => this.DaysOffsetMode = x, _daysOffsetMode, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                    _daysOffsetMode = value;
                    this.RaisePropertyChanged(nameof(DaysOffsetMode));
                    ValidationStateChanged();
                }
            }
        }
        #endregion

        #region DaysOffSet
        private int? _daysOffSet;
        [SerializorProperty("dOS")]
        public int? DaysOffSet
        {
            get
            {
                return _daysOffSet;
            }
            set
            {
                if (_daysOffSet != value)
                {
                    // No undo entry is recorded when the value moves between null and 0 in either
                    // direction, since both mean no offset. The field still changes and events
                    // still fire.
                    if ((value != null || _daysOffSet != 0) && (value != 0 || _daysOffSet != null))
                    {
                        UndoRedoManager.AddAction(new Interactions.InteractionUndoRedoProperty<int?>(Parent?.Name, "recurrence offset",
                                (x) => this.DaysOffSet = x, _daysOffSet, value, Parent?.InteractionWorkflowAssociationID, Parent?.InteractionActivityID));
                    }
                    _daysOffSet = value;
                    this.RaisePropertyChanged(nameof(DaysOffSet));
                    ValidationStateChanged();
                }
            }
        }
        #endregion

        /// <summary>
        /// Missing hour or minute throws a user exception. All exceptions are logged and rethrown
        /// with their original stack.
        /// </summary>
        protected override DateTime GetNextFiringTime_Internal(DateTime triggerStartDate, DateTime? lastFired, DateTime clientTimeNow)
        {
            try
            {
                if (this.ExecutionHour == null)
                {
                    throw global::PelneRex.Shared.Exceptions.TriggerUserException.RecurrenceExecutionHourBeen();
                }
                if (this.ExecutionMinute == null)
                {
                    throw global::PelneRex.Shared.Exceptions.TriggerUserException.RecurrenceExecutionMinuteBeen();
                }

                DateTime baseDate;
                // First run: the search starts at the trigger start date.
                if (lastFired == null)
                {
                    baseDate = triggerStartDate;
                    // For NDaysBefore the search start is pushed forward by the offset, because
                    // the result is pulled back by the same amount later. Example: start on the
                    // 10th with 3 days before. The search begins on the 13th, so a target on the
                    // 12th moves to next month and the firing never lands on the 9th, before the
                    // start.
                    if (_daysOffSet != null && _daysOffSet != 0 && _daysOffsetMode == eOffsetMode.NDaysBefore)
                    {
                        baseDate = baseDate.AddDays(DaysOffSet.Value);
                    }
                }
                else
                {
                    // The offset is undone to recover the target day the last firing was derived
                    // from. Example: fired on April 7 with 2 days after gives April 5.
                    if (_daysOffSet != null && _daysOffSet != 0)
                    {
                        switch (_daysOffsetMode)
                        {
                            case eOffsetMode.NDaysBefore:
                                {
                                    lastFired = lastFired.Value.AddDays(DaysOffSet.Value);
                                    break;
                                }

                            case eOffsetMode.NDaysAfter:
                                {
                                    lastFired = lastFired.Value.AddDays(-1 * DaysOffSet.Value);
                                    break;
                                }
                        }
                    }

                    // EveryNMonths that is null or not above zero falls back to 1.
                    int monthSpan = 1;
                    if (EveryNMonths != null)
                    {
                        if (EveryNMonths > 0)
                        {
                            monthSpan = EveryNMonths.Value;
                        }
                    }
                    var nextdate = lastFired.Value.AddMonths(monthSpan);
                    // The search restarts on the 1st of the month N months on. Example: April 5
                    // plus 1 month gives May 1 at the execution time.
                    baseDate = new DateTime(nextdate.Year, nextdate.Month, 1, ExecutionHour.Value, ExecutionMinute.Value, 0);
                }
                // GetDayOfMonth never returns less than 1, so when the search starts on the 1st
                // the first branch is taken. The else branch is reached only on the first run,
                // when the start day is past this month's target.
                int dayOfMonth = GetDayOfMonth(baseDate.Year, baseDate.Month, this.DayOfTheWeek, this.NthDayInMonth);

                // Only the day is compared, so a start later on the target day still fires that
                // day. The time is rebuilt from ExecutionHour and ExecutionMinute in both
                // branches.
                if (baseDate.Day <= dayOfMonth)
                {
                    baseDate = new DateTime(baseDate.Year, baseDate.Month, dayOfMonth, ExecutionHour.Value, ExecutionMinute.Value, 0);
                }
                else
                {
                    baseDate = baseDate.AddMonths(1);
                    dayOfMonth = GetDayOfMonth(baseDate.Year, baseDate.Month, this.DayOfTheWeek, this.NthDayInMonth);
                    baseDate = new DateTime(baseDate.Year, baseDate.Month, dayOfMonth, ExecutionHour.Value, ExecutionMinute.Value, 0);
                }
                // The offset is applied last and may move the firing into a neighbouring month. A
                // zero or null offset leaves the target date unchanged.
                if (_daysOffSet != null && _daysOffSet != 0)
                {
                    switch (_daysOffsetMode)
                    {
                        case eOffsetMode.NDaysBefore:
                            {
                                baseDate = baseDate.AddDays(-1 * DaysOffSet.Value);
                                break;
                            }

                        case eOffsetMode.NDaysAfter:
                            {
                                baseDate = baseDate.AddDays(DaysOffSet.Value);
                                break;
                            }
                    }
                }
                return baseDate;
            }
            catch (Exception ex)
            {
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This is a plain numeric cast, so it relies on eDayOfTheWeek using the same values as
        /// System.DayOfWeek for Sunday through Saturday. GetDayOfMonth casts back the same way.
        /// </summary>
        private eDayOfTheWeek ConvertToSysDay(DayOfWeek dayOfWeek)
        {
            return (eDayOfTheWeek)dayOfWeek;
        }

        /// <summary>
        /// Returns the day number in the month for the requested ordinal and day kind, working only
        /// from the weekday of the 1st. Workdays here are Monday to Friday, and weekend days are
        /// Saturday and Sunday.
        /// </summary>
        private int GetDayOfMonth(int year, int month, eDayOfTheWeek nortaliaDayOfWeek, eNthDayInMonth nthDay)
        {
            var date = new DateTime(year, month, 1);

            switch (nortaliaDayOfWeek)
            {
                case eDayOfTheWeek.Workday:
                    {
                        switch (nthDay)
                        {
                            case eNthDayInMonth.First:
                                // Example: if the 1st is a Saturday, Monday is the 3rd. If it is a
                                // Sunday, Monday is the 2nd.
                                return date.DayOfWeek == DayOfWeek.Sunday ? 2 : (date.DayOfWeek == DayOfWeek.Saturday ? 3 : 1);

                            // Example: if the 1st is a Friday, the workdays are the 1st and then
                            // Monday the 4th. If it is a Saturday, they are Monday the 3rd and
                            // Tuesday the 4th.
                            case eNthDayInMonth.Second:
                                {
                                    switch (date.DayOfWeek)
                                    {
                                        case DayOfWeek.Sunday:
                                            return 3;

                                        case DayOfWeek.Friday:
                                        case DayOfWeek.Saturday:
                                            return 4;

                                        default:
                                            return 2;
                                    }
                                }

                            // Example: if the 1st is a Thursday, the workdays are the 1st, 2nd and
                            // then Monday the 5th. Any start from Thursday to Saturday gives the
                            // 5th.
                            case eNthDayInMonth.Third:
                                {
                                    switch (date.DayOfWeek)
                                    {
                                        case DayOfWeek.Sunday:
                                            return 4;

                                        case DayOfWeek.Thursday:
                                        case DayOfWeek.Friday:
                                        case DayOfWeek.Saturday:
                                            return 5;

                                        default:
                                            return 3;
                                    }
                                }

                            // Example: if the 1st is a Wednesday, the workdays are the 1st, 2nd,
                            // 3rd and then Monday the 6th.
                            case eNthDayInMonth.Fourth:
                                {
                                    switch (date.DayOfWeek)
                                    {
                                        case DayOfWeek.Sunday:
                                            return 5;

                                        case DayOfWeek.Wednesday:
                                        case DayOfWeek.Thursday:
                                        case DayOfWeek.Friday:
                                        case DayOfWeek.Saturday:
                                            return 6;

                                        default:
                                            return 4;
                                    }
                                }

                            // Last, and any ordinal not listed above, resolves to the last
                            // workday.
                            default:
                                return GetLastWeekdayOfMonth(month, year);
                        }
                    }

                case eDayOfTheWeek.WeekendDay:
                    {
                        // When the 1st is a Sunday, the weekend days run 1 (Sun), 7 (Sat), 8 (Sun)
                        // and 14 (Sat).
                        if (date.DayOfWeek == DayOfWeek.Sunday)
                        {
                            switch (nthDay)
                            {
                                case eNthDayInMonth.First:
                                    return 1;

                                case eNthDayInMonth.Second:
                                    return 7;

                                case eNthDayInMonth.Third:
                                    return 8;

                                case eNthDayInMonth.Fourth:
                                    return 14;

                                default:
                                    return GetLastWeekendDayOfMonth(month, year);
                            }
                        }
                        else
                        {
                            // This is the date of the first Saturday. Example: a Monday 1st (value
                            // 1) gives the 6th, so the weekend days are 6, 7, 13 and 14. A
                            // Saturday 1st gives 1, 2, 8 and 9.
                            int saturday = 7 - (int)date.DayOfWeek;
                            switch (nthDay)
                            {
                                case eNthDayInMonth.First:
                                    return saturday;

                                case eNthDayInMonth.Second:
                                    return saturday + 1;

                                case eNthDayInMonth.Third:
                                    return saturday + 7;

                                case eNthDayInMonth.Fourth:
                                    return saturday + 8;

                                default:
                                    return GetLastWeekendDayOfMonth(month, year);
                            }
                        }
                    }

                default:
                    {
                        // Steps forward at most six days to the first matching weekday. The cast
                        // value must be a real DayOfWeek from 0 to 6, or no date will ever match.
                        while (date.DayOfWeek != (DayOfWeek)nortaliaDayOfWeek)
                        {
                            date = date.AddDays(1);
                        }
                        int day = date.Day;
                        switch (nthDay)
                        {
                            case eNthDayInMonth.First:
                                return day;

                            case eNthDayInMonth.Second:
                                return day + 7;

                            case eNthDayInMonth.Third:
                                return day + 14;

                            case eNthDayInMonth.Fourth:
                                return day + 21;

                            // A fifth occurrence is used when it fits in the month, otherwise the
                            // fourth. Example: the first Friday on the 3rd gives the 31st in a
                            // 31-day month, but the 24th in a 30-day month.
                            case eNthDayInMonth.Last:
                                {
                                    var daysInMonth = DateTime.DaysInMonth(year, month);
                                    var possibleNth = day + 28;
                                    if (possibleNth > daysInMonth)
                                    {
                                        return day + 21;
                                    }
                                    else
                                    {
                                        return possibleNth;
                                    }
                                }

                            // An ordinal not listed above falls back to the first occurrence.
                            default:
                                return day;
                        }
                    }
            }
        }

        /// <summary>
        /// The parameters are ordered month, then year. A last day on a Sunday steps back 2 days to
        /// Friday, and one on a Saturday steps back 1 day. Any other last day is itself a workday.
        /// </summary>
        private int GetLastWeekdayOfMonth(int month, int year)
        {
            var daysInMonth = DateTime.DaysInMonth(year, month);
            DayOfWeek dayOfWeek = new DateTime(year, month, daysInMonth).DayOfWeek;
            if (dayOfWeek == DayOfWeek.Sunday)
            {
                return daysInMonth - 2;
            }
            else if (dayOfWeek == DayOfWeek.Saturday)
            {
                return daysInMonth - 1;
            }
            else
            {
                return daysInMonth;
            }
        }

        /// <summary>
        /// Steps back from the last day to the Sunday before it. Example: a Wednesday last day
        /// gives daysInMonth − 3. A last day on a Saturday or Sunday is already a weekend day.
        /// </summary>
        private int GetLastWeekendDayOfMonth(int month, int year)
        {
            var daysInMonth = DateTime.DaysInMonth(year, month);
            switch (new DateTime(year, month, daysInMonth).DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return daysInMonth - 1;

                case DayOfWeek.Tuesday:
                    return daysInMonth - 2;

                case DayOfWeek.Wednesday:
                    return daysInMonth - 3;

                case DayOfWeek.Thursday:
                    return daysInMonth - 4;

                case DayOfWeek.Friday:
                    return daysInMonth - 5;

                default:
                    return daysInMonth;
            }
        }

        /// <summary>
        /// The checks here mirror what GetNextFiringTime_Internal needs: a present hour and minute
        /// in range, and a positive month interval.
        /// </summary>
        public override System.Collections.Generic.List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class list and appends to it, so issues from both levels
                // are reported together.
                var issues = base.ValidationIssues;

                if (this.ExecutionHour == null)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.PleaseProvideTheRecurrenceHourOfExecution());
                }
                else if (this.ExecutionHour < 0 || this.ExecutionHour > 23)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.RecurrenceHourOfExecutionShouldBeBetween0And23());
                }
                if (this.ExecutionMinute == null)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.PleaseProvideTheRecurrenceMinuteOfExecution());
                }
                else if (this._executionMinute < 0 || this.ExecutionMinute > 59)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.RecurrenceMinuteOfExecutionShouldBeBetween0And59());
                }
                if (this.EveryNMonths == null)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.PleaseProvideTheNumberOfIntervalsBetweenRecurrenceEvents());
                }
                else if (this.EveryNMonths <= 0)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.NumberOfIntervalsBetweenRecurrenceEventsShouldBeANumberGreaterThanZero());
                }
                // The offset is checked only when a mode other than NoOffset is chosen. In that
                // case it is required and capped at 999 days.
                if (_daysOffsetMode != eOffsetMode.NoOffset)
                {
                    if (_daysOffSet == null)
                    {
                        issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.PleaseProvideNumberOfDaysToOffsetTheSchedule());
                    }
                    else if (_daysOffSet.Value > 999)
                    {
                        issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.MaximumDaysOffsetPermittedIs999());
                    }
                }
                return issues;
            }
        }
    }
}
