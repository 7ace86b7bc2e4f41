/*
 * Describes the stored values behind one attribute: the schema and table that hold them, their
 * refresh and lock state, the database they belong to, and a list of related File records.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace PelneRex.Shared.DataModels.Client
{
    public class AttributeValues
    {
        public Guid AttributeID { get; set; }
        public string TableSchema { get; set; }
        public string TableName { get; set; }
        public string ValueDetails { get; set; }
        public bool PendingRefresh { get; set; }
        public bool IsFullList { get; set; }
        public bool IsLocked { get; set; }
        /// <summary>
        /// Nullable beside IsLocked, so an entry can have no lock time recorded.
        /// </summary>
        public DateTime? LockTimestamp { get; set; }
        public DateTime? LastRefresh { get; set; }
        public Guid DatabaseID { get; set; }

        public List< File> Files { get; set; }
    }
}
