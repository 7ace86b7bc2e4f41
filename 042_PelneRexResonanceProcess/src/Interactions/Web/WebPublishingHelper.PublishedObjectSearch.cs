/*
 * Searches and pages published objects (web assets and interaction runs) for the web publishing
 * screens. SearchPublishedObjects turns the caller's search criteria into folder, version control
 * and journey restrictions. It then queries the web publishing tables, the interaction instances,
 * or both, and merges and pages the results on the client when interactions are included. The two
 * PerformPublishedTrackerSearch methods pass flattened arguments to the op_PublishedTrackerSearch
 * procedure with a fixed page size of 100. GetPublishedObjectResults builds the results summary
 * for a single publish ID. Every method logs through LoggerHelper and rethrows.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
        /// <summary>
        /// Edits the caller's searchCriteria list in place, so a maintainer must not reuse that
        /// list afterwards. It removes the FolderID, SearchSub, VersionControlID and JourneyID
        /// entries and adds PublishID and VersionControlID entries of its own. The web asset search
        /// runs when alsoWebAssets is set and the interaction search runs when onlyInteractions is
        /// set. When both are set, the interaction results are appended to the web results before
        /// the client-side sort.
        /// </summary>
        public static PublishedObjectSearchResults SearchPublishedObjects(
            string opsConnection,
            List<SearchCriteria> searchCriteria,
            int pageNumber,
            string currentUser,
            int pageSize = 100)
        {
            try
            {
                // Results is created here so both search branches can append to it; when neither
                // branch runs, an empty list is returned.
                var searchResults = new PublishedObjectSearchResults()
                {
                    Results = new List<PublishedObject>()
                };             

                // Remove any references to Folder only for folder id retrieval
                List<Guid> listFolderIDs = new List<Guid>();
                // Only the first FolderID entry is used. Matching is on Field.FieldName, so Field
                // must be non-null on every criterion or the lambda throws.
                var folderIDSearchCrit = searchCriteria.Where(sC => sC.Field.FieldName == "FolderID").FirstOrDefault();
                // SearchSub is looked up before the folder handling because it only modifies how
                // the FolderID is expanded.
                SearchCriteria searchSubFolder = searchCriteria.Where(sC => sC.Field.FieldName == "SearchSub").FirstOrDefault();
                if (searchSubFolder != null)
                {                   
                    // SearchSub is removed whether or not a FolderID is present, so it never
                    // reaches the generic table search.
                    searchCriteria.Remove(searchSubFolder);
                }

                // The Type criterion is matched on Field.Name, not FieldName, and is left in
                // searchCriteria. It is only read here to choose which sources to search.
                var typeSearch = searchCriteria.Where(crit => crit.Field.Name == "Type").FirstOrDefault();                

                // ExcludeWP stays true when external web pages are among the selected types or
                // when there is no list-type filter. OnlyWP stays true when some other type is
                // selected or there is no such filter.
                bool pubKinds_optimzisationExcludeWP = true;             
                bool pubKinds_optimzisationOnlyWP = true;

                // Only a non-empty IsInList list changes the flags. An Equals type, an empty list
                // or a missing Type leaves both flags true.
                if (typeSearch?.Value is List<string> selectedTypes && typeSearch.Operator == ExpressionOperator.IsInList && selectedTypes.Any())
                {
                    pubKinds_optimzisationExcludeWP = selectedTypes.Contains("External Web Page");
                    // For example, ["External Web Page"] gives ExcludeWP true and OnlyWP false,
                    // ["Email"] gives false/true, and both types together give true/true.
                    pubKinds_optimzisationOnlyWP = selectedTypes.Where(v => v != "External Web Page").Any();                    
                }

                if (folderIDSearchCrit != null)
                {
                    // FolderID is consumed here and replaced by the folder ID list, which later
                    // becomes PublishID or folder restrictions.
                    searchCriteria.Remove(folderIDSearchCrit);

                    Guid? folderID = null;
                    // FolderID may arrive as a Guid or as text. A string that does not parse, or
                    // any other type, leaves folderID null, and listFolderIDs then stays an empty
                    // list rather than null.
                    if (folderIDSearchCrit.Value is Guid)
                    {
                        folderID = (Guid)folderIDSearchCrit.Value;
                    }
                    else if (folderIDSearchCrit.Value is string)
                    {
                        Guid gTmp;
                        if (Guid.TryParse((string)folderIDSearchCrit.Value, out gTmp))
                        {
                            folderID = gTmp;
                        }
                    }
                    if (folderID.HasValue)
                    {
                        // With an explicit folder, external web pages are not added back by ID
                        // later, because ExcludeWP is what triggers that union.
                        pubKinds_optimzisationExcludeWP = false;

                        // Subfolders are expanded only when SearchSub holds a boxed bool true; a
                        // string "true" does not count.
                        if (searchSubFolder != null && searchSubFolder.Value is bool && (bool)searchSubFolder.Value)
                        {
                            using (var db = new StorageDataContext(opsConnection))
                            {
                                // The procedure is passed the current user, and its returned list
                                // replaces the empty one.
                                listFolderIDs = db.op_Folders_SelectSubFolderTable(folderID.Value, currentUser);
                            }
                        }
                        else
                        {
                            // Without SearchSub, only the chosen folder itself restricts the
                            // search.
                            listFolderIDs.Add(folderID.Value);
                        }
                    }
                }
                else if ((!pubKinds_optimzisationExcludeWP) || pubKinds_optimzisationOnlyWP)
                {
                    // Unless only external web pages are searched, and we've not defined a folder ID, use all user's folders.
                    using (var db = new StorageDataContext(opsConnection))
                    {
                        // Reached with no FolderID unless the type list holds only "External Web
                        // Page" (ExcludeWP true and OnlyWP false). For example, a search with no
                        // Type criterion loads every folder of the user.
                        listFolderIDs = db.op_Folders_AllUserFoldersTable(currentUser);
                    }
                }                                

                // If we have more than the max number of results IDs, don't restrict.
                if(listFolderIDs.Count > 2000)
                {
                    // Null means no folder restriction at all, which is different from an empty
                    // list. For example, a user with 2500 folders gets no folder filter on either
                    // search.
                    listFolderIDs = null;
                }
                else if (pubKinds_optimzisationExcludeWP && (!pubKinds_optimzisationOnlyWP))
                {
                    // If we are only searching for external web pages then we know no results
                    // can be matched for ones that are located in folders - so clear the list.
                    listFolderIDs = null;
                }

                // Remove any references to VersionControlID
                List<Guid> listVCIDs = new List<Guid>();
                // VersionControlID may be a Guid, a List<Guid>, a string or a List<string>. Any
                // other type is removed but ignored.
                var vcIDSearchCrit = searchCriteria.Where(sC => sC.Field.FieldName == "VersionControlID").FirstOrDefault();
                if (vcIDSearchCrit != null)
                {
                    // Removed here and re-added as a normalised criterion only inside the web
                    // search, and passed separately to the interaction search.
                    searchCriteria.Remove(vcIDSearchCrit);
                    
                    // A single Guid becomes a one-item list; later code sends a one-item list as
                    // Equals rather than IsInList.
                    if (vcIDSearchCrit.Value is Guid)
                    {
                        var onlyVersionID = (Guid)vcIDSearchCrit.Value;
                        // Only contains one version control ID.
                        listVCIDs.Add(onlyVersionID);                        
                    }
                    else if(vcIDSearchCrit.Value is List<Guid>)
                    {
                        // It's a multiple search
                        listVCIDs = (List<Guid>)vcIDSearchCrit.Value;                            
                    }
                    else if (vcIDSearchCrit.Value is string)
                    {
                        string sTmp = (string)vcIDSearchCrit.Value;
                        // new Guid throws FormatException on a malformed string, and the catch
                        // below logs and rethrows it.
                        listVCIDs.Add(new Guid(sTmp));
                    }
                    else if (vcIDSearchCrit.Value is List<string>)
                    {
                        List<string> sTmp = (List<string>)vcIDSearchCrit.Value;
                        foreach(var v in sTmp)
                        {
                            // Each string is parsed the same way; one bad entry fails the whole
                            // search.
                            listVCIDs.Add(new Guid(v));
                        }
                    }                   
                }

                // A JourneyID is turned into the version control IDs of the journey's groups,
                // appended to any IDs from VersionControlID.
                SearchCriteria journeyIDSearchCriteria = searchCriteria.Where(sC => sC.Field.FieldName == "JourneyID").FirstOrDefault();
                if (journeyIDSearchCriteria != null)
                {                   
                    // Removed so the table search does not try to match a JourneyID column.
                    searchCriteria.Remove(journeyIDSearchCriteria);
                    
                    // If we are dealing with journeys, restrict the type search to engagement groups.

                    if(typeSearch != null)
                    {
                        // Only the local typeSearch variable is replaced; the original Type
                        // criterion stays in searchCriteria. The new Equals "Engagement Group"
                        // value makes the type logic below pick web assets only (alsoWebAssets
                        // true, onlyInteractions false).
                        typeSearch = new SearchCriteria()
                        {
                            Field = typeSearch.Field,
                            Operator = ExpressionOperator.Equals,
                            Value = "Engagement Group"
                        };
                    }

                    Guid? journeyID = null;
                    // As with FolderID, a Guid or a parseable string is accepted. Anything else
                    // adds no IDs, so listVCIDs may remain empty and no VersionControlID
                    // restriction is applied.
                    if (journeyIDSearchCriteria.Value is Guid)
                    {
                        var onlyJourneyID = (Guid)journeyIDSearchCriteria.Value;
                        journeyID = onlyJourneyID;                        
                    }
                    else if (journeyIDSearchCriteria.Value is string)
                    {
                        string sTmp = (string)journeyIDSearchCriteria.Value;
                        Guid jTmp;
                        if (Guid.TryParse(sTmp, out jTmp))
                        {
                            journeyID = jTmp;
                        }
                    }

                    if (journeyID.HasValue)
                    {
                        using (StorageDataContext storageDB = new StorageDataContext(opsConnection))
                        {                                                  
                            // The journey is read from storage as a serialized object. Any object
                            // that is not a Journey adds nothing.
                            var serObj = storageDB.GetSerializationObject(journeyID.Value);
                            if (serObj is PelneRex.Resonance.Process.CustomerEngagement.Journey)
                            {
                                var journey = serObj as PelneRex.Resonance.Process.CustomerEngagement.Journey;
                                if (journey != null)
                                {
                                    // Journey groups without a group or storage item are skipped,
                                    // so the added ID count can be smaller than the group count.
                                    foreach (var jG in journey.JourneyGroups)
                                    {
                                        if (jG.JourneyGroup != null && jG.JourneyGroup.StorageItem != null)
                                        {
                                            listVCIDs.Add(jG.JourneyGroup.StorageItem.VersionControlID);
                                        }
                                    }
                                }
                            }                               
                        }
                    }
                }


                // Computed before the web search adds its own PublishID criteria. These four
                // fields belong to publish history rows, not to the published object table, and
                // they trigger the instance pre-search below.
                bool searchCriteriaContainsRuntimeSpecificFields = searchCriteria.Where(sC => sC.Field.FieldName == "PublishedDate" ||
                                                                                              sC.Field.FieldName == "PublishSiteID" ||
                                                                                              sC.Field.FieldName == "PublishFolderID" ||
                                                                                              sC.Field.FieldName == "EventDate").Any();

                // onlyInteractions means "search interaction instances", and alsoWebAssets means
                // "search the published object table". Both can be true, and both can be false.
                bool onlyInteractions = false;
                bool alsoWebAssets = false;

                if (typeSearch != null)
                {                    
                    // An empty IsInList list leaves both flags false, so neither search runs and
                    // the result is empty with one page.
                    if (typeSearch.Value is List<string> searchedTypes && typeSearch.Operator == ExpressionOperator.IsInList)
                    {
                        if (!searchedTypes.Any())
                        {
                            onlyInteractions = false;
                            alsoWebAssets = false;
                        }
                        else
                        {
                            // The list Contains check is case-sensitive, unlike the Equals branch
                            // below.
                            onlyInteractions = searchedTypes.Contains("Interaction");
                            int minMatchingWeb = 0;
                            // minMatchingWeb counts the selected types that are not web assets;
                            // only "Interaction" is counted.
                            if (onlyInteractions) { minMatchingWeb++; }

                            // ["Interaction"] searches interactions only. ["Interaction","Email"]
                            // has count 2 > 1, so both sources are searched, and ["Email"] gives
                            // web assets only.
                            if (onlyInteractions && searchedTypes.Count <= minMatchingWeb)
                                // Not interested in the web assets, only the interactions.
                                ; // Leave the vars alone.
                            else
                                alsoWebAssets = true;
                        }
                    }
                    else if (typeSearch.Value is string v && typeSearch.Operator == ExpressionOperator.Equals)
                    {
                        // With Equals, the match is case-insensitive and the two flags are
                        // exclusive.
                        onlyInteractions = v.Equals("Interaction", StringComparison.InvariantCultureIgnoreCase);
                        alsoWebAssets = !onlyInteractions;
                    }
                    else
                    {
                        // Any other operator or value shape falls back to a web-only search.
                        alsoWebAssets = true;
                    }
                }
                else
                {
                    alsoWebAssets = true;
                }
                
                // Site and folder publishing fields exist only for web publishing, so these
                // criteria turn off the interaction search even when "Interaction" was selected.
                if (searchCriteria.Where(sC => sC.Field.FieldName == "PublishSiteID" ||
                                               sC.Field.FieldName == "PublishFolderID").Any())
                {
                    onlyInteractions = false;
                }                

                // Publish date range search
                DateTime? udtStart;
                DateTime? udtEnd;
                // udtStart and udtEnd are passed on to both searches and to GetPublishedObject,
                // which narrow instances to that range.
                var publishDateRangePresent = GetDateRangeFromCriteria(searchCriteria, out udtStart, out udtEnd);

                // Search Web Results
                if (alsoWebAssets)
                {
                    // Search
                    using (WebPublishingDataContext webPublishingDataContext = new WebPublishingDataContext(opsConnection))
                    {                        
                        // Check the folder id contents.
                        if(listFolderIDs != null && pubKinds_optimzisationOnlyWP)
                        {
                            // The query runs in the database with listFolderIDs as an IN list.
                            // Taking 2001 rows, one more than the limit, is enough to tell whether
                            // the 2000 cap was exceeded.
                            var matchingPublishIDsMatchingFolderIDs = (from pubObj in webPublishingDataContext.op_PublishedObjects
                                                                       where listFolderIDs.Contains(pubObj.File.FolderID)
                                                                       select pubObj.PublishID).Take(2001).ToList();

                            // Objects that are not in folders (external web pages) must be added
                            // by ID here, or the PublishID restriction below would exclude them.
                            if(pubKinds_optimzisationExcludeWP)
                            {
                                var matchingExternalWebPagePublished = (from pubObj in webPublishingDataContext.op_PublishedObjects
                                                                        where pubObj.ObjectType == "External Web Page"
                                                                        select pubObj.PublishID).Take(2001).ToList();

                                // The merged list can reach 4002 IDs, and the check below then
                                // drops the restriction.
                                matchingPublishIDsMatchingFolderIDs.AddRange(matchingExternalWebPagePublished);
                            }
                            
                            // For example, 1500 folder matches plus 600 external pages give 2100,
                            // so no PublishID criterion is added and the search is not restricted
                            // by folder. An empty folder list gives 0 IDs and still adds an empty
                            // IsInList criterion.
                            if (matchingPublishIDsMatchingFolderIDs.Count <= 2000)
                            {
                                // This criterion is added to the caller's list, so it also reaches
                                // the interaction search later.
                                searchCriteria.Add(new SearchCriteria()
                                {
                                    Field = new SearchField()
                                    {
                                        Name = "PublishID",
                                        FieldName = "PublishID",
                                        FieldDataType = FieldDataType.Guid
                                    },
                                    Operator = ExpressionOperator.IsInList,
                                    Value = matchingPublishIDsMatchingFolderIDs
                                });
                            }
                        }

                        // An empty listVCIDs adds nothing, which means no version control
                        // restriction.
                        if (listVCIDs.Any())
                        {
                            if (listVCIDs.Count == 1)
                            {
                                searchCriteria.Add(new SearchCriteria()
                                {
                                    Field = new SearchField()
                                    {
                                        Name = "VersionControlID",
                                        FieldName = "VersionControlID",
                                        FieldDataType = FieldDataType.Guid
                                    },
                                    Operator = ExpressionOperator.Equals,
                                    Value = listVCIDs.First()
                                });
                            }
                            else
                            {
                                // The List<Guid> instance itself is stored as the value, and may
                                // be the caller's original list.
                                searchCriteria.Add(new SearchCriteria()
                                {
                                    Field = new SearchField()
                                    {
                                        Name = "VersionControlID",
                                        FieldName = "VersionControlID",
                                        FieldDataType = FieldDataType.Guid
                                    },
                                    Operator = ExpressionOperator.IsInList,
                                    Value = listVCIDs
                                });
                            }
                        }

                        // Stays null unless the runtime pre-search runs. GetPublishedObject
                        // receives it either way, to limit the instances it attaches.
                        List<op_PublishHistory> interactionsForPublishHistory = null;
                        // Check to see if we need to perform a pre search on publish instances.
                        bool continueSearchForResults = true;
                        // Runtime fields are resolved against publish history first. The matching
                        // PublishIDs then replace those fields, because the published object table
                        // cannot filter on them directly.
                        if (searchCriteriaContainsRuntimeSpecificFields)
                        {
                            // The count is an out parameter the call requires; its value is not
                            // used afterwards.
                            int origFoundCount = 0;
                            // Search runtime instances
                            interactionsForPublishHistory = SearchPublishedInstances(webPublishingDataContext, searchCriteria, 1, 100000, true, out origFoundCount, udtStart, udtEnd, publishDateRangePresent);

                            // Delete the search crits
                            searchCriteria.RemoveAll(sC =>
                            sC.Field.FieldName == "PublishedDate" ||
                            sC.Field.FieldName == "PublishSiteID" ||
                            sC.Field.FieldName == "PublishFolderID" ||
                            sC.Field.FieldName == "EventDate" ||
                            sC.Field.FieldName == "HistoryID" ||
                            sC.Field.FieldName == "PublishID"
                            );

                            // Distinct is applied because several history rows can share one
                            // PublishID.
                            if (interactionsForPublishHistory.Any())
                            {
                                // Add criteria to the criteria list to that matches only the interactions that matching.
                                var matchingInteractionCrit = new SearchField()
                                {
                                    Name = "PublishID",
                                    FieldName = "PublishID",
                                    FieldDataType = FieldDataType.Guid
                                };

                                searchCriteria.Add(new SearchCriteria()
                                {
                                    Field = matchingInteractionCrit,
                                    Operator = ExpressionOperator.IsInList,
                                    Value = interactionsForPublishHistory.Select(inst => inst.PublishID).Distinct().ToList()
                                });
                            }
                            else
                            {
                                // Do not search for web assets.
                                continueSearchForResults = false;
                            }
                        }

                        // Stays 1 when the query is skipped, so an empty web search still reports
                        // one page.
                        int pageCount = 1;
                        
                        IQueryable<op_PublishedObject> searchedIQueryable = null;

                        // Paging arguments for the table search; they differ from the caller's
                        // only when interaction results are merged in.
                        int pageLimitTake = pageSize;
                        int pageNumberTake = pageNumber;

                        if(onlyInteractions)
                        {
                            // Ensure it takes in account results that matches Interaction criteria.
                            pageLimitTake = pageNumber * pageSize;
                            // With interactions mixed in, page p cannot be taken straight from the
                            // table. Rows 1..p×size are fetched as page 1 and the client-side sort
                            // picks the window. For example, page 3 of 100 fetches 300 rows.
                            pageNumberTake = 1;
                        }
                        if (continueSearchForResults)
                        {                      
                            // The query is built with no change tracking and includes each
                            // object's publish contexts. It is sorted on LatestPublishedDate with
                            // UTC conversion, and the helper returns the page count through
                            // pageCount.
                            searchedIQueryable =
                                TableSearchHelper.SearchItemsWithLargeInLists(
                                    webPublishingDataContext.op_PublishedObjects
                                    .AsNoTracking()
                                    .Include(o => o.op_PublishContexts),
                                    searchCriteria,
                                    new SearchField()
                                    {
                                        Name = "Last Published",
                                        FieldName = "LatestPublishedDate",
                                        FieldDataType = FieldDataType.DateTime,
                                        PerformUTCDataConversion = true
                                    },
                                    false,
                                    pageLimitTake,
                                    pageNumberTake,
                                    out pageCount);                            
                        }

                        // These values hold for a web-only search; the interaction branch
                        // overwrites them.
                        searchResults.TotalNumberOfPages = pageCount;
                        searchResults.PageNumber = pageNumber;

                        if (searchedIQueryable != null)
                        {
                            // Enumerating the IQueryable runs the database query here, while
                            // webPublishingDataContext is still open.
                            foreach (var result in searchedIQueryable)
                            {
                                // Each row becomes a PublishedObject, limited to the pre-searched
                                // histories and date range. Each call also adds to the shared
                                // ResultsSummary.
                                searchResults.Results.Add(GetPublishedObject(webPublishingDataContext, result,
                                true,
                                interactionsForPublishHistory,
                                udtStart, udtEnd, searchResults.ResultsSummary));
                            }
                        }
                    }                    
                }

                // Runs after the web search, so it receives a searchCriteria list that may now
                // hold the added PublishID and VersionControlID criteria.
                if(onlyInteractions)
                {
                    // Search Interactions
                    foreach(var result in SearchInteractionInstances(
                        opsConnection,
                        searchCriteria,
                        pageNumber,
                        pageNumber * pageSize,
                        true,
                        udtStart,
                        udtEnd,
                        publishDateRangePresent,
                        searchResults.ResultsSummary,
                        listFolderIDs,
                        listVCIDs
                        ))
                    {                        
                        // Interaction results are appended after any web asset results, and
                        // nothing reorders them until the sort below.
                        searchResults.Results.Add(result);
                    }

                    // Client Side Sort
                    if(pageNumber > 1 || searchResults.Results.Count > pageSize)
                    {
                        // Results without a latest instance are dropped here, and only when this
                        // branch runs. Taking size+1 keeps one extra row to detect a further page.
                        // For example, page 2 of 100 skips 100 and keeps up to 101.
                        searchResults.Results = searchResults.Results
                            .Where(r => r.LatestPublishedInstance != null)
                            .OrderByDescending(r => r.LatestPublishedInstance.PublishedDate)
                            .Skip((pageNumber - 1) * pageSize)
                            .Take(pageSize + 1)
                            .ToList();
                    }

                    searchResults.PageNumber = pageNumber;
                    // The total page count is not known for merged results. It is set to the
                    // current page and raised by one below only when the extra row exists.
                    searchResults.TotalNumberOfPages = pageNumber;

                    // The extra row is removed so the page holds exactly pageSize results, and
                    // then the page count is raised by one.
                    if (searchResults.Results.Count > pageSize)
                    {
                        // Crop the last result
                        searchResults.Results.Remove(searchResults.Results.Last());
                        // For example, page 1 with 150 merged results is sorted to 101, cropped to
                        // 100, and reports 2 pages.
                        searchResults.TotalNumberOfPages = pageNumber + 1;
                    }
                }

                // Called once after all results have been added to the summary.
                searchResults.ResultsSummary.ResetTotalCounts();
                return searchResults;
            }
            catch (Exception ex)
            {
                // throw; rethrows the same exception with its original stack trace after logging.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns null when no object has this publish ID. Otherwise it returns the summary built
        /// while loading the object, which may also be null.
        /// </summary>
        public static PublishedResults GetPublishedObjectResults(string opsConnection, Guid publishID)
        {
            try
            {
                using (var webPublishingDataContext = new WebPublishingDataContext(opsConnection))
                {                    
                    // Only the first row for the publish ID is used; PublishID is treated as the
                    // key.
                    var result = (from o in webPublishingDataContext.op_PublishedObjects
                                  where o.PublishID == publishID
                                  select o).FirstOrDefault();

                    if (result == null)
                        return null;

                    // A fresh PublishedResults is passed, so the summary covers this one object
                    // only. The null arguments mean no history filter and no date range.
                    var publishedObject = GetPublishedObject(webPublishingDataContext, result,
                        true,
                        null,
                        null,
                        null, new PublishedResults());

                    // Live contexts are attached only when there is a summary and the object has a
                    // version control ID. Otherwise any contexts from GetPublishedObject are kept.
                    if (publishedObject.ResultsSummary != null)
                    {
                        if (result.VersionControlID.HasValue)
                        {
                            // The storage context is built on the same underlying Context as the
                            // web publishing context.
                            publishedObject.ResultsSummary.PublishedContexts = GetRealtimeContextsForSmartAsset(
                                new StorageDataContext(webPublishingDataContext.Context), result.VersionControlID.Value);
                        }
                    }
                    return publishedObject.ResultsSummary;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Flattens PublishTrackerSearchArgs into text and number arguments for the
        /// op_PublishedTrackerSearch procedure. It returns 100-row pages of fully built published
        /// objects.
        /// </summary>
        public static PublishedObjectSearchResults PerformPublishedTrackerSearch(string opsConnection,
            PublishTrackerSearchArgs args,
            int pageNumber,
            string currentUser)
        {
            try
            {
                var results = new PublishedObjectSearchResults()
                {
                    Results = new List<PublishedObject>()
                };
                using (var webPublishingDataContext = new WebPublishingDataContext(opsConnection))
                {
                    string namePattern = null;
                    string typeValue = null;
                    short? isPublishedValue = null;

                    // The procedure gets a column name to sort on: Name by default, or
                    // LatestPublishedDate when ordering on date.
                    string sortByField = "Name";

                    if (args.OrderOnDate)
                    {
                        sortByField = "LatestPublishedDate";
                    }

                    if (!string.IsNullOrWhiteSpace(args.Name))
                    {
                        // Wrapped in % for a contains match. For example, "promo" becomes
                        // "%promo%"; the name's own characters are passed unchanged.
                        namePattern = string.Format("%{0}%", args.Name);
                    }
                    // Null Types means no type filter and is sent as null. An empty list is sent
                    // as the value 'NONE' instead, so it is not treated as "no filter".
                    if(args.Types != null)
                    {
                        if (args.Types.Any())
                        {
                            foreach (var val in args.Types)
                            {
                                if (typeValue == null)
                                {
                                    typeValue = string.Empty;
                                }
                                else
                                {
                                    typeValue += ",";
                                }

                                // Each type is single-quoted, with embedded single quotes doubled,
                                // and joined by commas. For example, ["Email","Web Page"] becomes
                                // 'Email','Web Page', and a null entry becomes ''.
                                typeValue += string.Format("'{0}'", val?.Replace("'", "''"));
                            }
                        }
                        else
                        {
                            typeValue = "'NONE'";
                        }
                    }                                        

                    // The tri-state flag maps to 1, 0, or null for no filter.
                    if (args.IsPublished.HasValue)
                    {
                        if (args.IsPublished.Value)
                        {
                            isPublishedValue = 1;
                        }
                        else
                        {
                            isPublishedValue = 0;
                        }
                    }

                    // The page size is fixed at 100 and sent as inclusive row bounds. Page 3 gives
                    // rows 201 to 300, and any pageNumber of 1 or less gives rows 1 to 100.
                    string rowStart = "1";
                    string rowEnd = "100";
                    if (pageNumber > 1)
                    {
                        rowStart = ((pageNumber - 1) * 100 + 1).ToString();
                        rowEnd = (pageNumber * 100).ToString();
                    }

                    // The sort direction is sent as 1 for descending and 0 for ascending.
                    short isDesc = 0;
                    if (args.IsOrderDesc)
                    {
                        isDesc = 1;
                    }

                    string oPMF = null;
                    if (args.PublishMethodFilter.HasValue)
                    {
                        // The filter value is sent as its ToString text, or null for no filter.
                        oPMF = args.PublishMethodFilter.Value.ToString();
                    }

                    string minPublishDate = null;
                    if(args.MinPublishDateUTC != null)
                    {
                        // Both date bounds are sent as text in this fixed pattern, with no offset,
                        // or as null when absent.
                        minPublishDate = args.MinPublishDateUTC.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    string maxPublishDate = null;
                    if (args.MaxPublishDateUTC != null)
                    {
                        maxPublishDate = args.MaxPublishDateUTC.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // The parameter order must match the procedure signature, since the values are
                    // passed by position.
                    var iQ = webPublishingDataContext.op_PublishedTrackerSearch(
                        namePattern,
                        typeValue,
                        isPublishedValue,
                        sortByField,
                        rowStart,
                        rowEnd,
                  currentUser,
                        isDesc,
                        oPMF,
                        minPublishDate,
                        maxPublishDate);

                    // The real page count is unknown, so it starts at the current page.
                    int pageCount = pageNumber;
                    if (iQ != null)
                    {
                        // Enumerating runs the procedure, and each row is then built into a full
                        // PublishedObject with all instances and added to the summary.
                        foreach (var item in iQ)
                        {
                            results.Results.Add(
                                GetPublishedObject(webPublishingDataContext, item, true, null, null, null, results.ResultsSummary));
                        }

                        // A full page is taken as a sign that more may follow. An exactly full
                        // last page therefore still reports one more page, which will come back
                        // empty.
                        if(results.Results.Count >= 100)
                        {
                            pageCount = pageNumber + 1;
                        }
                    }
                    results.TotalNumberOfPages = pageCount;
                    results.PageNumber = pageNumber;
                }

                results.ResultsSummary.ResetTotalCounts();
                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Uses the same procedure arguments as PerformPublishedTrackerSearch, but builds light
        /// objects from the returned row fields and attaches only the latest publish instance. It
        /// does not go through GetPublishedObject, so results.ResultsSummary is not filled per
        /// item.
        /// </summary>
        public static PublishedObjectSearchResults PerformPublishedTrackerSearch_NoResults(string opsConnection,
            PublishTrackerSearchArgs args,
            int pageNumber,
            string currentUser)
        {
            try
            {
                var results = new PublishedObjectSearchResults()
                {
                    Results = new List<PublishedObject>()
                };
                using (var webPublishingDataContext = new WebPublishingDataContext(opsConnection))
                {
                    string namePattern = null;
                    string typeValue = null;
                    short? isPublishedValue = null;

                    string sortByField = "Name";

                    if (args.OrderOnDate)
                    {
                        sortByField = "LatestPublishedDate";
                    }

                    if (!string.IsNullOrWhiteSpace(args.Name))
                    {
                        namePattern = string.Format("%{0}%", args.Name);
                    }
                    if (args.Types != null)
                    {
                        if (args.Types.Any())
                        {
                            foreach (var val in args.Types)
                            {
                                if (typeValue == null)
                                {
                                    typeValue = string.Empty;
                                }
                                else
                                {
                                    typeValue += ",";
                                }

                                typeValue += string.Format("'{0}'", val?.Replace("'", "''"));
                            }
                        }
                        else
                        {
                            typeValue = "'NONE'";
                        }
                    }

                    if (args.IsPublished.HasValue)
                    {
                        if (args.IsPublished.Value)
                        {
                            isPublishedValue = 1;
                        }
                        else
                        {
                            isPublishedValue = 0;
                        }
                    }

                    string rowStart = "1";
                    string rowEnd = "100";
                    if (pageNumber > 1)
                    {
                        rowStart = ((pageNumber - 1) * 100 + 1).ToString();
                        rowEnd = (pageNumber * 100).ToString();
                    }

                    short isDesc = 0;
                    if (args.IsOrderDesc)
                    {
                        isDesc = 1;
                    }

                    string oPMF = null;
                    if (args.PublishMethodFilter.HasValue)
                    {
                        oPMF = args.PublishMethodFilter.Value.ToString();
                    }

                    string minPublishDate = null;
                    if (args.MinPublishDateUTC != null)
                    {
                        minPublishDate = args.MinPublishDateUTC.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    string maxPublishDate = null;
                    if (args.MaxPublishDateUTC != null)
                    {
                        maxPublishDate = args.MaxPublishDateUTC.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // The argument building above matches PerformPublishedTrackerSearch line for
                    // line, so a change to one should be made in both.
                    var v = webPublishingDataContext.op_PublishedTrackerSearch(
                        namePattern,
                        typeValue,
                        isPublishedValue,
                        sortByField,
                        rowStart,
                        rowEnd,
                        currentUser,
                        isDesc,
                        oPMF,
                        minPublishDate,
                        maxPublishDate);

                    // Materialised once so the rows can be read twice: for the ID list and for
                    // building objects.
                    var iQ = v.ToList();

                    List<Guid> allPubIds = iQ.Select(p => p.PublishID).ToList();
                    // One query loads the latest history row for every returned PublishID, instead
                    // of one query per object.
                    List<op_PublishHistory> allHists =
                        (from c in webPublishingDataContext.op_PublishHistories.AsNoTracking()
                         where allPubIds.Contains(c.PublishID) && c.IsLatest
                         select c).ToList();

                    int pageCount = pageNumber;
                    if (iQ != null)
                    {
                        foreach (var pubObj in iQ)
                        {
                            // Fields are copied straight from the row, and Type is resolved from
                            // the raw ObjectType text, which is also kept as RawType.
                            PublishedObject pO = new PublishedObject()
                            {
                                _UTCLastPublished = pubObj.LatestPublishedDate,
                                Name = pubObj.Name,
                                ObjectID = pubObj.LatestObjectID,
                                PublishID = pubObj.PublishID,
                                VersionControlID = pubObj.VersionControlID,
                                Type = PublishedObjectTypes.GetPublishedObjectType(pubObj.ObjectType),
                                RawType = pubObj.ObjectType
                            };

                            // Create one latest published instance only.
                            var publishInst = allHists.FirstOrDefault(c => c.PublishID == pubObj.PublishID);
                            if (publishInst != null)
                            {
                                // Fresh summaries are passed, so these instances do not add to
                                // results.ResultsSummary. If more than one IsLatest row shares a
                                // PublishID, only the first is used.
                                var i = GetPublishedInstance(webPublishingDataContext, publishInst, new PublishedResults(), new PublishedResults(), null, null, null);

                                if (i != null)
                                {
                                    pO.PublishedInstances = new List<PublishedInstance>() { i };
                                }
                            }
                            // Objects with no latest history row are still returned, without any
                            // PublishedInstances.
                            results.Results.Add(pO);
                        }

                        // The same heuristic applies: 100 or more rows reports one more page.
                        if (results.Results.Count >= 100)
                        {
                            pageCount = pageNumber + 1;
                        }
                    }
                    results.TotalNumberOfPages = pageCount;
                    results.PageNumber = pageNumber;
                }

                results.ResultsSummary.ResetTotalCounts();
                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
