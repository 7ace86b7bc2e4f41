/*
 * Runs the client side of a file download job. InternalExecute fetches and deserializes the job's
 * results from the server, then copies the file they describe to ExportFilePath by one of several
 * routes. The route depends on the asset: a workflow export or a server folder download through
 * FileIOHelper, an FTP transfer, or a direct stream from an external content source.
 * ReExecutePostActivity can supply ExportFilePath by reading the job definition, asking for a
 * destination in a save dialog and queuing the post activity again. After a successful copy the
 * view-results action becomes "open folder", and ViewResults then shows the saved file selected in
 * Windows Explorer.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    public class ClientFileDownloadJobViewModel : ClientJobViewModelBase
    {
        /// <summary>
        /// The base constructor receives fixed flags plus the caller's schedulePostActivity. Until
        /// a file reaches disk, the view-results action is labelled as a download with a window
        /// icon, and InternalExecute relabels it on success.
        /// </summary>
        public ClientFileDownloadJobViewModel(ClientJobSummary jobSummary, bool schedulePostActivity)
         : base(jobSummary, true, schedulePostActivity, false, true, true)
        {
            PostActivityName = "Download";
            ViewResultsIcon = "/PelneRex.Client;component/images/window_64.png";
            ViewResultsDescription = PelneRex.Client.Globalization.Shared.Download;
        }

        /// <summary>
        /// Holds the source asset from the latest results read by InternalExecute. It is set only
        /// when that asset's location is not external content.
        /// </summary>
        private InstanceAsset _fullExportFileAsset;

        private string _exportFilePath;
        /// <summary>
        /// Local destination path. Change notification is raised only when the value actually
        /// differs, so assigning the same path again does not refresh bindings.
        /// </summary>
        public string ExportFilePath
        {
            get
            {
                return _exportFilePath;
            }
            set
            {
                if (_exportFilePath == value)
                    return;
                _exportFilePath = value;
                RaisePropertyChanged("ExportFilePath");
            }
        }

        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                // A null reply ends in ResultsCouldNotBeRetrievedFromServer. A reply that
                // deserializes to some other type ends in the internal exception about results not
                // being ClientFileDownloadResults.
                XElement clientJobResults = ClientJobService.GetClientJobResults(this.JobSummary.JobID, 1, false);
                if (clientJobResults != null)
                {
                    var results = PelneRex.Shared.Serialization.Deserializor.Deserialize(clientJobResults);
                    var typedResults = results as ClientFileDownloadResults;
                    if (typedResults != null)
                    {
                        // A source file outside external content goes through the server or FTP
                        // routes. Otherwise a content-management item is streamed, which can be
                        // SourceContentManagementFile or the source file's ECPFileItem. An
                        // external SourceFile with neither item reaches
                        // NoFileExportInformationAvailable.
                        if (typedResults.SourceFile != null && typedResults.SourceFile.LocationType != AssetLocation.ExternalContentLocation)
                        {
                            this._fullExportFileAsset = typedResults.SourceFile;

                            // With an empty destination path this branch only remembers the asset:
                            // nothing is downloaded, HasResults is left as it was, and no error is
                            // raised.
                            if (!String.IsNullOrEmpty(this.ExportFilePath))
                            {
                                if (this._fullExportFileAsset.LocationType == AssetLocation.ResonanceServer)
                                {
                                    // An activity network export needs both the association
                                    // instance ID and the activity ID. It is fetched by those IDs
                                    // plus the asset's Name and FileName.
                                    if (typedResults.IsActivityNetworkDownload && 
                                        typedResults.WorkflowAssociationInstanceID != null && 
                                        typedResults.ActivityID != null)
                                    {
                                        var fioHelper = new FileIOHelper(currentSession);
                                        fioHelper.DownloadWorkflowExport(
                                            typedResults.WorkflowAssociationInstanceID.Value, 
                                            typedResults.ActivityID.Value, 
                                            this._fullExportFileAsset.Name, 
                                            this._fullExportFileAsset.FileName, 
                                            this.ExportFilePath);
                                        this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFolder;
                                        this.ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
                                        this.HasResults = true;
                                    }
                                    else if (typedResults.SourceFile.FolderID == null)
                                        throw ExecutionUserException.AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled();
                                    else
                                    {
                                        // A server asset that is neither a workflow export nor in
                                        // a folder cannot be addressed, hence the
                                        // disabled-download exception above. Here the remote name
                                        // is FolderPath joined with FileName, so "exports" and
                                        // "a.csv" give "exports\a.csv", and it is FileName alone
                                        // when FolderPath is empty.
                                        string fileName = this._fullExportFileAsset.FileName, destinationFile = this.ExportFilePath;
                                        if (!String.IsNullOrEmpty(this._fullExportFileAsset.FolderPath))
                                            fileName = System.IO.Path.Combine(this._fullExportFileAsset.FolderPath, this._fullExportFileAsset.FileName);
                                        var fioHelper = new FileIOHelper(currentSession);
                                        // The server folder is identified by its config name
                                        // together with its ID, which is known to be non-null on
                                        // this path.
                                        fioHelper.Download(fileName, destinationFile, typedResults.SourceFile.FolderConfigName, typedResults.SourceFile.FolderID.Value, true);

                                        this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFolder;
                                        this.ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
                                        this.HasResults = true;
                                    }
                                }
                                else
                                {
                                    // An asset that carries its own FTP host gets a full
                                    // FTPLocation built from its fields. The port is converted to
                                    // int only when it is not null, and null is passed otherwise.
                                    if (!String.IsNullOrWhiteSpace(this._fullExportFileAsset.FTPHost))
                                    {
                                        FileIOHelper.PerformFTPDownload(
                                            currentSession,
                                            Path.Combine(this._fullExportFileAsset.FolderPath, this._fullExportFileAsset.FileName),
                                            this.ExportFilePath,
                                            new FTPLocation
                                            {
                                                UseBasicFTP = this._fullExportFileAsset.UseBasicFTP,
                                                Host = this._fullExportFileAsset.FTPHost,
                                                PortNumber = this._fullExportFileAsset.FTPPortNumber == null ? null : Convert.ToInt32(this._fullExportFileAsset.FTPPortNumber),
                                                UserName = this._fullExportFileAsset.FTPUserName,
                                                Password = this._fullExportFileAsset.FTPPassword,
                                                FTPProtocol = this._fullExportFileAsset.FTPProtocol,
                                                EncryptionType = this._fullExportFileAsset.EncryptionType
                                            });
                                    }
                                    else
                                    {
                                        // Without a host on the asset, this overload receives only
                                        // the remote and local paths.
                                        FileIOHelper.PerformFTPDownload(
                                            currentSession,
                                            Path.Combine(this._fullExportFileAsset.FolderPath, this._fullExportFileAsset.FileName),
                                            this.ExportFilePath);
                                    }

                                    // Both FTP routes end the same way: the job reports results
                                    // and the view action switches to opening the folder.
                                    this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFolder;
                                    this.ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
                                    this.HasResults = true;
                                }
                            }
                        }
                        else if (typedResults.SourceContentManagementFile != null || typedResults.SourceFile?.ECPFileItem != null)  // external content management source file
                        {
                            // Make an API call directly to get the file stream.
                            var contentManagementFile = typedResults.SourceContentManagementFile;
                            // The dedicated content-management file takes precedence, and the
                            // source file's ECP item is the fallback.
                            if (contentManagementFile == null && typedResults.SourceFile != null)
                                contentManagementFile = typedResults.SourceFile.ECPFileItem;
                            // The item is converted through the session before the stream is
                            // requested, and null is passed when no item was found.
                            var stream = FileStreamAPIService.GetExternalFileStream(contentManagementFile == null ? null : DigitalAssetHelper.ClientConvertToExternalFileObject(contentManagementFile, currentSession));

                            // Track the progress of copying the stream to disk, if we can.
                            long? streamLength = null;
                            try
                            {
                                // Reading Length can throw on streams that cannot report it, for
                                // example non-seekable ones. That failure only marks progress as
                                // unsupported and does not stop the download.
                                streamLength = stream.Length;
                                this.IsPercentCompleteSupported = true;
                                this.PercentComplete = 0.0;
                            }
                            catch
                            {
                                this.IsPercentCompleteSupported = false;
                            }
                            
                            // Actually copy the stream to disk.
                            long totalWritten = 0;
                            // Only a null path is skipped here, while an empty string reaches
                            // FileStream. After a skip the lines below still set progress to 100
                            // and mark results available.
                            if (ExportFilePath != null)
                            {
                                // Both streams are disposed whether the copy finishes or throws.
                                // FileMode.Create overwrites any existing file at the path.
                                using (stream)
                                using (var outputStream = new FileStream(this.ExportFilePath, FileMode.Create, FileAccess.Write))
                                {
                                    byte[] buffer = new byte[8192];
                                    int count;
                                    // Copies in 8192-byte chunks until Read returns 0. Progress is
                                    // the share written: 4096 of 16384 bytes gives 25.0. It is
                                    // skipped when the length is unknown or zero, which avoids
                                    // dividing by zero.
                                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        outputStream.Write(buffer, 0, count);
                                        totalWritten += count;
                                        if (streamLength != null && streamLength.Value > 0)
                                            this.PercentComplete = 100.0 * totalWritten / streamLength.Value;
                                    }
                                }
                            }
                            // Forcing 100 after the loop covers streams of unknown length, whose
                            // percentage the loop never updated.
                            this.PercentComplete = 100;

                            // Update UI state.
                            this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.OpenFolder;
                            this.ViewResultsIcon = "/PelneRex.Client;component/images/folder_64.png";
                            this.HasResults = true;
                        }
                        else
                        {
                            throw ExecutionUserException.NoFileExportInformationAvailable();
                        }
                    }
                    else
                        throw ExecutionPelneRexException.ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults();
                }
                else
                    throw ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
            }
            catch (Exception ex)
            {
                // Every failure, including the user exceptions thrown above, is logged and then
                // rethrown with its original stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Starts explorer.exe from the Windows folder with "/select," so the downloaded file is
        /// highlighted in its folder. An empty path raises NoExportFileResultsAreAvailable.
        /// </summary>
        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                if (!String.IsNullOrEmpty(this._exportFilePath))
                {
                    string systemFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Windows);
                    string windowsExplorerLocation = Path.Combine(systemFolder, "explorer.exe");
                    System.Diagnostics.Process.Start(windowsExplorerLocation, "/select," + this._exportFilePath);
                }
                else
                    throw ExecutionUserException.NoExportFileResultsAreAvailable();
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                // User exceptions pass through unchanged. Any other error, such as Explorer
                // failing to start, is wrapped in FailedToViewResults.
                throw;
            }
            catch (Exception ex)
            {
                throw ExecutionUserException.FailedToViewResults(ex);
            }
        }

        /// <summary>
        /// Lets the user run the download again: the job is registered for monitoring, its
        /// definition is read, and a save dialog is seeded with the source file name. On OK the
        /// chosen path is stored and the job returns to waiting for its post activity.
        /// </summary>
        public override void ReExecutePostActivity(ClientSession currentSession)
        {
            try
            {
                // The Contains check keeps the job from being added to the monitored list twice.
                if (!currentSession.ClientJobService.MonitoredJobs.Contains(this))
                    currentSession.ClientJobService.MonitoredJobs.Add(this);

                // The wait cursor covers the server call. It is cleared before the modal dialog
                // opens, and again in finally for the error paths.
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                XElement clientJobDefinition = ClientJobService.GetClientJobDefinition(this.JobSummary.JobID);
                if (clientJobDefinition != null)
                {
                    var results = PelneRex.Shared.Serialization.Deserializor.Deserialize(clientJobDefinition);
                    var typedResults = results as ClientFileDownloadDefinition;
                    if (typedResults != null)
                    {
                        // The content-management file's name wins. Otherwise SourceFile is read
                        // directly, so it must be present.
                        string fileName = typedResults.SourceContentManagementFile != null ? typedResults.SourceContentManagementFile.FileName : typedResults.SourceFile.FileName;

                        System.Windows.Forms.SaveFileDialog choosenFile = new System.Windows.Forms.SaveFileDialog();
                        var extension = "txt";
                        // The extension is the text after the last dot, so "report.final.csv"
                        // gives "csv", and a name with no dot falls back to "txt". The filter's
                        // first entry matches that extension and the second matches all files.
                        if (fileName.Split('.').Length >= 2)
                            extension = fileName.Split('.').Last();
                        choosenFile.Filter = extension + " " + PelneRex.Client.Globalization.Shared.Files + "|*." + extension + "|" + PelneRex.Client.Globalization.Shared.AllFiles + " (*.*)|*.*";
                        choosenFile.FilterIndex = 1;
                        // The dialog title tells an external content download apart from an FTP
                        // download.
                        choosenFile.Title = typedResults.SourceContentManagementFile != null ? PelneRex.Client.Globalization.Shared.DownloadExternalContentFile : PelneRex.Client.Globalization.Shared.DownloadFileViaFtp;
                        choosenFile.FileName = fileName;

                        System.Windows.Input.Mouse.OverrideCursor = null;
                        var clickResult = choosenFile.ShowDialog();
                        // Cancel or an empty file name leaves the job's state untouched.
                        if (clickResult == System.Windows.Forms.DialogResult.OK &&
                            !String.IsNullOrEmpty(choosenFile.FileName))
                        {
                            this.ExportFilePath = choosenFile.FileName;
                            // Marks the post activity scheduled and blocks re-execution until it
                            // runs. InvalidateRequerySuggested makes WPF re-check CanExecute so
                            // command buttons update at once.
                            IsPostActivityScheduled = true;
                            JobStatus = ClientJobViewModelStatus.PostActivityWaitingExecution;
                            CanReExecutePostActivity = false;
                            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a user exception, is wrapped in
                // FailedToReExecutePostActivity.
                throw ExecutionPelneRexException
                    .FailedToReExecutePostActivity(ex);
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }
    }
}
