/*
 * Serializable view of one diagnostics history row, built by MapFromData. A null row maps to an
 * empty record with Guid.Empty, empty strings, false flags and null times instead of null, so
 * callers can test ID or the flags. HasFile and EffectiveEnd are computed from the stored fields.
 */
using PelneRex.Shared.DataModels.Cluster;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Diagnostics
{
    [DataContract]
    public class DiagnosticsHistoryRecord
    {
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool IsLatest { get; set; }

        [DataMember]
        public long DurationInSeconds { get; set; }

        [DataMember]
        public DateTime? Start { get; set; }

        [DataMember]
        public DateTime? End { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string ComputerName { get; set; }
        
        [DataMember]
        public string DataFile { get; set; }
        
        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// True once DataFile is non-empty; the packaging task sets DataFile to the zip's name.
        /// </summary>
        [DataMember]
        public bool HasFile
        {
            get
            {
                return !string.IsNullOrEmpty(this.DataFile);
            }
        }
        /// <summary>
        /// Returns End when it is set, otherwise Start plus the duration, and null only when both
        /// are null. For example, Start 10:00:00 with DurationInSeconds 600 and no End gives
        /// 10:10:00.
        /// </summary>
        [DataMember]
        public DateTime? EffectiveEnd
        {
            get
            {
                if (End != null) return this.End;
                if (Start == null) return null;
                return this.Start.Value.AddSeconds(DurationInSeconds);
            }
        }

        /// <summary>
        /// Copies the data row field by field, with the row's UserName stored as Username.
        /// </summary>
        public static DiagnosticsHistoryRecord MapFromData(DiagnosticsHistory dataItem)
        {
            var item = new DiagnosticsHistoryRecord();
            if (dataItem != null)
            {
                item.ID = dataItem.ID;
                item.IsActive = dataItem.IsActive;
                item.IsLatest = dataItem.IsLatest;
                item.Start = dataItem.Start;
                item.End = dataItem.End;
                item.Username = dataItem.UserName;
                item.ComputerName = dataItem.ComputerName;
                item.DurationInSeconds = dataItem.DurationInSeconds;
                item.DataFile = dataItem.DataFile;
                item.IsDeleted = dataItem.IsDeleted;
            }
            else
            {
                item.ID = Guid.Empty;
                item.IsActive = false;
                item.IsLatest = false;
                item.Start = null;
                item.End = null;
                item.Username = string.Empty;
                item.ComputerName = string.Empty;
                item.DurationInSeconds = 0;
                item.DataFile = string.Empty;
                item.IsDeleted = false;
            }
            return item;
        }
    }
}
