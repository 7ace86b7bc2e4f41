/*
 * Loads delivery events into the fulfillment states of a channel's active executions, from one of
 * two sources. In relational mode the events are read from a state import table: one filtered
 * sampler query for each active execution. In document mode they are read from a staged document
 * collection in one pass, and events for inactive executions are skipped. Both paths drop rows
 * that lack a key or a state name, feed the rest one at a time into a single StateImportData, and
 * call Import once at the end. IsAddressKeyMatch decides which field identifies the contact, and
 * it must be set before either import method is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Loads delivery events (one row a contact, execution and state) into the fulfillment states of
    /// the active executions, through StateImportData. The events come either from the channel's
    /// state import table (relational mode: RPCONTACTID, CHANNELEXECUTIONID, STATENAME,
    /// STATEDETAILS, EVENTDATE, CHANNELID, EMAIL) or from a temporary document collection
    /// (ChannelExecutionID, Name, RPContactID or AddressKey, EventDate, Detail).
    /// </summary>
    public class OutboundDeliveryStateLoader
    {
        private const string DetailElementName = "Detail";
        private const string EventDateElementName = "EventDate";

        /// <summary>
        /// When set, events are matched to contacts by their address (EMAIL column / AddressKey
        /// element) instead of the contact id.
        /// </summary>
        public bool IsAddressKeyMatch { get; set; }

        /// <summary>
        /// Relational mode: imports the rows of the channel's state import table that belong to the
        /// active executions of the channel.
        /// </summary>
        public void ImportStateData(IChannelStateLoader channel, string opsConnection, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, XElement taskDetails, InteractionWorkflowDataContext dataContext)
        {
            try
            {
                // An empty execution list or a blank import table name ends the call before any
                // query runs. In that case StateImportData is never created and nothing is
                // imported.
                if (activeFulfillmentActivities == null || activeFulfillmentActivities.Count == 0 || string.IsNullOrWhiteSpace(channel.StateImportTable))
                {
                    return;
                }

                var queryGenerator = databaseObjects.QueryGenerator;
                var table = new DatabaseTable { TableName = channel.StateImportTable, Schema = queryGenerator.WriteSchema };
                // The contact id column is declared as an integer only when the query generator
                // supports incrementing integers, and as a string otherwise. The key value is
                // converted to a string either way before it is used.
                table.AddColumn("RPCONTACTID", queryGenerator.IsIncrementingIntSupported ? ColumnDataType.Integer : ColumnDataType.String);
                table.AddColumn("CHANNELEXECUTIONID", ColumnDataType.Integer);
                table.AddColumn("STATENAME", ColumnDataType.String);
                table.AddColumn("STATEDETAILS", ColumnDataType.String);
                table.AddColumn("EVENTDATE", ColumnDataType.DateTime);
                table.AddColumn("CHANNELID", ColumnDataType.String);
                table.AddColumn("EMAIL", ColumnDataType.String);

                // The key column decides both which column goes into the attribute group and which
                // column is read back from each row below.
                var keyColumnName = IsAddressKeyMatch ? "EMAIL" : "RPCONTACTID";
                // The resolution level is always built on RPCONTACTID, even when events are
                // matched by EMAIL. Only the selected columns change with the match mode.
                var group = new AttributeGroup(table.GetAsDefaultResolutionLevel("RPCONTACTID"));
                foreach (var columnName in new[] { keyColumnName, "CHANNELEXECUTIONID", "STATENAME", "STATEDETAILS", "EVENTDATE" })
                {
                    group.Add(new AttributeColumn(table.GetColumn(columnName)));
                }
                // CHANNELEXECUTIONID and CHANNELID get their own attribute columns because they
                // are used only in the filter criteria. CHANNELID is never read back from the
                // rows.
                var channelExecutionIdColumn = new AttributeColumn(table.GetColumn("CHANNELEXECUTIONID"));
                var channelIdColumn = new AttributeColumn(table.GetColumn("CHANNELID"));

                // One StateImportData collects events for all executions, so the single Import
                // call below writes them all together.
                var stateImportData = new StateImportData(databaseObjects, opsConnection, activeFulfillmentActivities, IsAddressKeyMatch, channel);
                foreach (var activity in activeFulfillmentActivities)
                {
                    // A fresh rule and criteria list is built for each execution. Each query is
                    // limited to rows whose CHANNELEXECUTIONID equals that execution's id and
                    // whose CHANNELID equals the channel's ID as a string. With three active
                    // executions, the table is queried three times.
                    var filter = new SelectionRule(string.Empty, group.ResolutionLevel);
                    var criteria = new CriteriaList(string.Empty, table);
                    filter.AddCriteria(criteria);
                    criteria.Add(new CriterionAttributeComparison(channelExecutionIdColumn, new AttributeConstant(activity.ChannelExecutionID, ColumnDataType.Integer)));
                    criteria.Add(new CriterionAttributeComparison(channelIdColumn, new AttributeConstant(channel.ID.ToString(), ColumnDataType.String)));

                    // FilterOnly deduplication lets the filter select the rows. Every row returned
                    // is processed, including several rows for the same contact.
                    var sampler = new DataSamplerSelect(group) { DeduplicationRule = eDeduplicationRule.FilterOnly };
                    sampler.Filters.Add(filter);
                    foreach (DataRow row in databaseObjects.DatabaseAccess.GetDatatable(queryGenerator.GetDataSampleQueries(sampler)).Rows)
                    {
                        // A DBNull key or state name becomes null, and the check that follows
                        // skips the row.
                        var key = row[keyColumnName] == DBNull.Value ? null : Convert.ToString(row[keyColumnName]);
                        var stateName = row["STATENAME"] == DBNull.Value ? null : Convert.ToString(row["STATENAME"]);
                        if (string.IsNullOrWhiteSpace(key) || string.IsNullOrWhiteSpace(stateName))
                        {
                            continue;
                        }

                        // An EVENTDATE that is not a DateTime, such as DBNull, is replaced by the
                        // current UTC time at the moment the row is read.
                        var eventDate = row["EVENTDATE"] is DateTime date ? date : DateTime.UtcNow;
                        var details = row["STATEDETAILS"] == DBNull.Value ? string.Empty : Convert.ToString(row["STATEDETAILS"]);
                        stateImportData.Add(key, stateName, activity.ChannelExecutionID, eventDate, details);
                    }
                }

                // Import runs once, after every execution has been queried, so no event is stored
                // unless all queries succeed.
                stateImportData.Import();
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so the caller still sees the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Document mode: imports the events staged in the collection collectionName for the active
        /// executions, then drops the collection unless persistCollection is set.
        /// sourceToStatusOverrides renames source states before they are stored (e.g. "HardBounced"
        /// to "Hard Bounce"). isSmsInclusive is the callers' flag for event collections that also
        /// hold SMS events; those carry the same elements and are imported the same way.
        /// </summary>
        public void ImportStateDataFromDocumentCollection(
            IChannelDataflow channel,
            string opsConnection,
            DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            string collectionName,
            bool isSmsInclusive,
            InteractionWorkflowDataContext dataContext = null,
            bool persistCollection = false,
            Dictionary<string, string> sourceToStatusOverrides = null,
            string suppressionTable = "")
        {
            try
            {
                // The key element is the address key or the contact id, to match the key column
                // used in relational mode.
                var keyElementName = IsAddressKeyMatch ? DocumentDatabaseCatalogHelper.Elem_OH_AddressKey_Name : DocumentDatabaseCatalogHelper.ElemChannelExecutionRPContactID_Name;
                var definition = new DocumentDatabaseDefinition { CollectionName = collectionName };
                // The document model lists the five elements to read. The execution id is typed as
                // an integer. The key, event date and detail elements get a new Guid on every
                // call.
                var model = new DocumentDatabaseObject
                {
                    EmbeddedObjects = new System.Collections.ObjectModel.ObservableCollection<DocumentDatabaseObject>(),
                    Elements = new System.Collections.ObjectModel.ObservableCollection<DocumentElement>
                    {
                        new DocumentElement { DisplayName = DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, PathName = DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, Id = DocumentDatabaseCatalogHelper.ElemChannelExecutionID, DataType = ColumnDataType.Integer },
                        new DocumentElement { DisplayName = DocumentDatabaseCatalogHelper.Elem_State_Name_Name, Name = DocumentDatabaseCatalogHelper.Elem_State_Name_Name, PathName = DocumentDatabaseCatalogHelper.Elem_State_Name_Name, Id = DocumentDatabaseCatalogHelper.Elem_State_Name_ID, DataType = ColumnDataType.String },
                        new DocumentElement { DisplayName = keyElementName, Name = keyElementName, PathName = keyElementName, Id = Guid.NewGuid(), DataType = ColumnDataType.String },
                        new DocumentElement { DisplayName = EventDateElementName, Name = EventDateElementName, PathName = EventDateElementName, Id = Guid.NewGuid(), DataType = ColumnDataType.DateTime },
                        new DocumentElement { DisplayName = DetailElementName, Name = DetailElementName, PathName = DetailElementName, Id = Guid.NewGuid(), DataType = ColumnDataType.String },
                    }
                };
                // The model is passed to the document database as JSON inside the collection
                // definition.
                definition.JSONDocumentDefinition = JsonConvert.SerializeObject(model);

                // A set of active execution ids allows a fast check on each event. With an empty
                // list no event passes the check, yet Import still runs and the collection is
                // still dropped.
                var activeIds = new HashSet<int>(activeFulfillmentActivities.Select(a => a.ChannelExecutionID));
                // A null suppressionTable is passed on as an empty string. The constructor's other
                // string argument is always empty here.
                var stateImportData = new StateImportData(databaseObjects, opsConnection, activeFulfillmentActivities, IsAddressKeyMatch, channel, string.Empty, suppressionTable ?? string.Empty);

                // The execution context is bound to this definition. The same context is used for
                // reading and later for dropping the collection.
                var context = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(definition);
                var options = new DataReaderOptions();
                // Only these five attributes are requested, and they are the same names that Value
                // looks up below.
                foreach (var name in new[] { DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, DocumentDatabaseCatalogHelper.Elem_State_Name_Name, keyElementName, EventDateElementName, DetailElementName })
                {
                    options.Attributes.Add(new AttributeParameter { Name = name });
                }

                var reader = context.GetReader(opsConnection, options);
                // ReadNext returns events in batches. Each batch is a sequence of records, and
                // each record is a list of name/value pairs.
                while (reader.ReadNext(out var values))
                {
                    // A null batch ends the whole read, not just that batch.
                    if (values == null)
                    {
                        break;
                    }

                    foreach (var item in values)
                    {
                        // Value finds a field by column name, ignoring case, and returns null when
                        // the field is missing, so absent elements behave like empty ones.
                        object Value(string name) => item.FirstOrDefault(rec => string.Equals(rec.DatabaseColumnName, name, StringComparison.OrdinalIgnoreCase))?.Value;

                        var key = Convert.ToString(Value(keyElementName));
                        var stateName = Convert.ToString(Value(DocumentDatabaseCatalogHelper.Elem_State_Name_Name));
                        // An event is skipped when its key or state name is blank, when its
                        // execution id does not parse as an integer, or when that id is not among
                        // the active executions. For example, ChannelExecutionID "17" passes only
                        // if execution 17 is active.
                        if (string.IsNullOrWhiteSpace(key) || string.IsNullOrWhiteSpace(stateName)
                            || !int.TryParse(Convert.ToString(Value(DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name)), out var channelExecutionId)
                            || !activeIds.Contains(channelExecutionId))
                        {
                            continue;
                        }

                        // An override replaces the state name only when the source name is a key
                        // in the dictionary, using that dictionary's own comparer. Names without
                        // an entry are stored unchanged.
                        if (sourceToStatusOverrides != null && sourceToStatusOverrides.TryGetValue(stateName, out var overriddenState))
                        {
                            stateName = overriddenState;
                        }

                        // An event date that is not a DateTime falls back to the current UTC time.
                        // A missing detail is stored as an empty string.
                        var eventDate = Value(EventDateElementName) is DateTime date ? date : DateTime.UtcNow;
                        stateImportData.Add(key, stateName, channelExecutionId, eventDate, Convert.ToString(Value(DetailElementName)) ?? string.Empty);
                    }
                }

                // All events are imported together after the read is finished, as in the
                // relational path.
                stateImportData.Import();

                // The collection is dropped only after a successful import. If anything throws
                // earlier, control goes straight to the catch and the collection is kept.
                if (!persistCollection)
                {
                    context.DropCollection(collectionName);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown without being wrapped.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
