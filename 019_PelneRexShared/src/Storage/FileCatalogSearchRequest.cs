/*
 * Data contract request for a catalog search in one database, optionally narrowed by schema, table
 * and column, matching a search string by search type, one page at a time.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    [DataContract]
    public class FileCatalogSearchRequest
    {
        [DataMember]
        public Guid DatabaseID { get; set; }

        [DataMember]
        public string Schema { get; set; }

        [DataMember]
        public string TableName { get; set; }

        [DataMember]
        public string ColumnName { get; set; }

        [DataMember]
        public FileCatalogSearchType SearchType { get; set; }

        [DataMember]
        public string SearchString { get; set; }

        [DataMember]
        public int PageSize { get; set; } = 100;

        /// <summary>
        /// Paging starts from page 1 unless the caller changes it.
        /// </summary>
        [DataMember]
        public int CurrentPage { get; set; } = 1;
    }
}
