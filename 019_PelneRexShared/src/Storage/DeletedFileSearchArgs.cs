/*
 * Serializable criteria for searching deleted files: type filters, optional UTC bounds on the
 * deletion date, paging and sort order. Paging defaults to page 1 with 100 items per page when the
 * object is constructed normally.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    using PelneRex.Shared.DataModels.Client;

    [DataContract]
    public class DeletedFileSearchArgs
    {
        [DataMember]
        public List<string> TypeFilters { get; set; }

        /// <summary>
        /// The explicit Name matches the property name, which fixes the wire name even if the
        /// property is renamed.
        /// </summary>
        [DataMember(Name = "DateDeletedUTC_Min")]
        public DateTime? DateDeletedUTC_Min { get; set; }

        [DataMember(Name = "DateDeletedUTC_Max")]
        public DateTime? DateDeletedUTC_Max { get; set; }

        [DataMember]
        public bool EnablePaging { get; set; }

        [DataMember]
        public int PageSize { get; set; } = 100;

        [DataMember]
        public int PageNumber { get; set; } = 1;

        [DataMember]
        public DeletedFilesSortOrder SortOrder { get; set; }
    }
}
