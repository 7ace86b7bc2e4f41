/*
 * Turns a finished upload job's server results into a client-side refresh of the destination
 * external folder, and then lets the user open that folder. InternalExecute fetches and
 * deserializes the job results, marks the folder as refresh pending and reloads its asset items.
 * ViewResults fetches the same results again to find the folder to show. UserException failures
 * pass through unchanged, and any other exception is wrapped in a job-specific exception.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    public class UploadAssetToExternalContentJobViewModel : ClientJobViewModelBase
    {
        public UploadAssetToExternalContentJobViewModel(global::PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary, bool schedulePostActivity)
            : base(jobSummary, true, schedulePostActivity, true, false, false)
        {
            // Icon and description for the view-results action, which opens the external folder's
            // file location.
            ViewResultsIcon = "/PelneRex.Client;component/images/files_64.png";
            PostActivityName = "Folder refresh";
            ViewResultsDescription = PelneRex.Client.Globalization.Shared.ViewExternalFileLocation;
        }

        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                // Results are read anew from the service on each call, keyed by the job ID. A null
                // result leaves HasResults untouched, so no view action is offered.
                var jobResults = ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (jobResults != null)
                {
                    ISerializor item = Deserializor.Deserialize(jobResults);
                    UploadAssetToExternalContentResults uploadAssetToExternalContentResults = item as UploadAssetToExternalContentResults;
                    if (uploadAssetToExternalContentResults != null && uploadAssetToExternalContentResults.ExternalFolder != null)
                    {
                        // The folder is marked first and then refreshed with sub-items searched
                        // and only the "Asset" type listed, so the session's cached folder
                        // contents match the uploaded files.
                        currentSession.SessionObjects.MarkFolderAsRefreshPending(uploadAssetToExternalContentResults.ExternalFolder);
                        Storage.StorageItemHelper.RefreshFolderContents(currentSession, uploadAssetToExternalContentResults.ExternalFolder, searchSubItems: true, new global::System.Collections.Generic.List<string>
                        {
                            "Asset"
                        });
                        // Set only after the folder was found and refreshed.
                        HasResults = true;
                    }
                }
            }
            catch (UserException)
            {
                // User-facing exceptions are rethrown as they are, so their own message reaches
                // the user instead of the generic wrapper below.
                throw;
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.ExecutionPelneRexException.FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted(ex);
            }
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                var jobResults = ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (jobResults != null)
                {
                    ISerializor item = Deserializor.Deserialize(jobResults);
                    UploadAssetToExternalContentResults uploadAssetToExternalContentResults = item as UploadAssetToExternalContentResults;
                    if (uploadAssetToExternalContentResults != null)
                    {
                        // Opens file-system management on the folder's ID, passing the
                        // application's main window to the command.
                        ResonanceCommands.ManageFileSystem.Execute(uploadAssetToExternalContentResults.ExternalFolder.ID, global::System.Windows.Application.Current.MainWindow);
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.ExecutionUserException.FailedToViewResults(ex);
            }
        }
    }
}
