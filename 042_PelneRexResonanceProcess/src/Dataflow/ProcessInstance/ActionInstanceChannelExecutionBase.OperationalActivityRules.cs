/*
 * Filters operational trigger messages through a realtime decision rule before the channel
 * execution handles them. When the channel execution has both a rule and a client, every message
 * becomes a visitor in one batched request. Each visitor's attributes come from its send
 * definition's preview parameters for this channel execution. The results pick which messages are
 * dropped from the returned list and, where they have a queue entry, removed from the queue.
 * Without a rule or client the messages pass through unchanged, and any exception is logged and
 * rethrown.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
    {
        /// <summary>
        /// As we are processing the trigger messages,
        /// we will check if there is a realtime rule on this channel execution.
        /// 
        /// If there is, we will send the relevant trigger messages to the realtime service to
        /// execute the decision engine.
        /// </summary>
        private List<OperationalTriggerMessage> OperationalActivity_AssessRules(
            OperationalTriggerMessages triggerMessages,
            ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                // Both the rule and the client are required; if either is null, no request is made
                // and the original Messages collection is returned as is.
                if (channelExecutionArgs.RealtimeRule != null && channelExecutionArgs.RealtimeClient != null)
                {
                    var request = new SerializedDecisionRequest
                    {
                        ChannelExecutionID = channelExecutionArgs.ChannelExecutionID,
                        DefaultIndex = 2,
                        Visitors = new List<SerializedDecisionRequestVisitor>()
                    };
                    // ToList makes a separate working list, so drops shrink only the returned list
                    // while triggerMessages.Messages stays whole for the lookups below.
                    var remainingMessages = triggerMessages.Messages.ToList();

                    // Add all visitors to the decision request.
                    foreach (var message in triggerMessages.Messages.ToList())
                    {
                        // The visitor Id is the record ID as a string, and results are matched
                        // back by comparing ContentID with this same string form.
                        var visitor = new SerializedDecisionRequestVisitor
                        {
                            Id = message.RecordID.ToString(),
                            Geolocation = message.Geolocation,
                            Identity = message.RealtimeIdentity,
                            Attributes = new List<VisitorAttribute>()
                        };
                        // Only the send definition keyed by this channel execution's ID supplies
                        // attributes; a message without one is still sent, with an empty attribute
                        // list.
                        if (message.SendDefinitions.ContainsKey(channelExecutionArgs.ChannelExecutionID))
                        {
                            var sendDefinition = message.SendDefinitions[channelExecutionArgs.ChannelExecutionID];
                            if (sendDefinition.PreviewParameters?.Parameters != null)
                            {
                                foreach (var param in sendDefinition.PreviewParameters.Parameters)
                                {
                                    // A null preview value gives an attribute with a null Value
                                    // instead of skipping the attribute.
                                    visitor.Attributes.Add(new VisitorAttribute
                                    {
                                        Name = param.AttributeName,
                                        Value = param.PreviewValue?.ToString()
                                    });
                                }
                            }
                        }
                        request.Visitors.Add(visitor);
                    }

                    // Send decision request to the realtime engine.
                    var results = channelExecutionArgs.RealtimeClient.RequestSerializedDecisionResult(
                        request,
                        channelExecutionArgs.RealtimeRule);

                    // Consume results that determined visitors should be dropped.
                    foreach (var result in results)
                    {
                        // Only results whose Result is "2" and that carry a non-blank ContentID
                        // drop a message; every other result leaves its message in place.
                        if (result.Result == "2"
                            && !string.IsNullOrWhiteSpace(result.ContentID))
                        {
                            // Takes the first message with that record ID, so if several share it,
                            // one result drops only one of them.
                            var message = triggerMessages.Messages
                                .FirstOrDefault(m => m.RecordID.ToString() == result.ContentID);
                            // A ContentID that matches no message is ignored.
                            if (message != null)
                            {
                                if (message.QueueMessage != null)
                                {
                                    // A dropped message that has a queue entry is also removed
                                    // from the queue, not only from the returned list.
                                    message.QueueMessage.RemoveMessage();
                                }
                                remainingMessages.Remove(message);
                            }
                        }
                    }

                    // For example, three messages with two matching drop results return a list of
                    // one message.
                    return remainingMessages;
                }
                return triggerMessages.Messages;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw rethrows the original exception with its stack trace after it has
                // been logged.
                throw;
            }
        }
    }
}
