/*
 * Records per-day request and result counts per endpoint in the RequestAudits table and sends a
 * periodic email report built from those rows. AuditRequest rolls raw updates up by endpoint and
 * local day through AggregateCounts, picks the list of expected endpoints for the request type,
 * and passes both to CommitAggregatedCount. That method inserts or increments one row per date and
 * endpoint and stamps it with a hash from GetRowHash. SendAuditEmail works out the last complete
 * audit period from a configured end day and a date stored on the taskDetails XML, reads that
 * period's rows back and re-checks each hash. It then mails an HTML summary from GetHTMLContent,
 * with a zipped CSV of the rows attached. The attribute it writes on taskDetails is the only state
 * kept between runs, so the caller has to keep that element for later runs.
 */
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Net.Mail;
using System.IO.Compression;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Events;
using System.Diagnostics;
using PelneRex.Resonance.Web.Shared;
using File = System.IO.File;
using Attachment = System.Net.Mail.Attachment;

namespace PelneRex.Shared.Audit
{
    /// <summary>
    /// Stateless helpers; every public method logs a failure as "Business Error" and rethrows it,
    /// except the report's file and attachment steps, which log and carry on.
    /// </summary>
    public static class RequestAuditHelper
    {
        /// <summary>
        /// Key passed to EncryptionHelper.Encrypt for the per-row hashes and for the report's hash
        /// signature, so both are produced with the same key.
        /// </summary>
        private const string RowHashKey = "ROW_HASH_KEY_PLACEHOLDER";

        /// <summary>
        /// Entry point for a batch of raw updates of one request type; an empty or null list writes
        /// nothing.
        /// </summary>
        public static void AuditRequest(ConnectionStrings connectionStrings, List<RequestAuditUpdate> updates, RequestType requestType)
        {
            try
            {
                if (updates == null || !updates.Any())
                {
                    return;
                }

                var aggregatedUpdates = new List<RequestAuditUpdate>();
                // Collapses the batch into one entry per endpoint and local calendar day before
                // any database work.
                AggregateCounts(updates, aggregatedUpdates);

                var endpoints = new List<string>();
                // Queue listener endpoints are dynamic, so the expected pair is derived from the
                // first update's endpoint; e.g. "q/orders/test" gives "q/orders/test" and
                // "q/orders/production". The batch is assumed to share one root.
                if (requestType == RequestType.QueueListener)
                {
                    var qlRootEndpoint = GetQLRootEndpoint(updates.First().Endpoint);
                    endpoints = new List<string>() { qlRootEndpoint + "test", qlRootEndpoint + "production" };
                }
                else
                {
                    // Other types use a fixed endpoint list. Only the date and endpoint pairs in
                    // this list are written, so an update for any other endpoint is dropped.
                    endpoints = GetAvailableEndpoints(requestType);
                }

                // Receives the already aggregated entries; calling CommitAggregatedCount with raw
                // updates would find only the first match per endpoint and date.
                CommitAggregatedCount(connectionStrings, aggregatedUpdates, requestType, endpoints);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Upserts one RequestAudits row for every pair of distinct update date and expected
        /// endpoint, adding the counts to existing rows and saving everything in a single
        /// SaveChanges call.
        /// </summary>
        public static void CommitAggregatedCount(ConnectionStrings connectionStrings, List<RequestAuditUpdate> aggregatedUpdates, RequestType requestType, List<string> endpoints)
        {
            try
            {
                if (aggregatedUpdates == null || !aggregatedUpdates.Any())
                {
                    return;
                }

                // Distinct dates define the rows touched. An endpoint with no update on one of
                // these dates still gets a row with zero counts, so every expected endpoint
                // appears for each date in the batch.
                var updateDates = aggregatedUpdates.Select(a => a.RequestDate).Distinct();

                // Stored only on newly created rows, so an existing row keeps the zone name from
                // its first write.
                string reportingTimezone = "local";
                if(TimeZoneInfo.Local != null)
                {
                    reportingTimezone = TimeZoneInfo.Local.DisplayName;
                }

                using (ClientOpsContext context = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase, false, false))
                {
                    // Loads every existing row of this type for the batch's dates in one query;
                    // the loops below match against this in-memory list.
                    var dbEntries = context.RequestAudits.Where(r => r.RequestType == requestType.ToString() && updateDates.Contains(r.RequestDate)).ToList();
                    foreach (var updateDate in updateDates)
                    {
                        foreach (var endpoint in endpoints)
                        {
                            // Matches are exact string and date comparisons, so update dates must
                            // already be truncated to the day as AggregateCounts does.
                            var dbEntry = dbEntries.FirstOrDefault(r => r.Endpoint == endpoint && r.RequestDate == updateDate);
                            var update = aggregatedUpdates.FirstOrDefault(a => a.Endpoint == endpoint && a.RequestDate == updateDate);
                            bool validRowHash = true;
                            // A new row starts with UpdateCount 1 and equal first and last
                            // timestamps; its hash is filled in below, once the counts are set.
                            if (dbEntry == null)
                            {
                                dbEntry = new OpRequestAudit()
                                {
                                    Endpoint = endpoint?.Length > 500 ? endpoint.Substring(0, 500) : endpoint,
                                    EntryHash = "",
                                    ReportingTimezone = reportingTimezone,
                                    RequestDate = updateDate,
                                    FirstUpdate = DateTime.UtcNow,
                                    UpdateTimestamp = DateTime.UtcNow,
                                    RequestType = requestType.ToString(),
                                    UpdateCount = 1,
                                };

                                // No update for this endpoint and date: the row still records zero
                                // requests and results.
                                if (update == null)
                                {
                                    dbEntry.Requests = 0;
                                    dbEntry.Results = 0;
                                }
                                else
                                {
                                    dbEntry.Requests = update.RequestCount;
                                    dbEntry.Results = update.ResultCount;
                                }

                                // Only added to the context here; nothing reaches the database
                                // until SaveChanges after both loops.
                                context.RequestAudits.Add(dbEntry);
                            }
                            else
                            {
                                // Rechecks the stored hash before changing the row; a mismatch is
                                // logged but the counts are still updated.
                                if (dbEntry.EntryHash != GetRowHash(dbEntry))
                                {
                                    LoggerHelper.Log($"The request audit entry {dbEntry.EntryID} doe not match its entry hash", TraceEventType.Information, "Business Error");
                                    validRowHash = false;
                                }

                                // UpdateCount and the timestamp change on every commit, even one
                                // with no update for this endpoint, so the row hash changes too.
                                dbEntry.UpdateCount++;
                                dbEntry.UpdateTimestamp = DateTime.UtcNow;

                                // Counts are cumulative; e.g. a stored 10 requests plus an update
                                // of 3 becomes 13.
                                if (update != null)
                                {
                                    dbEntry.Requests = dbEntry.Requests + update.RequestCount;
                                    dbEntry.Results = dbEntry.Results + update.ResultCount;
                                }
                            }

                            // A row whose stored hash already failed keeps that old hash, so it
                            // goes on failing the check in SendAuditEmail instead of being
                            // re-signed with the new values.
                            if (validRowHash)
                            {
                                dbEntry.EntryHash = GetRowHash(dbEntry);
                            }
                        }

                    }

                    // One save for all rows; if it throws, no row from this batch is written.
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds each update's counts into aggregatedUpdates, keyed by endpoint and local date. The
        /// caller passes the list to fill, and an entry already present in it is added to as well.
        /// </summary>
        public static void AggregateCounts(List<RequestAuditUpdate> updates, List<RequestAuditUpdate> aggregatedUpdates)
        {
            try
            {
                foreach (var update in updates)
                {
                    // ToLocalTime treats an Unspecified DateTime as UTC, and .Date drops the time.
                    // For example, two updates at 09:00 and 17:00 on the same local day land in
                    // one bucket.
                    var localDate = update.RequestDate.ToLocalTime().Date;

                    // Linear search per update, so the cost grows with the number of distinct
                    // endpoints and days.
                    var aggregatedUpdate = aggregatedUpdates.FirstOrDefault(a => a.Endpoint == update.Endpoint && a.RequestDate == localDate);
                    if (aggregatedUpdate == null)
                    {
                        aggregatedUpdate = new RequestAuditUpdate()
                        {
                            Endpoint = update.Endpoint,
                            RequestDate = localDate
                        };
                        aggregatedUpdates.Add(aggregatedUpdate);
                    }

                    // E.g. "formdata" updates with 3 and 4 requests on the same day give one entry
                    // with RequestCount 7.
                    aggregatedUpdate.RequestCount += update.RequestCount;
                    aggregatedUpdate.ResultCount += update.ResultCount;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Strips a trailing "test" or "production" segment and ensures a trailing slash;
        /// "q/orders/test" and "q/orders" both give "q/orders/".
        /// </summary>
        private static string GetQLRootEndpoint(string endpoint)
        {
            try
            {
                var qlRootEndpoint = endpoint;
                // Removing four characters drops "test" but keeps the slash before it; the same
                // holds for the ten characters of "production" below.
                if (qlRootEndpoint.EndsWith("/test"))
                {
                    qlRootEndpoint = qlRootEndpoint.Remove(qlRootEndpoint.Length - 4);
                }
                if (qlRootEndpoint.EndsWith("/production"))
                {
                    qlRootEndpoint = qlRootEndpoint.Remove(qlRootEndpoint.Length - 10);
                }
                // Callers append "test" or "production" directly, so the root must end with a
                // slash.
                if (!qlRootEndpoint.EndsWith('/'))
                {
                    qlRootEndpoint = qlRootEndpoint + "/";
                }
                return qlRootEndpoint;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the tamper-check value for a row from its dates, counts, endpoint and update
        /// count, concatenated without separators and passed to Encrypt.
        /// </summary>
        private static string GetRowHash(OpRequestAudit dbEntry)
        {
            try
            {
                // Timestamps enter the hash only as yyyyMMdd, so time-of-day changes alone do not
                // alter it. A match relies on Encrypt giving the same output for the same input
                // and key.
                return EncryptionHelper.Encrypt($"{dbEntry.RequestDate.ToString("yyyyMMdd")}{dbEntry.Requests}{dbEntry.Endpoint}{dbEntry.Results}{dbEntry.FirstUpdate.ToString("yyyyMMdd")}{dbEntry.UpdateTimestamp.ToString("yyyyMMdd")}{dbEntry.UpdateCount}", RowHashKey, false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fixed endpoint names per request type, used both when committing counts and when
        /// building the report's days-without-data table.
        /// </summary>
        public static List<string> GetAvailableEndpoints(RequestType requestType)
        {
            switch (requestType)
            {
                case RequestType.Recommendation:
                    return new List<string>() { "recommendations", "recommendations/{visitorID}" };
                case RequestType.QueueListener:
                    return new List<string>() { "queuelistener" };
                case RequestType.WebForms:
                    return new List<string>() { "formdata" };
                // Decision and any other type not listed above fall through to the smart-assets
                // endpoints.
                default:
                    return new List<string>() { "smart-assets/results", "smart-assets/images/{contentID}", "smart-assets/link-track" };
            }
        }

        /// <summary>
        /// Sends the report for the most recent complete period once that period has ended, then
        /// records its end date on taskDetails under an element named "C" plus the client ID.
        /// </summary>
        public static void SendAuditEmail(ConnectionStrings connectionStrings, XElement taskDetails)
        {
            try
            {
                DateTime? lastAuditEndDate = null;

                // The casts below expect these settings to come back as bool, ConfigurationList,
                // int and string; a differently typed value throws and is rethrown by the outer
                // catch.
                var settings = ConfigurationHelper.GetValues(
                    connectionStrings.OperationDatabase,
                    new List<string>()
                    {
                            "RealtimeAuditEnabled",
                            "RealtimeAuditEmailAddresses",
                            "RealtimeAuditPeriodEndDay",
                            "RealtimeAuditReference"
                    });

                // Check that the audit is configured to run
                if (!(bool)settings["RealtimeAuditEnabled"])
                {
                    return;
                }

                // Day of the month on which each audit period ends; it is clamped to the month's
                // length wherever it is used.
                int auditPeriodEndDay = (int)settings["RealtimeAuditPeriodEndDay"];

                // Get the valid email addresses
                var auditEmailAddresses = new List<string>();
                var emailAddresses = (ConfigurationList)settings["RealtimeAuditEmailAddresses"];
                // Invalid addresses are skipped silently; the report is sent only to those that
                // pass EventHelper's check.
                foreach (var emailAddress in emailAddresses.Items)
                {
                    if (EventHelper.IsEmailAddressValid(emailAddress.StringValue))
                    {
                        auditEmailAddresses.Add(emailAddress.StringValue);
                    }
                }

                // With no usable recipient the run ends here without touching the stored date, so
                // the same period is tried again next time.
                if (!auditEmailAddresses.Any())
                {
                    LoggerHelper.Log("No valid email address configured for 'RealtimeAuditEmailAddresses'", TraceEventType.Error, "Business Error");
                    return;
                }

                // Get the reference
                var reference = (string)settings["RealtimeAuditReference"];

                // Pull the last audit end date from the task details
                var clientAuditDetails = taskDetails.Element("C" + connectionStrings.ClientID);
                // First run for this client: the element is created and added now, so the date set
                // at the end lands on the caller's XML.
                if (clientAuditDetails == null)
                {
                    clientAuditDetails = new XElement("C" + connectionStrings.ClientID);
                    taskDetails.Add(clientAuditDetails);
                }

                // A missing or unparsable attribute leaves lastAuditEndDate null, which triggers
                // the recalculation below.
                if (clientAuditDetails.Attribute("lastAuditEndDate") != null && DateTime.TryParse(clientAuditDetails.Attribute("lastAuditEndDate").Value, out DateTime lastEndDate))
                {
                    lastAuditEndDate = lastEndDate;
                }

                // If the last end date is outside of 2 months, recalculate it.
                if (lastAuditEndDate.HasValue)
                {
                    // A stored date more than 60 days old is discarded, so only the latest
                    // complete period is reported.
                    if (DateTime.Now.Subtract(lastAuditEndDate.Value).TotalDays > 60)
                    {
                        lastAuditEndDate = null;
                    }
                }

                // Derives the last end date from today. If the clamped end day has not yet passed
                // this month, step back two months, otherwise one. E.g. end day 15 on the 20th
                // gives the 15th of last month; on the 10th it gives the 15th two months ago.
                if (!lastAuditEndDate.HasValue)
                {
                    var now = DateTime.Now;
                    int daysInCurrentMonth = DateTime.DaysInMonth(now.Year, now.Month);
                    int dayUsedForCurrentMonth = auditPeriodEndDay;
                    // Clamp, e.g. end day 31 in a 30-day month becomes 30.
                    if (auditPeriodEndDay > daysInCurrentMonth)
                    {
                        dayUsedForCurrentMonth = daysInCurrentMonth;
                    }

                    // Comparing with >= means that on the end day itself the current period is
                    // treated as not yet over.
                    if (dayUsedForCurrentMonth >= now.Day)
                    {
                        now = now.AddMonths(-2);
                    }
                    else
                    {
                        now = now.AddMonths(-1);
                    }

                    // The month changed, so the clamp is redone for that month's length.
                    daysInCurrentMonth = DateTime.DaysInMonth(now.Year, now.Month);
                    dayUsedForCurrentMonth = auditPeriodEndDay;
                    if (auditPeriodEndDay > daysInCurrentMonth)
                    {
                        dayUsedForCurrentMonth = daysInCurrentMonth;
                    }

                    // Midnight of the end day; the period it closes is the one before the one
                    // being reported.
                    lastAuditEndDate = new DateTime(now.Year, now.Month, dayUsedForCurrentMonth);
                }

                // The next end date is one month later, clamped again; e.g. a last end of the 28th
                // with end day 31 moves to the 31st of a 31-day month.
                var nextAuditEndDate = lastAuditEndDate.Value.AddMonths(1);
                int daysInNextMonth = DateTime.DaysInMonth(nextAuditEndDate.Year, nextAuditEndDate.Month);
                int dayUsedForNextMonth = auditPeriodEndDay;
                if (auditPeriodEndDay > daysInNextMonth)
                {
                    dayUsedForNextMonth = daysInNextMonth;
                }

                nextAuditEndDate = new DateTime(nextAuditEndDate.Year, nextAuditEndDate.Month, dayUsedForNextMonth);
                // Exclusive upper bound: midnight after the end day, so the whole end day is
                // included.
                var realNextAuditEndDate = nextAuditEndDate.AddDays(1);

                // We are currently in an audit period if the real next audit end date is inside of the current month
                if (DateTime.Now < realNextAuditEndDate)
                {
                    return;
                }

                // The period starts the day after the previous end, giving [auditStartDate,
                // realNextAuditEndDate).
                var auditStartDate = lastAuditEndDate.Value.AddDays(1);

                // Build the CSV attachment
                var csvLines = new List<string>();
                // Whole days in the period, since both bounds are midnight; e.g. the 16th to the
                // 16th across a 30-day month gives 30.
                double daysInAudit = realNextAuditEndDate.Subtract(auditStartDate).TotalDays;
                bool hasDecisions = false;
                bool hasRecommendations = false;
                bool hasQueueListeners = false;
                bool hasWebForms = false;
                var endpoints = new List<EndpointAudit>();
                // Counts rows whose stored hash no longer matches their recomputed hash.
                int invalidRowHashes = 0;
                var summaryCounts = new List<SummaryCount>();
                // The header row is always present, so the CSV holds data only when it has more
                // than one line.
                csvLines.Add("RequestDate,RequestType,Endpoint,NumberRequests,NumberResults,ReportingTimezone,FirstUpdateTimestamp,LastUpdateTimestamp,DailyUpdateCount,EntryHash,isValidHash");
                using (var opsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase, false, false))
                {
                    // Ordered by date so the per-endpoint day tracking below sees each endpoint's
                    // rows in sequence.
                    foreach (var item in opsContext.RequestAudits.Where(r => r.RequestDate >= auditStartDate && r.RequestDate < realNextAuditEndDate).OrderBy(r => r.RequestDate))
                    {
                        // Rows whose RequestType text does not parse to the enum are left out of
                        // every count, table and CSV line.
                        if (Enum.TryParse(item.RequestType, out RequestType reqType))
                        {
                            switch (reqType)
                            {
                                case RequestType.Decision:
                                    hasDecisions = true;
                                    break;
                                case RequestType.Recommendation:
                                    hasRecommendations = true;
                                    break;
                                case RequestType.QueueListener:
                                    hasQueueListeners = true;
                                    break;
                                case RequestType.WebForms:
                                    hasWebForms = true;
                                    break;
                                default:
                                    break;
                            }

                            // Build the summary counts
                            var summaryCount = summaryCounts.FirstOrDefault(s => s.RequestType == reqType);
                            // One running total per request type for the "Summary counts" table.
                            if (summaryCount == null)
                            {
                                summaryCount = new SummaryCount() { RequestType = reqType, Requests = 0, Results = 0 };
                                summaryCounts.Add(summaryCount);
                            }

                            summaryCount.Requests += item.Requests;
                            summaryCount.Results += item.Results;

                            // Track the activity for each endpoint
                            var endpoint = endpoints.FirstOrDefault(a => a.Endpoint == item.Endpoint);
                            // Count is the number of days the endpoint has rows, later subtracted
                            // from daysInAudit to get days without data.
                            if (endpoint == null)
                            {
                                endpoints.Add(new EndpointAudit() { Count = 1, Endpoint = item.Endpoint, RequestType = reqType, LastDate = item.RequestDate });
                            }
                            else
                            {
                                // Only the day of the month is compared. A second row for the same
                                // endpoint on the same day is still added to the summary totals
                                // above, but skips the hash check and the CSV line.
                                if (item.RequestDate.Day == endpoint.LastDate.Day)
                                {
                                    continue;
                                }
                                endpoint.Count++;
                                endpoint.LastDate = item.RequestDate;
                            }

                            // Recomputes the hash from the stored values; any change made outside
                            // CommitAggregatedCount shows up here as false.
                            var validRowHash = item.EntryHash == GetRowHash(item);
                            if (!validRowHash)
                            {
                                invalidRowHashes++;
                            }

                            // The timezone is quoted because zone display names can contain
                            // commas; the other fields are written unquoted.
                            csvLines.Add($"{item.RequestDate.ToString("yyyy-MM-dd")},{item.RequestType},{item.Endpoint},{item.Requests},{item.Results},\"{item.ReportingTimezone}\",{item.FirstUpdate.ToString("yyyy-MM-dd HH:mm:ss")},{item.UpdateTimestamp.ToString("yyyy-MM-dd HH:mm:ss")},{item.UpdateCount},{item.EntryHash},{validRowHash}");
                        }
                    }
                }

                // Build the main audit page and results in a .csv file for the email attachment
                var endDate = realNextAuditEndDate.AddDays(-1);
                var emailAttachment = string.Empty;
                var tempDir = string.Empty;
                // No attachment is built for an empty period, but the summary email is still sent.
                if (csvLines.Count > 1)
                {
                    try
                    {
                        // Folder and file name from the reference plus the end day and year, with
                        // characters invalid in paths replaced by spaces.
                        var auditFolderName = CleanFolderName($"Realtime Audit {reference} {endDate.Day}-{endDate.Year}");
                        var fileOutputWriter = connectionStrings.GetFileOutputWriter();
                        // Uses the configured writer's base path only when it writes to the file
                        // system; otherwise a folder under the user's application data is used.
                        if (fileOutputWriter?.FileManager is FileSystemFileManager)
                        {
                            tempDir = fileOutputWriter.CombineWithBase("A" + Guid.NewGuid());
                            Directory.CreateDirectory(tempDir);
                        }
                        else
                        {
                            tempDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "A" + Guid.NewGuid());
                            Directory.CreateDirectory(tempDir);
                        }
                        var dataDir = Path.Combine(tempDir, auditFolderName);
                        Directory.CreateDirectory(dataDir);
                        // The CSV is written inside its own folder so the zip made from that
                        // folder contains just that one file.
                        emailAttachment = Path.Combine(dataDir, auditFolderName + ".csv");
                        File.WriteAllLines(emailAttachment, csvLines);
                        // The attachment path is switched to the zip, which sits beside the data
                        // folder, not inside it, so deleting the folder leaves it intact.
                        emailAttachment = Path.Combine(tempDir, auditFolderName + ".zip");
                        ZipFile.CreateFromDirectory(dataDir, emailAttachment);
                        try
                        {
                            // Failure to remove the unzipped folder is ignored; the zip already
                            // exists.
                            Directory.Delete(dataDir, true);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any file error drops the attachment, and the email goes out without it.
                        LoggerHelper.HandleException(ex, "Business Error");
                        emailAttachment = string.Empty;
                    }
                }

                // Build the main audit summary
                var auditMainDic = new Dictionary<string, string>()
                {
                    { "Reference", reference },
                    { "NORTALIA client ID", connectionStrings.ClientID.ToString() },
                    { "NORTALIA client name", connectionStrings.ClientName },
                    { "Period start date", auditStartDate.ToLongDateString() },
                    { "Period end date", endDate.ToLongDateString() },
                    { "Days in period", daysInAudit.ToString() },
                    { "Number of invalid rows", invalidRowHashes.ToString() },
                    { "Includes decision audits", hasDecisions.ToString() },
                    { "Includes recommendation audits", hasRecommendations.ToString() },
                    { "Includes web form audits", hasWebForms.ToString() },
                    { "Includes queue listener audits", hasQueueListeners.ToString() },
                    {"Hash signature", EncryptionHelper.Encrypt(reference + realNextAuditEndDate.ToString("yyyyMMdd") + connectionStrings.ClientID.ToString(), RowHashKey, false) },
                };

                // Build the endpoint 
                var endpointMap = new Dictionary<string, string>();
                // Endpoint sections appear only for request types with at least one row in the
                // period; each expected endpoint maps to daysInAudit minus the days it had data.
                if (hasDecisions)
                {
                    foreach (var endpoint in GetAvailableEndpoints(RequestType.Decision))
                    {
                        var audited = endpoints.FirstOrDefault(e => e.Endpoint == endpoint);
                        if (audited == null)
                        {
                            // An expected endpoint with no rows at all reports every day of the
                            // period as missing.
                            endpointMap.Add(endpoint, daysInAudit.ToString());
                        }
                        else
                        {
                            endpointMap.Add(endpoint, (daysInAudit - audited.Count).ToString());
                        }
                    }
                }
                if (hasRecommendations)
                {
                    foreach (var endpoint in GetAvailableEndpoints(RequestType.Recommendation))
                    {
                        var audited = endpoints.FirstOrDefault(e => e.Endpoint == endpoint);
                        if (audited == null)
                        {
                            endpointMap.Add(endpoint, daysInAudit.ToString());
                        }
                        else
                        {
                            endpointMap.Add(endpoint, (daysInAudit - audited.Count).ToString());
                        }
                    }
                }
                if (hasWebForms)
                {
                    foreach (var endpoint in GetAvailableEndpoints(RequestType.WebForms))
                    {
                        var audited = endpoints.FirstOrDefault(e => e.Endpoint == endpoint);
                        if (audited == null)
                        {
                            endpointMap.Add(endpoint, daysInAudit.ToString());
                        }
                        else
                        {
                            endpointMap.Add(endpoint, (daysInAudit - audited.Count).ToString());
                        }
                    }
                }
                if (hasQueueListeners)
                {
                    // Queue listener roots come from the endpoints actually seen, since they are
                    // not fixed; test and production variants are listed for each root.
                    var qlRootEndpoints = endpoints.Where(e => e.RequestType == RequestType.QueueListener).Select(e => e.Endpoint).Distinct();
                    var qlEndpoints = new List<string>();
                    foreach (var qlRootEndpoint in qlRootEndpoints)
                    {
                        // Several seen endpoints can share one root; the Contains checks keep each
                        // derived endpoint once.
                        var qlEndpoint = GetQLRootEndpoint(qlRootEndpoint);
                        if (!qlEndpoints.Contains(qlEndpoint + "test"))
                        {
                            qlEndpoints.Add(qlEndpoint + "test");
                        }
                        if (!qlEndpoints.Contains(qlEndpoint + "production"))
                        {
                            qlEndpoints.Add(qlEndpoint + "production");
                        }
                    }

                    // A queue listener endpoint seen only as test still gets a production entry,
                    // reported with every day missing.
                    foreach (var endpoint in qlEndpoints)
                    {
                        var audited = endpoints.FirstOrDefault(e => e.Endpoint == endpoint);
                        if (audited == null)
                        {
                            endpointMap.Add(endpoint, daysInAudit.ToString());
                        }
                        else
                        {
                            endpointMap.Add(endpoint, (daysInAudit - audited.Count).ToString());
                        }
                    }
                }

                // Build the email
                var message = new MailMessage()
                {
                    Subject = "Interaction Realtime Audit Summary" + (string.IsNullOrWhiteSpace(reference) ? string.Empty : " (" + reference + ")"),
                    Body = GetHTMLContent(auditMainDic, endpointMap, summaryCounts),
                    IsBodyHtml = true
                };
                // All valid recipients go on the To line of a single message.
                foreach (var emailAddress in auditEmailAddresses)
                {
                    message.To.Add(emailAddress);
                }
                // An attachment that cannot be added is logged and the message is sent without it.
                if (!string.IsNullOrWhiteSpace(emailAttachment))
                {
                    try
                    {
                        message.Attachments.Add(new Attachment(emailAttachment));
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
                // A send failure throws past the point where the date is stored, so the period is
                // reported again on the next run.
                using (var smtpHelper = new SMTPHelper())
                {
                    smtpHelper.Send(message);
                };

                // Update the last date audited
                clientAuditDetails.SetAttributeValue("lastAuditEndDate", nextAuditEndDate.ToString("s"));
            }
            catch (Exception ex)
            {
                // Rethrown after logging; lastAuditEndDate is not updated on any failure reaching
                // here.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Replaces path-invalid characters with spaces and trims trailing spaces; null or empty
        /// gives "".
        /// </summary>
        private static string CleanFolderName(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return "";
            }

            var illegalChars = new[] { '|', '\\', '\\', '<', '>', '"', '?', '*', ':', '/' };

            // Each pass replaces every occurrence of the first illegal character found, looping
            // until none remain.
            while (folder.IndexOfAny(illegalChars) >= 0)
            {
                folder = folder.Replace(folder.Substring(folder.IndexOfAny(illegalChars), 1), " ");
            }

            return folder.TrimEnd();
        }

        /// <summary>
        /// Builds the email body as an XElement tree with three tables: the audit summary, per-type
        /// request and result totals, and days without data per endpoint.
        /// </summary>
        private static string GetHTMLContent(Dictionary<string, string> auditSummary, Dictionary<string, string> endpoints, List<SummaryCount> summaryCounts)
        {
            var dynamicHtml = new XElement("html");
            var bodyElement = new XElement("body");
            var headElement = new XElement("head");
            var styleElement = new XElement("style");
            dynamicHtml.Add(headElement);
            dynamicHtml.Add(bodyElement);
            headElement.Add(styleElement);

            // The closing brace of the p rule is passed as a format argument, so it needs no
            // escaping in the format string, and {0} supplies the quote characters around font
            // names.
            var sb = new StringBuilder(512);
            sb.AppendLine(@"p {" + string.Format
                            (
                                @"margin:0in;margin-bottom:.0001pt;font-size:11.0pt;font-family:{0}Calibri{0},{0}sans-serif{0};{1}", '"', @"}"));

            sb.AppendLine("table {font: 10.0pt Calibri, Arial, Helvetica, sans-serif;border-collapse: collapse; border: solid #005577 3px;\t}");
            sb.AppendLine(@"td {padding: 4 0.5em;}");
            // Setting Value stores the CSS as element text.
            styleElement.Value = sb.ToString();

            // The heading shows the month and year of the send time, not of the audited period.
            bodyElement.Add(new XElement("p", "Pelnerex Realtime Audit " + DateTime.Now.ToString("MM-yyyy")));
            // The placeholder text "nbsp" is turned into an entity after serialization, because
            // XElement would escape a literal ampersand.
            bodyElement.Add(new XElement("p", "nbsp"));
            bodyElement.Add(new XElement("p", "nbsp"));
            bodyElement.Add(new XElement("p", "Summary:"));
            bodyElement.Add(new XElement("p", "nbsp"));

            var tableSummary = new XElement("table");
            tableSummary.SetAttributeValue("cellspacing", "2");
            tableSummary.SetAttributeValue("cellpadding", "0");
            bodyElement.Add(tableSummary);

            // Rows follow the dictionary's enumeration order.
            foreach (var summary in auditSummary)
            {
                var rowElement = new XElement("tr");
                tableSummary.Add(rowElement);
                var cellElement = new XElement("td", summary.Key);
                var valueElement = new XElement("td", summary.Value);

                rowElement.Add(cellElement);
                rowElement.Add(valueElement);
            }

            bodyElement.Add(new XElement("p", "nbsp"));
            bodyElement.Add(new XElement("p", "nbsp"));
            bodyElement.Add(new XElement("p", "Summary counts:"));
            bodyElement.Add(new XElement("p", "nbsp"));
            // Same table attributes as the summary table; the variable is reused for each new
            // table.
            tableSummary = new XElement("table");
            tableSummary.SetAttributeValue("cellspacing", "2");
            tableSummary.SetAttributeValue("cellpadding", "0");
            bodyElement.Add(tableSummary);

            // Header row for the per-type totals table.
            var tableRow = new XElement("tr");
            tableSummary.Add(tableRow);
            tableRow.Add(new XElement("td", "Endpoint type"));
            tableRow.Add(new XElement("td", "Requests"));
            tableRow.Add(new XElement("td", "Results"));

            foreach (var summary in summaryCounts)
            {
                var rowElement = new XElement("tr");
                tableSummary.Add(rowElement);
                rowElement.Add(new XElement("td", summary.RequestType.ToString()));
                rowElement.Add(new XElement("td", summary.Requests.ToString()));
                rowElement.Add(new XElement("td", summary.Results.ToString()));
            }

            bodyElement.Add(new XElement("p", "nbsp"));
            bodyElement.Add(new XElement("p", "nbsp"));
            bodyElement.Add(new XElement("p", "Number of days without data per endpoint:"));
            bodyElement.Add(new XElement("p", "nbsp"));
            tableSummary = new XElement("table");
            tableSummary.SetAttributeValue("cellspacing", "2");
            tableSummary.SetAttributeValue("cellpadding", "0");
            bodyElement.Add(tableSummary);

            // One row per endpoint and its count of days without data, as computed in
            // SendAuditEmail.
            foreach (var endpoint in endpoints)
            {
                var rowElement = new XElement("tr");
                tableSummary.Add(rowElement);
                var cellElement = new XElement("td", endpoint.Key);
                var valueElement = new XElement("td", endpoint.Value);

                rowElement.Add(cellElement);
                rowElement.Add(valueElement);
            }

            var htmlString = dynamicHtml.ToString();
            // Replaces every "nbsp" in the output, including any in data values, producing "&nbsp"
            // without a trailing semicolon.
            htmlString = htmlString.Replace("nbsp", "&nbsp");
            return htmlString;
        }
    }
}
