/*
 * Shows the result of a finished database connectivity test in a dialog. ViewResults keeps a wait
 * cursor up while it fetches the job's results, and requires them to be connectivity test results.
 * On success it displays "OK" with an information icon; otherwise it shows the server's error
 * message with an error icon.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// View model of a database connectivity test job: its results say whether the connection succeeded, and
    /// the error when it did not.
    /// </summary>
    public class ConnectivityTestJobViewModel : ClientJobViewModelBase
    {
        public ConnectivityTestJobViewModel(ClientJobSummary jobSummary)
            : base(jobSummary, false, false, true, false, true)
        {
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var xml = ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (xml == null)
                {
                    throw ExecutionPelneRexException.NoResultsCouldBeFoundForJob(JobSummary.JobID);
                }

                if (Deserializor.Deserialize(xml) is not DatabaseTestJobResult result)
                {
                    throw ExecutionPelneRexException.ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID(JobSummary.JobID);
                }

                // The wait cursor is dropped before the modal dialog opens, so it is not shown
                // while the user reads the result; the finally block clears it again on error
                // paths.
                Mouse.OverrideCursor = null;
                RPDialog.Show(
                    PelneRex.Client.Globalization.Shared.ConnectivityTestResults,
                    result.ConnectionSuccess ? PelneRex.Client.Globalization.Shared.ConnectivityTest + ": OK" : PelneRex.Client.Globalization.Shared.ConnectivityTestWithColon + " " + result.ErrorMessage,
                    MessageBoxButton.OK, false, null, result.ConnectionSuccess ? MessageBoxImage.Information : MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                // Every failure, including missing or wrong-type results, reaches the caller
                // wrapped as a failure to view results.
                throw ExecutionUserException.FailedToViewResults(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
