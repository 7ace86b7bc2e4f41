/*
 * Collects product recommendation events from a message queue and writes them into
 * per-recommendation database tables. ReadJsonMessage and ReadMessage each turn one queued message
 * into a ProductRecommendationInstance and group it under a ProductRecommendation in a
 * RecommendationsCache, along with any request audit items. ProcessMessages then reads the cache:
 * it records a request audit at most once per day when no audit items arrived, and writes each
 * group's rows. In document-database mode the rows are bulk inserted directly. Otherwise they go
 * through a temporary staging table that is created, filled, copied into the target table and
 * dropped. Every group has one column per field name seen in any of its messages.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Tasks;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.ProductRecommendations;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Queue reader whose cache type, parsing and write-out are specialised for recommendation
    /// messages.
    /// </summary>
    public class TaskRecommendationImporter : TaskProcessorQueueReaderBase
    {
        protected override string QueueType => "Recommendation importer";

        protected override string QueueConfigurationName => "RecommendationQueuePath";

        /// <summary>
        /// Each results object starts with empty Recommendations and AuditItems lists, so the read
        /// methods can add to them without null checks.
        /// </summary>
        protected override IQueueTaskResults CreateNewResultsObject()
        {
            return new RecommendationsCache();

        }

        /// <summary>
        /// Writes the collected recommendations and audit items to the database. Failures in the
        /// audit step or the cache cast are logged and rethrown. A failure while writing one
        /// recommendation group is only logged, and the loop moves on to the next group.
        /// </summary>
        protected override void ProcessMessages(Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, QueueReadingArguments queueArgs)
        {
            try
            {
                // Throws InvalidCastException if _cache holds any other results type, and that
                // exception is logged and rethrown below.
                var cache = (RecommendationsCache)_cache;
                XElement taskDetails = null;
                if (!String.IsNullOrWhiteSpace(task.TaskDetails))
                {
                    taskDetails = ContextHelper.ConvertStringtoXML(task.TaskDetails);
                }

                // A blank TaskDetails, or one that yields no element, gets an empty <task> element
                // so that the lastAudit attribute can still be read and written.
                if (taskDetails == null)
                {
                    taskDetails = new XElement("task");
                }

                // The daily skip applies only when no audit items were queued. Queued items are
                // always audited.
                bool requiresAudit = true;
                try
                {
                    if (cache.AuditItems == null || !cache.AuditItems.Any())
                    {

                        DateTime lastAudit;
                        // A lastAudit value on the same local calendar day suppresses the audit,
                        // whatever its time. Both sides are formatted with ToShortDateString, so
                        // they are compared as text in the current culture.
                        if (taskDetails.Attribute("lastAudit") != null && DateTime.TryParse(taskDetails.Attribute("lastAudit").Value, out lastAudit))
                        {
                            if (lastAudit.ToShortDateString() == DateTime.Now.ToShortDateString())
                            {
                                requiresAudit = false;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                if (requiresAudit)
                {
                    // When nothing was queued, a single zero-count item for the first
                    // DataFlowTrigger endpoint is audited. If no endpoint is available, First()
                    // throws and the whole call fails.
                    if (cache.AuditItems == null || !cache.AuditItems.Any())
                    {
                        cache.AuditItems = new List<RequestAuditUpdate>
                        {
                            new RequestAuditUpdate
                            {
                                Endpoint = RequestAuditHelper.GetAvailableEndpoints(RequestType.DataFlowTrigger).First(),
                                RequestCount = 0,
                                ResultCount = 0,
                                RequestDate = DateTime.Now
                            },
                        };
                    }

                    RequestAuditHelper.AuditRequest(connectionStrings, cache.AuditItems, RequestType.DataFlowTrigger);

                    // Stamped in sortable "s" format so the TryParse check above can read it on
                    // the next run. Only the in-memory task object is changed here.
                    taskDetails.SetAttributeValue("lastAudit", DateTime.Now.ToString("s"));
                    task.TaskDetails = ContextHelper.ConvertXMLtoString(taskDetails);
                }

                // The audit step above runs even when there are no recommendations to write.
                if (cache.Recommendations == null || !cache.Recommendations.Any())
                {
                    // Nothing to process
                    return;
                }

                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    foreach (var productRecommendationGroup in cache.Recommendations)
                    {
                        try
                        {
                            var rows = new List<DocumentElementList>();

                            // Each instance becomes one row. Every name in the group's Fields list
                            // is added to every row, with a null value when this instance did not
                            // carry that field, so all rows of a group share the same keys.
                            foreach (var instance in productRecommendationGroup.Instances)
                            {
                                var elem = new DocumentElementList();
                                rows.Add(elem);
                                elem.Add("VisitorID", instance.VisitorID);
                                // LookupHash is left out of the row entirely when it is empty,
                                // rather than being stored as an empty value.
                                if (!String.IsNullOrEmpty(instance.LookupHash))
                                {
                                    elem.Add("LookupHash", instance.LookupHash);
                                }
                                elem.Add("MappingVersion", instance.MappingVersion);
                                elem.Add("RecommendationDate", instance.Timestamp);
                                foreach (var field in productRecommendationGroup.Fields)
                                {

                                    // Field names match case-insensitively. If an instance holds
                                    // the same name twice, the first value wins.
                                    var fieldInst = instance.Fields.Where(fld => field.Equals(fld.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                    elem.Add(field, fieldInst?.Value);
                                }
                            }

                            var exContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                            if (rows.Any())
                            {
                                exContext.PerformBulkInsert(productRecommendationGroup.TableName, rows);
                            }
                        }
                        catch (Exception ex)
                        {
                            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Exception Policy");
                        }
                    }
                }
                else
                {

                    foreach (var productRecommendationGroup in cache.Recommendations)
                    {
                        try
                        {
                            // recTable describes the final target table, and webRecTable describes
                            // the staging table. Both get the same four fixed columns followed by
                            // one column per field, in the same order.
                            var recTable = new DatabaseTable() { Schema = databaseObjects.QueryGenerator.WriteSchema, TableName = productRecommendationGroup.TableName };

                            var webRecTable = new DatabaseTable() { Schema = databaseObjects.QueryGenerator.WriteSchema, TableName = "NORTALIAWebRecommendation" };
                            // The DataTable columns are added in the same order as webRecTable's
                            // columns, because it carries the rows for the bulk insert into that
                            // staging table.
                            var webRecRows = new DataTable(webRecTable.TableName);
                            webRecRows.Columns.Add("VisitorID", typeof(string));
                            webRecRows.Columns.Add("LookupHash", typeof(string));
                            webRecRows.Columns.Add("MappingVersion", typeof(string));
                            webRecRows.Columns.Add("RecommendationDate", typeof(DateTime));


                            // Fixed column sizes: VisitorID 36, LookupHash 255, MappingVersion 50.
                            // Each field column below uses 2000.
                            webRecTable.AddColumn("VisitorID", ColumnDataType.String,
                                databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 36, false), 0);
                            webRecTable.AddColumn("LookupHash", ColumnDataType.String,
                                databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 255, true), 0);
                            webRecTable.AddColumn("MappingVersion", ColumnDataType.String,
                                databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, true), 0);
                            webRecTable.AddColumn("RecommendationDate", ColumnDataType.String,
                               databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);

                            recTable.AddColumn("VisitorID", ColumnDataType.String,
                                databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 36, false), 0);
                            recTable.AddColumn("LookupHash", ColumnDataType.String,
                                databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 255, true), 0);
                            recTable.AddColumn("MappingVersion", ColumnDataType.String,
                                databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50, true), 0);
                            recTable.AddColumn("RecommendationDate", ColumnDataType.String,
                               databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);

                            // The group's Fields list is the union of field names across all its
                            // instances, so every row gets a column for every field.
                            foreach (string field in productRecommendationGroup.Fields)
                            {
                                webRecRows.Columns.Add(field, typeof(string));
                                webRecTable.AddColumn(field, ColumnDataType.String,
                                    databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 2000, true), 0);
                                recTable.AddColumn(field, ColumnDataType.String,
                                    databaseObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 2000, true), 0);
                            }


                            foreach (var instance in productRecommendationGroup.Instances)
                            {
                                var newRow = webRecRows.NewRow();
                                newRow["VisitorID"] = instance.VisitorID;
                                // Empty strings are stored as DBNull, both for LookupHash and for
                                // fields. For example, an XML field sent without a v attribute
                                // arrives here as an empty string and becomes NULL. In document
                                // mode the same value is written as an empty string.
                                if (String.IsNullOrEmpty(instance.LookupHash))
                                {
                                    newRow["LookupHash"] = DBNull.Value;
                                }
                                else
                                {
                                    newRow["LookupHash"] = instance.LookupHash;
                                }
                                newRow["MappingVersion"] = instance.MappingVersion;
                                newRow["RecommendationDate"] = instance.Timestamp;
                                foreach (var field in productRecommendationGroup.Fields)
                                {

                                    var fieldInst = instance.Fields.Where(fld => field.Equals(fld.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                    if (fieldInst == null || String.IsNullOrEmpty(fieldInst.Value))
                                    {
                                        newRow[field] = DBNull.Value;
                                    }
                                    else
                                    {
                                        newRow[field] = fieldInst.Value;
                                    }
                                }
                                webRecRows.Rows.Add(newRow);
                            }

                            var queries = new List<string>();
                            // The add-column queries for the target table are built from recTable.
                            // The staging-table creation is appended after them, and the whole
                            // batch runs in one Execute before the rows are bulk inserted.
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries_AddNewColumns(recTable, databaseObjects, null, "", new List<DatabaseIndex>(), new List<string>()));

                            databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, webRecTable, "", "");
                            databaseObjects.DatabaseAccess.Execute(queries);
                            databaseObjects.DatabaseAccess.PerformBulkInsert(databaseObjects.QueryGenerator.WriteSchema, webRecTable.TableName, webRecRows);

                            var insertQueries = new List<string>();
                            // Copies all staging columns into the group's target table, passing
                            // VisitorID as the attribute group. The staging table is then dropped
                            // in the same batch.
                            databaseObjects.QueryGenerator.GetQueryStrings_TableInsertFromSource(
                                insertQueries,
                                webRecTable.Schema,
                                webRecTable.TableName,
                                productRecommendationGroup.TableName,
                                webRecTable.GetAsAttributeGroup("VisitorID"),
                                webRecTable.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                                new List<string>(),
                                new List<IAttribute>(),
                                "",
                                false,
                                false);
                            // The staging table has a fixed name and is created and dropped once
                            // per group, so each group starts from an empty staging table.
                            databaseObjects.QueryGenerator.GetQueryStrings_DropTable(insertQueries, webRecTable.Schema, webRecTable.TableName);
                            databaseObjects.DatabaseAccess.Execute(insertQueries);

                        }
                        catch (Exception ex)
                        {
                            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Exception Policy");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Tells the base reader that this queue accepts JSON messages, which are handled by
        /// ReadJsonMessage.
        /// </summary>
        protected override bool SupportsJsonRead => true;

        /// <summary>
        /// Adds one JSON recommendation message to the cache. Any parse or processing error is
        /// logged and rethrown.
        /// </summary>
        protected override void ReadJsonMessage(string jsonMessage, IQueueTaskResults currentCache, QueueReadingArguments queueArgs)
        {
            try
            {
                // A message text of "null" deserializes to null, and the next member access then
                // throws into the catch below.
                var eventDetails = JsonConvert.DeserializeObject<RecommendationMessage>(jsonMessage);
                var cache = (RecommendationsCache)currentCache;

                // An audit item is kept even when the rest of the message is skipped for lacking a
                // visitor or a table name.
                if (eventDetails.AuditItem != null)
                {
                    cache.AuditItems.Add(eventDetails.AuditItem);
                }

                if (!(String.IsNullOrWhiteSpace(eventDetails.VisitorID))
                    && !(String.IsNullOrWhiteSpace(eventDetails.TableName)))
                {
                    // Groups are keyed by Name using ordinal, case-sensitive equality. The first
                    // message seen for a name fixes that group's TableName, and later messages
                    // with a different table name still land in the first group.
                    var rec = cache.Recommendations.Where(pRec => pRec.Name == eventDetails.Name).FirstOrDefault();
                    if (rec == null)
                    {
                        rec = new ProductRecommendation
                        {
                            Name = eventDetails.Name,
                            TableName = eventDetails.TableName
                        };
                        cache.Recommendations.Add(rec);
                    }

                    var instance = new ProductRecommendationInstance
                    {
                        LookupHash = eventDetails.LookupHash,
                        Timestamp = eventDetails.EventTime,
                        VisitorID = eventDetails.VisitorID,
                        MappingVersion = eventDetails.MappingVersion,
                    };
                    // The instance is added before its fields are filled in. This is the same
                    // instance object whose Fields list is populated below.
                    rec.Instances.Add(instance);
                    if (eventDetails.FieldValues != null)
                    {
                        foreach (var field in eventDetails.FieldValues)
                        {
                            if (!String.IsNullOrWhiteSpace(field.Key))
                            {
                                // A group's field list records each name once, case-insensitively,
                                // keeping the casing of the first message that used it.
                                if (!rec.Fields.Where(fld => fld.Equals(field.Key, StringComparison.InvariantCultureIgnoreCase)).Any())
                                {
                                    rec.Fields.Add(field.Key);
                                }
                                instance.Fields.Add(new ProductRecommendationField
                                {
                                    Name = field.Key,
                                    Value = field.Value,
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Adds one XML recommendation message to the cache. Only elements with
        /// state="ProductRecommendation", a non-blank visitor attribute and a recDB child with a
        /// non-blank tbl attribute are kept. Any other message is ignored without error.
        /// </summary>
        protected override void ReadMessage(XElement elemDetails, IQueueTaskResults currentCache, QueueReadingArguments queueArguments)
        {
            try
            {
                var cache = (RecommendationsCache)currentCache;
                // Without a state attribute the message is dropped before anything else is read.
                if (elemDetails.Attribute("state") == null)
                {
                    return;
                }
                var state = elemDetails.Attribute("state").Value;
                string eventName = null;
                string visitor = String.Empty;
                // eventTime falls back to the local current time when the attribute is missing or
                // does not parse.
                DateTime eventTime = DateTime.Now;
                if (elemDetails.Attribute("param") != null)
                {
                    // param becomes the group name. When it is absent the name stays null, and all
                    // such messages share one group whose Name is null.
                    eventName = elemDetails.Attribute("param").Value;
                }
                if (elemDetails.Attribute("visitor") != null)
                {
                    visitor = elemDetails.Attribute("visitor").Value;
                }
                if (elemDetails.Attribute("eventTime") != null && DateTime.TryParse(elemDetails.Attribute("eventTime").Value, out var eventTimeParse))
                {
                    eventTime = eventTimeParse;
                }
                if (state == "ProductRecommendation" && elemDetails.Element("recDB") != null
                    && !(String.IsNullOrWhiteSpace(visitor)))
                {
                    string tableName = String.Empty;
                    if (elemDetails.Element("recDB").Attribute("tbl") != null)
                    {
                        tableName = elemDetails.Element("recDB").Attribute("tbl").Value;
                    }
                    if (!(String.IsNullOrWhiteSpace(tableName)))
                    {
                        // When recDB has no vers attribute, the mapping version defaults to the
                        // string "0".
                        string mappingVersion = "0";
                        if (elemDetails.Element("recDB").Attribute("vers") != null)
                        {
                            mappingVersion = elemDetails.Element("recDB").Attribute("vers").Value;
                        }

                        ProductRecommendation rec = null;
                        string hash = String.Empty;
                        // As in the JSON path, the group is found by exact Name, and the first
                        // message's tbl value stays as that group's TableName.
                        rec = cache.Recommendations.Where(pRec => pRec.Name == eventName).FirstOrDefault();
                        if (rec == null)
                        {
                            rec = new ProductRecommendation
                            {
                                Name = eventName,
                                TableName = tableName
                            };
                            cache.Recommendations.Add(rec);
                        }
                        if (elemDetails.Element("recDB").Attribute("lkhash") != null)
                        {
                            hash = elemDetails.Element("recDB").Attribute("lkhash").Value;
                        }

                        var instance = new ProductRecommendationInstance
                        {
                            LookupHash = hash,
                            Timestamp = eventTime,
                            VisitorID = visitor,
                            MappingVersion = mappingVersion,
                        };
                        rec.Instances.Add(instance);
                        // Each <f> child with an n attribute becomes one field. A missing v gives
                        // an empty value, and <f> elements without n are skipped.
                        foreach (XElement fieldSub in elemDetails.Element("recDB").Elements("f"))
                        {
                            if (fieldSub.Attribute("n") != null)
                            {
                                string fieldValue = String.Empty;
                                string fieldName = fieldSub.Attribute("n").Value;
                                if (fieldSub.Attribute("v") != null)
                                {
                                    fieldValue = fieldSub.Attribute("v").Value;
                                }
                                // Same case-insensitive de-duplication of field names as the JSON
                                // path, so both message formats produce the same column set.
                                if (!rec.Fields.Where(fld => fld.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase)).Any())
                                {
                                    rec.Fields.Add(fieldName);
                                }
                                instance.Fields.Add(new ProductRecommendationField
                                {
                                    Name = fieldName,
                                    Value = fieldValue,
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }
    }

    /// <summary>
    /// Holds everything read from the queue for one processing run. It is filled by the read
    /// methods and consumed by ProcessMessages.
    /// </summary>
    internal class RecommendationsCache : IQueueTaskResults
    {
        public RecommendationsCache()
        {
            Recommendations = new List<ProductRecommendation>();
            AuditItems = new List<RequestAuditUpdate>();
            IsBatchLimitHit = false;
        }
        /// <summary>
        /// The setters are public, so these lists can be replaced with null. ProcessMessages checks
        /// for null before use.
        /// </summary>
        public List<ProductRecommendation> Recommendations { get; set; }
        public List<RequestAuditUpdate> AuditItems { get; set; }
        public Exception QueueException { get; set; }
        public bool IsBatchLimitHit { get; set; }
        /// <summary>
        /// Always true, whether or not any recommendations were collected.
        /// </summary>
        public bool HasResults => true;
    }

    /// <summary>
    /// One target table's worth of recommendations. Fields defines the column set for every row
    /// written for this group.
    /// </summary>
    internal class ProductRecommendation
    {
        public ProductRecommendation()
        {
            this.Instances = new List<ProductRecommendationInstance>();
            this.Fields = new List<string>();
        }
        public string Name { get; set; }
        public string TableName { get; set; }
        public List<string> Fields { get; set; }
        public List<ProductRecommendationInstance> Instances { get; set; }
    }

    /// <summary>
    /// One recommendation row for a single visitor.
    /// </summary>
    internal class ProductRecommendationInstance
    {
        public ProductRecommendationInstance()
        {
            this.Fields = new List<ProductRecommendationField>();
            // Defaults to the construction time. Both read methods overwrite it with the event
            // time from the message.
            this.Timestamp = DateTime.Now;
        }

        public string VisitorID { get; set; }
        public string LookupHash { get; set; }
        public DateTime Timestamp { get; set; }
        public string MappingVersion { get; set; }
        public List<ProductRecommendationField> Fields { get; set; }
    }

    /// <summary>
    /// A single name/value pair from a message. Value may be empty or null, and an empty or null
    /// value is written as NULL in relational mode.
    /// </summary>
    internal class ProductRecommendationField
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
