/*
 * Exports several kinds of operational records to a text file picked in a Windows Forms
 * SaveFileDialog, and fills a WPF combo box from a search field's constrained values. Every public
 * export method runs the same sequence: show the dialog, return false unless the result is OK, set
 * the wait cursor, create the file, write it, close it and return true. Any exception is rethrown
 * through a helper exception factory. A finally block closes the writer and clears the cursor
 * override on every path. The health monitor export shares one writer with a recursive overload
 * that indents each level of the monitor tree with tabs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Audit;
using System.Linq;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Converters;
using System.Windows.Forms;
using PelneRex.Resonance.Execution;
using PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    using ComboBox = System.Windows.Controls.ComboBox;
    using Cursors = System.Windows.Input.Cursors;
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// Utility class that provides some specific operations logic.
    /// </summary>
    public static class OperationsHelper
    {
        /// <summary>
        /// Exports the log items.
        /// </summary>
        /// <param name="logItems">The log items.</param>
        public static bool ExportLogItems(List<LogItem> logItems)
        {
            // Declared outside the try so the finally block can still close the file when writing
            // fails partway; it stays null when the dialog is cancelled or throws.
            StreamWriter sw = null;

            try
            {
                // The suggested name is a localized label, a space, today's date as four-digit
                // year, two-digit month and two-digit day, then ".txt". FilterIndex is 1-based, so
                // the text filter is preselected. With AddExtension false, the name the user types
                // is used as it stands.
                SaveFileDialog sfd = new SaveFileDialog { Filter = Shared.TextFiles + "|*.txt|" + Shared.AllFiles + "|*.*", FilterIndex = 1, Title = Shared.SaveLogFileExtract, FileName = string.Format("{0} {1:yyyy-MM-dd}.txt", Shared.ServerLog, DateTime.Today), AddExtension = false, };

                // ShowDialog blocks until the user closes the dialog, and only an OK result leads
                // to writing.
                DialogResult dialogResult = sfd.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // The wait cursor is set only after the user confirms, so the dialog itself
                    // shows the normal cursor.
                    Mouse.OverrideCursor = Cursors.Wait;

                    // File.CreateText creates the chosen file or overwrites an existing one, and
                    // writes UTF-8 text.
                    sw = File.CreateText(sfd.FileName);
                    sw.Write(@"[");

                    // Items form a bracketed, comma-separated list. The separator is written
                    // before every item except the first, so items a, b and c give "[a," then "b,"
                    // then "c]" on three lines, and an empty list gives "[]".
                    bool first = true;
                    foreach (LogItem item in logItems)
                    {
                        if (!first)
                        {
                            sw.WriteLine(@",");
                        }
                        // The text for each item comes entirely from
                        // LoggerHelper.ConvertLogItemToJson; this loop adds only the brackets and
                        // separators.
                        sw.Write(LoggerHelper.ConvertLogItemToJson(item));
                        first = false;
                    }

                    sw.WriteLine(@"]");

                    // Closing here flushes buffered text before success is reported. The second
                    // Close in finally has no further effect on an already closed StreamWriter.
                    sw.Close();

                    return true;
                }
                else
                {
                    // Cancelling, or any other dialog result, creates no file and reports false,
                    // so callers can tell "not saved" apart from a failure, which throws.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Failures are rethrown through a factory that receives the original exception.
                // These include a null list, a path the user cannot write to and an error from the
                // JSON conversion.
                throw HelperPelneRexException.FailedToExportTheLogItemItems(ex);
            }
            finally
            {
                // Errors from this cleanup Close are swallowed so they cannot replace the
                // exception already leaving the catch block.
                try
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                catch
                {
                }

                // Clearing the override hands cursor control back to the UI elements. This also
                // runs after a cancel, where the override was never set.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Writes a tab-delimited table: one header row, then one row per workflow instance with
        /// ten columns. An empty list produces a file holding only the header.
        /// </summary>
        public static bool ExportWorkflowInfoItems(List<WorkflowInfo> items)
        {
            StreamWriter sw = null;

            try
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = Shared.TabDelimitedFiles + "|*.txt|" + Shared.AllFiles + "|*.*", FilterIndex = 1, Title = Shared.SaveWorkflowInstanceDetails, FileName = string.Format("{0} {1:yyyy-MM-dd}.txt", Shared.WorkflowInstances, DateTime.Today), AddExtension = false, };

                DialogResult dialogResult = sfd.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    sw = File.CreateText(sfd.FileName);
                    // Header names and the row placeholders line up only by position, so a column
                    // must be added or moved in both places together. The Trigger Name column is
                    // filled from AssociationName.
                    sw.WriteLine(@"Interaction Name" + "\t" + @"Trigger Name" + "\t" + @"Last Event" + "\t" + @"Status" + "\t" + @"Initiated By" + "\t" + @"Active" + "\t" + @"Instance ID" + "\t" + @"Host ID" + "\t" + @"Interaction ID" + "\t" + @"Initialized");
                    // The two date columns go through GetDateString("shortdatetime"). Every other
                    // value is written with its default string form through the format
                    // placeholders.
                    foreach (WorkflowInfo info in items)
                        sw.WriteLine(@"{0}" + "\t" + @"{1}" + "\t" + @"{2}" + "\t" + @"{3}" + "\t" + @"{4}" + "\t" + @"{5}" + "\t" + @"{6}" + "\t" + @"{7}" + "\t" + @"{8}" + "\t" + @"{9}", info.InteractionName, info.AssociationName, info.LastEvent.GetDateString("shortdatetime"), info.Status, info.InitiatingUser, info.IsActiveWorkflow, info.workflowAssociationInstanceID, info.HostID, info.InteractionID, info.Initialised.GetDateString("shortdatetime"));
                    sw.Close();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure during the dialog, file creation or writing surfaces as this wrapped
                // exception.
                throw HelperPelneRexException.FailedToExportTheWorkflowInfoItems(ex);
            }
            finally
            {
                try
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                catch
                {
                }

                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Writes a tab-delimited table of execution schedule items: a twenty-column header, then
        /// one row per item in the same column order.
        /// </summary>
        public static bool ExportExecutionServiceSearchResults(List<ExecutionScheduleItem> items)
        {
            StreamWriter sw = null;

            try
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = Shared.TabDelimitedFiles + "|*.txt|" + Shared.AllFiles + "|*.*", FilterIndex = 1, Title = Shared.SaveExecutionServiceSearchResults, FileName = string.Format("{0} {1:yyyy-MM-dd}.txt", Shared.ExecutionServiceSearchResults, DateTime.Today), AddExtension = false, };

                DialogResult dialogResult = sfd.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    sw = File.CreateText(sfd.FileName);
                    sw.WriteLine(@"Is Active" + "\t" + @"Name" + "\t" + @"Type" + "\t" + @"Execution Status" + "\t" + @"File ID" + "\t" + @"File Name" + "\t" + @"Client Name" + "\t" + @"Server Name" + "\t" + @"Duration Active" + "\t" + @"Date Added Local" + "\t" + @"Scheduled Date Local" + "\t" + @"Status Update Date Local" + "\t" + @"Status Message" + "\t" + @"Execution ID" + "\t" + @"Workflow Association Instance ID" + "\t" + @"Activity ID" + "\t" + @"Plan Date Added Local" + "\t" + @"Plan Is Active" + "\t" + @"Plan Execution Status" + "\t" + @"Execution Service ID");
                    // ScheduledDateLocal and PlanDateAddedLocal are nullable. When either has no
                    // value, its cell is written as an empty string, so the row keeps all twenty
                    // columns and later columns stay aligned. DateAddedLocal and
                    // StatusUpdateDateLocal are passed to GetDateString without that check.
                    foreach (ExecutionScheduleItem item in items)
                        sw.WriteLine(@"{0}" + "\t" + @"{1}" + "\t" + @"{2}" + "\t" + @"{3}" + "\t" + @"{4}" + "\t" + @"{5}" + "\t" + @"{6}" + "\t" + @"{7}" + "\t" + @"{8}" + "\t" + @"{9}" + "\t" + @"{10}" + "\t" + @"{11}" + "\t" + @"{12}" + "\t" + @"{13}" + "\t" + @"{14}" + "\t" + @"{15}" + "\t" + @"{16}" + "\t" + @"{17}" + "\t" + @"{18}" + "\t" + @"{19}", item.IsActive, item.Name, item.Type, item.ExecutionStatus, item.FileId, item.FileName, item.ClientName, item.ServerName, item.DurationActive, item.DateAddedLocal.GetDateString("shortdatetime"), item.ScheduledDateLocal.HasValue ? item.ScheduledDateLocal.GetDateString("shortdatetime") : string.Empty, item.StatusUpdateDateLocal.GetDateString("shortdatetime"), item.StatusMessage, item.ExecutionId, item.WorkflowAssociationInstanceId, item.ActivityId, item.PlanDateAddedLocal.HasValue ? item.PlanDateAddedLocal.GetDateString("shortdatetime") : string.Empty, item.PlanIsActive, item.PlanExecutionStatus, item.ExecutionServiceId);
                    sw.Close();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Failures in this export are wrapped through HelperUserException's factory and
                // not the HelperPelneRexException one used elsewhere in this class.
                throw HelperUserException.FailedToExportTheExecutionServiceSearchResultsItems(ex);
            }
            finally
            {
                try
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                catch
                {
                }

                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Writes one labelled block per housekeeping entry instead of a table, because each entry
        /// carries a free-text log of any length.
        /// </summary>
        public static bool ExportHouseKeepingLogItems(List<HouseKeepingLogItem> items)
        {
            StreamWriter sw = null;

            try
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = Shared.TextFiles + "|*.txt|" + Shared.AllFiles + "|*.*", FilterIndex = 1, Title = Shared.SaveHousekeepingDetails, FileName = string.Format("{0} {1:yyyy-MM-dd}.txt", Shared.HousekeepingDetails, DateTime.Today), AddExtension = false, };

                DialogResult dialogResult = sfd.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    sw = File.CreateText(sfd.FileName);
                    foreach (var item in items)
                    {
                        // The labels are padded with spaces so the colons line up in the output
                        // file.
                        sw.WriteLine(@"Housekeeper : {0}", item.Housekeeper);
                        sw.WriteLine(@"Running     : {0}", item.IsRunning);
                        sw.WriteLine(@"Started     : {0}", item.DateStarted.GetDateString("shortdatetime"));
                        sw.WriteLine(@"Completed   : {0}", item.DateCompleted.GetDateString("shortdatetime"));
                        sw.WriteLine(@"Log         :");
                        // Write, not WriteLine, is used so the log text is copied exactly as
                        // stored, including any line breaks inside it.
                        sw.Write(item.Log);
                        // This first line ends the log's last line when the log has no trailing
                        // line break. The next one leaves a separator line before the next entry.
                        // Both lines contain a single space.
                        sw.WriteLine(@" ");
                        sw.WriteLine(@" ");
                    }

                    sw.Close();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToExportTheHouseKeepingLogItemItems(ex);
            }
            finally
            {
                try
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                catch
                {
                }

                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Writes a tab-delimited table with fourteen columns per dataflow status summary. The
        /// dialog title and suggested file name use the audience-instance labels.
        /// </summary>
        public static bool ExportDataflowStatusSummaryItems(List<DataflowStatusSummary> items)
        {
            StreamWriter sw = null;

            try
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = Shared.TabDelimitedFiles + "|*.txt|" + Shared.AllFiles + "|*.*", FilterIndex = 1, Title = Shared.SaveAudienceInstanceDetails, FileName = string.Format("{0} {1:yyyy-MM-dd}.txt", Shared.AudienceInstances, DateTime.Today), AddExtension = false, };

                DialogResult dialogResult = sfd.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    sw = File.CreateText(sfd.FileName);
                    // The column positions must match the row format below. The Audience column is
                    // filled from ProcessName.
                    sw.WriteLine(@"Last Event" + "\t" + @"Status" + "\t" + @"Internal Status" + "\t" + @"Initiated By" + "\t" + @"Has Results" + "\t" + @"Has Assets" + "\t" + @"Results Count" + "\t" + @"Active Block" + "\t" + @"Current Activity" + "\t" + @"Audience" + "\t" + @"Host ID" + "\t" + @"Initialized" + "\t" + @"Activity ID" + "\t" + @"Interaction ID");
                    foreach (DataflowStatusSummary info in items)
                        sw.WriteLine(@"{0}" + "\t" + @"{1}" + "\t" + @"{2}" + "\t" + @"{3}" + "\t" + @"{4}" + "\t" + @"{5}" + "\t" + @"{6}" + "\t" + @"{7}" + "\t" + @"{8}" + "\t" + @"{9}" + "\t" + @"{10}" + "\t" + @"{11}" + "\t" + @"{12}" + "\t" + @"{13}", info.LastEvent.GetDateString("shortdatetime"), info.DataflowStatus, info.DataflowInternalStatus, info.InitiatingUser, info.HasResults, info.HasAssets, info.ResultsCount, info.ActiveBlock, info.CurrentActivity, info.ProcessName, info.HostID, info.Initialised.GetDateString("shortdatetime"), info.ActivityID, info.InteractionID);
                    sw.Close();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToExportTheDataflowStatusSummaryItems(ex);
            }
            finally
            {
                try
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                catch
                {
                }

                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Opens the file once and hands the same writer to the recursive overload, starting the
        /// root monitor at depth 0, so the whole tree lands in one file.
        /// </summary>
        public static bool ExportHealthMonitorDetails(HealthMonitor healthMonitor)
        {
            StreamWriter sw = null;

            try
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = Shared.TextFiles + "|*.txt|" + Shared.AllFiles + "|*.*", FilterIndex = 1, Title = Shared.SaveSystemHealthDetails, FileName = string.Format("{0} {1:yyyy-MM-dd}.txt", Shared.SystemHealth, DateTime.Today), AddExtension = false, };

                DialogResult dialogResult = sfd.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    sw = File.CreateText(sfd.FileName);

                    // The recursive overload wraps its own failures. An error anywhere in the tree
                    // therefore reaches the catch below already wrapped, and is wrapped again
                    // there.
                    ExportHealthMonitorDetails(healthMonitor, 0, sw);

                    sw.Close();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToExportTheHealthMonitorDetails(ex);
            }
            finally
            {
                try
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                catch
                {
                }

                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Writes one monitor's name, converted health value, description and optional issue list.
        /// It then recurses into each child with depth one higher. The depth sets how many leading
        /// tabs each line gets: the root has none, its children one, their children two.
        /// </summary>
        static void ExportHealthMonitorDetails(HealthMonitor parentMonitor, int depth, StreamWriter writer)
        {
            try
            {
                // The health enum is rendered through the same converter the UI uses, called with
                // string as the target type and no parameter or culture.
                EnumToStringConverter converter = new EnumToStringConverter();
                writer.WriteLine(@"{0}Name        : {1}", new string('\t', depth), parentMonitor.Name);
                writer.WriteLine(@"{0}Health      : {1}", new string('\t', depth), converter.Convert(parentMonitor.SystemHealth, typeof(string), null, null));
                writer.WriteLine(@"{0}Description : {1}", new string('\t', depth), parentMonitor.Description);

                // The Issues label and its entries are written only when the list exists and has
                // items, so a monitor without issues prints just its three fixed lines.
                if (parentMonitor.Issues != null && parentMonitor.Issues.Count > 0)
                {
                    writer.WriteLine(@"{0}Issues      :", new string('\t', depth));
                    foreach (string issue in parentMonitor.Issues)
                    {
                        // "\r\n" is replaced before "\n" so a Windows line break becomes one space
                        // instead of leaving a stray carriage return. For example, "disk\r\nfull"
                        // becomes "disk full", and each issue stays on a single indented line.
                        string formattedIssue = issue.Replace("\r\n", " ");
                        formattedIssue = formattedIssue.Replace("\n", " ");

                        writer.WriteLine(@"{0}    {1}", new string('\t', depth), formattedIssue);
                    }
                }

                // Depth is incremented once, before the loop, so every child of this monitor
                // shares the same indentation. A child never affects its siblings' depth because
                // depth is passed by value.
                depth++;
                // ChildSystems is enumerated without a null check, so it must be non-null; an
                // empty collection ends the recursion.
                foreach (HealthMonitor childMonitor in parentMonitor.ChildSystems)
                {
                    ExportHealthMonitorDetails(childMonitor, depth, writer);
                }
            }
            catch (Exception ex)
            {
                // Each recursion level wraps the exception it catches. A failure three levels down
                // therefore arrives nested once per level.
                throw HelperPelneRexException.FailedToRecursivelyExportTheHealthMonitorDetails(ex);
            }
        }

        /// <summary>
        /// LocalizableAttribute set to false tells localization tooling that this method's literal
        /// field labels are not meant to be translated. Only the dialog texts come from the Shared
        /// resources.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
        public static bool ExportSQLTraceLog(List<SQLTraceItem> items)
        {
            StreamWriter sw = null;

            try
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = Shared.TextFiles + "|*.txt|" + Shared.AllFiles + "|*.*", FilterIndex = 1, Title = Shared.SaveSQLTraceLog, FileName = string.Format("{0} {1:yyyy-MM-dd}.txt", Shared.SqlTraceLog, DateTime.Today), AddExtension = false, };

                DialogResult dialogResult = sfd.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    sw = File.CreateText(sfd.FileName);
                    // Each trace item is written as a block of "--" lines around the raw query
                    // text. "--" starts a line comment in SQL, so the labels read as comments next
                    // to the query.
                    foreach (SQLTraceItem item in items)
                    {
                        sw.WriteLine(@"-- Execution type       : {0}", item.ExecutionType);
                        sw.WriteLine(@"-- Context              : {0}", item.Context);
                        sw.WriteLine(@"-- Query status         : {0}", item.Status);
                        sw.WriteLine(@"-- Query result         : {0}", item.Result);
                        sw.WriteLine(@"-- Started              : {0}", item.StartDate.GetDateString("shortdatetime"));
                        sw.WriteLine(@"-- Ended                : {0}", item.EndDate.GetDateString("shortdatetime"));
                        // Duration is read as seconds and printed with the constant TimeSpan
                        // format. For example, 75.5 gives "00:01:15.5000000".
                        sw.WriteLine(@"-- Duration             : {0:c}", TimeSpan.FromSeconds(item.Duration));
                        sw.WriteLine(@"-- File                 : {0} ({1})", item.FileName, item.FileID);
                        // Chooses among four layouts. A non-blank name with an ID prints "name
                        // (id)". A name alone or an ID alone prints just that value. Neither
                        // prints "N/A". A name made only of whitespace counts as missing.
                        if (!string.IsNullOrWhiteSpace(item.ActivityName) && item.ActivityID.HasValue)
                            sw.WriteLine(@"-- Activity             : {0} ({1})", item.ActivityName, item.ActivityID);
                        else if (!string.IsNullOrWhiteSpace(item.ActivityName))
                            sw.WriteLine(@"-- Activity             : {0}", item.ActivityName);
                        else if (item.ActivityID.HasValue)
                            sw.WriteLine(@"-- Activity             : {0}", item.ActivityID);
                        else
                            sw.WriteLine(@"-- Activity             : N/A");
                        // A missing workflow instance ID prints "N/A", so the block always has the
                        // same set of labelled lines.
                        if (item.WorkflowAssociationInstanceID.HasValue)
                            sw.WriteLine(@"-- Workflow Instance ID : {0}", item.WorkflowAssociationInstanceID);
                        else
                            sw.WriteLine(@"-- Workflow Instance ID : N/A");
                        sw.WriteLine(@"-- Query string         :");
                        // The query is written unprefixed and unchanged. The two lines after it
                        // end its last line and leave a blank separator.
                        sw.Write(item.QueryString);
                        sw.WriteLine(@" ");
                        sw.WriteLine(@" ");

                        // The error section is written only when there is an error message, so
                        // successful queries have no error heading.
                        if (!string.IsNullOrEmpty(item.ErrorMessage))
                        {
                            sw.WriteLine(@"-- Error Message        :");

                            if (!string.IsNullOrEmpty(item.ErrorMessage))
                            {
                                // Windows line breaks are first turned into "\n" so a single split
                                // handles both styles. For example, "a\r\n\r\nb" splits into "a",
                                // "" and "b".
                                string[] errorMessageLines = item.ErrorMessage.Replace("\r\n", "\n").Split('\n');

                                foreach (string errorMessageLine in errorMessageLines)
                                {
                                    // Empty pieces, such as those from blank lines in the message,
                                    // are skipped. Each remaining line gets the "-- " prefix.
                                    if (!string.IsNullOrEmpty(errorMessageLine))
                                    {
                                        sw.WriteLine(@"-- {0}", errorMessageLine);
                                    }
                                }
                            }

                            sw.WriteLine(@" ");
                            sw.WriteLine(@" ");
                        }
                    }

                    sw.Close();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToExportTheSQLTraceLogItems(ex);
            }
            finally
            {
                try
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                catch
                {
                }

                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Writes a tab-delimited table of audit entries with twelve columns. Only the timestamp
        /// goes through GetDateString; every other value uses its default string form.
        /// </summary>
        public static bool ExportAuditLogItems(List<IAuditItem> items)
        {
            StreamWriter sw = null;

            try
            {
                SaveFileDialog sfd = new SaveFileDialog { Filter = Shared.TabDelimitedFiles + "|*.txt|" + Shared.AllFiles + "|*.*", FilterIndex = 1, Title = Shared.SaveAuditLog, FileName = string.Format("{0} {1:yyyy-MM-dd}.txt", Shared.AuditLog, DateTime.Today), AddExtension = false, };

                DialogResult dialogResult = sfd.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    sw = File.CreateText(sfd.FileName);
                    // The header column order must match the positional placeholders on each data
                    // row.
                    sw.WriteLine(@"Audit Timestamp" + "\t" + @"Audit Type" + "\t" + @"Audit Sub Type" + "\t" + @"Username" + "\t" + @"Computer Name" + "\t" + @"Computer IP" + "\t" + @"Object Name" + "\t" + @"Object Folder" + "\t" + @"Object Version" + "\t" + @"Object ID" + "\t" + @"Server Name" + "\t" + @"Details");
                    foreach (IAuditItem item in items)
                        sw.WriteLine(@"{0}" + "\t" + @"{1}" + "\t" + @"{2}" + "\t" + @"{3}" + "\t" + @"{4}" + "\t" + @"{5}" + "\t" + @"{6}" + "\t" + @"{7}" + "\t" + @"{8}" + "\t" + @"{9}" + "\t" + @"{10}" + "\t" + @"{11}", item.AuditTimestamp.GetDateString("shortdatetime"), item.AuditType, item.AuditSubType, item.UserName, item.ComputerName, item.ComputerIP, item.ObjectName, item.ObjectFolder, item.ObjectVersion, item.ObjectID, item.ServerName, item.Details);
                    sw.Close();

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToExportTheAuditLogItems(ex);
            }
            finally
            {
                try
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
                catch
                {
                }

                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Loads the combobox using the search field's constrained value list
        /// </summary>
        public static void LoadConstrainedValues(List<SearchField> fields, string fieldName, ComboBox comboBox, bool includeAllItem, string allItemName)
        {
            // Builds the full list first and assigns it to ItemsSource once, replacing whatever
            // list the combo box held before.
            try
            {
                List<SearchCriteriaViewModel> viewModels = new List<SearchCriteriaViewModel>();

                // The optional "all" entry goes first with null criteria, which is how a selection
                // of this entry carries no filter.
                if (includeAllItem)
                    viewModels.Add(new SearchCriteriaViewModel(allItemName, null));

                // When the field is not found or has no constrained values, no value entries are
                // added. The list then holds only the "all" entry or nothing.
                SearchField fld = SearchHelper.GetSearchField(fields, fieldName);
                if (fld != null && fld.ConstrainedValues != null)
                {
                    // Values are sorted with the default string comparer. Duplicate values stay in
                    // the list and each becomes its own entry.
                    var items = from value in fld.ConstrainedValues
                                orderby value
                                select value;

                    foreach (string item in items)
                    {
                        // Each entry pairs the displayed text with an equal-to criterion on this
                        // field for that exact value.
                        viewModels.Add(new SearchCriteriaViewModel(item, new SearchCriteria { Field = fld, Operator = ExpressionOperator.EqualTo, Value = item }));
                    }
                }

                comboBox.ItemsSource = viewModels;

                // The first entry is preselected only when one exists. An empty list leaves the
                // combo box with no selection.
                if (viewModels.Count > 0)
                    comboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any failure, including a null combo box or a null value inside the list during
                // sorting, surfaces as this wrapped exception.
                throw HelperPelneRexException.FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList(ex);
            }
        }
    }
}
