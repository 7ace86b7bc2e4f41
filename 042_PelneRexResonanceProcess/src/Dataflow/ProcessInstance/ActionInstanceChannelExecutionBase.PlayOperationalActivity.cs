/*
 * Runs one batch of queued operational trigger messages through a channel execution, from claiming
 * the batch to fulfillment. It first checks the queue message locks and assesses rules to find
 * which messages go on. It then writes listener resolution records and offer history, either as
 * documents or as relational rows through bulk import or buffered insert statements. Next it
 * checks the locks again, builds preview parameters and validates the send definition for each
 * message, tests channel connectivity, removes the messages from the queue, runs fulfillment,
 * cleans up assets and calls the channel's post-execution service for each message. After offer
 * history is written, lock loss or an exception calls UncommitListenerOfferHistory, and the outer
 * catch abandons locks only while prefulfilmentError is still true.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
    {
        /// <summary>
        /// Returns false when a lock refresh or the connectivity test reports lock loss, when
        /// channel validation removes the last message, or when queue removal failures leave no
        /// message. Returns true when no message passes the rules, or after post-processing
        /// finishes. Every exception is logged and rethrown to the caller.
        /// </summary>
        public bool Play_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
        {
            // Starts true so that any exception thrown before fulfillment begins makes the outer
            // catch abandon the batch's locks. Each deliberate abort path sets it to false before
            // returning. It is also cleared just before fulfillment, because by then the messages
            // have already been removed from the queue and their locks must not be abandoned
            // again.
            bool prefulfilmentError = true;

            try
            {
                // Guard against claiming queue messages whose locks have already expired (e.g. because a
                // previous batch on this channel execution ran longer than the TTL and the claimer released
                // the unprocessed remainder). Continuing with those messages would retry every failure on
                // the now-abandoned lock, wasting compute and blocking this thread from picking up fresh
                // work. Another processor will pick up any messages that remain available.
                if (channelExecutionArgs.IsResolutionWriter && !triggerMessages.RefreshMessageLocks())
                {
                    LoggerHelper.Log("Aborting Play_OperationalActivity: one or more message locks were lost during initial refresh; another processor will handle this batch", System.Diagnostics.TraceEventType.Warning, "Business Error");
                    LogCurrentActivity("Aborting activity: one or more message locks were lost; another processor will handle this batch");
                    // We haven't started offer history writes yet, so abandon the (empty) write transaction via
                    // the caller. Nothing was committed under a now-dead lock.
                    prefulfilmentError = false;
                    return false;
                }

                // The returned list holds only the messages that go on to offer history and
                // fulfillment. triggerMessages.Messages still holds the whole batch until it is
                // replaced by this list in each branch below. Because of that, CAL attributes and
                // listener resolution records are produced for every message, while offer history
                // is produced only for messages that passed the rules.
                List<OperationalTriggerMessage> remainingMessages = OperationalActivity_AssessRules(triggerMessages, channelExecutionArgs);

                _isTestFulfillmentInstance = true;
                // The direct cast throws when ProcessAction is some other type. That happens
                // before any write, so the outer catch still abandons the locks.
                ActionChannelExecution action = (ActionChannelExecution)this.ProcessAction;
                // Every loop in the method skips a message that has no send definition keyed by
                // this channel execution's ID. Iterating a ToList snapshot keeps the loop
                // independent of any later change to the Messages list.
                foreach (OperationalTriggerMessage message in triggerMessages.Messages.ToList())
                {
                    if (message.SendDefinitions.ContainsKey(channelExecutionArgs.ChannelExecutionID))
                    {
                        TestSendDefinition sendDef = message.SendDefinitions[channelExecutionArgs.ChannelExecutionID]; // for preview of offer history prior to processing

                        // CAL attributes are applied only when the batch carries a CAL. The
                        // batch's own CALDBObjects are used when present, and the process
                        // instance's database objects are used otherwise.
                        if (triggerMessages.CAL != null)
                        {
                            if (triggerMessages.CALDBObjects is null)
                            {
                                this.ProcessCALAttributes(triggerMessages.ClientID, triggerMessages.CAL, sendDef, this.ProcessInstance.DatabaseObjects);
                            }
                            else
                            {
                                this.ProcessCALAttributes(triggerMessages.ClientID, triggerMessages.CAL, sendDef, triggerMessages.CALDBObjects);
                            }
                        }
                    }
                }

                // An operational dataflow definition leads to the document or relational write
                // paths below. A missing or non-operational definition goes to the else branch,
                // which writes nothing and sets the contact ID attribute to a constant instead.
                if ((triggerMessages.DataflowDefinition) != null && triggerMessages.DataflowDefinition.IsOperationalDataflowDefinition)
                {
                    if (this.IsDocumentDatabase)
                    {
                        #region Has local listener
                        // The definition must match the database kind. A mismatch throws before
                        // anything is written, so the outer catch still abandons the locks.
                        if (!(triggerMessages.DataflowDefinition is DocumentOfferHistoryDefinition))
                        {
                            throw DataflowException.UnexpectedAudienceDefinitionType();
                        }
                        DocumentOfferHistoryDefinition docDataflowDefinition = triggerMessages.DataflowDefinition as DocumentOfferHistoryDefinition;
                        // A single execution context serves both the listener collection insert
                        // and the offer history collection insert.
                        IExecutionContext docExecContext = this.ProcessInstance.ConnectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();

                        // TL;DR part 1 of 2: Listeners collection contains a log of messages sent by listeners (return path from listener).
                        #region Write Listener Documents/Messages for internal listeners
                        if (!(triggerMessages.IsSandbox) && channelExecutionArgs.IsResolutionWriter)
                        {
                            // Listener documents are written only outside the sandbox and only by
                            // the channel execution that is the resolution writer. Each message
                            // that has a send definition produces one document, keyed by its
                            // RecordID under the operational resolution key name.
                            List<DocumentElementList> newElems = new List<DocumentElementList>();
                            foreach (OperationalTriggerMessage message in triggerMessages.Messages)
                            {
                                if (message.SendDefinitions.ContainsKey(channelExecutionArgs.ChannelExecutionID))
                                {
                                    TestSendDefinition sendDef = message.SendDefinitions[channelExecutionArgs.ChannelExecutionID];

                                    DocumentElementList elem = new DocumentElementList();
                                    elem.Add(DataflowTemplateDefinition.OperationalResolutionKeyName, message.RecordID);

                                    // Only preview parameters whose attribute is an
                                    // AttributeConstant are copied into the document, stored under
                                    // the attribute's database column name together with its
                                    // constant value.
                                    foreach (PreviewParameter param in sendDef.PreviewParameters.Parameters)
                                    {
                                        if (param.Attribute is not null && param.Attribute is AttributeConstant)
                                        {
                                            elem.Add(param.Attribute.DatabaseColumnName, (param.Attribute as AttributeConstant)!.Value);
                                        }
                                    }
                                    // Each repeater row becomes one sub-document inside a
                                    // "Transactions" array. For example, two repeater rows of
                                    // three attributes each give an array of two elements with
                                    // three fields each. The foreach casts every repeater entry to
                                    // AttributeConstant.
                                    if(message.RepeaterAttributes.Any())
                                    {
                                        List<DocumentElementList> transactions = new List<DocumentElementList>();
                                        foreach (List<AttributeParameter> attrs in message.RepeaterAttributes)
                                        {
                                            DocumentElementList trans = new DocumentElementList();
                                            foreach(AttributeConstant attr in attrs)
                                            {
                                                trans.Add(attr.DatabaseColumnName, attr.Value);
                                            }
                                            transactions.Add(trans);
                                        }
                                        elem.Add("Transactions", transactions);
                                    }

                                    // The realtime identity adds VisitorID only when it is not
                                    // blank, and then adds every identity key as a top-level field
                                    // named after its key.
                                    if(message.RealtimeIdentity != null)
                                    {
                                        if(string.IsNullOrWhiteSpace(message.RealtimeIdentity.VisitorID) == false)
                                        {
                                            elem.Add("VisitorID", message.RealtimeIdentity.VisitorID);
                                        }
                                        if(message.RealtimeIdentity.IdentityKeys != null)
                                        {
                                            foreach(var kvp in message.RealtimeIdentity.IdentityKeys)
                                            {
                                                elem.Add(kvp.Key, kvp.Value);
                                            }
                                        }
                                    }

                                    newElems.Add(elem);
                                }
                            }
                            // This insert runs even when no message had a send definition, in
                            // which case the list is empty.
                            docExecContext.InsertIntoCollection(docDataflowDefinition.ListenerCollectionName, newElems, DataflowTemplateDefinition.OperationalResolutionKeyName);
                        }

                        // Only the messages that passed the rules remain from here on. When none
                        // remain, the method returns true once the listener documents are written,
                        // without writing offer history, running fulfillment or doing
                        // post-processing.
                        triggerMessages.Messages = remainingMessages;
                        if (triggerMessages.Messages.Any() == false)
                        {
                            return true;
                        }
                        #endregion

                        #region Write Offer History
                        {
                            // The timestamp is taken once per batch, so every offer history
                            // document in the batch carries the same channel execution date.
                            this.ActionTimestamp = DateTime.Now;
                            // In the sandbox the rows go to the offer history collection name with
                            // "_test" appended, for example "OfferHistory" becomes
                            // "OfferHistory_test". Outside the sandbox they go to the plain
                            // collection name.
                            List<DocumentElementList> offerHistoryRows = new List<DocumentElementList>();
                            foreach (OperationalTriggerMessage message in triggerMessages.Messages)
                            {
                                DocumentElementList newElem = new DocumentElementList();
                                newElem.Add(DataflowTemplateDefinition.OperationalResolutionKeyName, message.RecordID);
                                // RPContactID combines the channel execution ID and the RecordID,
                                // for example 42 and "A7" give "42_A7". It is also the key column
                                // passed to the offer history insert, so a RecordID maps to one
                                // row for each channel execution.
                                newElem.Add("RPContactID", channelExecutionArgs.ChannelExecutionID + "_" + message.RecordID);
                                newElem.Add(DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, channelExecutionArgs.ChannelExecutionID);
                                newElem.Add("OfferTemplateInstance", channelExecutionArgs.OfferTemplateInstanceID);
                                newElem.Add(DocumentDatabaseCatalogHelper.ElemWorkflowAssociationInstanceID_Name, triggerMessages.WorkflowAssociationInstanceID);
                                newElem.Add("Offer", action.OfferName);
                                newElem.Add("OfferChannel", action.Name);
                                newElem.Add("Channel", action.Channel.Name);
                                newElem.Add("DeliveryMethod", action.Channel.DeliveryMethod);
                                newElem.Add("Activity", action.ActivityName);
                                newElem.Add(DocumentDatabaseCatalogHelper.ElemChannelExecutionDate_Name, this.ActionTimestamp);
                                newElem.Add(DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected_Name, true);
                                newElem.Add("Interaction", ((IProcessInstanceDataflow)this.ProcessInstance).InteractionName);

                                if (message.SendDefinitions.ContainsKey(channelExecutionArgs.ChannelExecutionID))
                                {
                                    TestSendDefinition sendDef = message.SendDefinitions[channelExecutionArgs.ChannelExecutionID];

                                    // Only the first send address is stored as AddressKey.
                                    // Messages without a send definition or without addresses get
                                    // no AddressKey field.
                                    if (sendDef.SendAddresses.Any() == true)
                                    {
                                        newElem.Add("AddressKey", sendDef.SendAddresses.First());
                                    }
                                }
                                offerHistoryRows.Add(newElem);
                            }
                            // TL;DR part 2 of 2: Write Offer History Doc for internal listeners
                            docExecContext.InsertIntoCollection(triggerMessages.IsSandbox ? docDataflowDefinition.OfferHistoryCollectionName + "_test" : docDataflowDefinition.OfferHistoryCollectionName, offerHistoryRows, "RPContactID");
                        }
                        #endregion
                        #endregion
                    }
                    else
                    {
                        #region Has local listener
                        if (!(triggerMessages.DataflowDefinition is DataflowTemplateDefinition))
                        {
                            throw DataflowException.UnexpectedAudienceDefinitionType();
                        }
                        // The query generator chosen here decides the rest of this branch: whether
                        // rows go through DataTables and bulk insert or through buffered
                        // statements, and whether OutputID seeds are reserved up front.
                        IQueryGenerator qg = this.ProcessInstance.QueryGenerator;
                        DataflowTemplateDefinition dataflowDefinition =
                            triggerMessages.DataflowDefinition as DataflowTemplateDefinition;

                        // if sandbox, we are going to re-create the resolution, offer and link table in the simulation database in an existing database, so they don't exist for the output tables
                        if (triggerMessages.IsSandbox)
                        {
                            // In the sandbox every later table reference uses the sandbox
                            // definition. Resolution and repeater rows are not written in the
                            // sandbox, so the substituted definition matters here only for offer
                            // history.
                            dataflowDefinition = CampaignOutputHelper.GetSandBoxDefinition(qg, dataflowDefinition);
                        }

                        // The statement buffer is shared by resolution, repeater and offer history
                        // inserts when bulk import is unavailable. It runs at the early return, or
                        // once with the offer history statements further down, so both kinds of
                        // insert are executed by the same call.
                        List<string> queryStrings = new List<string>();

                        #region Write listener resolution table and repeater parameter columns table

                        if (!(triggerMessages.IsSandbox) && channelExecutionArgs.IsResolutionWriter)
                        {
                            DatabaseTable operationalResolutionTable = CampaignOutputHelper.GetOperationalResolutionTable(dataflowDefinition, qg);
                            DatabaseTable operationalResolutionRepeater = CampaignOutputHelper.GetOperationalRepeaterTable(dataflowDefinition, qg);

                            // The timestamp column is used only when the resolution level's
                            // default table defines it. When it doesn't, the column is taken out
                            // of the generated resolution table and the per-row timestamp
                            // attribute is skipped, so the insert never targets a column the table
                            // lacks.
                            bool hasResolutionTimestamp = dataflowDefinition.ResolutionLevel?.DefaultTable?.GetColumn(DataflowTemplateDefinition.OperationalResolutionTimestamp) != null;
                            if (!hasResolutionTimestamp)
                            {
                                // remove it!
                                DatabaseColumn resTimestampColumn = operationalResolutionTable.GetColumn(DataflowTemplateDefinition.OperationalResolutionTimestamp);
                                if (resTimestampColumn != null)
                                {
                                    operationalResolutionTable.DatabaseColumns.Remove(resTimestampColumn);
                                }
                            }

                            // For bulk import, we need DataTables to hold the values
                            DataTable? dtResolution = null;
                            DataTable? dtResolutionRepeater = null;
                            // The DataTables exist only when bulk import is supported and the
                            // batch is not empty. With an empty batch the loop below adds nothing,
                            // so the null tables are never used.
                            if (triggerMessages.Messages.Any() && qg.IsBulkImportForInsertValueRowSupported)
                            {
                                dtResolution = new DataTable(operationalResolutionTable.TableName);
                                dtResolutionRepeater = new DataTable(operationalResolutionRepeater.TableName);
                            }

                            // For each message, calculate the attributes
                            foreach (OperationalTriggerMessage message in triggerMessages.Messages)
                            {
                                if (message.SendDefinitions.ContainsKey(channelExecutionArgs.ChannelExecutionID))
                                {
                                    TestSendDefinition sendDef = message.SendDefinitions[channelExecutionArgs.ChannelExecutionID];
                                    // Each resolution row begins with the message's RecordID as a
                                    // string under the operational resolution key name.
                                    List<AttributeConstant> resAttributes = new List<AttributeConstant>
                                    {
                                        new AttributeConstant(DataflowTemplateDefinition.OperationalResolutionKeyName, message.RecordID, ColumnDataType.String),
                                    };
                                    if (hasResolutionTimestamp)
                                    {
                                        // Each resolution row gets its own DateTime.Now, unlike
                                        // offer history rows, which share ActionTimestamp.
                                        resAttributes.Add(new AttributeConstant(DataflowTemplateDefinition.OperationalResolutionTimestamp, DateTime.Now, ColumnDataType.DateTime));
                                    }

                                    // For each operational attribute the value is chosen in this
                                    // order: a preview parameter with the same name
                                    // (case-insensitive); for VisitorID, the realtime VisitorID
                                    // when not blank; otherwise an identity key with the same
                                    // name; then the attribute's own default Value. If none of
                                    // these applies, an empty string is passed on.
                                    foreach (AttributeParameter attr in dataflowDefinition.OperationalAttributes)
                                    {
                                        // Only the first preview parameter whose attribute name
                                        // matches is used. Parameters without an attribute are
                                        // ignored.
                                        PreviewParameter? pp = sendDef.PreviewParameters.Parameters.Where(pp => pp.Attribute is not null && attr.Name is not null && attr.Name.Equals(pp.Attribute.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                        AttributeConstant? c = pp?.Attribute as AttributeConstant;

                                        // Note: originally this  is implemented only for 'VisitorID' but we also want to support other args, such as rpIdentityKey1
                                        // Get the identity object with the value
                                        if (attr.Name is not null && c is null && message.RealtimeIdentity != null)
                                        {
                                            if (attr.Name.Equals("VisitorID", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                // set the value with the VisitorID if present
                                                if (string.IsNullOrWhiteSpace(message.RealtimeIdentity.VisitorID) == false)
                                                {
                                                    c = new AttributeConstant(message.RealtimeIdentity.VisitorID)
                                                    {
                                                        Name = attr.Name
                                                    };
                                                }
                                            }
                                            else if (message.RealtimeIdentity?.IdentityKeys != null)
                                            {
                                                // The first identity key whose key equals the
                                                // attribute name (ignoring case) becomes a new
                                                // constant carrying that attribute's name. If no key
                                                // matches, c stays null and the default value below
                                                // takes over.
                                                c = message.RealtimeIdentity.IdentityKeys
                                                    .Where(pp => attr.Name is not null &&
                                                     attr.Name.Equals(pp.Key, StringComparison.InvariantCultureIgnoreCase))
                                                    .Select(pp => new AttributeConstant(pp.Value)
                                                    {
                                                        Name = attr.Name
                                                    })
                                                    .FirstOrDefault();
                                            }
                                        }
                                        string pValue = String.Empty;
                                        if (c is not null && c.Value is not null)
                                        {
                                            pValue = c.Value.ToString()!;
                                            // The function result replaces the constant's value
                                            // and, when the value came from a preview parameter,
                                            // that parameter's PreviewValue, which the offer page
                                            // later reads. pValue still holds the string from
                                            // before evaluation, so ParseListenerAttribute
                                            // receives the unevaluated value.
                                            if (attr.ApplyFunction)
                                            {
                                                object? functionValue = attr.EvaluateParameterFunction(pValue, false);
                                                c.Value = functionValue;
                                                if (pp != null)
                                                {
                                                    pp.PreviewValue = functionValue;
                                                }
                                            }
                                        }
                                        else if (attr.Value is not null)
                                        {
                                            // When no constant was found, the default is also
                                            // added as a new preview parameter so that the offer
                                            // page can use it. A blank string default is not
                                            // added, though pValue still becomes that blank
                                            // string.
                                            if (c is null) // c is null PreviewParameter, so add null. pValue is funtion parameter
                                            {
                                                if (attr.Value is not string || !string.IsNullOrWhiteSpace(attr.Value as string))
                                                {
                                                    sendDef.PreviewParameters.Parameters.Add(new PreviewParameter(attr));
                                                }
                                            }
                                            pValue = attr.Value.ToString()!;
                                        }

                                        // Only a non-null parse result becomes a column of the
                                        // resolution row.
                                        AttributeConstant? parsedAttribute = ParseListenerAttribute(attr, pValue);
                                        if (parsedAttribute != null)
                                        {
                                            resAttributes.Add(parsedAttribute);
                                        }
                                    }

                                    // The same attribute list becomes either a DataTable row for
                                    // the later bulk insert or insert statements appended to the
                                    // shared buffer.
                                    if (qg.IsBulkImportForInsertValueRowSupported)
                                    {
                                        qg.AddInsertValueDataRow(dtResolution, resAttributes);
                                    }
                                    else
                                    {
                                        qg.GetQueryStrings_InsertValueRow(queryStrings, operationalResolutionTable, resAttributes);
                                    }

                                    // Create repeater resolution entries
                                    if (dataflowDefinition.ListenerRepeaterParameters.Any() && message.RepeaterAttributes != null && message.RepeaterAttributes.Any())
                                    {
                                        // Repeater rows are produced only when the definition has
                                        // listener repeater parameters and the message has
                                        // repeater rows. Each repeater row of the message becomes
                                        // one row in the repeater table, again keyed by the
                                        // RecordID.
                                        foreach (List<AttributeParameter> repeaterAttributes in message.RepeaterAttributes)
                                        {
                                            resAttributes = new List<AttributeConstant>
                                            {
                                                new AttributeConstant(DataflowTemplateDefinition.OperationalResolutionKeyName, message.RecordID, ColumnDataType.String),
                                            };
                                            // This list makes sure each database column is filled
                                            // at most once per repeater row, even when several
                                            // repeater parameters share a column name. The first
                                            // parameter that parses to a non-null value wins the
                                            // column.
                                            List<string> addedColumns = new List<string>();
                                            foreach (AttributeParameter attr in dataflowDefinition.ListenerRepeaterParameters)
                                            {
                                                if (!addedColumns.Where(p => p.Equals(attr.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                                                {
                                                    // A repeater attribute is matched to the parameter
                                                    // by name, ignoring case. Without a match, or with a
                                                    // null value, the parameter's default Value is used,
                                                    // and failing that an empty string.
                                                    AttributeParameter? ap = repeaterAttributes.Where(pp => pp is not null && attr.Name is not null && attr.Name.Equals(pp.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                                    string pValue = string.Empty;
                                                    if (ap != null && ((AttributeConstant?)ap)?.Value is not null)
                                                    {
                                                        pValue = ((AttributeConstant?)ap)?.Value!.ToString()!;
                                                    }
                                                    else if (attr.Value is not null)
                                                    {
                                                        pValue = attr.Value!.ToString()!;
                                                    }
                                                    AttributeConstant? repeaterParsedAttribute = ParseListenerAttribute(attr, pValue);
                                                    if (repeaterParsedAttribute != null)
                                                    {
                                                        resAttributes.Add(repeaterParsedAttribute);
                                                        addedColumns.Add(attr.DatabaseColumnName);
                                                    }
                                                }
                                            }

                                            if (qg.IsBulkImportForInsertValueRowSupported)
                                            {
                                                qg.AddInsertValueDataRow(dtResolutionRepeater, resAttributes);
                                            }
                                            else
                                            {
                                                qg.GetQueryStrings_InsertValueRow(queryStrings, operationalResolutionRepeater, resAttributes);
                                            }
                                        }
                                    }
                                }
                            }

                            // For bulk import, bulk import the data tables
                            if (qg.IsBulkImportForInsertValueRowSupported)
                            {
                                // Each bulk insert runs only when its DataTable received at least
                                // one row.
                                if (dtResolution != null && dtResolution.Rows.Count > 0)
                                {
                                    ProcessInstance.MainDatabase.PerformBulkInsert(qg.WriteSchema, dtResolution.TableName, dtResolution);
                                }
                                if (dtResolutionRepeater != null && dtResolutionRepeater.Rows.Count > 0)
                                {
                                    ProcessInstance.MainDatabase.PerformBulkInsert(qg.WriteSchema, dtResolutionRepeater.TableName, dtResolutionRepeater);
                                }
                            }
                        }

                        // The switch to rule-passing messages comes after the resolution rows are
                        // built, so resolution covers the whole batch while offer history covers
                        // only these messages.
                        triggerMessages.Messages = remainingMessages;
                        if (triggerMessages.Messages.Any() == false)
                        {
                            // When no messages remain, any buffered resolution INSERTs are
                            // executed here before the early return.
                            if (queryStrings.Any())
                            {
                                this.ProcessInstance.MainDatabase.Execute(queryStrings, allowRetry: true);
                            }
                            return true;
                        }
                        #endregion

                        #region Calculate offer history table on main channel
                        // Offer history rows are written to the definition's virtual offer history
                        // table. That table's ContactIDField column later becomes the contact ID
                        // attribute for channel attributes.
                        DatabaseTable operationalOfferHistoryTable = dataflowDefinition.GetVirtualOfferHistoryTable(qg);
                        // A single timestamp for the batch is written into every offer history
                        // row.
                        ActionTimestamp = DateTime.Now;
                        SeedDispenser? seeds = null;
                        DataTable? dtOfferHistory = null;
                        if (remainingMessages.Any())
                        {
                            // OutputID seeds are reserved in one block, sized to the number of
                            // remaining messages, when the database cannot generate incrementing
                            // integers itself or when bulk import is used. Otherwise seeds stays
                            // null and no seed value is passed with the rows.
                            if (!qg.IsIncrementingIntSupported || qg.IsBulkImportForInsertValueRowSupported)
                            {
                                seeds =
                                    CampaignOutputHelper.GetNextSeeds(this.ProcessInstance.ConnectionStrings, "OutputID", triggerMessages.Messages.Count);
                                if (qg.IsBulkImportForInsertValueRowSupported)
                                {
                                    dtOfferHistory = new DataTable(operationalOfferHistoryTable.TableName);
                                }
                            }
                        }
                        #endregion
                        #region Sample Creation for backfill export of unconverted profiles
                        ExportTemplate? sampleTemplate = null;
                        List<Seed>? backfillExportSeeds = null;
                        // Backfill export runs only when the definition requires it and has a
                        // template. Outside the sandbox it always applies; in the sandbox it
                        // applies only if the definition allows backfill in test mode.
                        if (dataflowDefinition.IsBackfillExportRequired && dataflowDefinition.BackfillExportTemplate != null)
                        {
                            if((this.ProcessInstance as IProcessInstanceDataflow)!.IsSandBox == false || dataflowDefinition.IsBackfillAppliedToTestMode)
                            {
                                // The copy starts with no attributes and no ordering, and it
                                // resolves against the offer history table keyed by
                                // ContactIDField. Its attribute list is filled from the first
                                // message's offer history attributes in the loop below.
                                sampleTemplate = (dataflowDefinition.BackfillExportTemplate.CopySerializorObject(false, true, false) as ExportTemplate)!;
                                sampleTemplate.Attributes.Clear();
                                sampleTemplate.OrderByAttributes.Clear();

                                sampleTemplate.Resolution = operationalOfferHistoryTable.GetAsDefaultResolutionLevel(dataflowDefinition.ContactIDField);
                                backfillExportSeeds = new List<Seed>();
                            }
                        }
                        #endregion

                        #region Write Offer History Table (main channel)
                        foreach (OperationalTriggerMessage message in remainingMessages)
                        {
                            // Each offer history row starts with thirteen fixed values: RecordID,
                            // channel execution, offer template instance, workflow, process,
                            // sample ID, sample name, offer, offer channel, channel, activity,
                            // timestamp and the selected flag set to 1. The sample name and the
                            // activity name both take action.ActivityName.
                            List<AttributeConstant> offerHisoryAttrs = new List<AttributeConstant>
                            {
                                new AttributeConstant(DataflowTemplateDefinition.OperationalResolutionKeyName, message.RecordID, ColumnDataType.String),
                                new AttributeConstant(dataflowDefinition.ChannelExecutionIDField, channelExecutionArgs.ChannelExecutionID, ColumnDataType.Integer),
                                new AttributeConstant(dataflowDefinition.OfferTemplateInstanceField, channelExecutionArgs.OfferTemplateInstanceID, ColumnDataType.Integer),
                                new AttributeConstant(dataflowDefinition.WorkflowIDField, triggerMessages.WorkflowAssociationInstanceID, ColumnDataType.Integer),
                                new AttributeConstant(dataflowDefinition.ProcessIDField, triggerMessages.DataflowID, ColumnDataType.Integer),
                                new AttributeConstant(dataflowDefinition.SampleIDField, triggerMessages.OutputID, ColumnDataType.Integer),
                                new AttributeConstant(dataflowDefinition.SampleNameField, action.ActivityName, ColumnDataType.String),
                                new AttributeConstant(dataflowDefinition.OfferNameField, action.OfferName, ColumnDataType.String),
                                new AttributeConstant(dataflowDefinition.OfferChannelSubNameField, action.Name, ColumnDataType.String),
                                new AttributeConstant(dataflowDefinition.ChannelNameField, action.Channel.Name, ColumnDataType.String),
                                new AttributeConstant(dataflowDefinition.ActivityNameField, action.ActivityName, ColumnDataType.String),
                                new AttributeConstant(dataflowDefinition.TimestampField, this.ActionTimestamp, ColumnDataType.DateTime),
                                new AttributeConstant(dataflowDefinition.SelectedField, 1, ColumnDataType.Bool),
                            };

                            // Create sample attributes list
                            if (sampleTemplate != null)
                            {
                                // Only the first message fills the cleared template's attributes.
                                // Every message adds one seed holding the thirteen base values.
                                // The address key and subscriber key are appended to the row
                                // afterwards, so they are never part of the backfill seed.
                                bool addAttributesToExportTemplate = sampleTemplate.Attributes.Any() == false;
                                Seed seed = new Seed();
                                foreach (AttributeConstant attr in offerHisoryAttrs)
                                {
                                    if (addAttributesToExportTemplate)
                                    {
                                        sampleTemplate.AddAttribute(attr, false);
                                    }
                                    seed.Values.Add(new SeedValue
                                    {
                                        Attribute = new SeedAttribute
                                        {
                                            Attribute = attr,
                                            DefaultValue = attr.Value
                                        },
                                        CurrentValue = attr.Value
                                    });
                                }

                                backfillExportSeeds!.Add(seed);
                            }

                            if (message.SendDefinitions.ContainsKey(channelExecutionArgs.ChannelExecutionID))
                            {
                                TestSendDefinition sendDef = message.SendDefinitions[channelExecutionArgs.ChannelExecutionID];

                                if (sendDef.SendAddresses.Any() == true)
                                {
                                    // Just take the first one
                                    offerHisoryAttrs.Add(new AttributeConstant(dataflowDefinition.AddressKeyField,
                                        sendDef.SendAddresses.First(), ColumnDataType.String));
                                }
                                // The subscriber key is copied only when the channel supports one
                                // and the send definition has preview parameters. The value comes
                                // from the preview parameter whose column name matches the
                                // subscriber key's column name (ignoring case) and keeps that
                                // attribute's data type.
                                if (action.Channel.IsSubscriberKeySupported && action.Channel.SubscriberKey != null && sendDef.PreviewParameters != null && sendDef.PreviewParameters.Parameters != null && sendDef.PreviewParameters.Parameters.Any())
                                {
                                    PreviewParameter? param = sendDef.PreviewParameters.Parameters.FirstOrDefault(
                                        sk => string.Equals(sk.Attribute?.DatabaseColumnName, action.Channel.SubscriberKey.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase));
                                    if (param != null)
                                    {
                                        offerHisoryAttrs.Add(new AttributeConstant(param.Attribute.DatabaseColumnName, param.PreviewValue, param.Attribute.DataType));
                                    }
                                }
                            }

                            // Each row takes the next seed from the reserved block. If the block
                            // runs out, one more seed is fetched on its own. For example, with
                            // three messages the block of three covers them all, and the single
                            // fetch happens only if TryGetNextSeed fails.
                            int? outputSeedValue = null;
                            if (seeds != null)
                            {
                                if (seeds.TryGetNextSeed(out var seedResult))
                                {
                                    outputSeedValue = seedResult.NextSeedInt;
                                }
                                else
                                {
                                    outputSeedValue = CampaignOutputHelper.GetNextSeed(this.ProcessInstance.ConnectionStrings, "OutputID");
                                }
                            }

                            // The ContactIDField column and the seed go with the row, whether it
                            // is added to the DataTable or turned into insert statements.
                            if (qg.IsBulkImportForInsertValueRowSupported)
                            {
                                qg.AddInsertValueDataRow(dtOfferHistory, offerHisoryAttrs,
                                    dataflowDefinition.ContactIDField,
                                    outputSeedValue);
                            }
                            else
                            {
                                qg.GetQueryStrings_InsertValueRow(queryStrings, operationalOfferHistoryTable, offerHisoryAttrs,
                                    dataflowDefinition.ContactIDField,
                                    outputSeedValue);
                            }
                        }

                        // For bulk import, bulk import the data tables
                        if (qg.IsBulkImportForInsertValueRowSupported)
                        {
                            // The offer history table exists only in bulk mode. By this point
                            // every remaining message has added one row to it.
                            if (dtOfferHistory != null)
                            {
                                ProcessInstance.MainDatabase.PerformBulkInsert(qg.WriteSchema, dtOfferHistory.TableName, dtOfferHistory);
                            }
                        }

                        #endregion

                        #region Write Offer History Table
                        // Without bulk import the buffer holds the resolution and repeater
                        // statements together with the offer history statements, and the single
                        // execution below writes them all.
                        if (queryStrings.Any())
                        {
                            // When the database supports concurrent inserts into identity columns,
                            // the statements run directly. Otherwise a ticket from an offer insert
                            // queue keyed by the operational connection and the offer history
                            // table name is requested before the statements run.
                            if (this.ProcessInstance.QueryGenerator.IsConcurrentInsertToIdentitySupported)
                            {
                                this.ProcessInstance.MainDatabase.Execute(queryStrings, allowRetry: true);
                            }
                            else
                            {
                                OfferInsertQueueInstance? queueTicket = null;
                                try
                                {
                                    queueTicket = new OfferInsertQueueInstance(this.ProcessInstance.OperationalDatabase.ConnectionString, operationalOfferHistoryTable.TableName);
                                    queueTicket.Initialize(this.ProcessInstance.QueryGenerator);
                                    queueTicket.ShortWaitTime = 50;
                                    queueTicket.LongWaitTime = 50; // to obtain the solution to a deadlocking issue (that was not solved by the throttle), and ensure the attribute output gets OutputIDs (which is the bit that deadlocks)
                                    try
                                    {
                                        // If the ticket cannot be obtained, the failure is logged
                                        // and the statements still execute without it.
                                        queueTicket.RequestTicket(
                                            triggerMessages.WorkflowAssociationInstanceID,
                                            channelExecutionArgs.ChannelExecutionID,
                                            -1,
                                            this);
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerHelper.Log(
                                            "Error requesting offer history queue ticket",
                                            System.Diagnostics.TraceEventType.Information,
                                            "Business Error");
                                        LoggerHelper.HandleException(ex, "Business Error");
                                    }
                                    this.ProcessInstance.MainDatabase.Execute(queryStrings, allowRetry: true);
                                }
                                catch (Exception ex)
                                {
                                    // An insert failure is logged and rethrown. The inner catch is
                                    // not active yet, so no offer history is rolled back, and the
                                    // outer catch abandons the locks.
                                    LoggerHelper.HandleException(ex, "Business Error");
                                    throw;
                                }
                                finally
                                {
                                    // The ticket is released whether or not the insert worked, and
                                    // any error from releasing it is swallowed so that it cannot
                                    // hide the insert's own outcome.
                                    try
                                    {
                                        queueTicket?.ReleaseTicket();
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        #endregion

                        // The contact ID attribute becomes the offer history table's
                        // ContactIDField column and is passed to GetChannelAttributeList below.
                        // The document branch doesn't set it, so there it keeps its earlier value.
                        _attrRPContactID = new AttributeColumn(operationalOfferHistoryTable.GetColumn(dataflowDefinition.ContactIDField));
                        #region Write sample attributes for backfill if required
                        if (sampleTemplate != null && backfillExportSeeds != null && backfillExportSeeds.Any())
                        {
                            // The backfill settings mark the export as non-sandbox even when it
                            // runs in test mode.
                            BackfillProperties backfillSettings = new BackfillProperties
                            {
                                IsSandbox = false,
                                ProcessOwnerDirectory = this.ProcessInstance.BaseProcessOwnerDirectory
                            };
                            // An export failure is logged and the command context is released. The
                            // exception is not rethrown, so a failed backfill does not stop
                            // fulfillment.
                            CommandInvokerContext commandContext = this.ProcessInstance.GetCommandInvokerContext();
                            try
                            {
                                CampaignOutputHelper.ExportBackfill(
                                                this.ProcessInstance.OutputWriter,
                                                sampleTemplate,
                                                dataflowDefinition,
                                                null,
                                                backfillSettings,
                                                null,
                                                false,
                                                commandContext,
                                                this.ProcessInstance.ConnectionDetails,
                                                String.Empty,
                                                backfillExportSeeds,
                                                false,
                                                "_"
                                            );
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                                this.ProcessInstance.ReleaseCommandInvokerContext(commandContext);

                            }
                        }
                        #endregion
                        #endregion
                    }
                }
                else
                {
                    #region remove any records ceated with listener tables do not exist

                    // Without an operational definition nothing is written. The batch is narrowed
                    // to the rule-passing messages, and if none remain the method returns true.
                    triggerMessages.Messages = remainingMessages;
                    if (triggerMessages.Messages.Any() == false)
                    {
                        return true;
                    }
                    // Without an offer history table, the contact ID attribute is a constant
                    // integer 0 named RPContactID.
                    _attrRPContactID = new AttributeConstant("RPContactID", 0, ColumnDataType.Integer);
                    #endregion
                }

                #region Offer Page
                // Any exception from here through fulfillment reaches the catch below. That catch
                // calls UncommitListenerOfferHistory for the whole batch before rethrowing.
                try
                {
                    // A second refresh right before dispatching the external call will detect very-late lock loss,
                    // even after the offer history for this batch has been committed. In such a situation we must
                    // roll back the offer history rows we just wrote, so that another processor (which will try to
                    // claim the same messages) doesn't hit a primary-key violation when inserting the same RecordIDs.
                    if (channelExecutionArgs.IsResolutionWriter && !triggerMessages.RefreshMessageLocks())
                    {
                        LoggerHelper.Log("Aborting Play_OperationalActivity: one or more message locks were lost during pre-fulfillment refresh; rolling back offer history", System.Diagnostics.TraceEventType.Warning, "Business Error");
                        LogCurrentActivity("Aborting activity: one or more message locks were lost; another processor will handle this batch");
                        this.UncommitListenerOfferHistory(triggerMessages, null);
                        prefulfilmentError = false;
                        return false;
                    }

                    // The operational database connection is used both to refresh external content
                    // and to build the channel attribute list.
                    string offerPageConnectionString = this.ProcessInstance.OperationalDatabase.ConnectionString;
                    // Preview parameters are built and validated only when the action has both an
                    // offer template and a channel. Without them no message is validated here.
                    if (action.OfferTemplate != null && action.Channel != null)
                    {
                        // Update each of the offer content containers referencing External text files
                        foreach (IContentContainer offerContentContainer in action.OfferTemplate.GetExternalContentContainers())
                        {
                            // Each external content container is updated on its own, and a failure
                            // is logged without stopping the others.
                            try
                            {
                                Interactions.Offers.ContentHelper.UpdateExternalTextContent(offerPageConnectionString, offerContentContainer, new List<DynamicContentInstanceAttribute>());
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                            }
                        }
                        // The resolution passed to the attribute builders follows the database
                        // kind. It stays null when the definition is missing or is of the other
                        // type.
                        IDatabaseResolution? dataflowDefinition = null;
                        if (this.IsDocumentDatabase)
                        {
                            if (triggerMessages.DataflowDefinition != null && triggerMessages.DataflowDefinition is DocumentOfferHistoryDefinition)
                            {
                                dataflowDefinition = (triggerMessages.DataflowDefinition as DocumentOfferHistoryDefinition)!.DocumentDefinition;
                            }
                        }
                        else
                        {
                            if (triggerMessages.DataflowDefinition != null && triggerMessages.DataflowDefinition is DataflowTemplateDefinition)
                            {
                                dataflowDefinition = (triggerMessages.DataflowDefinition as DataflowTemplateDefinition)!.ResolutionLevel;
                            }
                        }

                        bool hasActiveImageParameters = action.OfferTemplate.GetRealtimeActiveDynamicContent().Any();
                        // The loop runs over a snapshot because a message that fails validation is
                        // removed from the Messages list inside it. Removing from the list being
                        // enumerated would make the enumerator throw.
                        foreach (OperationalTriggerMessage message in triggerMessages.Messages.ToList())
                        {
                            if (message.SendDefinitions.ContainsKey(channelExecutionArgs.ChannelExecutionID))
                            {
                                TestSendDefinition sendDef = message.SendDefinitions[channelExecutionArgs.ChannelExecutionID];

                                // Channel attributes and offer content attributes are combined for
                                // each message with the same arguments.
                                List<ExportAttribute> newExportAttributes = action.Channel.GetChannelAttributeList(offerPageConnectionString,
                                    dataflowDefinition,
                                    _attrRPContactID,
                                new OfferContext(),
                                this.InstanceContactKey).ToList();
                                newExportAttributes.AddRange(action.OfferTemplate
                                    .GetContentAttributeList(dataflowDefinition, triggerMessages.DataflowDefinition,
                                        this.ProcessInstance.QueryGenerator)
                                    .ToList());
                                // An export attribute becomes a new preview parameter only when no
                                // existing parameter has the same database column name (ignoring
                                // case). Values set earlier, such as evaluated function results,
                                // are therefore kept.
                                foreach (ExportAttribute attr in newExportAttributes)
                                {
                                    IAttribute sourceAttr = attr.Attribute;
                                    AttributeXML? attrXml = sourceAttr as AttributeXML;
                                    if (attrXml != null)
                                    {
                                        if (sendDef.PreviewParameters.Parameters.Where(ppXml => ppXml.Attribute is AttributeXML && ppXml.Attribute.DatabaseColumnName.Equals(attrXml.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any() == false)
                                        {
                                            // The XML value is built from every constant preview
                                            // parameter together with the message's repeater rows.
                                            List<AttributeConstant> attrConstants = sendDef.PreviewParameters.Parameters
                                                .Where(p => p.Attribute is AttributeConstant)
                                                .Select(p => (p.Attribute as AttributeConstant)!)
                                                .ToList();

                                            PreviewParameter newParam = new PreviewParameter(attrXml)
                                            {
                                                PreviewValue = AttributeExecutionHelper.CreateAttributeXMLForParameters(attrXml, attrConstants, message.RepeaterAttributes)
                                            };
                                            sendDef.PreviewParameters.Parameters.Add(newParam);
                                        }
                                    }
                                    else if (sendDef.PreviewParameters.Parameters.Where(pp => pp.Attribute != null && attr.Attribute != null && pp.Attribute.DatabaseColumnName.Equals(attr.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any() == false)
                                    {
                                        PreviewParameter newParam = new PreviewParameter(attr.Attribute);
                                        AttributeParameter? ap = attr.Attribute as AttributeParameter;
                                        if (ap != null)
                                        {
                                            // found it
                                            if (ap.Name == "NORTALIAIdentity")
                                            {
                                                // Without a realtime identity, or with a blank
                                                // VisitorID and no identity keys, the value is "na".
                                                // Otherwise the whole identity is serialized to JSON
                                                // with Newtonsoft.Json and Base64-encoded from its
                                                // UTF-8 bytes.
                                                if (message.RealtimeIdentity == null || (string.IsNullOrWhiteSpace(message.RealtimeIdentity.VisitorID) &&
                                                    (message.RealtimeIdentity.IdentityKeys == null || message.RealtimeIdentity.IdentityKeys.Any() == false)))
                                                {
                                                    // No visitor ID and no identity keys
                                                    newParam.PreviewValue = "na";
                                                }
                                                else
                                                {
                                                    newParam.PreviewValue = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(message.RealtimeIdentity)));
                                                }
                                            }
                                            else
                                            {
                                                newParam.PreviewValue = ap.Value;
                                            }
                                        }
                                        else if (triggerMessages.DataflowDefinition?.ResolutionAttribute != null && attr.Attribute?.DatabaseColumnName == triggerMessages.DataflowDefinition?.ResolutionAttribute.DatabaseColumnName) // resolution attribute
                                        {
                                            // The column of the definition's resolution attribute
                                            // receives the message's RecordID.
                                            newParam.PreviewValue = message.RecordID;
                                        }
                                        else
                                        {
                                            newParam.PreviewValue = String.Empty;
                                        }
                                        sendDef.PreviewParameters.Parameters.Add(newParam);
                                    }
                                }
                                // Personalized content is inserted only after all preview
                                // parameters for the message have been added, so it can use every
                                // one of them.
                                action.OfferTemplate.ProcessPersonalizeContentInsert(sendDef, this.ProcessInstance);

                                if (action.Channel != null)
                                {
                                    string letterReason = string.Empty;
                                    // A message that fails validation is removed from its queue
                                    // with the Error reason, through the completion helper when
                                    // one exists, and any removal error is ignored. The message
                                    // then leaves the batch. Its offer history row is not
                                    // uncommitted here.
                                    if (!action.Channel.ValidateListenerSendDefinition(sendDef, action.OfferTemplate, out letterReason))
                                    {
                                        LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ChannelValidationFailed + ", " + letterReason);
                                        try
                                        {
                                            if(message.QueueMessage != null)
                                            {
                                                if (message.MessageCompletorHelper != null)
                                                {
                                                    message.MessageCompletorHelper.RemoveMessage(message.QueueMessage, QLCompletionReason.Error);
                                                }
                                                else
                                                {
                                                    message.QueueMessage.RemoveMessage();
                                                }
                                            }

                                        }
                                        catch (Exception) { }

                                        triggerMessages.Messages.Remove(message);
                                        if (triggerMessages.Messages.Any() == false)
                                        {
                                            // The return comes without an exception, so the outer
                                            // catch does not run and prefulfilmentError has no
                                            // effect on this path.
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region Offer Throttle 
                    if (channelExecutionArgs.IsResolutionWriter)
                    {
                        // Only the resolution writer passes the batch, and only then is a failed
                        // connectivity test treated as lock loss. Other channel executions test
                        // with no batch and ignore the result.
                        if (!TestChannelConnectivity(triggerMessages, false))
                        {
                            // The connectivity test refreshed the message locks and detected loss. Roll back the
                            // offer history we wrote above (by DeSelecting and Removing output history) and
                            // abandon the write transaction so another processor doesn't hit a duplicate
                            // RecordID on its own commit.
                            LoggerHelper.Log("Aborting Play_OperationalActivity: connectivity test reported lock loss; rolling back offer history", System.Diagnostics.TraceEventType.Warning, "Business Error");
                            LogCurrentActivity("Aborting activity: connectivity test reported lock loss; another processor will handle this batch");
                            this.UncommitListenerOfferHistory(triggerMessages, null);
                            prefulfilmentError = false;
                            return false;
                        }
                    }
                    else
                    {
                        TestChannelConnectivity(null, false);
                    }
                    #endregion

                    #region Unlock queues from channel execution
                    if (channelExecutionArgs.IsResolutionWriter)
                    {
                        // The messages are removed from the queue here, before fulfillment. Each
                        // message that could not be removed has its offer history uncommitted and
                        // leaves the batch, and the method goes on with whatever messages are
                        // left.
                        List<OperationalTriggerMessage>? failures = triggerMessages.RemoveAllMessages().Failures;
                        if (failures != null && failures.Any())
                        {
                            // roll back the failures, as we cannot guarantee message release, and cannot run multiple threads on the same data                                
                            this.UncommitListenerOfferHistory(triggerMessages, failures);

                            // Remove all failures so we can continue, as its possible other messages will be successfull
                            foreach (OperationalTriggerMessage failure in failures)
                            {
                                LoggerHelper.Log($"Unable to remove the message from the queue ({failure.RecordID}). Rolling back offer history", System.Diagnostics.TraceEventType.Error, "Business Error");
                                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.UnableToRemoveTheMessageFromTheQueueRollingBackOfferHistory, failure.RecordID));
                                triggerMessages.Messages.Remove(failure);
                            }

                            if (!triggerMessages.Messages.Any())
                            {
                                LoggerHelper.Log("Unable to continue as messages were not removed cleanly", System.Diagnostics.TraceEventType.Information, "Business Error");
                                LogCurrentActivity(PelneRex.Shared.Globalization.Shared.UnableToContinueAsMessagesWereNotRemovedCleanly);
                                return false;
                            }
                        }
                    }
                    #endregion
                    #region Offer Fulfillment
                    // Clearing the flag here means that a fulfillment exception uncommits offer
                    // history through the catch below but does not abandon locks on messages that
                    // were already removed.
                    prefulfilmentError = false;
                    // Fulfillment and the wait that follows both sit inside the try, so an
                    // exception from either also uncommits the batch's offer history.
                    this.ExecuteFufillment_OperationalActivity(triggerMessages, channelExecutionArgs);
                    WaitForCompletion(null);
                    #endregion
                }
                catch (Exception ex)
                {
                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ErrorExecutingListenerFulfillmentDeSelectingOfferHistoryRecord);
                    this.UncommitListenerOfferHistory(triggerMessages, null);
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }


                // Clean-up runs only after fulfillment has succeeded. Its errors are swallowed, so
                // they never change the result.
                try
                {
                    // if fail here, there are no errors in the actual process.. we just don't clean up
                    this.CleanUpAssets(true);
                }
                catch (Exception) { }

                #region Post-processing
                if (action.Channel != null)
                {
                    // cant call the post execution service after an error has been made
                    foreach (OperationalTriggerMessage message in triggerMessages.Messages)
                    {
                        // One post-channel service call is made per message left in the batch,
                        // with that message's queue message. A failed call is logged but the
                        // method still returns true.
                        ExternalServiceCallResult result = CampaignOutputHelper.ExecutePostChannelServiceCall(triggerMessages.ClientID.ToString(),
                            action.Channel,
                            action,
                            triggerMessages.InteractionID.ToString(),
                            triggerMessages.WorkflowAssociationID.ToString(),
                            triggerMessages.WorkflowAssociationInstanceID,
                            0,
                            channelExecutionArgs.ChannelExecutionID,
                            triggerMessages.IsSandbox,
                            Guid.Empty,
                            message.QueueMessage);

                        if (!result.Success)
                        {
                            // Each failure is written to the activity log. The exception, the
                            // message body and the service response go to the error log only when
                            // ErrorThrottler allows it for this workflow association.
                            bool canLogError = ErrorThrottler.CanLogError(triggerMessages.WorkflowAssociationID);
                            LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ErrorWithPostExecutionServiceCall);
                            if(canLogError && result.Error != null)
                            {
                                // log the stack trace of the service call failure
                                LoggerHelper.HandleException(result.Error, "Business Error");
                            }
                            // Detailed logging of service failure
                            System.Text.StringBuilder sb = new System.Text.StringBuilder(128);
                            // Each error message is written to the activity log and also
                            // collected, one per line, for the single error log entry below.
                            foreach(String s in result.ErrorMessages)
                            {
                                LogCurrentActivity(s);
                                sb.AppendLine(s); // appending for log file
                            }

                            if (!string.IsNullOrWhiteSpace(result.ServiceResponse))
                            {
                                LogCurrentActivity(result.ServiceResponse);
                            }

                            // Additional issue details for the error log
                            if (canLogError && !string.IsNullOrWhiteSpace(result.MessageBody))
                            {
                                // The message body and then the service response are appended only
                                // when logging is allowed and a body exists.
                                sb.AppendLine("Post channel execution call details");
                                sb.AppendLine("Message Body:");
                                sb.Append(result.MessageBody);

                                if (!string.IsNullOrWhiteSpace(result.ServiceResponse))
                                {
                                    sb.AppendLine("");
                                    sb.AppendLine("Service Response:");
                                    sb.Append(result.ServiceResponse);
                                }
                            }

                            if(canLogError)
                                LoggerHelper.Log(sb.ToString(), System.Diagnostics.TraceEventType.Error, "Business Error");
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Every exception is logged here, including those rethrown by the inner catches.
                LoggerHelper.HandleException(ex, "Business Error");

                // A prior abandon exception (from inside the throttle or publish paths) may have
                // already released the message locks. Skip the redundant final-catch abandon in
                // that case to avoid "cannot release lock of queue message as the provider is not
                // processing it" noise on an already-released lock.
                if (prefulfilmentError)
                {
                    try
                    {
                        // Only the resolution writer holds the batch's locks, so only it abandons
                        // them. A failure while abandoning is logged, and the original exception
                        // is still rethrown.
                        if (channelExecutionArgs.IsResolutionWriter)
                        {
                            triggerMessages.AbandonAllLocks();
                        }
                    }
                    catch (Exception ex2)
                    {
                        LoggerHelper.HandleException(ex2, "Business Error");
                    }
                }

                throw;
            }

            // This is reached after fulfillment and post-processing have run, whatever the
            // post-channel service calls returned.
            return true;
        }
    }
}
