/*
 * Data contracts for listing published realtime contexts. An item pairs a stored file with its
 * publish record and reports publish status and asset count; paged search arguments and results
 * wrap lists of items.
 */
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    [DataContract]
    public class RealtimeContextItem
    {
        [DataMember]
        public PublishedObject? PublishedDetails
        { get; set; }

        [DataMember]
        public FileStorageItem? File
        { get; set; }

        [DataMember]
        public bool LastPublishFailed
        { get; set; }

        [DataMember]
        public string? LastPublishFailureMessage
        {get;set;}

        /// <summary>
        /// NotPublished when either part is missing. A file modified after the last publish gives
        /// PreviousVersionPublished; otherwise, including equal times, it gives
        /// CurrentVersionPublished.
        /// </summary>
        public RealtimeContextStatus PublishedStatus
        {
            get
            {
                if (this.PublishedDetails == null || this.File == null)
                {
                    return RealtimeContextStatus.NotPublished;
                }

                if (this.File.DateModified > this.PublishedDetails.LastPublished)
                {
                    return RealtimeContextStatus.PreviousVersionPublished;
                }

                return RealtimeContextStatus.CurrentVersionPublished;
            }
        }

        /// <summary>
        /// Counts descendant elements named p that carry an sA attribute in the file details; null
        /// when the file or its details are missing.
        /// </summary>
        public int? NumberOfSmartAssets
        {
            get
            {
                return this.File?.Details?.Descendants("p").Count(e => e.Attribute("sA") != null);
            }
        }
    }

    [DataContract]
    public class RealtimeContextSearchArgs
    {
        /// <summary>
        /// Searches default to page 1 with 20 entries per page.
        /// </summary>
        [DataMember]
        public int PageNumber
        { get; set; } = 1;

        [DataMember]
        public int PageSize
        { get; set; } = 20;

        [DataMember]
        public string SearchString
        { get; set; } = String.Empty;

        [DataMember]
        public Guid? PageToVersionControlID
        {get;set;}
    }

    [DataContract]
    public class RealtimeContextSearchResults
    {
        [DataMember]
        public List<RealtimeContextItem>? Contexts
        { get; set; }

        [DataMember]
        public int PageNumber
        { get; set; }

        [DataMember]
        public int NumberOfPages
        { get; set; }
    }
}
