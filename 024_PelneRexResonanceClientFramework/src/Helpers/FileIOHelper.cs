/*
 * Moves files between the client and a remote file service, reporting progress and status through
 * two events. Downloads request a stream from FileStreamAPIService, copy it in 2048-byte chunks to
 * the destination or to a temporary .gz file, then expand that file with FileDecompression or
 * FolderDecompression and delete it. Uploads optionally make a compressed temporary copy, fall
 * back to the original when compression fails or does not shrink the file, and send the chosen
 * file through a FileStreamWithProgress. The upload methods store the compressor and upload stream
 * in properties that the cancel queries read, so those queries reflect the most recent upload on
 * this instance. Static helpers run FTP downloads and replace invalid characters in file names.
 */
using Newtonsoft.Json;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.FileIO;
using PelneRex.Shared.Storage;
using System;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static PelneRex.Client.Globalization.Shared;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public class FileIOHelper
    {
        private readonly ClientSession _session;
        /// <summary>
        /// Set by the upload methods to whether the compressed copy is actually being sent; the
        /// ProgressComplete handler reads it to decide whether to report server-side decompression.
        /// </summary>
        bool _useCompression;

        /// <summary>
        /// Raised for every progress report from downloads, decompression, compression and upload,
        /// all routed through download_ProgressChanged.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs>? OnProgressChanged;
        /// <summary>
        /// Relays status-change notifications from the compressor and the upload stream, with this
        /// helper as sender.
        /// </summary>
        public event EventHandler? OnFileUploadStatusChange;

        public FileIOHelper(ClientSession session)
        {
            _session = session;
        }

        #region private vars

        /// <summary>
        /// Assigned during an upload and cleared on cancel, failure or exception; CanCancelUpload,
        /// RequestCancelUpload and HasCancelledUpload inspect it.
        /// </summary>
        FileStreamWithProgress? UploadStreamWithProgress { get; set; }

        /// <summary>
        /// The compressor for the current upload, if compression was requested; read by the cancel
        /// queries while compression is running.
        /// </summary>
        FileCompression? FileCompressor { get; set; }

        #endregion

        #region Relay API 

        /// <summary>
        /// Downloads a server file to destinationPath. The compress argument is only a request:
        /// whether the received bytes need decompressing comes from the DeCompress flag the service
        /// returns in fileRequest. Any exception is logged and rethrown unchanged.
        /// </summary>
        public void Download(string serverFileName, string destinationPath, string serverConfigName, Guid? serverFolderID, bool compress = true)
        {
            try
            {
                // Reported before the request is made because the server may spend time
                // compressing before any bytes arrive; 0 of 0 marks an unknown size.
                download_ProgressChanged(this, new ProgressChangedEventArgs(0, 0, CompressingFileBeforeDownloadingWithEllipsis));

                RemoteFileInfoRequest fileRequest;
                // The service returns the content stream and fills fileRequest with metadata
                // through the out parameter; everything below depends on that metadata.
                Stream downloadStream = FileStreamAPIService.DownloadFile(
                    new FileDownloadRequest
                    {
                        Compress = compress,
                        FolderID = serverFolderID,
                        ServerFileName = serverFileName,
                        SourceConfigName = serverConfigName,
                    }, out fileRequest);

                bool useDecompression = fileRequest.DeCompress;
                string destinationConfigName = fileRequest.DestinationConfigName;
                // Length is the size of the transferred bytes and serves as the progress total;
                // OriginalLength is the expanded size handed to FileDecompression.
                long fileLength = fileRequest.Length;
                long originalFileLength = fileRequest.OriginalLength;
                string fileName = fileRequest.FileName;
                Guid? destinationFolderID = fileRequest.DestinationFolderID;

                string compressedFilePath = string.Empty;
                string compressedFileLocation = string.Empty;
                // Compressed data goes first to LocalApplicationData\ResonanceDownload\<name>.gz;
                // Path.GetFileName strips any folders from the server-supplied name so the temp
                // file stays in that directory. Uncompressed data is written straight to
                // destinationPath.
                if (useDecompression)
                {
                    var tempFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"ResonanceDownload");
                    if (!Directory.Exists(tempFilePath))
                    {
                        Directory.CreateDirectory(tempFilePath);
                    }

                    compressedFilePath = Path.Combine(tempFilePath, Path.GetFileName(fileName) + ".gz");
                    compressedFileLocation = compressedFilePath;
                }
                else
                {
                    compressedFilePath = destinationPath;
                }

                // FileMode.Create overwrites any existing file at the target path.
                using (var fileStream = new FileStream(compressedFilePath, FileMode.Create, FileAccess.Write))
                {
                    int bufferSize = 2048;

                    byte[] buffer = new byte[bufferSize];
                    // Copies until Read returns 0, the end of the stream. For a 5000-byte stream
                    // delivered in full buffers, progress reads 2048/5000, 4096/5000, then
                    // 5000/5000; Read may return fewer bytes, so the position, not a chunk count,
                    // drives the report.
                    while (true)
                    {
                        int bytesRead = downloadStream.Read(buffer, 0, bufferSize);

                        if (bytesRead == 0)
                        {
                            break;
                        }

                        fileStream.Write(buffer, 0, bytesRead);
                        download_ProgressChanged(this, new ProgressChangedEventArgs(fileStream.Position, fileLength, string.Format("Downloaded {0} of {1} bytes", fileStream.Position.ToString(), fileLength.ToString())));
                    }
                    fileStream.Close();
                }
                // This method owns the stream returned by the service and disposes it once the
                // local file is closed.
                downloadStream.Dispose();

                if (useDecompression)
                {
                    //File Or Folder

                    bool isFolder = false;

                    // A destination with an extension is always treated as a file. One without an
                    // extension is checked on disk, so it must already exist: File.GetAttributes
                    // throws for a missing path.
                    string extension = Path.GetExtension(destinationPath);
                    if (string.IsNullOrEmpty(extension))
                    {
                        FileAttributes attr = System.IO.File.GetAttributes(destinationPath);
                        isFolder = (attr & FileAttributes.Directory) == FileAttributes.Directory;
                    }


                    // Folder output is expanded by FolderDecompression, which also receives the
                    // server file name; both decompressors report through the same progress
                    // handler.
                    if (isFolder)
                    {
                        FolderDecompression folderDecompression = new FolderDecompression(compressedFilePath, serverFileName, destinationPath);
                        folderDecompression.ProgressChanged += download_ProgressChanged;
                        folderDecompression.Decompress();
                    }
                    else
                    {
                        FileDecompression fileDecompression = new FileDecompression(compressedFilePath, destinationPath, originalFileLength);
                        fileDecompression.ProgressChanged += download_ProgressChanged;
                        fileDecompression.Decompress();
                    }

                    // Failing to delete the temporary .gz is only traced, so the download still
                    // counts as successful.
                    try
                    {
                        System.IO.File.Delete(compressedFileLocation);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.TraceWarning(typeof(FileIOHelper).FullName + '.' + "Download" + System.Environment.NewLine + ex);
                    }

                }
            }
            catch (Exception ex)
            {
                // Every failure is logged as a business error and then rethrown with its original
                // stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Follows the same download, temp-file, decompress and cleanup sequence as Download, but
        /// through the cluster endpoint. The request carries only Compress and ServerFileName.
        /// </summary>
        public void ClusterDownload(string serverFileName, string destinationPath, string serverConfigName = null, bool compress = true)
        {
            try
            {
                download_ProgressChanged(this, new ProgressChangedEventArgs(0, 0, CompressingFileBeforeDownloadingWithEllipsis));

                RemoteClusterFileInfoRequest fileRequest;
                // The cluster metadata has no destination folder; only the lengths, name and
                // DeCompress flag are used.
                Stream downloadStream = FileStreamAPIService.ClusterDownloadFile(
                    new ClusterFileDownloadRequest
                    {
                        Compress = compress,
                        ServerFileName = serverFileName
                    }, out fileRequest);

                bool useDecompression = fileRequest.DeCompress;
                string destinationConfigName = fileRequest.DestinationConfigName;
                long fileLength = fileRequest.Length;
                long originalFileLength = fileRequest.OriginalLength;
                string fileName = fileRequest.FileName;


                string compressedFilePath = string.Empty;
                string compressedFileLocation = string.Empty;
                if (useDecompression)
                {
                    var tempFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"ResonanceDownload");
                    if (!Directory.Exists(tempFilePath))
                    {
                        Directory.CreateDirectory(tempFilePath);
                    }

                    compressedFilePath = Path.Combine(tempFilePath, Path.GetFileName(fileName) + ".gz");
                    compressedFileLocation = compressedFilePath;
                }
                else
                {
                    compressedFilePath = destinationPath;
                }

                using (var fileStream = new FileStream(compressedFilePath, FileMode.Create, FileAccess.Write))
                {
                    int bufferSize = 2048;

                    byte[] buffer = new byte[bufferSize];
                    while (true)
                    {
                        int bytesRead = downloadStream.Read(buffer, 0, bufferSize);

                        if (bytesRead == 0)
                        {
                            break;
                        }

                        fileStream.Write(buffer, 0, bytesRead);
                        download_ProgressChanged(this, new ProgressChangedEventArgs(fileStream.Position, fileLength, string.Format("Downloaded {0} of {1} bytes", fileStream.Position.ToString(), fileLength.ToString())));
                    }
                    fileStream.Close();
                }
                downloadStream.Dispose();

                if (useDecompression)
                {
                    //File Or Folder

                    bool isFolder = false;

                    string extension = Path.GetExtension(destinationPath);
                    if (string.IsNullOrEmpty(extension))
                    {
                        FileAttributes attr = System.IO.File.GetAttributes(destinationPath);
                        isFolder = (attr & FileAttributes.Directory) == FileAttributes.Directory;
                    }


                    if (isFolder)
                    {
                        FolderDecompression folderDecompression = new FolderDecompression(compressedFilePath, serverFileName, destinationPath);
                        folderDecompression.ProgressChanged += download_ProgressChanged;
                        folderDecompression.Decompress();
                    }
                    else
                    {
                        FileDecompression fileDecompression = new FileDecompression(compressedFilePath, destinationPath, originalFileLength);
                        fileDecompression.ProgressChanged += download_ProgressChanged;
                        fileDecompression.Decompress();
                    }

                    try
                    {
                        System.IO.File.Delete(compressedFileLocation);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.TraceWarning(typeof(FileIOHelper).FullName + '.' + "Download" + System.Environment.NewLine + ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Downloads a workflow asset for the given instance and activity, always asking for
        /// compression. Unlike the other downloads, the result is always expanded as a single file,
        /// with no folder check.
        /// </summary>
        public void DownloadWorkflowExport(int workflowAssociationInstanceID, Guid activityID, string assetName, string assetFileName, string destinationPath)
        {
            try
            {
                download_ProgressChanged(this, new ProgressChangedEventArgs(0, 0, CompressingFileBeforeDownloadingWithEllipsis));

                RemoteFileInfoRequest fileRequest;
                Stream downloadStream = FileStreamAPIService.DownloadWorkflowFile(
                    new WorkflowFileDownloadRequest
                    {
                        ActivityID = activityID,
                        AssetName = assetName,
                        FileName = assetFileName,
                        Compress = true,
                        WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                    }, out fileRequest);

                bool useDecompression = fileRequest.DeCompress;
                string destinationConfigName = fileRequest.DestinationConfigName;
                long fileLength = fileRequest.Length;
                long originalFileLength = fileRequest.OriginalLength;
                string fileName = fileRequest.FileName;
                Guid? destinationFolderID = fileRequest.DestinationFolderID;

                string compressedFilePath = string.Empty;
                string compressedFileLocation = string.Empty;
                if (useDecompression)
                {
                    string tempFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"ResonanceDownload");
                    if (!Directory.Exists(tempFilePath))
                    {
                        Directory.CreateDirectory(tempFilePath);
                    }

                    compressedFilePath = Path.Combine(tempFilePath, Path.GetFileName(fileName) + ".gz");
                    compressedFileLocation = compressedFilePath;
                }
                else
                {
                    compressedFilePath = destinationPath;
                }

                using (var fileStream = new FileStream(compressedFilePath, FileMode.Create, FileAccess.Write))
                {
                    int bufferSize = 2048;

                    byte[] buffer = new byte[bufferSize];
                    while (true)
                    {
                        int bytesRead = downloadStream.Read(buffer, 0, bufferSize);

                        if (bytesRead == 0)
                        {
                            break;
                        }

                        fileStream.Write(buffer, 0, bytesRead);
                        // Uses the localized format string and passes the numbers directly rather
                        // than as preformatted strings.
                        download_ProgressChanged(this, new ProgressChangedEventArgs(fileStream.Position, fileLength, string.Format(Downloaded0Of1BytesWithWithFormat, fileStream.Position, fileLength)));
                    }
                    fileStream.Close();
                }
                downloadStream.Dispose();

                if (useDecompression)
                {
                    FileDecompression fileDecompression = new FileDecompression(compressedFilePath, destinationPath, originalFileLength);
                    fileDecompression.ProgressChanged += download_ProgressChanged;
                    fileDecompression.Decompress();

                    try
                    {
                        System.IO.File.Delete(compressedFileLocation);
                    }
                    catch (Exception ex)
                    {
                        // A failed temp-file delete is traced as an error here, but it still does
                        // not fail the download.
                        System.Diagnostics.Trace.TraceError(typeof(FileIOHelper).FullName + System.Environment.NewLine + ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Uploads the file at path into folderID and returns the final stream status. It returns
        /// Completed, Cancelled, Timeout or Failed; other unexpected statuses are reported as
        /// Cancelled. Exceptions are logged and rethrown.
        /// </summary>
        public StreamStatus UploadFile(string path, bool compressFile, Guid folderID, string destinationFolderConfigName = "")
        {
            try
            {
                download_ProgressChanged(this, new ProgressChangedEventArgs(0, 0, StartingFileUpload));

                FileInfo originalFile = new FileInfo(path);
                // Cleared first so the cancel queries do not report on a previous upload's stream
                // while this one is compressing.
                UploadStreamWithProgress = null;
                _useCompression = compressFile;


                // These default to the original file and are switched to the compressed copy only
                // when compression succeeds and helps.
                long fileStreamLength = originalFile.Length;
                string fileStreamPath = path;
                FileInfo? compressedFile = null;

                try
                {
                    if (compressFile)
                    {
                        FileCompressor = null;
                        // The compressed copy is named <original name>.gz in
                        // LocalApplicationData\ResonanceUpload.
                        var tempFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"ResonanceUpload");
                        var tempFileName = Path.Combine(tempFilePath, originalFile.Name + ".gz");
                        FileCompressor = new FileCompression(path, tempFileName);
                        FileCompressor.ProgressChanged += download_ProgressChanged;
                        FileCompressor.OnStatusChange += FileUpload_OnStatusChange;

                        try
                        {
                            // The compressor's result decides whether the compressed copy is used;
                            // its progress and status events are relayed while it runs.
                            _useCompression = FileCompressor.Compress();

                            compressedFile = new FileInfo(tempFileName);

                            // Compression that does not shrink the file is dropped: a 10,000-byte
                            // file that compresses to 10,200 bytes is sent as is. If it compresses
                            // to 3,000 bytes, the .gz is sent with Length 3,000.
                            if (_useCompression && compressedFile.Length >= originalFile.Length)
                            {
                                _useCompression = false;
                                fileStreamLength = originalFile.Length;
                                fileStreamPath = path;
                            }
                            else if (_useCompression)
                            {
                                fileStreamLength = compressedFile.Length;
                                fileStreamPath = tempFileName;
                            }
                            else
                            {
                                // A false result caused by cancellation ends the upload here with
                                // Cancelled. Any other false result falls back to sending the
                                // original file.
                                if (FileCompressor.Status == StreamStatus.Cancelled ||
                                    FileCompressor.Status == StreamStatus.Cancelled)
                                {
                                    FileCompressor = null;
                                    return StreamStatus.Cancelled;
                                }
                                else
                                {
                                    fileStreamLength = originalFile.Length;
                                    fileStreamPath = path;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception thrown while compressing is swallowed, and the
                            // original file is uploaded instead.
                            fileStreamLength = originalFile.Length;
                            fileStreamPath = path;
                        }
                    }

                    // The stream is kept in the property so the cancel methods can reach it during
                    // the service call.
                    using (FileStream fileToUpload = new FileStream(fileStreamPath, FileMode.Open, FileAccess.Read))
                    using (UploadStreamWithProgress = new FileStreamWithProgress(fileToUpload) { FileName = originalFile.Name })
                    {
                        UploadStreamWithProgress.ProgressChanged += download_ProgressChanged;
                        UploadStreamWithProgress.ProgressComplete += UploadStreamWithProgress_ProgressComplete;
                        UploadStreamWithProgress.OnStatusChange += FileUpload_OnStatusChange;

                        // FileName and OriginalLength always describe the original file, even when
                        // the .gz copy is streamed. DeCompress tells the receiver whether to
                        // expand the bytes, and Length is the size actually sent.
                        FileStreamAPIService.UploadFile(new RemoteFileInfoRequest { DeCompress = _useCompression, DestinationConfigName = destinationFolderConfigName, DestinationFolderID = folderID, FileName = originalFile.Name, Length = fileStreamLength, OriginalLength = originalFile.Length }, UploadStreamWithProgress);

                        UploadStreamWithProgress.Close();
                    }

                    // The stream's Status is read after the using block has closed it; the
                    // property still refers to it, so the final state is available.
                    StreamStatus status = UploadStreamWithProgress.Status;

                    switch (UploadStreamWithProgress.Status)
                    {
                        case StreamStatus.Cancelled:
                            UploadStreamWithProgress = null;
                            return status;
                        case StreamStatus.Timeout:
                        case StreamStatus.Failed:
                            UploadStreamWithProgress = null;
                            return status;
                        case StreamStatus.Completed:
                            // This message is reported only when the compressed copy was sent.
                            if (_useCompression)
                            {
                                download_ProgressChanged(this, new ProgressChangedEventArgs(100, 0, FileDecompressed));
                            }
                            try
                            {
                                // The temp copy is deleted even when it was not sent because it
                                // was larger than the original. A failed delete is only traced.
                                if (compressedFile != null && compressedFile.Exists)
                                {
                                    compressedFile.Delete();
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Trace.TraceWarning(typeof(FileIOHelper).FullName + '.' + "UploadFile" + System.Environment.NewLine + ex);
                            }

                            break;
                        // Any status other than the four handled above is reported to the caller
                        // as Cancelled.
                        default:
                            UploadStreamWithProgress = null;
                            return StreamStatus.Cancelled;
                    }

                }
                catch (Exception)
                {
                    // On an exception, the upload stream is closed and the property cleared so the
                    // cancel queries see no active upload. The exception is then rethrown to the
                    // outer handler for logging.
                    if (UploadStreamWithProgress != null)
                    {
                        try
                        {
                            UploadStreamWithProgress.Close();
                            UploadStreamWithProgress = null;
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.TraceWarning(typeof(FileIOHelper).FullName + System.Environment.NewLine + ex);
                        }
                    }

                    throw;
                }




                return StreamStatus.Completed;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Asynchronous twin of UploadFile, with the same compression fallback, status mapping,
        /// temp-file cleanup and exception handling. It awaits the service upload instead of
        /// blocking on it.
        /// </summary>
        public async Task<StreamStatus> UploadFileAsync(string path, bool compressFile, Guid folderID, string destinationFolderConfigName = "")
        {
            try
            {
                download_ProgressChanged(this, new ProgressChangedEventArgs(0, 0, StartingFileUpload));

                FileInfo originalFile = new FileInfo(path);
                UploadStreamWithProgress = null;
                _useCompression = compressFile;

                long fileStreamLength = originalFile.Length;
                string fileStreamPath = path;
                FileInfo? compressedFile = null;

                try
                {
                    if (compressFile)
                    {
                        FileCompressor = null;
                        var tempFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"ResonanceUpload");
                        var tempFileName = Path.Combine(tempFilePath, originalFile.Name + ".gz");
                        FileCompressor = new FileCompression(path, tempFileName);
                        FileCompressor.ProgressChanged += download_ProgressChanged;
                        FileCompressor.OnStatusChange += FileUpload_OnStatusChange;

                        try
                        {
                            _useCompression = FileCompressor.Compress();
                            compressedFile = new FileInfo(tempFileName);
                            if (_useCompression && compressedFile.Length >= originalFile.Length)
                            {
                                _useCompression = false;
                                fileStreamLength = originalFile.Length;
                                fileStreamPath = path;
                            }
                            else if (_useCompression)
                            {
                                fileStreamLength = compressedFile.Length;
                                fileStreamPath = tempFileName;
                            }
                            else
                            {
                                if (FileCompressor.Status == StreamStatus.Cancelled ||
                                    FileCompressor.Status == StreamStatus.Cancelled)
                                {
                                    FileCompressor = null;
                                    return StreamStatus.Cancelled;
                                }
                                else
                                {
                                    fileStreamLength = originalFile.Length;
                                    fileStreamPath = path;
                                }
                            }
                            
                        }
                        catch (Exception)
                        {
                            fileStreamLength = originalFile.Length;
                            fileStreamPath = path;
                        }
                    }

                    using (FileStream fileToUpload = new FileStream(fileStreamPath, FileMode.Open, FileAccess.Read))
                    using (UploadStreamWithProgress = new FileStreamWithProgress(fileToUpload) { FileName = originalFile.Name })
                    {
                        UploadStreamWithProgress.ProgressChanged += download_ProgressChanged;
                        UploadStreamWithProgress.ProgressComplete += UploadStreamWithProgress_ProgressComplete;
                        UploadStreamWithProgress.OnStatusChange += FileUpload_OnStatusChange;

                        // The metadata sent here matches UploadFile: the original name and size,
                        // plus the size and compression flag of the stream actually sent.
                        await FileStreamAPIService.UploadFileAsync(new RemoteFileInfoRequest { DeCompress = _useCompression, DestinationConfigName = destinationFolderConfigName, DestinationFolderID = folderID, FileName = originalFile.Name, Length = fileStreamLength, OriginalLength = originalFile.Length }, UploadStreamWithProgress);
                        UploadStreamWithProgress.Close();
                    }

                    StreamStatus status = UploadStreamWithProgress.Status;

                    switch (UploadStreamWithProgress.Status)
                    {
                        case StreamStatus.Cancelled:
                            UploadStreamWithProgress = null;
                            return status;
                        case StreamStatus.Timeout:
                        case StreamStatus.Failed:
                            UploadStreamWithProgress = null;
                            return status;
                        case StreamStatus.Completed:
                            if (_useCompression)
                            {
                                download_ProgressChanged(this, new ProgressChangedEventArgs(100, 0, FileDecompressed));
                            }
                            try
                            {
                                // The null-conditional check treats a missing compressed file as
                                // nothing to delete.
                                if (compressedFile?.Exists ?? false)
                                {
                                    compressedFile.Delete();
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Trace.TraceWarning(typeof(FileIOHelper).FullName + '.' + "UploadFile" + System.Environment.NewLine + ex);
                            }

                            break;
                        default:
                            UploadStreamWithProgress = null;
                            return StreamStatus.Cancelled;
                    }

                }
                catch (Exception)
                {
                    if (UploadStreamWithProgress != null)
                    {
                        try
                        {
                            UploadStreamWithProgress.Close();
                            UploadStreamWithProgress = null;
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.TraceWarning(typeof(FileIOHelper).FullName + System.Environment.NewLine + ex);
                        }
                    }

                    throw;
                }
                return StreamStatus.Completed;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns true only while the compressor or the upload stream reports Streaming. It
        /// returns false when neither exists or neither is currently streaming.
        /// </summary>
        public bool CanCancelUpload()
        {
            if (UploadStreamWithProgress == null &&
                FileCompressor == null)
            {
                return false;
            }
            if (FileCompressor != null &&
                FileCompressor.Status == StreamStatus.Streaming)
            {
                return true;
            }
            if (UploadStreamWithProgress != null &&
                UploadStreamWithProgress.Status == StreamStatus.Streaming)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries to cancel the compressor first, but only while it is streaming. If that is not
        /// possible or fails, it asks the upload stream to cancel. It returns whether either
        /// request succeeded.
        /// </summary>
        public bool RequestCancelUpload()
        {
            bool success = false;
            if (FileCompressor != null &&
                FileCompressor.Status == StreamStatus.Streaming)
            {
                success = FileCompressor.RequestCancel();
            }
            if (!success &&
                UploadStreamWithProgress != null)
            {
                success = UploadStreamWithProgress.RequestCancel();
            }
            return success;
        }

        /// <summary>
        /// Returns true if either the compressor or the upload stream has reached the Cancelled
        /// status.
        /// </summary>
        public bool HasCancelledUpload()
        {
            if ((FileCompressor != null &&
                FileCompressor.Status == StreamStatus.Cancelled) ||
                (UploadStreamWithProgress != null &&
                UploadStreamWithProgress.Status == StreamStatus.Cancelled))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Central progress relay used by every operation and sub-component. Reports from
        /// FileDecompression get a new "decompressed" message built from the same byte counts; all
        /// other reports are forwarded unchanged. Nothing is raised when there are no subscribers.
        /// </summary>
        void download_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (OnProgressChanged != null)
            {
                if (sender is FileDecompression)
                {
                    OnProgressChanged(this, new ProgressChangedEventArgs(e.BytesRead, e.Length, string.Format(Decompressed0Of1BytesWithWithFormat, e.BytesRead.ToString(), e.Length.ToString())));
                }
                else
                {
                    OnProgressChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Forwards the status change with this helper as sender; the original sender is not passed
        /// on.
        /// </summary>
        void FileUpload_OnStatusChange(object sender, EventArgs e)
        {
            OnFileUploadStatusChange?.Invoke(this, e);
        }

        /// <summary>
        /// Runs when the upload stream finishes and reports the uploaded stage. When compressed
        /// data was sent, it also reports that the server is decompressing, based on
        /// _useCompression for the current upload.
        /// </summary>
        void UploadStreamWithProgress_ProgressComplete(object sender, EventArgs e)
        {
            download_ProgressChanged(this, new ProgressChangedEventArgs(100, 0, FileUploaded));
            if (_useCompression)
            {
                download_ProgressChanged(this, new ProgressChangedEventArgs(100, 0, DecompressingFileOnServer));
            }
        }

        #endregion

        #region FTP

        /// <summary>
        /// Downloads over FTP using the session's default FTP location and throws a user exception
        /// if none is configured. UserExceptions pass through unchanged; any other exception is
        /// wrapped in one naming both paths.
        /// </summary>
        public static void PerformFTPDownload(ClientSession currentSession, string remotePath, string localPath)
        {
            try
            {
                var locations = (FTPLocations)currentSession.GetObjectCollection(typeof(FTPLocations), false);
                var location = locations.DefaultFTPLocation;
                if (location == null)
                {
                    throw HelperUserException.NoDefaultFtpLocationHasBeenConfigured();
                }
                PerformFTPDownload(currentSession, remotePath, localPath, location);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw HelperUserException.FailedToPerformFtpDownloadFromTo1UsingDefaultLocation(e, remotePath, localPath);
            }
        }
        /// <summary>
        /// Delegates to the downloader held statically on ClientSession and throws if none has been
        /// set. The transfer itself is entirely the downloader's work.
        /// </summary>
        public static void PerformFTPDownload(ClientSession currentSession, string remotePath, string localPath, FTPLocation ftpLocation)
        {
            var downloader = ClientSession.FTPDownloader;
            if (downloader == null)
            {
                throw PelneRexException.WithMessage("No FTP Downloader available");
            }

            downloader.Download(
                remotePath,
                localPath,
                ftpLocation);
        }

        #endregion


        #region 

        /// <summary>
        /// Replaces characters that the current platform disallows in file names with "_". Each run
        /// of invalid characters becomes one underscore, and so does a trailing run of dots
        /// together with any invalid characters before it. On Windows, "a:b?.txt" becomes
        /// "a_b_.txt", "a&lt;&lt;b" becomes "a_b", and "report.." becomes "report_".
        /// </summary>
        public static string CleanseFileName(string fileName)
        {
            // create a string of characters we will not accept
            string regexInvalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));

            // create our final regular expression
            var regex = $@"([{regexInvalidChars}]*\.+$)|([{regexInvalidChars}]+)";

            // perform the replacement
            return Regex.Replace(fileName, regex, "_");

        }
        #endregion
    }
}
