/*
 * Handles a job that downloads external content into an asset, refreshing the destination folder
 * after the job runs and opening the resulting file when results are viewed. Each method fetches
 * and deserializes the job result separately and keeps no state between calls. A null or
 * differently typed result is ignored in both methods rather than raising an error.
 */
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    public class DownloadExternalContentToAssetJobViewModel : ClientJobViewModelBase
    {
        public DownloadExternalContentToAssetJobViewModel(ClientJobSummary jobSummary, bool schedulePostActivity) : base(jobSummary, true, schedulePostActivity, true, false, true)
        {
            ViewResultsIcon = "/PelneRex.Client;component/images/window_64.png";
            ViewResultsDescription = Client.Globalization.Shared.OpenAsset;
        }

        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                var xml = Services.ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (xml != null)
                {
                    var result = Deserializor.Deserialize(xml);
                    if (result is DownloadExternalContentToAssetResults downloadExternalContentToAssetResults)
                    {
                        // Guid.Empty is treated as meaning the result names no folder, so the
                        // refresh is skipped.
                        if (downloadExternalContentToAssetResults.FolderID != Guid.Empty)
                        {
                            var folder = ClientFramework.Storage.StorageItemHelper.GetFolder(currentSession, downloadExternalContentToAssetResults.FolderID);
                            // GetFolder can return null, and in that case no refresh is attempted.
                            if (folder != null)
                            {
                                // The refresh is given the item type list { "Asset" } so the
                                // folder's assets are reloaded and the newly downloaded one can
                                // appear.
                                ClientFramework.Storage.StorageItemHelper.RefreshFolderContents(currentSession, folder, true, new List<string>() { "Asset" });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown unchanged to the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                var xml = Services.ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (xml != null)
                {
                    var result = Deserializor.Deserialize(xml);
                    if (result is DownloadExternalContentToAssetResults downloadExternalContentToAssetResults)
                    {
                        // FileID from the result is the command's parameter, and the application's
                        // main window is passed as the second argument.
                        ResonanceCommands.OpenStorageItem.Execute(downloadExternalContentToAssetResults.FileID, Application.Current.MainWindow);
                    }
                }
            }
            catch (Shared.Exceptions.UserException)
            {
                // UserException instances pass through as they are, and every other exception is
                // wrapped in FailedToViewResults.
                throw;
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.ExecutionUserException.FailedToViewResults(ex);
            }
        }
    }
}
