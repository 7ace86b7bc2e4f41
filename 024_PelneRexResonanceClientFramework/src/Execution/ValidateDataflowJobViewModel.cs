/*
 * After a dataflow validation job, refreshes the session's table, key, join and resolution-level
 * collections, updates the dataflow template definitions from them, and broadcasts completion,
 * with any validation issues, to the main window's page host. InternalExecute collects the issues
 * on the calling thread and queues the refresh to the UI dispatcher. The refresh therefore runs
 * later, and its exceptions are reported there rather than to the caller. ViewResults separately
 * shows the issues, or a no-issues message, in a dialog about audience definition validation.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs.Administration;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    public class ValidateDataflowJobViewModel : ClientJobViewModelBase
    {
        public ValidateDataflowJobViewModel(global::PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary, bool schedulePostActivity)
            : base(jobSummary, true, schedulePostActivity, true, false, true)
        {
            PostActivityName = "Synchronization";
        }

        protected override void InternalExecute(ClientSession currentSession)
        {
            try
            {
                // Set before anything is fetched, so the job offers results even when no results
                // object or no issues come back.
                HasResults = true;
                // Starts empty rather than null, so the Any() check inside the queued delegate is
                // always safe.
                List<string> validationIssues = new List<string>();
                var jobResults = ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (jobResults != null)
                {
                    ISerializor item = Deserializor.Deserialize(jobResults);
                    ValidateDatabaseObjectsResults validateDatabaseObjectsResults = item as ValidateDatabaseObjectsResults;
                    if (validateDatabaseObjectsResults != null && validateDatabaseObjectsResults.Issues != null && validateDatabaseObjectsResults.Issues.Count > 0)
                    {
                        // Only a non-empty list replaces the empty default. The delegate captures
                        // this variable, so it sees the list chosen here.
                        validationIssues = validateDatabaseObjectsResults.Issues;
                    }
                }
                // BeginInvoke returns at once. The outer catch only sees failures from fetching
                // and deserializing, not from the queued refresh.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate
                {
                    try
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        // The four collections are reloaded before the template definitions are
                        // updated, so that update reads the refreshed session objects.
                        currentSession.RefreshObjectCollection(typeof(DatabaseTableCollection));
                        currentSession.RefreshObjectCollection(typeof(DatabaseKeys));
                        currentSession.RefreshObjectCollection(typeof(TableJoinList));
                        currentSession.RefreshObjectCollection(typeof(ResolutionLevels));
                        DataflowTemplateDefinitions dataflowTemplateDefinitions = (DataflowTemplateDefinitions)currentSession.SessionObjects.GetSerializationCollection(typeof(DataflowTemplateDefinitions));
                        if (dataflowTemplateDefinitions != null)
                        {
                            dataflowTemplateDefinitions.UpdateFromSessionObjects(currentSession.SessionObjects);
                        }
                        // The broadcast happens only when the main window acts as a page host.
                        // Otherwise the refresh still runs, but nothing is notified.
                        if (Application.Current.MainWindow is IClientPageHost clientPageHost)
                        {
                            // Listeners always get "validateDataflowComplete" set to true. They
                            // get "validateDataflowIssues" only when at least one issue was found,
                            // so a missing key means no issues.
                            Dictionary<string, object> dictionary = new Dictionary<string, object>
                            {
                                { "validateDataflowComplete", true }
                            };
                            if (validationIssues.Any())
                            {
                                dictionary.Add("validateDataflowIssues", validationIssues);
                            }
                            clientPageHost.BroadcastParameters(dictionary);
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions in the queued work are handled here on the UI thread, since
                        // no caller is waiting for them.
                        AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
                    }
                    finally
                    {
                        // Clears the wait cursor whether the refresh succeeded or failed.
                        Mouse.OverrideCursor = null;
                    }
                });
            }
            catch (Exception e)
            {
                // Logged, then rethrown unchanged, so the caller still sees the original
                // exception.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var jobResults = ClientJobService.GetClientJobResults(JobSummary.JobID);
                if (jobResults != null)
                {
                    ISerializor item = Deserializor.Deserialize(jobResults);
                    ValidateDatabaseObjectsResults validateDatabaseObjectsResults = item as ValidateDatabaseObjectsResults;
                    if (validateDatabaseObjectsResults != null)
                    {
                        if (validateDatabaseObjectsResults.Issues != null && validateDatabaseObjectsResults.Issues.Count > 0)
                        {
                            Mouse.OverrideCursor = null;
                            RPDialog.Show(PelneRex.Client.Globalization.Shared.AudienceDefinitionValidationResults, PelneRex.Client.Globalization.Shared.NotAllAudienceDefinitionsCouldBeValidatedDueToFollowingIssueSWithColon, validateDatabaseObjectsResults.Issues);
                        }
                        else
                        {
                            Mouse.OverrideCursor = null;
                            RPDialog.Show(PelneRex.Client.Globalization.Shared.AudienceDefinitionValidationResults, PelneRex.Client.Globalization.Shared.NoIssuesWereEncounteredWhileValidatingAudienceDefinitions);
                        }
                    }
                    else
                    {
                        // Every exception in this method ends up wrapped as a failure to view
                        // results, including this one and the missing-results one below.
                        throw PelneRex.Client.Exceptions.ExecutionPelneRexException.ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID(JobSummary.JobID);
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
