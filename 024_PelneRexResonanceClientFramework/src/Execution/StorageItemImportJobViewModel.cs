/*
 * Imports storage items by uploading local source files and having the server import them.
 * InternalExecute reads the job results to get the source paths and import options. It then
 * uploads each file into a new server working directory and calls the import service, keeping the
 * per-file outcomes in _lastResults. If a Channels file imported successfully, it also submits a
 * channel-validation job and refreshes channel tasks, then deletes the working directory.
 * ViewResults copies _lastResults to the clipboard, so it works only after InternalExecute has run
 * on this instance.
 */
namespace PelneRex.Resonance.ClientFramework.Execution
{
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Services;
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Resonance.Process.ClientJobs;
    using PelneRex.Resonance.Process.ClientJobs.Administration;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using System.Windows;

    /// <summary>
    /// View-model that is used by client-side execution of instances of <see cref="StorageItemImportJobDefinition"/>.
    /// </summary>
    public class StorageItemImportJobViewModel : ClientJobViewModelBase
    {
        #region Variables
        /// <summary>
        /// Held only in memory: null until InternalExecute finishes the import call, and it is the
        /// sole data ViewResults reads.
        /// </summary>
        private ObservableCollection<FileImportResult> _lastResults;
        #endregion

        /// <summary>
        /// Initializes a new instance of the  <see cref="StorageItemImportJobViewModel"/> class.
        /// </summary>
        /// <param name="jobSummary">The job summary from the server for this job.</param>
        /// <param name="schedulePostActivity">Whether to schedule the post-activity on the server.</param>
        public StorageItemImportJobViewModel(PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary, 
                                             bool schedulePostActivity) : 
            base
            (
                jobSummary, 
                true, 
                schedulePostActivity, 
                true, 
                false, 
                schedulePostActivity
            )
        {
            // The view action copies results, so the label and icon describe a clipboard copy.
            this.PostActivityName = "Import";
            this.ViewResultsIcon = "/PelneRex.Client;component/images/copy_64.png";
            this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.CopyResultsToClipboard;
        }

        #region Virtual methods
        /// <summary>
        /// This is the actual implementation-specific execution of the job.
        /// </summary>
        /// <param name="currentSession">The session to use.</param>
        protected override void InternalExecute(ClientSession currentSession)
        {
            // The order matters: upload, import, optional channel validation, then folder
            // deletion. An exception at any step is logged and rethrown, which skips the steps
            // after it.
            try
            {
                var xml = ClientJobService.GetClientJobResults(this.JobSummary.JobID, 1, false);
                if (xml != null)
                {
                    var results = PelneRex.Shared.Serialization.Deserializor.Deserialize(xml);
                    var result = results as StorageItemImportJobResults;
                    if (result != null)
                    {
                        // The returned Guid names the server folder that receives every upload and
                        // is passed to the import and delete calls.
                        Guid newFolder = StorageItemService.CreateWorkingDirectory();

                        // Upload files to server
                        this.IsPercentCompleteSupported = true;
                        this.PercentComplete = 0;
                        int i = 0;
                        // With zero source files the loop is skipped and the import runs on an
                        // empty folder.
                        int total = result.SourceFileNames.Count;

                        foreach (var fileName in result.SourceFileNames)
                        {
                            // Each upload uses a new helper, compresses the file and targets the
                            // new folder.
                            FileIOHelper helper = new FileIOHelper(currentSession);
                            helper.UploadFile(path: fileName, compressFile: true, folderID: newFolder);
                            // The count is incremented before progress is computed, so uploads
                            // fill 0 to 0.5; with 4 files progress reads 0.125, 0.25, 0.375, then
                            // 0.5.
                            i++;
                            // This is the first half of the percent complete since we've just completed
                            // the uploading of the files. The server will now import these files in NEW.
                            this.PercentComplete = (i / (double)total) / 2.0;
                        }

                        // Call import
                        _lastResults = PelneRex.Resonance.ClientFramework.Services.StorageItemService.ImportFilesWithDependenciesFromText(newFolder: newFolder,
                                                                                                                                           modifiedFileExistsBehavior: result.ModifiedFileExistsBehavior,
                                                                                                                                           previousVersionFileExistsBehavior: result.PreviousVersionFileExistsBehavior);

                        // Schedule validate channels on server
                        var channelSettings = _lastResults.Where(res => res.FileType != null && res.FileType.Equals("Channels")).FirstOrDefault();
                        // Only the first result whose FileType equals "Channels" (case-sensitive)
                        // is considered. Validation runs only if that file imported successfully.
                        if (channelSettings != null && channelSettings.Success)
                        {
                            Guid channelFileToValidate = channelSettings.FileID;
                            // The validation definition is built locally and sent as XML with the
                            // channel file's ID.
                            var definition = new ValidateChannelsDefinition()
                            {
                                Name = "Validate channels",
                                Description = PelneRex.Client.Globalization.Shared.ValidatesThatAllDatabaseObjectsRequiredByConfiguredChannelsAreAvailable,
                            };

                            // The call submits the job; the client does not wait for validation to
                            // finish.
                            PelneRex.Resonance.ClientFramework.Services.ClientJobService.SubmitClientJob(channelFileToValidate,
                                                                                                          definition.GetXML());

                            // Also need to update the channel tasks now so we can refresh the user with the new channels.
                            PelneRex.Resonance.ClientFramework.Services.OperationsAPIService.UpdateChannelTasks();
                        }

                        // Delete this folder
                        StorageItemService.DeleteFolder(newFolder, true);

                        // The folder deletion just above is not wrapped in its own try, so a
                        // failure there fails the whole execution before these flags are set.
                        this.PercentComplete = 100.0;
                        this.HasResults = true;
                    }
                    else
                    {
                        // The results deserialized but were of another type; this is logged and
                        // rethrown by the outer catch.
                        throw ExecutionPelneRexException.ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults();
                    }
                }
                else
                {
                    throw ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
                }
            }
            catch (System.Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Views the results of the execution.
        /// </summary>
        /// <param name="currentSession">The session to use.</param>
        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                // Null or empty _lastResults means no import has run in this instance, which
                // raises NoImportResultsAreAvailable.
                if (_lastResults != null && _lastResults.Any())
                {
                    StringBuilder resultList = new StringBuilder(128);
                    // A localized header line comes first, then one tab-separated row per file in
                    // the same five-column order.
                    resultList.AppendLine(PelneRex.Client.Globalization.Shared.CopiedfileIdfileNamefileTypemessage);
                    foreach (var result in _lastResults)
                    {
                        resultList.AppendLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}", result.Copied, result.FileID, result.FileName, result.FileType, result.Message));
                    }
                    // The clipboard is written once, after every row has been added.
                    Clipboard.SetText(resultList.ToString());
                    UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ResultsCopiedToClipboard);
                }
                else
                {
                    throw ExecutionUserException.NoImportResultsAreAvailable();
                }
            }
            catch (UserException)
            {
                // User exceptions, such as no results, reach the caller unwrapped.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, for example from the clipboard, is wrapped as
                // FailedToViewResults.
                throw ExecutionUserException.FailedToViewResults(ex);
            }
        }
        #endregion
    }
}
