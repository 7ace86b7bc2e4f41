/*
 * Formats SQL trace log items as text and places it on the clipboard, reporting the outcome on the
 * status bar. Items are written in EntryID order, each as a block of "-- " header lines, the raw
 * query, and any error message with one "-- " line per non-empty line, so only the query text is
 * outside SQL comment syntax. Any failure, including a clipboard error, is rethrown as a user
 * exception.
 */
using System.Text;
using System.Windows;
using System;
using System.Linq;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Resonance.ClientFramework.Services;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public static class DecisionRuleHelper
    {
        /// <summary>
        /// Copies the SQL trace log items to the clipboard.
        /// </summary>
        public static void CopySQLTraceLogToClipboard(System.Collections.Generic.List<SQLTraceItem> traceLogItems)
        {
            try
            {
                var stringBuilder = new StringBuilder(128);

                // OrderBy is a stable sort, so items sharing an EntryID keep their order from the
                // list.
                var traceLog = traceLogItems.OrderBy(logItem => logItem.EntryID);

                foreach (var traceLogItem in traceLog)
                {
                    stringBuilder.AppendLine($"-- Execution type       : {traceLogItem.ExecutionType}");
                    stringBuilder.AppendLine($"-- Context              : {traceLogItem.Context}");
                    stringBuilder.AppendLine($"-- Query status         : {traceLogItem.Status}");
                    stringBuilder.AppendLine($"-- Query result         : {traceLogItem.Result}");
                    stringBuilder.AppendLine($"-- Started              : {traceLogItem.StartDate.GetDateString("shortdatetime")}");
                    stringBuilder.AppendLine($"-- Ended                : {traceLogItem.EndDate.GetDateString("shortdatetime")}");
                    // Duration is read as seconds; the "c" format gives the constant
                    // [-][d.]hh:mm:ss[.fffffff] form, e.g. 75.5 becomes 00:01:15.5000000.
                    stringBuilder.AppendLine($"-- Duration             : {TimeSpan.FromSeconds(traceLogItem.Duration):c}");
                    stringBuilder.AppendLine($"-- File                 : {traceLogItem.FileName} ({traceLogItem.FileID})");
                    // The activity and workflow lines appear only when their IDs are set, so
                    // blocks can differ in length.
                    if (traceLogItem.ActivityID != null)
                    {
                        stringBuilder.AppendLine($"-- Activity             : {traceLogItem.ActivityName} ({traceLogItem.ActivityID })");
                    }
                    if (traceLogItem.WorkflowAssociationInstanceID != null)
                    {
                        stringBuilder.AppendLine($"-- Workflow Instance ID : {traceLogItem.WorkflowAssociationInstanceID}");
                    }
                    stringBuilder.AppendLine("-- Query string         :");
                    // The query is written without a "-- " prefix, making it the only part of each
                    // block that is not a SQL comment.
                    stringBuilder.AppendLine(traceLogItem.QueryString);
                    stringBuilder.AppendLine();
                    stringBuilder.AppendLine();

                    if (String.IsNullOrEmpty(traceLogItem.ErrorMessage) == false)
                    {
                        stringBuilder.AppendLine("-- Error Message        :");
                        if (!string.IsNullOrEmpty(traceLogItem.ErrorMessage))
                        {
                            // CRLF is turned into LF before splitting so Windows line endings do
                            // not leave a trailing '\r' on each line; empty lines are then
                            // skipped.
                            var lines = traceLogItem.ErrorMessage.Replace("\r\n", "\n").Split('\n');
                            foreach (var errorLine in lines)
                            {
                                if (!string.IsNullOrEmpty(errorLine))
                                {
                                    stringBuilder.AppendLine($"-- {errorLine}");
                                }
                            }
                        }
                        stringBuilder.AppendLine();
                        stringBuilder.AppendLine();
                    }
                }

                // Length is zero only when the list is empty, since every item appends its header
                // lines.
                if (stringBuilder.Length > 0)
                {                    
                    Clipboard.SetText(stringBuilder.ToString());
                    UIHelper.SetStatusBarText("Trace log copied to clipboard");
                }
                else
                {
                    UIHelper.SetStatusBarText("There are no trace logs to copy to clipboard");
                }
            }
            catch (Exception ex)
            {
                // A null list makes OrderBy throw, and that error is wrapped here as well.
                throw InteractionDesignerUserException.FailedToCopySqlTraceLogToClipboard(ex);
            }

        }
    }
}
