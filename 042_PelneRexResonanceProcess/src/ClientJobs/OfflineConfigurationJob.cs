/*
 * Runs an offline configuration request against whichever channel or web analytics adaptor matches
 * the job's Id, and packages the outcome in an OfflineConfigurationResults. Channels are searched
 * first. The adaptor collection is consulted only when no channel with that Id supports offline
 * configuration. Any exception is logged, and its message is returned in the result instead of
 * propagating.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
namespace PelneRex.Resonance.Process.ClientJobs
{
    public class OfflineConfigurationJob : ClientJobBase
    {
        public Guid Id { get; set; }
        public string OperationType { get; set; }
        public string Arguments { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // The result is created before the try so that it is returned even when the lookup or
            // the configuration throws. If neither lookup finds a supporting object, both
            // ResultBody and ErrorMessage stay unset.
            var result = new OfflineConfigurationResults();
            try
            {
                using (var clientContext = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase, false, false))
                {
                    // The null-conditional operator turns a missing collection into a null c,
                    // which fails the pattern test and falls through to the adaptor search.
                    var c = CollectionPersistence.GetObjectCollection<Channels>(clientContext, false)?.GetObject(Id);
                    if (c is IPerformOfflineConfiguration poc && poc.IsOfflineConfigurationSupported)
                    {
                        // The operation database connection string is passed along so the target
                        // does its own work against it. OperationType and Arguments are forwarded
                        // unchanged.
                        result.ResultBody = poc.PerformOfflineConfiguration(connectionDetails.ConnectionStrings.OperationDatabase, OperationType, Arguments);   
                    }
                    else
                    {
                        var wa = CollectionPersistence.GetObjectCollection<WebAnalyticsAdaptors>(clientContext, false)?.GetObject(Id);
                        if (wa is IPerformOfflineConfiguration was && was.IsOfflineConfigurationSupported)
                        {
                            result.ResultBody = was.PerformOfflineConfiguration(connectionDetails.ConnectionStrings.OperationDatabase, OperationType, Arguments);
                        }
                    }
                }
            } 
            catch(Exception ex)
            {
                // The exception is logged under "Business Error" before its message is copied into
                // the result for the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                result.ErrorMessage = ex.Message;
            }
            return result;
        }
    }
}
