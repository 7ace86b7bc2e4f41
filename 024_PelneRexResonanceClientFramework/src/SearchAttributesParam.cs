namespace PelneRex.Resonance.ClientFramework
{
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Shared;
    using PelneRex.Shared.Storage;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// Search request built by the UI. Every collection is created in the constructor, so
    /// GetSearchRequest can call ToList on them without null checks unless a caller later assigns
    /// null.
    /// </summary>
    public class SearchAttributesParam
    {
        public delegate void OnSearchCompleted(ObservableCollection<SearchResultItemViewModel> searchResults, int totalPages, int totalFiles);
        public delegate void OnSearchFailed(Exception ex);

        /// <summary>
        /// Create a search parameter block. 
        /// </summary>
        /// <param name="hostID">The host of the file storage to search against.</param>
        public SearchAttributesParam(Guid hostID)
        {
            this.HostID = hostID;

            // All the other constructors chain here first, so these collections and the Both
            // template filter are always set before their own bodies run.
            this.TypeFilters = new ObservableCollection<string>();
            this.FileMetaSearchCriteria = new ObservableCollection<SearchCriteria>();
            this.OrganizationNodeFilters = new ObservableCollection<OrganizationNodeSearchItem>();
            this.TemplateFilter = TemplateFilterEnum.NoFilter;
        }

        public SearchAttributesParam(Guid hostID, string searchText)
            : this(hostID)
        {
            this.SearchText = searchText;

            // These two collections were already created by the chained constructor, so this
            // replaces them with fresh empty ones and the result is the same.
            this.FileMetaSearchCriteria = new ObservableCollection<SearchCriteria>();
            this.OrganizationNodeFilters = new ObservableCollection<OrganizationNodeSearchItem>();
        }

        public SearchAttributesParam(Guid hostID, string searchText, string searchFilter)
            : this(hostID)
        {
            this.SearchText = searchText;

            // This discards the chained constructor's list and starts a new one holding only
            // searchFilter, so the filter list ends up with exactly one entry, even if that entry
            // is null.
            this.TypeFilters = new ObservableCollection<string>();
            this.TypeFilters.Add(searchFilter);
            this.FileMetaSearchCriteria = new ObservableCollection<SearchCriteria>();
            this.OrganizationNodeFilters = new ObservableCollection<OrganizationNodeSearchItem>();
        }

        public SearchAttributesParam(Guid hostID, string searchText, ObservableCollection<string> typeFilters)
            : this(hostID)
        {
            this.SearchText = searchText;
            // The caller's collection is kept as given, not copied, so later changes to it show up
            // in this request. Passing null makes GetSearchRequest throw.
            this.TypeFilters = typeFilters;

            this.FileMetaSearchCriteria = new ObservableCollection<SearchCriteria>();
            this.OrganizationNodeFilters = new ObservableCollection<OrganizationNodeSearchItem>();
        }

        public Guid HostID { get; private set; }

        /// <summary>
        /// Action to call when the search is complete.
        /// </summary>
        /// <remarks>Search Page only.</remarks>
        public OnSearchCompleted SearchCompleted { get; set; }

        /// <summary>
        /// Action to call when the search fails.
        /// </summary>
        /// <remarks>Search Page only.</remarks>
        public OnSearchFailed SearchFailed { get; set; }

        /// <summary>
        /// The text supplied by the user for the search.  This may represent metadata key/value pairs as well as free text.
        /// </summary>
        public string SearchText { get; set; }

        /// <summary>
        /// Comes from the facet filter search page.
        /// </summary>
        /// <remarks>Search Page only.</remarks>
        public string SearchString { get; set; }

        /// <summary>
        /// Comes from the facet filter search page.
        /// True if the search is a search of recent items only.
        /// </summary>
        /// <remarks>Search Page only.</remarks>
        public bool SearchRecentItems { get; set; }

        /// <summary>
        /// Comes from the facet filter search page.
        /// </summary>
        /// <remarks>Search Page only.</remarks>
        public Guid? FolderID { get; set; }

        /// <summary>
        /// Comes from the facet filter search page.
        /// True if the search should include all subfolders.
        /// </summary>
        /// <remarks>Search Page only.</remarks>
        public bool IncludeSubFolders { get; set; }

        /// <summary>
        /// The file type filters for the search.
        /// </summary>
        /// <remarks>Search Page only.</remarks>
        public ObservableCollection<string> TypeFilters { get; set; }

        /// <summary>
        /// Sub-type filter for the type search filter.  Used by the search page previous/next pagination, at present.
        /// </summary>
        public string SubTypeFilter { get; set; }

        /// <summary>
        /// The results of the search.
        /// </summary>
        /// <remarks>Search Page only.</remarks>
        public ObservableCollection<SearchResultItemViewModel> SearchResults { get; set; }

        /// <summary>
        /// The current page in a search, starting at zero.
        /// </summary>
        public int CurrentPage { get; set; }

        /// <summary>
        /// The total number of pages available with the supplied filter criteria.
        /// </summary>
        public int TotalPages { get; set; }

        /// <summary>
        /// The total number of files available with the supplied filter criteria.
        /// </summary>
        public int TotalNumberOfFiles { get; set; }

        /// <summary>
        /// True if the search should order the results by folder name.
        /// </summary>
        /// <remarks>Search Page only.</remarks>
        public bool OrderByFolderName { get; set; }

        /// <summary>
        /// If there was an error with the search, the exception is in this parameter.
        /// </summary>
        public Exception Error { get; set; }

        /// <summary>
        /// A non-relative search criteria for file metadata (file meta tags, last modified).
        /// </summary>
        /// <remarks>Attribute Pages only.</remarks>
        public ObservableCollection<SearchCriteria> FileMetaSearchCriteria { get; set; }

        /// <summary>
        /// A collection of organization node IDs, which are used to further refine the results based on folder definitions.
        /// The parent of these results is the folder ID, if not null.
        /// </summary>
        /// <remarks>Attribute Pages only - but not really.  Regular search page also uses this, if called by the data tree.</remarks>
        public ObservableCollection<OrganizationNodeSearchItem> OrganizationNodeFilters { get; set; }

        /// <summary>
        /// A count of the maximum number of results to return per page.
        /// </summary>
        /// <remarks>Attribute Pages only.</remarks>
        public int? PageSizeOverride { get; set; }

        /// <summary>
        /// Whether to search for templates only, files only, or both.
        /// </summary>
        public TemplateFilterEnum TemplateFilter { get; set; }

        /// <summary>
        /// Whether to search for items that matches with the meta key value pair or to search items that are linked to items that matches the meta key value pair.
        /// </summary>
        public SearchMode SearchMode { get; set; }

        /// <summary>
        /// Obtain the search result request from this search request used by the UI.
        /// </summary>
        /// <returns></returns>
        public SearchRequest GetSearchRequest()
        {
            // This snapshots the collections with ToList, so edits made to this object after the
            // call do not reach the request. Result order is always alphabetical by file name.
            // SearchText, FolderID, IncludeSubFolders, SearchRecentItems and OrderByFolderName are
            // not copied into the request.
            var additionalSearchRequest = new SearchRequest()
            {
                CurrentPage = this.CurrentPage,
                FileMetaSearchCriteria = this.FileMetaSearchCriteria.ToList(),
                ResultsOrder = SearchOrderBy.FileNameAlphabetical,
                OrganizationNodeFilters = this.OrganizationNodeFilters.ToList(),
                PageSizeOverride = this.PageSizeOverride,
                SearchString = this.SearchString,
                TypeFilters = this.TypeFilters.ToList(),
                TemplateFilter = this.TemplateFilter,
                SearchMode = this.SearchMode,
            };

            // A single sub-type is sent as a one-item list. When it is null or empty,
            // SubTypeFilters is left unset rather than set to an empty list.
            if (!string.IsNullOrEmpty(this.SubTypeFilter))
            {
                additionalSearchRequest.SubTypeFilters = new List<string> { this.SubTypeFilter };
            }

            return additionalSearchRequest;
        }
    }
}
