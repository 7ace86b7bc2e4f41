/*
 * Imports keyword replies sent to a Twilio messaging service's numbers and turns them into
 * suppression rows, per-contact fulfillment states and per-keyword result counts for each active
 * channel execution. The method first settles a read window. Days too old for the message read API
 * get bulk export jobs, whose SIDs and pending days are kept in attributes of elemDetails, and
 * finished day files are later downloaded into messageList. Each execution then walks the service
 * numbers, merges day-file replies with recent API replies, and writes them to document
 * collections or, through staging tables, to relational tables. The global suppression update and
 * the new sync time come last.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Rest.Bulkexports.V1.Export;
using Twilio.Rest.Messaging.V1.Service;
using Twilio.Rest.Verify.V2;
using Twilio.Types;
using Twilio.Clients;
using Task = System.Threading.Tasks.Task;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    public static partial class TwilioHelper
    {
        /// <summary>
        /// Imports keyword replies for one Twilio channel. It first requests bulk exports for days
        /// older than 400 days, then reads exported day files and recent messages per service
        /// number. It stores suppression rows and per-contact states, writes results per execution,
        /// and updates the global suppression list. Progress is kept as attributes on elemDetails
        /// between runs.
        /// </summary>
        public static void ImportSubscriptionData(this ChannelTwilio channel, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, InteractionWorkflowDataContext dataContext, XElement elemDetails, ConnectionStrings connectionStrings, string globalSuppressionTable)
        {
            // SQL collects drop statements for the staging tables so the catch block can run them.
            List<string> SQL = new List<string>();
            // access is taken before the try block so the catch block can still use it to run the
            // cleanup drop statements gathered in SQL.
            IDatabaseAccess access = databaseObjects.DatabaseAccess;
            try
            {
                // The query generator quotes every table and column name used in the SQL built
                // below, and it also supplies the write schema and the table create and drop
                // statements.
                IQueryGenerator queryGenerator = databaseObjects.QueryGenerator;
                // Without a configured window, the default read range is the last 400 days.
                DateTime fromDate = DateTime.UtcNow.AddDays(-400), toDate = DateTime.UtcNow;
                // periodChange stays false unless a configured window has grown since the last
                // run. Together with ImportHistoricalData, it can force a new round of bulk export
                // requests.
                bool periodChange = false;
                // The token is decrypted once here, and every TwilioRestClient created later in
                // the method reuses it with the channel's AccountSID.
                string authToken = channel.AuthToken.GetDecryptedPassword();
                // A positive value is a configured window, and zero means the window continues
                // from the stored suppression data. A negative value matches neither branch, so
                // toDate keeps its initial value of now.
                if (channel.RetrievalPeriodWindowValue > 0)
                {
                    // retrievalPeriodDays is only used to compare this run's window with the one
                    // stored in LastRetrievalPeriodValue. toDate itself is computed separately in
                    // each branch.
                    int retrievalPeriodDays;
                    // The Monthly setting counts calendar months for toDate but uses 30-day months
                    // for the stored figure. Example: a value of 3 moves toDate three calendar
                    // months back and gives retrievalPeriodDays 90.
                    if (channel.RetrievalPeriodTimeFormat == TwilioPeriodTimeFormatType.Monthly)
                    {
                        // Despite its name, toDate marks the oldest edge of the window. It later
                        // becomes either the start of the message read or the first day of the
                        // bulk export range.
                        toDate = DateTime.UtcNow.AddMonths(-channel.RetrievalPeriodWindowValue);
                        // Thirteen months is treated as 400 days rather than 390 so the setting
                        // lines up with the 400-day limit used throughout this method.
                        if (channel.RetrievalPeriodWindowValue == 13)
                        {
                            retrievalPeriodDays = 400;
                        }
                        else
                        {
                            // Example: a value of 6 stores 180 days. That figure is only used for
                            // comparison and does not change toDate.
                            retrievalPeriodDays = channel.RetrievalPeriodWindowValue * 30;
                        }
                    }
                    else
                    {
                        // With a daily window, the value is already in days. Example: a value of
                        // 30 puts toDate 30 days back and stores 30.
                        toDate = DateTime.UtcNow.AddDays(-channel.RetrievalPeriodWindowValue);
                        retrievalPeriodDays = channel.RetrievalPeriodWindowValue;
                    }
                    // On the first run with a window, the value is only recorded and periodChange
                    // stays false, so a widened-window export cannot be triggered on that run.
                    if (elemDetails.Attribute("LastRetrievalPeriodValue") == null)
                    {
                        // The day count is stored as text and read back with Convert.ToInt32 on
                        // the next run.
                        elemDetails.SetAttributeValue("LastRetrievalPeriodValue", retrievalPeriodDays.ToString());
                    }
                    else
                    {
                        // periodChange is raised only when the window grows. A smaller window just
                        // records the new value, because the days it covers have already been
                        // requested.
                        int lastRetrievalPeriodDays = Convert.ToInt32(elemDetails.Attribute("LastRetrievalPeriodValue")?.Value);
                        // Example: a stored 90 and a new 180 set periodChange. A stored 180 and a
                        // new 90 leave it false.
                        if (retrievalPeriodDays > lastRetrievalPeriodDays)
                        {
                            periodChange = true;
                        }
                        // The attribute is overwritten on every run, so the next comparison always
                        // uses the window from the previous run.
                        elemDetails.Attribute("LastRetrievalPeriodValue")!.Value = retrievalPeriodDays.ToString();
                    }
                }
                else if (channel.RetrievalPeriodWindowValue == 0)
                {
                    // With no configured window, reading continues from the latest stored
                    // suppression row rather than from a fixed number of days back.
                    StringBuilder fetchSQL = new StringBuilder(128);
                    // Only the ActivityDate column is selected, and the whole table is sorted so
                    // that its last row holds the most recent date.
                    fetchSQL.Append($"SELECT {queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")} FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("TwilioSMS_Suppression")} ORDER BY {queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")}");
                    // When the table has no rows, the else branch below sets toDate to a fixed
                    // early date instead.
                    var dt = access.GetDatatable(fetchSQL.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        // Rows come back in ascending ActivityDate order, so the last row holds
                        // the most recent suppression date. Its time of day is dropped so that
                        // whole day is imported again.
                        DataRowCollection dtRows = dt.AsEnumerable().First().Table.Rows;
                        // ItemArray[0] is the ActivityDate value, because it is the only column in
                        // the query.
                        var currentPlanDate = (DateTime)dtRows[dtRows.Count - 1].ItemArray[0];
                        // Example: a latest row at 14:35 on some day gives toDate at midnight of
                        // that same day, so messages from earlier that day are read again.
                        toDate = new DateTime(currentPlanDate.Year, currentPlanDate.Month, currentPlanDate.Day);
                    }
                    else
                    {
                        // With no suppression rows yet, toDate falls to this fixed early date.
                        // That puts it more than 400 days back, so the bulk export path below
                        // becomes eligible on the first run.
                        toDate = DateTime.ParseExact("16/12/2009", "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }
                }

                // The bulk export path runs only when toDate is more than 400 days old. When
                // toDate is newer than that, the message read API covers the whole period, so
                // reading starts at toDate. When it is older, fromDate stays at 400 days back and
                // the older days are left to bulk export.
                if ((DateTime.UtcNow - toDate).TotalDays < 401)
                {
                    // Example: toDate 90 days back gives 90, which is under 401, so fromDate moves
                    // to toDate and the API reads all 90 days. With toDate 500 days back, fromDate
                    // stays at 400 days back.
                    fromDate = toDate;
                }
                // exportAll is read only in the document-database branch, where it decides whether
                // zero results are written for every keyword state.
                bool exportAll = true;
                if (elemDetails.Attribute("lastSubscriptionSynchOE") != null)
                {
                    // Once a sync time is stored, it replaces the window-based start. If that time
                    // is more than 400 days old, it is clamped back to the configured window, or
                    // to 400 days when no window is set.
                    fromDate = Convert.ToDateTime(elemDetails.Attribute("lastSubscriptionSynchOE")?.Value).ToUniversalTime();
                    // Example: a sync time stored 10 days ago starts reading 10 days back. A sync
                    // time 450 days old with a daily window of 60 is clamped to 60 days back.
                    if ((DateTime.UtcNow - fromDate).TotalDays > 400)
                    {
                        if (channel.RetrievalPeriodWindowValue > 0)
                        {
                            if (channel.RetrievalPeriodTimeFormat == TwilioPeriodTimeFormatType.Monthly)
                            {
                                // Clamping uses calendar months here, matching how toDate was
                                // computed for the Monthly format.
                                fromDate = DateTime.UtcNow.AddMonths(-channel.RetrievalPeriodWindowValue);
                            }
                            else
                            {
                                fromDate = DateTime.UtcNow.AddDays(-channel.RetrievalPeriodWindowValue);
                            }
                        }
                        else
                        {
                            // Without a window, the clamp falls back to the default 400-day start.
                            fromDate = DateTime.UtcNow.AddDays(-400);
                        }
                    }
                    // exportAll is true only on a run with no stored sync time. Only then, or when
                    // no tracks were found, are zero results written for every keyword state.
                    exportAll = false;
                }

                // BulkExportDays collects yyyy-MM-dd day strings that are already covered by
                // existing exports. The gap search below skips these days so they are not
                // requested again.
                List<string> BulkExportDays = new List<string>();

                // && binds tighter than ||, so this reads (no recorded export days, or pending
                // retries, and toDate older than 400 days) OR (the window grew and historical
                // import is on). A widened window therefore requests exports even when
                // BulkExportDays is already set.
                if (((elemDetails.Attribute("BulkExportDays") == null || elemDetails.Attribute("FailedExportDaysForRetry") != null) && (DateTime.UtcNow - toDate).TotalDays > 400) || periodChange && channel.ImportHistoricalData)
                {
                    // isRetry decides whether this run rebuilds the stored failed ranges or
                    // computes new ranges from the uncovered days.
                    bool isRetry = false;
                    // Bulk exports cover from toDate up to 400 days before now. Anything newer is
                    // read through the message API further down.
                    DateTime fromExportDate = toDate, toExportDate = DateTime.UtcNow.AddDays(-400);
                    // One name is shared by every export job created in this run, and the GUID
                    // keeps it distinct from earlier runs of the same channel.
                    string ExportNameSuffix = channel.Name + " " + Guid.NewGuid().ToString();
                    // exportJobSIDs gathers SIDs from the existing usable jobs and from the jobs
                    // created below. After the ranges are sent, the list is appended to the
                    // ExportJobSids attribute.
                    List<string> exportJobSIDs = new List<string>();

                    // A retry needs both the attribute and a non-blank value. An empty attribute
                    // leaves isRetry false, so the gap search runs instead.
                    if (elemDetails.Attribute("FailedExportDaysForRetry") != null)
                    {
                        if (!string.IsNullOrWhiteSpace(elemDetails.Attribute("FailedExportDaysForRetry")?.Value))
                        {
                            // When LastFailedExportDate is missing or blank, this stays empty, and
                            // that leads to an immediate retry below.
                            string lastFailedEventExportDate = string.Empty;
                            if (elemDetails.Attribute("LastFailedExportDate") != null)
                            {
                                if (!string.IsNullOrWhiteSpace(elemDetails.Attribute("LastFailedExportDate")?.Value))
                                {
                                    lastFailedEventExportDate = elemDetails.Attribute("LastFailedExportDate")?.Value;
                                }
                            }
                            if (!string.IsNullOrWhiteSpace(lastFailedEventExportDate))
                            {
                                // A failed range is retried only on a UTC day other than the day
                                // it last failed, so a failing export is attempted at most once a
                                // day. With no recorded failure date, the retry happens at once.
                                if (DateTime.Parse(lastFailedEventExportDate) != DateTime.UtcNow.Date)
                                {
                                    // Example: a failure stored for day D parses to midnight of D.
                                    // On day D it equals UtcNow.Date and no retry happens, while
                                    // on any later day the retry runs.
                                    isRetry = true;
                                }
                            }
                            else
                            {
                                // A retry list with no recorded failure date is retried straight
                                // away.
                                isRetry = true;
                            }
                        }
                    }

                    // On a retry the export service is not queried, so BulkExportDays stays empty
                    // and only the stored failed ranges are requested.
                    if (!isRetry)
                    {
                        // These are the days the Messages export already has available. Only days
                        // inside the export window are kept, so they are not requested again.
                        foreach (var day in DayResource.Read("Messages", null, null, new TwilioRestClient(channel.AccountSID, authToken, httpClient: GetLoggingHandler(channel.TraceEnabled))))
                        {
                            // The day string is converted so that it can be compared by date with
                            // the window edges.
                            var dtDay = Convert.ToDateTime(day.Day);
                            // Both edges are inclusive, and only the date part is compared, so the
                            // time of day on fromExportDate and toExportDate does not matter.
                            if (dtDay.Date >= fromExportDate.Date && dtDay.Date <= toExportDate.Date)
                            {
                                // The day is stored as the text Twilio returned, and the gap
                                // search below matches it against yyyy-MM-dd strings.
                                BulkExportDays.Add(day.Day);
                            }
                        }
                        // Days claimed by jobs that are still pending or have finished are also
                        // treated as covered. The jobs' SIDs are kept so their completion can be
                        // checked on later runs.
                        foreach (var export in ExportCustomJobResource.Read("Messages", null, null, new TwilioRestClient(channel.AccountSID, authToken, httpClient: GetLoggingHandler(channel.TraceEnabled))))
                        {
                            bool includeInAvailableExports = false;
                            // A job without details adds neither days nor its SID.
                            if (export.Details != null)
                            {
                                // We should try to use the days from export job and not through day in case it is containing more days which have not been processed on Twilio's end.
                                foreach (var exportDetail in JArray.Parse(export.Details.ToString()!))
                                {
                                    // Each detail entry is an object that carries a status and a
                                    // days array.
                                    var jobDetails = JObject.Parse(exportDetail.ToString());
                                    // Status values are compared in upper case.
                                    if (jobDetails["status"].ToString().ToUpper() == "RUNNING" || jobDetails["status"].ToString().ToUpper() == "SUBMITTED" ||
                                        jobDetails["status"]!.ToString().ToUpper() == "COMPLETE" || jobDetails["status"].ToString().ToUpper() == "COMPLETEDEMPTYRECORDS")
                                    {
                                        includeInAvailableExports = true;
                                        // Unlike the days read above, these days are not limited
                                        // to the window. The gap search only looks up days inside
                                        // the window, so entries outside it change no range.
                                        foreach (var day in jobDetails["days"]!)
                                        {
                                            // The Contains check keeps each day once, even when a
                                            // day comes from both the Day listing and a job.
                                            if (!BulkExportDays.Contains(day.ToString()))
                                            {
                                                BulkExportDays.Add(day.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            // A job is tracked only if at least one of its detail entries is in a
                            // usable status. The Contains check keeps each SID once.
                            if (includeInAvailableExports && !exportJobSIDs.Contains(export.JobSid)) 
                            { 
                                // The SID of an existing job joins the list written to
                                // ExportJobSids, so its days can be matched to a completed or
                                // empty status later.
                                exportJobSIDs.Add(export.JobSid);
                            }
                        }
                    }

                    // Each range becomes one custom export job. A range can be a single day when
                    // its start and end are the same.
                    List<BulkExportDateRange> exportDateRanges = new List<BulkExportDateRange>();

                    if (isRetry)
                    {
                        // FailedExportDaysForRetry holds start,end pairs written by the catch
                        // block below, so the values are read two at a time. If the count is odd,
                        // the last value never becomes a range.
                        List<string> dailyExports = elemDetails.Attribute("FailedExportDaysForRetry")?.Value!.Split(',').ToList()!;
                        string dateStart = string.Empty;
                        // dateStart alternates between holding a pending start day and being
                        // empty, which is how the values are paired.
                        foreach (string filterDay in dailyExports)
                        {
                            if (string.IsNullOrWhiteSpace(dateStart))
                            {
                                dateStart = filterDay;
                            }
                            else
                            {
                                // The range is built only once the second value of a pair has been
                                // read.
                                BulkExportDateRange exportDateRange = new BulkExportDateRange()
                                {
                                    StartDate = DateTime.ParseExact(dateStart, "yyyy-MM-dd", CultureInfo.InvariantCulture),
                                    EndDate = DateTime.ParseExact(filterDay, "yyyy-MM-dd", CultureInfo.InvariantCulture),
                                };

                                exportDateRanges.Add(exportDateRange);
                                // The start is cleared so that the next value opens a new pair.
                                dateStart = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        // When nothing in the window is already covered, one range spans the whole
                        // window.
                        if (BulkExportDays.Count == 0)
                        {
                            // Example: a window from 500 to 400 days back with nothing exported
                            // becomes a single range from its first day to its last.
                            BulkExportDateRange exportDateRange = new BulkExportDateRange() {
                                StartDate  = fromExportDate,
                                EndDate = toExportDate
                            };
                            exportDateRanges.Add(exportDateRange);
                        }
                        else
                        {
                            string dateStart = string.Empty;
                            string dateEnd = string.Empty;
                            // The yyyy-MM-dd strings sort in date order, because the year, month
                            // and day all have fixed widths.
                            BulkExportDays.Sort();
                            // This walks every day in the export window and collects runs of days
                            // that no existing export job covers. Example: window days 1 to 10
                            // with days 4 and 8 already exported gives ranges 1 to 3 and 5 to 7,
                            // plus 9 to 10 added after the loop. An exported day closes the run
                            // before it.
                            for (DateTime curDate = fromExportDate; curDate <= toExportDate; curDate = curDate.AddDays(1))
                            {
                                // The window day is formatted the same way as the stored entries
                                // so that Contains can match them exactly.
                                if (BulkExportDays.Contains(curDate.ToString("yyyy-MM-dd")))
                                {
                                    // An exported day that does not follow an open run adds
                                    // nothing.
                                    if (!string.IsNullOrWhiteSpace(dateStart))
                                    {
                                        // A run with only one day has no dateEnd, so the range
                                        // starts and ends on that day. Example: only day 5 missing
                                        // gives the range 5 to 5.
                                        BulkExportDateRange exportDateRange = new BulkExportDateRange(){ 
                                            StartDate = DateTime.ParseExact(dateStart, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                                            EndDate = DateTime.ParseExact(string.IsNullOrWhiteSpace(dateEnd) ? dateStart : dateEnd, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                                        };

                                        exportDateRanges.Add(exportDateRange);
                                        // Both strings are cleared so that the next uncovered day
                                        // starts a fresh run.
                                        dateStart = string.Empty;
                                        dateEnd = string.Empty;
                                    }                                    
                                }
                                else if (string.IsNullOrWhiteSpace(dateStart))
                                {
                                    // The start and end are kept as strings in this fixed
                                    // invariant format so the ParseExact calls that build each
                                    // range read them back the same way.
                                    dateStart = curDate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    // Each further uncovered day moves the run's end forward,
                                    // while the start stays fixed.
                                    dateEnd = curDate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                }
                            }

                            // This closes a run that reaches the end of the window without being
                            // followed by an exported day.
                            if (!string.IsNullOrWhiteSpace(dateStart))
                            {
                                // The same single-day rule applies here: an empty dateEnd makes
                                // the end equal to the start.
                                BulkExportDateRange exportDateRange = new BulkExportDateRange(){ 
                                    StartDate = DateTime.ParseExact(dateStart, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                                    EndDate = DateTime.ParseExact(string.IsNullOrWhiteSpace(dateEnd) ? dateStart : dateEnd, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                                };
                                exportDateRanges.Add(exportDateRange);
                            }
                        }
                    }

                    // The failed list holds start and end strings in pairs, in the order the
                    // ranges were tried.
                    List<string> failedExportDateRanges = new List<string>();

                    // Each range has its own try block, so a failure on one range still lets the
                    // remaining ranges be requested.
                    foreach (BulkExportDateRange exportDateRange in exportDateRanges)
                    {
                        try
                        {
                            // Every export job in this method uses the Messages resource type, the
                            // same one used when the days and jobs were read.
                            string exportResourceType = "Messages";
                            // One custom export job is created per range. The start and end are
                            // sent as yyyy-MM-dd, and the optional notification email is left null
                            // when blank.
                            ExportCustomJobResource exportJob = ExportCustomJobResource.Create(
                                exportResourceType,
                                exportDateRange.StartDate.ToString("yyyy-MM-dd"),
                                exportDateRange.EndDate.ToString("yyyy-MM-dd"),
                                ExportNameSuffix,
                                null,
                                null,
                                string.IsNullOrWhiteSpace(channel.BulkExportNotificationEmail)? null : channel.BulkExportNotificationEmail,
                                new TwilioRestClient(channel.AccountSID, authToken, httpClient: GetLoggingHandler(channel.TraceEnabled))
                            );
                            // A SID is recorded once, even if it was already listed.
                            if (!string.IsNullOrWhiteSpace(exportJob.JobSid) && !exportJobSIDs.Contains(exportJob.JobSid))
                            {
                                // A new job's SID is added only when the create call returned one,
                                // so a blank SID is never stored.
                                exportJobSIDs.Add(exportJob.JobSid);
                            }
                            // LastExportStartDay is written only once, by the first range that
                            // succeeds, and later runs leave it unchanged.
                            if (elemDetails.Attribute("LastExportStartDay") == null)
                            {
                                // Because of the null check, this records the start of the first
                                // successful range of the first run that has one.
                                elemDetails.SetAttributeValue("LastExportStartDay", exportDateRange.StartDate.ToString("yyyy-MM-dd"));
                            }
                        }
                        catch (Exception ex)
                        {
                            // The full exception, including its stack trace, is written to the
                            // trace under this class's name.
                            Trace.TraceError(typeof(TwilioHelper).FullName + Environment.NewLine + ex);
                            // A failed range is stored as its start and end day so the retry
                            // branch can rebuild it as a pair.
                            failedExportDateRanges.Add(exportDateRange.StartDate.ToString("yyyy-MM-dd"));
                            // Example: a failed range from day A to day B adds "A" then "B", which
                            // the retry branch later reads as one pair.
                            failedExportDateRanges.Add(exportDateRange.EndDate.ToString("yyyy-MM-dd"));
                            // The date is written as yyyy-MM-dd in UTC, which the retry check
                            // parses and compares with UtcNow.Date.
                            if (elemDetails.Attribute("LastFailedExportDate") == null)
                            {
                                elemDetails.SetAttributeValue("LastFailedExportDate", DateTime.UtcNow.ToString("yyyy-MM-dd"));
                            }
                            else
                            {
                                elemDetails.Attribute("LastFailedExportDate")!.Value = DateTime.UtcNow.ToString("yyyy-MM-dd");
                            }
                        }
                    }

                    // A run with no failures clears the stored retry list, which stops the retry
                    // branch on the next run.
                    if (failedExportDateRanges.Count > 0)
                    {
                        // Example: two failed ranges are stored as "A,B,C,D". The stored value is
                        // replaced, not appended, so only this run's failures remain.
                        string failedExportDaysForRetry = string.Join(",", failedExportDateRanges);
                        if (elemDetails.Attribute("FailedExportDaysForRetry") == null)
                        {
                            elemDetails.SetAttributeValue("FailedExportDaysForRetry", failedExportDaysForRetry);
                        }
                        else
                        {
                            elemDetails.Attribute("FailedExportDaysForRetry")!.Value = failedExportDaysForRetry;
                        }
                    }
                    else if (elemDetails.Attribute("FailedExportDaysForRetry") != null)
                    {
                        // The attribute is removed rather than blanked, so the retry condition
                        // that checks for its presence no longer holds.
                        elemDetails.Attribute("FailedExportDaysForRetry")!.Remove();
                    }

                    // When no job was found or created, ExportJobSids keeps its previous value.
                    if (exportJobSIDs.Count > 0)
                    {
                        // The SIDs are joined with commas, which matches how the download step
                        // splits them.
                        string exportjobSIDs = string.Join(",", exportJobSIDs);
                        if (elemDetails.Attribute("ExportJobSids") == null)
                        {
                            elemDetails.SetAttributeValue("ExportJobSids", exportjobSIDs);
                        }
                        else
                        {
                            // A blank stored value is replaced outright, which avoids a leading
                            // comma.
                            if (string.IsNullOrWhiteSpace(elemDetails.Attribute("ExportJobSids")!.Value))
                            {
                                elemDetails.Attribute("ExportJobSids")!.Value = exportjobSIDs;
                            }
                            else
                            {
                                // New job SIDs are appended to those already stored, so jobs from
                                // earlier runs are still checked until they complete.
                                elemDetails.Attribute("ExportJobSids")!.Value = elemDetails.Attribute("ExportJobSids")!.Value + "," + exportjobSIDs;
                            }
                        }
                    }

                    // BulkExportDays is reset to every day in the window, one yyyy-MM-dd entry per
                    // day. Example: a window of 2 to 4 March stores three entries. The download
                    // step removes days as they are read.
                    DateTime curExportDate = fromExportDate;
                    // exportDays covers the whole window whether or not some days were exported
                    // earlier or failed, so every day in the window is expected to be downloaded.
                    List<string> exportDays = new List<string>();
                    // Both ends are inclusive, so a window that starts and ends on the same day
                    // still stores one entry.
                    while (curExportDate <= toExportDate)
                    {
                        exportDays.Add(curExportDate.ToString("yyyy-MM-dd"));
                        curExportDate = curExportDate.AddDays(1);
                    }
                    string bulkExportDays = string.Join(",", exportDays);
                    // The stored day list is replaced, not merged, with any days that an earlier
                    // run left pending.
                    if (elemDetails.Attribute("BulkExportDays") == null)
                    {
                        elemDetails.SetAttributeValue("BulkExportDays", bulkExportDays);
                    }
                    else
                    {
                        elemDetails.Attribute("BulkExportDays")!.Value = bulkExportDays;
                    }
                }

                // messageList holds keyword replies from the day files for every service number.
                // Each number later picks out its own replies by matching the To field.
                List<MessageResource> messageList = new List<MessageResource>();

                // Exported day files are read only when historical import is enabled. A day stays
                // in BulkExportDays until its file has been downloaded and read, or its job
                // reports no records.
                if (elemDetails.Attribute("BulkExportDays") != null && channel.ImportHistoricalData)
                {
                    // After all days are handled, the stored value can be an empty string. That
                    // splits into a single blank entry, which the IsNullOrWhiteSpace check below
                    // skips.
                    List<string> timePartitionDays = elemDetails.Attribute("BulkExportDays")?.Value!.Split(',').ToList()!;
                    // failedTimePartitionDays starts as a copy of all the days and is the list
                    // written back. A day is dropped from it only once it has been handled.
                    List<string> failedTimePartitionDays = new List<string>(timePartitionDays);
                    // Without stored SIDs, no day is removed as empty, and every listed day goes
                    // on to the download step.
                    if (elemDetails.Attribute("ExportJobSids") != null)
                    {
                        // Blank entries can appear here too, for example when every SID was
                        // removed on an earlier run. They are skipped below.
                        List<string> exportJobSIDs = elemDetails.Attribute("ExportJobSids")?.Value!.Split(',').ToList()!;
                        // failedJobSIDs starts as a copy. Only jobs that are found finished are
                        // removed, and the rest are written back.
                        List<string> failedJobSIDs = new List<string>(exportJobSIDs);
                        foreach (var exportJobSID in exportJobSIDs)
                        {
                            // A blank SID is skipped without calling the API, so it stays in
                            // failedJobSIDs and is written back.
                            if (!string.IsNullOrWhiteSpace(exportJobSID))
                            {
                                // A job counts as finished only when none of its detail entries is
                                // still RUNNING or SUBMITTED. An unfinished job stays in the SID
                                // list for the next run.
                                JobResource job = JobResource.Fetch(exportJobSID, client: new TwilioRestClient(channel.AccountSID, authToken, httpClient: GetLoggingHandler(channel.TraceEnabled)));
                                // Both objects start empty, so a job with no matching status makes
                                // their days lookups return null and removes nothing.
                                JObject completedEmptyJob = new JObject();
                                JObject completedJob = new JObject();
                                // exportJobCompleted starts true, so a job whose details are null
                                // counts as finished. Because it has no days, it is still left in
                                // the SID list.
                                bool exportJobCompleted = true;
                                if (job.Details != null)
                                {
                                    // Each entry of the job details is checked, and the loop stops
                                    // at the first entry that is still running or submitted.
                                    foreach (var jobDetail in JArray.Parse(job.Details.ToString()!))
                                    {
                                        var jobDetails = JObject.Parse(jobDetail.ToString());
                                        if (jobDetails["status"]?.ToString().ToUpper() == "RUNNING" || jobDetails["status"]?.ToString().ToUpper() == "SUBMITTED")
                                        {
                                            exportJobCompleted = false;
                                            break;
                                        }
                                        else
                                        {
                                            // When several entries share a status, the last one
                                            // seen replaces the earlier one, so only its days are
                                            // used.
                                            if (jobDetails["status"]?.ToString().ToUpper() == "COMPLETEDEMPTYRECORDS")
                                            {
                                                completedEmptyJob = jobDetails;
                                            }
                                            if (jobDetails["status"]?.ToString().ToUpper() == "COMPLETED")
                                            {
                                                completedJob = jobDetails;
                                            }
                                        }
                                    }
                                }
                                if (exportJobCompleted)
                                {
                                    // Days that a finished job reports as having no records need
                                    // no download, so they are removed from both the download list
                                    // and the pending list.
                                    if (completedEmptyJob["days"] != null)
                                    {
                                        // Each day listed by an empty job is removed from both
                                        // lists, so it is neither downloaded now nor kept as
                                        // pending.
                                        foreach (var day in completedEmptyJob["days"]!)
                                        {
                                            if (timePartitionDays.Contains(day.ToString())) 
                                            {
                                                timePartitionDays.Remove(day.ToString());
                                            }
                                            if (failedTimePartitionDays.Contains(day.ToString())) 
                                            {
                                                failedTimePartitionDays.Remove(day.ToString());
                                            }
                                        }
                                        // A job is removed from the SID list only when its empty
                                        // entry lists days.
                                        if (failedJobSIDs.Contains(exportJobSID))
                                        {
                                            failedJobSIDs.Remove(exportJobSID);
                                        }
                                    }
                                }
                                // A job that completed with data is dropped from the stored SIDs,
                                // while its days remain in the day list for download.
                                if (exportJobCompleted && completedJob["days"] != null && failedJobSIDs.Contains(exportJobSID))
                                {
                                    // The job leaves the SID list, but its days stay in
                                    // timePartitionDays and are downloaded below.
                                    failedJobSIDs.Remove(exportJobSID);
                                }
                            }
                        }
                        // Only the SIDs of jobs still outstanding are written back.
                        string exportJobSIDsValue = string.Join(",", failedJobSIDs);
                        // Writing back an empty list stores an empty string, so the next run finds
                        // the attribute but skips its blank entry.
                        if (elemDetails.Attribute("ExportJobSids") == null)
                        {
                            elemDetails.SetAttributeValue("ExportJobSids", exportJobSIDsValue);
                        }
                        else
                        {
                            elemDetails.Attribute("ExportJobSids")!.Value = exportJobSIDsValue;
                        }
                    }

                    // Day files are downloaded into the directory configured for the operation
                    // database.
                    var conn = FileOutputHelper.GetFileOutputDirectory(connectionStrings.OperationDatabase);

                    // When every day has been removed as empty, the download loop and its
                    // write-back are skipped, and the earlier stored value remains.
                    if (timePartitionDays.Count > 0)
                    {
                        // One client with up to five retry attempts is shared by all day downloads
                        // in this run.
                        var retryDayFileClient = RetryableHttpClient.Create(acceptBadSslCerts: false, maxRetryAttempts: 5, executionName: "Twilio_DownloadDayFile");
                        // Each day is handled in its own try block. A failure on one day does not
                        // stop the others and leaves that day pending.
                        foreach (var timePartitionDay in timePartitionDays)
                        {
                            try
                            {
                                // Blank entries from splitting an empty stored value are skipped,
                                // and they stay in failedTimePartitionDays.
                                if (!string.IsNullOrWhiteSpace(timePartitionDay))
                                {
                                    // This reads the day resource to get the day's download
                                    // location.
                                    var day = DayResource.Fetch("Messages", timePartitionDay, client: new TwilioRestClient(channel.AccountSID, authToken, httpClient: GetLoggingHandler(channel.TraceEnabled)));
                                    // A day with no redirect has no file yet. It is left in the
                                    // pending list and tried again on the next run.
                                    if (day.RedirectTo != null)
                                    {
                                        string fullPath;
                                        // DownloadDayFile receives the shared retrying client, the
                                        // output directory and the redirect location. It returns
                                        // the local file path through fullPath, and that file is
                                        // read right after.
                                        DownloadDayFile(retryDayFileClient, conn, day.RedirectTo.ToString(), day.ToString(), channel, out fullPath);
                                        // The using block closes the reader even if reading a line
                                        // throws.
                                        using (StreamReader sr = File.OpenText(fullPath))
                                        {
                                            // The day file holds one JSON message per line, and
                                            // each line is read as a MessageResource.
                                            while (sr.ReadLine() is { } line)
                                            {
                                                // An exception while reading a file sends control to
                                                // the catch below. Replies already added from that
                                                // file stay in messageList, and the day stays
                                                // pending.
                                                var json = JsonConvert.DeserializeObject<MessageResource>(line);
                                                // Only inbound messages are considered. The body is
                                                // uppercased and trimmed, then must equal a keyword
                                                // exactly, so text around a keyword does not match.
                                                if (string.Equals(json.Status.ToString()!.ToUpper(), "RECEIVED", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    // A line whose body does not equal a keyword after
                                                    // trimming is dropped here and never reaches the
                                                    // suppression rows.
                                                    var text = json.Body.ToUpper().Trim();
                                                    if (string.Equals(text, "STOP", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "STOPALL", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "UNSUBSCRIBE", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "CANCEL", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "END", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "REVOKE", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "OPTOUT", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "QUIT", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "START", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "YES", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "UNSTOP", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "HELP", StringComparison.InvariantCultureIgnoreCase) ||
                                                        string.Equals(text, "INFO", StringComparison.InvariantCultureIgnoreCase))
                                                    {
                                                        // Opt-in and help keywords are kept along with
                                                        // opt-out keywords, so all thirteen keywords reach
                                                        // the suppression rows.
                                                        messageList.Add(json);
                                                    }
                                                }
                                            }
                                        }
                                        // The day is dropped from the pending list only after its
                                        // whole file has been read without an exception.
                                        if (failedTimePartitionDays.Contains(timePartitionDay))
                                        {
                                            failedTimePartitionDays.Remove(timePartitionDay);
                                        }
                                    }
                                }
                            }
                            catch(Exception ex)
                            {
                                // A failure on one day is logged and the loop goes on. That day
                                // stays pending for the next run.
                                Trace.TraceError(typeof(TwilioHelper).FullName + Environment.NewLine + ex);
                            }
                        }
                        // The days still unread replace the stored list.
                        string timePartitionDaysValue = string.Join(",", failedTimePartitionDays);
                        // Only the days still pending are written back, so the next run downloads
                        // just those days.
                        if (elemDetails.Attribute("BulkExportDays") == null)
                        {
                            elemDetails.SetAttributeValue("BulkExportDays", timePartitionDaysValue);
                        }
                        else
                        {
                            elemDetails.Attribute("BulkExportDays")!.Value = timePartitionDaysValue;
                        }
                    }
                }

                // The sync time is taken before any message is read and is stored at the very end.
                // A message that arrives while this runs is picked up by the next run.
                DateTime currentTime = DateTime.UtcNow;

                // suppressionList holds the service's own numbers read from the messaging service,
                // not the senders of replies. It grows across executions.
                List<string> suppressionList = new List<string>();
                // Each entry is a sender, an execution ID and a null third value. The entries are
                // handed to the global suppression update at the end.
                List<string[]> suppressionSummarisedList = new List<string[]>();

                // The service numbers, staging tables and counters below are handled once for each
                // active execution.
                foreach (ChannelExecution channelExecution in activeFulfillmentActivities)
                {
                    // Every execution reads the same messaging service, which is configured on the
                    // channel.
                    string messagingServiceId = channel.MessagingServiceID;
                    // The numbers of the messaging service are read for each execution, and a
                    // number already in the list is not added again.
                    foreach (var record in PhoneNumberResource.Read(messagingServiceId, null, null, new TwilioRestClient(channel.AccountSID, authToken, httpClient: GetLoggingHandler(channel.TraceEnabled))))
                    {
                        // The Contains check keeps each number once in the list, even though the
                        // numbers are read again for each execution.
                        if (!suppressionList.Contains(record.PhoneNumber.ToString()!))
                        {
                            suppressionList.Add(record.PhoneNumber.ToString()!);
                        }
                    }
                    // These counters start at zero for each execution. In document mode they are
                    // filled from the stored state counts, and in table mode from the events
                    // queried for each number.
                    long stopCount = 0;
                    long stopAllCount = 0;
                    long unsubscribeCount = 0;
                    long cancelCount = 0;
                    long endCount = 0;
                    long revokeCount = 0;
                    long optOutCount = 0;
                    long quitCount = 0;
                    long startCount = 0;
                    long yesCount = 0;
                    long unstopCount = 0;
                    long helpCount = 0;
                    long infoCount = 0;
                    // totalSuppressed is reported as "Mobile Originated". In table mode it is the
                    // number of events left after every keyword and opt-in reply has been
                    // subtracted.
                    long totalSuppressed = 0;
                    // isRecordCreated is set once any track is written for this execution and is
                    // not reset between numbers.
                    bool isRecordCreated = false;
                    // messageTracks holds one track per matching API reply and is cleared at the
                    // start of each number.
                    List<Track> messageTracks = new List<Track>();

                    // Document mode writes collections through an execution context, while table
                    // mode uses staging tables and SQL statements.
                    if (databaseObjects.IsDocumentDatabaseMode)
                    {
                        // One execution context per execution serves every collection insert for
                        // all of its numbers.
                        var exContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                        foreach (string suppressionListMemberNumber in suppressionList)
                        {
                            // Clearing the tracks keeps one number's tracks out of the state
                            // writes of the next number.
                            messageTracks.Clear();
                            // suppresionRecord gathers this number's day-file and API replies as
                            // documents, and it is written in batches.
                            List<DocumentElementList> suppresionRecord = new List<DocumentElementList>();
                            if (messageList.Count > 0)
                            {
                                // The whole day-file list is scanned once for every number.
                                foreach (var message in messageList)
                                {
                                    // Messages from the day files are matched to a service number
                                    // by their To field, with an exact, case-sensitive comparison.
                                    if (string.Equals(message.To, suppressionListMemberNumber, StringComparison.InvariantCulture))
                                    {
                                        // The field names match the columns of the suppression
                                        // table used in table mode. The body is kept trimmed but
                                        // not uppercased, as it was sent.
                                        DocumentElementList record = new DocumentElementList
                                        {
                                            {"PhoneNumber", message.From },
                                            {"ActivityDate", message.DateCreated.GetValueOrDefault().ToUniversalTime() },
                                            {"MessagingServiceID", message.MessagingServiceSid },
                                            {"TwilioNumber", message.To },
                                            {"Activity", message.Body.Trim() }
                                        };
                                        // Day-file records are written in the same batches as the
                                        // API records below, or in the final flush after the loop.
                                        suppresionRecord.Add(record);
                                    }
                                }
                            }

                            // Recent messages to this number are read through the API with the
                            // configured page size.
                            ReadMessageOptions options = new ReadMessageOptions();
                            // The service number is used as the To filter, so only replies sent to
                            // this number are read.
                            PhoneNumber to = new  PhoneNumber(suppressionListMemberNumber);
                            options.To = to;
                            // The API filter and the DateSent check below both limit records to
                            // those sent from fromDate on.
                            options.DateSentAfter = fromDate;
                            // The page size comes from the application settings, and it sets how
                            // many messages each request returns.
                            options.PageSize = PelneRex.Shared.AppSettingsConfig.Plugins.Twilio.ApiCallPageSize;
                            // OrderBy below reads the whole result before sorting, so all pages
                            // are fetched before the first record is handled.
                            var records = MessageResource.Read(options, new TwilioRestClient(channel.AccountSID, authToken, httpClient: GetLoggingHandler(channel.TraceEnabled)));

                            var summarisedRecords = new DataTable();

                            summarisedRecords.Columns.Add("AddressKey", typeof(string));
                            summarisedRecords.Columns.Add("ChannelExecutionID", typeof(int));
                            summarisedRecords.Columns.Add("FulfillmentState", typeof(string));
                            summarisedRecords.Columns.Add("EventName", typeof(string));
                            summarisedRecords.Columns.Add("Timestamp", typeof(DateTime));
                            summarisedRecords.Columns.Add("ResultsTableName", typeof(string));

                            // Records are handled oldest first, so tracks and suppression rows are
                            // added in time order.
                            foreach (var record in records.OrderBy(x => x.DateCreated))
                            {
                                // The status is uppercased and compared without regard to case, so
                                // any casing of "received" matches.
                                if (string.Equals(record.Status.ToString()!.ToUpper(), "RECEIVED", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // A record whose DateSent is null fails this comparison and is
                                    // skipped. Because of that, the casts of DateSent to DateTime
                                    // below never see a null.
                                    if (record.DateSent >= fromDate)
                                    {
                                        // The uppercased, trimmed body is used both for the
                                        // keyword match and for the switch below.
                                        var text = record.Body.ToUpper().Trim();
                                        if (string.Equals(text, "STOP", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "STOPALL", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "UNSUBSCRIBE", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "CANCEL", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "END", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "REVOKE", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "OPTOUT", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "QUIT", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "START", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "YES", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "UNSTOP", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "HELP", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "INFO", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            // The stored Activity keeps the original casing. The
                                            // uppercased text is used only for matching.
                                            DocumentElementList suppressionListRecord = new DocumentElementList
                                            {
                                                {"PhoneNumber", record.From.ToString()! },
                                                {"ActivityDate", record.DateCreated.GetValueOrDefault().ToUniversalTime() },
                                                {"MessagingServiceID", record.MessagingServiceSid },
                                                {"TwilioNumber", record.To },
                                                {"Activity", record.Body.Trim() }
                                            };
                                            // Day-file documents added earlier for this number
                                            // already sit in the same list, so they count toward
                                            // the first batch.
                                            suppresionRecord.Add(suppressionListRecord);

                                            // Suppression documents are written in batches of
                                            // EventImportBatchSize, and the list is replaced after
                                            // each write.
                                            if (suppresionRecord.Count >= channel.EventImportBatchSize)
                                            {
                                                // Example: with a batch size of 100, the hundredth
                                                // document triggers an insert of all 100, and the
                                                // list then starts empty.
                                                exContext.InsertIntoCollection("PelneRexTwilioSMSSuppression", suppresionRecord);
                                                suppresionRecord = new List<DocumentElementList>();
                                            }

                                            // The third element is left null here. Each entry
                                            // pairs the sender with the execution ID for the
                                            // global suppression update.
                                            string[] entry = new string[] { record.From.ToString()!, channelExecution.ChannelExecutionID.ToString(), null };
                                            // One entry is added for every matching API reply, so
                                            // a sender who replied several times appears several
                                            // times.
                                            suppressionSummarisedList.Add(entry);

                                            // The track status strings here are the state names
                                            // stored for each contact. STOPALL becomes "Stop All"
                                            // with a space, while results below use "StopAll".
                                            switch (text)
                                            {
                                                case "STOP":
                                                    // Each track uses the sender as its key and DateSent
                                                    // as its time. A null DateSent was already ruled out
                                                    // by the date check above.
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Stop",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "STOPALL":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Stop All",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "UNSUBSCRIBE":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Unsubscribe",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "CANCEL":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Cancel",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "END":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "End",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "REVOKE":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Revoke",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "OPTOUT":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "OptOut",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "QUIT":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Quit",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "START":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Start",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "YES":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Yes",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "UNSTOP":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Unstop",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "HELP":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Help",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "INFO":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Info",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                // No value reaches this case, because the keyword
                                                // check above admits only the thirteen keywords
                                                // listed in the cases.
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            // This flushes the documents left after the last full batch. An empty
                            // list is not written.
                            if (suppresionRecord.Count > 0)
                            {
                                exContext.InsertIntoCollection("PelneRexTwilioSMSSuppression", suppresionRecord);
                            }

                            // eventRecord gathers the state documents of this number's tracks, one
                            // per track.
                            List<DocumentElementList> eventRecord = new List<DocumentElementList>();

                            // i counts the tracks, so the last track can force a write even when
                            // the batch is not full.
                            int i = 0;
                            foreach (var track in messageTracks)
                            {
                                i++;
                                // Each document links a sender with the execution, its results
                                // table and the time the reply was sent.
                                DocumentElementList noteRecord = new DocumentElementList
                                {
                                    {"AddressKey", track.UniqueId },
                                    {"FulfillmentState", track.Status },
                                    {"ChannelExecutionID", channelExecution.ChannelExecutionID  },
                                    {"ResultsTableName", channelExecution.ResultsTableName },
                                    {"Timestamp", track.Created }
                                };
                                eventRecord.Add(noteRecord);
                                // Once set, this flag makes every later number of this execution
                                // take the stored-counts path below.
                                isRecordCreated = true;
                                // State documents are written when a batch fills or at the last
                                // track, so nothing is left unwritten after the loop.
                                if (eventRecord.Count >= channel.EventImportBatchSize || i == messageTracks.Count)
                                {
                                    // The collection name includes the channel name with illegal
                                    // characters removed, so each channel has its own state
                                    // collection.
                                    exContext.InsertIntoCollection(QueryGeneratorHelper.RemoveIllegalCharacters($"NORTALIA_TwilioStates_{channel.Name}"), eventRecord);
                                    // A new list starts after each write, so no document is
                                    // inserted twice.
                                    eventRecord = new List<DocumentElementList>();
                                }
                            }

                            // The counts are recomputed after each number that follows any written
                            // track, and the last computation decides the values reported after
                            // the loop.
                            if (isRecordCreated)
                            {
                                // Results come from the stored state counts, not from this run.
                                // Every state except Targeted and exclude states starts at zero,
                                // so states with no rows are reset to 0.
                                var resultsGroupByTable = new StateGroupByCounter(connectionStrings.OperationDatabase).GetGroupByTable(databaseObjects, channelExecution);
                                // finalResults is keyed by state name, and its zero entries are
                                // overwritten by stored counts where they exist.
                                var finalResults = new Dictionary<string, long>();
                                foreach (var state in channel.ChannelFulfillmentStates.GetAllStates())
                                {
                                    if (state.Name != "Targeted")
                                    {
                                        // A state is skipped when it is a ChannelFulfillmentState
                                        // marked as an exclude state. Other state types always get
                                        // a zero entry.
                                        if (!(state is ChannelFulfillmentState cfs && cfs.IsExcludeState))
                                        {
                                            finalResults[state.Name] = 0;
                                        }
                                    }
                                }

                                foreach (DataRow row in resultsGroupByTable.Rows)
                                {
                                    // Rows with a null state name or a null count are skipped.
                                    if (row[0] != DBNull.Value && row[1] != DBNull.Value)
                                    {
                                        // Rows whose state name does not match a channel state are
                                        // ignored.
                                        var jobState = channel.ChannelFulfillmentStates.GetStateOnDBName(row[0].ToString()!);
                                        // The second column holds the count, and it is converted
                                        // to a long for the results.
                                        var count = Convert.ToInt64(row[1]);
                                        if (jobState != null)
                                        {
                                            finalResults[jobState.Name] = count;
                                        }
                                    }
                                }

                                // Every state in finalResults is reported, whether or not this run
                                // added tracks for it.
                                foreach (var result in finalResults)
                                {
                                    UpdateResults(channel, dataContext, channelExecution, result.Key, result.Value, false);
                                }
                                // TryGetValue sets the counter to zero when the key is missing.
                                // These counters feed the keyword reports after the number loop.
                                finalResults.TryGetValue("Stop", out stopCount);
                                finalResults.TryGetValue("StopAll", out stopAllCount);
                                finalResults.TryGetValue("Unsubscribe", out unsubscribeCount);
                                finalResults.TryGetValue("Cancel", out cancelCount);
                                finalResults.TryGetValue("End", out endCount);
                                finalResults.TryGetValue("Quit", out quitCount);
                                finalResults.TryGetValue("Revoke", out revokeCount);
                                finalResults.TryGetValue("OptOut", out optOutCount);
                                finalResults.TryGetValue("Start", out startCount);
                                finalResults.TryGetValue("Yes", out yesCount);
                                finalResults.TryGetValue("Unstop", out unstopCount);
                                finalResults.TryGetValue("Help", out helpCount);
                                finalResults.TryGetValue("Info", out infoCount);
                                // The "Mobile Originated" count from the stored states becomes the
                                // total reported under that name.
                                finalResults.TryGetValue("Mobile Originated", out totalSuppressed);

                                if (elemDetails.Attribute("lastSubscriptionSynchOE") == null)
                                {
                                    // This stores fromDate as the sync time, but the end of the
                                    // method overwrites it with currentTime.
                                    elemDetails.SetAttributeValue("lastSubscriptionSynchOE", fromDate.ToString("o"));
                                }
                                else
                                {
                                    elemDetails.Attribute("lastSubscriptionSynchOE")!.Value = fromDate.ToString("o");
                                }
                            }
                            else if(exportAll || messageTracks.Count == 0)
                            {
                                // Zero counts are reported for each keyword state when this is the
                                // first run or when this number produced no tracks.
                                UpdateResults(channel, dataContext, channelExecution, "Stop", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "StopAll", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Unsubscribe", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Cancel", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "End", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Revoke", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "OptOut", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Quit", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Start", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Yes", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Unstop", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Help", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Info", 0, false);
                                UpdateResults(channel, dataContext, channelExecution, "Mobile Originated", 0, false);
                            }
                        }

                        // This runs after all numbers are processed and sends the keyword counters
                        // for the execution.
                        if (isRecordCreated)
                        {
                            // These calls resend the counters read from finalResults during the
                            // last number that recomputed them.
                            UpdateResults(channel, dataContext, channelExecution, "Stop", stopCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "StopAll", stopAllCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Unsubscribe", unsubscribeCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Cancel", cancelCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "End", endCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Quit", quitCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Revoke", revokeCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "OptOut", optOutCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Start", startCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Yes", yesCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Unstop", unstopCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Help", helpCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Info", infoCount, false);
                            UpdateResults(channel, dataContext, channelExecution, "Mobile Originated", totalSuppressed, false);
                        }
                        else if (exportAll || messageTracks.Count == 0)
                        {
                            // The same zero results are written once more at the execution level
                            // when no tracks were created for any number.
                            UpdateResults(channel, dataContext, channelExecution, "Stop", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "StopAll", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Unsubscribe", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Cancel", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "End", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Quit", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Revoke", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "OptOut", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Start", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Yes", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Unstop", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Help", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Info", 0, false);
                            UpdateResults(channel, dataContext, channelExecution, "Mobile Originated", 0, false);
                        }
                    }
                    else
                    {
                        // In table mode, the state table and temporary suppression table are
                        // dropped first. Their drop statements are also added to SQL, so the catch
                        // block can remove them if the import fails.
                        var stateTable = channel.CreateStateTable(queryGenerator.WriteSchema, queryGenerator, channelExecution.ChannelExecutionID.ToString());
                        // The drop statement goes into SQL and is not run here. SQL is executed
                        // only by the catch block if the import fails.
                        queryGenerator.GetQueryStrings_DropTable(SQL, stateTable.Schema, stateTable.TableName);

                        List<string> createAndDropQueries = new List<string>();
                        // The create statement is only queued here, and it runs together with the
                        // temporary table's statement below.
                        queryGenerator.GetQueryStrings_CreateTable(createAndDropQueries, stateTable, null, string.Empty, true);

                        // Rows in this table are bulk-inserted into the state table. EventName is
                        // never set, so it stays DBNull.
                        var summarisedRecordsUpdate = new DataTable();

                        summarisedRecordsUpdate.Columns.Add("AddressKey", typeof(string));
                        summarisedRecordsUpdate.Columns.Add("ChannelExecutionID", typeof(int));
                        summarisedRecordsUpdate.Columns.Add("FulfillmentState", typeof(string));
                        summarisedRecordsUpdate.Columns.Add("EventName", typeof(string));
                        summarisedRecordsUpdate.Columns.Add("Timestamp", typeof(DateTime));
                        summarisedRecordsUpdate.Columns.Add("ResultsTableName", typeof(string));

                        // Rows are staged in the temporary table and then copied into
                        // TwilioSMS_Suppression.
                        var tempSuppressionTable = CreateTemporarySuppressionTable(databaseObjects.QueryGenerator);

                        // The temporary table's drop statement also goes into SQL, so a failure
                        // removes both staging tables.
                        queryGenerator.GetQueryStrings_DropTable(SQL, tempSuppressionTable.Schema, tempSuppressionTable.TableName);

                        databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(createAndDropQueries, tempSuppressionTable, null, string.Empty, false);
                        // This runs the create statements for the state and temporary tables
                        // before any bulk insert.
                        databaseObjects.DatabaseAccess.Execute(createAndDropQueries);
                        // The list is cleared after each run of statements, so every later Execute
                        // call runs only the statements added since.
                        createAndDropQueries.Clear();

                        // The columns match the INSERT column list, so the bulk-inserted rows can
                        // be copied straight into TwilioSMS_Suppression.
                        var resultsSmsRecords = new DataTable();
                        resultsSmsRecords.Columns.Add("PhoneNumber", typeof(string));
                        resultsSmsRecords.Columns.Add("ActivityDate", typeof(DateTime));
                        resultsSmsRecords.Columns.Add("MessagingServiceID", typeof(string));
                        resultsSmsRecords.Columns.Add("TwilioNumber", typeof(string));
                        resultsSmsRecords.Columns.Add("Activity", typeof(string));

                        foreach (string suppressionListMemberNumber in suppressionList)
                        {
                            // Clearing the tracks keeps each number's state rows separate. The
                            // keyword counters, however, keep growing across numbers.
                            messageTracks.Clear();
                            // Historical day-file messages are staged in the same table as API
                            // records, but only when historical import is enabled.
                            if (channel.ImportHistoricalData && messageList.Count > 0)
                            {
                                foreach (var message in messageList)
                                {
                                    // The To field must equal the service number exactly, with
                                    // case taken into account.
                                    if (string.Equals(message.To, suppressionListMemberNumber, StringComparison.InvariantCulture))
                                    {
                                        DataRow row = resultsSmsRecords.NewRow();
                                        row["PhoneNumber"] = message.From.ToString()!;
                                        row["ActivityDate"] = message.DateCreated.GetValueOrDefault().ToUniversalTime();
                                        row["MessagingServiceID"] = message.MessagingServiceSid;
                                        row["TwilioNumber"] = message.To;
                                        row["Activity"] = message.Body.Trim();
                                        // Day-file rows are bulk-inserted with the first full
                                        // batch or with the final flush.
                                        resultsSmsRecords.Rows.Add(row);
                                    }
                                }
                            }

                            ReadMessageOptions options = new ReadMessageOptions();
                            PhoneNumber to = new  PhoneNumber(suppressionListMemberNumber);
                            options.To = to;
                            // Only messages sent from fromDate on are requested. The DateSent
                            // check below applies the same limit to each record.
                            options.DateSentAfter = fromDate;
                            options.PageSize = PelneRex.Shared.AppSettingsConfig.Plugins.Twilio.ApiCallPageSize;
                            // As in document mode, OrderBy reads every page before the records are
                            // handled in date order.
                            var records = MessageResource.Read(options, new TwilioRestClient(channel.AccountSID, authToken, httpClient: GetLoggingHandler(channel.TraceEnabled)));

                            foreach (var record in records.OrderBy(x => x.DateCreated))
                            {
                                if (string.Equals(record.Status.ToString()!.ToUpper(), "RECEIVED", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // A null DateSent fails this comparison, so the state
                                    // timestamp casts below always receive a value.
                                    if (record.DateSent >= fromDate)
                                    {
                                        var text = record.Body.ToUpper().Trim();
                                        if (string.Equals(text, "STOP", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "STOPALL", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "UNSUBSCRIBE", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "CANCEL", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "END", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "REVOKE", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "OPTOUT", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "QUIT", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "START", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "YES", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "UNSTOP", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "HELP", StringComparison.InvariantCultureIgnoreCase) ||
                                            string.Equals(text, "INFO", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            // The stored Activity keeps the original body text,
                                            // trimmed but not uppercased.
                                            DataRow row = resultsSmsRecords.NewRow();
                                            row["PhoneNumber"] = record.From.ToString()!;
                                            row["ActivityDate"] = record.DateCreated.GetValueOrDefault().ToUniversalTime();
                                            row["MessagingServiceID"] = record.MessagingServiceSid;
                                            row["TwilioNumber"] = record.To;
                                            row["Activity"] = record.Body.Trim();
                                            resultsSmsRecords.Rows.Add(row);

                                            // A full batch is bulk-inserted and then copied
                                            // across. The temporary table is not emptied between
                                            // batches, so the NOT EXISTS check is what keeps rows
                                            // from being inserted twice.
                                            if (resultsSmsRecords.Rows.Count >= channel.EventImportBatchSize)
                                            {
                                                // The temporary table keeps all the rows from
                                                // earlier batches, and the NOT EXISTS statement
                                                // below skips rows that were already copied.
                                                databaseObjects.DatabaseAccess.PerformBulkInsert(tempSuppressionTable.Schema, tempSuppressionTable.TableName, resultsSmsRecords);
                                                // The in-memory rows are cleared once they are
                                                // inserted, so the next batch holds only new rows.
                                                resultsSmsRecords.Rows.Clear();
                                                // A row is skipped when one with the same phone
                                                // number, activity date, Twilio number and activity
                                                // text already exists. This makes repeated runs over
                                                // the same days idempotent.
                                                createAndDropQueries.Add($"INSERT INTO {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("TwilioSMS_Suppression")} ({queryGenerator.GetDatabaseObjectIndentifier("PhoneNumber")}, {queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")}, {queryGenerator.GetDatabaseObjectIndentifier("MessagingServiceID")}, {queryGenerator.GetDatabaseObjectIndentifier("TwilioNumber")}, {queryGenerator.GetDatabaseObjectIndentifier("Activity")}) SELECT {queryGenerator.GetDatabaseObjectIndentifier("PhoneNumber")}, {queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")}, {queryGenerator.GetDatabaseObjectIndentifier("MessagingServiceID")}, {queryGenerator.GetDatabaseObjectIndentifier("TwilioNumber")}, {queryGenerator.GetDatabaseObjectIndentifier("Activity")} FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(tempSuppressionTable.TableName)} a1 WHERE NOT EXISTS (SELECT 1 FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("TwilioSMS_Suppression")} s1 WHERE a1.{queryGenerator.GetDatabaseObjectIndentifier("PhoneNumber")}=s1.{queryGenerator.GetDatabaseObjectIndentifier("PhoneNumber")} AND a1.{queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")} = s1.{queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")} AND a1.{queryGenerator.GetDatabaseObjectIndentifier("TwilioNumber")} = s1.{queryGenerator.GetDatabaseObjectIndentifier("TwilioNumber")} AND a1.{queryGenerator.GetDatabaseObjectIndentifier("Activity")} = s1.{queryGenerator.GetDatabaseObjectIndentifier("Activity")})");
                                                // The copy runs right away for each full batch, so
                                                // rows appear in TwilioSMS_Suppression before the
                                                // number is finished.
                                                databaseObjects.DatabaseAccess.Execute(createAndDropQueries);
                                                createAndDropQueries.Clear();
                                            }

                                            // Each keyword reply adds one entry for the global
                                            // suppression update, and repeated replies add
                                            // repeated entries.
                                            string[] entry = new string[] { record.From.ToString()!, channelExecution.ChannelExecutionID.ToString(), null };
                                            suppressionSummarisedList.Add(entry);

                                            // The state names here match the ones written in
                                            // document mode, including "Stop All" with a space.
                                            switch (text)
                                            {
                                                case "STOP":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Stop",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "STOPALL":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Stop All",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "UNSUBSCRIBE":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Unsubscribe",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "CANCEL":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Cancel",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "END":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "End",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "REVOKE":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Revoke",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "OPTOUT":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "OptOut",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "QUIT":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Quit",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "START":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Start",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "YES":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Yes",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "UNSTOP":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Unstop",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "HELP":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Help",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                case "INFO":
                                                    messageTracks.Add(new Track()
                                                    {
                                                        UniqueId = record.From.ToString()!,
                                                        Status = "Info",
                                                        Created = (DateTime)record.DateSent!
                                                    });
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }

                            // This flushes rows left over after the last full batch.
                            if (resultsSmsRecords.Rows.Count > 0)
                            {
                                // This flushes the leftover rows and copies them with the same NOT
                                // EXISTS statement used for full batches.
                                databaseObjects.DatabaseAccess.PerformBulkInsert(tempSuppressionTable.Schema, tempSuppressionTable.TableName, resultsSmsRecords);
                                resultsSmsRecords.Rows.Clear();
                                createAndDropQueries.Add($"INSERT INTO {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("TwilioSMS_Suppression")} ({queryGenerator.GetDatabaseObjectIndentifier("PhoneNumber")}, {queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")}, {queryGenerator.GetDatabaseObjectIndentifier("MessagingServiceID")}, {queryGenerator.GetDatabaseObjectIndentifier("TwilioNumber")}, {queryGenerator.GetDatabaseObjectIndentifier("Activity")}) SELECT {queryGenerator.GetDatabaseObjectIndentifier("PhoneNumber")}, {queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")}, {queryGenerator.GetDatabaseObjectIndentifier("MessagingServiceID")}, {queryGenerator.GetDatabaseObjectIndentifier("TwilioNumber")}, {queryGenerator.GetDatabaseObjectIndentifier("Activity")} FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(tempSuppressionTable.TableName)} a1 WHERE NOT EXISTS (SELECT 1 FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("TwilioSMS_Suppression")} s1 WHERE a1.{queryGenerator.GetDatabaseObjectIndentifier("PhoneNumber")}=s1.{queryGenerator.GetDatabaseObjectIndentifier("PhoneNumber")} AND a1.{queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")} = s1.{queryGenerator.GetDatabaseObjectIndentifier("ActivityDate")} AND a1.{queryGenerator.GetDatabaseObjectIndentifier("TwilioNumber")} = s1.{queryGenerator.GetDatabaseObjectIndentifier("TwilioNumber")} AND a1.{queryGenerator.GetDatabaseObjectIndentifier("Activity")} = s1.{queryGenerator.GetDatabaseObjectIndentifier("Activity")})");
                                databaseObjects.DatabaseAccess.Execute(createAndDropQueries);
                                createAndDropQueries.Clear();
                            }

                            // i counts the tracks so that the last one forces a bulk insert even
                            // when the batch is not full.
                            int i = 0;
                            foreach (var track in messageTracks)
                            {
                                i++;
                                DataRow row = summarisedRecordsUpdate.NewRow();
                                row["AddressKey"] = track.UniqueId;
                                row["FulfillmentState"] = track.Status;
                                row["ChannelExecutionID"] = channelExecution.ChannelExecutionID;
                                row["ResultsTableName"] = channelExecution.ResultsTableName;
                                // The timestamp is the reply's DateSent, which is also what the
                                // NOT EXISTS check compares with existing states.
                                row["Timestamp"] = track.Created;
                                summarisedRecordsUpdate.Rows.Add(row);
                                isRecordCreated = true;
                                // State rows are bulk-inserted when a batch fills or at the last
                                // track. messageTracks is cleared per number, so each number's
                                // pass inserts only its own tracks.
                                if (summarisedRecordsUpdate.Rows.Count >= channel.EventImportBatchSize || i == messageTracks.Count)
                                {
                                    // The inserted rows stay in the state table until it is
                                    // dropped after every number, so later copies see earlier
                                    // numbers' rows again.
                                    databaseObjects.DatabaseAccess.PerformBulkInsert(stateTable.Schema, stateTable.TableName, summarisedRecordsUpdate);
                                    // The rows are cleared after each insert so that the next
                                    // batch starts empty.
                                    summarisedRecordsUpdate.Rows.Clear();
                                }
                            }

                            // The persistent suppression table is created, or ensured to exist,
                            // before state rows are copied.
                            if (isRecordCreated)
                            {
                                // The suppression table's create statement is run every time a
                                // number follows any written track.
                                var suppressionTable = CreateSuppressionTable(queryGenerator);
                                queryGenerator.GetQueryStrings_CreateTable(createAndDropQueries, suppressionTable, null, string.Empty, true);
                                access.Execute(createAndDropQueries);
                                // A new list replaces the executed one, and the results-table
                                // statements below are collected into it.
                                createAndDropQueries = new List<string>();

                                // Every results table used by any active execution is updated, not
                                // only the current one.
                                foreach (var tableName in activeFulfillmentActivities.GroupBy(chEx => chEx.ResultsTableName).Select(chExG => chExG.Key).ToList())
                                {
                                    // Both prefixes stay empty when the database supports identity
                                    // columns, so EventID is then left out of the INSERT.
                                    string resultsEventIDCommaSeparated = string.Empty;
                                    string stateEventIDCommaSeparated = string.Empty;

                                    // Where the database has no identity columns, EventID is
                                    // filled from a generated sequence. The initialization and
                                    // finalization statements surround the insert.
                                    if (!queryGenerator.IsIdentityFieldSupported)
                                    {
                                        // Example: a results table named T gets its EventID
                                        // statements for the table T_States.
                                        queryGenerator.AddIdentityInitializationQueries(createAndDropQueries, queryGenerator.WriteSchema, tableName + "_States", "EventID");
                                        // The EventID column name, followed by a comma, is placed
                                        // first in the INSERT column list.
                                        resultsEventIDCommaSeparated = queryGenerator.GetDatabaseObjectIndentifier("EventID") + ", ";
                                        // The identity function is placed first in the SELECT
                                        // list, so each copied row receives a generated EventID.
                                        stateEventIDCommaSeparated = queryGenerator.GetIdentityFunction(queryGenerator.WriteSchema, tableName + "_States", "EventID") + ",";
                                    }

                                    // Staged states are linked to contacts through the results
                                    // table on ChannelExecutionID and AddressKey. A state already
                                    // stored for the same contact, execution, state and timestamp
                                    // is not added again.
                                    createAndDropQueries.Add($"INSERT INTO {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(tableName + "_States")} ({resultsEventIDCommaSeparated}{queryGenerator.GetDatabaseObjectIndentifier("RPContactID")}, {queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID")}, {queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState")}, {queryGenerator.GetDatabaseObjectIndentifier("EventName")}, {queryGenerator.GetDatabaseObjectIndentifier("Timestamp")} ) SELECT {stateEventIDCommaSeparated}r1.{queryGenerator.GetDatabaseObjectIndentifier("RPContactID")}, a1.{queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID")}, a1.{queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState")}, a1.{queryGenerator.GetDatabaseObjectIndentifier("EventName")}, a1.{queryGenerator.GetDatabaseObjectIndentifier("Timestamp")} From {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(tableName)} r1, {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(stateTable.TableName)} a1 Where r1.{queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID")} = a1.{queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID")} AND r1.{queryGenerator.GetDatabaseObjectIndentifier("AddressKey")} = a1.{queryGenerator.GetDatabaseObjectIndentifier("AddressKey")} AND Not Exists (Select * From {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier(tableName + "_States")} s1 Where s1.{queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID")} = r1.{queryGenerator.GetDatabaseObjectIndentifier("ChannelExecutionID")} AND s1.{queryGenerator.GetDatabaseObjectIndentifier("RPContactID")} = r1.{queryGenerator.GetDatabaseObjectIndentifier("RPContactID")} AND s1.{queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState")} = a1.{queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState")} AND s1.{queryGenerator.GetDatabaseObjectIndentifier("Timestamp")} = a1.{queryGenerator.GetDatabaseObjectIndentifier("Timestamp")})");

                                    if (!queryGenerator.IsIdentityFieldSupported)
                                    {
                                        // The finalization statements follow the INSERT, so they
                                        // run in the same Execute call.
                                        queryGenerator.AddIdentityFinalizationQueries(createAndDropQueries, queryGenerator.WriteSchema, tableName + "_States", "EventID");
                                    }
                                    // The statements for one results table run together before the
                                    // next table's statements are built.
                                    access.Execute(createAndDropQueries);
                                    createAndDropQueries.Clear();
                                }
                            }

                            // Single quotes in the number are doubled because the value is written
                            // directly into the SQL text.
                            var smsQuery = $"SELECT * FROM {queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{queryGenerator.GetDatabaseObjectIndentifier("NORTALIA_TwilioEvents")} WHERE {queryGenerator.GetDatabaseObjectIndentifier("To")} = '{suppressionListMemberNumber?.Replace("'", "''")}'";
                            // The events for this number are read in full, and every count below
                            // is taken from this in-memory table.
                            var data = access.GetDatatable(smsQuery);
                            // Every event to this number is added to totalSuppressed. Each keyword
                            // count, and each opt-in keyword count below, is subtracted. What
                            // remains is reported as "Mobile Originated". Example: 10 events with
                            // 3 STOP and 1 HELP leaves 6.
                            totalSuppressed += data.AsEnumerable().Count();
                            // The body is compared as stored, without trimming, and case is
                            // ignored. Each keyword count is added to its counter and subtracted
                            // from the total.
                            long stopCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "STOP", StringComparison.InvariantCultureIgnoreCase));
                            stopCount += stopCountDiff;
                            totalSuppressed -= stopCountDiff;
                            long stopAllCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "STOPALL", StringComparison.InvariantCultureIgnoreCase));
                            stopAllCount += stopAllCountDiff;
                            totalSuppressed -= stopAllCountDiff;
                            long unsubscribeCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "UNSUBSCRIBE", StringComparison.InvariantCultureIgnoreCase));
                            unsubscribeCount += unsubscribeCountDiff;
                            totalSuppressed -= unsubscribeCountDiff;
                            long cancelCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "CANCEL", StringComparison.InvariantCultureIgnoreCase));
                            cancelCount += cancelCountDiff;
                            totalSuppressed -= cancelCountDiff;
                            long endCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "END", StringComparison.InvariantCultureIgnoreCase));
                            endCount += endCountDiff;
                            totalSuppressed -= endCountDiff;
                            // revokeCount
                            long revokeCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "REVOKE", StringComparison.InvariantCultureIgnoreCase));
                            // REVOKE replies are counted and subtracted in the same way as the
                            // keywords above.
                            revokeCount += revokeCountDiff;
                            totalSuppressed -= revokeCountDiff;
                            // optOutCount
                            long optOutCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "OPTOUT", StringComparison.InvariantCultureIgnoreCase));
                            optOutCount += optOutCountDiff;
                            totalSuppressed -= optOutCountDiff;
                            //  quitCount
                            long quitCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "QUIT", StringComparison.InvariantCultureIgnoreCase));
                            quitCount += quitCountDiff;
                            totalSuppressed -= quitCountDiff;
                            // startCount
                            long startCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "START", StringComparison.InvariantCultureIgnoreCase));
                            // Opt-in replies such as START are subtracted from the total as well,
                            // so they do not count as "Mobile Originated".
                            startCount += startCountDiff;
                            totalSuppressed -= startCountDiff;
                            // yesCount
                            long yesCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "YES", StringComparison.InvariantCultureIgnoreCase));
                            yesCount += yesCountDiff;
                            totalSuppressed -= yesCountDiff;
                            // unstopCount
                            long unstopCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "UNSTOP", StringComparison.InvariantCultureIgnoreCase));
                            unstopCount += unstopCountDiff;
                            totalSuppressed -= unstopCountDiff;
                            // helpCount
                            long helpCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "HELP", StringComparison.InvariantCultureIgnoreCase));
                            helpCount += helpCountDiff;
                            totalSuppressed -= helpCountDiff;
                            // infoCount
                            long infoCountDiff = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), "INFO", StringComparison.InvariantCultureIgnoreCase));
                            infoCount += infoCountDiff;
                            totalSuppressed -= infoCountDiff;

                            // smsTemplate starts as an empty template and is replaced only when a
                            // latest offer template resolves to one for the channel's delivery
                            // method.
                            var smsTemplate = new SMSTemplate();
                            // Only the latest template of the execution is used, taking the
                            // highest instance ID. ToList makes the choice happen in memory.
                            var offerTemplate = dataContext.ChannelExecutionOfferTemplates
                                .Where(latestOfr => latestOfr.ChannelExecutionID == channelExecution.ChannelExecutionID && latestOfr.IsLatest)
                                .OrderByDescending(latestOfr => latestOfr.OfferTemplateInstanceID)
                                .ToList()
                                .FirstOrDefault();
                            // Without a latest template, the empty SMSTemplate created above is
                            // used, and no opt-in keywords are counted.
                            if (offerTemplate != null) 
                            {
                                // The offer ID is used to load the stored offer model from the
                                // operation database.
                                Guid offerId = offerTemplate.OfferID;
                                // The as cast leaves offerModel null when the stored object is not
                                // an Offer, so the empty template is kept.
                                var offerModel = new StorageDataContext(connectionStrings.OperationDatabase).GetSerializationObject(offerId, true) as PelneRex.Resonance.Process.Interactions.Offers.Offer;
                                if (offerModel != null)
                                {
                                    // The first template for the channel's delivery method is
                                    // taken, and it is then cast to SMSTemplate.
                                    var templateFound = offerModel.GetFirstTemplate(channel.DeliveryMethod);
                                    if (templateFound != null)
                                    {
                                        smsTemplate = (SMSTemplate)templateFound;
                                    }
                                }
                            }

                            if (smsTemplate != null)
                            {
                                // partialOptInCount is reused for each keyword count and
                                // subtracted from the total each time.
                                long partialOptInCount;
                                // With additional keywords, a reply counts as opt-in only when its
                                // body equals "PRIMARY + KEYWORD" exactly, ignoring case. One
                                // count is made per additional keyword.
                                if (!string.IsNullOrWhiteSpace(smsTemplate.PrimaryKeyword) && smsTemplate.AdditionalKeywords.Count > 0)
                                {
                                    foreach(var additionalKeyword in smsTemplate?.AdditionalKeywords!)
                                    {
                                        // Example: with primary keyword JOIN and additional
                                        // keyword NEWS, only replies equal to "JOIN + NEWS",
                                        // ignoring case, are subtracted.
                                        partialOptInCount = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), $"{smsTemplate.PrimaryKeyword} + {additionalKeyword.Keyword}", StringComparison.InvariantCultureIgnoreCase));
                                        totalSuppressed -= partialOptInCount;
                                    }
                                }

                                // With no additional keywords, the primary keyword alone is
                                // counted as an opt-in reply.
                                if (!string.IsNullOrWhiteSpace(smsTemplate?.PrimaryKeyword) && smsTemplate.AdditionalKeywords.Count == 0)
                                {
                                    // The body must equal the primary keyword exactly, ignoring
                                    // case, and no trimming is applied.
                                    partialOptInCount = data.AsEnumerable().Count(row => String.Equals(row.Field<string>("Body"), $"{smsTemplate?.PrimaryKeyword}", StringComparison.InvariantCultureIgnoreCase));
                                    totalSuppressed -= partialOptInCount;
                                }
                            }
                        }

                        // The staging tables are dropped once every number has been processed.
                        queryGenerator.GetQueryStrings_DropTable(createAndDropQueries, tempSuppressionTable.Schema, tempSuppressionTable.TableName);
                        // The state table is dropped after the temporary table, and both
                        // statements run in one Execute call.
                        queryGenerator.GetQueryStrings_DropTable(createAndDropQueries, stateTable.Schema, stateTable.TableName);
                        // The same drop statements stay in SQL, and they run only if an exception
                        // reaches the catch block.
                        access.Execute(createAndDropQueries);
                        createAndDropQueries.Clear();

                        // These counters add up the events of every service number processed for
                        // this execution.
                        UpdateResults(channel, dataContext, channelExecution, "Stop", stopCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "StopAll", stopAllCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "Unsubscribe", unsubscribeCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "Cancel", cancelCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "End", endCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "Revoke", revokeCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "OptOut", optOutCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "Quit", quitCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "Start", startCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "Yes", yesCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "Unstop", unstopCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "Help", helpCount, false);
                        UpdateResults(channel, dataContext, channelExecution, "Info", infoCount, false);
                        // The remaining count after all subtractions is stored as "Mobile
                        // Originated".
                        UpdateResults(channel, dataContext, channelExecution, "Mobile Originated", totalSuppressed, false);
                    }
                }

                // The number list gathered across executions is made distinct before the global
                // update.
                var globalSuppressionListMembers = suppressionList.Distinct().ToList();

                // Update global suppression
                UpdateGlobalSuppression(channel, databaseObjects, activeFulfillmentActivities, suppressionSummarisedList, globalSuppressionListMembers, globalSuppressionTable, connectionStrings);
                // This resets the shared Twilio client state once all calls are finished.
                TwilioClient.Invalidate();

                // currentTime was taken before the first message read, so replies that arrive
                // during the run fall inside the next run's window.
                if (elemDetails.Attribute("lastSubscriptionSynchOE") == null)
                {
                    // The sync time is stored only after the global suppression update succeeds.
                    // On failure, the next run reads from the previous sync time again.
                    elemDetails.SetAttributeValue("lastSubscriptionSynchOE", currentTime.ToString("o"));
                }
                else
                {
                    // The stored value uses the round-trip "o" format, which Convert.ToDateTime
                    // parses at the start of the next run.
                    elemDetails.Attribute("lastSubscriptionSynchOE")!.Value = currentTime.ToString("o");
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the category "Business Error" before the cleanup
                // runs.
                LoggerHelper.HandleException(ex, "Business Error");
                // SQL holds only drop statements for the staging tables created in table mode. In
                // document mode it stays empty.
                try
                {
                    // Failures in these cleanup drops are ignored so the original exception is the
                    // one that surfaces.
                    access.Execute(SQL);
                }
                catch (Exception)
                {
                    // Kept in case of clean up query failure so that original error can be surfaced.
                }
                // throw without an argument keeps the original stack trace.
                throw;
            }
        }
    }
}
