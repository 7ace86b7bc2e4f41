/*
 * Runs the channel validation: it collects database-object issues for the configured channels,
 * optionally refreshes channel tasks from the Channels collection in the operation database, and
 * returns the issues as a ValidateDatabaseObjectsResults.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class ValidateChannelsJob : ClientJobBase
    {
        public bool ValidateSystemTasks { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                // Issues are gathered before the optional task update, so the returned list
                // reflects the state before that update runs.
                var results = CampaignOutputHelper.ValidateChannelDatabaseObjects(connectionDetails.ConnectionStrings, connectionDetails.DatabaseObjects);

                // Ensure channel/system tasks are up to date
                if (ValidateSystemTasks)
                {
                    var controller = global::PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<Channels>(connectionDetails.ConnectionStrings.OperationDatabase, false);
                    ChannelTaskHelper.UpdateChannelTasks(connectionDetails.ConnectionStrings, controller);
                }

                return new ValidateDatabaseObjectsResults() { Issues = results };
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                // Any failure, including one from the task update, is logged and rethrown, so no
                // partial result is returned.
                throw;
            }
        }
    }
