/*
 * Shows the outcome of a channel validation job. ViewResults fetches the job's serialized results,
 * expects a ValidateDatabaseObjectsResults, and shows a dialog that either lists each reported
 * issue or says that none were found. Any exception raised along the way is caught by the single
 * handler and rethrown wrapped as a failure to view results, including the two thrown here for
 * missing or wrong-typed results.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Process.ClientJobs.Administration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    public class ValidateChannelsJobViewModel : ClientJobViewModelBase
    {
        public ValidateChannelsJobViewModel(global::PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary)
            : base(jobSummary, false, false, true, false, true)
        {
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                // The wait cursor covers the server round trip and deserialization. It is cleared
                // just before each dialog so the modal dialog does not show the busy cursor.
                Mouse.OverrideCursor = Cursors.Wait;
                var jobResults = ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (jobResults != null)
                {
                    ISerializor item = Deserializor.Deserialize(jobResults);
                    ValidateDatabaseObjectsResults validateDatabaseObjectsResults = item as ValidateDatabaseObjectsResults;
                    if (validateDatabaseObjectsResults != null)
                    {
                        // A null issue list is treated the same as an empty one: both give the
                        // no-issues message.
                        if (validateDatabaseObjectsResults.Issues != null && validateDatabaseObjectsResults.Issues.Count > 0)
                        {
                            Mouse.OverrideCursor = null;
                            RPDialog.Show(PelneRex.Client.Globalization.Shared.ChannelValidationResults, PelneRex.Client.Globalization.Shared.NotAllChannelsCouldBeValidatedDueToFollowingIssueSWithColon, validateDatabaseObjectsResults.Issues);
                        }
                        else
                        {
                            Mouse.OverrideCursor = null;
                            RPDialog.Show(PelneRex.Client.Globalization.Shared.ChannelValidationResults, PelneRex.Client.Globalization.Shared.NoIssuesWereEncounteredWhileValidatingChannels);
                        }
                    }
                    else
                    {
                        // Thrown when deserialization yields some other type; the catch below
                        // wraps it.
                        throw PelneRex.Client.Exceptions.ExecutionPelneRexException.ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID(JobSummary.JobID);
                    }
                }
                else
                {
                    throw PelneRex.Client.Exceptions.ExecutionPelneRexException.NoResultsCouldBeFoundForJob(JobSummary.JobID);
                }
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.ExecutionUserException.FailedToViewResults(ex);
            }
        }
    }
}
