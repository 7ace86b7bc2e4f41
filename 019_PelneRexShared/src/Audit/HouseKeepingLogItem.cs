/*
 * Serializable record of one housekeeping run: the log text, start time, optional completion time,
 * running flag and the housekeeper's name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class HouseKeepingLogItem
    {
        [DataMember]
        public string Log { get; set; }

        /// <summary>
        /// The data members are the private backing fields, not the properties, so serialization
        /// uses the field names.
        /// </summary>
        [DataMember]
        private DateTime _dateStarted;
        public DateTime DateStarted
        {
            get { return this._dateStarted; }
            set { this._dateStarted = value; }
        }

        [DataMember]
        private DateTime? _dateCompleted;
        public DateTime? DateCompleted
        {
            get { return this._dateCompleted; }
            set { this._dateCompleted = value; }
        }

        [DataMember]
        public bool IsRunning { get; set; }

        [DataMember]
        public string Housekeeper { get; set; }
    }
}
