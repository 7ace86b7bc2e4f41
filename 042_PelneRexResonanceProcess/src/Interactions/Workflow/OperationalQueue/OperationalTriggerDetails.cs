/*
 * Carries the data for one operational queue trigger: per-client session state, trigger settings,
 * and a batch of queued messages with per-channel-execution send definitions. ClientDetails
 * resolves document definitions from the session's serialization collections.
 * OperationalTriggerMessages manages queue locks for its messages: it can refresh them, abandon
 * them on failure, or remove them once processed. Each synchronous method blocks on its async
 * counterpart. It also reads each message's SendDefinitions dictionary, keyed by channel execution
 * ID, to collect send definitions, send arguments and distinct attributes for one channel
 * execution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Resonance.Web.Shared.RealtimeService;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    /// <summary>
    /// Holds state kept for one client ID: connection details, session objects, realtime
    /// configuration and client, output writer, and scheduled session updates.
    /// </summary>
    public class ClientDetails
    {
        public Guid ClientID { get; set; }
        public DatabaseConnectionDetails ConnectionDetails { get; set; }
        public SessionObjects Session { get; set; }
        public DateTime WorkfingFolderUpdate { get; set; }
        public APIServiceDetails RealtimeConfig { get; set; }
        public RealtimeServiceClient RealtimeClient { get; set; }
        public FileOutputWriter OutputWriter { get; set; }
        /// <summary>
        /// Starts empty rather than null, so callers can add schedule entries without creating the
        /// list first.
        /// </summary>
        public List<SessionUpdates> UpdateSchedules { get; set; } = new List<SessionUpdates>();
        /// <summary>
        /// Keyed by Guid and starts empty, so lookups and adds need no null check.
        /// </summary>
        public Dictionary<Guid, DatabaseAdapterObjects> AuxDatabaseObjects { get; set; } = new Dictionary<Guid, DatabaseAdapterObjects>();

        /// <summary>
        /// Looks in DocumentDatabaseDefinitions first, then in DocumentOfferHistoryDefinitions, and
        /// returns null only when both miss. Session must be set; a null Session throws before any
        /// lookup.
        /// </summary>
        public IDocumentDefinition GetDocumentDefinition(Guid id)
        {
            var allDefs = (DocumentDatabaseDefinitions)Session.GetSerializationCollection(typeof(DocumentDatabaseDefinitions));
            // If the session has no DocumentDatabaseDefinitions collection, allDefs is null,
            // result stays null and the history lookup runs.
            var result = allDefs?.GetObject(id);
            if (result == null)
            {
                // Try to find the crossplatform def object and use that.
                var historyDefinition = ((DocumentOfferHistoryDefinitions)Session.GetSerializationCollection(typeof(DocumentOfferHistoryDefinitions)))?.GetObject(id);
                if (historyDefinition == null)
                {
                    return null;
                }
                else
                {
                    // When the history definition names an inner definition whose ID exists in
                    // allDefs, that property is reassigned to the object from allDefs before
                    // returning.
                    if (historyDefinition.DocumentDefinition != null)
                    {
                        var doc = allDefs?.GetObject(historyDefinition.DocumentDefinition.ID);
                        if (doc != null)
                        {
                            historyDefinition.DocumentDefinition = doc;
                        }
                    }
                    // Returned even when its inner DocumentDefinition is null or absent from
                    // allDefs, in which case the inner value is left as it was.
                    return historyDefinition;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// One scheduled update entry: a collection type, when the update is due, and an optional
    /// collection timestamp.
    /// </summary>
    public class SessionUpdates
    {
        public DateTime UpdateSchedule { get; set; }
        public Type CollectionType { get; set; }
        /// <summary>
        /// Nullable, so an entry can exist with no collection date set.
        /// </summary>
        public DateTime? CollectionDate { get; set; }
    }

    /// <summary>
    /// A flat record of the IDs, names, settings and load dates that identify one trigger for an
    /// activity, channel and optional offer, template and realtime rule.
    /// </summary>
    public class OperationalTriggerDetails
    {
        public int ID { get; set; }
        public Guid TriggerKey { get; set; }
        public string TriggerAlias { get; set; }
        public Guid ClientID { get; set; }
        public Guid ChannelID { get; set; }
        public Guid? DataflowDefinitionID { get; set; }
        public Guid? OfferID { get; set; }
        public Guid? OfferTemplateID { get; set; }
        public Guid? RealtimeRuleID { get; set; }
        public Guid ActivityID { get; set; }
        public string ActivityName { get; set; }
        public IOfferTemplate OfferTemplate { get; set; }
        public JObject RealtimeRule { get; set; }
        public Guid InteractionID { get; set; }
        public string InteractionName { get; set; }
        public Guid WorkflowAssociationID { get; set; }
        public Guid TriggerID { get; set; }
        public int WorkflowAssociationInstanceID { get; set; }
        public int DataflowID { get; set; }
        public int OutputID { get; set; }
        public int ChannelExecutionID { get; set; }
        /// <summary>
        /// These three are nullable, so a trigger can exist without an offer execution or template
        /// instance.
        /// </summary>
        public int? OfferExecutionID { get; set; }
        public int? OfferTemplateInstanceID { get; set; }
        public bool IsSandbox { get; set; }
        public DateTime LastLoadDate { get; set; }
        public DateTime LastIncrementalLoadDate { get; set; }
        public string SenderAddressOverride { get; set; }
        public MetaItems ActivityMetadata { get; set; }
        public DatabaseDecisionCachedAttributes CAL { get; set; }
        public DatabaseAdapterObjects CALDBObjects { get; set; }
        /// <summary>
        /// Works together with CAL, CALDBObjects and SelectedCAL.
        /// </summary>
        public bool UseCachedAttributeList { get; set; }
        public Guid? SelectedCAL { get; set; }
    }

    /// <summary>
    /// Groups the messages read for one trigger with the context needed to process them, including
    /// the channel executions they are sent through.
    /// </summary>
    public class OperationalTriggerMessages
    {
        public Guid TriggerKey { get; set; }
        public string TriggerAlias { get; set; }
        public Guid ClientID { get; set; }
        public DatabaseConnectionDetails ConnectionDetails { get; set; }
        public IAudienceDefinition DataflowDefinition { get; set; }
        public int WorkflowAssociationInstanceID { get; set; }
        public Guid InteractionID { get; set; }
        public string InteractionName { get; set; }
        public Guid WorkflowAssociationID { get; set; }
        public int DataflowID { get; set; }
        public int OutputID { get; set; }
        public bool IsSandbox { get; set; }
        public List<ListenerChannelExecution> ChannelExecutions { get; set; } = new List<ListenerChannelExecution>();
        public APIServiceDetails RealtimeConfig { get; set; }
        public DatabaseDecisionCachedAttributes CAL { get; set; }
        public DatabaseAdapterObjects CALDBObjects { get; set; }
        public List<OperationalTriggerMessage> Messages { get; set; } = new List<OperationalTriggerMessage>();

        /// <summary>
        /// Makes a shallow copy. The two lists are new lists holding the same element objects, so
        /// adding or removing items in the clone leaves the original unchanged, but changing a
        /// shared message is seen by both. Lists that are null stay null.
        /// </summary>
        public OperationalTriggerMessages Clone()
        {
            return new OperationalTriggerMessages
            {
                CAL = CAL,
                CALDBObjects = CALDBObjects,
                WorkflowAssociationID = WorkflowAssociationID,
                WorkflowAssociationInstanceID = WorkflowAssociationInstanceID,
                ChannelExecutions = ChannelExecutions == null ? null : new List<ListenerChannelExecution>(ChannelExecutions),
                ClientID = ClientID,
                ConnectionDetails = ConnectionDetails,
                DataflowDefinition = DataflowDefinition,
                DataflowID = DataflowID,
                InteractionID = InteractionID,
                InteractionName = InteractionName,
                IsSandbox = IsSandbox,
                Messages = Messages == null ? null : new List<OperationalTriggerMessage>(Messages),
                OutputID = OutputID,
                RealtimeConfig = RealtimeConfig,
                TriggerKey = TriggerKey,
                TriggerAlias = TriggerAlias
            };
        }

        /// <summary>
        /// Force a refresh of the message lock on each contained message.
        /// </summary>
        /// <returns>True if all message locks were able to be extended for longer.</returns>
        public bool RefreshMessageLocks()
        {
            // Blocks the calling thread until the async refresh finishes and returns its result.
            return RefreshMessageLocksAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Force a refresh of the message lock on each contained message.
        /// </summary>
        /// <returns>True if all message locks were able to be extended for longer.</returns>
        public async Task<bool> RefreshMessageLocksAsync()
        {
            // Starts true; a single failed refresh, or any error in the loop, turns it false.
            var allLocksHeld = true;
            try
            {
                // A null Messages list throws here, is caught by the outer handler, and the method
                // returns false.
                foreach (var message in Messages)
                {
                    // A message with no QueueMessage is skipped and does not make the result
                    // false.
                    if (message.QueueMessage != null)
                    {
                        try
                        {
                            await message.QueueMessage.RefreshLockAsync().ConfigureAwait(false);
                        }
                        catch (Exception ex)
                        {
                            ex.HandleException();
                            // The loop goes on after a failure, so every message still gets a
                            // refresh attempt before the locks are abandoned.
                            allLocksHeld = false;
                        }
                    }
                }
                // Example: with three messages where only the second refresh throws, all three
                // locks are abandoned, including the two that were refreshed, and the method
                // returns false.
                if (!allLocksHeld)
                {
                    // Relinquish locks on the messages within the trigger since we can't guarantee
                    // that other instances aren't trying to process those messages.
                    await AbandonAllLocksAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // Catches errors outside a single refresh, such as a null Messages list or a
                // failure in AbandonAllLocksAsync, and reports them as false instead of throwing.
                ex.HandleException();
                allLocksHeld = false;
            }
            return allLocksHeld;
        }

        /// <summary>
        /// Fatal failure occurred so release the locks on the messages. This is used instead of
        /// RemoveAllMessages when you are unable to distinguish which messages processed successfully
        /// and which failed during the process.
        /// </summary>
        public void AbandonAllLocks()
        {
            // Blocks until every abandon attempt has run.
            AbandonAllLocksAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Fatal failure occurred so release the locks on the messages. This is used instead of
        /// RemoveAllMessages when you are unable to distinguish which messages processed successfully
        /// and which failed during the process.
        /// </summary>
        public async Task AbandonAllLocksAsync()
        {
            // Best effort: each failure is passed to HandleException and not rethrown, so one
            // failed abandon does not stop the later ones.
            try
            {
                foreach (var message in Messages)
                {
                    try
                    {
                        // Messages with no QueueMessage have no lock to release.
                        if (message.QueueMessage != null)
                        {
                            await message.QueueMessage.AbandonLockAsync().ConfigureAwait(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.HandleException();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
        }

        /// <summary>
        /// Remove all messages from the queue.
        /// </summary>
        public RemoveAllMessagesResult RemoveAllMessages()
        {
            // Blocks until the async removal finishes and returns its result.
            return RemoveAllMessagesAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Remove all messages from the queue.
        /// </summary>
        public async Task<RemoveAllMessagesResult> RemoveAllMessagesAsync()
        {
            try
            {
                // AnyPasses becomes true once any single message succeeds. Failures collects each
                // message whose removal threw, so a caller can tell a partial success from a total
                // one.
                var results = new RemoveAllMessagesResult
                {
                    AnyPasses = false,
                    Failures = new List<OperationalTriggerMessage>()
                };
                foreach (var item in Messages)
                {
                    try
                    {
                        if (item.QueueMessage != null)
                        {
                            await item.QueueMessage.RemoveMessageAsync().ConfigureAwait(false);
                        }
                        // A message with a null QueueMessage also counts as a pass, because
                        // nothing threw for it.
                        results.AnyPasses = true;
                    }
                    catch (Exception ex)
                    {
                        ex.HandleException();
                        // The loop continues, so one failed removal does not stop the rest.
                        results.Failures.Add(item);
                    }
                }
                return results;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                // Unlike per-message errors, an error outside the loop, such as a null Messages
                // list, is rethrown after it is handled.
                throw;
            }
        }

        /// <summary>
        /// Returns each parameter's Attribute for the given channel execution, deduplicated by
        /// DatabaseColumnName compared in lower case. The first occurrence wins, in message order
        /// and then parameter order. For example, columns "Email", "email" and "Phone" give two
        /// attributes, "Email" and "Phone".
        /// </summary>
        public List<IAttribute> GetDistinctAttributes(int channelExecutionID)
        {
            try
            {
                var results = new List<IAttribute>();
                foreach (var message in Messages)
                {
                    // Messages with no send definition for this channel execution add nothing.
                    if (message.SendDefinitions.ContainsKey(channelExecutionID))
                    {
                        var sendDefinition = message.SendDefinitions[channelExecutionID];
                        // A definition with no preview parameters, or no parameter list, adds
                        // nothing.
                        if (sendDefinition.PreviewParameters != null
                         && sendDefinition.PreviewParameters.Parameters != null)
                        {
                            foreach (var pp in sendDefinition.PreviewParameters.Parameters)
                            {
                                // A parameter with a null Attribute is skipped;
                                // with a non-empty results list, a null dPP.DatabaseColumnName
                                // throws.
                                if (pp.Attribute != null && !results.Where(dPP => (pp.Attribute != null && pp.Attribute.DatabaseColumnName.ToLower() == dPP.DatabaseColumnName.ToLower())).Any())
                                {
                                    results.Add(pp.Attribute);
                                }
                            }
                        }
                    }
                }
                return results;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                // The error is rethrown after handling, so callers see the failure.
                throw;
            }
        }

        /// <summary>
        /// Returns one send definition for each message that has the given key, in message order;
        /// messages without the key are left out.
        /// </summary>
        public List<TestSendDefinition> GetSendDefinitionsForChannelExecutionID(int channelExecutionID)
        {
            var results = new List<TestSendDefinition>();
            foreach (var message in Messages)
            {
                if (message.SendDefinitions.ContainsKey(channelExecutionID))
                {
                    results.Add(message.SendDefinitions[channelExecutionID]);
                }
            }
            return results;
        }

        /// <summary>
        /// Builds one SendArguments for each message that has a definition for the channel
        /// execution, with preview parameters and at least one send address; a definition missing
        /// either is left out.
        /// </summary>
        public List<SendArguments> GetSendArgumentsForChannelExecutionID(int channelExecutionID)
        {
            var results = new List<SendArguments>();
            foreach (var message in Messages)
            {
                if (message.SendDefinitions.ContainsKey(channelExecutionID))
                {
                    var sendDefinition = message.SendDefinitions[channelExecutionID];
                    if (sendDefinition.PreviewParameters != null
                     && sendDefinition.PreviewParameters.Parameters != null
                     && sendDefinition.SendAddresses != null
                     && sendDefinition.SendAddresses.Any())
                    {
                        // The address and parameter lists are assigned by reference from the send
                        // definition, not copied.
                        results.Add(new SendArguments
                        {
                            RecordID = message.RecordID,
                            SendAddresses = sendDefinition.SendAddresses,
                            PreviewParameters = sendDefinition.PreviewParameters.Parameters
                        });
                    }
                }
            }
            return results;
        }
    }

    /// <summary>
    /// The record ID, target addresses and preview parameters needed to send to one record.
    /// </summary>
    public class SendArguments
    {
        public long RecordID { get; set; }
        public List<string> SendAddresses { get; set; } = new List<string>();
        public List<PreviewParameter> PreviewParameters { get; set; } = new List<PreviewParameter>();
    }

    /// <summary>
    /// One queued record. QueueMessage may be null, and the lock and removal methods skip it when
    /// it is.
    /// </summary>
    public class OperationalTriggerMessage
    {
        public long RecordID { get; set; }
        public QueueMessage QueueMessage { get; set; }
        public IdentityLookup RealtimeIdentity { get; set; }
        public GeolocationCoords Geolocation { get; set; }
        public List<List<AttributeParameter>> RepeaterAttributes { get; set; } = new List<List<AttributeParameter>>();
        public MessageCompletor MessageCompletorHelper { get; set; }
        /// <summary>
        /// Keyed by channel execution ID; the lookup methods above read it by that key.
        /// </summary>
        public Dictionary<int, TestSendDefinition> SendDefinitions { get; set; } = new Dictionary<int, TestSendDefinition>();
    }

    /// <summary>
    /// Describes one channel execution a trigger's messages are sent through, with its channel,
    /// optional template and offer IDs, realtime rule and client, and output writer.
    /// </summary>
    public class ListenerChannelExecution
    {
        public int TriggerInfoID { get; set; }
        public Guid ChannelActivityID { get; set; }
        public string ChannelActivityName { get; set; }
        public IChannelDataflow Channel { get; set; }
        public IOfferTemplate Template { get; set; }
        public int ChannelExecutionID { get; set; }
        public int? OfferExecutionID { get; set; }
        public int? OfferTemplateInstanceID { get; set; }
        public long ThreadID { get; set; }
        public bool IsResolutionWriter { get; set; }
        public JObject RealtimeRule { get; set; }
        public RealtimeServiceClient RealtimeClient { get; set; }
        public FileOutputWriter OutputWriter { get; set; }
    }
}
