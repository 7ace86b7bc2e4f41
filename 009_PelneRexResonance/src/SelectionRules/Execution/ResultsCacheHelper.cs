/*
 * Keeps a cache of scheduled count results for each rule in the operations database and reads it
 * back for display. A caller asks for results through the public GetResults, which finds or
 * creates a cache row keyed by rule version, frequency and aggregate expression. That call also
 * extends the row's lifetime and returns whatever is already stored. A background worker calls
 * GetItemsToExecute, then SetToExecuting for each row, then SetResult or Deactivate, moving the
 * row through requested, queued, executing and finished via boolean flags on the row. Results are
 * kept as an XML string of Item elements, newest first, trimmed to a fixed number of points per
 * frequency.
 */
using Microsoft.EntityFrameworkCore;
using static PelneRex.Resonance.Attribute.AttributeAggregate;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using TimeZoneConverter;

namespace PelneRex.Resonance.SelectionRules.Execution;

/// <summary>
/// Static helpers only. Each method opens its own operations context, so no tracked entities are
/// shared between calls.
/// </summary>
public class ResultsCacheHelper
{
    /// <summary>
    /// Returns the cached series for a rule and registers a request for it if no active row exists.
    /// The rule's latest file version replaces versionControlID, so calls made with an older
    /// version use the row for the newest one.
    /// </summary>
    public static SelectionResults GetResults(DatabaseConnectionDetails dbConnectionDetails, Guid versionControlID, ReportFrequency frequency, AggregateFunction functionType, string functionColumnName, string username, int maxResultsCount)
    {
        try
        {
            var opsDBConnection = dbConnectionDetails.ConnectionStrings.OperationDatabase;
            var freq = (short)frequency;

            var databaseObj = dbConnectionDetails.DatabaseObjects;


            using (var opsContext = ContextHelper.GetClientOpsContext(opsDBConnection))
            {
                var fileName = string.Empty;
                // Any failure while reading the file or its metadata is swallowed. The passed ID,
                // an empty file name and the caller's database objects then stay in use.
                try
                {
                    // Resolves to the latest stored version. Its name is copied onto new cache
                    // rows, and its metadata may name a different database.
                    var file = new StorageDataContext(opsContext).GetLatest(versionControlID, false, false, false);
                    if (file != null)
                    {
                        versionControlID = file.VersionControlID;
                        fileName = file.Name;
                        if (file.Type == "Selection Rule" && !string.IsNullOrWhiteSpace(file.FileMeta))
                        {
                            Dictionary<string, object> pairs = SerializationHelper.GetFileMetaKeyValuePairs<SelectionRule>(XElement.Parse(file.FileMeta));

                            // A selection rule that targets a database other than the main one
                            // switches to that database's objects, because the aggregate text
                            // built below comes from its query generator.
                            if (pairs.ContainsKey("Database ID") && Guid.TryParse(pairs["Database ID"].ToString(), out var dbId)
                                && dbId != DatabaseAdapterFactory.MainDatabaseID)
                            {
                                databaseObj = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(dbConnectionDetails.ConnectionStrings.ClientID, dbId, false).DatabaseObjects;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // In document database mode the key stays "Count" whatever functionType and
                // functionColumnName say.
                var functionStr = "Count";
                if (!databaseObj.IsDocumentDatabaseMode)
                {
                    functionStr = databaseObj.QueryGenerator.GetQueryString_AggregateFunction(functionType, functionColumnName);
                }

                // The generated aggregate text is part of the key, so a count and a sum over the
                // same rule and frequency are separate rows.
                var repItem = opsContext.SelectionResultsCaches.Where(repItem => repItem.VersionControlID == versionControlID && repItem.Frequency == freq && repItem.FunctionType == functionStr).FirstOrDefault();
                if (repItem == null)
                {


                    // New rows start as requested with the next run due now, so the next
                    // GetItemsToExecute pass picks them up. ScheduleHour 7 and ScheduleDay 1 only
                    // take effect in the weekly and monthly scheduling in SetResult.
                    repItem = new SelectionResultsCache() { Frequency = freq, FunctionType = functionStr, IsExecuting = false, IsQueued = false, IsRequested = true, VersionControlID = versionControlID, ScheduleHour = 7, ScheduleDay = 1, IsInError = false, IsActive = true, NextScheduledExecution = DateTime.UtcNow, FileName = fileName };
                    opsContext.SelectionResultsCaches.Add(repItem);
                }
                else if (!repItem.IsActive)
                {
                    // An inactive row is revived and re-requested. An already active row keeps its
                    // flags and is served from its current state.
                    repItem.IsRequested = true;
                    repItem.IsActive = true;
                }
                repItem.LastRefreshedBy = username;

                // Each read pushes DeactivateDate forward: 7 days for hourly, 21 for daily, 28 for
                // weekly and monthly. Rows that nobody reads within that window are switched off
                // by GetItemsToExecute. Any other frequency value leaves the date unchanged.
                switch (frequency)
                {
                    case ReportFrequency.Hourly:
                        repItem.DeactivateDate = DateTime.UtcNow.AddDays(7);
                        break;
                    case ReportFrequency.Daily:
                        repItem.DeactivateDate = DateTime.UtcNow.AddDays(21);
                        break;
                    case ReportFrequency.Monthly:
                    case ReportFrequency.Weekly:
                        repItem.DeactivateDate = DateTime.UtcNow.AddDays(28);
                        break;
                }
                // A failed save is only logged. The method still returns from the in-memory row,
                // so the reported status may not match what is stored.
                try
                {
                    opsContext.SaveChanges();
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                }
                // Builds the response from the row, including points that the worker wrote in
                // earlier runs.
                return GetResults(repItem, maxResultsCount);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Chooses the rows the worker should run and marks them queued in the same call. Expired rows
    /// are deactivated first, so the selection that follows excludes them.
    /// </summary>
    public static List<SelectionResultsCache> GetItemsToExecute(string opsConnection)
    {
        try
        {
            List<SelectionResultsCache>? repList = null;
            using (var ctx = ContextHelper.GetClientOpsContext(opsConnection))
            {
                var expiredList = ctx.SelectionResultsCaches.Where(item => item.IsActive && item.DeactivateDate < DateTime.UtcNow).ToList();
                if (expiredList.Any())
                {
                    foreach (var item in expiredList)
                    {
                        item.IsActive = false;
                    }
                    ctx.SaveChanges();
                }

                // A row is due if it is active and is requested, already queued, already
                // executing, or past its next scheduled time. Rows left queued or executing by an
                // earlier pass are therefore picked again. Ordering by the stored frequency value
                // groups rows of the same frequency.
                repList = ctx.SelectionResultsCaches.Where(item => item.IsActive && (item.IsRequested || item.IsQueued || item.IsExecuting || item.NextScheduledExecution < DateTime.UtcNow)).OrderBy(item => item.Frequency).ToList();
                if (repList.Any())
                {
                    foreach (var item in repList)
                    {
                        // Every picked row is reset to queued with its error cleared, so readers
                        // see Queued until SetToExecuting runs.
                        item.IsRequested = false;
                        item.IsQueued = true;
                        item.IsExecuting = false;
                        item.IsInError = false;
                        item.LastErrorMessage = null;
                    }
                    ctx.SaveChanges();
                }
            }
            // The returned entities belong to a disposed context. SetResult reads ReportID and
            // Results from such an item and reloads the row by ID before writing.
            return repList;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;

        }
    }

    /// <summary>
    /// Moves one row from queued to executing and clears its error. An unknown ID does nothing, and
    /// failures are logged, not thrown.
    /// </summary>
    public static void SetToExecuting(string opsConnection, int id)
    {
        try
        {
            using (var ctx = ContextHelper.GetClientOpsContext(opsConnection))
            {
                var repItem = ctx.SelectionResultsCaches.Where(item => item.ReportID == id).FirstOrDefault();
                if (repItem != null)
                {
                    repItem.IsQueued = false;
                    repItem.IsRequested = false;
                    repItem.IsInError = false;
                    repItem.LastErrorMessage = null;
                    repItem.IsExecuting = true;
                    ctx.SaveChanges();
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
        }
    }

    /// <summary>
    /// Records the outcome of one run: merges the count into the stored series, computes the next
    /// run time and clears the queue flags. Period keys and the next run are worked out in the
    /// widget's time zone; the next run is stored in UTC. Exceptions are logged, not thrown, and a
    /// failure before the final save leaves the row unchanged.
    /// </summary>
    public static void SetResult(string opsConnection, DateTime executionTimeUTC, int duration, SelectionResultsCache repItem, double? count, bool isError, string errorMessage, int dailyRefreshInterval, string timezoneName)
    {
        try
        {
            // Server local time is the default. It stays in effect for a blank name or a name
            // TZConvert cannot resolve, and the stored zone name is then the server's local zone
            // ID.
            var currentTime = executionTimeUTC.ToLocalTime();
            if (!string.IsNullOrWhiteSpace(timezoneName))
            {
                // "utc" in any letter case uses the execution time as given and stores the
                // standard UTC zone ID.
                if (timezoneName.Equals("utc", StringComparison.InvariantCultureIgnoreCase))
                {
                    currentTime = executionTimeUTC;
                    timezoneName = TimeZoneInfo.Utc.Id;
                }
                else
                {
                    try
                    {
                        currentTime = TimeZoneInfo.ConvertTimeFromUtc(executionTimeUTC, TZConvert.GetTimeZoneInfo(timezoneName));
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("Invalid timezone specified for count widgets", TraceEventType.Error);
                        LoggerHelper.HandleException(ex);
                        timezoneName = TimeZoneInfo.Local.Id;
                    }
                }
            }
            else
            {
                timezoneName = TimeZoneInfo.Local.Id;
            }

            var currentDatePoint = 0;
            var datapointsPerSeries = 0;
            ReportFrequency freqEnum = (ReportFrequency)repItem.Frequency;

            // Values outside 0 to 23 fall back to 0.
            var scheduleHour = 0;
            if (repItem.ScheduleHour.HasValue)
            {
                if (repItem.ScheduleHour.Value >= 0)
                {
                    if (repItem.ScheduleHour.Value < 24)
                    {
                        scheduleHour = repItem.ScheduleHour.Value;
                    }
                }
            }
            // The day is limited to 1 to 28 so the monthly target exists in every month. For
            // example, 31 falls back to 1.
            var scheduleDay = 1;
            if (repItem.ScheduleDay.HasValue)
            {
                if (repItem.ScheduleDay.Value >= 1)
                {
                    if (repItem.ScheduleDay.Value < 29)
                    {
                        scheduleDay = repItem.ScheduleDay.Value;
                    }
                }
            }

            // For a frequency outside the four cases below, this stays the server's current time
            // and the series limit stays 0.
            var scheduledNextDate = DateTime.Now;

            // Each case sets the series length, the integer key naming the period this run belongs
            // to, and the next run time in the widget's zone. Keys are date digits written most
            // significant first, so a larger key is a later period.
            switch (freqEnum)
            {
                case ReportFrequency.Hourly:
                    datapointsPerSeries = 24;
                    // Ten-digit key per clock hour. The next run is the top of the following hour,
                    // so a run at 14:37 schedules 15:00.
                    currentDatePoint = int.Parse(currentTime.ToString("yyyyMMddHH"));
                    scheduledNextDate = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, currentTime.Hour, 0, 0).AddHours(1);

                    break;
                case ReportFrequency.Daily:
                    datapointsPerSeries = 14;
                    currentDatePoint = int.Parse(currentTime.ToString("yyyyMMdd"));
                    // The interval is in minutes; 0, negative values and anything of a day or more
                    // become 1440. For example, 90 with a run at 09:15 schedules 10:45.
                    if (dailyRefreshInterval <= 0 || dailyRefreshInterval >= 1440)
                    {
                        dailyRefreshInterval = 1440;
                    }
                    scheduledNextDate = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, currentTime.Hour, currentTime.Minute, 0).AddMinutes(dailyRefreshInterval);

                    break;
                case ReportFrequency.Weekly:
                    datapointsPerSeries = 12;
                    currentDatePoint = int.Parse(currentTime.ToString("yyyyMMdd"));

                    // The next run is seven days after today's date at scheduleHour, whatever time
                    // this run happened.
                    scheduledNextDate = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, scheduleHour, 0, 0).AddDays(7);

                    break;
                case ReportFrequency.Monthly:
                    datapointsPerSeries = 12;
                    currentDatePoint = int.Parse(currentTime.ToString("yyyyMM"));
                    // Targets this month's scheduleDay at scheduleHour and moves one month ahead
                    // if that moment has passed. For example, day 1 at 07:00 seen on the 15th
                    // moves to day 1 of next month.
                    scheduledNextDate = new DateTime(currentTime.Year, currentTime.Month, scheduleDay, scheduleHour, 0, 0);
                    if (scheduledNextDate <= currentTime)
                    {
                        scheduledNextDate = scheduledNextDate.AddMonths(1);
                    }
                    break;
            }


            // This fallback uses the server's zone. The next step replaces it with the widget's
            // zone when TZConvert resolves the name; otherwise the fallback stands.
            var scheduledNextDateUTC = scheduledNextDate.ToUniversalTime();

            try
            {

                scheduledNextDateUTC = TimeZoneInfo.ConvertTimeToUtc(scheduledNextDate, TZConvert.GetTimeZoneInfo(timezoneName));

            }
            catch (Exception)
            {

            }

            // A computed time already in the past becomes now, so the row is due on the next pass.
            if (scheduledNextDateUTC < DateTime.UtcNow)
            {
                scheduledNextDateUTC = DateTime.UtcNow;
            }

            XElement? resultXML = null;

            // With no count, the stored series is left untouched and only the status fields below
            // change.
            if (count != null)
            {

                var resultItems = new List<ResultItem>();


                var resultDataXML = ContextHelper.ConvertStringtoXML(repItem.Results);
                if (resultDataXML != null)
                {
                    foreach (var item in resultDataXML.Elements("Item"))
                    {
                        resultItems.Add(ResultItem.SetFromXML(item));
                    }
                }

                // The series is kept newest first. A run in a period that already has a point
                // overwrites that point instead of adding one, so daily runs every 90 minutes keep
                // updating the same day's value.
                resultItems = resultItems.OrderByDescending(item => item.DatePoint).ToList();
                var existingDP = resultItems.Where(res => res.DatePoint == currentDatePoint).FirstOrDefault();
                if (existingDP == null)
                {
                    // A new point goes to the front, ahead of the older points.
                    resultItems.Insert(0, new ResultItem() { DatePoint = currentDatePoint, ExecutionDate = currentTime, Count = count.GetValueOrDefault(), Timezone = timezoneName });
                }
                else
                {
                    existingDP.Count = count.GetValueOrDefault();
                    existingDP.ExecutionDate = currentTime;
                    existingDP.Timezone = timezoneName;
                }

                // Drops the oldest points beyond the limit for the frequency: 24 hourly, 14 daily,
                // 12 weekly or monthly.
                if (resultItems.Count > datapointsPerSeries)
                {
                    resultItems = resultItems.Take(datapointsPerSeries).ToList();
                }


                resultXML = new XElement("Results");
                // The zone on the root element is what the private GetResults reports as
                // WidgetTimeZone.
                resultXML.SetAttributeValue("tz", timezoneName);

                foreach (var item in resultItems)
                {
                    resultXML.Add(item.GetXML());

                }
            }

            using (var opsContext = ContextHelper.GetClientOpsContext(opsConnection))
            {

                // The row is reloaded by ID in a fresh context because repItem came from another,
                // disposed one. If the row is gone, nothing is saved.
                var opsRep = opsContext.SelectionResultsCaches.Where(item => item.ReportID == repItem.ReportID).FirstOrDefault();
                if (opsRep != null)
                {
                    opsRep.IsQueued = false;
                    opsRep.IsRequested = false;
                    opsRep.IsInError = isError;
                    opsRep.LastErrorMessage = errorMessage;
                    opsRep.IsExecuting = false;
                    opsRep.LastExecution = executionTimeUTC;
                    opsRep.NextScheduledExecution = scheduledNextDateUTC;
                    opsRep.LastDuration = duration;
                    if (resultXML != null)
                    {
                        opsRep.Results = resultXML.ToString(SaveOptions.None);
                    }
                    opsContext.SaveChanges();
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
        }
    }

    /// <summary>
    /// Switches a row off and records its error state. Inactive rows are skipped by
    /// GetItemsToExecute until a public GetResults call revives them.
    /// </summary>
    public static void Deactivate(string opsConnection, int id, bool isError, string errorMessage)
    {
        try
        {
            using (var ctx = ContextHelper.GetClientOpsContext(opsConnection))
            {
                var repItem = ctx.SelectionResultsCaches.Where(item => item.ReportID == id).FirstOrDefault();
                if (repItem != null)
                {
                    repItem.IsActive = false;
                    repItem.IsInError = isError;
                    repItem.LastErrorMessage = errorMessage;
                    ctx.SaveChanges();
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
        }
    }

    /// <summary>
    /// Converts a cache row into the response. It keeps the most recent points, at most maxResults
    /// of them, stopping at the first one older than the allowed window.
    /// </summary>
    private static SelectionResults GetResults(SelectionResultsCache item, int maxResults)
    {
        try
        {
            SelectionResults results = new SelectionResults() { VersionControlID = item.VersionControlID, Frequency = (ReportFrequency)item.Frequency, LastErrorMessage = item.LastErrorMessage, LastExecutionDateUTC = item.LastExecution, ScheduledExecutionDate = item.NextScheduledExecution };

            // Status comes from the first flag that is set, in this order. A row that is both
            // queued and in error therefore reports Queued.
            if (!item.IsActive)
            {
                results.Status = CountStatus.Inactive;
            }
            else if (item.IsExecuting)
            {
                results.Status = CountStatus.Executing;
            }
            else if (item.IsQueued)
            {
                results.Status = CountStatus.Queued;
            }
            else if (item.IsRequested)
            {
                results.Status = CountStatus.Requested;
            }
            else if (item.IsInError)
            {
                results.Status = CountStatus.Failed;
            }
            else
            {
                results.Status = CountStatus.Active;
            }

            results.Results = new List<ResultItem>();


            // The window is maxResults plus one periods back from the server's current time;
            // hourly with 24 gives 25 hours. An unrecognised frequency uses 2 days.
            var expiry = DateTime.Now.AddDays(-2);
            switch ((ReportFrequency)item.Frequency)
            {
                case ReportFrequency.Hourly:
                    expiry = DateTime.Now.AddHours(-1 * (maxResults + 1));
                    break;
                case ReportFrequency.Daily:
                    expiry = DateTime.Now.AddDays(-1 * (maxResults + 1));
                    break;
                case ReportFrequency.Monthly:
                    expiry = DateTime.Now.AddMonths(-1 * (maxResults + 1));
                    break;
                case ReportFrequency.Weekly:
                    expiry = DateTime.Now.AddDays(-7 * (maxResults + 1));
                    break;

            }
            var resultsXML = ContextHelper.ConvertStringtoXML(item.Results);
            // Uses the zone that SetResult stores on the root element. Without it, the server's
            // local zone ID is reported.
            if (resultsXML != null && resultsXML.Attribute("tz") != null)
            {
                results.WidgetTimeZone = resultsXML.Attribute("tz")!.Value;
            }
            else
            {
                try
                {
                    results.WidgetTimeZone = TimeZoneInfo.Local.Id;

                }
                catch (Exception)
                {
                }
            }


            if (resultsXML != null)
            {
                // Items are stored newest first, so the first expired item ends the scan and the
                // first kept item supplies LatestCount.
                foreach (var resultItem in resultsXML.Elements("Item").Take(maxResults))
                {
                    var result = ResultItem.SetFromXML(resultItem);
                    if (result.ExecutionDate < expiry)
                    {
                        break;
                    }
                    if (results.LatestCount == null)
                    {
                        results.LatestCount = result.Count;
                    }
                    results.Results.Add(result);
                }
            }
            return results;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }
}

/// <summary>
/// One point of a series: its period key, when it was computed in the widget's zone, the value and
/// the zone name. GetXML and SetFromXML give the string form stored in the cache row.
/// </summary>
[DataContract]
public class ResultItem
{
    [DataMember]
    public int DatePoint { get; set; }

    [DataMember]
    public DateTime ExecutionDate { get; set; }

    [DataMember]
    public string Timezone { get; set; }

    [DataMember]
    public double Count { get; set; }

    public XElement GetXML()
    {
        var itemXML = new XElement("Item");
        itemXML.SetAttributeValue("point", DatePoint.ToString());
        // "s" writes a sortable timestamp with no offset, so the zone travels separately in tz.
        itemXML.SetAttributeValue("date", this.ExecutionDate.ToString("s"));
        itemXML.SetAttributeValue("count", this.Count.ToString());
        itemXML.SetAttributeValue("tz", this.Timezone);

        return itemXML;
    }

    /// <summary>
    /// Attributes that are missing or fail to parse keep their defaults: 0 for the key and count,
    /// DateTime.MinValue for the date and null for the zone. A null element gives an all-default
    /// item.
    /// </summary>
    public static ResultItem SetFromXML(XElement elem)
    {
        var resultItem = new ResultItem();
        if (elem == null)
        {
            return resultItem;
        }


        var dpVal = 0;
        if (elem.Attribute("point") != null && int.TryParse(elem.Attribute("point")!.Value, out dpVal))
        {
            resultItem.DatePoint = dpVal;
        }

        var dateVal = DateTime.Now;
        if (elem.Attribute("date") != null && DateTime.TryParse(elem.Attribute("date")!.Value, out dateVal))
        {
            resultItem.ExecutionDate = dateVal;
        }

        var countVal = 0.0;
        if (elem.Attribute("count") != null && double.TryParse(elem.Attribute("count")!.Value, out countVal))
        {
            resultItem.Count = countVal;
        }

        if (elem.Attribute("tz") != null)
        {
            resultItem.Timezone = elem.Attribute("tz")!.Value;
        }

        return resultItem;
    }
}

/// <summary>
/// The response for one cached rule series, built by ResultsCacheHelper.GetResults. SeriesID is not
/// set there.
/// </summary>
[DataContract]
public class SelectionResults
{
    [DataMember]
    public Guid SeriesID { get; set; }

    [DataMember]
    public Guid VersionControlID { get; set; }

    [DataMember]
    public ReportFrequency Frequency { get; set; }

    [DataMember]
    public CountStatus Status { get; set; }

    [DataMember]
    public double? LatestCount { get; set; }

    [DataMember]
    public string? LastErrorMessage { get; set; }

    /// <summary>
    /// Converted from LastExecutionDateUTC to the server's local zone, and not marked as a data
    /// member, unlike the UTC value.
    /// </summary>
    public DateTime? LastExecutionDate
    {
        get
        {
            var ret = this.LastExecutionDateUTC;
            return (ret != null) ? new DateTime?(ret.Value.ToLocalTime()) : null;
        }
    }
    [DataMember]
    public DateTime? LastExecutionDateUTC { get; set; }

    /// <summary>
    /// The row's next run time as stored, which SetResult writes in UTC.
    /// </summary>
    [DataMember]
    public DateTime ScheduledExecutionDate { get; set; }

    [DataMember]
    public List<ResultItem>? Results { get; set; }

    [DataMember]
    public string? WidgetTimeZone { get; set; }
}
