/*
 * Holds the per-row state of a mail merge write: the row's values keyed by column name, a parallel
 * map of their column types, sender, reply-to, bcc and recipient details, and status flags set
 * while the write proceeds. GetCachedRow turns the typed row into a DataSourceRow of EmailData
 * columns, applying default formatting to date and double values; RowData and RowDataType must
 * both be set before it is called.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using MailMerge;
using Resonance.DatabaseObjects;
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;

/// <summary>
/// MailMergeWriteArgs
/// </summary>
public class MailMergeWriteArgs
{
    /// <summary>
    /// RowData
    /// </summary>
    public Dictionary<string, object>? RowData { get; set; }

    /// <summary>
    /// RowDataType
    /// </summary>
    public Dictionary<string, ColumnDataType>? RowDataType { get; set; }

    /// <summary>
    /// FromAddress
    /// </summary>
    public string? FromAddress { get; set; }

    public string? FromName { get; set; }

    /// <summary>
    /// EmailAddress
    /// </summary>
    public OfferDataSamplerAttribute? EmailAddress { get; set; }

    /// <summary>
    /// SaveContent
    /// </summary>
    public bool SaveContent { get; set; }

    /// <summary>
    /// IsRowValid
    /// </summary>
    public bool IsRowValid { get; set; }

    /// <summary>
    /// IsCompleted
    /// </summary>
    public bool IsCompleted { get; set; }

    /// <summary>
    /// ContactId
    /// </summary>
    public string? ContactId { get; set; }

    /// <summary>
    /// CancelWrite
    /// </summary>
    public bool CancelWrite { get; set; }

    /// <summary>
    /// ReplyToAddress
    /// </summary>
    public string? ReplyToAddress { get; set; }

    /// <summary>
    /// BccAddress
    /// </summary>
    public string? BccAddress { get; set; }

    /// <summary>
    /// Hash
    /// </summary>
    public string? Hash { get; set; }

    /// <summary>
    /// ContactData
    /// </summary>
    public string? ContactData { get; set; }

    public CustomHeader[]? CustomHeaders { get; set; }

    /// <summary>
    /// Walks RowData in its own order and emits one column per key that RowDataType also contains;
    /// keys without a type entry are dropped, so a row with no matching types yields an empty
    /// DataSourceRow.
    /// </summary>
    public DataSourceRow GetCachedRow(string systemDateFormat, string[] xmlFields)
    {
        // A null RowData or RowDataType surfaces as an exception here, which is logged and
        // rethrown.
        try
        {
            var cols = new List<EmailData>();

            // add the fields by their original names
            foreach (var i in this.RowData!)
            {
                var key = i.Key;
                if (this.RowDataType!.ContainsKey(key))
                {
                    var type = this.RowDataType[key];
                    cols.Add(new EmailData(
                        key,
                        type,
                        i.Value,
                        false,
                        false,
                        false,
                        xmlFields,
                        false,
                        false));

                    // Only DateTime and double values get a default format; any other type,
                    // including decimal and float, keeps what EmailData sets.
                    switch (i.Value)
                    {
                        case DateTime:
                            // cols[^1] is the column added just above, so the format lands on this
                            // key's entry.
                            cols[^1].SetDefaultFormatting(systemDateFormat);
                            break;
                        case double:
                            cols[^1].SetDefaultFormatting("#.00");
                            break;
                    }
                }
            }

            return new DataSourceRow(cols, false);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            // A bare throw keeps the original stack trace for the caller after logging.
            throw;
        }
    }

    /// <summary>
    /// IsMailMergeComplete
    /// </summary>
    public bool IsMailMergeComplete { get; set; }

    public bool IsBodySkipped { get; set; }

    /// <summary>
    /// ReadTaskCount
    /// </summary>
    public int ReadTaskCount { get; set; }
}
