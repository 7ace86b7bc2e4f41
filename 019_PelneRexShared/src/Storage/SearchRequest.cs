/*
 * Data contract bundle of everything a storage search needs: type, subtype, file metadata and
 * organization node filters, a search string, result ordering, template filter, search mode and
 * paging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// The search request class contains everything is needed to perform a search for a storage items
    /// </summary>
    [DataContract]
    public class SearchRequest
    {
        /// <summary>
        /// Starts every filter list and the search string empty rather than null, so callers can
        /// add filters directly; ordering defaults to type then name and template filtering is off.
        /// </summary>
        public SearchRequest()
        {
            TypeFilters = new List<string>();
            SubTypeFilters = new List<string>();
            FileMetaSearchCriteria = new List<SearchCriteria>();
            OrganizationNodeFilters = new List<OrganizationNodeSearchItem>();
            SearchString = "";
            ResultsOrder = SearchOrderBy.TypeAndName;
            TemplateFilter = TemplateFilterEnum.NoFilter;
        }

        [DataMember]
        public List<string> TypeFilters { get; set; }
        [DataMember]
        public List<string> SubTypeFilters { get; set; }
        [DataMember]
        public string SearchString { get; set; }
        /// <summary>
        /// Not set by the constructor, so it stays 0 until a caller picks a page.
        /// </summary>
        [DataMember]
        public int CurrentPage { get; set; }
        [DataMember]
        public int? PageSizeOverride { get; set; }
        [DataMember]
        public SearchOrderBy ResultsOrder { get; set; }
        [DataMember]
        public List<SearchCriteria> FileMetaSearchCriteria { get; set; }
        [DataMember]
        public List<OrganizationNodeSearchItem> OrganizationNodeFilters { get; set; }
        [DataMember]
        public IStorageItem ExternalContentFolder { get; set; }
        [DataMember]
        public TemplateFilterEnum TemplateFilter { get; set; }
        [DataMember]
        public SearchMode SearchMode { get; set; }
        [DataMember]
        public bool RequireAccurateNumberOfPages { get; set; }
    }
}
