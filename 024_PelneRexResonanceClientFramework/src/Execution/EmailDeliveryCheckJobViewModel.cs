/*
 * Shows the results of an email delivery check job by opening a modal EmailContentCheckerExplorer
 * for the template ID found in the job's result. A wait cursor stays up while the result is
 * fetched and deserialized, and it is cleared before the dialog opens.
 */
using PelneRex.Resonance.ClientFramework.Explorers;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    using Client = global::PelneRex.Client;
    public class EmailDeliveryCheckJobViewModel : ClientJobViewModelBase
    {
        public EmailDeliveryCheckJobViewModel(ClientJobSummary jobSummary) : base(jobSummary, false, false, true, false, true)
        {
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                // The wait cursor covers the server call and deserialization, which run on the UI
                // thread.
                Mouse.OverrideCursor = Cursors.Wait;

                var xml = Services.ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (xml != null)
                {
                    var result = Deserializor.Deserialize(xml);
                    if (result is EmailDeliveryCheckResults emailDeliveryCheckResults)
                    {
                        var w = new EmailContentCheckerExplorer(currentSession, emailDeliveryCheckResults.EmailTemplateID, JobSummary.JobID);
                        // Making the main window the owner ties the dialog to the application's
                        // main window.
                        w.Owner = Application.Current.MainWindow;
                        // The cursor is cleared before ShowDialog because that call blocks until
                        // the window closes, and the wait cursor would otherwise stay over the
                        // dialog.
                        Mouse.OverrideCursor = null;
                        w.ShowDialog();
                    }
                    else
                    {
                        throw Client.Exceptions.ExecutionPelneRexException.ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID(JobSummary.JobID);
                    }
                }
                else
                {
                    throw Client.Exceptions.ExecutionPelneRexException.NoResultsCouldBeFoundForJob(JobSummary.JobID);
                }
            }
            catch (Exception ex)
            {
                // Every exception, including the typed ones thrown just above, is wrapped in
                // FailedToViewResults, because this method has no separate pass-through for
                // UserException.
                throw Client.Exceptions.ExecutionUserException.FailedToViewResults(ex);
            }
            finally
            {
                // Clearing the cursor here also restores it on every failure path.
                Mouse.OverrideCursor = null;
            }
        }
    }
}
