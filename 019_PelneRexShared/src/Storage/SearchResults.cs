/*
 * Data contract holding one page of storage search results together with the page size, page
 * count, total file count, current page and whether the page count is accurate.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Serialization;
using SkiaSharp;
using Microsoft.Extensions.Options;
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// The class that contains all the information returned from a search
    /// </summary>
    [DataContract]
    public class SearchResults
    {
        public SearchResults()
        {
            Results = new ObservableCollection<FileStorageItem>();
        }

        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public int NumberOfPages { get; set; }
        [DataMember]
        public int TotalNumberOfFiles { get; set; }
        [DataMember]
        public int CurrentPage { get; set; }
        [DataMember]
        public bool IsNumberOfPagesAccurate { get; set; }
        /// <summary>
        /// True only when NumberOfPages is exactly 1, so zero pages gives false; it has no
        /// DataMember and is recomputed from the serialized page count.
        /// </summary>
        public bool IsCompleteResultSet {
            get { return NumberOfPages == 1; }
        }
        [DataMember]
        public ObservableCollection<FileStorageItem> Results { get; set; }
    }
}
