/*
 * Pulls SendGrid event files from an external content folder, loads their events into a database
 * table or document collection, then deletes the files that loaded. Import hands off to
 * PerformEcpImportOperation, which lists the folder, keeps items named with the _Events.json
 * suffix and groups them into batches of EventImportBatchSize. Each batch's streams are fetched
 * and passed to ProcessEventFileStreams, which parses them on up to ten parallel workers into one
 * shared table or document list and inserts it once all workers finish. Only the keys of files
 * that parsed without error reach DeleteProcessedFiles. Each method logs a failure as a business
 * error and rethrows it.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

public sealed class EmailEventsImporter
{
    /// <summary>
    /// Caps the degree of parallelism both when parsing event streams and when deleting processed
    /// files.
    /// </summary>
    internal const int MaxBatchProcessedFilesThreadWorkers = 10;
    /// <summary>
    /// Upper bound applied to the channel's configured import file count before the folder is
    /// listed.
    /// </summary>
    internal const int MaxDefaultFileCount = 999999;
    /// <summary>
    /// Used in place of a configured import file count of zero.
    /// </summary>
    internal const int MinDefaultFileCount = 100;

    /// <summary>
    /// Private, so instances come only from Create. ClientId keeps the string form of the database
    /// client ID, which is later passed to the folder listing.
    /// </summary>
    private EmailEventsImporter( ChannelSendGrid channel, DatabaseAdapterObjects databaseObjects, string tableName, IContentManagementConnector connector )
    {
        Channel = channel;
        this.DatabaseObjects = databaseObjects;
        ClientId = databaseObjects.ClientID.ToString();
        TableName = tableName;
        Connector = connector;
        SourceImportEventsType = ImportEventsType.ExternalContentProvider;
    }

    public ImportEventsType SourceImportEventsType { get; }

    internal string ClientId { get; }

    internal ChannelSendGrid Channel { get; }

    internal DatabaseAdapterObjects DatabaseObjects { get; }

    internal string TableName { get; }

    internal IContentManagementConnector Connector { get; }

    public static EmailEventsImporter Create( ChannelSendGrid channel, DatabaseAdapterObjects databaseObjects, string tableName, IContentManagementConnector connector )
    {
        return new EmailEventsImporter( channel, databaseObjects, tableName, connector );
    }

    /// <summary>
    /// Runs the external content import when the source type is anything other than
    /// LocalFileSystem; the constructor sets ExternalContentProvider, so that branch is taken.
    /// Returns whether any event files were handed to processing.
    /// </summary>
    public bool Import()
    {
        try
        {
            bool isProcessed = false;

            // We do not currently import from local file system. The imports only occur from ECP
            if (this.SourceImportEventsType != ImportEventsType.LocalFileSystem)
            {
                isProcessed = this.PerformEcpImportOperation();
            }

            return isProcessed;
        }
        catch ( Exception exception )
        {
            LoggerHelper.HandleException( exception, "Business Error" );
            throw;
        }
    }

    private bool PerformEcpImportOperation()
    {
        try
        {
            ContentManagementFolderSerializor? folderSerializer = this.Channel.EventsExternalFolder;
            // Without a configured events folder nothing is listed and the import reports false.
            if (folderSerializer == null)
            {
                // missing config for ecp
                return false;
            }

            // Clamps the requested file count: 2,000,000 becomes 999999, 0 becomes 100 on the next
            // line, and 500 passes through unchanged.
            int fileCount = this.Channel.ChannelSyncImportFileCount > EmailEventsImporter.MaxDefaultFileCount ? EmailEventsImporter.MaxDefaultFileCount : this.Channel.ChannelSyncImportFileCount;
            fileCount = fileCount == 0 ? EmailEventsImporter.MinDefaultFileCount : fileCount;

            ContentManagementFolderItem folderItem = folderSerializer.GetFolderItem();
            var fileItems = this.Connector.GetFolderContents( folderItem, true, new List<string>(), this.ClientId, fileCount );

            if (fileItems is null || !fileItems.Any())
            {
                // no files
                return false;
            }

            // With ProcessOldEventFilesFirst set, files are taken oldest DateCreated first, so
            // earlier events load in earlier batches; otherwise the connector's order is kept.
            var unProcessedFiles = !this.Channel.ProcessOldEventFilesFirst ? new ObservableCollection<IStorageItem>( fileItems )
                                                                           : new ObservableCollection<IStorageItem>( fileItems.OrderBy( rec => rec.DateCreated ) );

            // Deletions are addressed relative to the root folder's name when one exists, else to
            // the listed folder's own name.
            string rootFolderName = (folderItem.RootFolder == null) ? folderItem.Name : folderItem.RootFolder.Name;

            // light up 10 threads to get file streams from files and merge them into two master tables
            var fileObjects = new List<ExternalFileObject>();
            bool anyBatchProcessed = false;
            foreach (var unProcessedFile in unProcessedFiles)
            {
                var file = unProcessedFile as ContentManagementFileItem;
                // Items that are not ContentManagementFileItem, or whose name lacks the
                // _Events.json suffix (case ignored), are neither loaded nor deleted.
                if (file != null && file.Name.EndsWith("_Events.json", StringComparison.InvariantCultureIgnoreCase))
                {
                    fileObjects.Add(file.GetExternalFileObject());


                    // With a batch size of 50 and 120 matching files, two batches of 50 are
                    // handled here and the last 20 after the loop.
                    if (fileObjects.Count >= this.Channel.EventImportBatchSize)
                    {
                        // Process batch of file Streams before reaching the end
                        IEnumerable<GetFileStreamResult> eventFileStreams = this.Connector.GetFileStreams(fileObjects);
                        // A fresh list starts the next batch so objects already fetched are not
                        // sent again.
                        fileObjects = new List<ExternalFileObject>();

                        // process the event files
                        ProcessEventFileStreams(eventFileStreams, out IEnumerable<string> processedFiles);
                        // delete all processed files
                        DeleteProcessedFiles(processedFiles, rootFolderName);
                        // Records that at least one full batch ran, which becomes the result when
                        // no remainder is left.
                        anyBatchProcessed = true;

                    }
                }
            }

            if (fileObjects.Count > 0)
            {
                // process the remaining objects
                IEnumerable<GetFileStreamResult> eventFileStreams = this.Connector.GetFileStreams(fileObjects);

                // process the event files
                ProcessEventFileStreams(eventFileStreams, out IEnumerable<string> processedFiles);

                // delete all processed files
                DeleteProcessedFiles(processedFiles, rootFolderName);

                return true;
            }


            // Reached when the matching files split exactly into full batches (true) or none
            // matched (false).
            return anyBatchProcessed;
        }
        catch ( Exception exception )
        {
            LoggerHelper.HandleException( exception, "Business Error" );
            throw;
        }
    }

    /// <summary>
    /// Parsed events go into one collection shared by all workers and are inserted in a single call
    /// after Parallel.ForEach returns. processedFiles stays null when no file succeeded, which
    /// DeleteProcessedFiles treats as nothing to delete. Because the insert runs before this method
    /// returns, a failed insert throws before any file of the batch is deleted.
    /// </summary>
    private void ProcessEventFileStreams(IEnumerable<GetFileStreamResult> eventFiles, out IEnumerable<string> processedFiles)
    {
        try
        {
            processedFiles = null;
            var filesToBeDeleted = new List<string>();

            var sendGridEventsDocumentList = new List<DocumentElementList>();
            var sendGridEventsDataTable = SendGridHelper.CreateSendGridDataTable();
            var threadOps = new ParallelOptions() { MaxDegreeOfParallelism = EmailEventsImporter.MaxBatchProcessedFilesThreadWorkers };

            Parallel.ForEach(eventFiles, threadOps, (eventFile) =>
            {
                // Failures are caught per file so the other files in the batch still load; a
                // failed file's stream is disposed and its key is not recorded, so it is not
                // deleted.
                try
                {
                    // A stream that failed to download is skipped and its file is left in place.
                    if (eventFile.Error != null || eventFile.ResultStream == null)
                    {
                        // no content to work with
                        return;
                    }

                    if (this.DatabaseObjects.IsDocumentDatabaseMode)
                    {
                        AddNoSqlEmailEvents(sendGridEventsDocumentList, eventFile.ResultStream);
                    }
                    else
                    {
                        AddEmailEvents(sendGridEventsDataTable, eventFile.ResultStream);
                    }

                    // no need for local copy
                    eventFile.ResultStream.Dispose();
                    // success.  Delete file
                    lock (filesToBeDeleted)
                    {
                        // filesToBeDeleted is shared by the parallel workers, so additions are
                        // serialized by locking it.
                        filesToBeDeleted.Add(eventFile.KeyId);
                    }
                }
                catch (Exception)
                {
                    // Failed to process this event file.  Do nothing
                    eventFile.ResultStream?.Dispose();
                }
            });

            if (filesToBeDeleted.Any())
            {
                processedFiles = filesToBeDeleted.AsEnumerable();
            }

            // insert the data
            if (this.DatabaseObjects.IsDocumentDatabaseMode)
            {
                // Document mode writes the collected documents through a new execution context,
                // while table mode bulk inserts the DataTable; either runs even when nothing
                // parsed, with an empty collection.
                var executionContext = this.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                SendGridHelper.InsertToCollection(this.Channel, executionContext, this.TableName, sendGridEventsDocumentList);
            }
            else
            {
                SendGridHelper.PerformBulkInsert(this.Channel, this.DatabaseObjects, this.TableName, sendGridEventsDataTable);
            }
        }
        catch ( Exception exception )
        {
            LoggerHelper.HandleException( exception, "Business Error" );
            throw;
        }
    }

    private void DeleteProcessedFiles( IEnumerable<string>? processedFiles, string rootFolderName )
    {
        try
        {
            if (processedFiles == null)
            {
                return;
            }

            var threadOps = new ParallelOptions() { MaxDegreeOfParallelism = EmailEventsImporter.MaxBatchProcessedFilesThreadWorkers };
            // Deletions run on up to ten workers; a failure to delete one file is swallowed, so
            // the rest are still attempted and no exception escapes for it.
            Parallel.ForEach( processedFiles, threadOps, (processedFile) =>
            {
                try
                {
                    this.Connector.DeleteFilePath(rootFolderName, processedFile);
                }
                catch ( Exception )
                {
                }
            } );
        }
        catch ( Exception exception )
        {
            LoggerHelper.HandleException( exception, "Business Error" );
            throw;
        }

    }

    private static void AddNoSqlEmailEvents(List<DocumentElementList> sendGridEventsDocumentList, Stream eventStream)
    {
        // The whole parse of a stream runs inside the lock, so only one stream at a time is read
        // into the shared list even with several workers running.
        lock (sendGridEventsDocumentList)
        {
            SendGridHelper.AddEmailEvents(sendGridEventsDocumentList, eventStream);
        }
    }

    private static void AddEmailEvents(DataTable sendGridEventsDataTable, Stream eventStream)
    {
        // Same locking as AddNoSqlEmailEvents, applied to the shared DataTable.
        lock (sendGridEventsDataTable)
        {
            SendGridHelper.AddEmailEvents(sendGridEventsDataTable, eventStream);
        }
    }
}
