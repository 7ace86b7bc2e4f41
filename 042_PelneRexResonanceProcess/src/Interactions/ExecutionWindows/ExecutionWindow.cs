namespace PelneRex.Resonance.Process.Interactions.ExecutionWindows
{
    using PelneRex.Resonance.Process.Triggers;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// An execution window that describes a date and/or time range in which something should be done.
    /// </summary>
    public class ExecutionWindow : SerializationCollectionItem
    {
        /// <summary>
        /// These variables store the state of this execution window.
        /// </summary>
        private bool _IsGlobal;
        /// <summary>
        /// When true the window blocks execution while its conditions match; when false the window
        /// permits execution only while all applied conditions match.
        /// </summary>
        private bool _IsClosedWindow;
        /// <summary>
        /// A time zone id; test times are converted into this zone before any comparison and exit
        /// times are converted back to server time.
        /// </summary>
        private string _ClientTimeZone;
        private bool _ApplyDateRange;
        private ExecutionWindowMonth _DateRangeMonthStart;
        private ExecutionWindowMonth _DateRangeMonthEnd;
        private int _DateRangeDayStart;
        private int _DateRangeDayEnd;
        private bool _ApplyDayOfWeek;
        private bool _DayOfWeekMonday;
        private bool _DayOfWeekTuesday;
        private bool _DayOfWeekWednesday;
        private bool _DayOfWeekThursday;
        private bool _DayOfWeekFriday;
        private bool _DayOfWeekSaturday;
        private bool _DayOfWeekSunday;
        private bool _ApplyTimeRange;
        private int _TimeRangeStartHour;
        private int _TimeRangeStartMinute;
        private int _TimeRangeEndHour;
        private int _TimeRangeEndMinute;

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ExecutionWindow()
        {
            // Defaults to the server's own zone, so the client-time conversion changes nothing
            // until a client zone is set.
            _ClientTimeZone = System.TimeZoneInfo.Local.Id;
            _IsGlobal = false;
            _IsClosedWindow = false;
            _ApplyDateRange = false;
            _DateRangeMonthStart = ExecutionWindowMonth.January;
            _DateRangeMonthEnd = ExecutionWindowMonth.December;
            // Days 1 to 31 with January to December cover the whole year; days past the end of a
            // shorter month are clamped where dates are built.
            _DateRangeDayStart = 1;
            _DateRangeDayEnd = 31;
            _ApplyDayOfWeek = false;
            _DayOfWeekMonday = false;
            _DayOfWeekTuesday = false;
            _DayOfWeekWednesday = false;
            _DayOfWeekThursday = false;
            _DayOfWeekFriday = false;
            _DayOfWeekSaturday = false;
            _DayOfWeekSunday = false;
            _ApplyTimeRange = false;
            _TimeRangeStartHour = 0;
            _TimeRangeStartMinute = 0;
            // 23:59 is inclusive, so the default range covers every minute of the day.
            _TimeRangeEndHour = 23;
            _TimeRangeEndMinute = 59;
        }

        public override string TypeName { get { return "ExecutionWindow"; } }

        [SerializorProperty("isG")]
        public bool IsGlobal
        {
            get
            {
                return this._IsGlobal;
            }
            set
            {
                if (this._IsGlobal == value)
                {
                    return;
                }
                this._IsGlobal = value;
                this.RaisePropertyChanged(nameof(IsGlobal));
            }
        }

        [SerializorProperty("iCW")]
        public bool IsClosedWindow
        {
            get
            {
                return this._IsClosedWindow;
            }
            set
            {
                if (this._IsClosedWindow == value)
                {
                    return;
                }
                this._IsClosedWindow = value;
                this.RaisePropertyChanged(nameof(IsClosedWindow));
            }
        }

        [SerializorProperty("cTZ")]
        public string ClientTimeZone
        {
            get
            {
                return this._ClientTimeZone;
            }
            set
            {
                if (this._ClientTimeZone == value)
                {
                    return;
                }
                this._ClientTimeZone = value;
                this.RaisePropertyChanged(nameof(ClientTimeZone));
            }
        }

        [SerializorProperty("aDr")]
        public bool ApplyDateRange
        {
            get
            {
                return this._ApplyDateRange;
            }
            set
            {
                if (this._ApplyDateRange == value)
                {
                    return;
                }
                this._ApplyDateRange = value;
                this.RaisePropertyChanged(nameof(ApplyDateRange));
            }
        }

        [SerializorProperty("drMS")]
        public ExecutionWindowMonth DateRangeMonthStart
        {
            get
            {
                return this._DateRangeMonthStart;
            }
            set
            {
                if (this._DateRangeMonthStart == value)
                {
                    return;
                }
                this._DateRangeMonthStart = value;
                this.RaisePropertyChanged(nameof(DateRangeMonthStart));
            }
        }

        [SerializorProperty("drME")]
        public ExecutionWindowMonth DateRangeMonthEnd
        {
            get
            {
                return this._DateRangeMonthEnd;
            }
            set
            {
                if (this._DateRangeMonthEnd == value)
                {
                    return;
                }
                this._DateRangeMonthEnd = value;
                this.RaisePropertyChanged(nameof(DateRangeMonthEnd));
            }
        }

        [SerializorProperty("drDS")]
        public int DateRangeDayStart
        {
            get
            {
                return this._DateRangeDayStart;
            }
            set
            {
                if (this._DateRangeDayStart == value)
                {
                    return;
                }
                this._DateRangeDayStart = value;
                this.RaisePropertyChanged(nameof(DateRangeDayStart));
            }
        }

        [SerializorProperty("drDE")]
        public int DateRangeDayEnd
        {
            get
            {
                return this._DateRangeDayEnd;
            }
            set
            {
                if (this._DateRangeDayEnd == value)
                {
                    return;
                }
                this._DateRangeDayEnd = value;
                this.RaisePropertyChanged(nameof(DateRangeDayEnd));
            }
        }

        [SerializorProperty("aDoW")]
        public bool ApplyDayOfWeek
        {
            get
            {
                return this._ApplyDayOfWeek;
            }
            set
            {
                if (this._ApplyDayOfWeek == value)
                {
                    return;
                }
                this._ApplyDayOfWeek = value;
                this.RaisePropertyChanged(nameof(ApplyDayOfWeek));
            }
        }

        [SerializorProperty("dwMo")]
        public bool DayOfWeekMonday
        {
            get
            {
                return this._DayOfWeekMonday;
            }
            set
            {
                if (this._DayOfWeekMonday == value)
                {
                    return;
                }
                this._DayOfWeekMonday = value;
                this.RaisePropertyChanged(nameof(DayOfWeekMonday));
            }
        }

        [SerializorProperty("dwTu")]
        public bool DayOfWeekTuesday
        {
            get
            {
                return this._DayOfWeekTuesday;
            }
            set
            {
                if (this._DayOfWeekTuesday == value)
                {
                    return;
                }
                this._DayOfWeekTuesday = value;
                this.RaisePropertyChanged(nameof(DayOfWeekTuesday));
            }
        }

        [SerializorProperty("dwWe")]
        public bool DayOfWeekWednesday
        {
            get
            {
                return this._DayOfWeekWednesday;
            }
            set
            {
                if (this._DayOfWeekWednesday == value)
                {
                    return;
                }
                this._DayOfWeekWednesday = value;
                this.RaisePropertyChanged(nameof(DayOfWeekWednesday));
            }
        }

        [SerializorProperty("dwTh")]
        public bool DayOfWeekThursday
        {
            get
            {
                return this._DayOfWeekThursday;
            }
            set
            {
                if (this._DayOfWeekThursday == value)
                {
                    return;
                }
                this._DayOfWeekThursday = value;
                this.RaisePropertyChanged(nameof(DayOfWeekThursday));
            }
        }

        [SerializorProperty("dwFr")]
        public bool DayOfWeekFriday
        {
            get
            {
                return this._DayOfWeekFriday;
            }
            set
            {
                if (this._DayOfWeekFriday == value)
                {
                    return;
                }
                this._DayOfWeekFriday = value;
                this.RaisePropertyChanged(nameof(DayOfWeekFriday));
            }
        }

        [SerializorProperty("dwSa")]
        public bool DayOfWeekSaturday
        {
            get
            {
                return this._DayOfWeekSaturday;
            }
            set
            {
                if (this._DayOfWeekSaturday == value)
                {
                    return;
                }
                this._DayOfWeekSaturday = value;
                this.RaisePropertyChanged(nameof(DayOfWeekSaturday));
            }
        }

        [SerializorProperty("dwSu")]
        public bool DayOfWeekSunday
        {
            get
            {
                return this._DayOfWeekSunday;
            }
            set
            {
                if (this._DayOfWeekSunday == value)
                {
                    return;
                }
                this._DayOfWeekSunday = value;
                this.RaisePropertyChanged(nameof(DayOfWeekSunday));
            }
        }

        [SerializorProperty("aTR")]
        public bool ApplyTimeRange
        {
            get
            {
                return this._ApplyTimeRange;
            }
            set
            {
                if (this._ApplyTimeRange == value)
                {
                    return;
                }
                this._ApplyTimeRange = value;
                this.RaisePropertyChanged(nameof(ApplyTimeRange));
            }
        }

        [SerializorProperty("trSH")]
        public int TimeRangeStartHour
        {
            get
            {
                return this._TimeRangeStartHour;
            }
            set
            {
                if (this._TimeRangeStartHour == value)
                {
                    return;
                }
                this._TimeRangeStartHour = value;
                this.RaisePropertyChanged(nameof(TimeRangeStartHour));
                // TimeRangeStart is derived from hour and minute and has no field of its own, so
                // its change notice must be raised here as well.
                this.RaisePropertyChanged(nameof(TimeRangeStart));
            }
        }

        [SerializorProperty("trSM")]
        public int TimeRangeStartMinute
        {
            get
            {
                return this._TimeRangeStartMinute;
            }
            set
            {
                if (this._TimeRangeStartMinute == value)
                {
                    return;
                }
                this._TimeRangeStartMinute = value;
                this.RaisePropertyChanged(nameof(TimeRangeStartMinute));
                this.RaisePropertyChanged(nameof(TimeRangeStart));
            }
        }

        /// <summary>
        /// Never returns null; setting null leaves the hour and minute unchanged, and seconds and
        /// days of the assigned value are dropped.
        /// </summary>
        public TimeSpan? TimeRangeStart
        {
            get
            {
                // Throws if the stored hour or minute is out of range, since TimeSpan rejects
                // values that do not add up to a valid span only when negative overflow occurs;
                // e.g. hour 9 minute 30 gives 09:30:00.
                return new TimeSpan(this.TimeRangeStartHour, this.TimeRangeStartMinute, 0);
            }
            set
            {
                if (value.HasValue)
                {
                    this.TimeRangeStartHour = value.Value.Hours;
                    this.TimeRangeStartMinute = value.Value.Minutes;
                }
            }
        }

        [SerializorProperty("trEH")]
        public int TimeRangeEndHour
        {
            get
            {
                return this._TimeRangeEndHour;
            }
            set
            {
                if (this._TimeRangeEndHour == value)
                {
                    return;
                }
                this._TimeRangeEndHour = value;
                this.RaisePropertyChanged(nameof(TimeRangeEndHour));
                // TimeRangeEnd is derived from the end hour and minute, so listeners bound to it
                // need this notice too.
                this.RaisePropertyChanged(nameof(TimeRangeEnd));
            }
        }

        [SerializorProperty("trEM")]
        public int TimeRangeEndMinute
        {
            get
            {
                return this._TimeRangeEndMinute;
            }
            set
            {
                if (this._TimeRangeEndMinute == value)
                {
                    return;
                }
                this._TimeRangeEndMinute = value;
                this.RaisePropertyChanged(nameof(TimeRangeEndMinute));
                this.RaisePropertyChanged(nameof(TimeRangeEnd));
            }
        }

        public TimeSpan? TimeRangeEnd
        {
            get
            {
                return new TimeSpan(this.TimeRangeEndHour, this.TimeRangeEndMinute, 0);
            }
            set
            {
                if (value.HasValue)
                {
                    this.TimeRangeEndHour = value.Value.Hours;
                    this.TimeRangeEndMinute = value.Value.Minutes;
                }
            }
        }

        /// <summary>
        /// Determines whether the specified local date falls within the execution window. 
        /// </summary>
        /// <param name="localTestDate">The local date to test against, converted from the server time.</param>
        /// <param name="localExitDate">An out parameter that indicates when the execution window has closed.</param>
        /// <returns>True if the specified date falls within the specified execution window.</returns>
        public bool IsInExecutionWindow(DateTime localTestDate, out DateTime localExitDate)
        {
            try
            {
                // The exit date equals the test date whenever the window allows running, so
                // callers can feed it straight back as the next test time.
                localExitDate = localTestDate;
                // All comparisons below use wall-clock fields in the client zone, not server time.
                var clientTestDate = RecurrenceHelper.ConvertToClientTime(RecurrenceHelper.ValidateLocalDateTime(localTestDate), this._ClientTimeZone);

                // A closed window uses only the first applied condition as the entry point; that
                // validator then consults the remaining conditions itself, so the order date
                // range, day of week, time of day matters.
                if (_IsClosedWindow)
                {
                    if (_ApplyDateRange)
                    {
                        if (ValidateDateRangeClosedWindow(clientTestDate, out DateTime clientExitDate))
                        {
                            return true;
                        }
                        else
                        {
                            localExitDate = RecurrenceHelper.ConvertToServerTime(clientExitDate, this._ClientTimeZone);
                            return false;
                        }
                    }

                    if (_ApplyDayOfWeek)
                    {
                        if (ValidateDayOfTheWeekClosedWindow(clientTestDate, out DateTime clientExitDate))
                        {
                            return true;
                        }
                        else
                        {
                            localExitDate = RecurrenceHelper.ConvertToServerTime(clientExitDate, this._ClientTimeZone);
                            return false;
                        }
                    }

                    if (_ApplyTimeRange)
                    {
                        if (ValidateTimeOfDayClosedWindow(clientTestDate, out DateTime clientExitDate))
                        {
                            return true;
                        }
                        else
                        {
                            localExitDate = RecurrenceHelper.ConvertToServerTime(clientExitDate, this._ClientTimeZone);
                            return false;
                        }
                    }

                    // A closed window with no applied condition never blocks.
                    return true;
                }
                else
                {
                    // An open window allows running only if every applied condition matches; the
                    // first failing condition supplies the next time to try.
                    if (_ApplyDateRange && !ValidateDateRangeOpenWindow(clientTestDate, out DateTime clientExitDate))
                    {
                        localExitDate = RecurrenceHelper.ConvertToServerTime(clientExitDate, this._ClientTimeZone);
                        return false;
                    }

                    if (_ApplyDayOfWeek && !ValidateDayOfTheWeekOpenWindow(clientTestDate, out DateTime dayOfWeekExitDate))
                    {
                        localExitDate = RecurrenceHelper.ConvertToServerTime(dayOfWeekExitDate, this._ClientTimeZone);
                        return false;
                    }

                    if (_ApplyTimeRange && !ValidateTimeOfDayOpenWindow(clientTestDate, out DateTime timeOfDayExitDate))
                    {
                        localExitDate = RecurrenceHelper.ConvertToServerTime(timeOfDayExitDate, this._ClientTimeZone);
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                // Rethrown after logging so the caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Validates a given date for a top-level day range window.
        /// </summary>
        /// <param name="testDate">The date to test.</param>
        /// <param name="clientEnterDate">An out parameter that indicates when to test for this execution window again.</param>
        /// <returns>True if the specified date falls within the day range.</returns>
        private bool ValidateDateRangeOpenWindow(DateTime clientTestDate, out DateTime clientEnterDate)
        {
            try
            {
                clientEnterDate = clientTestDate;

                // Date ranges never wrap across a year end; validation requires the start to be on
                // or before the end, so before the start means later this year and after the end
                // means next year.
                var useNextYear = false;
                var monthPastEnd = false;
                if (clientTestDate.Month < (int)_DateRangeMonthStart ||
                                (clientTestDate.Month == (int)_DateRangeMonthStart && clientTestDate.Day < _DateRangeDayStart))
                {
                    useNextYear = true;
                }
                else if (clientTestDate.Month > (int)_DateRangeMonthEnd ||
                                (clientTestDate.Month == (int)_DateRangeMonthEnd && clientTestDate.Day > _DateRangeDayEnd))
                {
                    monthPastEnd = true;
                }

                if (useNextYear || monthPastEnd)
                {
                    // This date isn't in the window. Figure out where it should be.
                    var year = useNextYear ? clientTestDate.Year : clientTestDate.Year + 1;

                    // Calculate the month, day, and specific time where we need to start.
                    var month = (int)this._DateRangeMonthStart;
                    var day = this._DateRangeDayStart;

                    // Check if we can roll this out to the same month in the next year.
                    var daysInMonth = DateTime.DaysInMonth(year, month);
                    // Clamps a start day beyond the month length, e.g. start day 31 in April
                    // becomes April 30.
                    if (day > daysInMonth)
                    {
                        day = daysInMonth;
                    }

                    // With a time range applied the window opens at its start time on the start
                    // day, otherwise at midnight.
                    clientTestDate = new DateTime(year, month, day, this._ApplyTimeRange ? this._TimeRangeStartHour : 0, this._ApplyTimeRange ? this._TimeRangeStartMinute : 0, 0);

                    // Calculate the latest date in the year the window can be open for.
                    var monthEnd = (int)this._DateRangeMonthEnd;
                    var dayEnd = this._DateRangeDayEnd;
                    var daysInMonthEnd = DateTime.DaysInMonth(year, monthEnd);
                    if (dayEnd > daysInMonthEnd)
                    {
                        dayEnd = daysInMonthEnd;
                    }
                    var dateRangeEndDate = new DateTime(year, monthEnd, dayEnd);

                    // If we were also given a restriction on which days are valid,
                    // roll forward the start date until we are on or before that
                    // same day of the week. If we can't then the window was closed
                    // for an additional year.
                    if (this._ApplyDayOfWeek && dateRangeEndDate > clientTestDate)
                    {
                        var found = false;
                        DateTime travelDate = clientTestDate;
                        while (travelDate <= dateRangeEndDate && !found)
                        {
                            if (this.HasDayOfWeekMatch(travelDate))
                            {
                                found = true;
                            }

                            if (found)
                            {
                                clientTestDate = travelDate;
                            }
                            else
                            {
                                // The loop ends either on the first matching day or once
                                // travelDate passes the range end.
                                travelDate = travelDate.AddDays(1);
                            }
                        }
                        if (!found)
                        {
                            // No selected weekday falls inside this year's range, so the next try
                            // is pushed a full year on.
                            clientEnterDate = clientTestDate.AddYears(1);
                            return false;
                        }
                    }

                    clientEnterDate = clientTestDate;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validates a given date for a top-level day range window.
        /// </summary>
        /// <param name="testDate">The date to test.</param>
        /// <param name="clientEnterDate">An out parameter that indicates when to test for this execution window again.</param>
        /// <returns>True if the specified date falls within the day range.</returns>
        private bool ValidateDateRangeClosedWindow(DateTime clientTestDate, out DateTime clientEnterDate)
        {
            try
            {
                clientEnterDate = clientTestDate;

                var useNextYear = false;
                var monthPastEnd = false;
                if (clientTestDate.Month < (int)this._DateRangeMonthStart ||
                                (clientTestDate.Month == (int)this._DateRangeMonthStart && clientTestDate.Day < _DateRangeDayStart))
                {
                    useNextYear = true;
                }
                else if (clientTestDate.Month > (int)this._DateRangeMonthEnd ||
                                (clientTestDate.Month == (int)this._DateRangeMonthEnd && clientTestDate.Day > _DateRangeDayEnd))
                {
                    monthPastEnd = true;
                }

                // A closed date range blocks only while the date is inside it; outside it the
                // window never blocks.
                if (!useNextYear && !monthPastEnd)
                {
                    // This date is in the window. Figure out when the window will eventually exit,
                    // or when we first encounter it in our test.

                    // Calculate the last time in this day range.
                    var monthEnd = (int)this._DateRangeMonthEnd;
                    var dayEnd = this._DateRangeDayEnd;
                    var daysInMonthEnd = DateTime.DaysInMonth(clientTestDate.Year, monthEnd);
                    if (dayEnd > daysInMonthEnd)
                    {
                        dayEnd = daysInMonthEnd;
                    }
                    // The last blocked minute is the end day at the end time, or 23:59 without a
                    // time range.
                    var endTimeRangeDate = new DateTime(clientTestDate.Year, monthEnd, dayEnd, this._ApplyTimeRange ? this._TimeRangeEndHour : 23, this._ApplyTimeRange ? this._TimeRangeEndMinute : 59, 0);
                    // One minute past the last blocked minute, e.g. Dec 31 23:59 becomes Jan 1
                    // 00:00 of the next year.
                    var dateRangeEndDate = endTimeRangeDate.AddMinutes(1);

                    // If we're also active in the time of day window, end out
                    // of that first.
                    DateTime timeOfDayEnd;
                    // Outside the blocked time of day the window does not block, even inside the
                    // date range.
                    if (_ApplyTimeRange && this.ValidateTimeOfDayClosedWindow(clientTestDate, out timeOfDayEnd))
                    {
                        // The window is still in progress; we're not in a window at the moment.
                        return true;
                    }

                    bool retVal = true;
                    if (this._ApplyDayOfWeek)
                    {
                        // If we're in the correct day of the week, we are still in the
                        // window because we would have checked the timeOfDayEnd above.
                        if (!this.HasDayOfWeekMatch(clientTestDate))
                        {
                            // The window is still in progress; we're not in a window at the moment.
                            return true;
                        }

                        // Search through the same day for the next day in which we are not
                        // in the day of the week window. Because we would have checked the timeOfDayEnd
                        // above for this day, we skip to the next day immediately.
                        DateTime travelDate = clientTestDate;
                        var search = true;
                        while (search)
                        {
                            if (!this.HasDayOfWeekMatch(travelDate))
                            {
                                // We found a date outside the range.
                                clientEnterDate = travelDate;
                                search = false;
                                break;
                            }
                            else
                            {
                                // Is this date still in the time of day window? It may be a later date in
                                // the same day.
                                if (_ApplyTimeRange)
                                {
                                    DateTime tempExitTime;
                                    if (!this.ValidateTimeOfDayClosedWindow(travelDate, out tempExitTime))
                                    {
                                        retVal = false;
                                        // The time-of-day exit lands on the same day when the
                                        // blocked range ends before midnight, e.g. a 09:00 to
                                        // 17:00 block exits at 17:01.
                                        if (tempExitTime.Day == travelDate.Day)
                                        {
                                            // Still in the width of day window.
                                            clientEnterDate = tempExitTime;
                                            return retVal;
                                        }
                                        else
                                        {
                                            // We're outside of the width of day window today, so fall through to
                                            // incrementing a day below.
                                            travelDate = tempExitTime;
                                        }
                                    }
                                    else
                                    {
                                        // We found a day outside the window.
                                        search = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    retVal = false;
                                    travelDate = travelDate.AddDays(1);
                                    // Without a time range each selected weekday is blocked all
                                    // day, so the walk jumps to the next midnight.
                                    travelDate = new DateTime(travelDate.Year, travelDate.Month, travelDate.Day, 0, 0, 0);
                                }
                            }

                            // If the travelDate has been incremented into the next date range window, then
                            // the range window never closes in this year, so exit.
                            if (travelDate >= dateRangeEndDate)
                            {
                                search = false;
                            }
                        }
                        if (!retVal)
                        {
                            // The first unblocked moment found by the walk becomes the next time
                            // to test.
                            clientEnterDate = travelDate;
                        }

                        // Note that we may not have applied the time of day start to clientEnterDate.
                        // It's the calling code's responsibility to do this if desired.
                    }
                    else if (_ApplyTimeRange)
                    {
                        // Only in range window apply. Either we're in the window or not.
                        if (!this.ValidateTimeOfDayClosedWindow(clientTestDate, out clientEnterDate))
                        {
                            retVal = false;
                        }
                    }
                    else
                    {
                        // Only in date range window apply. Since we only start this test when
                        // we are in the date range, the next test is to when the date range is over.
                        retVal = false;
                        // Only the date range applies, so the block lifts one minute after its
                        // last blocked minute.
                        clientEnterDate = dateRangeEndDate;
                    }

                    return retVal;
                }

                // We are outside this day range window.
                return true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validates a given date for a top-level day of the week window.
        /// </summary>
        /// <param name="testDate">The date to test.</param>
        /// <param name="clientEnterDate">An out parameter that indicates when to test for this execution window again.</param>
        /// <returns>True if the specified date falls within the day range.</returns>
        private bool ValidateDayOfTheWeekOpenWindow(DateTime clientTestDate, out DateTime clientEnterDate)
        {
            try
            {
                clientEnterDate = clientTestDate;

                // If this day has a match, go with it.
                if (this.HasDayOfWeekMatch(clientTestDate))
                {
                    // NOTE: Assumes the day range window has already been tested.

                    // No additional processing.
                    return true;
                }
                else
                {
                    // Look through the next 8 days to find a day in the day range window.
                    while (!this.HasDayOfWeekMatch(clientEnterDate) &&
                                       clientEnterDate.Subtract(clientTestDate).TotalDays <= 8)
                    {
                        // Set test date at the beginning of the day.
                        clientEnterDate = clientEnterDate.AddDays(1).Date;
                    }

                    // NOTE: Leaving out any time, hour, or date ranges is by design
                    // because we want this test to wait until at least the next day.
                    if (this._ApplyDateRange)
                    {
                        // NOTE: Assumes that the given date does not match the day of the week.

                        // Move to the next date that we are in the window for.
                        this.ValidateDateRangeOpenWindow(clientEnterDate, out DateTime dateRangeClientEnterDate);

                        // Reset time to start of day after date range window adjust.
                        clientEnterDate = new DateTime(dateRangeClientEnterDate.Year, dateRangeClientEnterDate.Month, dateRangeClientEnterDate.Day);
                    }

                    // If we are restricted by the time of day, set the execution window
                    // to begin at the specified start time.
                    if (this._ApplyTimeRange)
                    {
                        // The window reopens at the configured start time on the found day.
                        clientEnterDate = new DateTime(clientEnterDate.Year, clientEnterDate.Month, clientEnterDate.Day, this._TimeRangeStartHour, this._TimeRangeStartMinute, 0);
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validates a given date for a top-level day of the week window.
        /// </summary>
        /// <param name="testDate">The date to test.</param>
        /// <param name="clientEnterDate">An out parameter that indicates when to test for this execution window again.</param>
        /// <returns>True if the specified date falls within the day range.</returns>
        private bool ValidateDayOfTheWeekClosedWindow(DateTime clientTestDate, out DateTime clientEnterDate)
        {
            try
            {
                clientEnterDate = clientTestDate;

                // If this day has a match, go with it.
                if (this.HasDayOfWeekMatch(clientTestDate))
                {
                    // NOTE: Assumes the day range window has already been tested.

                    DateTime timeOfDayEnterDate;
                    // Outside the blocked time of day on a selected weekday, the window does not
                    // block.
                    if (_ApplyTimeRange && this.ValidateTimeOfDayClosedWindow(clientTestDate, out timeOfDayEnterDate))
                    {
                        // We are still within the time of day window for this day that
                        // match the day of the week.
                        return true;
                    }

                    bool retVal = true;

                    // Search through the next 7 days for the next day in which we are not
                    // in the day of the week window.
                    DateTime travelDate = clientTestDate;
                    var search = true;
                    // Walks at most a week; when every weekday is selected without a time range
                    // the walk stops after seven days and reports that moment.
                    var daysOut = clientTestDate.AddDays(7);
                    while (search)
                    {
                        if (!this.HasDayOfWeekMatch(travelDate))
                        {
                            // We found a date outside the range.
                            clientEnterDate = travelDate;
                            search = false;
                            break;
                        }
                        else
                        {
                            // Is this date still in the time of day window? It may be a later date in
                            // the same day.
                            if (_ApplyTimeRange)
                            {
                                DateTime tempExitTime;
                                if (!this.ValidateTimeOfDayClosedWindow(travelDate, out tempExitTime))
                                {
                                    retVal = false;
                                    if (tempExitTime.Day == travelDate.Day)
                                    {
                                        // Still in the width of day window.
                                        clientEnterDate = tempExitTime;
                                        return retVal;
                                    }
                                    else
                                    {
                                        // We're outside of the width of day window today, so fall through to
                                        // incrementing a day below.
                                        travelDate = tempExitTime;
                                    }
                                }
                                else
                                {
                                    // We found a day outside the window.
                                    search = false;
                                    break;
                                }
                            }
                            else
                            {
                                retVal = false;
                                travelDate = travelDate.AddDays(1);
                                travelDate = new DateTime(travelDate.Year, travelDate.Month, travelDate.Day, 0, 0, 0);
                            }
                        }

                        // If the travelDate has been incremented into the next date range window, then
                        // the range window never closes in this year, so exit.
                        if (travelDate >= daysOut)
                        {
                            search = false;
                        }
                    }
                    if (!retVal)
                    {
                        clientEnterDate = travelDate;
                    }

                    return retVal;
                }
                else
                {
                    // Unselected weekdays are never blocked.
                    return true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validates a given date for a top-level time of day window.
        /// </summary>
        /// <param name="testDate">The date to test.</param>
        /// <param name="clientEnterDate">An out parameter that indicates when to test for this execution window again.</param>
        /// <returns>True if the specified date falls within the day range.</returns>
        private bool ValidateTimeOfDayOpenWindow(DateTime clientTestDate, out DateTime clientEnterDate)
        {
            try
            {
                clientEnterDate = clientTestDate;

                // The start time is inclusive: 09:00 is inside a range starting at 09:00.
                if (clientTestDate.Hour < _TimeRangeStartHour ||
                    (clientTestDate.Hour == _TimeRangeStartHour && clientTestDate.Minute < _TimeRangeStartMinute))
                {
                    // We are before the start hour and/or minute.
                    // Set the test to start at that time.
                    clientEnterDate = new DateTime(clientTestDate.Year, clientTestDate.Month, clientTestDate.Day, this._TimeRangeStartHour, this._TimeRangeStartMinute, 0);
                    return false;
                }
                else if (clientTestDate.Hour > this._TimeRangeEndHour ||
                    (clientTestDate.Hour == this._TimeRangeEndHour && clientTestDate.Minute > this._TimeRangeEndMinute))
                {
                    // We are after the end hour and/or minute, so just assume
                    // the window can open again tomorrow at the start of the time range.
                    clientEnterDate = new DateTime(clientTestDate.Year, clientTestDate.Month, clientTestDate.Day, this._TimeRangeStartHour, this._TimeRangeStartMinute, 0);
                    // Tomorrow at the start time, e.g. a test at 18:00 with range 08:00 to 17:00
                    // gives 08:00 the next day.
                    clientEnterDate = clientEnterDate.AddDays(1);

                    // Use other sub-range tests to figure out when this window will be open again.
                    if (this._ApplyDateRange)
                    {
                        // The next day may leave the date range or land on an unselected weekday;
                        // the other validators move it forward, with the date range taking
                        // precedence.
                        this.ValidateDateRangeOpenWindow(clientEnterDate, out DateTime newClientEnterDate);
                        clientEnterDate = newClientEnterDate;
                    }
                    else if (this._ApplyDayOfWeek)
                    {
                        this.ValidateDayOfTheWeekOpenWindow(clientEnterDate, out DateTime newClientEnterDate);
                        clientEnterDate = newClientEnterDate;
                    }

                    return false;
                }
                else
                {
                    // We are within the start and end hours and/or minutes,
                    // so the window is open right now.
                    return true;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validates a given date for a top-level time of day window.
        /// </summary>
        /// <param name="testDate">The date to test.</param>
        /// <param name="clientEnterDate">An out parameter that indicates when to test for this execution window again.</param>
        /// <returns>True if the specified date falls within the day range.</returns>
        private bool ValidateTimeOfDayClosedWindow(DateTime clientTestDate, out DateTime clientEnterDate)
        {
            try
            {
                clientEnterDate = clientTestDate;

                // Same inclusive bounds as the open check, so a minute is either allowed by one or
                // blocked by the other.
                if (clientTestDate.Hour > this._TimeRangeStartHour ||
                    (clientTestDate.Hour == this._TimeRangeStartHour && clientTestDate.Minute >= _TimeRangeStartMinute))
                {
                    if (clientTestDate.Hour < this._TimeRangeEndHour ||
                    (clientTestDate.Hour == this._TimeRangeEndHour && clientTestDate.Minute <= this._TimeRangeEndMinute))
                    {
                        // We are after the start hour and minute, and before the end hour & minute,
                        // so the window is closed right now. Return the end time.
                        clientEnterDate = new DateTime(clientTestDate.Year, clientTestDate.Month, clientTestDate.Day, this._TimeRangeEndHour, this._TimeRangeEndMinute, 0);
                        // Exit one minute after the end time, e.g. a block ending 17:00 lifts at
                        // 17:01; an end of 23:59 rolls into the next day.
                        clientEnterDate = clientEnterDate.AddMinutes(1);
                        return false;
                    }
                }

                // We are outside of the time window.
                return true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns a boolean indicating whether a day of the week matches windoe.
        /// </summary>
        /// <param name="dayToCheck">The day to check.</param>
        /// <returns>A boolean indicating if it matches day of the week windoe.</returns>
        private bool HasDayOfWeekMatch(DateTime dayToCheck)
        {
            // A date is a match only when its weekday's flag is set; with every flag false nothing
            // matches.
            switch (dayToCheck.DayOfWeek)
            {
                case System.DayOfWeek.Sunday:
                    if (this._DayOfWeekSunday)
                    {
                        return true;
                    }
                    break;

                case System.DayOfWeek.Monday:
                    if (this._DayOfWeekMonday)
                    {
                        return true;
                    }
                    break;

                case System.DayOfWeek.Tuesday:
                    if (this._DayOfWeekTuesday)
                    {
                        return true;
                    }
                    break;

                case System.DayOfWeek.Wednesday:
                    if (this._DayOfWeekWednesday)
                    {
                        return true;
                    }
                    break;

                case System.DayOfWeek.Thursday:
                    if (this._DayOfWeekThursday)
                    {
                        return true;
                    }
                    break;

                case System.DayOfWeek.Friday:
                    if (this._DayOfWeekFriday)
                    {
                        return true;
                    }
                    break;

                case System.DayOfWeek.Saturday:
                    if (this._DayOfWeekSaturday)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        public override Type GetParentCollectionType()
        {
            return typeof(ExecutionWindows);
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var results = base.ValidationIssues;

                // A window with no condition would either always allow or never block, so it is
                // reported.
                if (!this.ApplyDateRange && !this.ApplyDayOfWeek && !this.ApplyTimeRange)
                {
                    results.Add("At least one of the date range, day of week, or time of day must be configured");
                }

                if (this._ApplyDateRange)
                {
                    if (this.DateRangeMonthStart > this.DateRangeMonthEnd)
                    {
                        results.Add("The date range start month must be the same as or before the end month");
                    }
                    else if (this.DateRangeMonthStart == this.DateRangeMonthEnd)
                    {
                        if (this.DateRangeDayStart > this.DateRangeDayEnd)
                        {
                            results.Add("The date range start day must be the same as or before the end day");
                        }
                    }
                    // Uses the current year, so February 29 is accepted only in a leap year.
                    if (!this.IsValidMonthDay(DateTime.Now.Year, (int)this.DateRangeMonthStart, this.DateRangeDayStart))
                    {
                        results.Add("The date range start day is not valid for the selected month");
                    }
                    if (!this.IsValidMonthDay(DateTime.Now.Year, (int)this.DateRangeMonthEnd, this.DateRangeDayEnd))
                    {
                        results.Add("The date range end day is not valid for the selected month");
                    }
                }

                if (this._ApplyDayOfWeek && !this.DayOfWeekMonday && !this.DayOfWeekTuesday && !this.DayOfWeekWednesday && !this.DayOfWeekThursday && !this.DayOfWeekFriday && !this.DayOfWeekSaturday && !this.DayOfWeekSunday)
                {
                    results.Add("At least one day of the week must be selected");
                }

                if (this._ApplyTimeRange)
                {
                    // Time ranges cannot wrap past midnight; start must be on or before end.
                    if (this.TimeRangeStartHour > this.TimeRangeEndHour)
                    {
                        results.Add("The time of day start time must be the same as or before the end time");
                    }
                    else if (this.TimeRangeStartHour == this.TimeRangeEndHour)
                    {
                        if (this.TimeRangeStartMinute > this.TimeRangeEndMinute)
                        {
                            results.Add("The time of day start time must be the same as or before the end time");
                        }
                    }
                }

                return results;
            }
        }

        /// <summary>
        /// Throws when month is outside 1 to 12, since DaysInMonth rejects it.
        /// </summary>
        public bool IsValidMonthDay(int year, int month, int day)
        {
            return (day > 0 && day <= DateTime.DaysInMonth(year, month));
        }
    }
}
