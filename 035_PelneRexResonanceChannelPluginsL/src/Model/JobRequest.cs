namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using System;
using System.Collections.Generic;

/// <summary>
/// JobRequest
/// </summary>
public class JobRequest
{
    /// <summary>
    /// Upper bound used by AddErrorLogs; the check runs before the add, so ErrorLogs can end with
    /// one entry more than this value.
    /// </summary>
    private const int MaxErrorLogging = 5;

    /// <summary>
    /// LastEventDate
    /// </summary>
    public DateTime LastEventDate { get; set; }

    /// <summary>
    /// AfterSyncDate
    /// </summary>
    public DateTime AfterSyncDate { get; set; }

    /// <summary>
    /// Event
    /// </summary>
    public string? Event { get; set; }

    /// <summary>
    /// IsCompleted
    /// </summary>
    public bool IsCompleted { get; set; }

    /// <summary>
    /// IsFailed
    /// </summary>
    public bool IsFailed { get; set; }

    /// <summary>
    /// FileName
    /// </summary>
    public string? FileName { get; set; }

    /// <summary>
    /// JobId
    /// </summary>
    public int JobId { get; set; }

    /// <summary>
    /// DowloadReportPath
    /// </summary>
    public string? DowloadReportPath { get; set; }

    /// <summary>
    /// TotalRows
    /// </summary>
    public int TotalRows { get; set; }

    /// <summary>
    /// RowStart
    /// </summary>
    public long RowStart { get; set; }

    /// <summary>
    /// ErrorLogs
    /// </summary>
    public List<string> ErrorLogs { get; set; } = new List<string>();

    /// <summary>
    /// ReportCount
    /// </summary>
    public int ReportCount { get; set; }

    /// <summary>
    /// CompletedReportCount
    /// </summary>
    public int CompletedReportCount { get; set; }

    /// <summary>
    /// CursorReset
    /// </summary>
    public bool CursorReset { get; set; }


    /// <summary>
    /// Adds an error message to the error logs if it is not already present and the limit is not exceeded.
    /// </summary>
    /// <param name="errorMessage">The error message to add.</param>
    public void AddErrorLogs(string errorMessage)
    {
        // Duplicates are matched with ordinal, case-sensitive string equality. Because Count is
        // compared with <= before adding, a sixth distinct message is still accepted with a limit
        // of 5. Anything after that is dropped silently.
        if (!this.ErrorLogs.Contains(errorMessage) && this.ErrorLogs.Count <= MaxErrorLogging)
        {
            this.ErrorLogs.Add(errorMessage);
        }
    }
}
