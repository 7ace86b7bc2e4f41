/*
 * Holds a serialisable recurrence schedule: the client time zone, a recurrence type with its
 * matching pattern object, an end given by duration, completion date or forever, and a cumulative
 * record-level wait. Setting the type replaces the pattern with a fresh default for that type, and
 * the pattern setter moves edit and validation event monitoring to the new pattern. Every setter
 * returns early on an unchanged value and otherwise raises a property change; Duration,
 * CompletionDate and Forever also signal a validation state change.
 */
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared.Serialization;
using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Commands;

public class RecurrenceSettings : SerializorBase
{
    private string _clientTimeZone;
    private eRecurrenceType _recurrenceType;
    private IRecurrencePattern _recurrencePattern;
    private TimeSpan? _duration;
    private DateTime? _completionDate;
    private bool _forever;
    private TimeSpan? _cumulativeRecordLevelWait;
    private bool _AddCumulativeWaitToCompletion;

    /// <summary>
    /// Defaults are a multiple-daily pattern firing every 1 hour, the machine's local time zone ID,
    /// and the cumulative wait added to completion.
    /// </summary>
    public RecurrenceSettings()
    {
        this.RecurrencePattern = new RecurrenceMultipleDaily
        {
            RecurrenceFrequency = eRecurrenceMultipleDailyFrequency.Hours,
            EveryNPeriods = 1
        };
        // The type is set after the pattern; if this changes the type's value, its setter swaps in
        // a fresh, identical multiple-daily pattern.
        this.RecurrenceType = eRecurrenceType.MultipleDaily;
        this.ClientTimeZone = TimeZoneInfo.Local.Id;
        this.AddCumulativeWaitToCompletion = true;
    }

    [SerializorProperty("cTZ")]
    public string ClientTimeZone
    {
        get { return _clientTimeZone; }
        set
        {
            if (_clientTimeZone == value) { return; }
            _clientTimeZone = value;
            this.RaisePropertyChanged("ClientTimeZone");
        }
    }

    /// <summary>
    /// Changing the type discards the current pattern, so code that sets both must set the type
    /// first, as the Order values here (1) and on RecurrencePattern (2) rank them.
    /// </summary>
    [SerializorProperty("rT", Order = 1)]
    public eRecurrenceType RecurrenceType
    {
        get { return _recurrenceType; }
        set
        {
            if (_recurrenceType == value) { return; }
            _recurrenceType = value;
            this.RaisePropertyChanged("RecurrenceType");
            switch (_recurrenceType)
            {
                case eRecurrenceType.MultipleDaily:
                    RecurrencePattern = new RecurrenceMultipleDaily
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
                // Unlisted type values fall back to a daily pattern, the same as Daily.
                default:
                    RecurrencePattern = new RecurrenceDaily();
                    break;
            }
        }
    }

    [SerializorProperty("recP", PropogateSaveStatus = true, Order = 2)]
    public IRecurrencePattern RecurrencePattern
    {
        get { return _recurrencePattern; }
        set
        {
            if (_recurrencePattern == value) { return; }
            // The old pattern is unhooked before it is replaced, so only the current pattern's
            // edit and validation changes reach this object; a null pattern leaves nothing
            // monitored.
            if (_recurrencePattern != null)
            {
                base.UnmonitorChildObjectEditStatusEvents(_recurrencePattern);
                base.UnmonitorChildObjectValidationStatusEvents(_recurrencePattern);
            }
            _recurrencePattern = value;
            if (_recurrencePattern != null)
            {
                base.MonitorChildObjectEditStatusEvents(_recurrencePattern);
                base.MonitorChildObjectValidationStatusEvents(_recurrencePattern);
            }
            this.RaisePropertyChanged("RecurrencePattern");
        }
    }

    [SerializorProperty("dur")]
    public TimeSpan? Duration
    {
        get { return _duration; }
        set
        {
            if (_duration == value) { return; }
            _duration = value;
            this.RaisePropertyChanged("Duration");

            // Duration takes part in validation and signals a change; CumulativeRecordLevelWait
            // and AddCumulativeWaitToCompletion do not.
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Stored in UTC and returned in local time: in a UTC+2 zone, setting 10:00 local stores 08:00
    /// UTC, and the getter gives back 10:00 local.
    /// </summary>
    [SerializorProperty("cd", PerformUTCDataConversion = true)]
    public DateTime? CompletionDate
    {
        get { return _completionDate?.ToLocalTime(); }
        set
        {
            // This compares the incoming value, converted to UTC, with the stored UTC value, so an
            // equal time is a no-op.
            if (_completionDate == value?.ToUniversalTime()) { return; }
            if (value == null)
            {
                _completionDate = null;
            }
            else
            {
                // ToUniversalTime leaves a value of Utc kind unchanged and treats one of
                // Unspecified kind as local time.
                _completionDate = value.Value.ToUniversalTime();
            }
            this.RaisePropertyChanged("CompletionDate");

            ValidationStateChanged();
        }
    }

    [SerializorProperty("fe")]
    public bool Forever
    {
        get { return _forever; }
        set
        {
            if (_forever == value) { return; }
            _forever = value;
            this.RaisePropertyChanged("Forever");

            ValidationStateChanged();
        }
    }

    [SerializorProperty("cRLW")]
    public TimeSpan? CumulativeRecordLevelWait
    {
        get { return _cumulativeRecordLevelWait; }
        set
        {
            if (_cumulativeRecordLevelWait == value) { return; }
            _cumulativeRecordLevelWait = value;
            this.RaisePropertyChanged("CumulativeRecordLevelWait");
        }
    }

    [SerializorProperty("aCW")]
    public bool AddCumulativeWaitToCompletion
    {
        get { return _AddCumulativeWaitToCompletion; }
        set
        {
            if (_AddCumulativeWaitToCompletion == value) { return; }
            _AddCumulativeWaitToCompletion = value;
            this.RaisePropertyChanged("AddCumulativeWaitToCompletion");
        }
    }
}
