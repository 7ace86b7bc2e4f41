/*
 * Holds four task scheduling settings as serializable properties: a scheduled flag, a polling
 * interval in seconds, and an hour and minute. Each property is tagged with a short key through
 * SerializorProperty. Every setter stores the value and raises a change notification only when the
 * value differs from the current one.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TaskManager
{
    public class TaskScheduleDetails : SerializorBase
    {
        #region Fields
        private bool              _IsScheduled;
        private int               _PollingIntervalSeconds;
        private int               _ScheduledHour;
        private int               _ScheduledMinute;
        #endregion

        #region Properties
        [SerializorProperty("isS")]
        public bool   IsScheduled
        {
            get
            {
                return(_IsScheduled);
            }
            set
            {
                // The comparison keeps repeated assignments of the same value from raising a
                // change notification.
                if (_IsScheduled != value)
                {
                    _IsScheduled = value;
                    RaisePropertyChanged("IsScheduled");
                }
            }
        }

        [SerializorProperty("pIS")]
        public int PollingIntervalSeconds
        {
            get
            {
                return(_PollingIntervalSeconds);
            }
            set
            {
                if (_PollingIntervalSeconds != value)
                {
                    _PollingIntervalSeconds = value;
                    RaisePropertyChanged("PollingIntervalSeconds");
                }
            }
        }

        /// <summary>
        /// There is no range check, so any int is stored, including negative values or hours above
        /// 23.
        /// </summary>
        [SerializorProperty("sH")]
        public int ScheduledHour
        {
            get
            {
                return(_ScheduledHour);
            }
            set
            {
                if (_ScheduledHour != value)
                {
                    _ScheduledHour = value;
                    RaisePropertyChanged("ScheduledHour");
                }
            }
        }

        /// <summary>
        /// Any int is accepted here too; nothing limits it to the range 0 to 59.
        /// </summary>
        [SerializorProperty("sM")]
        public int ScheduledMinute
        {
            get
            {
                return(_ScheduledMinute);
            }
            set
            {
                if (_ScheduledMinute != value)
                {
                    _ScheduledMinute = value;
                    RaisePropertyChanged("ScheduledMinute");
                }
            }
        }

        #endregion

        #region Construction


        #endregion

    }
}
