/*
 * A one-shot trigger that fires once the current UTC time reaches a stored execution time. The
 * time is kept as UTC in one field. ExecutionTime shows and accepts it as wall-clock time in
 * ClientTimeZone, resolved through TimeZoneConverter. ExecutionTimeUTC is the serialized form.
 * Each change records an undo/redo action and raises notifications for both time views. The
 * polling sleep interval shrinks as the execution time approaches, and the schedule queries report
 * at most one fire time.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    using System;
    using PelneRex.Resonance.Process.Interactions;
    using PelneRex.Shared.Serialization;
    using TimeZoneConverter;
    using System.Collections.Generic;
    using PelneRex.Shared.Globalization;
    
	public class TriggerScheduleOnce : TriggerBase 
	{
        /// <summary>
        /// Treated as UTC everywhere. ExecutionTimeUTC converts only Local-kind input, so Utc or
        /// Unspecified values are stored unchanged.
        /// </summary>
        private DateTime _executionTime;
        /// <summary>
        /// The ClientTimeZone getter maps a null or blank value to the machine's local zone id.
        /// </summary>
        private string _clientTimeZone;
        
		#region Constructors

		/// <summary>
		/// This constructor goes through the ClientTimeZone setter, so it raises notifications and
		/// records an undo action. The other constructors set the field directly.
		/// </summary>
		public TriggerScheduleOnce()
        {
            ClientTimeZone = TimeZoneInfo.Local.Id;
        }

        public TriggerScheduleOnce(DateTime executionTime) : base (0) 
		{
            // The zone must be set before ExecutionTime, because the setter converts using
            // ClientTimeZone.
            _clientTimeZone = TimeZoneInfo.Local.Id;
            ExecutionTime = executionTime;
        }

		public TriggerScheduleOnce(DateTime executionTime, int sleepInterval) : base (sleepInterval) 
		{
            _clientTimeZone = TimeZoneInfo.Local.Id;
            ExecutionTime = executionTime;
        }

		#endregion

		#region Properties

		public override string SubTypeName { get { return "Scheduled"; } }

        /// <summary>
        /// The getter converts the stored UTC value into ClientTimeZone. In the setter, Utc input
        /// is kept. Local input has its kind stripped and its wall-clock fields reinterpreted in
        /// ClientTimeZone rather than the machine's zone, which drops milliseconds. Unspecified
        /// input is interpreted in ClientTimeZone. Example: a zone at UTC+2 and 10:00 Unspecified
        /// give 08:00 UTC.
        /// </summary>
        public DateTime ExecutionTime
        {
            get
            {
                return TimeZoneInfo.ConvertTimeFromUtc(_executionTime, TZConvert.GetTimeZoneInfo(ClientTimeZone));
            }
            set
            {
                DateTime targetDateUTC;
                if (value.Kind == DateTimeKind.Utc)
                {
                    targetDateUTC = value;
                }
                else if (value.Kind == DateTimeKind.Local)
                {
                    targetDateUTC = TimeZoneInfo.ConvertTimeToUtc(new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Unspecified), TZConvert.GetTimeZoneInfo(ClientTimeZone));
                }
                else
                {
                    targetDateUTC = TimeZoneInfo.ConvertTimeToUtc(value, TZConvert.GetTimeZoneInfo(ClientTimeZone));
                }

                if (targetDateUTC != _executionTime)
                {
	                // The undo action holds the old and new UTC values and replays them through
	                // ExecutionTimeUTC, so undo bypasses zone conversion.
	                AddUndoRedoAction("scheduled date", (value) =>
	                {
	                    ExecutionTimeUTC = value;
	                }, _executionTime, targetDateUTC);

                    _executionTime = targetDateUTC;
                    RaisePropertyChanged(nameof(ExecutionTime));
                }
            }
        }
                
        [SerializorProperty("exTime", Order = 2)]
        public DateTime ExecutionTimeUTC 
        {
	        get
	        {
		        return _executionTime;
	        }

	        set
	        {
                DateTime targetDate = value;
                // Local values are converted to UTC except DateTime.MinValue. Both property names
                // are notified because ExecutionTime is derived from the same field.
                if (value > DateTime.MinValue && value.Kind == DateTimeKind.Local)
                {
                    targetDate = value.ToUniversalTime();
                }
                if (_executionTime != targetDate)
                {
                    AddUndoRedoAction("scheduled date", (value) =>
                    {
                        ExecutionTimeUTC = value;
                    }, _executionTime, targetDate);
                    _executionTime = targetDate;
                    RaisePropertyChanged(nameof(ExecutionTimeUTC));
                    RaisePropertyChanged(this, nameof(ExecutionTime), false);
                }
	        }
        }

        /// <summary>
        /// Carries a lower Order than exTime.
        /// </summary>
        [SerializorProperty("cTZ", Order = 1)]
	    public string ClientTimeZone
	    {
		    get
		    {
                if (string.IsNullOrWhiteSpace(_clientTimeZone))
                {
                    return TimeZoneInfo.Local.Id;
                }

		        return _clientTimeZone; 
	        }
		    set
		    {
                string targetTimezone = value;
                if (string.IsNullOrWhiteSpace(targetTimezone))
                {
                    targetTimezone = TimeZoneInfo.Local.Id;
                }

                if (_clientTimeZone != targetTimezone)
                {
                    // The undo entry is labelled with the workflow association's name and ID,
                    // which may be null when there is no association.
                    UndoRedoManager.AddAction(new InteractionUndoRedoProperty<string>(WorkflowAssociation?.Name, "timezone", (value) =>
                    {
                        ClientTimeZone = value;
                    }, _clientTimeZone, targetTimezone, WorkflowAssociation?.ID));

                    _clientTimeZone = targetTimezone;
                    RaisePropertyChanged(nameof(ClientTimeZone));
                    // The displayed ExecutionTime changes with the zone even though the stored UTC
                    // instant does not.
                    RaisePropertyChanged(this, nameof(ExecutionTime), false);
                }
		    }
	    }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the zone first, then the UTC time; an update that is not a TriggerScheduleOnce
        /// only gets the base handling.
        /// </summary>
        public override void UpdateTriggerCriteria(ITrigger triggerUpdate)
        {
            base.UpdateTriggerCriteria(triggerUpdate);

            var triggerScheduleOnceUpdate = triggerUpdate as TriggerScheduleOnce;
            if (triggerScheduleOnceUpdate == null)
                return;
            ClientTimeZone = triggerScheduleOnceUpdate.ClientTimeZone;
            ExecutionTimeUTC = triggerScheduleOnceUpdate.ExecutionTimeUTC;
        }

        /// <summary>
        /// A past execution time reports now, marking the trigger as due; this property never
        /// returns null.
        /// </summary>
        public override DateTime? NextScheduledTrigger
        {
            get
            {
                if (_executionTime < DateTime.UtcNow)
                    return DateTime.UtcNow;
                return _executionTime;
            }
        }

        /// <summary>
        /// In retry mode the retry interval wins. Otherwise it takes the whole seconds until
        /// execution. Zero or less falls back to the base interval. Over an hour subtracts 30
        /// minutes, for example 7200 becomes 5400. Over a minute subtracts 30 seconds, for example
        /// 120 becomes 90. A minute or less adds one, for example 45 becomes 46, so the wake-up
        /// lands just after the target.
        /// </summary>
        protected override int DefaultSleepInterval
        {
            get
            {
                if (IsInRetryMode)
                    return RetryInterval;

                // If we are close to the execution date, reduce the interval requested from the parent.
                TimeSpan interval = ExecutionTimeUTC.Subtract(DateTime.UtcNow);
                int duration = (int)interval.TotalSeconds;
                if (duration <= 0)
                {
                    duration = base.DefaultSleepInterval;
                }
                else if (duration > 3600)
                {
                    duration -= 1800; // Decrement interval by 30 mins, last 30 mins could be done in more than one loop
                }
                else if (duration > 60)
                {
                    duration -= 30; // Decrement interval by 30 seconds last 30 seconds could be done in more than one loop
                }
                else
                {
                    ++duration;
                }
                return duration;
            }
        }

        /// <summary>
        /// Fires as soon as the current UTC time reaches or passes the stored time.
        /// </summary>
        protected override bool CanExecute() { 
		    if (DateTime.UtcNow >= ExecutionTimeUTC) 
			    return true; 
		    return false; 
	    }
        
        public override bool CanExecuteInPollingMode()
        { 
	        return true; 
        }
        
        public override bool IsFiredOnce
        {
            get { return true; }
        }

        /// <summary>
        /// Always returns exactly one entry with Order 1. With no current schedule it uses
        /// NextScheduledTrigger, which is now when the time has passed; otherwise it echoes the
        /// given schedule.
        /// </summary>
        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(int numberOfSchedules, DateTime? currentSchedule)
        {
            if (currentSchedule == null)
            {
                return new List<TriggerPlannedSchedule>
                {
                    new TriggerPlannedSchedule
                    {
                        Order = 1,
                        ScheduledTimeUTC = NextScheduledTrigger!.Value
                    }
                };
            }
            else
            {
                return new List<TriggerPlannedSchedule>
                {
                    new TriggerPlannedSchedule
                    {
                        Order = 1,
                        ScheduledTimeUTC = currentSchedule.Value
                    }
                };
            }
        }

        /// <summary>
        /// Lists the stored time only while it is still in the future; once it has passed, the
        /// result is an empty list.
        /// </summary>
        public override List<TriggerPlannedSchedule> GetNextScheduleFireTimes(DateTime startdate, DateTime enddate, int maxrows)
        {
            var currentTime = DateTime.UtcNow;
            if(NextScheduledTrigger != null)
            {
                if (_executionTime > currentTime)
                {
                    return new List<TriggerPlannedSchedule>
                    {
                        new TriggerPlannedSchedule
                        {
                            Order = 1,
                            ScheduledTimeUTC = _executionTime
                        }
                    };
                }
            }
            return new List<TriggerPlannedSchedule>();
        }

        #endregion
    }
}
