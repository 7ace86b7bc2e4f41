/*
 * Lists realtime context files kept in the hidden folder and pairs each one with its publish
 * record and with whether its latest "Publish to web" job failed. SearchContexts gets files from a
 * paged file search, while GetContextStatus loads files by ID and swaps older versions for the
 * latest ones. Both then look up PublishedObjects and ClientJobs by VersionControlID and pass each
 * file to GetRealtimeContextItem. GetNextUniqueContextName hands name generation to the storage
 * context. Every method logs exceptions through LoggerHelper and rethrows them, so callers still
 * receive the original error.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared;
using Newtonsoft.Json;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.Storage;
using PelneRex.Shared.DataModels.Client;
namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
        #region Realtime Context
        /// <summary>
        /// Search Realtime Contexts based on the searchArgs provided.
        /// </summary>
        /// <param name="connectionString">Connection string for the ops database.</param>
        /// <param name="userName">The user performing the search.</param>
        /// <param name="searchArgs">The search arguments to use.</param>
        /// <returns>Results of the search.</returns>
        public static RealtimeContextSearchResults SearchContexts(string connectionString, string userName, RealtimeContextSearchArgs searchArgs)
        {
            // The catch logs the exception and then rethrows it with a bare throw, so the caller
            // gets the original exception and stack.
            try
            {
                // A page size of zero becomes 20. This writes back into the caller's searchArgs
                // object, so the caller sees the new value after the call.
                if (searchArgs.PageSize == 0)
                {
                    searchArgs.PageSize = 20;
                }
                // This starts as the requested page, but the PageToVersionControlID branch below
                // replaces it with the page where the search stopped.
                int currentPage = searchArgs.PageNumber;
                var searchResults = new RealtimeContextSearchResults()
                {
                    Contexts = new List<RealtimeContextItem>(),
                    NumberOfPages = 1,
                    PageNumber = currentPage
                };
                // The ops context is used only for the publish and job lookups. The file search
                // itself opens its own access through the connection string.
                using (ClientOpsContext opsDataContext = ContextHelper.GetClientOpsContext(connectionString))
                {
                    SearchResults results = null;
                    List<Guid> versionControlIDs;
                    // When a target version control ID is given, PageNumber is ignored. The search
                    // walks pages from 1 upward until it reaches the page that holds that context.
                    if (searchArgs.PageToVersionControlID != null)
                    {
                        currentPage = 0;
                        while (true)
                        {
                            currentPage++;
                            // The search string always limits results to the hidden folder. Any
                            // user text is added after a space, and the type filter keeps only
                            // realtime context files.
                            results = FileSearchHelper.PerformSearch(connectionString, new SearchRequest()
                            {
                                CurrentPage = currentPage,
                                SearchString = "{folderid:" + CollectionPersistence.HiddenFolderID + "}" + (string.IsNullOrEmpty(searchArgs.SearchString) ? string.Empty : " " + searchArgs.SearchString),
                                TypeFilters = new List<string> { "Realtime Context" }
                            }, searchArgs.PageSize, userName);
                            // The loop moves to the next page only when this page is non-empty,
                            // does not hold the target, and is full. An empty or short page marks
                            // the end, so the loop stops there even if the target was never found.
                            // For example, with PageSize 20 and the target on page 3, pages 1 and
                            // 2 each return 20 other files, and page 3 holds the target, so the
                            // loop breaks with currentPage 3.
                            if (results.Results.Any() && results.Results.Any(files => files.VersionControlID == searchArgs.PageToVersionControlID.Value) == false && results.Results.Count >= searchArgs.PageSize)
                            {
                                // After 100 pages the loop stops, and the method returns whatever
                                // page 100 held.
                                if (currentPage >= 100)
                                {
                                    break;  // just in case we're stuck in a loop
                                }
                                continue;
                            }
                            break;
                        }
                    }
                    else
                    {
                        // With no target ID, a single search fetches the requested page as it
                        // stands.
                        results = FileSearchHelper.PerformSearch(connectionString, new SearchRequest()
                        {
                            CurrentPage = currentPage,
                            SearchString = "{folderid:" + CollectionPersistence.HiddenFolderID + "}" + (string.IsNullOrEmpty(searchArgs.SearchString) ? string.Empty : " " + searchArgs.SearchString),
                            TypeFilters = new List<string> { "Realtime Context" }
                        }, searchArgs.PageSize, userName);
                    }
                    // These version control IDs are the key that links each file to its publish
                    // records and jobs in the ops database.
                    versionControlIDs = results.Results.Select(f => f.VersionControlID).ToList();
                    // This fetches every publish record for the listed contexts. The loop below
                    // takes the first one found for each file.
                    var lastPublish = opsDataContext.PublishedObjects.Where(o => o.VersionControlID != null && versionControlIDs.Contains(o.VersionControlID.Value)).ToList();
                    // For each object, the highest JobID among its "Publish to web" jobs stands
                    // for its most recent publish job.
                    var lastJobIds = opsDataContext.ClientJobs.Where(o => o.JobType == "Publish to web" && versionControlIDs.Contains(o.ObjectID))
                        .GroupBy(o => o.ObjectID)
                        .Select(g => g.Max(o => o.JobID))
                        .ToList();
                    // Only those most recent jobs that are in the Failed state are kept. An older
                    // failure followed by a newer job in any other state does not count. For
                    // example, if job 5 failed and job 9 did not, the max is 9, so there is no
                    // entry for that object.
                    var lastJobs = opsDataContext.ClientJobs.Where(j => j.State == "Failed" && lastJobIds.Contains(j.JobID))
                        .Select(j => new
                        {
                            j.ObjectID,
                            j.ErrorMessage
                        })
                        .ToList();
                    // The page number reported back is the page actually searched, which can
                    // differ from the one requested when paging to a target.
                    searchResults.PageNumber = currentPage;
                    // The division is done in double so that Math.Ceiling can round up. For
                    // example, 45 files with a page size of 20 gives 2.25, which rounds up to 3
                    // pages. The page size used is the one the search reports, not the one in
                    // searchArgs.
                    searchResults.NumberOfPages = (int)(Math.Ceiling((double)results.TotalNumberOfFiles / results.PageSize));
                    foreach (var file in results.Results)
                    {
                        // A matching entry exists only if the file's latest publish job failed, so
                        // a non-null lastJob gives both the failure flag and its message.
                        var lastJob = lastJobs.FirstOrDefault(failure => failure.ObjectID == file.VersionControlID);
                        searchResults.Contexts.Add(GetRealtimeContextItem(file, 
                            lastPublish.FirstOrDefault(p => p.VersionControlID == file.VersionControlID),
                            lastJob != null,
                            lastJob?.ErrorMessage));
                    }
                }
                return searchResults;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Get the next unique context name based on th provided context name, checking the name
        /// against files currently in the database.  This is used when publishing new contexts because
        /// context names are unique by VersionControlID instead of name.
        /// </summary>
        /// <param name="opsConnection">The ops database connection to use.</param>
        /// <param name="contextName">The context name to generate a unique name from.</param>
        /// <returns>The unique name.</returns>
        public static string GetNextUniqueContextName(string opsConnection, string contextName)
        {
            // Any failure while opening the storage context or generating the name is logged and
            // then rethrown.
            try
            {
                using (var dataContext = new StorageDataContext(opsConnection))
                {
                    // The name is generated within the hidden folder for the "Realtime Context"
                    // type. The storage context is disposed as soon as the name is returned.
                    return dataContext.GetNextUniqueFileName(CollectionPersistence.HiddenFolderID, contextName, "Realtime Context");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        #endregion       

        /// <summary>
        /// Return the status of Realtime Contexts based on their file ids.
        /// </summary>
        /// <param name="connectionString">The connection string for th ops database.</param>
        /// <param name="fileIDs">The file ids of the files to return the status on.</param>
        /// <returns>Return the realtime context items with status.</returns>
        public static List<RealtimeContextItem> GetContextStatus(string connectionString, List<Guid> fileIDs)
        {
            try
            {
                // The list is returned empty if none of the given IDs match a non-deleted file.
                List<RealtimeContextItem> statusList = new List<RealtimeContextItem>();
                using (ClientOpsContext opsDataContext = ContextHelper.GetClientOpsContext(connectionString))
                {
                    // The storage context is built from the already open ops context rather than
                    // from a connection string.
                    StorageDataContext dataContext = new StorageDataContext(opsDataContext);
                    // This loads the non-deleted files whose IDs were asked for, without change
                    // tracking, and copies their fields into new File objects. IDs that do not
                    // exist or point at deleted rows are dropped from the result without an error.
                    List<PelneRex.Shared.DataModels.Client.File> latestFiles = (from f in dataContext.Files.AsNoTracking()
                                                                                    where f.IsDeleted == false && fileIDs.Contains(f.ID)
                                                                                select new PelneRex.Shared.DataModels.Client.File
                                                                                {
                                                                                    Comment = f.Comment,
                                                                                    CreatedBy = f.CreatedBy,
                                                                                    CurrentModifier = f.CurrentModifier,
                                                                                    DateCreated = f.DateCreated,
                                                                                    DateModified = f.DateModified,
                                                                                    Description = f.Description,
                                                                                    FileMeta = f.FileMeta,
                                                                                    FolderID = f.FolderID,
                                                                                    IsDeleted = f.IsDeleted,
                                                                                    IsLatest = f.IsLatest,
                                                                                    SubType = f.SubType,
                                                                                    Type = f.Type,
                                                                                    ID = f.ID,
                                                                                    IsCheckedOut = f.IsCheckedOut,
                                                                                    IsEditRow = f.IsEditRow,
                                                                                    ModifiedBy = f.ModifiedBy,
                                                                                    Name = f.Name,
                                                                                    VersionControlID = f.VersionControlID,
                                                                                    VersionMajor = f.VersionMajor,
                                                                                    VersionMinor = f.VersionMinor,
                                                                                    WikiPageID = f.WikiPageID,
                                                                                    Details = f.Details
                                                                                }).ToList();

                    // A requested ID may point at an older version. Those rows are picked out here
                    // so they can be replaced by the latest version of the same context.
                    List<PelneRex.Shared.DataModels.Client.File> versionFiles = latestFiles.Where(f => f.IsLatest == false).ToList();
                    if (versionFiles.Any())
                    {
                        // The older rows are removed first, so that only latest versions are left
                        // before the replacements are added.
                        latestFiles.RemoveAll(f => f.IsLatest == false);
                        var versionControlIDs = versionFiles.Select(f => f.VersionControlID).ToList();
                        // This second query fetches the latest, non-deleted row for each version
                        // control ID that had an older version requested. The same fields are
                        // copied as in the first query.
                        latestFiles.AddRange((from f in dataContext.Files.AsNoTracking()
                                              where versionControlIDs.Contains(f.VersionControlID) &&
                                              f.IsDeleted == false &&
                                              f.IsLatest == true
                                              select new PelneRex.Shared.DataModels.Client.File
                                              {
                                                  Comment = f.Comment,
                                                  CreatedBy = f.CreatedBy,
                                                  CurrentModifier = f.CurrentModifier,
                                                  DateCreated = f.DateCreated,
                                                  DateModified = f.DateModified,
                                                  Description = f.Description,
                                                  FileMeta = f.FileMeta,
                                                  FolderID = f.FolderID,
                                                  IsDeleted = f.IsDeleted,
                                                  IsLatest = f.IsLatest,
                                                  SubType = f.SubType,
                                                  Type = f.Type,
                                                  ID = f.ID,
                                                  IsCheckedOut = f.IsCheckedOut,
                                                  IsEditRow = f.IsEditRow,
                                                  ModifiedBy = f.ModifiedBy,
                                                  Name = f.Name,
                                                  VersionControlID = f.VersionControlID,
                                                  VersionMajor = f.VersionMajor,
                                                  VersionMinor = f.VersionMinor,
                                                  WikiPageID = f.WikiPageID,
                                                  Details = f.Details
                                              }).ToList());
                    }
                    // These IDs are collected after the version swap, so the publish and job
                    // lookups run against the latest files.
                    var allVersionControlIDs = latestFiles.Select(f => f.VersionControlID).ToList();
                    var lastPublish = opsDataContext.PublishedObjects.Where(p => p.VersionControlID != null && allVersionControlIDs.Contains(p.VersionControlID.Value)).ToList();

                    // The most recent publish job per object is chosen by highest JobID, using the
                    // same rule as in SearchContexts.
                    var lastJobIds = opsDataContext.ClientJobs.Where(o => o.JobType == "Publish to web" && allVersionControlIDs.Contains(o.ObjectID))
                        .GroupBy(o => o.ObjectID)
                        .Select(g => g.Max(o => o.JobID))
                        .ToList();
                    // Only a failed most-recent job marks a context as failed. Earlier failures
                    // are ignored once a newer job exists.
                    var lastJobs = opsDataContext.ClientJobs.Where(j => j.State == "Failed" && lastJobIds.Contains(j.JobID))
                        .Select(j => new
                        {
                            j.ObjectID,
                            j.ErrorMessage
                        })
                        .ToList();

                    foreach (var file in latestFiles)
                    {
                        var lastJob = lastJobs.FirstOrDefault(failure => failure.ObjectID == file.VersionControlID);
                        // The file item includes the comment and the version list but leaves out
                        // the description, relationships, details, access history and permissions.
                        statusList.Add(GetRealtimeContextItem(
                            dataContext.GetFileItem(file, includeComment: true, includeDescription: false, includeRelationships: false, includeDetails: false, includeAccessHistory: false, includePermissions: false, includeVersions: true),
                            lastPublish.FirstOrDefault(o => o.VersionControlID == file.VersionControlID),
                            lastJob != null,
                            lastJob?.ErrorMessage));
                    }
                    // After all items are built, attachment status is updated in one call over the
                    // File of every item, working on the same objects that are returned.
                    dataContext.UpdateFileAttachmentStatus(new ObservableCollection<FileStorageItem>(statusList.Select(r => r.File)));
                }
                // The order of the returned list follows latestFiles, so any swapped-in latest
                // versions come after the files that were already latest.
                return statusList;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps a file with its publish state. PublishedDetails stays null when there is no
        /// publish record. The failure flag and message come from the caller's job lookup.
        /// </summary>
        private static RealtimeContextItem GetRealtimeContextItem(FileStorageItem file, op_PublishedObject pubObj, bool lastPublishFailed, string errorMessage)
        {
            try
            {
                RealtimeContextItem rc = new RealtimeContextItem()
                {
                    File = file,
                    LastPublishFailed = lastPublishFailed,
                    LastPublishFailureMessage = errorMessage
                };
                // Published details are built only when a publish record exists. Their results are
                // marked as not loaded, and their type is always RealtimeContext.
                if (pubObj != null)
                {
                    rc.PublishedDetails = new PublishedObject()
                    {
                        HasResultsLoaded = false,
                        _UTCLastPublished = pubObj.LatestPublishedDate,
                        Name = pubObj.Name,
                        ObjectID = pubObj.LatestObjectID,
                        PublishID = pubObj.PublishID,
                        Type = PublishedObjectType.RealtimeContext,
                        VersionControlID = pubObj.VersionControlID
                    };
                }
                // The caller adds the returned item to its list. Exceptions thrown while building
                // it are logged and rethrown below.
                return rc;
            }
            catch (Exception ex)
            {
                // Errors here are logged and then rethrown to SearchContexts or GetContextStatus,
                // which log them again before rethrowing.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }


    }
}
