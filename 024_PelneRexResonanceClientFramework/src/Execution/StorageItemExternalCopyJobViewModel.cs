/*
 * Copies a storage-item external-copy job's per-client results to the clipboard as tab-separated
 * text. ViewResults fetches and deserializes the results, writes one block per client, each with a
 * header row and one row per file, then updates the status bar. The class holds no state and
 * defines no post-activity name.
 */
namespace PelneRex.Resonance.ClientFramework.Execution
{
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Services;
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Resonance.Process.ClientJobs;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;
    using System;
    using System.Text;
    using System.Windows;

    /// <summary>
    /// View-model that is used by client-side execution of instances of <see cref="StorageItemExternalCopyJobDefinition"/>.
    /// </summary>
    public class StorageItemExternalCopyJobViewModel : ClientJobViewModelBase
    {
        /// <summary>
        /// Initializes a new instance of the  <see cref="StorageItemExternalCopyJobViewModel"/> class.
        /// </summary>
        /// <param name="jobSummary">The job summary from the server for this job.</param>
        public StorageItemExternalCopyJobViewModel(PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary) : 
            base
            (
                jobSummary, 
                false, 
                false, 
                true, 
                false, 
                true
            )
        {
            // The view action copies to the clipboard, and this label and icon say so.
            this.ViewResultsDescription = PelneRex.Client.Globalization.Shared.CopyResultsToClipboard;
            this.ViewResultsIcon = "/PelneRex.Client;component/images/copy_64.png";
        }

        #region Virtual methods
        /// <summary>
        /// Views the results of the execution.
        /// </summary>
        /// <param name="currentSession">The session to use.</param>
        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                // The wait cursor covers the server fetch and the text building; the finally block
                // always restores it.
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                var xml = ClientJobService.GetClientJobResults(this.JobSummary.JobID, 1, false);
                if (xml != null)
                {
                    var results = PelneRex.Shared.Serialization.Deserializor.Deserialize(xml);
                    if (results is StorageItemExternalCopyJobResults jobResults)
                    {
                        // Null or empty Results copies nothing and raises no error or status
                        // message.
                        if (jobResults.Results != null && jobResults.Results.Count > 0)
                        {
                            StringBuilder resultList = new StringBuilder(128);
                            foreach (ClientFileImportResults clientFileImportResults in jobResults.Results)
                            {
                                // Each client block has a name line, a blank line, a header, one
                                // row per file and a trailing blank line. One client with two
                                // files gives 6 lines.
                                resultList.AppendFormat("Client: {0}", clientFileImportResults.Name)
                                          .AppendLine();
                                resultList.AppendLine(string.Empty);
                                resultList.AppendLine("Copied\tFile ID\tFile Name\tFile Type\tMessage");
                                foreach (var result in clientFileImportResults.FileImportResults)
                                {
                                    // The five tab-separated fields follow the header order:
                                    // Copied, File ID, File Name, File Type, Message.
                                    resultList.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}", result.Copied, result.FileID, result.FileName, result.FileType, result.Message).AppendLine();
                                }
                                resultList.AppendLine(string.Empty);
                            }
                            // The clipboard is replaced only after every client block has been
                            // built.
                            System.Windows.Clipboard.SetText(resultList.ToString());
                            UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ResultsCopiedToClipboard);
                        }
                    }
                    else
                    {
                        // The job ID goes into the exception so the wrong-type case can be traced
                        // to its job.
                        throw ExecutionPelneRexException.ResultsRetrievedWereNotRightType(this.JobSummary.JobID);
                    }                        
                }
                else
                {
                    throw ExecutionPelneRexException.NoResultsCouldBeFoundForJob(this.JobSummary.JobID);
                }
            }
            catch (UserException)
            {
                // User exceptions pass through unwrapped; everything else is wrapped below.
                throw;
            }
            catch (Exception ex)
            {
                // Wraps unexpected errors, such as a clipboard failure, as FailedToViewResults.
                throw PelneRex.Client.Exceptions.ExecutionUserException.FailedToViewResults(ex);
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }
        #endregion
    }
}
