/*
 * Builds the diagnostics zip for a session. For each client in the pulse context it writes a
 * telemetry Excel workbook and a tab-separated audit report into a per-client folder under the
 * export folder. It then zips the whole export folder and deletes that folder. Initialize must run
 * first, because every method reads the writer and export folder it stores. Report files that
 * already exist are kept rather than rewritten, and an existing zip skips packaging entirely, so a
 * retry reuses earlier output. Errors are logged and rethrown; only files that fail to read while
 * zipping are skipped and counted.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace PelneRex.Resonance.Process.Diagnostics
{
    public class DiagnosticsDataHelper
    {
        /// <summary>
        /// Null until Initialize is called; every method below dereferences it.
        /// </summary>
        private FileOutputWriter _outputWriter;
        /// <summary>
        /// Relative folder name; each method combines it with the writer's base path before
        /// touching disk.
        /// </summary>
        private string ExportFolder { get; set; }

        /// <summary>
        /// Initialize diagnostics data helper processing.
        /// </summary>
        public void Initialize(FileOutputWriter outputWriter, string exportFolder)
        {
            this._outputWriter = outputWriter;
            this.ExportFolder = exportFolder;
        }

        /// <summary>
        /// Returns what CreateDownloadArchive returns: true when the zip exists afterwards
        /// (including when it already existed), and false when the export folder is missing. An
        /// exception from any client's reports stops the loop before the archive step, so the
        /// export folder is left in place for the next attempt.
        /// </summary>
        public virtual bool CreateZipFile(string zipFileName, DateTime startDate, DateTime endDate)
        {
            try
            {
                var pulseData = ContextHelper.GetPulseContext();
                foreach (var client in pulseData.NortaliaClients)
                {
                    // The client name goes through CleanFolderName before it is used as a
                    // directory name, and each client's folder is created before its reports are
                    // written into it.
                    var clientPath = _outputWriter.CombineWithBase(ExportFolder, _outputWriter.FileManager.CleanFolderName(client.Name));
                    _outputWriter.CreateDirectory(clientPath);
                    var pulseConnectionString = pulseData.Database.GetConnectionString();
                    // Both reports use the same date window, so the telemetry and audit files for
                    // a client cover the same period.
                    CreateTenantTelemetryReport(startDate, endDate, client, pulseConnectionString, clientPath);
                    CreateTenantAuditItemsFile(startDate, endDate, client, pulseConnectionString, clientPath);
                }
                // The archive is built once, after every client folder has been filled.
                return CreateDownloadArchive(zipFileName);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        /// <summary>
        /// Writes TelemetryReport.xlsx for one client. An existing file is left untouched, so a
        /// workbook kept from a failed earlier attempt is not regenerated.
        /// </summary>
        private void CreateTenantTelemetryReport(DateTime startDate, DateTime endDate, NortaliaClients client, 
            string pulseConnectionString, string clientPath)
        {
            try
            {
                var filename = System.IO.Path.Combine(clientPath, "TelemetryReport.xlsx");
                if (!_outputWriter.FileManager.FileExists(filename))
                {
                    // The using block disposes the stream once TelemetryHelper has written the
                    // workbook, so the file is closed before the audit report is produced.
                    using (Stream excelStream = _outputWriter.FileManager.OpenWriteStream(filename, null))
                    {
                        TelemetryHelper.GetExcelStream(
                            client.ClientID, 
                            pulseConnectionString,
                            startDate, 
                            endDate, 
                            excelStream
                            );
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        /// <summary>
        /// Writes AuditItemsReport.txt for one client from the audit items in the date window, and
        /// skips the work if the file already exists.
        /// </summary>
        private void CreateTenantAuditItemsFile(
            DateTime startDate, 
            DateTime endDate, 
            NortaliaClients client,
            string pulseConnectionString,
            string clientPath)
        {
            try
            {
                var filename = System.IO.Path.Combine(clientPath, "AuditItemsReport.txt");
                if (!_outputWriter.FileManager.FileExists(filename))
                {
                    // Together with the next criterion this forms a half-open window: items at or
                    // after startDate are included and items at exactly endDate are not.
                    var startCriteria = new SearchCriteria { Field = new SearchField {FieldName = "AuditTimestamp", FieldDataType = FieldDataType.DateTime, PerformUTCDataConversion=true }, Operator = ExpressionOperator.MoreThanOrEqualTo, Value = startDate };
                    var endCriteria = new SearchCriteria { Field = new SearchField { FieldName = "AuditTimestamp", FieldDataType = FieldDataType.DateTime, PerformUTCDataConversion=true }, Operator = ExpressionOperator.LessThan, Value = endDate };
                    var searchCriteria = new List<SearchCriteria> { startCriteria, endCriteria };

                    int fileCount = 0;
                    // The audit store's connection string is resolved from the client's
                    // AuditConnection, with the pulse connection string passed alongside.
                    var result =
                        AuditItemHelper.SearchAuditItems(ClientAccessHelper.GetConnectionString(client.AuditConnection, pulseConnectionString), searchCriteria, 100, 0,
                            out fileCount);

                    // When no items match, the bytes still hold the header line, so the report is
                    // written with only the column names.
                    var byteInfo = CreateClientAuditItemsMemoryStream(result);
                    if (byteInfo.Length != 0)
                    {
                        using (Stream koalaStream = _outputWriter.FileManager.OpenWriteStream(filename, null))
                        {
                            koalaStream.Write(byteInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        /// <summary>
        /// Renders the items as tab-separated text: a header row, then one row per item with its
        /// eleven values in header order. The result is encoded as ASCII, so any non-ASCII
        /// character in a value becomes '?'.
        /// </summary>
        private byte[] CreateClientAuditItemsMemoryStream(List<IAuditItem> items)
        {
            var out1 = new StringWriter();
            out1.WriteLine("Audit Timestamp\tAudit Type\tAudit Sub Type\tUsername\tComputer Name\tComputer IP\tObject Name\tObject Folder\tObject Version\tObject ID\tServer Name");

            foreach (IAuditItem item in items)
            {
                // The first column joins the culture's short date with a 24-hour time, for example
                // the short date followed by 14:05:09.
                out1.WriteLine(
                    "{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}",
                    $"{item.AuditTimestamp.ToShortDateString()} {item.AuditTimestamp:HH:mm:ss}",
                    item.AuditType,
                    item.AuditSubType,
                    item.UserName,
                    item.ComputerName,
                    item.ComputerIP,
                    item.ObjectName,
                    item.ObjectFolder,
                    item.ObjectVersion,
                    item.ObjectID,
                    item.ServerName
                );
            }
            return System.Text.Encoding.ASCII.GetBytes(out1.ToString());
        }
        /// <summary>
        /// Packages the export folder into the zip and returns whether the zip exists afterwards.
        /// An existing zip returns true at once, and a missing export folder returns false; neither
        /// case touches the folder. Otherwise each file is copied into the archive, the export
        /// folder is deleted whether or not zipping succeeded, and the result comes from checking
        /// for the zip file. On an unexpected exception the partial zip is removed and the
        /// exception is rethrown.
        /// </summary>
        internal bool CreateDownloadArchive(string diagnosticsZipName)
        {
            try
            {
                // Each of these messages is logged at Information level under the "Business Error"
                // category.
                LoggerHelper.Log($"Diagnostics Zip Name: {diagnosticsZipName}", System.Diagnostics.TraceEventType.Information, "Business Error");
                LoggerHelper.Log($"Export Folder: {ExportFolder}", System.Diagnostics.TraceEventType.Information, "Business Error");

                // exportFolder holds the full path, while ExportFolder stays relative; the
                // existence check below takes the relative form.
                var exportFolder = _outputWriter.CombineWithBase(ExportFolder);
                var archiveFileName = _outputWriter.CombineWithBase(diagnosticsZipName);

                LoggerHelper.Log($"Diagnostics Zip File Path: {archiveFileName}", System.Diagnostics.TraceEventType.Information, "Business Error");
                LoggerHelper.Log($"Source Folder Path: {exportFolder}", System.Diagnostics.TraceEventType.Information, "Business Error");

                // This early exit makes repeated calls cheap, but it leaves any export folder that
                // is still present undeleted.
                if (_outputWriter.FileExists(archiveFileName))
                {
                    LoggerHelper.Log($"Diagnostics file already exists: {archiveFileName}", System.Diagnostics.TraceEventType.Information, "Business Error");
                    return true;
                }

                if (!_outputWriter.RelativeDirectoryExists(ExportFolder))
                {
                    LoggerHelper.Log($"Diagnostics source folder does not exist: {exportFolder}", System.Diagnostics.TraceEventType.Information, "Business Error");
                    return false;
                }

                // Counts files that could not be read; they are left out of the archive or only
                // partly copied into it.
                int skippedFileCount = 0;
                try
                {
                    // The archive is disposed before its stream, which writes the zip's central
                    // directory. Both are disposed before the finally block deletes the source
                    // folder.
                    using (Stream archiveStream = _outputWriter.OpenWriteStream(archiveFileName))
                    using (System.IO.Compression.ZipArchive archive = new System.IO.Compression.ZipArchive(archiveStream, System.IO.Compression.ZipArchiveMode.Create))
                    {
                        var allFiles = _outputWriter.GetFiles(exportFolder, string.Empty, true);
                        foreach (var file in allFiles)
                        {
                            // Entry names are taken relative to the export folder, so the client
                            // folder prefix is kept. For example, source "base/abc" and file
                            // "base/abc/Client1/TelemetryReport.xlsx" give
                            // "Client1/TelemetryReport.xlsx".
                            var entryName = GetRelativeEntryName(exportFolder, file.FullName);
                            try
                            {
                                // The source is opened before the entry is created, so a file that
                                // cannot be opened adds no entry. A failure during CopyTo can
                                // leave a truncated entry.
                                using (Stream sourceStream = _outputWriter.OpenReadStream(file.FullName))
                                using (Stream entryStream = archive.CreateEntry(entryName, System.IO.Compression.CompressionLevel.SmallestSize).Open())
                                {
                                    sourceStream.CopyTo(entryStream);
                                }
                            }
                            catch (Exception fileEx)
                            {
                                // The exception is swallowed so that one bad file does not abort
                                // the whole archive.
                                skippedFileCount++;
                                LoggerHelper.Log($"Diagnostics packaging skipping unreadable file '{entryName}': {fileEx.GetType().Name}: {fileEx.Message}", System.Diagnostics.TraceEventType.Information, "Business Error");
                            }
                        }
                    }
                }
                finally
                {
                    // Cleanup runs even when zipping threw. Its own failure is only logged, so it
                    // cannot replace the original exception or the return value.
                    try
                    {
                        _outputWriter.DeleteDirectory(exportFolder, true);
                    }
                    catch (Exception cleanupEx)
                    {
                        LoggerHelper.Log($"Diagnostics packaging cleanup failed for '{exportFolder}': {cleanupEx.GetType().Name}: {cleanupEx.Message}", System.Diagnostics.TraceEventType.Information, "Business Error");
                    }
                }
                // The result depends only on whether the file exists, so an archive with skipped
                // files still counts as created.
                var zipFileCreated = _outputWriter.FileExists(archiveFileName);
                if (skippedFileCount > 0)
                {
                    LoggerHelper.Log($"Diagnostics zip created with {skippedFileCount} skipped file(s): {archiveFileName}", System.Diagnostics.TraceEventType.Information, "Business Error");
                }

                LoggerHelper.Log($"Zip File was created: {zipFileCreated}", System.Diagnostics.TraceEventType.Information, "Business Error");
                return zipFileCreated;
            }
            catch (Exception ex)
            {
                // The incomplete archive is removed first so that the next call's existence check
                // does not mistake it for a finished zip.
                TryDeletePartialZip(diagnosticsZipName);
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes the zip named by diagnosticsZipName if it exists. Its own errors are logged and
        /// swallowed so the caller can rethrow the original exception.
        /// </summary>
        private void TryDeletePartialZip(string diagnosticsZipName)
        {
            try
            {
                var archiveFileName = _outputWriter.CombineWithBase(diagnosticsZipName);
                if (_outputWriter.FileExists(archiveFileName))
                {
                    _outputWriter.FileManager.DeleteFile(archiveFileName);
                    LoggerHelper.Log($"Diagnostics packaging removed partial zip after failure: {archiveFileName}", System.Diagnostics.TraceEventType.Information, "Business Error");
                }
            }
            catch (Exception cleanupEx)
            {
                LoggerHelper.Log($"Diagnostics packaging failed to remove partial zip '{diagnosticsZipName}': {cleanupEx.GetType().Name}: {cleanupEx.Message}", System.Diagnostics.TraceEventType.Information, "Business Error");
            }
        }
        /// <summary>
        /// Strips the source directory from the front of fullName, ignoring case; a path outside
        /// the source is kept whole. Leading separators are then trimmed and backslashes become
        /// forward slashes. For example, "C:\x\abc\Client\a.txt" with source "C:\x\abc" gives
        /// "Client/a.txt". A null or empty argument returns fullName unchanged.
        /// </summary>
        private static string GetRelativeEntryName(string sourceDirectory, string fullName)
        {
            if (string.IsNullOrEmpty(fullName) || string.IsNullOrEmpty(sourceDirectory))
            {
                return fullName;
            }

            var relative = fullName.StartsWith(sourceDirectory, StringComparison.OrdinalIgnoreCase)
                ? fullName.Substring(sourceDirectory.Length)
                : fullName;

            return relative.TrimStart('/', '\\')
                .Replace('\\', '/');
        }
    }
}
