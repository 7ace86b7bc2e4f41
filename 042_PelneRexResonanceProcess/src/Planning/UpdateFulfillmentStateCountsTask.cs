/*
 * Runs a task that refreshes fulfillment states and web analytics metrics for active channel
 * executions in the operation database. It first loads the adaptors, channels and state flows. It
 * then updates states for each flow from the executions of the channels that use that flow. Next,
 * it updates metrics for every active execution of each channel wired to each adaptor. All changes
 * go through one data context and are submitted together after both passes.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Plugins.Configuration;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Tasks;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Resonance.Process.Planning
{
    public class UpdateFulfillmentStateCountsTask : TaskProcessorDataWarehouseBase
    {
        /// <summary>
        /// clientID and task are not read here; only the operation database connection and the
        /// database objects are used.
        /// </summary>
        public override void PerformTask(Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, ConnectionStrings connectionStrings,  DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                var operationDatabase = connectionStrings.OperationDatabase;
                // One context serves both passes and the final submit, so tracked changes
                // accumulate until SubmitChanges.
                var sessionOperationContext = new InteractionWorkflowDataContext(operationDatabase);

                var webAnalyticsAdaptors = CollectionPersistence.GetObjectCollection<WebAnalyticsAdaptors>(operationDatabase);
                var channels = CollectionPersistence.GetObjectCollection<Interactions.Channels.Channels>(operationDatabase);

                var fulfillmentStateFlows = CollectionPersistence.GetObjectCollection<FulfillmentStateFlows>(operationDatabase);

                foreach (var sFlow in fulfillmentStateFlows)
                {
                    var channelExecutions = new List<ChannelExecution>();
                    // A channel belongs to a flow when its CustomStates ID matches. Channels
                    // without custom states are never included.
                    foreach (var channel in channels.Where(chnl => chnl.CustomStates != null && chnl.CustomStates.ID == sFlow.ID))
                    {
                        // Only active executions of the matching channel are queried, with their
                        // results loaded eagerly.
                        channelExecutions.AddRange
                            (sessionOperationContext.ChannelExecutions
                                .Include(c => c.ChannelExecutionResults)
                                .Where(chEX => chEX.IsActive && chEX.ChannelID == channel.ID).ToList());
                    }
                    // A failure for one flow is logged, and the loop moves on to the next flow.
                    try
                    {
                        PlanFulfillmentHelper.UpdateFulfillmentStates(sessionOperationContext, databaseObjects, channelExecutions, sFlow, connectionStrings.OperationDatabase);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log($"Error updating fulfillment state", TraceEventType.Information, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }

                foreach (var adaptor in webAnalyticsAdaptors)
                {
                    foreach(var channel in channels)
                    {
                        // A channel is processed for an adaptor when any of its WebAdaptors has
                        // the adaptor's ID. A channel listed under two adaptors is processed once
                        // for each.
                        if (channel.WebAdaptors.Where(wA => wA.ID == adaptor.ID).Any())
                        {
                            // The query runs as it is enumerated. Each execution is handled in
                            // turn, and a failure on one is logged without stopping the rest.
                            foreach (var channelExecution in sessionOperationContext.ChannelExecutions
                                .Include(c => c.ChannelExecutionResults)
                                .Where(chEx => chEx.IsActive && chEx.ChannelID == channel.ID))
                            {
                                try
                                {
                                    PlanFulfillmentHelper.UpdateWebAnalyticsMetrics(sessionOperationContext, channelExecution, adaptor);
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.Log($"Error updating fulfillment state", TraceEventType.Information, "Business Error");
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                            }

                        }
                    }
                }
                // Changes from both passes are saved in one call, only after every flow and
                // adaptor has been handled.
                WorkflowHelper.SubmitChanges(sessionOperationContext.Context);
            }
            catch (Exception ex)
            {
                // Failures in loading the collections or submitting changes land here. They are
                // logged and not rethrown, so the caller sees no failure.
                LoggerHelper.Log($"Error occured while iterating through channel execution fulfillment state updates", TraceEventType.Information, "Business Error");
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

    }
}
