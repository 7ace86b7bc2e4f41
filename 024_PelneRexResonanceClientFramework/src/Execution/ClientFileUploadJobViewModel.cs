/*
 * Runs the client side of a file upload job. It fetches and deserializes the job's results from
 * the server. If they name a local source file that exists and a destination folder, the file is
 * streamed to that external content folder and the folder's contents are then refreshed. Failures
 * are logged and rethrown unchanged.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.FileIO;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    public class ClientFileUploadJobViewModel : ClientJobViewModelBase
    {
        /// <summary>
        /// Passes fixed flags to the base and names the post activity "Upload". Unlike the download
        /// job, it sets no view-results label or icon.
        /// </summary>
        public ClientFileUploadJobViewModel(ClientJobSummary jobSummary, bool schedulePostActivity)
            : base(jobSummary, true, schedulePostActivity, false, false, false)
        {
            PostActivityName = "Upload";
        }

        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                XElement clientJobResults = ClientJobService.GetClientJobResults(this.JobSummary.JobID, 1, false);
                if (clientJobResults != null)
                {
                    var results = PelneRex.Shared.Serialization.Deserializor.Deserialize(clientJobResults);
                    var typedResults = results as ClientFileUploadResults;
                    if (typedResults != null)
                    {
                        // An empty source name, a null destination folder or a file missing on
                        // disk makes the method return quietly, without uploading or raising an
                        // error.
                        if (!String.IsNullOrEmpty(typedResults.SourceFileName) &&
                            typedResults.DestinationFolder != null &&
                            File.Exists(typedResults.SourceFileName))
                        {
                            // FileShare.Read lets other readers open the file during the upload.
                            // The stream is closed before the folder refresh below.
                            using (var fs = new FileStream(typedResults.SourceFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                            {
                                // The WPF client can still upload directly to the cloud.
                                var args = new ExternalFileArguments
                                {
                                    ConnectorID = typedResults.DestinationFolder.ConnectorID,
                                    DestinationFolder = typedResults.DestinationFolder,
                                    FileName = typedResults.DestinationFileName,
                                    IsPubliclyAccessible = typedResults.IsPublicyAccessible,
                                    IsZipFile = PelneRex.Resonance.Process.ClientJobs.FileCompression.IsZipFile(new FileInfo(typedResults.SourceFileName).Extension)
                                };
                                // The uploaded name is DestinationFileName, not the local name.
                                // IsZipFile is judged only from the local file's extension.
                                FileStreamAPIService.UploadExternalFileStream(args, fs);
                            }

                            // Refreshes the destination folder so the new asset appears, passing
                            // "Asset" as the only entry of the list.
                            StorageItemHelper.RefreshFolderContents(currentSession, typedResults.DestinationFolder, true, new List<string>() { "Asset" });
                        }
                    }
                    else
                        throw ExecutionPelneRexException.ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults();
                }
                else
                    throw ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
            }
            catch (Exception ex)
            {
                // Logged under "Business Error", then rethrown with the original stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
