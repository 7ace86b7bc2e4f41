/*
 * Runs an offline configuration operation against one channel as a client job. Execute opens an
 * operations database context, loads the channel collection and looks up the channel by ChannelId.
 * It passes OperationType and Arguments to the channel's PerformOfflineChannelConfiguration and
 * stores what comes back in ResultBody. If an exception is thrown, it is logged, its message is
 * put in ErrorMessage, and the results object is still returned.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class OfflineChannelConfigurationJob : ClientJobBase
    {
        public Guid ChannelId
        {
            get;
            set;
        }

        public string OperationType
        {
            get;
            set;
        }

        public string Arguments
        {
            get;
            set;
        }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            OfflineChannelConfigurationResults results = new OfflineChannelConfigurationResults();

            try
            {
                using (ClientOpsContext dbContext = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase, false, false))
                {
                    var obs = CollectionPersistence.GetObjectCollection<Channels>(dbContext, false);
                    var channel = obs?.GetObject(ChannelId);
                    // If the collection or the channel is not found, the null-conditional calls
                    // leave ResultBody null and set no ErrorMessage.
                    results.ResultBody = channel?.PerformOfflineChannelConfiguration(OperationType, Arguments);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Exception Policy");
                results.ErrorMessage = e.Message;
            }

            return results;
        }
    }
}
