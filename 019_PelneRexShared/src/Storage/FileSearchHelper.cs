/*
 * Runs file searches against the storage database and returns one page of matches as a
 * SearchResults object. The public entry points that take a connection string create a
 * StorageDataContext. The overloads that take a context do the work: they call the context's
 * op_Files_ methods or build a LINQ query over Files. Each search enumerates every matching row to
 * count it, and only rows inside the requested page window become FileStorageItem objects. The
 * general search first splits the search string into prefixed keywords, then picks one of four
 * query paths. All methods here log any exception under the label "Business Error" and rethrow it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Logging;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using File = PelneRex.Shared.DataModels.Client.File;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// Static and stateless. Each method creates or receives its own StorageDataContext, so calls
    /// share no state apart from objects the caller passes in, such as the request.
    /// </summary>
    public static class FileSearchHelper
    {
        /// <summary>
        /// Builds a context from the connection string alone, with no user name, unlike the
        /// constructor used by PerformSearch and PerformContentSearch.
        /// </summary>
        private static StorageDataContext GetDataContext(string connection)
        {
            return new StorageDataContext(connection);
        }

        /// <summary>
        /// Performs search against CatalogSearch stored procedure
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="searchRequest"></param>
        /// <returns></returns>
        public static SearchResults SearchOnCatalog(string connection, FileCatalogSearchRequest searchRequest, string userName)
        {
            try
            {
                ObservableCollection<FileStorageItem> searchResults = new ObservableCollection<FileStorageItem>();

                var storageContext = new StorageDataContext(connection);

                // The result is only read by the foreach further down, after the PageSize default
                // has been applied to the request.
                var dbSearchResult = storageContext.op_Files_CatalogSearch(searchRequest);

                // A PageSize of 0 becomes 100 before it is used as a divisor in the page window
                // and page count. The default is written back into the caller's request object.
                if (searchRequest.PageSize == 0)
                {
                    searchRequest.PageSize = 100;
                }

                //build output object
                SearchResults results = new SearchResults()
                {
                    CurrentPage = searchRequest.CurrentPage,
                    NumberOfPages = searchRequest.CurrentPage,
                    PageSize = searchRequest.PageSize,
                    Results = searchResults
                };

                //build output collection based upon input results
                int counter = 0;
                // Every row is enumerated so that counter ends at the total row count; only rows
                // inside the page window are converted.
                foreach (var dbitem in dbSearchResult)
                {
                    // counter is 1-based. With CurrentPage 2 and PageSize 100, rows 101 to 200
                    // pass the window test; a CurrentPage of 0 or less selects no rows.
                    counter++;
                    //check if this record within the page selected
                    if ((counter > (searchRequest.CurrentPage - 1) * searchRequest.PageSize) && counter <= (searchRequest.CurrentPage * searchRequest.PageSize))
                    {
                        //create storage file and merge with attribute file details on return

                        var theFileFromDb = new File
                        {
                            ID = dbitem.ID,
                            FolderID = dbitem.FolderID,
                            Name = dbitem.Name,
                            Description = dbitem.Description,
                            Type = dbitem.Type,
                            DateCreated = dbitem.DateCreated,
                            DateModified = dbitem.DateModified,
                            ModifiedBy = dbitem.ModifiedBy,
                            VersionMinor = dbitem.VersionMinor,
                            VersionControlID = dbitem.VersionControlID,
                            CurrentModifier = dbitem.CurrentModifier,
                            IsDeleted = dbitem.IsDeleted,
                            IsLatest = dbitem.IsLatest,
                            IsCheckedOut = dbitem.IsCheckedOut,
                            IsEditRow = dbitem.IsEditRow,
                            SubType = dbitem.SubType,
                            WikiPageID = dbitem.WikiPageID,
                            ExternalURL = dbitem.ExternalURL,
                            FileMeta = dbitem.FileMeta,
                            ApprovalState = dbitem.ApprovalState,
                            ApprovalDetails = dbitem.ApprovalDetails,
                            Comment = dbitem.Comment,
                            Thumbnail = dbitem.Thumbnail,
                        };

                        // The row is first rebuilt as a File entity so that the context's generic
                        // GetFileItem can produce a CatalogSearchFileItem. The catalog-only
                        // columns (schema, table, column, usage) are copied onto it afterwards
                        // because File carries none of them.
                        CatalogSearchFileItem fileItem = storageContext.GetFileItem<CatalogSearchFileItem>(theFileFromDb,
                            true, true, false, false, false, false, true);

                        // Only SelectionType values 0, 1 and 2 are cast to FileCatalogSearchType;
                        // any other value leaves CatalogFileType at its default.
                        if (dbitem.SelectionType >= 0 && dbitem.SelectionType <= 2)
                        {
                            fileItem.CatalogFileType = (FileCatalogSearchType)dbitem.SelectionType;
                        }

                        fileItem.Schema = dbitem.Schema;
                        fileItem.TableName = dbitem.TableName;
                        fileItem.ColumnName = dbitem.ColumnName;
                        fileItem.InUseCount = dbitem.InUseCount;
                        fileItem.LastUsedUTC = dbitem.LastUsed;

                        // When GetFileItem set no parent folder, a minimal one is built from the
                        // row's FolderID and the file's FullPath. A file with an empty FullPath
                        // keeps a null ParentFolder.
                        if (fileItem.ParentFolder == null)
                        {
                            //just copy from other details
                            if (!string.IsNullOrEmpty(fileItem.FullPath))
                            {
                                var fullPathFolder = fileItem.FullPath;
                                // Strips the file name from the end of the path: FullPath
                                // "Root\Reports\Sales" with Name "Sales" becomes "Root\Reports\".
                                if (fullPathFolder.EndsWith(fileItem.Name))
                                {
                                    fullPathFolder = fullPathFolder.Remove(fullPathFolder.Length - fileItem.Name.Length);
                                }
                                // TrimEnd removes every trailing backslash, not just one, so
                                // "Root\Reports\" becomes "Root\Reports".
                                if (fullPathFolder.EndsWith('\\'))
                                {
                                    fullPathFolder = fullPathFolder.TrimEnd('\\');
                                }
                                fileItem.ParentFolder = new FolderStorageItem()
                                {
                                    ID = dbitem.FolderID,
                                    FullPath = fullPathFolder
                                };
                            }
                        }

                        searchResults.Add(fileItem);
                    }

                }

                // Decimal division keeps the fraction for Math.Ceiling: 250 rows with PageSize 100
                // give ceil(2.5) = 3 pages, where integer division would give 2.
                results.NumberOfPages = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(counter)/searchRequest.PageSize));

                return results;
            }
            catch (Exception ex)
            {
                // throw with no operand rethrows the original exception with its stack trace after
                // it has been logged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method calls the stored procedure for text search
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="searchString"></param>
        /// <param name="currentPage"></param>
        /// <param name="maxPaging"></param>
        /// <returns></returns>
        public static SearchResults SearchWiki(string connection, string searchString, string userName, int currentPage, int maxPaging)
        {
            try
            {
                ObservableCollection<FileStorageItem> searchResults = new ObservableCollection<FileStorageItem>();

                // The using block disposes the context on return, so every row is read and
                // converted inside it.
                using (StorageDataContext storageContext = new StorageDataContext(connection))
                {
                    var result = storageContext.op_Files_WikiSearch(searchString, userName);

                    // Stays 1 when maxPaging is not positive, because the division below is
                    // skipped.
                    int numberOfPages = 1;
                    int totalNumberOfRecords = 0;
                    // Pages are 1-based; 0 or a negative page is treated as page 1, and the
                    // clamped value is the one returned.
                    if (currentPage < 1)
                    {
                        currentPage = 1;
                    }
                    // With maxPaging 20 and currentPage 3, the first included row is 41, and the
                    // test below keeps rows 41 to 60.
                    int startRowToInclude = (maxPaging * (currentPage - 1)) + 1;

                    foreach (var item in result)
                    {
                        // Counts every row, including those outside the page, so the page count
                        // covers the whole result set.
                        totalNumberOfRecords++;
                        if (totalNumberOfRecords >= startRowToInclude && totalNumberOfRecords < startRowToInclude + maxPaging)
                        {
                            var r = storageContext.GetFileItem(item);
                            searchResults.Add(r);
                        }
                    }

                    // Guards the division: with maxPaging 0 the window test accepts no rows and
                    // the page count stays 1.
                    if (maxPaging > 0)
                    {
                        numberOfPages = (int)Math.Ceiling((decimal)totalNumberOfRecords / maxPaging);
                    }
                    var results = new SearchResults()
                    {
                        CurrentPage = currentPage,
                        NumberOfPages = numberOfPages,
                        PageSize = maxPaging,
                        Results = searchResults
                    };
                    return results;                    
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method calls the stored procedure for text search
        /// </summary>
        /// <param name="databaseConnection"></param>
        /// <param name="request"></param>
        /// <param name="maxPaging"></param>
        /// <returns></returns>
        public static SearchResults PerformSearch(string databaseConnection, SearchRequest request, int maxPaging, string userName, IMetadataLoader? metadataLoader = null)
        {
            try
            {
                // The context is created with the user name, which the inner overload uses for
                // permission-filtered queries and access levels.
                using (StorageDataContext storageContext = new StorageDataContext(databaseConnection, userName))
                {
                    // The inner overload reads all rows and returns a fully built SearchResults
                    // before the using block disposes the context. An exception from it is logged
                    // there and logged again here before being rethrown.
                    return FileSearchHelper.PerformSearch(storageContext, request, maxPaging, userName, metadataLoader);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method calls the stored procedure for text search
        /// </summary>
        /// <param name="databaseConnection"></param>
        /// <param name="request"></param>
        /// <param name="maxPaging"></param>
        /// <returns></returns>
        public static SearchResults PerformContentSearch(string databaseConnection, SearchRequest request, int maxPaging, string userName)
        {
            try
            {
                // The context is built with the user name, as for PerformSearch, and disposed once
                // the inner overload returns its finished results.
                using (StorageDataContext storageContext = new StorageDataContext(databaseConnection, userName))
                {
                    // The inner overload builds its results completely while this context is still
                    // open.
                    return FileSearchHelper.PerformContentSearch(storageContext, request, maxPaging, userName);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method calls the stored procedure for text search
        /// </summary>
        /// <param name="dbStorage"></param>
        /// <param name="request"></param>
        /// <param name="maxPaging"></param>
        /// <returns></returns>
        public static SearchResults PerformSearch(StorageDataContext dbStorage, SearchRequest request, int maxPaging, string userName, IMetadataLoader? metadataLoader = null)
        {
            try
            {
                ObservableCollection<FileStorageItem> searchResults = new ObservableCollection<FileStorageItem>();

                // collect some paging data
                int totalNumberOfRecords = 0;
                // Pages are 1-based; a value below 1 is treated as page 1.
                int currentPage = request.CurrentPage;
                if (currentPage < 1)
                {
                    currentPage = 1;
                }

                // The request's override replaces maxPaging only when it is positive; an override
                // of 0 or less leaves the caller's value in place.
                if (request.PageSizeOverride.HasValue)
                {
                    if (request.PageSizeOverride.Value > 0)
                    {
                        maxPaging = request.PageSizeOverride.Value;
                    }
                }

                // With maxPaging 25 and page 2, startRowToInclude is 26, and rows 26 to 50 of the
                // filtered sequence form the page.
                int startRowToInclude = (maxPaging * (currentPage - 1)) + 1;

                int numberOfPages = 1;

                // Turns the organization node filters into an XML string, or null when the list is
                // empty. Later this decides whether the LINQ path can be used.
                string theSearchString = GetOrganizationNodeSearchString(request.OrganizationNodeFilters);

                //extract search keywords
                List<string> keywords = new List<string>();
                // SearchString must not be null here, because ToCharArray is called on it
                // directly.
                char[] chars = request.SearchString.ToCharArray();
                StringBuilder currWord = new StringBuilder(64);

                // Splits the string on spaces that are outside braces, and drops the brace
                // characters themselves. For example, "meta:{Region = North} report" yields
                // "meta:Region = North" and "report". Braces are only counted: a stray '}' makes
                // the count negative, so later spaces no longer split words.
                int braces = 0;

                foreach (char c in chars)
                {
                    if (c == '{')
                    {
                        braces++;
                    }
                    else if (c == '}')
                    {
                        braces--;
                    }
                    else if (c == ' ' && braces == 0)
                    {
                        if (currWord.Length > 0)
                        {
                            keywords.Add(currWord.ToString());
                            currWord = new StringBuilder(64);
                        }
                    }
                    else
                    {
                        currWord.Append(c);
                    }
                }

                if (currWord.Length > 0)
                {
                    keywords.Add(currWord.ToString());
                }

                // extract SQL
                string freeText = String.Empty;
                Guid? folderID = null;
                var folderName = String.Empty;
                var searchFolderTree = false;
                var searchSubFolders = false;
                var tagFilter = string.Empty;
                var hasTagOrMetaSearch = false;
                
                // For each prefix, a later keyword overwrites an earlier one of the same kind. A
                // keyword with no known prefix becomes freeText, so only the last plain word is
                // kept here.
                foreach (string keyword in keywords)
                {
                    // Prefix matching ignores case. The prefix is then removed from a lowercased
                    // copy, and a value that does not parse as a GUID is ignored.
                    if (keyword.StartsWith("folderid:", StringComparison.InvariantCultureIgnoreCase))
                    {
                        var searchFolderIDString = keyword.ToLower().Replace("folderid:", "");
                        if (Guid.TryParse(searchFolderIDString, out var searchFolderID))
                            folderID = searchFolderID;
                    }
                    else if (keyword.StartsWith("folderid*:", StringComparison.InvariantCultureIgnoreCase))
                    {
                        var searchFolderIDString = keyword.ToLower().Replace("folderid*:", "");
                        if (Guid.TryParse(searchFolderIDString, out var searchFolderID))
                            folderID = searchFolderID;
                        // Set even when the GUID fails to parse, but every later use checks
                        // folderID.HasValue first.
                        searchFolderTree = true;
                    }
                    else if (keyword.StartsWith("foldername:", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The folder name is lowercased, and this lowercased value is what the
                        // LINQ path compares against Folder.Name.
                        var name = keyword.ToLower().Replace("foldername:", "");
                        folderName = name;
                    }
                    else if (keyword.StartsWith("tagname:", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Ignored without a metadata loader, or when nothing follows the
                        // 8-character prefix. The tag value keeps its original case, because
                        // Substring is taken from the original keyword.
                        if (metadataLoader != null && keyword.Length > 8)
                        {
                            var tagValue = keyword.Substring(8);
                            tagFilter = dbStorage.Context.OpsDatabaseContextHelper.GetFileMetaAllAttributeSearchString(tagValue);
                            hasTagOrMetaSearch = true;
                        }
                    }
                    else if (keyword.StartsWith("meta:", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Like tagname:, this needs a metadata loader and at least one character
                        // after the 5-character "meta:" prefix.
                        if (metadataLoader != null && keyword.Length > 5)
                        {
                            // break up the meta search filter
                            var searchFilter = keyword.Substring(5);
                            var searchCriteria = new SearchCriteria();

                            var split = new char[] { '=', '<', '>', '!', '~' };
                            // separatorIndex > 0 requires a non-empty field name before the first
                            // operator character, and the length check requires at least one
                            // character after it.
                            var separatorIndex = searchFilter.IndexOfAny(split);
                            if (separatorIndex > 0 && searchFilter.Length > (separatorIndex + 1))
                            {
                                var name = searchFilter.Substring(0, separatorIndex).Trim();
                                var value = searchFilter.Substring(separatorIndex + 1).Trim();

                                string splitOperator = searchFilter[separatorIndex].ToString();
                                // A value that starts with another operator character makes the
                                // operator two characters long. Trace "Region>=5": the separator
                                // is at index 6, value is "=5", so the operator becomes ">=" and
                                // the value becomes "5".
                                if (value.IndexOfAny(split) == 0)
                                {
                                    splitOperator = searchFilter.Substring(separatorIndex, 2);
                                    value = String.Empty;
                                    if (searchFilter.Length > (separatorIndex + 2))
                                    {
                                        value = searchFilter.Substring(separatorIndex + 2).Trim();
                                    }
                                }

                                // figure out the operator
                                bool supportedOperator = true;
                                // Two-character combinations not listed here, such as "=>" or
                                // "<<", leave supportedOperator false. The keyword is then dropped
                                // entirely.
                                switch (splitOperator)
                                {
                                    case "==":
                                    case "=":
                                        searchCriteria.Operator = ExpressionOperator.EqualTo;
                                        break;
                                    case "!=":
                                    case "<>":
                                        searchCriteria.Operator = ExpressionOperator.NotEqualTo;
                                        break;
                                    case ">":
                                        searchCriteria.Operator = ExpressionOperator.MoreThan;
                                        break;
                                    case ">=":
                                        searchCriteria.Operator = ExpressionOperator.MoreThanOrEqualTo;
                                        break;
                                    case "<":
                                        searchCriteria.Operator = ExpressionOperator.LessThan;
                                        break;
                                    case "<=":
                                        searchCriteria.Operator = ExpressionOperator.LessThanOrEqualTo;
                                        break;
                                    case "~":
                                        searchCriteria.Operator = ExpressionOperator.Contains;
                                        break;
                                    default:
                                        supportedOperator = false;
                                        break;
                                }

                                // A meta keyword with an unsupported operator, a blank name or a
                                // blank value is discarded silently; it does not fall back to free
                                // text.
                                if (supportedOperator && !String.IsNullOrWhiteSpace(name) && !String.IsNullOrWhiteSpace(value))
                                {
                                    // A name the loader does not recognise still produces
                                    // criteria, using a string field named exactly as typed.
                                    searchCriteria.Field = metadataLoader.GetSearchField(name);
                                    searchCriteria.Field ??= new SearchField
                                    {
                                        FieldDataType = FieldDataType.String,
                                        FieldName = name,
                                        Name = name
                                    };
                                    // Surrounding double quotes are stripped, so meta:Name="North"
                                    // searches for North.
                                    value = value.Trim('"');
                                    searchCriteria.Value = value;
                                    // The criteria are appended to the caller's request object, so
                                    // reusing the same request for another search adds them again.
                                    request.FileMetaSearchCriteria.Add(searchCriteria);

                                    hasTagOrMetaSearch = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        freeText = keyword;
                    }
                }

                // With no folder, folder name, tag or meta keyword, the whole search string is
                // used as free text. "annual report" searches for "annual report", not just the
                // last word "report". TrimStart and TrimEnd remove all leading '{' and trailing
                // '}' characters.
                if (!folderID.HasValue && String.IsNullOrEmpty(folderName) && !hasTagOrMetaSearch)
                {
                    // Use what they have typed as fallback search within an in query
                    freeText = request.SearchString.TrimStart('{').TrimEnd('}');
                }

                // A lone "*" means "all files": free text is cleared so that, without other
                // filters, the plain LINQ path is taken.
                var getAllFilesWhereClause = freeText.Trim() == "*";

                if (getAllFilesWhereClause)
                {
                    freeText = String.Empty;
                }

                // add the meta search filters
                if (string.IsNullOrWhiteSpace(tagFilter))
                {
                    tagFilter = dbStorage.Context.OpsDatabaseContextHelper.GetFileMetaSearchString(request.FileMetaSearchCriteria);
                }
                else
                {
                    var otherFilter = dbStorage.Context.OpsDatabaseContextHelper.GetFileMetaSearchString(request.FileMetaSearchCriteria);
                    if (!string.IsNullOrWhiteSpace(otherFilter))
                    {
                        tagFilter += " AND " + otherFilter;
                    }
                }

                // Empty filter strings are turned into null before they are passed to the op_
                // search methods.
                if (string.IsNullOrEmpty(tagFilter))
                {
                    tagFilter = null;
                }
                if (string.IsNullOrEmpty(theSearchString))
                {
                    theSearchString = null;
                }
                
                // Builds a quoted, comma-separated list with single quotes doubled: "Asset" and
                // "O'Brien" give 'Asset','O''Brien'. Blank type names are skipped.
                var types = string.Join(',', request.TypeFilters.Where(t => !String.IsNullOrWhiteSpace(t)).Select(t => "'" + t.Replace("'", "''") + "'"));
                // Unlike types, blank sub-types are kept: a null sub-type becomes the empty
                // literal ''.
                var subTypes = string.Join(',', request.SubTypeFilters.Select(t => "'" + (t ?? string.Empty).Replace("'", "''") + "'"));
                IQueryable<SearchFile> results = null;

                // The four conditions cover every combination of free text, tag filter and
                // organization node string, and freeText is never null, so results is always
                // assigned. This first path handles searches with none of the three, including "*"
                // and folder-only searches.
                if (String.IsNullOrEmpty(freeText) && String.IsNullOrEmpty(tagFilter) && String.IsNullOrEmpty(theSearchString))
                {
                    // Only the latest, non-deleted versions of files are returned, and only when
                    // they sit in a folder that exists and is not deleted.
                    var query = dbStorage.Files.Include(f => f.Folder)
                        .Where(storageFile => storageFile.Folder != null)
                        .Where(storageFile => storageFile.IsLatest && !storageFile.IsDeleted && !storageFile.Folder.IsDeleted);

                    // A single filter value uses an equality test, and several values use a
                    // Contains test over the request's list.
                    if (request.TypeFilters.Count == 1)
                    {
                        query = query.Where(storageFile => storageFile.Type == request.TypeFilters[0]);
                    }
                    else if (request.TypeFilters.Count > 1)
                    {
                        query = query.Where(storageFile => request.TypeFilters.Contains(storageFile.Type));
                    }

                    if (request.SubTypeFilters.Count == 1)
                    {
                        query = query.Where(storageFile => storageFile.SubType == request.SubTypeFilters[0]);
                    }
                    else if (request.SubTypeFilters.Count > 1)
                    {
                        query = query.Where(storageFile => request.SubTypeFilters.Contains(storageFile.SubType));
                    }

                    // A folder ID takes precedence over a folder name. With neither, files in the
                    // hidden folder are excluded.
                    if (folderID != null)
                    {
                        if (!searchFolderTree)
                        {
                            query = query.Where(storageFile => storageFile.FolderID == folderID.Value);
                        }
                        else
                        {
                            // "folderid*:" searches use the list of subfolder IDs from the
                            // context; a plain "folderid:" matches only the folder itself.
                            var subFolderIDs = dbStorage.op_Folders_SelectSubFolderTable(folderID.Value, userName);
                            query = query.Where(storageFile => subFolderIDs.Contains(storageFile.FolderID));
                        }
                    }
                    else if (!String.IsNullOrEmpty(folderName))
                    {
                        query = query.Where(storageFile => storageFile.Folder.Name == folderName);
                    }
                    else
                    {
                        query = query.Where(storageFile => storageFile.FolderID != CollectionPersistence.HiddenFolderID);
                    }

                    if (request.TemplateFilter == TemplateFilterEnum.TemplatesOnly)
                    {
                        query = query.Where(storageFile => storageFile.IsTemplate);
                    }
                    else if (request.TemplateFilter == TemplateFilterEnum.NonTemplatesOnly)
                    {
                        query = query.Where(storageFile => storageFile.IsTemplate == false);
                    }

                    // Type and Name act as tie-breakers in most orderings. Any unlisted ordering
                    // value falls back to Type then Name.
                    switch (request.ResultsOrder)
                    {
                        case SearchOrderBy.FolderName:
                            query = query.OrderBy(storageFile => storageFile.Folder.Name)
                                .ThenBy(storageFile => storageFile.Type)
                                .ThenBy(storageFile => storageFile.Name);
                            break;
                        case SearchOrderBy.DateModified:
                            query = query.OrderByDescending(storageFile => storageFile.DateModified)
                                .ThenBy(storageFile => storageFile.Type)
                                .ThenBy(storageFile => storageFile.Name);
                            break;
                        case SearchOrderBy.DateCreated:
                            query = query.OrderByDescending(storageFile => storageFile.DateCreated)
                                .ThenBy(storageFile => storageFile.Type)
                                .ThenBy(storageFile => storageFile.Name);
                            break;
                        case SearchOrderBy.FileNameAlphabetical:
                            query = query.OrderBy(storageFile => storageFile.Name);
                            break;
                        default:
                            query = query.OrderBy(storageFile => storageFile.Type)
                                .ThenBy(storageFile => storageFile.Name);
                            break;
                    }

                    // Projects to SearchFile so that GetStorageItem can work the same way for
                    // every path. AccessLevel is a fixed level for contexts with full control.
                    // Otherwise it is the highest Access among the folder permissions whose
                    // GroupID is in the context's user group IDs.
                    results = query.Select(f => new SearchFile
                    {
                        Comment = f.Comment,
                        CreatedBy = f.CreatedBy,
                        DateCreated = f.DateCreated,
                        DateModified = f.DateModified,
                        Description = f.Description,
                        ExternalURL = f.ExternalURL,
                        FileMeta = f.FileMeta,
                        FolderCreated = f.Folder.DateCreated,
                        FolderCreatedBy = f.Folder.CreatedBy,
                        FolderDescription = f.Folder.Description,
                        FolderID = f.FolderID,
                        FolderModifed = f.Folder.DateModified,
                        FolderModifiedBy = f.Folder.ModifiedBy,
                        FolderName = f.Folder.Name,
                        FolderParentFolderID = f.Folder.ParentFolderID,
                        ID = f.ID,
                        IsTemplate = f.IsTemplate,
                        ModifiedBy = f.ModifiedBy,
                        Name = f.Name,
                        SubType = f.SubType,
                        Type = f.Type,
                        VersionControlID = f.VersionControlID,
                        VersionMajor = f.VersionMajor,
                        VersionMinor = f.VersionMinor,
                        WikiPageID = f.WikiPageID,
                        Thumbnail = f.Thumbnail,
                        AccessLevel = dbStorage.HasFullControl
                            ? 7
                            : f.Folder.Permissions
                                .Where(p => dbStorage.userGroupIDs.Contains(p.GroupID))
                                .Max(p => p.Access)
                    });

                    // Limits the rows read when an exact page count is not needed. For page 3 of
                    // 20, start is 41 and 62 rows are taken: enough for row 61 to exist and for
                    // the loop to stop there.
                    if (request.RequireAccurateNumberOfPages == false)
                    {
                        results = results.Take(startRowToInclude + maxPaging + 1);
                    }
                }
                else if (freeText != String.Empty && String.IsNullOrEmpty(tagFilter) && String.IsNullOrEmpty(theSearchString))
                {
                    // Free text only. The subtree flag is passed as false when no folder ID was
                    // parsed.
                    results = dbStorage.op_Files_FreeTextSearch(types, subTypes, freeText, folderID, folderID.HasValue
                        ? searchFolderTree
                        : false, folderName, searchSubFolders, userName, request.ResultsOrder, request.TemplateFilter);
                }
                else if (freeText == String.Empty && (!String.IsNullOrEmpty(tagFilter) || !String.IsNullOrEmpty(theSearchString)))
                {
                    // Tag, meta or organization node filtering without free text.
                    results = dbStorage.op_Files_OrganizationNodeSearch(types, subTypes, theSearchString, tagFilter, folderID,
                        folderID.HasValue ? searchFolderTree : false, folderName, searchSubFolders, userName, request.ResultsOrder, request.TemplateFilter);
                }
                else if (freeText != String.Empty && (!String.IsNullOrEmpty(tagFilter) || !String.IsNullOrEmpty(theSearchString)))
                {
                    // Free text combined with a tag, meta or organization node filter.
                    results = dbStorage.op_Files_CombinedSearch(types, subTypes, freeText, theSearchString, tagFilter, folderID, folderID.HasValue ? searchFolderTree : false, folderName, userName, request.ResultsOrder, request.TemplateFilter);
                }

                bool isAccurate = true;
                // Enumeration runs the query. Rows in the hidden folder are skipped, and not
                // counted, unless that exact folder ID was requested.
                foreach (var result in results)
                {
                    // hidden folder only gets returned if folder ID is explicitly requested
                    if (CollectionPersistence.IsHiddenFile(result.FolderID) &&
                        !(folderID.HasValue && folderID.Value == CollectionPersistence.HiddenFolderID))
                    {
                        continue;
                    }

                    // Rows are counted before the read check, so TotalNumberOfFiles includes
                    // unreadable files. A page can also hold fewer than maxPaging items.
                    totalNumberOfRecords++;
                    if (totalNumberOfRecords >= startRowToInclude)
                    {
                        if (totalNumberOfRecords < startRowToInclude + maxPaging)
                        {
                            var item = result.GetStorageItem(dbStorage);
                            if (item.IsReadAllowed)
                            {
                                searchResults.Add(item);
                            }
                        }
                        else if (!request.RequireAccurateNumberOfPages)
                        {
                            isAccurate = false;
                            break;
                        }
                    }
                }

                // Guards the division when maxPaging is 0 or negative; numberOfPages then stays 1.
                if (maxPaging > 0)
                {
                    numberOfPages = (int)Math.Ceiling((decimal)totalNumberOfRecords / maxPaging);
                }

                // Applied only to the items returned on this page, after the read filter.
                dbStorage.UpdateFileAttachmentStatus(searchResults);

                var searchResultsToReturn = new SearchResults()
                {
                    CurrentPage = currentPage,
                    PageSize = maxPaging,
                    NumberOfPages = numberOfPages,
                    Results = searchResults,
                    TotalNumberOfFiles = totalNumberOfRecords,
                    IsNumberOfPagesAccurate = isAccurate,
                };

                return searchResultsToReturn;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method calls the stored procedure for text search
        /// </summary>
        /// <param name="dbStorage"></param>
        /// <param name="request"></param>
        /// <param name="maxPaging"></param>
        /// <returns></returns>
        public static SearchResults PerformContentSearch(StorageDataContext dbStorage, SearchRequest request, int maxPaging, string userName)
        {
            try
            {
                ObservableCollection<FileStorageItem> searchResults = new ObservableCollection<FileStorageItem>();

                // collect some paging data
                int totalNumberOfRecords = 0;
                // Pages are 1-based; values below 1 become page 1.
                int currentPage = request.CurrentPage;
                if (currentPage < 1)
                {
                    currentPage = 1;
                }

                // As in PerformSearch, only a positive override replaces maxPaging.
                if (request.PageSizeOverride.HasValue)
                {
                    if (request.PageSizeOverride.Value > 0)
                    {
                        maxPaging = request.PageSizeOverride.Value;
                    }
                }

                int startRowToInclude = (maxPaging * (currentPage - 1)) + 1;

                int numberOfPages = 1;

                IQueryable<SearchFile>? results = null;

                Guid? folderID = null;
                var folderName = string.Empty;
                
                // A null or empty SearchString leaves searchString empty and folderID null.
                string freeText = request.SearchString;
                string searchString = string.Empty;
                string folderIDString = "folderid*:";
                if (!String.IsNullOrEmpty(freeText))
                {
                    // Contains is case-sensitive, so "FolderID*:" written in other case is not
                    // recognised and the whole string is searched as text. Only "folderid*:" is
                    // handled; plain "folderid:" stays part of the text.
                    if (freeText.Contains(folderIDString))
                    {
                        var indexOfFolderIDString = freeText.IndexOf(folderIDString, StringComparison.OrdinalIgnoreCase);
                        if (indexOfFolderIDString >= 0)
                        {
                            // Text before the marker is the search text. Everything after it must
                            // parse as a GUID on its own. "budget folderid*:<guid>" searches
                            // "budget" in that folder, but any extra word after the GUID makes
                            // parsing fail and leaves folderID null.
                            searchString = freeText.Substring(0, indexOfFolderIDString).Trim();
                            var searchFolderIDString = freeText.Substring(indexOfFolderIDString + folderIDString.Length).Trim();

                            if (Guid.TryParse(searchFolderIDString, out var searchFolderID))
                            {
                                folderID = searchFolderID;
                            }
                        }
                    }
                    else
                    {
                        searchString = freeText;
                    }
                }

                // The same quoting as PerformSearch: blank types are dropped, null sub-types
                // become '' and single quotes are doubled.
                string types = string.Join(',', request.TypeFilters.Where(t => !String.IsNullOrWhiteSpace(t)).Select(t => "'" + t.Replace("'", "''") + "'"));
                string subTypes = string.Join(',', request.SubTypeFilters.Select(t => "'" + (t ?? string.Empty).Replace("'", "''") + "'"));

                // Unlike PerformSearch, no template filter or subtree flag is passed here.
                var records = dbStorage.op_Files_ContentSearch(types, subTypes, searchString, folderID, userName, request.ResultsOrder);

                bool isAccurate = true;
                // The same counting rules as PerformSearch: hidden-folder rows are skipped unless
                // that folder was requested, unreadable rows still count, and the loop can stop
                // early.
                foreach (var record in records)
                {
                    // hidden folder only gets returned if folder ID is explicitly requested
                    if (CollectionPersistence.IsHiddenFile(record.FolderID) &&
                        !(folderID.HasValue && folderID.Value == CollectionPersistence.HiddenFolderID))
                    {
                        continue;
                    }

                    totalNumberOfRecords++;
                    if (totalNumberOfRecords >= startRowToInclude)
                    {
                        if (totalNumberOfRecords < startRowToInclude + maxPaging)
                        {
                            var item = record.GetStorageItem(dbStorage);
                            if (item.IsReadAllowed)
                            {
                                searchResults.Add(item);
                            }
                        }
                        else if (!request.RequireAccurateNumberOfPages)
                        {
                            isAccurate = false;
                            break;
                        }
                    }
                }

                // Skipped when maxPaging is not positive, leaving one page.
                if (maxPaging > 0)
                {
                    numberOfPages = (int)Math.Ceiling((decimal)totalNumberOfRecords / maxPaging);
                }

                // Unlike PerformSearch, attachment status is not updated on these results.
                var searchResultsToReturn = new SearchResults()
                {
                    CurrentPage = currentPage,
                    PageSize = maxPaging,
                    NumberOfPages = numberOfPages,
                    Results = searchResults,
                    TotalNumberOfFiles = totalNumberOfRecords,
                    IsNumberOfPagesAccurate = isAccurate,
                };

                return searchResultsToReturn;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Converts a projected search row into a FileStorageItem with a parent FolderStorageItem.
        /// Both items get read and write flags derived from the row's single AccessLevel. IsLatest
        /// is set to true without being read from the row.
        /// </summary>
        private static FileStorageItem GetStorageItem(this SearchFile item, StorageDataContext dbStorage)
        {
            try
            {
                FileStorageItem storageFile = new FileStorageItem
                {
                    ID = item.ID,
                    Name = item.Name,
                    Description = item.Description,
                    TypeName = item.Type,
                    SubTypeName = item.SubType,
                    WikiPageID = item.WikiPageID,
                    ExternalURL = item.ExternalURL,
                    DateCreated = item.DateCreated,
                    CreatedBy = item.CreatedBy,
                    DateModified = item.DateModified,
                    ModifiedBy = item.ModifiedBy,
                    FileMeta = ContextHelper.ConvertStringtoXML(item.FileMeta),
                    IsFileTemplate = item.IsTemplate,
                    VersionControlID = item.VersionControlID,
                    IsLatest = true,
                    Comment = item.Comment
                };

                // The version is applied through SetVersion from the major and minor parts, rather
                // than through the initializer.
                storageFile.SetVersion(item.VersionMajor, item.VersionMinor);

                // Any exception from assigning the thumbnail is swallowed, so the item is still
                // returned without it.
                try
                {
                    if (item.Thumbnail != null)
                    {
                        storageFile.ThumbnailStream = item.Thumbnail;
                    }
                }
                catch (Exception)
                {
                }

                // The resulting read flag is what the search loops use to drop items the user may
                // not see.
                StorageDataContext.GetFileStorageItemPermissions(item.AccessLevel, out var readAccess, out var writeAccess);
                storageFile.IsReadAllowed = readAccess;
                storageFile.IsWriteAllowed = writeAccess;

                FolderStorageItem folderItem = new FolderStorageItem()
                {
                    ID = item.FolderID,
                    Name = item.FolderName,
                    Description = item.FolderDescription,
                    DateCreated = item.FolderCreated,
                    CreatedBy = item.FolderCreatedBy,
                    DateModified = item.FolderModifed,
                    ModifiedBy = item.FolderModifiedBy,
                };

                // The folder's flags come from the same access level as the file's, plus a
                // separate flag for writing files into the folder.
                StorageDataContext.GetFolderStorageItemPermissions(item.AccessLevel, out readAccess, out writeAccess, out var fileWriteAccess);
                folderItem.IsReadAllowed = readAccess;
                folderItem.IsWriteAllowed = writeAccess;
                folderItem.IsFileWriteAllowed = fileWriteAccess;

                storageFile.ParentFolder = folderItem;

                return storageFile;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        
        /// <summary>
        /// Builds an XML string with one "search" element per distinct HierarchyID, in order of
        /// first appearance. Each element's id attribute lists that hierarchy's node IDs in single
        /// quotes, separated by commas. Example output: &lt;ids&gt;&lt;search id="'a','b'"
        /// /&gt;&lt;search id="'c'" /&gt;&lt;/ids&gt;. The list must not be null; an empty list
        /// returns null.
        /// </summary>
        private static string? GetOrganizationNodeSearchString(List<OrganizationNodeSearchItem> searchCritera)
        {
            if (searchCritera.Count == 0)
            {
                return null;
            }

            // create an XML document with the node ids of each hierarchy
            var distinctHierarchies = searchCritera.Select(n => n.HierarchyID).Distinct().ToList();

            var idsRoot = new XElement("ids");
            foreach (var hierarchy in distinctHierarchies)
            {
                var searchRoot = new XElement("search");

                bool first = true;
                var matchingNodeIds = searchCritera.Where(n => n.HierarchyID == hierarchy).Select(n => n.NodeID).ToList();
                StringBuilder sb = new StringBuilder(128);
                foreach (var nodeID in matchingNodeIds)
                {
                    if (!first)
                    {
                        sb.Append(",");
                    }
                    // Each node ID is wrapped in single quotes using its ToString form; commas go
                    // only between IDs.
                    sb.Append(String.Format("'{0}'", nodeID.ToString()));
                    first = false;
                }

                searchRoot.SetAttributeValue("id", sb.ToString());
                idsRoot.Add(searchRoot);
            }

            // SaveOptions.None produces indented XML.
            return idsRoot.ToString(SaveOptions.None);
        }

        /// <summary>
        /// For an array of file 'types' returns a list of possible sub types
        /// </summary>
        /// <param name="types"></param>
        /// <returns></returns>
        public static List<string> GetSubTypes(List<string> types)
        {
            var subTypeNames = new List<string>();
            foreach (var fileType in types)
            {
                if (fileType.Equals("Analysis Panel", StringComparison.InvariantCultureIgnoreCase))
                {
                    subTypeNames.Add("Chart");
                    subTypeNames.Add("Crosstab");
                    subTypeNames.Add("Pivot Table");
                    subTypeNames.Add("Venn Diagram");
                    subTypeNames.Add("Word Cloud");
                }
                else if (fileType.Equals("Audience", StringComparison.InvariantCultureIgnoreCase))
                {
                    subTypeNames.Add("NoSQL Database");
                    subTypeNames.Add("Relational Database");
                }
                else if (fileType.Equals("Realtime Decision", StringComparison.InvariantCultureIgnoreCase))
                {
                    subTypeNames.Add("Attribute list");
                    subTypeNames.Add("Database decision");
                    subTypeNames.Add("Facebook");
                    subTypeNames.Add("JSON decision");
                    subTypeNames.Add("Model score");
                    subTypeNames.Add("Orchestration");
                    subTypeNames.Add("Web");
                }
                else if (fileType.Equals("Smart Asset", StringComparison.InvariantCultureIgnoreCase))
                {
                    subTypeNames.Add("Advanced");
                    subTypeNames.Add("Attribute");
                    subTypeNames.Add("Audience Segment");
                    subTypeNames.Add("Goal");
                    subTypeNames.Add("Model");
                    subTypeNames.Add("Recommendation");
                    subTypeNames.Add("Rule");
                    subTypeNames.Add("Table");
                    subTypeNames.Add("Tag");
                }
                else if (fileType.Equals("Asset", StringComparison.InvariantCultureIgnoreCase))
                {
                    subTypeNames.Add("HTML");
                    subTypeNames.Add("Image");
                    subTypeNames.Add("Text");
                    subTypeNames.Add("Web Form");
                }
                else if (fileType.Equals("Selection Rule", StringComparison.InvariantCultureIgnoreCase))
                {
                    subTypeNames.Add("Basic");
                    subTypeNames.Add("NoSQL");
                    subTypeNames.Add("Standard");
                }
                else if (fileType.Equals("Widget", StringComparison.InvariantCultureIgnoreCase))
                {
                    subTypeNames.Add("Channel Overview");
                    subTypeNames.Add("Chart");
                    subTypeNames.Add("Count Results");
                    subTypeNames.Add("File Approval");
                    subTypeNames.Add("File Type");
                    subTypeNames.Add("Files");
                    subTypeNames.Add("News Reader");
                    subTypeNames.Add("Pulses");
                    subTypeNames.Add("Time and Weather");
                    subTypeNames.Add("Twitter Feed");
                }
            }

            // Returns the names sorted with the default string comparer; duplicates are not
            // removed.
            return subTypeNames.Select(r => r).OrderBy(r => r).ToList();
        }
        
        public static List<FileStorageItem> GetAttributeColumnFiles(string opsConnection, Guid databaseId, string schema, string tableName, string columnName)
        {
            try
            {
                using (StorageDataContext storageContext = new StorageDataContext(opsConnection))
                {
                    // Returns the file rows for one database column, identified by database ID,
                    // schema, table and column.
                    var result = storageContext.op_Files_GetAttributeColumns(databaseId, schema, tableName, columnName);

                    List<FileStorageItem> fileItems = new List<FileStorageItem>();
                    foreach (var item in result)
                    {
                        // load the folder for the item
                        storageContext.Context.Entry(item).Reference(f => f.Folder).Load();

                        // Each file is converted while the context is still open; the list is
                        // complete before the context is disposed.
                        fileItems.Add(storageContext.GetFileItem(item));
                    }

                    return fileItems;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
