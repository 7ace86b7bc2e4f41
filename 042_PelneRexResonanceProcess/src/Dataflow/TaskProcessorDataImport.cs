/*
 * Runs a channel synchronisation task: reads the task's XML details, finds the channel named by
 * the cID attribute, and lets the channel validate that XML. It then moves data from staging to
 * live for that channel. If the channel has active, due executions that own a results table, or is
 * a dataflow channel that supports data transfer synchronisation, the channel's command requests
 * are routed to the base processor. A start audit item is written, SynchroniseData runs on a
 * workflow data context, an end audit item follows, and the context changes are submitted. The
 * same XML root is passed to validation and synchronisation and is written back to TaskDetails
 * afterwards, so whatever they put into it is stored with the task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using Task = PelneRex.Shared.DataModels.Cluster.Task;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Tasks;
using System.Xml.Linq;
using PelneRex.Shared.Commands;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class TaskProcessorDataImport : TaskProcessorDataWarehouseBase
    {
        public override void PerformTask(Guid? clientID, Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                string clientDb = connectionStrings.OperationDatabase;

                XElement? taskElement = PelneRex.Shared.DataModels.ContextHelper.ConvertStringtoXML(task.TaskDetails);
                // Tasks whose details are not XML, or that carry no cID attribute, finish without
                // doing anything and without an error.
                if (taskElement != null && taskElement.Attribute("cID") != null)
                {
                    // gets the channel;
                    XElement root = taskElement;
                    // A cID value that is not a valid GUID makes this constructor throw; the outer
                    // catch logs it and rethrows.
                    Guid channelID = new Guid(root.Attribute("cID")!.Value);
                    IChannel? channel = CollectionPersistence.GetObjectCollection<Channels>(clientDb, false).GetObject(channelID);
                    // A channel that is not found or is disabled is skipped silently, and the task
                    // still completes.
                    if (channel != null && !channel.IsDisabled)
                    {
                        try
                        {
                            // Validation errors are only logged, so synchronisation still goes
                            // ahead. On success the channel was handed taskElement, which is the
                            // same object as root, so any change it made is serialised back into
                            // the task.
                            if (channel.ValidateChannelOnSynchTask(taskElement, connectionStrings, databaseObjects))
                            {
                                task.TaskDetails = root.ToString(global::System.Xml.Linq.SaveOptions.None);
                            }
                        }
                        catch (Exception ex)
                        {
                            // for now, ignore all errors;
                            LoggerHelper.HandleException(ex, "Business Error");
                        }

                        // The context works on the operation database. Its changes persist only
                        // through SubmitChanges below and are dropped if synchronisation throws
                        // first. The query keeps active executions of this channel that have a
                        // non-empty results table and an execution date no later than the current
                        // UTC time.
                        using (InteractionWorkflowDataContext interactionWorkdbflow = new InteractionWorkflowDataContext(clientDb, false))
                        {
                            // finds all channel executions for this channel;
                            List<ChannelExecution> channelExecutions = interactionWorkdbflow.ChannelExecutions.Where(
                                chEx => chEx.IsActive &&
                                chEx.ChannelID == channelID &&
                                chEx.ResultsTableName != "" &&
                                chEx.ExecutionDate <= DateTime.UtcNow).ToList();
                            IChannelDataflow? ch = channel as IChannelDataflow;
                            // && binds tighter than ||, so this runs when any execution was found,
                            // or when the channel is a dataflow channel that supports
                            // synchronisation even with no executions.
                            if (channelExecutions.Count > 0 || ch != null && ch.IsDataTransferSynchronizationSupported)
                            {
                                _ = databaseObjects.DatabaseAccess;
                                _ = databaseObjects.QueryGenerator;
                                // Stays empty unless the channel is a dataflow channel that
                                // declares a suppression table.
                                string suppressionTableName = "";
                                if (channel is IChannelDataflow dataflowChannel && dataflowChannel.HasSuppressionTable)
                                {
                                    suppressionTableName = dataflowChannel.SuppressionTableName(clientDb);

                                }
                                // The handler is attached before SynchroniseData so that commands
                                // the channel raises during synchronisation reach RequestCommand
                                // in the base processor.
                                channel.OnCommandRequest += new WorkflowCommandHandler(channel_OnCommandRequest);
                                // movement from staging to live;
                                AuditItemHelper.AddAuditItem(connectionStrings, CreateAuditItem(true, channel.ID, channel.Name));
                                // This sits between the start and end audit items. If it throws,
                                // no end item is written, nothing is submitted, and the outer
                                // catch logs and rethrows.
                                channel.SynchroniseData(
                                    interactionWorkdbflow,
                                    connectionStrings,
                                    databaseObjects,
                                    channelExecutions,
                                    suppressionTableName,
                                    root);
                                AuditItemHelper.AddAuditItem(connectionStrings, CreateAuditItem(false, channel.ID, channel.Name));
                                WorkflowHelper.SubmitChanges(interactionWorkdbflow.Context);
                                // Saves the root that SynchroniseData received, keeping any
                                // details the synchronisation wrote into it.
                                task.TaskDetails = root.ToString(global::System.Xml.Linq.SaveOptions.None);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Forwards each command request raised by the channel unchanged to the base class.
        /// </summary>
        void channel_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            base.RequestCommand(args);
        }

        /// <summary>
        /// Builds the general audit item for the start (isStart true) or end of a sync. The channel
        /// ID and name identify the audited object, and the name is repeated as an attribute of a
        /// details element.
        /// </summary>
        private IAuditItem CreateAuditItem(bool isStart, Guid channelID, string channelName)
        {
            string groupName = "System Task";
            string typeName = isStart ? "Channel Sync Task Start" : "Channel Sync Task End";

            AuditItemGeneral auditItem = new AuditItemGeneral(groupName, typeName);
            auditItem.ObjectID = channelID;
            auditItem.ObjectName = channelName;

            XElement details = new XElement("details");
            details.SetAttributeValue("name", channelName);
            auditItem.Details = details;

            return auditItem;
        }
    }
}
