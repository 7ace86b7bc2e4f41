/*
 * Records web publishing in the operations database and reads it back for searching. PublishObject
 * keeps one op_PublishedObject row per PublishID and adds an op_PublishHistory row for each
 * publish, flagging the new one as latest. PublishEmbeddedObject then hangs child histories off a
 * saved parent history. UpdatePublishResults folds incoming result values into op_PublishResult
 * rows and archives the prior value into op_PublishResultHistory when the local day changes.
 * SearchPublishedInstances turns EventDate criteria into a date window, converts that window into
 * a HistoryID list, and pages matching histories through TableSearchHelper. Most database methods
 * pass any exception to LoggerHelper.HandleException and rethrow it.
 */
using PelneRex.Shared.DataModels.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.IO;
using PelneRex.Shared.Serialization;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
        #region JavaScript Static Properties and vars

        /// <summary>
        /// The file name carries the assembly's major and minor version, so each such version
        /// yields its own script file name.
        /// </summary>
        public static string NORTALIAWebClientFileName
        {
            get
            {
                return "nortaliaWebClient-" + PelneRex.Shared.AssemblyMetadataHelper.GetAssemblyMajorAndMinorVersion() + ".js";
            }
        }

        /// <summary>
        /// Server-relative path of the versioned script; GetStandardHeaderScript prefixes it with
        /// the host when one is given.
        /// </summary>
        public static string NORTALIAWebLibScriptPath
        {
            get
            {
                return "/rpiwebclient/" + WebPublishingHelper.NORTALIAWebClientFileName;
            }
        }

        /// <summary>
        /// Unlike the library script path, the config script path has no version in it, so it stays
        /// the same across versions.
        /// </summary>
        public static string NORTALIAWebLibConfigPath
        {
            get
            {
                return "/rpiwebclient/nortaliaWebClient.config.js";
            }
        }

        /// <summary>
        /// Fixed key under which GetStandardHeaderScript stores the library script tag; the literal
        /// is parsed on every read and always gives the same value.
        /// </summary>
        public static Guid NORTALIAWebLibScriptID
        {
            get
            {
                return Guid.Parse("601BFCD9-1BED-4C19-B620-815B770A52A8");
            }
        }

        /// <summary>
        /// Fixed key for the config script tag in the header dictionary.
        /// </summary>
        public static Guid NORTALIAWebLibConfigID
        {
            get
            {
                return Guid.Parse("F2DD69F6-AEA6-44A0-8DC6-66DF98467A3E");
            }
        }

        public static Guid ReferralMetricID
        {
            get
            {
                return Guid.Parse("2757788d-878c-4a4e-ba22-84251123bc9a");
            }
        }

        #endregion

        #region Standard Header Scripts

        /// <summary>
        /// Builds one script tag for the config file and one for the versioned library, keyed by
        /// the two fixed IDs so callers can find or replace a tag by ID.
        /// </summary>
        public static Dictionary<Guid, string> GetStandardHeaderScript(string previewScriptURL)
        {
            // With a null or empty previewScriptURL the host stays empty and both src values are
            // plain server-relative paths.
            string host = string.Empty;
            if (!string.IsNullOrEmpty(previewScriptURL))
            {
                // Trailing slashes are removed because both paths begin with a slash; a base
                // ending in '/' would otherwise produce a double slash before the path.
                host = previewScriptURL.TrimEnd('/');
            }
            var headerScript = new Dictionary<Guid, string>();

            headerScript.Add(WebPublishingHelper.NORTALIAWebLibConfigID, string.Format("<script type=\"text/javascript\" src=\"{0}{1}\"></script>", host, NORTALIAWebLibConfigPath));
            headerScript.Add(WebPublishingHelper.NORTALIAWebLibScriptID, string.Format("<script type=\"text/javascript\" src=\"{0}{1}\"></script>", host, NORTALIAWebLibScriptPath));

            return headerScript;
        }

        #endregion

        /// <summary>
        /// Records one top-level publish: finds or creates the op_PublishedObject for
        /// obj.PublishID, clears IsLatest on its earlier histories, then inserts a new history
        /// flagged latest and returns it. It saves twice, first for the published object and then
        /// for the history, so the object row is stored before the history is added.
        /// </summary>
        public static op_PublishHistory PublishObject(WebPublishingDataContext dataContext, 
                                                                    IPublishable obj, 
                                                                    Shared.WebPublishSiteMap siteMap, 
                                                                    Guid? folderID, 
                                                                    int? parentID, 
                                                                    Guid? parentObjectID, 
                                                                    Shared.WebPublishMethod publishType, 
                                                                    string publishedBy,
                                                                    bool hasEmbeddedItems,
                                                                    string publishedURL,
                                                                    string contentPath,
                                                                    DateTime? publishedDate = null, 
                                                                    byte[] thumbnails = null,
                                                                    int? defaultIndex = null,
                                                                    bool isManualPublish = true)
        {
            try
            {
                // Include loads the existing histories with the object so the loop below can clear
                // their IsLatest flags in the same save.
                var pubObject = dataContext.op_PublishedObjects.Include(o => o.op_PublishHistories).Where(pubObj => pubObj.PublishID == obj.PublishID).FirstOrDefault();
                if (pubObject == null)
                {
                    // First publish of this PublishID: object type and version control ID come
                    // from obj only at creation; later publishes change just Name, LatestObjectID
                    // and the date.
                    pubObject = new op_PublishedObject()
                    {
                        PublishID = obj.PublishID,
                        Name = obj.Name,
                        ObjectType = obj.PublishedObjectType,
                        VersionControlID = obj.VersionControlID
                    };
                    dataContext.op_PublishedObjects.Add(pubObject);
                }
                else
                {
                    pubObject.Name = obj.Name;
                    // Each earlier history loses IsLatest so the new history added below is the
                    // one flagged latest for this PublishID.
                    foreach (var his in pubObject.op_PublishHistories)
                    {
                        his.IsLatest = false;
                    }
                }
                pubObject.LatestObjectID = obj.ID;
                // A missing publishedDate defaults to the current UTC time; the same value goes to
                // the object and, through LatestPublishedDate, to the history.
                if (publishedDate == null)
                {
                    publishedDate = DateTime.UtcNow;
                }
                pubObject.LatestPublishedDate = publishedDate.Value;
                // This save can fail when another publish of the same PublishID inserted its row
                // first; the catch re-reads the row instead of failing at once.
                try
                {
                    WebPublishingHelper.SubmitChanges(dataContext);
                }
                catch (Exception)
                {
                    LoggerHelper.Log("Error adding published object, checking to see if added in a parallel update");
                    // A short pause gives a parallel insert a moment to be committed; if the
                    // re-read still finds no row, the bare throw rethrows the original exception.
                    Thread.Sleep(100);
                    // When a row is found, publishing carries on with it and adds the history
                    // below.
                    pubObject = dataContext.op_PublishedObjects.Include(o => o.op_PublishHistories).Where(pubObj => pubObj.PublishID == obj.PublishID).FirstOrDefault();
                    if (pubObject == null)
                    {
                        // An error we cannot handle
                        throw;
                    }
                }

                // PublishedDate is taken from pubObject.LatestPublishedDate rather than the
                // argument, and PublishType is stored as the enum's name string.
                var hist = new op_PublishHistory()
                {
                    IsLatest = true,
                    PublishedDate = pubObject.LatestPublishedDate,
                    ObjectID = obj.ID,
                    Name = obj.Name,
                    ObjectType = obj.PublishedObjectType,
                    VersionControlID = obj.VersionControlID,
                    ParentHistoryID = parentID,
                    ParentObjectID = parentObjectID,
                    PublishID = obj.PublishID,
                    PublishType = publishType.ToString(),
                    PublishedIdentifier = obj.PublishedIdentifier,
                    PublishedBy = publishedBy,
                    HasEmbeddedItems = hasEmbeddedItems,
                    PublishURL = publishedURL,
                    ContentFolderPath = contentPath,
                    IsPublished = true,
                    DefaultContentIndex = defaultIndex,
                    PublishedMeta = obj.GetPublishMeta(),
                    IsManualPublish = isManualPublish
                };
                if (obj.StorageItem != null)
                {
                    hist.FileVersion = obj.StorageItem.Version;
                }
                // LINQ ToArray makes a new array, so later changes to the caller's array do not
                // reach the stored history.
                if (thumbnails != null)
                {
                    hist.Thumbnails = thumbnails.ToArray();
                }
                // Site and folder fields are filled only when a site map is given; folderID is
                // stored even when the site map has no such folder, and PublishFolderName then
                // stays unset.
                if (siteMap != null)
                {
                    hist.PublishSiteID = siteMap.ID;
                    hist.PublishSiteName = siteMap.Name;
                    hist.PublishFolderID = folderID;
                    if (folderID != null)
                    {
                        var folder = siteMap.GetFolder(folderID.Value);
                        if (folder != null)
                        {
                            hist.PublishFolderName = folder.Name;
                        }
                    }
                }
                dataContext.op_PublishHistories.Add(hist);
                // The second save writes the history; the returned row is saved, so it can serve
                // as the parent for PublishEmbeddedObject.
                WebPublishingHelper.SubmitChanges(dataContext);
                return hist;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Saves the publishing context's changes. A failed save (for example a parallel publish
        /// that inserted the same row first) is left to the caller.
        /// </summary>
        public static void SubmitChanges(WebPublishingDataContext dataContext)
        {
            dataContext.SubmitChanges();
        }

        /// <summary>
        /// Adds a child history for an item embedded in a published parent. Date, publish type,
        /// publisher, URL, site and folder are copied from parentInstance, and the parent's
        /// HistoryID and ObjectID form the link back. Unlike PublishObject it neither reads nor
        /// changes an op_PublishedObject row, leaves IsLatest on earlier histories as it is, and
        /// sets no thumbnails, content path, default index or IsManualPublish.
        /// </summary>
        public static op_PublishHistory PublishEmbeddedObject(WebPublishingDataContext dataContext, IPublishable obj, op_PublishHistory parentInstance)
        {
            try
            {
                var hist = new op_PublishHistory()
                {
                    IsLatest = true,
                    PublishedDate = parentInstance.PublishedDate,
                    ObjectID = obj.ID,
                    Name = obj.Name,
                    ObjectType = obj.PublishedObjectType,
                    VersionControlID = obj.VersionControlID,
                    ParentHistoryID = parentInstance.HistoryID,
                    ParentObjectID = parentInstance.ObjectID,
                    PublishID = obj.PublishID,
                    PublishType = parentInstance.PublishType,
                    PublishedIdentifier = obj.PublishedIdentifier,
                    PublishedBy = parentInstance.PublishedBy,
                    HasEmbeddedItems = false,
                    PublishURL = parentInstance.PublishURL,
                    PublishFolderID = parentInstance.PublishFolderID,
                    PublishFolderName = parentInstance.PublishFolderName,
                    PublishSiteID = parentInstance.PublishSiteID,
                    PublishSiteName = parentInstance.PublishSiteName,
                    IsPublished = true,
                    PublishedMeta = obj.GetPublishMeta()
                };
                if (obj.StorageItem != null)
                {
                    hist.FileVersion = obj.StorageItem.Version;
                }
                dataContext.op_PublishHistories.Add(hist);
                // Saved at once, so each embedded item costs its own save.
                WebPublishingHelper.SubmitChanges(dataContext);

                return hist;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Returns the lookup row for a goal name and object type, creating and saving one with a
        /// new random GoalID when none exists. Names are compared and stored in lower case, so
        /// "SignUp" and "signup" under the same object type share one GoalID, while the same name
        /// under another object type gets its own.
        /// </summary>
        public static op_PublishGoalIDLookup GetGoalID(WebPublishingDataContext dataContext, string goalName, string objectType)
        {
            try
            {
                // A null goal name gives null rather than an error, so callers must handle a
                // missing lookup.
                if (goalName == null)
                {
                    return null;
                }
                op_PublishGoalIDLookup goalLookup = dataContext.op_PublishGoalIDLookups.Where(gLkup => gLkup.GoalName == goalName.ToLower() && gLkup.ObjectType == objectType).FirstOrDefault();
                if (goalLookup == null)
                {
                    Guid goalID = Guid.NewGuid();
                    goalLookup = new op_PublishGoalIDLookup()
                    {
                        GoalID = goalID,
                        GoalName = goalName.ToLower(),
                        ObjectType = objectType
                    };
                    dataContext.op_PublishGoalIDLookups.Add(goalLookup);
                    // Saved straight away so a later lookup for the same name and type finds this
                    // row and reuses its GoalID.
                    dataContext.SubmitChanges();
                }
                return goalLookup;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        // Publishing results

        public static void UpdatePublishResults(string opsConnection, List<PublishResult> results)
        {
            // The current UTC time becomes the update timestamp for every result in the batch.
            WebPublishingHelper.UpdatePublishResults(opsConnection, results, DateTime.UtcNow);
        }

        /// <summary>
        /// Opens a data context for the connection string, applies the batch, and the using block
        /// disposes the context even when an exception is thrown.
        /// </summary>
        public static void UpdatePublishResults(string opsConnection, List<PublishResult> results, DateTime currentTimestamp)
        {
            try
            {
                using (WebPublishingDataContext dataContext = new WebPublishingDataContext(opsConnection))
                {
                    WebPublishingHelper.UpdatePublishResults(dataContext, results, currentTimestamp);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Merges a batch of result values into op_PublishResult rows: each result is matched to an
        /// existing row or added as a new one, existing rows are archived into
        /// op_PublishResultHistory on a change of local day, and everything is saved once after the
        /// loop. currentTimestamp becomes DateLastUpdated on every row touched.
        /// </summary>
        public static void UpdatePublishResults(WebPublishingDataContext dataContext, List<PublishResult> results, DateTime currentTimestamp)
        {
            try
            {
                foreach (var result in results)
                {
                    // A null PageHistoryID is stored as 0, and only on new rows; existing rows
                    // keep their own PageHistoryID.
                    int historyInstanceID = 0;
                    if (result.PageHistoryID != null)
                    {
                        historyInstanceID = result.PageHistoryID.Value;
                    }
                    op_PublishResult ret = null;
                    // Detail is cut to 1000 characters before matching, and the cut is written
                    // back to the caller's PublishResult, so lookup and stored value use the same
                    // text; a 1200-character detail keeps its first 1000.
                    if (result?.Detail?.Length > 1000)
                    {
                        result.Detail = result.Detail.Substring(0, 1000);
                    }

                    // The match key depends on which ID is set: a positive ChannelExecutionID
                    // comes first, then a positive PageHistoryID, otherwise only result ID,
                    // history ID and detail. A result with both IDs positive is matched by channel
                    // execution alone.
                    if (result.ChannelExecutionID != null && result.ChannelExecutionID.Value > 0)
                    {
                        ret = dataContext.op_PublishResults.Where(res =>
                            res.ResultID == result.ResultParameterID &&
                            res.HistoryID == result.HistoryInstanceID &&
                            res.ResultDetail == result.Detail &&
                            res.ChannelExecutionID == result.ChannelExecutionID.Value).FirstOrDefault();
                    }
                    else if (result.PageHistoryID != null && result.PageHistoryID.Value > 0)
                    {
                        ret = dataContext.op_PublishResults.Where(res =>
                            res.ResultID == result.ResultParameterID &&
                            res.HistoryID == result.HistoryInstanceID &&
                            res.ResultDetail == result.Detail &&
                            res.PageHistoryID == result.PageHistoryID.Value).FirstOrDefault();
                    }
                    else
                    {
                        ret = dataContext.op_PublishResults.Where(res =>
                            res.ResultID == result.ResultParameterID &&
                            res.HistoryID == result.HistoryInstanceID &&
                            res.ResultDetail == result.Detail).FirstOrDefault();
                    }

                    // Add brand new result
                    if (ret == null)
                    {
                        // A new row starts with the incoming value as CurrentValue whatever
                        // AddAsIncrement or AllowDecrease say, and PreviousValue is left unset.
                        ret = new op_PublishResult()
                        {
                            HistoryID = result.HistoryInstanceID,
                            ResultDetail = result.Detail,
                            ResultName = result.Name,
                            ResultID = result.ResultParameterID,
                            CurrentValue = result.Value,
                            DateLastUpdated = currentTimestamp,
                            PageHistoryID = historyInstanceID,
                            IsGoal = result.IsGoal,
                            ChannelExecutionID = result.ChannelExecutionID
                        };
                        dataContext.op_PublishResults.Add(ret);
                    }
                    // Update existing result and record history
                    else
                    {
                        // Add a new result history record if we have a new day
                        if (ret.DateLastUpdated.ToLocalTime().DayOfYear != currentTimestamp.ToLocalTime().DayOfYear)
                        {
                            // When the row was last updated on a different local day of the year,
                            // its old state is archived first: old CurrentValue, PreviousValue and
                            // timestamp, with DateID as the old local date in yyyyMMdd form. A row
                            // holding 12 from day 45 of the year, updated on day 46, gets a
                            // history row holding 12 and then PreviousValue 12.
                            op_PublishResultHistory hist = new op_PublishResultHistory()
                            {
                                HistoryID = result.HistoryInstanceID,
                                ResultDetail = result.Detail,
                                ResultName = result.Name,
                                ResultID = result.ResultParameterID,
                                CurrentValue = ret.CurrentValue,
                                DateID = Int32.Parse(ret.DateLastUpdated.ToLocalTime().ToString("yyyyMMdd")),
                                DateLastUpdated = ret.DateLastUpdated,
                                PreviousValue = ret.PreviousValue,
                                PageHistoryID = ret.PageHistoryID,
                                IsGoal = ret.IsGoal
                            };
                            dataContext.op_PublishResultHistories.Add(hist);
                            // PreviousValue moves only on a day change, so within one day it keeps
                            // the value the row held at the end of the last archived day.
                            ret.PreviousValue = ret.CurrentValue;
                        }

                        // The timestamp is refreshed even when the value below stays the same, so
                        // the next day-change check measures from this call.
                        ret.DateLastUpdated = currentTimestamp;

                        // AddAsIncrement adds the incoming value to the running total: a current
                        // 10 with an incoming 7 becomes 17.
                        if (result.AddAsIncrement == true)
                        {
                            ret.CurrentValue += result.Value;
                        }
                        else
                        {
                            // Otherwise the incoming value replaces the current one only when it
                            // is larger or decreases are allowed: with current 10 and incoming 7,
                            // the row stays at 10 unless AllowDecrease is set.
                            if (result.AllowDecrease || result.Value > ret.CurrentValue)
                            {
                                ret.CurrentValue = result.Value;
                            }
                        }
                    }
                }

                // One save covers every added row, archived history and changed value in the
                // batch.
                WebPublishingHelper.SubmitChanges(dataContext);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Lists the fields callers may search published instances by, pairing display names with
        /// field names. Type is limited to the listed object type names, and both date fields ask
        /// for UTC conversion. Criteria on EventDate are not searched directly:
        /// GetDateRangeFromCriteria removes them and turns them into a date window.
        /// </summary>
        public static List<SearchField> GetWebPublishInstanceSearchFields()
        {
            return new List<SearchField>()
            {
                new SearchField()
                {
                    Name = "Name",
                    FieldName = "Name",
                    FieldDataType = FieldDataType.String
                },
                new SearchField()
                {
                    Name = "Type",
                    FieldName = "ObjectType",
                    FieldDataType = FieldDataType.String,
                    ConstrainedValues = new List<string>()
                    {
                        "Landing Page",
                        "Rule Smart Asset",
                        "Goal Smart Asset",
                        "Interaction",
                        "Message Content",
                        "Rule",
                    }
                },
                new SearchField()
                {
                    Name = "Published Date",
                    FieldName = "PublishedDate",
                    FieldDataType = FieldDataType.Date,
                    PerformUTCDataConversion = true
                },
                new SearchField()
                {
                    Name = "Publish Site ID",
                    FieldName = "PublishSiteID",
                    FieldDataType = FieldDataType.Guid
                },
                new SearchField()
                {
                    Name = "Publish Folder ID",
                    FieldName = "PublishFolderID",
                    FieldDataType = FieldDataType.Guid
                },
                new SearchField()
                {
                    Name = "Event Date",
                    FieldName = "EventDate",
                    FieldDataType = FieldDataType.Date,
                    PerformUTCDataConversion = true
                },
                new SearchField()
                {
                    Name = "File Folder ID",
                    FieldName = "FolderID",
                    FieldDataType = FieldDataType.Guid
                },
                new SearchField()
                {
                    Name = "Search Subfolders",
                    FieldName = "SearchSub",
                    FieldDataType = FieldDataType.Boolean
                },
                new SearchField()
                {
                    Name = "Version Control ID",
                    FieldName = "VersionControlID",
                    FieldDataType = FieldDataType.Guid
                },
                new SearchField()
                    {
                        Name = "Journey ID",
                        FieldName = "JourneyID",
                        FieldDataType = FieldDataType.Guid
                    }
            };
        }

        /// <summary>
        /// Searches published instances and builds one result instance per history on the requested
        /// page. EventDate criteria are pulled out of searchCriteria first, which changes the
        /// caller's list, and the resulting window goes both to the history search and to
        /// GetPublishedInstance for each row. The context stays open until every instance is built,
        /// since each GetPublishedInstance call receives it.
        /// </summary>
        public static PublishedInstancesSearchResults SearchPublishedInstances(string opsConnection,
                                                                                List<SearchCriteria> searchCriteria,
                                                                                int pageNumber,
                                                                                int pageSize,
                                                                                bool getResults)
        {
            try
            {
                PublishedInstancesSearchResults ret = new PublishedInstancesSearchResults();
                // This call removes EventDate criteria from searchCriteria in place, and the
                // private overload may then add a HistoryID criterion to the same list.
                bool hasEventDateCriteria = WebPublishingHelper.GetDateRangeFromCriteria(searchCriteria, out DateTime? dateSearchMin, out DateTime? dateSearchMax);

                using (WebPublishingDataContext dataContext = new WebPublishingDataContext(opsConnection))
                {
                    int totalPages;
                    List<op_PublishHistory> pagedResults = WebPublishingHelper.SearchPublishedInstances(dataContext, searchCriteria, pageNumber, pageSize, getResults, out totalPages, dateSearchMin, dateSearchMax, hasEventDateCriteria);
                    ret.TotalNumberOfPages = totalPages;
                    ret.PageNumber = pageNumber;

                    foreach (var pageHist in pagedResults)
                    {
                        // ResultsSummary is the same object for every call here, and the date
                        // window and getResults are passed through unchanged.
                        ret.ResultInstances.Add(WebPublishingHelper.GetPublishedInstance(dataContext, pageHist, ret.ResultsSummary, null, null, dateSearchMin, dateSearchMax, getResults, null, false, null));
                    }
                }

                ret.ResultsSummary.ResetTotalCounts();

                return ret;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Collects every criterion on EventDate, removes them from the list and narrows them into
        /// one UTC window. Lower bounds keep the latest minimum and upper bounds the earliest
        /// maximum, so "&gt;= day 3" and "&gt;= day 7" give a minimum of day 7. EqualTo sets both
        /// ends to one instant. Returns true whenever any EventDate criterion was present, even if
        /// none used a handled operator and both bounds stay null.
        /// </summary>
        internal static bool GetDateRangeFromCriteria(List<SearchCriteria> searchCriteria, out DateTime? dateSearchMin, out DateTime? dateSearchMax)
        {
            var eventDateCriteria = searchCriteria.Where((criteria) => criteria.Field.FieldName == "EventDate").ToList();

            dateSearchMin = null;
            dateSearchMax = null;

            if (eventDateCriteria.Any())
            {
                // Removing them leaves only the remaining criteria for the table search; ToList
                // above already copied the matches, so the loop still sees them.
                searchCriteria.RemoveAll(criteria => criteria.Field.FieldName == "EventDate");

                foreach (var eventCriteria in eventDateCriteria)
                {
                    // Value must be a boxed DateTime or the cast throws; converting to UTC matches
                    // the UTC times PublishObject and UpdatePublishResults default to.
                    var eventDate = (((DateTime)eventCriteria.Value).ToUniversalTime());

                    // Operators not listed below are dropped and leave the window unchanged.
                    switch (eventCriteria.Operator)
                    {
                        case ExpressionOperator.EqualTo:
                            if (dateSearchMin == null || dateSearchMin.Value < eventDate)
                            {
                                dateSearchMin = eventDate;
                            }

                            if (dateSearchMax == null || dateSearchMax.Value > eventDate)
                            {
                                dateSearchMax = eventDate;
                            }
                            break;
                        // The queries compare with <= and >=, so strict and inclusive operators
                        // give the same bound here and below.
                        case ExpressionOperator.LessThan:
                        case ExpressionOperator.LessThanOrEqualTo:
                            if (dateSearchMax == null || dateSearchMax.Value > eventDate)
                            {
                                dateSearchMax = eventDate;
                            }
                            break;
                        case ExpressionOperator.MoreThanOrEqualTo:
                        case ExpressionOperator.MoreThan:
                            if (dateSearchMin == null || dateSearchMin.Value < eventDate)
                            {
                                dateSearchMin = eventDate;
                            }
                            break;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// When EventDate criteria existed, turns the date window into a HistoryID list criterion,
        /// then pages op_PublishHistories through TableSearchHelper with a PublishedDate field
        /// definition, the page size and the page number.
        /// </summary>
        private static List<op_PublishHistory> SearchPublishedInstances(WebPublishingDataContext dataContext,
                                                                        List<SearchCriteria> searchCriteria,
                                                                        int pageNumber,
                                                                        int pageSize,
                                                                        bool getResults,
                                                                        out int numberOfPages,
                                                                        DateTime? dateSearchMin,
                                                                        DateTime? dateSearchMax,
                                                                        bool hasEventDateCriteria)
        {
            try
            {
                if (hasEventDateCriteria) 
                {
                    var historyIDs = new List<int>();

                    var minDate = dateSearchMin;
                    var maxDate = dateSearchMax;

                    // A history matches if it was published within the window, or if any of its
                    // results or archived result histories was last updated within it; an open end
                    // drops that side of each comparison. With both bounds null the ID list stays
                    // empty, yet it is still added as a criterion below.
                    if (dateSearchMin != null || dateSearchMax != null)
                    {
                        if (dateSearchMin != null && dateSearchMax != null)
                        {
                            historyIDs = dataContext.op_PublishHistories.Where(
                                inst => 
                                (inst.PublishedDate >= minDate.Value && inst.PublishedDate <= maxDate.Value) ||
                                inst.op_PublishResults.Any(latestEvent => latestEvent.DateLastUpdated >= minDate.Value && latestEvent.DateLastUpdated <= maxDate.Value) ||
                                inst.op_PublishResultHistories.Any(latestEvent => latestEvent.DateLastUpdated >= minDate.Value && latestEvent.DateLastUpdated <= maxDate.Value)
                            ).Select(inst => inst.HistoryID).ToList();
                        }
                        else if (dateSearchMin != null)
                        {
                            historyIDs = dataContext.op_PublishHistories.Where(inst =>
                                (inst.PublishedDate >= minDate.Value) ||
                                inst.op_PublishResults.Any(latestEvent => latestEvent.DateLastUpdated >= minDate.Value) ||
                                inst.op_PublishResultHistories.Any(latestEvent => latestEvent.DateLastUpdated >= minDate.Value)
                            ).Select(inst => inst.HistoryID).ToList();
                        }
                        else if (dateSearchMax != null)
                        {
                            historyIDs = dataContext.op_PublishHistories.Where(inst =>
                                (inst.PublishedDate <= maxDate.Value) ||
                                inst.op_PublishResults.Any(latestEvent => latestEvent.DateLastUpdated <= maxDate.Value) ||
                                inst.op_PublishResultHistories.Any(latestEvent => latestEvent.DateLastUpdated <= maxDate.Value)
                            ).Select(inst => inst.HistoryID).ToList();
                        }
                    }

                    var searchField = new SearchField()
                    {
                        Name = "HistoryID",
                        FieldName = "HistoryID",
                        FieldDataType = FieldDataType.Integer,
                    };
                    // The matched IDs return as an IsInList criterion on HistoryID next to the
                    // caller's other criteria, and SearchItemsWithLargeInLists receives this
                    // possibly long list.
                    searchCriteria.Add(new SearchCriteria()
                    {
                        Field = searchField,
                        Operator = ExpressionOperator.IsInList,
                        Value = historyIDs
                    });
                }

                // An out parameter must be assigned before use; the search call below overwrites
                // this value with the real page count.
                numberOfPages = 1;
                return TableSearchHelper.SearchItemsWithLargeInLists<op_PublishHistory>(dataContext.op_PublishHistories,
                                                                           searchCriteria,
                                                                           new SearchField()
                                                                           {
                                                                               Name = "Published",
                                                                               FieldName = "PublishedDate",
                                                                               FieldDataType = FieldDataType.Date,
                                                                               PerformUTCDataConversion = true
                                                                           },
                                                                           false,
                                                                           pageSize,
                                                                           pageNumber,
                                                                           out numberOfPages).ToList();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }
    }
}
