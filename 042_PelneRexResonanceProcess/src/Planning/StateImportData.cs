/*
 * Buffers fulfillment-state events for one channel and writes them to either a relational database
 * or a document database. In relational mode each Add call appends a row to an in-memory
 * DataTable. Import then creates a staging table, bulk-inserts the rows, runs generated import
 * queries once per distinct results table of the active channel executions, optionally files
 * suppression records and copies the rows to a persistent table, and finally drops the staging
 * table. In document mode Add builds per-definition batches of push updates, and Import replays
 * each batch with an upserting update-many call on the matching database. A derived class that
 * turns on collection mode can call CollectStateData repeatedly to flush the buffer into the
 * staging table before a single Import, and TidyUp drops the staging table afterwards.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

#nullable enable
namespace PelneRex.Resonance.Process.Planning
{
    public class StateImportData
    {
        /// <summary>
        /// Operations connection string; used to load the offer-history and document definition
        /// collections and to build the state queue in Import.
        /// </summary>
        private readonly string _opsConnection;
        /// <summary>
        /// Copied from the adapter's document-database mode at construction; it routes both Add
        /// overloads and Merge.
        /// </summary>
        private readonly bool _isDocDB;
        /// <summary>
        /// True when events are matched to contacts by address key rather than by RPContactID; it
        /// decides the key column of both staging shapes, the index name, and which import and
        /// suppression queries run.
        /// </summary>
        private readonly bool _isAddressKeyMatch;
        /// <summary>
        /// Channel executions currently active; Add_DocDB resolves a channel execution ID to its
        /// offer-history definition here, and Import groups them by ResultsTableName to find every
        /// states table to load.
        /// </summary>
        private readonly List<PelneRex.Shared.DataModels.Client.ChannelExecution> _activeFulfillmentActivities;
        /// <summary>
        /// Document-mode batches: one per offer-history definition for states, plus one per
        /// document definition for suppressions, told apart by IsSuppression; filled by Add_DocDB
        /// and replayed by Import.
        /// </summary>
        private readonly List<DocDBStateUpdate> _docDBUpdates;
        /// <summary>
        /// Loaded on first need and then reused for every later event of this instance.
        /// </summary>
        private DocumentOfferHistoryDefinitions? _ohDefinitions;
        /// <summary>
        /// Document database definitions, also loaded on first need, used to find the definition a
        /// suppression batch targets.
        /// </summary>
        private DocumentDatabaseDefinitions? _docDefinitions;
        /// <summary>
        /// Document element or column name that holds the address key; defaults to the catalog's
        /// offer-history address-key name unless the constructor gets a non-blank override.
        /// </summary>
        private readonly string _addressKeyName;
        /// <summary>
        /// True only for address-key matching with an override key name; then both staging shapes
        /// carry an extra SuppressionKey column, and document suppressions look the contact up by
        /// the suppression key.
        /// </summary>
        private readonly bool _hasSeparateSuppressionKey;
        /// <summary>
        /// Source of the channel's ID, name, contact key and persistence settings.
        /// </summary>
        private readonly IChannelDataflow _channel;
        /// <summary>
        /// Name of the suppression list; a blank value disables every suppression step in both
        /// modes.
        /// </summary>
        private readonly string _suppressionTable;
        /// <summary>
        /// Passed through to the RPContactID import query to select its operational-resolution
        /// form.
        /// </summary>
        private readonly bool _useOperationalResolutionKey;

        /// <summary>
        /// The column name used to store the suppression key when it differs from the address key.
        /// </summary>
        internal const string SuppressionKeyColumnName = "SuppressionKey";

        /// <summary>
        /// The form that callers of another version name with checkTable; this version makes no table check when it
        /// is created, so the flag changes nothing.
        /// </summary>
        public StateImportData(DatabaseAdapterObjects dbObjects, string opsConnection, List<PelneRex.Shared.DataModels.Client.ChannelExecution> activeFulfillmentActivities,
            bool isAddressKeyMatch, IChannelDataflow channel, string addressKeyOverride, string suppressionTable, bool checkTable, bool useOperationalResolutionKey = false)
            : this(dbObjects, opsConnection, activeFulfillmentActivities, isAddressKeyMatch, channel, addressKeyOverride, suppressionTable, useOperationalResolutionKey)
        {
        }

        /// <summary>
        /// Sets all options and builds the empty row buffer. Example: isAddressKeyMatch true with
        /// addressKeyOverride "CustomerRef" gives _addressKeyName "CustomerRef" and a separate
        /// suppression key column. A blank override keeps the catalog default name and adds no
        /// extra column. With isAddressKeyMatch false the override still renames the key, but the
        /// column is never added.
        /// </summary>
        public StateImportData(DatabaseAdapterObjects dbObjects,
            string opsConnection,
            List<PelneRex.Shared.DataModels.Client.ChannelExecution> activeFulfillmentActivities,
            bool isAddressKeyMatch,
            IChannelDataflow channel,
            string addressKeyOverride = "",
            string suppressionTable = "",
            bool useOperationalResolutionKey = false)
        {
            _useOperationalResolutionKey = useOperationalResolutionKey;
            // No events have reached the staging table yet; CollectStateData and Import set this
            // once rows are bulk-inserted.
            _hasEventsFlag = false;
            _dbObjects = dbObjects;
            _opsConnection = opsConnection;
            _isDocDB = dbObjects.IsDocumentDatabaseMode;
            _isAddressKeyMatch = isAddressKeyMatch;
            _activeFulfillmentActivities = activeFulfillmentActivities;
            _channel = channel;
            _addressKeyName = DocumentDatabaseCatalogHelper.Elem_OH_AddressKey_Name;
            if (!string.IsNullOrWhiteSpace(addressKeyOverride))
            {
                _addressKeyName = addressKeyOverride;
            }
            _hasSeparateSuppressionKey = isAddressKeyMatch && !string.IsNullOrWhiteSpace(addressKeyOverride);
            // CreateResultsTable reads _dbObjects, _isAddressKeyMatch and
            // _hasSeparateSuppressionKey, so it must run after those assignments.
            SqlDataTable = CreateResultsTable();
            _docDBUpdates = new List<DocDBStateUpdate>();
            _suppressionTable = suppressionTable;
        }

        /// <summary>
        /// Gets the underlying <see cref="DataTable"/> used to stage state import rows before bulk
        /// insert into the temp table. Each <see cref="Add(string, string, int, DateTime, string, bool, string, decimal?, string?)"/>
        /// call appends a typed row to this table.
        /// </summary>
        public System.Data.DataTable SqlDataTable { get; private set; } = null!;

        /// <summary>
        /// Builds the SQL INSERT statement that files an address-key suppression record based on
        /// a row's <c>FulfillmentState</c>. When <paramref name="hasSeparateSuppressionKey"/> is
        /// true, the source select joins against the configured <see cref="SuppressionKeyColumnName"/>
        /// column rather than the address key, so a contact whose suppression key differs from
        /// its address key is still suppressed correctly.
        /// </summary>
        internal static string BuildAddressKeySuppressionInsert(IQueryGenerator queryGenerator,
            string suppressionTable,
            string statesTableName,
            string suppressionContactKey,
            bool hasSeparateSuppressionKey,
            string fulfillmentState,
            string suppressionMethod)
        {
            // When a separate key exists, the states row is read by SuppressionKey instead of
            // AddressKey, so the suppression list receives the suppression key value.
            var keyColumn = hasSeparateSuppressionKey ? SuppressionKeyColumnName : "AddressKey";
            // Rows staged without a suppression key keep SuppressionKey null; this extra filter
            // keeps them out of the insert.
            var suppressionNotNullClause = hasSeparateSuppressionKey
                ? $" AND a1.{queryGenerator.GetDatabaseObjectIndentifier(SuppressionKeyColumnName)} IS NOT NULL"
                : string.Empty;
            // Placeholders: {8} schema, {0} suppression table, {1} states table, {2} contact
            // column, {3} and {4} date and method columns, {5} key column, {6} state column, {7}
            // current timestamp, {9} and {10} quoted literals. DISTINCT removes duplicates within
            // the batch, and NOT EXISTS skips keys already listed. Example: fulfillmentState
            // "Bounced" with suppressionMethod "Hard Bounce" inserts each distinct key whose row
            // state is 'Bounced', with method 'Hard Bounce' and the current time. A single quote
            // in either value is doubled, and a null value becomes an empty literal.
            return string.Format("INSERT INTO {8}.{0} ({2}, {3}, {4}) SELECT DISTINCT {5}, {7}, '{10}' FROM {8}.{1} a1 WHERE NOT EXISTS (SELECT * FROM {8}.{0} s1 WHERE a1.{5} = s1.{2}) AND a1.{6} = '{9}'{11}",
                queryGenerator.GetDatabaseObjectIndentifier(suppressionTable),
                queryGenerator.GetDatabaseObjectIndentifier(statesTableName),
                queryGenerator.GetDatabaseObjectIndentifier(suppressionContactKey),
                queryGenerator.GetDatabaseObjectIndentifier("DateUnsubscribed"),
                queryGenerator.GetDatabaseObjectIndentifier("UnsubscribedMethod"),
                queryGenerator.GetDatabaseObjectIndentifier(keyColumn),
                queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState"),
                queryGenerator.GetQueryString_CurrentTimeStamp(),
                queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                fulfillmentState?.Replace("'", "''"),
                suppressionMethod?.Replace("'", "''"),
                suppressionNotNullClause);
        }

        /// <summary>
        /// Builds the SQL INSERT statement that files a (offer-history-) suppression record for
        /// every row in <paramref name="statesTableName"/> whose fulfillment state matches. Joins
        /// through the offer-history table to translate RPContactID into the suppression contact key.
        /// </summary>
        internal static string BuildOfferHistorySuppressionInsert(IQueryGenerator queryGenerator,
            string suppressionTable,
            string statesTableName,
            string offerHistoryTableName,
            string suppressionContactKey,
            string fulfillmentState,
            string suppressionMethod)
        {
            // Same shape as the address-key form, but the suppressed value is the AddressKey of
            // the offer-history row (a2) that shares RPContactID with the staged row (a1). The
            // states table here therefore holds contact IDs, and NOT EXISTS compares that
            // AddressKey with the suppression contact column.
            return string.Format("INSERT INTO {8}.{0} ({2}, {3}, {4}) SELECT DISTINCT a2.{5}, {7}, '{10}' FROM {8}.{1} a1 INNER JOIN {8}.{11} a2 ON a2.{12} = a1.{12} WHERE NOT EXISTS (SELECT * FROM {8}.{0} s1 WHERE a2.{5} = s1.{2}) AND a1.{6} = '{9}'",
                queryGenerator.GetDatabaseObjectIndentifier(suppressionTable),
                queryGenerator.GetDatabaseObjectIndentifier(statesTableName),
                queryGenerator.GetDatabaseObjectIndentifier(suppressionContactKey),
                queryGenerator.GetDatabaseObjectIndentifier("DateUnsubscribed"),
                queryGenerator.GetDatabaseObjectIndentifier("UnsubscribedMethod"),
                queryGenerator.GetDatabaseObjectIndentifier("AddressKey"),
                queryGenerator.GetDatabaseObjectIndentifier("FulfillmentState"),
                queryGenerator.GetQueryString_CurrentTimeStamp(),
                queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema),
                fulfillmentState?.Replace("'", "''"),
                suppressionMethod?.Replace("'", "''"),
                queryGenerator.GetDatabaseObjectIndentifier(offerHistoryTableName),
                queryGenerator.GetDatabaseObjectIndentifier("RPContactID"));
        }

        /// <summary>
        /// Stage a single state event into the import buffer for later bulk insert.
        /// The address-keyed overload writes to the SQL <see cref="DataTable"/> when the channel
        /// is relational, or to the document-database update staging when the channel is doc-db.
        /// </summary>
        /// <param name="addressKey">Address/lookup key for the contact this state applies to.</param>
        /// <param name="stateName">Fulfillment state name (e.g. "Delivered", "Opened").</param>
        /// <param name="channelExecutionID">ID of the channel execution this state belongs to.</param>
        ///  <param name="eventDate">Timestamp of the event being recorded.</param>
        /// <param name="eventDetails">Free-form details (bounce reason, click URL etc.).</param>
        /// <param name="isSuppression">True when the event should also create a suppression record.</param>
        /// <param name="suppressionMethod">Suppression method code (e.g. "Hard Bounce").</param>
        /// <param name="metricValue">Optional numeric metric reported with the event.</param>
        /// <param name="suppressionKey">Optional separate suppression key; ignored unless the suppression table uses one.</param>
        public void Add(string addressKey, string stateName, int channelExecutionID, DateTime eventDate, string eventDetails = "", bool isSuppression = false, string suppressionMethod = "", decimal? metricValue = default, string? suppressionKey = null)
        {
            // Document mode never touches the row buffer, so SqlDataTable stays empty and the
            // relational path of Import is not used.
            if (_isDocDB)
            {
                Add_DocDB(addressKey, stateName, channelExecutionID, eventDate, eventDetails, isSuppression, suppressionMethod, metricValue, suppressionKey);
                return;
            }
            var row = SqlDataTable.NewRow();
            // Which key column exists depends on the shape built in CreateResultsTable, which
            // branches on the same flag.
            if (_isAddressKeyMatch)
            {
                row["AddressKey"] = addressKey;
                // The SuppressionKey column exists only when _hasSeparateSuppressionKey is true; a
                // blank key leaves the cell null, which the address-key suppression insert filters
                // out.
                if (_hasSeparateSuppressionKey && !string.IsNullOrWhiteSpace(suppressionKey))
                {
                    row[SuppressionKeyColumnName] = suppressionKey;
                }
            }
            else
            {
                // Mirrors the column type chosen in CreateResultsTable: Int64 when incrementing
                // ints are supported, otherwise string.
                if (_dbObjects.IsDocumentDatabaseMode == false && _dbObjects.QueryGenerator.IsIncrementingIntSupported)
                {
                    // Example: "12345" is stored as 12345, while a value that is not a whole
                    // number, such as "abc" or "", is stored as 0.
                    row["RPContactID"] = long.TryParse(addressKey, out var convertedAddressKey) ? convertedAddressKey : 0;
                }
                else
                {
                    // Here the column is a string, so the key is stored as given.
                    row["RPContactID"] = addressKey;
                }
            }
            row["FulfillmentState"] = stateName;
            row["ChannelExecutionID"] = channelExecutionID;
            row["Timestamp"] = eventDate;
            // Blank details and a missing metric leave the cells null rather than storing empty
            // values.
            if (!string.IsNullOrWhiteSpace(eventDetails))
            {
                row["EventName"] = eventDetails;
            }
            if (metricValue.HasValue)
            {
                row["MetricValue"] = metricValue;
            }
            // The row is only buffered; nothing reaches the database until CollectStateData or
            // Import bulk-inserts it.
            SqlDataTable.Rows.Add(row);
        }

        /// <summary>
        /// Stage a single state event using the contact's <paramref name="rpContactID"/> directly,
        /// for channels that already know the resolved contact ID and bypass address-key resolution.
        /// </summary>
        /// <param name="rpContactID">Resolved contact ID for the event.</param>
        /// <param name="stateName">Fulfillment state name (e.g. "Delivered", "Opened").</param>
        /// <param name="channelExecutionID">ID of the channel execution this state belongs to.</param>
        ///  <param name="eventDate">Timestamp of the event being recorded.</param>
        /// <param name="eventDetails">Free-form details (bounce reason, click URL etc.).</param>
        /// <param name="isSuppression">True when the event should also create a suppression record.</param>
        /// <param name="suppressionMethod">Suppression method code (e.g. "Hard Bounce").</param>
        /// <param name="metricValue">Optional numeric metric reported with the event.</param>
        public void Add(object rpContactID, string stateName, int channelExecutionID, DateTime eventDate, string eventDetails = "", bool isSuppression = false, string suppressionMethod = "", decimal? metricValue = default)
        {
            // In document mode the contact ID is not forwarded; Add_DocDB receives an empty key
            // and no suppression key.
            if (_isDocDB)
            {
                Add_DocDB(string.Empty, stateName, channelExecutionID, eventDate, eventDetails, isSuppression, suppressionMethod, metricValue, null);
                return;
            }
            // The value goes into RPContactID as passed; if it cannot be converted to that
            // column's type (Int64 or string, see CreateResultsTable), the DataRow assignment
            // throws.
            var row = SqlDataTable.NewRow();
            row["RPContactID"] = rpContactID;
            row["FulfillmentState"] = stateName;
            row["ChannelExecutionID"] = channelExecutionID;
            row["Timestamp"] = eventDate;
            if (!string.IsNullOrWhiteSpace(eventDetails))
            {
                row["EventName"] = eventDetails;
            }
            if (metricValue.HasValue)
            {
                row["MetricValue"] = metricValue;
            }
            SqlDataTable.Rows.Add(row);
        }

        /// <summary>
        /// Turns one event into document-database update items. With a positive channel execution
        /// ID it appends a push of a state element to the batch of that execution's offer-history
        /// definition. When the suppression flag and a method are set, it also files a suppression
        /// push: into the definition of this execution, or, when no execution was resolved, into
        /// every document definition used by the channel's active executions.
        /// </summary>
        private void Add_DocDB(string addressKey, string stateName, int channelExecutionID, DateTime eventDate, string eventDetails = "", bool isSuppression = false, string suppressionMethod = "", decimal? metricValue = default, string? suppressionKey = null)
        {
            try
            {
                DocDBStateUpdate? existingUpdate = null;
                // A zero or negative ID skips the state update; existingUpdate then stays null,
                // which sends any suppression down the channel-wide branch below.
                if (channelExecutionID > 0)
                {
                    var exec = _activeFulfillmentActivities.FirstOrDefault(a => a.ChannelExecutionID == channelExecutionID);
                    if (exec is null)
                    {
                        // An execution missing from the active list drops the whole event,
                        // suppression included.
                        return;
                    }
                    var defID = exec.DataflowTemplateDefinitionID;
                    // All events of the same offer-history definition share this state batch;
                    // suppression batches are excluded because they are keyed by a document
                    // definition ID instead.
                    existingUpdate = _docDBUpdates.FirstOrDefault(d => d.DefinitionID == defID && !d.IsSuppression);
                    if (existingUpdate == null)
                    {
                        existingUpdate = new DocDBStateUpdate
                        {
                            DefinitionID = defID
                        };
                        // Loaded once per instance and reused.
                        _ohDefinitions ??= CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(_opsConnection, false);
                        existingUpdate.DBDefinition = _ohDefinitions.GetObject(defID);
                        if (existingUpdate.DBDefinition is null)
                        {
                            // An unknown definition drops the event without adding an empty batch.
                            return;
                        }
                        _docDBUpdates.Add(existingUpdate);
                    }

                    // Lookup filter that selects the offer-history documents to update.
                    var decision = new DocumentDatabaseDecision
                    {
                        DocumentDefinition = existingUpdate.DBDefinition
                    };
                    bool isUpdateManyItemToUpsert = false;
                    string? keyValue = null;
                    // Address-key matching filters on the address key plus the channel execution
                    // ID.
                    if (_isAddressKeyMatch)
                    {
                        decision.AddDecisionItem(_addressKeyName, null, addressKey);
                        decision.AddDecisionItem(DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, DocumentDatabaseCatalogHelper.ElemChannelExecutionID, channelExecutionID);
                    }
                    else
                    {
                        // Contact-ID matching filters on the execution's contact ID element, and
                        // the update item below is marked as keyed by that ID.
                        decision.AddDecisionItem(DocumentDatabaseCatalogHelper.ElemChannelExecutionRPContactID_Name, DocumentDatabaseCatalogHelper.ElemChannelExecutionRPContactID, addressKey);
                        isUpdateManyItemToUpsert = true;
                        keyValue = addressKey;
                    }

                    // Nested rule over the states sub-object, attached to the filter with
                    // RuleIsPassed; it compares the state name, and also the detail when one is
                    // given.
                    var nestedState = new DocumentDatabaseDecision
                    {
                        DocumentDefinition = existingUpdate.DBDefinition,
                        ObjectID = DocumentDatabaseCatalogHelper.DocOfferHistoryStates_ID,
                    };
                    decision.DecisionItems.Add(new DecisionRuleAssociation
                    {
                        DecisionRule = nestedState,
                        EvaluationMode = DecisionRuleEvaluation.RuleIsPassed,
                    });
                    nestedState.DecisionItems.Add(new DecisionAttributeString
                    {
                        Name = DocumentDatabaseCatalogHelper.Elem_State_Name_Name,
                        ParameterID = DocumentDatabaseCatalogHelper.Elem_State_Name_ID,
                        Values = new System.Collections.ObjectModel.ObservableCollection<DecisionStringValue> { new DecisionStringValue { Value = stateName } },
                        Operator = DecisionAttributeStringOperator.IsEqualTo,
                    });

                    // Element pushed into the states array: name, contact ID in contact-ID mode,
                    // execution ID, optional detail, timestamp and optional metric.
                    var docStates = new DocumentElementList
                    {
                        { DocumentDatabaseCatalogHelper.Elem_State_Name_Name, stateName },
                    };
                    if (!_isAddressKeyMatch)
                    {
                        docStates.Add("RPContactID", addressKey);
                    }
                    docStates.Add("ChannelExecutionID", channelExecutionID);
                    if (!string.IsNullOrWhiteSpace(eventDetails))
                    {
                        docStates.Add(DocumentDatabaseCatalogHelper.Elem_State_Detail_Name, eventDetails);
                        nestedState.DecisionItems.Add(new DecisionAttributeString
                        {
                            Name = DocumentDatabaseCatalogHelper.Elem_State_Detail_Name,
                            ParameterID = DocumentDatabaseCatalogHelper.Elem_State_Detail_ID,
                            Values = new System.Collections.ObjectModel.ObservableCollection<DecisionStringValue> { new DecisionStringValue { Value = eventDetails } },
                            Operator = DecisionAttributeStringOperator.IsEqualTo,
                        });
                    }
                    docStates.Add(DocumentDatabaseCatalogHelper.Elem_State_Timestamp_Name, eventDate);
                    if (metricValue.HasValue)
                    {
                        docStates.Add(DocumentDatabaseCatalogHelper.Elem_State_Value_Name, metricValue.Value);
                    }
                    // Update-many item using the filter above; IsKey and KeyValue are set only in
                    // contact-ID mode.
                    var updateItem = new DocumentUpdateItem
                    {
                        LookupFilter = decision,
                        IsUpdateManyItem = true,
                        IsKey = isUpdateManyItemToUpsert,
                        KeyValue = keyValue,
                    };
                    updateItem.PushItems.Add(DocumentDatabaseCatalogHelper.DocOfferHistoryStates_Name, docStates);
                    // Stored for Import; nothing is written to the database here.
                    existingUpdate.Updates.Add(updateItem);
                }

                // Suppression needs both the flag and a non-blank method; if either is missing,
                // only the state update is filed.
                if (isSuppression && !string.IsNullOrWhiteSpace(suppressionMethod))
                {
                    // Each guard below drops only the suppression; any state update queued above
                    // remains.
                    if (_channel is null || _channel.ContactKey is null)
                    {
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(addressKey))
                    {
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(_suppressionTable))
                    {
                        return;
                    }

                    // Loaded once per instance and reused.
                    _docDefinitions ??= CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(_opsConnection, false);

                    // If we didn't have a channel execution ID that was valid, then we need
                    // to apply this "unsubscribe" to all of the offer history tables that
                    // the channel's offers would be in.
                    if (existingUpdate == null)
                    {
                        // Several offer-history definitions can share one document definition;
                        // this list keeps one suppression item per document definition for each
                        // event.
                        var definitionIDsSeen = new List<Guid>();
                        // Distinct offer-history definition IDs of the active executions on this
                        // channel. Example: three executions on two definitions that share one
                        // document definition yield a single suppression update item.
                        foreach (var offerHistoryDefinitionID in _activeFulfillmentActivities.Where(a => a.ChannelID == _channel.ID).Select(a => a.DataflowTemplateDefinitionID).Distinct().ToList())
                        {
                            _ohDefinitions ??= CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(_opsConnection, false);
                            var ohDefinition = _ohDefinitions.GetObject(offerHistoryDefinitionID);
                            if (ohDefinition is not null &&
                                ohDefinition.DocumentDefinition is not null &&
                                !definitionIDsSeen.Contains(ohDefinition.DocumentDefinition.ID))
                            {
                                // Suppression batches are keyed by document definition ID plus
                                // IsSuppression, which keeps them separate from state batches
                                // keyed by offer-history definition ID.
                                var defDetails = _docDBUpdates.FirstOrDefault(d => d.DefinitionID == ohDefinition.DocumentDefinition.ID && d.IsSuppression);
                                if (defDetails == null)
                                {
                                    defDetails = new DocDBStateUpdate
                                    {
                                        DefinitionID = ohDefinition.DocumentDefinition.ID,
                                        IsSuppression = true,
                                        DBDefinition = ohDefinition.DocumentDefinition,
                                    };
                                    // A matching document database definition replaces the
                                    // offer-history document definition as the batch target;
                                    // without one, the batch keeps the offer-history document
                                    // definition.
                                    var suppressionTableDefinition = _docDefinitions.GetObject(ohDefinition.DocumentDefinition.ID);
                                    if (suppressionTableDefinition is not null)
                                    {
                                        defDetails.DBDefinition = suppressionTableDefinition;
                                    }
                                    _docDBUpdates.Add(defDetails);
                                }
                                definitionIDsSeen.Add(ohDefinition.DocumentDefinition.ID);

                                // No channel execution ID is recorded in this channel-wide case.
                                AddDocDBSuppressionUpdate(defDetails, addressKey, suppressionMethod, eventDate, null, suppressionKey);
                            }
                        }
                    }
                    // Otherwise, just apply it to this offer history table if we have the right channel ID.
                    else
                    {
                        // DBDefinition of a state batch comes from the offer-history collection,
                        // so the cast holds; without a document definition no suppression is
                        // filed.
                        if (((DocumentOfferHistoryDefinition)existingUpdate.DBDefinition).DocumentDefinition == null)
                        {
                            return;
                        }
                        var defID = ((DocumentOfferHistoryDefinition)existingUpdate.DBDefinition).DocumentDefinition!.ID;
                        var defDetails = _docDBUpdates.FirstOrDefault(d => d.DefinitionID == defID && d.IsSuppression);
                        if (defDetails == null)
                        {
                            defDetails = new DocDBStateUpdate
                            {
                                DefinitionID = defID,
                                IsSuppression = true,
                                DBDefinition = _docDefinitions.GetObject(defID),
                            };
                            // In this branch a missing document database definition drops the
                            // suppression instead of falling back.
                            if (defDetails.DBDefinition is null)
                            {
                                return;
                            }
                            _docDBUpdates.Add(defDetails);
                        }

                        // The resolved channel execution ID is stored with the suppression
                        // element.
                        AddDocDBSuppressionUpdate(defDetails, addressKey, suppressionMethod, eventDate, channelExecutionID, suppressionKey);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged, then rethrown with the original stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends one suppression push to a suppression batch. When matching by address key, the
        /// contact lookup uses the channel's contact key. Otherwise it uses the definition's lookup
        /// key with the tail of the address key. The pushed element records the suppression list
        /// name, reason, timestamp and, when known, the channel execution.
        /// </summary>
        private void AddDocDBSuppressionUpdate(DocDBStateUpdate defDetails, string addressKey, string suppressionMethod, DateTime eventDate, int? channelExecutionID, string? suppressionKey = null)
        {
            try
            {
                // Resolve which value to look up the contact by.
                // When a separate suppression key column exists, use the suppression key value.
                // Otherwise, fall back to the address key.
                string lookupValue = addressKey;
                // Separate-key mode needs a suppression key; without one, no item is added for
                // this event.
                if (_hasSeparateSuppressionKey)
                {
                    if (string.IsNullOrWhiteSpace(suppressionKey))
                    {
                        // Cannot locate the contact without a suppression key; skip.
                        return;
                    }
                    lookupValue = suppressionKey!;
                }

                var decision = new DocumentDatabaseDecision
                {
                    DocumentDefinition = defDetails.DBDefinition,
                };
                // First choice: the contact key is an attribute parameter and is used as is.
                if (_channel != null && _channel.ContactKey is AttributeParameter apConatctKey && _isAddressKeyMatch)
                {
                    decision.AddDecisionItem(apConatctKey, lookupValue);
                }
                else if (_channel != null && _channel.ContactKey != null && _isAddressKeyMatch)
                {
                    // Otherwise the contact key's column name is used as a plain element name.
                    decision.AddDecisionItem(_channel.ContactKey.DatabaseColumnName, null, lookupValue);
                }
                else
                {
                    // Address keys are often in the form of account key - contact key, so let's split this out.
                    var lookupCK = (addressKey ?? string.Empty).Split('_').Last();
                    // lookupCK is the text after the last underscore of the address key: "A12_C34"
                    // gives "C34", a key with no underscore is used whole, and null gives an empty
                    // string. The definition's lookup key is resolved to an attribute parameter
                    // when possible, and otherwise used as a raw element name.
                    var ap = defDetails.DBDefinition.DocumentCatalog.GetAttributeParameter(defDetails.DBDefinition, null, defDetails.DBDefinition.LookupKey);
                    if (ap != null)
                    {
                        decision.AddDecisionItem(ap, lookupCK);
                    }
                    else
                    {
                        decision.AddDecisionItem(defDetails.DBDefinition.LookupKey, null, lookupCK);
                    }
                }

                // Nested rule over the suppression sub-object, matching entries whose name equals
                // the suppression list name.
                var nestedState = new DocumentDatabaseDecision
                {
                    DocumentDefinition = defDetails.DBDefinition,
                    ObjectID = DocumentDatabaseCatalogHelper.Doc_Suppression_ID
                };
                decision.DecisionItems.Add(new DecisionRuleAssociation
                {
                    DecisionRule = nestedState,
                    EvaluationMode = DecisionRuleEvaluation.RuleIsPassed,
                });
                nestedState.DecisionItems.Add(new DecisionAttributeString
                {
                    Name = DocumentDatabaseCatalogHelper.Elem_Suppression_Name_Name,
                    ParameterID = DocumentDatabaseCatalogHelper.Elem_Suppression_Name_ID,
                    Values = new System.Collections.ObjectModel.ObservableCollection<DecisionStringValue> { new DecisionStringValue { Value = _suppressionTable } },
                    Operator = DecisionAttributeStringOperator.IsEqualTo,
                });

                // Element pushed into the suppression array.
                var docSuppressions = new DocumentElementList
                {
                    { DocumentDatabaseCatalogHelper.Elem_Suppression_Name_Name, _suppressionTable },
                    { DocumentDatabaseCatalogHelper.Elem_Suppression_Reason_Name, suppressionMethod },
                };
                // The value is null in the channel-wide case from Add_DocDB, so no execution ID is
                // recorded there.
                if (channelExecutionID.HasValue)
                {
                    docSuppressions.Add(DocumentDatabaseCatalogHelper.Elem_Suppression_CHEX_Name, channelExecutionID.Value);
                }
                docSuppressions.Add(DocumentDatabaseCatalogHelper.Elem_Suppression_TS_Name, eventDate);

                // Not keyed, unlike contact-ID state items.
                var updateItem = new DocumentUpdateItem
                {
                    LookupFilter = decision,
                    IsUpdateManyItem = true,
                    IsKey = false,
                };
                updateItem.PushItems.Add(DocumentDatabaseCatalogHelper.Doc_Suppression_Name, docSuppressions);
                defDetails.Updates.Add(updateItem);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Flushes the buffered rows into the staging table, so buffering can continue across
        /// batches before one Import. It is valid only when a derived class reports collection mode
        /// and throws a planning exception otherwise. An empty buffer does nothing. Each call
        /// builds and runs create-table and index queries, bulk-inserts the buffer, then clears it.
        /// </summary>
        public virtual void CollectStateData()
        {
            try
            {
                if (IsOfferHistoryStateTempTableInCollectionMode == false)
                {
                    throw PlanningException.CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse(nameof(IsOfferHistoryStateTempTableInCollectionMode));
                }
                if (SqlDataTable.Rows.Count == 0)
                {
                    return;
                }

                // Tells Import that the staging table holds rows even though the buffer is about
                // to be emptied.
                _hasEventsFlag = true;
                var queryGenerator = _dbObjects.QueryGenerator;
                var databaseAccess = _dbObjects.DatabaseAccess;

                _resultsTable = CreateStateTable(OfferHistoryStateTempTableName);
                var queries = new List<string>();
                queryGenerator.GetQueryStrings_CreateTable(queries, _resultsTable, null, string.Empty, true);
                // The index covers the key column plus ChannelExecutionID and includes state,
                // event name and timestamp; in address-key mode it is named AddressKey_CEID,
                // otherwise RPContactID_CEID.
                var indexName = _isAddressKeyMatch ? "AddressKey" : "RPContactID";
                var dbIndex = new DatabaseIndex($"{indexName}_CEID",
                    [indexName, "ChannelExecutionID"]);
                dbIndex.IncludeColumns =
                [
                    "FulfillmentState", "EventName", "Timestamp",
                ];
                queryGenerator.GetQueryStrings_IndexColumn(queries,
                    queryGenerator.WriteSchema,
                    _resultsTable.TableName,
                    dbIndex);
                databaseAccess.Execute(queries);
                databaseAccess.PerformBulkInsert(_resultsTable.Schema, _resultsTable.TableName, SqlDataTable);

                // Clearing after a successful insert keeps a later CollectStateData or Import from
                // inserting the same rows again.
                SqlDataTable.Clear();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Writes everything staged. Document mode replays each batch in _docDBUpdates. Relational
        /// mode loads the staging table into every states table, applies suppressions, optionally
        /// persists the rows, and drops the staging table unless persistTempTable is set.
        /// suppressions maps a fulfillment state to the suppression method to record, and
        /// suppressionContactKey names the contact column of the suppression table. _hasEventsFlag
        /// is reset in every case, even after an exception.
        /// </summary>
        public void Import(Dictionary<string, string>? suppressions = null, bool persistTempTable = false, string suppressionContactKey = "EmailAddress")
        {
            try
            {
                // Caches one adapter per non-main database ID, so each secondary database is
                // connected only once per Import.
                var dbDocDatabaseStateMap = new Dictionary<Guid, DatabaseAdapterObjects>();
                if (_dbObjects.IsDocumentDatabaseMode)
                {
                    foreach (var docUpdate in _docDBUpdates)
                    {
                        DatabaseAdapterObjects dboToUse = _dbObjects;
                        // Batches on the main database reuse this instance's adapter.
                        if (docUpdate.DBDefinition.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                        {
                            if (dbDocDatabaseStateMap.ContainsKey(docUpdate.DBDefinition.DatabaseID))
                            {
                                dboToUse = dbDocDatabaseStateMap[docUpdate.DBDefinition.DatabaseID];
                            }
                            else
                            {
                                // The connection context, when present, is cloned for the target
                                // database.
                                dboToUse = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(_dbObjects.ClientID, docUpdate.DBDefinition.DatabaseID, false, _dbObjects?.DatabaseAccess?.ConnectionContext?.Clone(docUpdate.DBDefinition.DatabaseID)).DatabaseObjects;
                                dbDocDatabaseStateMap.Add(docUpdate.DBDefinition.DatabaseID, dboToUse);
                            }
                        }
                        var executionContext = dboToUse.DocumentDatabaseFactory!.GetDatabaseConnector().GetNewExecutionContext(docUpdate.DBDefinition);
                        // Applies all items of the batch in one upserting update-many call.
                        executionContext.UpdateManyWithUpsert(string.Empty, docUpdate.Updates);
                        // Persistence needs channel support, the channel setting and a table name.
                        if (_channel.IsPersistImportStateDataSupported && _channel.PersistStateImportData && !string.IsNullOrWhiteSpace(_channel.StateImportDataTableName))
                        {
                            var docExecutionContext = dboToUse.DocumentDatabaseFactory!.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                            var docEntry = new DocumentElementList();
                            // All push elements of every item in the batch are flattened into one
                            // document, which is inserted into the persistence collection once per
                            // batch.
                            foreach (var item in docUpdate.Updates)
                            {
                                foreach (var entry in item.PushItems)
                                {
                                    docEntry.Add(new DocumentUpdateElement(entry.Name, entry.Value));
                                }
                            }
                            docExecutionContext.InsertIntoCollection(_channel.StateImportDataTableName, [docEntry]);
                        }
                    }
                }
                else
                {
                    var queryGenerator = _dbObjects.QueryGenerator;
                    var databaseAccess = _dbObjects.DatabaseAccess;

                    // Shape and name are rebuilt here; in collection mode they must match what
                    // CollectStateData created, because the import queries read from this table
                    // name.
                    _resultsTable = CreateStateTable(OfferHistoryStateTempTableName);
                    var queries = new List<string>();
                    var indexName = _isAddressKeyMatch ? "AddressKey" : "RPContactID";
                    // Same index as CollectStateData; it is reused below for the persistent table.
                    var dbIndex = new DatabaseIndex($"{indexName}_CEID", [indexName, "ChannelExecutionID"]) { IncludeColumns = ["FulfillmentState", "EventName", "Timestamp"] };
                    // Outside collection mode the buffer is loaded here; in collection mode
                    // CollectStateData has already done it.
                    if (!IsOfferHistoryStateTempTableInCollectionMode)
                    {
                        queryGenerator.GetQueryStrings_CreateTable(queries, _resultsTable, string.Empty, string.Empty);
                        queryGenerator.GetQueryStrings_IndexColumn(queries, 
                            queryGenerator.WriteSchema,
                            _resultsTable.TableName,
                            dbIndex);
                        // With an empty buffer the create and index queries are never executed and
                        // _hasEventsFlag stays false.
                        if (SqlDataTable.Rows.Count > 0)
                        {
                            _hasEventsFlag = true;
                            databaseAccess.Execute(queries);
                            databaseAccess.PerformBulkInsert(_resultsTable.Schema, _resultsTable.TableName, SqlDataTable);
                        }
                        // Discarding the list keeps the unexecuted create queries out of the
                        // batches that follow.
                        queries = new List<string>();
                    }
                    // Nothing was staged, so the staging table is dropped unless it should be
                    // kept, any error is logged, and the method returns without running import
                    // queries.
                    if (!_hasEventsFlag)
                    {
                        try
                        {
                            if (!persistTempTable)
                            {
                                queryGenerator.GetQueryStrings_DropTable(queries, _resultsTable.Schema, _resultsTable.TableName);
                            }
                            databaseAccess.Execute(queries);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                        return;
                    }

                    // Distinct ResultsTableName values of the active executions; each names an
                    // offer-history table whose states table is "<name>_States". Example:
                    // executions on OH1, OH1 and OH2 give OH1 and OH2, loaded into OH1_States and
                    // OH2_States.
                    var distinctConnectionStrings = _activeFulfillmentActivities.GroupBy(chEx => chEx.ResultsTableName).Select(chExG => chExG.Key).ToList();
                    // Collects the suppression INSERT statements built inside the loop for
                    // contact-ID mode.
                    var affectedTableNames = new List<string>();
                    foreach (var connectionString in distinctConnectionStrings)
                    {
                        var identityInitializing = "";
                        var identityFinalizing = "";
                        // Without native identity columns, EventID is filled by the generator's
                        // identity function between the initialization and finalization queries;
                        // the two strings are spliced into the import query's column and value
                        // lists.
                        if (!queryGenerator.IsIdentityFieldSupported)
                        {
                            queryGenerator.AddIdentityInitializationQueries(queries, queryGenerator.WriteSchema, $"{connectionString}_States", "EventID");
                            identityInitializing = $"{queryGenerator.GetDatabaseObjectIndentifier("EventID")}, ";
                            identityFinalizing = $"{queryGenerator.GetIdentityFunction(queryGenerator.WriteSchema, $"{connectionString}_States", "EventID")},";
                        }

                        // Address-key mode joins on _addressKeyName; contact-ID mode joins on
                        // RPContactID, optionally in its operational-resolution form.
                        if (_isAddressKeyMatch)
                        {
                            queryGenerator.GetQueryStrings_OfferHistoryStatesImportQueries(queries, connectionString, $"{connectionString}_States", _resultsTable.TableName, identityInitializing, identityFinalizing, _addressKeyName, false, queryGenerator.WriteSchema, "Timestamp");
                        }
                        else if (_useOperationalResolutionKey == true)
                        {
                            queryGenerator.GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactID(queries, $"{connectionString}_States", _resultsTable.TableName, identityInitializing, identityFinalizing, false, queryGenerator.WriteSchema, "Timestamp", _useOperationalResolutionKey, connectionString);
                        }
                        else
                        {
                            queryGenerator.GetQueryStrings_OfferHistoryStatesImportQueriesWithRPContactID(queries, $"{connectionString}_States", _resultsTable.TableName, identityInitializing, identityFinalizing, false, queryGenerator.WriteSchema, "Timestamp");
                        }
                        if (!queryGenerator.IsIdentityFieldSupported)
                        {
                            queryGenerator.AddIdentityFinalizationQueries(queries, queryGenerator.WriteSchema, $"{connectionString}_States", "EventID");
                        }

                        // Queries for this states table run through the state queue and are then
                        // cleared, so the next results table starts with an empty list.
                        var stateQueue = new WorkflowInteraction.StateQueueInsertInstance(_opsConnection, databaseAccess, queryGenerator, $"{connectionString}_States");
                        stateQueue.ExecuteQueries(queries);
                        queries.Clear();

                        // Contact-ID suppressions join through each results table, so one
                        // statement is built here per table and suppression entry, and all of them
                        // run after the loop.
                        if (!string.IsNullOrWhiteSpace(_suppressionTable) && suppressions != null && suppressions.Any() && !_isAddressKeyMatch)
                        {
                            foreach (var suppression in suppressions)
                            {
                                affectedTableNames.Add(BuildOfferHistorySuppressionInsert(
                                    queryGenerator,
                                    _suppressionTable,
                                    _resultsTable.TableName,
                                    connectionString,
                                    suppressionContactKey,
                                    suppression.Key,
                                    suppression.Value));
                            }
                        }
                    }
                    // Suppressions run only with a suppression table and at least one mapping.
                    if (!string.IsNullOrWhiteSpace(_suppressionTable) && suppressions != null && suppressions.Any())
                    {
                        if (!_isAddressKeyMatch)
                        {
                            queries.AddRange(affectedTableNames);
                        }
                        else
                        {
                            // Address-key suppressions read only the staging table, so one
                            // statement per mapping is enough.
                            foreach (var suppression in suppressions)
                            {
                                queries.Add(BuildAddressKeySuppressionInsert(
                                    queryGenerator,
                                    _suppressionTable,
                                    _resultsTable.TableName,
                                    suppressionContactKey,
                                    _hasSeparateSuppressionKey,
                                    suppression.Key,
                                    suppression.Value));
                            }
                        }
                    }
                    // Copies the staging rows into a persistent table when the channel supports
                    // and enables it.
                    if (_channel.IsPersistImportStateDataSupported)
                    {
                        if (_channel.PersistStateImportData && !string.IsNullOrWhiteSpace(_channel.StateImportDataTableName))
                        {
                            // Same column order as the staging table, which the SELECT * copy
                            // relies on.
                            var persistentTable = CreateStateTable(_channel.StateImportDataTableName);
                            queryGenerator.GetQueryStrings_CreateTable(queries, persistentTable, null, string.Empty, true);
                            queryGenerator.GetQueryStrings_IndexColumn(queries,
                                queryGenerator.WriteSchema,
                                persistentTable.TableName,
                                dbIndex);
                            var dbSchema = queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema);
                            var dbTableNew = queryGenerator.GetDatabaseObjectIndentifier(persistentTable.TableName);
                            var dbTableOld = queryGenerator.GetDatabaseObjectIndentifier(_resultsTable.TableName);
                            var save = $@"INSERT INTO {dbSchema}.{dbTableNew} SELECT * FROM {dbSchema}.{dbTableOld}";
                            queries.Add(save);
                        }
                    }
                    // Dropped last, after every statement that reads the staging table.
                    if (!persistTempTable)
                    {
                        queryGenerator.GetQueryStrings_DropTable(queries, _resultsTable.Schema, _resultsTable.TableName);
                    }
                    // Suppressions, persistence and the drop all run together in this single
                    // Execute call.
                    databaseAccess.Execute(queries);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Reset so that the next collection cycle starts without a stale flag.
                _hasEventsFlag = false;
            }
        }

        /// <summary>
        /// Drops the staging table on relational channels; swallows cleanup errors.
        /// </summary>
        public void TidyUp()
        {
            try
            {
                // Does nothing in document mode, or before CollectStateData or Import has first
                // built the staging shape.
                if (_dbObjects.IsDocumentDatabaseMode == false && _resultsTable != null)
                {
                    var queries = new List<string>();
                    _dbObjects.QueryGenerator.GetQueryStrings_DropTable(queries, _resultsTable.Schema, _resultsTable.TableName);
                    _dbObjects.DatabaseAccess.Execute(queries);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Merge another StateImportData's staged rows into this one. SQL channels only — the
        /// doc-DB path keeps state updates in the in-memory update list and is left untouched.
        /// </summary>
        public void Merge(StateImportData mergeData)
        {
            try
            {
                // With no primary key defined, DataTable.Merge appends the other buffer's rows and
                // adds any column found only in the other table.
                if (_isDocDB == false)
                {
                    if (SqlDataTable == null)
                    {
                        SqlDataTable = mergeData.SqlDataTable;
                    }
                    else
                    {
                        SqlDataTable.Merge(mergeData.SqlDataTable);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Derived classes return true to enable collection mode: CollectStateData becomes allowed,
        /// and Import skips creating and loading the staging table.
        /// </summary>
        protected virtual bool IsOfferHistoryStateTempTableInCollectionMode
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Staging table name built from the channel name, stripped of illegal characters and
        /// trimmed to the database's name length limit; with no channel, a suffix taken from a new
        /// GUID is used instead. Each read recomputes the name, so two instances for the same
        /// channel name resolve to the same table.
        /// </summary>
        protected string OfferHistoryStateTempTableName
        {
            get
            {
                return _dbObjects.QueryGenerator.GetDBLimitedFieldName(QueryGenerator.QueryGeneratorHelper.RemoveIllegalCharacters(string.Format("NORTALIA_TempStateImport_{0}", _channel == null ? Guid.NewGuid().ToString().Substring(15) : _channel.Name)));
            }
        }

        /// <summary>
        /// Builds an in-memory <see cref="DatabaseTable"/> shape for the staging table — different
        /// from the bulk-insert <see cref="DataTable"/> created in <see cref="CreateResultsTable"/>,
        /// which is the row buffer used by <c>PerformBulkInsert</c>.
        /// </summary>
        private DatabaseTable CreateStateTable(string tableName)
        {
            var queryGenerator = _dbObjects.QueryGenerator;
            var dt = new DatabaseTable
            {
                TableName = tableName,
                Schema = queryGenerator.WriteSchema
            };
            // Key column: AddressKey as string(100), plus SuppressionKey when separate; otherwise
            // RPContactID as big integer when incrementing ints are supported, else string(30).
            if (_isAddressKeyMatch)
            {
                dt.AddColumn("AddressKey", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
                if (_hasSeparateSuppressionKey)
                {
                    dt.AddColumn(SuppressionKeyColumnName, ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
                }
            }
            else if (queryGenerator.IsIncrementingIntSupported)
            {
                dt.AddColumn("RPContactID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0));
            }
            else
            {
                dt.AddColumn("RPContactID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 30));
            }
            // Fixed columns follow in the order CreateResultsTable uses; EventName allows 2000
            // characters.
            dt.AddColumn("ChannelExecutionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0));
            dt.AddColumn("FulfillmentState", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            dt.AddColumn("EventName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 2000));
            dt.AddColumn("MetricValue", ColumnDataType.Decimal, queryGenerator.GetDatabaseType(ColumnDataType.Decimal, 0));
            dt.AddColumn("Timestamp", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0));
            return dt;
        }

        /// <summary>
        /// Builds the staging <see cref="DataTable"/> shape that the bulk insert expects. The
        /// column types here must stay in sync with <see cref="CreateStateTable"/>.
        /// </summary>
        private DataTable CreateResultsTable()
        {
            // Column order matches CreateStateTable, so the bulk insert and the SELECT *
            // persistence copy line up.
            if (_isAddressKeyMatch)
            {
                var dt = new DataTable();
                dt.Columns.Add("AddressKey", typeof(string));
                if (_hasSeparateSuppressionKey)
                {
                    dt.Columns.Add(SuppressionKeyColumnName, typeof(string));
                }
                dt.Columns.Add("ChannelExecutionID", typeof(int));
                dt.Columns.Add("FulfillmentState", typeof(string));
                dt.Columns.Add("EventName", typeof(string));
                dt.Columns.Add("MetricValue", typeof(decimal));
                dt.Columns.Add("Timestamp", typeof(DateTime));
                return dt;
            }
            else
            {
                var dt = new DataTable();
                // Document mode always uses Int64 here; only relational mode depends on
                // incrementing-int support, matching Add and CreateStateTable.
                if (_dbObjects.IsDocumentDatabaseMode == false)
                {
                    dt.Columns.Add("RPContactID", _dbObjects.QueryGenerator.IsIncrementingIntSupported ? typeof(Int64) : typeof(string));
                }
                else
                {
                    dt.Columns.Add("RPContactID", typeof(Int64));
                }
                dt.Columns.Add("ChannelExecutionID", typeof(int));
                dt.Columns.Add("FulfillmentState", typeof(string));
                dt.Columns.Add("EventName", typeof(string));
                dt.Columns.Add("MetricValue", typeof(decimal));
                dt.Columns.Add("Timestamp", typeof(DateTime));
                return dt;
            }
        }

        /// <summary>
        /// Set once rows reach the staging table, so Import knows there is work even when the
        /// buffer is empty in collection mode; cleared in Import's finally block.
        /// </summary>
        private bool _hasEventsFlag;
        /// <summary>
        /// Supplies the mode, query generator and database access for the main database.
        /// </summary>
        private readonly DatabaseAdapterObjects _dbObjects;
        /// <summary>
        /// Shape of the staging table last built by CollectStateData or Import; TidyUp uses it to
        /// drop the table.
        /// </summary>
        private DatabaseTable? _resultsTable;
    }
}
#nullable restore
