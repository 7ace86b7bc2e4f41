/*
 * Presents the outcome of a content link test as a dialog listing each link found. ViewResults
 * fetches the job's results under a wait cursor and requires them to be link test results. It
 * formats one line per link and shows the lines inside a localized message.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared.Serialization;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// View model of an e-mail link test job: its results list the links found in the content.
    /// </summary>
    public class TestContentLinksJobViewModel : ClientJobViewModelBase
    {
        public TestContentLinksJobViewModel(ClientJobSummary jobSummary)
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

                if (Deserializor.Deserialize(xml) is not TestContentLinksResults results)
                {
                    throw ExecutionPelneRexException.ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID(JobSummary.JobID);
                }

                // A null link list shows as no lines. Each line is "alias: address" when an alias
                // exists, otherwise the address alone; for example, alias "Footer" and address "X"
                // give "Footer: X".
                var lines = (results.Links ?? new System.Collections.Generic.List<PelneRex.Resonance.Process.Interactions.Offers.EmbeddedLink>())
                    .Select(link => string.IsNullOrEmpty(link.Alias) ? link.Address : link.Alias + ": " + link.Address)
                    .ToList();

                Mouse.OverrideCursor = null;
                // The joined lines get a line break before and after, so the list sits on its own
                // lines where it is inserted into the format string's first placeholder.
                RPDialog.Show(
                    PelneRex.Client.Globalization.Shared.LinkTestResults,
                    string.Format(PelneRex.Client.Globalization.Shared.LinkTestHasCompletedWithFollowingResults0noteThatTheseLinksHaveBeenTestedFromClientMachineRunningPelnerexInteractionWithFormat,
                                  Environment.NewLine + string.Join(Environment.NewLine, lines) + Environment.NewLine),
                    MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                // Any failure, including missing or wrong-type results, is wrapped as a failure to
                // view results; the finally block restores the cursor either way.
                throw ExecutionUserException.FailedToViewResults(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
