/*
 * Holds when an offer channel's delivery should fire: a local hour and minute, an optional
 * calendar date stored as separate year, month and day parts, a client time zone id, and a flag
 * that decides whether that date is used. The date and time setters record undo/redo steps and
 * raise change notifications. The undo steps go to the parent offer channel when one is attached.
 * The raw date-part and time zone setters do neither. GetNextUTCFireTime turns these values into a
 * UTC instant, either on the fixed date or on today or tomorrow in the client's zone.
 * ValidateDateTime moves times that fall in a daylight-saving gap forward by whole hours.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ChannelDeliverySchedule : SerializorBase
    {
        bool _isDeliveryDatePermitted;
        int _scheduledHour;
        int _scheduledMinute;

        /// <summary>
        /// The date is kept as three nullable parts, and DeliveryDate is non-null only when all
        /// three are set.
        /// </summary>
        int? _systemYear;
        int? _systemMonth;
        int? _systemDay;


        /// <summary>
        /// This id is resolved through TZConvert.GetTimeZoneInfo, which accepts both Windows and
        /// IANA ids.
        /// </summary>
        string _clientTimeZone;

		/// <summary>
		/// Reference to the offer channel that this schedule belongs to.
		/// </summary>
		[ParentSerializorObject]
		public Workflow.OfferChannel ParentActivty { get; set; }

		
        /// <summary>
        /// Defaults to the next whole hour of the machine's local clock, with minute zero. For
        /// example, at 14:37 the schedule is 15:00, and at 23:10 it wraps to 0:00.
        /// </summary>
        public ChannelDeliverySchedule()
        {
            _clientTimeZone = System.TimeZoneInfo.Local.Id;
            int CurrentHour = DateTime.Now.Hour;

            if (CurrentHour == 23)
            {
                _scheduledHour = 0;
            }
            else
            {
                _scheduledHour = CurrentHour + 1;
            }

            _scheduledMinute = 0;
            _isDeliveryDatePermitted = true;
        }

        /// <summary>
        /// Same default time as the parameterless constructor, but the fixed delivery date is
        /// enabled only for non-recurring activities.
        /// </summary>
        public ChannelDeliverySchedule(bool isRecurringActivity)
        {
            _clientTimeZone = System.TimeZoneInfo.Local.Id;
            int CurrentHour = DateTime.Now.Hour;

            if (CurrentHour == 23)
            {
                _scheduledHour = 0;
            }
            else
            {
                _scheduledHour = CurrentHour + 1;
            }

            _scheduledMinute = 0;
            _isDeliveryDatePermitted = !isRecurringActivity;
        }

        [SerializorProperty("iDP")]
        public bool IsDeliveryDatePermitted
        {
            get
            {
                return _isDeliveryDatePermitted;
            }
            set
            {
                if (_isDeliveryDatePermitted == value)
                {
                    return;
                }
                _isDeliveryDatePermitted = value;
                this.RaisePropertyChanged(nameof(IsDeliveryDatePermitted));
            }
        }


        /// <summary>
        /// Has no serializer attribute; the date persists only through the SystemYear, SystemMonth
        /// and SystemDay properties. The getter yields midnight with an unspecified kind.
        /// </summary>
        public DateTime? DeliveryDate
        {

            get
            {
                if ((_systemYear == null) || (_systemMonth == null) || (_systemDay == null)) { return null; }
                else return new DateTime(_systemYear.Value, _systemMonth.Value, _systemDay.Value);
            }

            set
            {

                // Nullable DateTime equality compares the full value, so a value carrying a time
                // of day never matches the stored midnight date and always records an undo step.
                if (DeliveryDate == value)
                {
                    return;
                }

                if (value == null)
                {
                    AddUndoRedoAction(
                    "delivery date",
                    action: (x) =>
                    {
                        // Undo and redo replay through this same setter, so they also rewrite the
                        // parts and raise the notification.
                        this.DeliveryDate = x;
                    },
                    oldValue: DeliveryDate,
                    newValue: value);
                    this._systemYear = null;
                    this._systemMonth = null;
                    this._systemDay = null;
                }
                else
                {

                    AddUndoRedoAction(
                  "delivery date",
                  action: (x) =>
                  {
                      this.DeliveryDate = x;
                  },
                  oldValue: DeliveryDate,
                  newValue: value);
                    // Only the date parts are kept, and any time of day in the value is dropped.
                    this._systemYear = value.Value.Year;
                    this._systemMonth = value.Value.Month;
                    this._systemDay = value.Value.Day;
                }
                RaisePropertyChanged(nameof(DeliveryDate));
            }
        }
        /// <summary>
        /// hour in the local time
        /// </summary>
        [SerializorProperty("sH")]
        public int ScheduledHour
        {
            get
            {
                return _scheduledHour;
            }

            set
            {
                if (_scheduledHour == value)
                {
                    return;
                }
                // The hour and minute setters share the action name "delivery time".
                AddUndoRedoAction(
                    "delivery time",
                    action: (x) =>
                    {
                        this.ScheduledHour = x;
                    },
                    oldValue: _scheduledHour,
                    newValue: value);
                _scheduledHour = value;
                RaisePropertyChanged(nameof(ScheduledHour));
            }

        }
        /// <summary>
        /// minute in the given timezone
        /// </summary>
        [SerializorProperty("sMn")]
        public int ScheduledMinute
        {
            get
            {
                return _scheduledMinute;
            }
            set
            {
                if (_scheduledMinute == value)
                {
                    return;
                }
                AddUndoRedoAction(
                    "delivery time",
                    action: (x) =>
                    {
                        this.ScheduledMinute = x;
                    },
                    oldValue: _scheduledMinute,
                    newValue: value);
                _scheduledMinute = value;
                RaisePropertyChanged(nameof(ScheduledMinute));
            }
        }

        [SerializorProperty("sY")]
        public int? SystemYear
        {
            get
            {
                return _systemYear;
            }
            // Serializer-facing setters, like the month and day ones below, record no undo step
            // and raise no notification. Setting only some of the parts leaves DeliveryDate null.
            set
            {
                if (_systemYear == value)
                {
                    return;
                }
                _systemYear = value;
            }
        }

        [SerializorProperty("sM")]
        public int? SystemMonth
        {
            get
            {
                return _systemMonth;
            }
            set
            {
                if (_systemMonth == value)
                {
                    return;
                }
                _systemMonth = value;
            }
        }

        [SerializorProperty("sD")]
        public int? SystemDay
        {
            get
            {
                return _systemDay;
            }
            set
            {
                if (_systemDay == value)
                {
                    return;
                }
                _systemDay = value;
            }
        }

        [SerializorProperty("cTZ")]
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
                _clientTimeZone = value;
            }
        }


        /// <summary>
        /// Returns the UTC instant of the scheduled local time in the client zone.
        /// </summary>
        public DateTime GetNextUTCFireTime()
        {
            try
            {
                // With a fixed date, the result comes from that date alone and is not compared
                // with the current time, so it can lie in the past.
                if (this._isDeliveryDatePermitted && DeliveryDate != null)
                {
                    return TimeZoneInfo.ConvertTimeToUtc(ValidateDateTime(new DateTime(_systemYear.Value, _systemMonth.Value, _systemDay.Value, _scheduledHour, _scheduledMinute, 0, DateTimeKind.Unspecified), _clientTimeZone), TimeZoneConverter.TZConvert.GetTimeZoneInfo(_clientTimeZone));
                }
                else
                {

                    // DateTime.Now has local kind, so ConvertTime maps the machine's clock into
                    // the client zone.
                    DateTime CurrentLocalTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneConverter.TZConvert.GetTimeZoneInfo(_clientTimeZone));
                    // The comparison is strict, so an equal hour and minute stays on today. With a
                    // schedule of 14:15, a client time of 14:30 gives tomorrow at 14:15, while
                    // 14:15:40 gives today at 14:15, a few seconds earlier.
                    if (CurrentLocalTime.Hour > _scheduledHour || (CurrentLocalTime.Hour == _scheduledHour && CurrentLocalTime.Minute > _scheduledMinute))
                    {
                        //moving cursor to next day
                        DateTime NewScheduledDate = CurrentLocalTime.AddDays(1);
                        CurrentLocalTime = ValidateDateTime(new DateTime(NewScheduledDate.Year, NewScheduledDate.Month, NewScheduledDate.Day, _scheduledHour, _scheduledMinute, 0, DateTimeKind.Unspecified), _clientTimeZone);
                        return TimeZoneInfo.ConvertTimeToUtc(CurrentLocalTime, TimeZoneConverter.TZConvert.GetTimeZoneInfo(_clientTimeZone));
                    }

                    CurrentLocalTime = ValidateDateTime(new DateTime(CurrentLocalTime.Year, CurrentLocalTime.Month, CurrentLocalTime.Day, _scheduledHour, _scheduledMinute, 0, DateTimeKind.Unspecified), _clientTimeZone);
                    return TimeZoneInfo.ConvertTimeToUtc(CurrentLocalTime, TimeZoneConverter.TZConvert.GetTimeZoneInfo(_clientTimeZone));
                }
            }
            catch (Exception ex)
            {

                // Failures such as an unknown zone id are logged and then rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

		/// <summary>
		/// Sends undo steps to the parent offer channel when one is set, so its edits join the
		/// parent's history; otherwise the base class records them.
		/// </summary>
		public override void AddUndoRedoAction<T>(string actionName, Action<T> action, T oldValue, T newValue)
		{
			if (ParentActivty == null)
			{
				base.AddUndoRedoAction(actionName, action, oldValue, newValue);
			}
			else
			{
				ParentActivty.AddUndoRedoAction(actionName, action, oldValue, newValue);
			}
		}
        /// <summary>
        /// Moves a local time forward one hour at a time while the zone reports it as invalid,
        /// which happens in a spring-forward gap. For example, 02:30 in a zone that jumps from
        /// 02:00 to 03:00 becomes 03:30. After 24 attempts the time is returned as it stands.
        /// </summary>
        private DateTime ValidateDateTime(DateTime time, string timezoneInfoID)
        {
            int attempts = 0;
            while (TimeZoneConverter.TZConvert.GetTimeZoneInfo(timezoneInfoID).IsInvalidTime(time) && attempts < 24)
            {
                attempts++;
                time = time.AddHours(1);
            }
            return time;
        }
    }
}
