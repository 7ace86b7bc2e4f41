/*
 * Extends a data extract template with one optional text content, and folds that content's
 * attributes, dynamic assets and containers into the results the base class returns. When the
 * content is HTML, its personalized content inserts (PCIs) become extra export columns. There are
 * two ways to fill them: a per-seed method returns generated text keyed by attribute name, and a
 * per-audience method generates text for every sampled contact into a temporary table that is then
 * joined back through the query generator. After deserialization the content is swapped for the
 * stored object with the same ID. Validation reports column names that occur more than once across
 * the key, the attributes and the PCI inputs.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.OutboundDelivery
{
    /// <summary>
    /// Nearly every override checks OutboundDeliveryContent first and falls back to the base result
    /// when it is null, so a template with no content behaves like the base template.
    /// </summary>
    public class OutboundDeliveryOffer : DataExtractTemplate
    {
        private String _systemDateFormat;
        /// <summary>
        /// Backing field for OutboundDeliveryContent; compared by reference in its setter and
        /// returned directly for previews.
        /// </summary>
        private ITextContent _outboundDeliveryContent;

        /// <summary>
        /// All three flags start false.
        /// </summary>
        public OutboundDeliveryOffer()
        {
            IsDefaultFileNameMaskOverridden = false;
            SuppressSampleFile = false;
            SuppressSummaryFile = false;
        }

        public override string DeliveryMethod
        {
            get { return "Outbound Delivery"; }
        }

        /// <summary>
        /// The dynamic content overrides below add assets found inside the embedded content to what
        /// the base class returns.
        /// </summary>
        public override bool IsDynamicContentSupport { get { return true; } }

        /// <summary>
        /// Starts from the base list, then adds the content's embedded attributes at the given
        /// resolution level, and then the generated PCI columns, in that order.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator queryGenerator)
        {
            OrderedCollection<ExportAttribute> orderAttributes = base.GetContentAttributeList(defaultResolutionLevel, dataflowDefinition, queryGenerator);
            if (OutboundDeliveryContent != null)
            {
                ExportTemplate.AddNewExportAttributes(orderAttributes, OutboundDeliveryContent.GetEmbeddedAttributes(defaultResolutionLevel, dataflowDefinition));
                this.SetPersonalizeContentInsertExportedAttributes(orderAttributes, queryGenerator);
            }
            return orderAttributes;
        }

        /// <summary>
        /// Adds realtime-activated web dynamic content embedded in the content to the base assets.
        /// For example, base {A} plus embedded {A, B realtime, C not realtime} returns {A, B}.
        /// </summary>
        public override List<IWebDynamicContent> GetRealtimeActiveDynamicContent()
        {
            try
            {
                List<IWebDynamicContent> assets = base.GetRealtimeActiveDynamicContent();

                if (OutboundDeliveryContent == null)
                {
                    return assets;
                }

                List<ISerializor> embeddedSerializors = ContentContainerHelper.GetAllEmbeddedObjects(OutboundDeliveryContent);
                // A null or empty embedded list leaves the base assets untouched.
                if (embeddedSerializors == null || !embeddedSerializors.Any())
                {
                    return assets;
                }

                foreach (ISerializor serializor in embeddedSerializors)
                {
                    IWebDynamicContent webDynamicContent = serializor as IWebDynamicContent;
                    // The ID check runs against the list as it grows, so an asset embedded twice,
                    // or already returned by the base, is added only once.
                    if (webDynamicContent != null && webDynamicContent.IsOutboundRealtimeActivated &&
                        assets.All(i => i.ID != webDynamicContent.ID))
                    {
                        assets.Add(webDynamicContent);
                    }
                }

                return assets;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Does the same as GetRealtimeActiveDynamicContent, but selects DynamicContent objects
        /// flagged for non-realtime outbound use.
        /// </summary>
        public override List<DynamicContent> GetOutboundActiveDynamicContent()
        {
            try
            {
                List<DynamicContent> assets = base.GetOutboundActiveDynamicContent();

                if (OutboundDeliveryContent == null)
                {
                    return assets;
                }

                List<ISerializor> embeddedSerializors = ContentContainerHelper.GetAllEmbeddedObjects(OutboundDeliveryContent);
                if (embeddedSerializors == null || !embeddedSerializors.Any())
                {
                    return assets;
                }

                foreach (ISerializor serializor in embeddedSerializors)
                {
                    DynamicContent webDynamicContent = serializor as DynamicContent;
                    if (webDynamicContent != null && webDynamicContent.IsOutboundNonRealtimeActivated &&
                        assets.All(i => i.ID != webDynamicContent.ID))
                    {
                        assets.Add(webDynamicContent);
                    }
                }

                return assets;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The content container is appended after whatever containers the base supplies.
        /// </summary>
        public override List<IContentContainer> GetExternalContentContainers()
        {
            List<IContentContainer> externalContainers = base.GetExternalContentContainers();
            if (OutboundDeliveryContent != null)
            {
                externalContainers.Add(OutboundDeliveryContent);
            }

            return externalContainers;
        }

        /// <summary>
        /// When content exists, instance building is handed entirely to the content and the base
        /// implementation is not called.
        /// </summary>
        public override List<DynamicContentInstance> GetDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            if (OutboundDeliveryContent != null)
            {
                return OutboundDeliveryContent.BuildDynamicContentInstances(args, out isLimitedByMax);
            }
            return base.GetDynamicContentInstances(args, out isLimitedByMax);
        }

        /// <summary>
        /// Without content this does nothing; the base implementation is not called in either case.
        /// </summary>
        public override void SetTemplateSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
            if (OutboundDeliveryContent != null)
            {
                OutboundDeliveryContent.SetSmartAssetMetadata(args, row, currentInstance);
            }
        }

        /// <summary>
        /// True only when the content is HTMLContent and the helper returns at least one insert; a
        /// null list from the helper counts as none.
        /// </summary>
        public override bool HasPersonalizeContentInsert
        {
            get
            {
                HTMLContent contentHTML;
                if (OutboundDeliveryContent == null || (contentHTML = (OutboundDeliveryContent as HTMLContent)) == null)
                {
                    return false;
                }
                List<ContentInsertBase> contentInserts = ContentInsertHelper.GetAllPersonalizeContentInsertElements(contentHTML);
                if (contentInserts == null)
                {
                    return false;
                }
                return contentInserts.Any();
            }
        }

        /// <summary>
        /// Turns each PCI in HTML content into an AttributeColumn built from its generated database
        /// column and appends those that are new to the export list. With no query generator,
        /// nothing is added.
        /// </summary>
        private void SetPersonalizeContentInsertExportedAttributes(OrderedCollection<ExportAttribute> attributes, IQueryGenerator queryGenerator)
        {
            try
            {
                List<IAttribute> newAttributes = new List<IAttribute>();
                HTMLContent contentHTML;
                if (OutboundDeliveryContent != null && (contentHTML = (OutboundDeliveryContent as HTMLContent)) != null)
                {
                    List<ContentInsertBase> contentInserts = ContentInsertHelper.GetAllPersonalizeContentInsertElements(contentHTML);

                    if (queryGenerator != null)
                    {
                        foreach (ContentInsertBase contentInsert in contentInserts)
                        {
                            AttributeColumn pciAttr = new AttributeColumn(ContentInsertHelper.GenerateDatabaseColumn(contentInsert, queryGenerator));
                            // Names are compared case-insensitively, so inserts whose columns are
                            // "Offer" and "OFFER" produce one attribute.
                            if (!newAttributes.Where(a => a.DatabaseColumnName.Equals(pciAttr.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                            {
                                newAttributes.Add(pciAttr);
                            }
                        }
                    }
                }

                // AddNewExportAttributes is skipped when no PCI attributes were produced.
                if (newAttributes.Any())
                {
                    PelneRex.Resonance.Shared.ExportTemplate.AddNewExportAttributes(attributes, newAttributes);
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region Latest Version

        public string SystemDateFormat
        {
            get
            {
                return _systemDateFormat;
            }
            set
            {
                // The value is only stored; unlike OutboundDeliveryContent, no change notification
                // is raised.
                if (_systemDateFormat != null && _systemDateFormat == value)
                {
                    return;
                }
                _systemDateFormat = value;
            }
        }

        /// <summary>
        /// Serialized under the key "oDc" as a dynamic property. Assigning it raises a
        /// property-changed event only when the reference actually changes.
        /// </summary>
        [SerializorProperty("oDc", IsDynamic = true)]
        public ITextContent OutboundDeliveryContent
        {
            get
            {
                return _outboundDeliveryContent;
            }
            set
            {
                // == on an interface type compares references, so an equal but distinct object
                // still counts as a change.
                if (_outboundDeliveryContent == value)
                {
                    return;
                }
                _outboundDeliveryContent = value;
                RaisePropertyChanged("OutboundDeliveryContent");
            }
        }

        public override ITextContent GetSmartAssetPreviewContent()
        {
            return _outboundDeliveryContent;
        }

        #endregion

        /// <summary>
        /// Per-seed PCI generation, starting from the base results. Values for exported attributes
        /// found in the seed form a shared set. Each insert then adds its own inputs from the seed,
        /// and its generated text is stored under its attribute name.
        /// </summary>
        public override Dictionary<String, String> ProcessPersonalizeContentInsert(Seed seed, List<IAttribute> exportedAttributes, IActionInstanceChannelExecution actionInstance)
        {
            try
            {
                Dictionary<String, String> pciOutboundResults = base.ProcessPersonalizeContentInsert(seed, exportedAttributes, actionInstance);

                List<ContentInsertBase> contentInserts = new List<ContentInsertBase>();
                HTMLContent contentHTML;
                if (OutboundDeliveryContent != null && (contentHTML = (OutboundDeliveryContent as HTMLContent)) != null)
                {
                    contentInserts.AddRange(ContentInsertHelper.GetAllPersonalizeContentInsertElements(contentHTML));
                }

                // Non-HTML content, or HTML without inserts, returns the base dictionary
                // unchanged.
                if (!contentInserts.Any())
                {
                    return pciOutboundResults;
                }

                // Keys compare case-sensitively here (the default dictionary comparer); when
                // exported attributes share a column name, the first value wins.
                Dictionary<String, Object> customOutboundData = new Dictionary<string, object>();
                if (exportedAttributes != null && exportedAttributes.Any())
                {
                    foreach (IAttribute attr in exportedAttributes)
                    {
                        if (seed.ContainsAttribute(attr.VersionControlID, attr.Name))
                        {
                            Object value = seed.GetValue(attr.VersionControlID, attr.Name);
                            if (!customOutboundData.ContainsKey(attr.DatabaseColumnName))
                            {
                                customOutboundData.Add(attr.DatabaseColumnName, value);
                            }
                        }
                    }
                }

                foreach (ContentInsertBase contentInsert in contentInserts)
                {
                    List<IAttribute> contentInsertAttributes = contentInsert.GetContentInsertAttributeList();
                    Dictionary<String, Object> contentInsertAttributeValues = new Dictionary<string, object>();
                    foreach (IAttribute attr in contentInsertAttributes)
                    {
                        if (seed.ContainsAttribute(attr.VersionControlID, attr.Name))
                        {
                            Object value = seed.GetValue(attr.VersionControlID, attr.Name);
                            // Inputs already supplied by the exported attributes are skipped, so
                            // the exported value takes precedence. Example: exported {EMAIL, NAME}
                            // and insert inputs {NAME, CITY} give insert-only values {CITY}.
                            if (!contentInsertAttributeValues.ContainsKey(attr.DatabaseColumnName) && !customOutboundData.ContainsKey(attr.DatabaseColumnName))
                            {
                                contentInsertAttributeValues.Add(attr.DatabaseColumnName, value);
                            }
                        }
                    }

                    // Builds a fresh dictionary per insert: the exported values first, then the
                    // insert-only ones, e.g. {EMAIL, NAME, CITY}.
                    var mergedAttributeValues = new Dictionary<string, object>();
                    foreach (var outboundAttr in customOutboundData)
                    {
                        if (!mergedAttributeValues.ContainsKey(outboundAttr.Key))
                        {
                            mergedAttributeValues.Add(outboundAttr.Key, outboundAttr.Value);
                        }
                    }
                    foreach (var insertAttr in contentInsertAttributeValues)
                    {
                        if (!mergedAttributeValues.ContainsKey(insertAttr.Key))
                        {
                            mergedAttributeValues.Add(insertAttr.Key, insertAttr.Value);
                        }
                    }

                    String pciAttrName = contentInsert.GenerateAttributeName();
                    // A key the base already produced is not overwritten, and an insert whose name
                    // repeats is generated only once.
                    if (!pciOutboundResults.ContainsKey(pciAttrName))
                    {
                        pciOutboundResults.Add(pciAttrName, contentInsert.GeneratePersonalizeDataContent(actionInstance.ChannelExecutionID, actionInstance.ProcessInstance.ConnectionStrings.OperationDatabase, mergedAttributeValues));
                    }
                }

                return pciOutboundResults;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Per-audience PCI generation. It samples the contact key plus every PCI input, generates
        /// each insert's text for each contact, and bulk-loads the results into a temporary table
        /// keyed by contact. It then registers a join from the resolution level's default table to
        /// that table and returns the base attributes plus one column per insert.
        /// </summary>
        public override List<IAttribute> ProcessPersonalizeContentInsert(SelectionRule offerFilter, IActionInstanceChannelExecution actionInstance)
        {
            try
            {
                List<IAttribute> outboundResults = base.ProcessPersonalizeContentInsert(offerFilter, actionInstance);

                List<ContentInsertBase> contentInserts = new List<ContentInsertBase>();
                HTMLContent contentHTML;
                if (OutboundDeliveryContent != null && (contentHTML = (OutboundDeliveryContent as HTMLContent)) != null)
                {
                    contentInserts.AddRange(ContentInsertHelper.GetAllPersonalizeContentInsertElements(contentHTML));
                }

                if (!contentInserts.Any())
                {
                    return outboundResults;
                }

                // The audience check comes after the empty-insert exit, so a non-dataflow audience
                // without inserts still gets the base results instead of an exception.
                if (((IProcessInstanceDataflow)actionInstance.ProcessInstance).Audience is DataflowTemplate == false)
                {
                    throw PelneRexException.NotSupportedException("ProcessPersonalizeContentInsert");
                }
                DataflowTemplate dataflow = (DataflowTemplate)((IProcessInstanceDataflow)actionInstance.ProcessInstance).Audience;

                IQueryGenerator qg = actionInstance.ProcessInstance.QueryGenerator;
                IDatabaseAccess db = actionInstance.ProcessInstance.MainDatabase;
                List<string> queries;

                // The contact key is added to the group first, so it leads the sampled columns.
                AttributeColumn contactKeyAttr = new AttributeColumn(dataflow.DefaultResolutionLevel.ResolutionKey);
                AttributeGroup pciAttributes = new AttributeGroup(dataflow.DefaultResolutionLevel);
                pciAttributes.AreDuplicateAttributesAllowed = true;
                pciAttributes.Add(contactKeyAttr);
                foreach (ContentInsertBase contentInsert in contentInserts)
                {
                    foreach (IAttribute attr in contentInsert.GetContentInsertAttributeList())
                    {
                        // An input whose column matches one already in the group, including the
                        // key, is skipped case-insensitively, so each column is sampled once.
                        if (!pciAttributes.Where(aG => attr.DatabaseColumnName.Equals(aG.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            pciAttributes.Add(attr);
                        }
                    }
                }

                DataSamplerSelect ds = new DataSamplerSelect(pciAttributes);
                // Deduplication is turned off for this sample select, and the offer filter, if
                // given, limits which rows are read.
                ds.DeduplicationRule = eDeduplicationRule.NoDeduplication;

                if (offerFilter != null)
                    ds.Filters.Add(offerFilter);

                // The temporary table goes in the generator's write schema on the main database,
                // with a generated name based on "pci"; the key column is added first.
                DatabaseTable targetTable = new DatabaseTable();
                targetTable.DatabaseID = DatabaseAdapterFactory.MainDatabaseID;
                targetTable.Schema = qg.WriteSchema;
                targetTable.TableName = qg.GetDataSampleQueries_GenerateTempTableName("pci");
                DatabaseColumn targetColumn = targetTable.AddColumn(contactKeyAttr.DatabaseColumnName, contactKeyAttr.DataType, contactKeyAttr.DatabaseDataType(qg), 0);

                DataTable tempToBulk = new DataTable(targetTable.TableName);
                // Sets the CLR type of the in-memory key column from the attribute's data type:
                // Double and Money both become Decimal, Date and DateTime become DateTime, and any
                // type not listed falls back to String.
                switch (contactKeyAttr.DataType)
                {
                    case ColumnDataType.Integer:
                        tempToBulk.Columns.Add(new DataColumn(contactKeyAttr.DatabaseColumnName, typeof(int)));
                        break;
                    case ColumnDataType.Double:
                    case ColumnDataType.Money:
                        tempToBulk.Columns.Add(new DataColumn(contactKeyAttr.DatabaseColumnName, typeof(Decimal)));
                        break;
                    case ColumnDataType.DateTime:
                    case ColumnDataType.Date:
                        tempToBulk.Columns.Add(new DataColumn(contactKeyAttr.DatabaseColumnName, typeof(DateTime)));
                        break;
                    case ColumnDataType.BigInteger:
                        tempToBulk.Columns.Add(new DataColumn(contactKeyAttr.DatabaseColumnName, typeof(long)));
                        break;
                    default:
                        tempToBulk.Columns.Add(new DataColumn(contactKeyAttr.DatabaseColumnName, typeof(String)));
                        break;
                }
                // Each insert gets a database column typed from its generated definition, while
                // the in-memory column is always String because the generated content is text.
                foreach (ContentInsertBase contentInsert in contentInserts)
                {
                    DatabaseColumn pciColumn = ContentInsertHelper.GenerateDatabaseColumn(contentInsert, qg);
                    DatabaseColumn pciOutboundColumn = targetTable.AddColumn(pciColumn.ColumnName, pciColumn.DataType, pciColumn.DatabaseDataType, 0);
                    tempToBulk.Columns.Add(new DataColumn(pciOutboundColumn.ColumnName, typeof(String)));
                    // These appended AttributeColumns are how callers learn the names of the new
                    // PCI columns.
                    outboundResults.Add(new AttributeColumn(pciOutboundColumn));
                }

                queries = new List<string>();
                // The table is created with a primary key on the contact key before any sample
                // query runs.
                qg.GetQueryStrings_CreateTable(queries, targetTable, new PrimaryKeyIndex(contactKeyAttr.DatabaseColumnName));
                db.Execute(queries);

                queries = qg.GetDataSampleQueries(ds);
                // Tidy-up queries are held back and run only in the finally block, after the
                // reader has been closed.
                List<String> tidyUp = db.GetTidyUpQueries(queries);
                List<String> nonTidyUp = db.GetNonTidyUpQueries(queries);
                IDbConnection dbConnection = null;
                IDataReader reader = null;

                try
                {
                    dbConnection = db.GetConnection();

                    // Every non-tidy-up query except the last runs on the shared connection; the
                    // last one opens the reader.
                    foreach (string q in nonTidyUp)
                    {
                        if (q != nonTidyUp.Last())
                        {
                            db.Execute(q, dbConnection);
                        }
                        else
                        {
                            DatabaseReaderArguments args = new DatabaseReaderArguments(q, dbConnection);
                            reader = db.OpenDataReader(args);
                            // The connection is read back from the arguments, so cleanup closes
                            // the connection the reader actually used.
                            dbConnection = args.Connection;
                        }
                    }

                    List<string> fieldnames = new List<string>();
                    String contactKeyHeader = string.Empty;
                    // A null reader, or one with no schema, leaves the table empty, and only the
                    // flush below and cleanup run.
                    DataTable readerSchema = reader?.GetSchemaTable();
                    if (readerSchema != null)
                    {
                        foreach (DataRow row in readerSchema.Rows)
                        {
                            string headerName = (string)row["ColumnName"];
                            if (!string.IsNullOrWhiteSpace(headerName))
                            {
                                fieldnames.Add(headerName);
                            }
                            // Keeps the reader's own spelling of the key column, matched
                            // case-insensitively, for the lookups that follow.
                            if (headerName?.Equals(contactKeyAttr.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase) == true)
                            {
                                contactKeyHeader = headerName;
                            }
                        }
                        while (reader.Read())
                        {
                            object contactKeyValue = reader[contactKeyHeader];
                            // Rows with a null contact key are skipped entirely.
                            if (contactKeyValue != DBNull.Value)
                            {
                                Dictionary<String, Object> dataRow = new Dictionary<string, object>();
                                foreach (string f in fieldnames)
                                {
                                    if (!dataRow.ContainsKey(f))
                                    {
                                        // DBNull is converted to null before each row's values are
                                        // passed to the content generators; duplicate field names
                                        // keep their first value.
                                        dataRow.Add(f, reader[f] == DBNull.Value ? null : reader[f]);
                                    }
                                }

                                DataRow newRow = tempToBulk.NewRow();
                                // DataTable column lookup falls back to a case-insensitive match,
                                // so the reader's spelling of the key finds the column named after
                                // the attribute.
                                newRow[contactKeyHeader] = reader[contactKeyHeader];
                                foreach (ContentInsertBase contentInsert in contentInserts)
                                {
                                    String pciAttrName = contentInsert.GenerateAttributeName();

                                    // Indexes the row by the insert's attribute name, so that name
                                    // must match the column name generated for the insert earlier.
                                    newRow[pciAttrName] = contentInsert.GeneratePersonalizeDataContent(actionInstance.ChannelExecutionID, actionInstance.ProcessInstance.ConnectionStrings.OperationDatabase, dataRow);
                                }
                                tempToBulk.Rows.Add(newRow);
                                // Flushes every 100 rows and continues with a new empty table of
                                // the same columns. For example, 250 contacts give two flushes of
                                // 100 in the loop and one of 50 afterwards.
                                if (tempToBulk.Rows.Count >= 100)
                                {
                                    db.PerformBulkInsert(targetTable.Schema, targetTable.TableName, tempToBulk);
                                    DataTable newTable = null;
                                    try
                                    {
                                        newTable = new DataTable(tempToBulk.TableName);
                                        foreach (DataColumn col in tempToBulk.Columns)
                                        {
                                            newTable.Columns.Add(col.ColumnName, col.DataType);
                                        }
                                        tempToBulk.Dispose();
                                    }
                                    catch (Exception ex1)
                                    {
                                        PelneRex.Shared.LoggerHelper.HandleException(ex1, "Business Error");
                                    }
                                    tempToBulk = newTable;
                                }
                            }
                        }
                    }

                    // Writes the final partial batch, which holds fewer than 100 rows.
                    if (tempToBulk.Rows.Count > 0)
                    {
                        db.PerformBulkInsert(targetTable.Schema, targetTable.TableName, tempToBulk);
                        tempToBulk.Rows.Clear();
                    }
                }
                catch (Exception ex)
                {
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
                finally
                {
                    // Cleanup closes the reader, runs tidy-up queries while the connection is
                    // open, and then closes the connection. Each step logs its own failure and
                    // never throws, so an exception from the try block is still the one that
                    // propagates.
                    if (dbConnection != null)
                    {
                        if (reader != null)
                        {
                            try
                            {
                                reader.Close();
                            }
                            catch (Exception ex)
                            {
                                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                            }
                        }

                        if (tidyUp.Count > 0)
                        {
                            // A tidy-up query that fails is logged and skipped, and the rest still
                            // run.
                            if (dbConnection != null && dbConnection.State == ConnectionState.Open)
                            {
                                foreach (String tidyUpQuery in tidyUp)
                                {
                                    try
                                    {
                                        db.Execute(tidyUpQuery, dbConnection);
                                    }
                                    catch (Exception ex1)
                                    {
                                        PelneRex.Shared.LoggerHelper.HandleException(ex1, "Business Error");
                                    }
                                }
                            }
                        }

                        try
                        {
                            dbConnection.Close();
                        }
                        catch (Exception ex)
                        {
                            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }
                // The join is registered only after the table is fully loaded, so later queries
                // from this generator can read the PCI columns through the resolution key.
                qg.AddTemporaryJoin(dataflow.DefaultResolutionLevel.DefaultTable, dataflow.DefaultResolutionLevel.ResolutionKey, targetTable, targetColumn);
                return outboundResults;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Replaces the deserialized content with the stored object of the same ID, loaded through
        /// the current thread's client connection. With no client set, or no stored object found,
        /// the deserialized content is kept.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            try
            {
                if (OutboundDeliveryContent == null)
                    return;

                if (ClientDetails.ThreadClientID != Guid.Empty)
                {
                    using (StorageDataContext storageContext = new StorageDataContext(PelneRex.Shared.ClientAccess.ClientAccessHelper.GetOperationalConnection(ClientDetails.ThreadClientID)))
                    {
                        ITextContent outboundObject = (ITextContent)storageContext.GetSerializationObject(OutboundDeliveryContent.ID, true, null, false, null);
                        if (outboundObject == null)
                        {
                            return;
                        }

                        // Assigning through the property raises the change notification when the
                        // stored object is a different instance.
                        OutboundDeliveryContent = outboundObject;
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds one issue listing every duplicated column name among the template's own attributes,
        /// the content's embedded attributes and the PCI inputs; no external template or contact
        /// key is passed.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;

                List<String> duplicateAttributeNames = GetDuplicateAttributes(null, null);
                if (!duplicateAttributeNames.Any())
                {
                    return issues;
                }

                // Joins the names with ", " and trims the trailing separator, so ["EMAIL", "CITY"]
                // becomes "EMAIL, CITY".
                System.Text.StringBuilder sb = new System.Text.StringBuilder(128);
                foreach (string attrName in duplicateAttributeNames)
                {
                    sb.Append(attrName);
                    sb.Append(", ");
                }
                if (sb.Length > 0)
                {
                    sb.Remove(sb.Length - 2, 2);
                    issues.Add((string)PelneRex.Plugins.Validation.PluginValidationIssue.OfferContainsDuplicateAttributes(sb));
                }

                return issues;
            }
        }

        /// <summary>
        /// Checks the ExportContent, resolution key and the output content insert attribute names for duplicates.
        /// </summary>
        public List<String> GetDuplicateAttributes(ExportTemplate exportTemplate, IAttribute contactKey)
        {
            try
            {
                List<String> duplicates = new List<string>();

                // Collects, in order, the contact key if given, the content's embedded attributes,
                // this template's attributes, the other template's attributes and every PCI input,
                // then counts column names across all of them.
                List<IAttribute> attributes = new List<IAttribute>();
                if (contactKey != null)
                {
                    attributes.Add(contactKey);
                }
                if (OutboundDeliveryContent != null)
                {
                    // Null resolution and definition arguments are passed, unlike the export path,
                    // which passes the actual resolution level.
                    attributes.AddRange(OutboundDeliveryContent.GetEmbeddedAttributes(null, null));
                }

                if (Attributes.Any())
                {
                    foreach (ExportAttribute ea in Attributes)
                    {
                        attributes.Add(ea.Attribute);
                    }
                }

                // A null template, or one with null or empty attributes, adds nothing.
                if (exportTemplate?.Attributes?.Any() == true)
                {
                    if (exportTemplate.Attributes.Any())
                    {
                        foreach (ExportAttribute ea in exportTemplate.Attributes)
                        {
                            attributes.Add(ea.Attribute);
                        }
                    }
                }

                List<ContentInsertBase> pciElements = new List<ContentInsertBase>();
                HTMLContent contentHTML;
                if (OutboundDeliveryContent != null && (contentHTML = (OutboundDeliveryContent as HTMLContent)) != null)
                {
                    pciElements.AddRange(ContentInsertHelper.GetAllPersonalizeContentInsertElements(contentHTML));
                }

                foreach (ContentInsertBase pciElement in pciElements)
                {
                    foreach (IAttribute pciAttr in pciElement.GetContentInsertAttributeList())
                    {
                        attributes.Add(pciAttr);
                    }
                }

                // Counts use the default case-sensitive comparer, so "Email" and "EMAIL" are
                // counted separately. Example: key CONTACT_ID, embedded {EMAIL}, attributes
                // {EMAIL, NAME} and PCI input {NAME} give EMAIL 2 and NAME 2, and both are
                // reported.
                Dictionary<String, int> names = new Dictionary<string, int>();
                foreach (IAttribute attr in attributes)
                {
                    String attrName = attr.DatabaseColumnName;
                    if (names.ContainsKey(attrName))
                    {
                        int i = names[attrName];
                        names[attrName] = i + 1;
                    }
                    else
                    {
                        names[attrName] = 1;
                    }

                }

                // Only names seen more than once are returned, each once, in the order they were
                // first counted.
                foreach (KeyValuePair<String, int> pair in names)
                {
                    if (pair.Value > 1)
                    {
                        duplicates.Add(pair.Key);
                    }
                }

                return duplicates;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
