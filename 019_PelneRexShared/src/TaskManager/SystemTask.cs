/*
 * Holds one task's scheduling settings and run state as a serializable collection item, and gives
 * local-time views of its stored dates. The schedule is kept in a single DateTime,
 * `_systemScheduleTime`; the ScheduledHour and ScheduledMinute setters build it from today's date
 * and read only its hour and minute back. Setters that change a flag, the polling interval, the
 * status or the error message raise PropertyChanged. The System* date setters store their value
 * silently, so NextRunTime, LastExecutionStartDate and LastExecutionCompletedDate report no change
 * when those dates move.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Utilities;

namespace PelneRex.Shared.TaskManager
{
    public class SystemTask : SerializationCollectionItem
    {
        private bool _isScheduled;
        private int? _pollingInterval;
        private bool _isEnabled;

        /// <summary>
        /// Raw stored dates. The public getters without the System prefix convert them with
        /// ToLocalTime. ExecutionDuration subtracts two of them directly, so those two need the
        /// same DateTimeKind.
        /// </summary>
        private DateTime? _systemExecutionDate;
        private DateTime? _systemStartDate;
        private DateTime? _systemLastStartDate;
        private DateTime? _systemFireTime;
        /// <summary>
        /// One field backs both ScheduledHour and ScheduledMinute. Null means no schedule, and
        /// clearing either property clears both.
        /// </summary>
        private DateTime? _systemScheduleTime;
        private bool _isRunNowRequested;
        private TaskStatus _currentStatus;
        private string? _lastErrorMessage;        

        [SerializorProperty("iSc")]
        public bool IsScheduled
        {
            get { return _isScheduled; }
            set
            {
                if (_isScheduled == value)
                    return;
                _isScheduled = value;
                RaisePropertyChanged("IsScheduled");
            }
        }

        [SerializorProperty("pI")]
        public int? PollingInterval
        {
            get { return _pollingInterval; }
            set
            {
                if (_pollingInterval == value)
                    return;
                _pollingInterval = value;
                RaisePropertyChanged("PollingInterval");
            }
        }

        /// <summary>
        /// Setting the hour starts a schedule at minute 0 when none exists, and keeps the existing
        /// minute otherwise. Each write re-dates the value to today in local time.
        /// </summary>
        public int? ScheduledHour
        {
            set
            {
                // Clearing an already empty schedule does nothing and raises no event.
                if (!_systemScheduleTime.HasValue && !value.HasValue)
                {
                    return;
                }

                // A null hour drops the whole schedule, minute included, so both properties are
                // notified.
                if (!value.HasValue)
                {
                    _systemScheduleTime = null;
                    RaisePropertyChanged("ScheduledHour");
                    RaisePropertyChanged("ScheduledMinute");
                }
                else if (!_systemScheduleTime.HasValue)
                {
                    // First value on an empty schedule. It is checked against 0–23, then set to
                    // today at that hour and minute 0. For example, 9 gives today 09:00, and
                    // ScheduledMinute then reads 0.
                    var newValue = value.Value;
                    if (newValue < 0 || newValue > 23)
                    {
                        throw SystemTaskUserException.ScheduledHourIsInvalid();
                    }
                    var now = DateTime.Now;
                    _systemScheduleTime = new DateTime(now.Year, now.Month, now.Day, newValue, 0, 0, DateTimeKind.Local);
                    RaisePropertyChanged("ScheduledHour");
                    RaisePropertyChanged("ScheduledMinute");
                }
                else if (ScheduledHour != value)
                {
                    // Keeps the current minute: with 09:30 stored, setting 14 gives today 14:30.
                    // This branch has no range check of its own, so an hour outside 0–23 makes the
                    // DateTime constructor throw ArgumentOutOfRangeException instead of
                    // SystemTaskUserException.
                    var now = DateTime.Now;
                    _systemScheduleTime = new DateTime(now.Year, now.Month, now.Day, value.Value, _systemScheduleTime.Value.ToLocalTime().Minute, 0, DateTimeKind.Local);
                    RaisePropertyChanged("ScheduledHour");
                }
            }
            get
            {
                if (_systemScheduleTime == null)
                {
                    return null;
                }
                // ToLocalTime leaves a Local-kind value as it is but treats Utc and Unspecified
                // values as UTC. A value written through SystemScheduleTime or by deserialization
                // can therefore read back as a shifted hour.
                return _systemScheduleTime.Value.ToLocalTime().Hour;
            }
        }

        /// <summary>
        /// Mirrors ScheduledHour for the minute part of the same field.
        /// </summary>
        public int? ScheduledMinute
        {
            set
            {
                if (!_systemScheduleTime.HasValue && !value.HasValue)
                {
                    return;
                }

                if (!value.HasValue)
                {
                    _systemScheduleTime = null;
                    RaisePropertyChanged("ScheduledHour");
                    RaisePropertyChanged("ScheduledMinute");
                }
                else if (!_systemScheduleTime.HasValue)
                {
                    // First value on an empty schedule. It is checked against 0–59 and sets the
                    // hour to 0, so setting 30 gives today 00:30.
                    var newValue = value.Value;
                    if (newValue < 0 || newValue > 59)
                    {
                        throw SystemTaskUserException.ScheduledMinuteIsInvalid();
                    }
                    var now = DateTime.Now;
                    _systemScheduleTime = new DateTime(now.Year, now.Month, now.Day, 0, value.Value, 0, DateTimeKind.Local);
                    RaisePropertyChanged("ScheduledHour");
                    RaisePropertyChanged("ScheduledMinute");
                }
                else if (ScheduledMinute != value)
                {
                    // Keeps the current hour: with 09:00 stored, setting 45 gives today 09:45.
                    // Only ScheduledMinute is notified because the hour is unchanged.
                    var now = DateTime.Now;
                    // The hour is read through ToLocalTime, as the getter does.
                    _systemScheduleTime = new DateTime(now.Year, now.Month, now.Day, _systemScheduleTime.Value.ToLocalTime().Hour, value.Value, 0, DateTimeKind.Local);
                    RaisePropertyChanged("ScheduledMinute");
                }
            }
            get
            {
                if (_systemScheduleTime == null)
                {
                    return null;
                }
                return _systemScheduleTime.Value.ToLocalTime().Minute;
            }
        }


        [SerializorProperty("isE")]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value)
                    return;
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        [SerializorProperty("sED")]
        public DateTime? SystemExecutionDate
        {
            get { return _systemExecutionDate; }
            set
            {
                if (_systemExecutionDate == value)
                    return;
                _systemExecutionDate = value;
            }
        }

        [SerializorProperty("sStT")]
        public DateTime? SystemStartDate
        {
            get { return _systemStartDate; }
            set
            {
                if (_systemStartDate == value)
                    return;
                _systemStartDate = value;
            }
        }

        [SerializorProperty("sLStT")]
        public DateTime? SystemLastStartDate
        {
            get { return _systemLastStartDate; }
            set
            {
                if (_systemLastStartDate == value)
                    return;
                _systemLastStartDate = value;
            }
        }

        /// <summary>
        /// Local-time view of SystemStartDate, or null when that date is unset.
        /// </summary>
        public DateTime? LastExecutionStartDate
        {
            get
            {
                return _systemStartDate?.ToLocalTime();
            }
        }

        /// <summary>
        /// Local-time view of SystemExecutionDate, or null when that date is unset.
        /// </summary>
        public DateTime? LastExecutionCompletedDate
        {
            get
            {
                return _systemExecutionDate?.ToLocalTime();
            }
        }

        /// <summary>
        /// Elapsed time from SystemLastStartDate to SystemExecutionDate. It reads the last start
        /// date, not SystemStartDate.
        /// </summary>
        public TimeSpan? ExecutionDuration
        {
            get
            {
                // Gives null when either date is missing, or when the completion time is earlier
                // than the last start, as happens while a new run is in progress. For example, a
                // last start of 10:00 and a completion of 10:05 give 5 minutes.
                if (_systemLastStartDate == null || _systemExecutionDate == null || _systemExecutionDate < _systemLastStartDate)
                {
                    return null;
                }

                return _systemExecutionDate.Value.Subtract(_systemLastStartDate.Value);
            }
        }

        [SerializorProperty("sFT")]
        public DateTime? SystemFireTime
        {
            get { return _systemFireTime; }
            set
            {
                if (_systemFireTime == value)
                    return;
                _systemFireTime = value;
            }
        }

        /// <summary>
        /// Local-time view of SystemFireTime.
        /// </summary>
        public DateTime? NextRunTime
        {
            get
            {
                return _systemFireTime?.ToLocalTime();
            }
        }

        /// <summary>
        /// Writes the schedule time directly, without the range checks or change notifications of
        /// ScheduledHour and ScheduledMinute.
        /// </summary>
        [SerializorProperty("sST")]
        public DateTime? SystemScheduleTime
        {
            get { return _systemScheduleTime; }
            set
            {
                if (_systemScheduleTime == value)
                    return;
                _systemScheduleTime = value;
            }
        }

        [SerializorProperty("iRN")]
        public bool IsRunNowRequested
        {
            get { return _isRunNowRequested; }
            set
            {
                if (_isRunNowRequested == value)
                    return;
                _isRunNowRequested = value;
                RaisePropertyChanged("IsRunNowRequested");
            }
        }

        [SerializorProperty("cSt")]
        public TaskStatus CurrentStatus
        {
            get { return _currentStatus; }
            set
            {
                if (_currentStatus == value)
                    return;
                _currentStatus = value;
                RaisePropertyChanged("CurrentStatus");
            }
        }

        [SerializorProperty("lEM")]
        public string? LastErrorMessage
        {
            get { return _lastErrorMessage; }
            set
            {
                if (_lastErrorMessage == value)
                    return;
                _lastErrorMessage = value;
                RaisePropertyChanged("LastErrorMessage");
            }
        }

        /// <summary>
        /// A task has no dependent objects, so this answers false for any item.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        /// <summary>
        /// Null means a task belongs to no parent collection type.
        /// </summary>
        public override Type? GetParentCollectionType()
        {
            return null;
        }
    }

    /// <summary>
    /// Typed collection of tasks, serialized as the Tsks member of SystemTasksResult.
    /// </summary>
    public class SystemTaskCollection : BaseSerializationCollection<SystemTask>
    {
    }
}
