/*
 * Renders a preview of an offer's template content for one contact, identified by Key, and returns
 * it as a RenderOfferContentResult holding one TemplateResult per template and one ContentItem per
 * text content. Execute loads the offer and merges session edits into it with UpdateFromSession.
 * It then builds one list of export attributes from the selected templates and reads the contact's
 * row through a document database reader or a relational reader, depending on the adapter mode.
 * The values read become preview values, with PII masked unless the user has permission, and are
 * fed into each template's text content. A command invoker context is taken at the start, shared
 * by the reader and XML field setup, and released in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// The Job Definition for Offers
    /// </summary>    
    public class RenderOfferContentJob : ClientJobBase
    {
        #region Public Properties
        /// <summary>
        /// ID of an Audience Definition
        /// </summary>
        public Guid AudienceDefinitionID { get; set; }

        /// <summary>
        /// ID of an Offer
        /// </summary>
        public Guid OfferID { get; set; }

        /// <summary>
        /// ID of a offer template
        /// </summary>
        public Guid? OfferTemplateID { get; set; }

        /// <summary>
        /// Key of a contact
        /// </summary>
        public string Key { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Main entry point 
        /// </summary>
        /// <param name="connectionDetails">Connection details</param>
        /// <param name="userName">username</param>
        /// <param name="jobID">jobID</param>
        /// <returns>results</returns>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // Obtained outside the try so the finally block can release it on every path; the same
            // context is passed to XML field creation and to the relational reader.
            CommandInvokerContext commandInvoker = GetCommandInvokerContext();
            try
            {
                // create results object
                RenderOfferContentResult resultsObject = new RenderOfferContentResult();

                // Assigned inside the using block and used after it, so the storage context is
                // disposed before any template or reader work begins.
                Offer offerObject;

                //load the offer object
                using (var sdc = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                {
                    // The stored object is cast to Offer; a missing ID yields null and stops the
                    // job with OfferNotFound before any database reader is built.
                    offerObject = (Offer)sdc.GetSerializationObject(OfferID);
                    if (offerObject == null)
                    {
                        throw ClientJobsException.OfferNotFound();
                    }

                    // Merges pending session changes into the offer and its dependants, so
                    // templates and content used below reflect unsaved work in the session.
                    UpdateFromSession(offerObject, Session, true);
                }

                //
                // If we have a specific offer template, just get that one.  Otherwise, get them all.
                //
                var templates = new List<IOfferTemplate>();
                // With a template ID only that template is rendered, and an ID that is not on the
                // offer throws. Without one, every template on the offer is rendered. An offer
                // with no templates gives a result with an empty TemplateResults list.
                if (OfferTemplateID != null)
                {
                    var src = offerObject.OfferTemplateList.FirstOrDefault(t => t.ID == OfferTemplateID.Value);
                    if (src == null)
                    {
                        throw ClientJobsException.OfferTemplateNotFound();
                    }
                    templates.Add(src);
                }
                else
                {
                    templates = offerObject.OfferTemplateList.ToList();
                }

                //
                // Construct the export
                //
                DatabaseAdapterObjects dbObjects = connectionDetails.DatabaseObjects;
                // Accumulates, in order, the key attribute, a contact ID constant and every
                // template's content attributes. Both branches read from it, and the value-mapping
                // step after the read uses it too.
                OrderedCollection<ExportAttribute> exportList = new OrderedCollection<ExportAttribute>();
                IDocumentDatabaseReader reader;
                
                // Handle retrieval for document databases
                if (dbObjects.IsDocumentDatabaseMode == true)
                {
                    // The session copy of the definitions is preferred. Only when the session has
                    // none are they loaded from the operation database and then overlaid with
                    // session objects.
                    DocumentOfferHistoryDefinitions offerHistoryDefinitions = null;
                    if (Session != null)
                    {
                        offerHistoryDefinitions = (DocumentOfferHistoryDefinitions)Session.GetSerializationCollection(typeof(DocumentOfferHistoryDefinitions));
                    }

                    if (offerHistoryDefinitions == null)
                    {
                        offerHistoryDefinitions = CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(connectionDetails.ConnectionStrings.OperationDatabase, false);
                        if (Session != null)
                        {
                            offerHistoryDefinitions.UpdateFromSessionObjects(Session);
                        }
                    }

                    // AudienceDefinitionID is looked up among the document offer history
                    // definitions here, and among dataflow template definitions in the relational
                    // branch.
                    DocumentOfferHistoryDefinition definition = offerHistoryDefinitions.GetObject(AudienceDefinitionID);                    

                    if (definition == null)
                    {
                        throw ClientJobsException.NoSQLOfferHistoryDefinitionNotFound();
                    }

                    DocumentDatabaseDefinition documentDefinition = definition.DocumentDefinition;

                    // When the document definition lives in a different database from the
                    // connection's adapter objects, adapter objects for that database are created,
                    // so the connector below targets the right store.
                    if (documentDefinition.DatabaseID != dbObjects.DatabaseID)
                    {
                        // this is not the right database based on the key.
                        dbObjects = DatabaseAdapterFactory.CreateDatabaseObjects(connectionDetails.ConnectionStrings,
                            0,
                            documentDefinition.DatabaseID);
                    }

                    // Construct CompareLogic filter to read last render of all templates for definition and ContactKey
                    var uniquekey = definition.UniqueKey;

                    // The unique key is both the filter column and the first export attribute, so
                    // the job cannot proceed without it.
                    if (uniquekey == null)
                    {
                        throw ClientJobsException.UnableToLocatedNoSQLDefinitionUnqiqueKeyAttribute();
                    }

                    // The filter keeps only documents whose unique key equals Key, which limits
                    // the read to the requested contact.
                    DocumentDatabaseDecision filters = new DocumentDatabaseDecision
                    {
                        DocumentDefinition = documentDefinition
                    };

                    filters.AddDecisionItem(uniquekey, Key, DecisionAttributeNumericOperator.IsEqualTo);

                    // The key and the contact ID constant are added first, so template attributes
                    // with the same names are not added again by the name check below.
                    ExportTemplate.AddNewExportAttribute(exportList, uniquekey, false);
                    ExportTemplate.AddNewExportAttribute(exportList, new AttributeConstant("RPContactID", "0", ColumnDataType.String), false);
                    
                    // Add each template's attributes
                    foreach (var offerTemplate in templates)
                    {
                        // Content attributes are resolved against the document definition; no
                        // query generator is passed in this mode.
                        var contentAttributeList = offerTemplate.GetContentAttributeList(documentDefinition, definition, null);

                        foreach (var attr in contentAttributeList)
                        {
                            // Deduplication is by attribute name, and the first occurrence wins.
                            // For example, if two templates both use an attribute named FirstName,
                            // only the first template's attribute is exported.
                            if (!exportList.Where(chA => chA.Attribute.Name == attr.Attribute.Name).Any())
                            {
                                exportList.Add(attr);
                            }
                        }
                    }

                    // setup selection rule and attributes for export to client
                    DataReaderOptions options = new DataReaderOptions
                    {
                        Volume = 1,
                        SamplePercentVolume = ePercentVolume.Percent,
                        SamplingRule = eSamplingRule.TransactionBased
                    };

                    // Copies export attributes into the reader options, dropping parameters bound
                    // to other document definitions. Parameters with no DocumentDefinitionID are
                    // kept.
                    foreach (var expAttr in exportList)
                    {
                        if (expAttr.Attribute is AttributeParameter)
                        {
                            // only add current document definition parameters
                            // we do not care about parameters tied to other parameters
                            if ((expAttr.Attribute as AttributeParameter).DocumentDefinitionID != null
                                && (expAttr.Attribute as AttributeParameter).DocumentDefinitionID != documentDefinition.ID)
                            {
                                continue;
                            }
                        }
                        options.Attributes.Add(expAttr.Attribute);
                    }

                    options.Filters.Add(filters);

                    // The reader is built from the possibly replaced adapter objects and opened
                    // against the operation database connection with the options and key filter
                    // above.
                    reader = dbObjects.DocumentDatabaseFactory
                                      .GetDatabaseConnector()
                                      .GetNewExecutionContext(documentDefinition)
                                      .GetReader(connectionDetails.ConnectionStrings.OperationDatabase, options);
                }
                else
                {
                    // Same lookup order as the document branch: session collection first,
                    // otherwise load from the operation database and apply session objects.
                    Dataflow.DataflowTemplateDefinitions definitions = null;
                    if (Session != null)
                    {
                        definitions = (DataflowTemplateDefinitions)Session.GetSerializationCollection(typeof(Dataflow.DataflowTemplateDefinitions));
                    }

                    if (definitions == null)
                    {
                        definitions = CollectionPersistence.GetObjectCollection<DataflowTemplateDefinitions>(connectionDetails.ConnectionStrings.OperationDatabase, false);
                        if (Session != null)
                        {
                            definitions.UpdateFromSessionObjects(Session);
                        }
                    }

                    // A missing definition throws AudienceDefinitionNotFound; the document branch
                    // throws a different exception for the same case.
                    DataflowTemplateDefinition definition = definitions.GetObject(AudienceDefinitionID);

                    if (definition == null)
                    {
                        throw ClientJobsException.AudienceDefinitionNotFound();
                    }

                    // Get the resolution key
                    DatabaseColumn rk = definition.ResolutionLevel.ResolutionKey;
                    // The resolution key column is both the filter column and the first export
                    // attribute, so a null key stops the job.
                    if (rk == null)
                    {
                        throw ClientJobsException.ResolutionKeyIsNull();
                    }

                    // Construct CompareLogic filter
                    SelectionRule filters = new SelectionRule(string.Empty, definition.ResolutionLevel);
                    // The criterion compares the resolution key column to Key, converted with the
                    // key column's own data type, so only that contact's rows match.
                    filters.AddCriterion(new Resonance.SelectionRules.Criterion.CriterionAttributeComparison(new AttributeColumn(rk),
                        new AttributeConstant(Key, rk.DataType)));

                    // Add key to template
                    ExportTemplate.AddNewExportAttribute(exportList, new AttributeColumn(rk), false);

                    // Add contact ID to template
                    ExportTemplate.AddNewExportAttribute(exportList, new AttributeConstant(
                                                       definition.ContactIDField,
                                                       0,
                                                       ColumnDataType.Integer), false);

                    // Content attributes are resolved at the definition's resolution level with
                    // the adapter's query generator. They are merged into the export list by name,
                    // as in the document branch.
                    foreach (var offerTemplate in templates)
                    {
                        var contentAttributeList = offerTemplate.GetContentAttributeList(definition.ResolutionLevel, definition, dbObjects.QueryGenerator);

                        foreach (var attr in contentAttributeList)
                        {
                            if (!exportList.Where(chA => chA.Attribute.Name == attr.Attribute.Name).Any())
                            {
                                exportList.Add(attr);
                            }
                        }
                    }

                    // The attribute group is scoped to the resolution level; tables outside its
                    // default table are collected as outer joins below.
                    AttributeGroup attributes = new AttributeGroup(definition.ResolutionLevel);
                    foreach (var expAttr in exportList)
                    {
                        // The attribute is copied before any change, so the OverrideColumn set
                        // below lands on the copy added to the group. The export list keeps its
                        // original attribute.
                        var a = expAttr.Attribute?.CopySerializorObject(false)
                            as IAttribute;

                        bool hasOverrideColumn = false;
                        // An XML attribute gets a separately built field when the query generator
                        // cannot produce it in SQL. It also gets one when its filter points to a
                        // database other than the connection's.
                        if (a is AttributeXML xml)
                        {
                            // SQL generation is possible only when the generator supports XML
                            // attributes and the attribute has neither cross-database nor model
                            // project attributes.
                            bool isGeneratedThroughSQL = dbObjects.QueryGenerator.IsAttributeXMLSQLSupported &&
                                !xml.HasCrossDBAttributes(dbObjects.DatabaseID) && !xml.HasModelProjectAttributes;

                            // Set up a field unless the query engine generates this attributeXML itself,
                            // or it does and its filter is tied to another database.
                            if (!isGeneratedThroughSQL ||
                                (xml.Filter != null && xml.Filter.DatabaseID != null &&
                                 xml.Filter.DatabaseID != connectionDetails.DatabaseObjects.DatabaseID))
                            {
                                // The field is built with the same key filter and command invoker
                                // as the main read, so it covers the same contact.
                                xml.OverrideColumn = AttributeExecutionHelper.CreateAttributeXMLField(
                                    connectionDetails.ConnectionStrings,
                                    dbObjects,
                                    xml,
                                    definition.ResolutionLevel,
                                    "d",
                                    filters,
                                    new DocumentAudienceDefinitionLoader(connectionDetails.ConnectionStrings.OperationDatabase),
                                    commandInvoker);

                                // A built override field is joined as an outer join, and the
                                // default-table check below is skipped for it.
                                expAttr.ApplyWithOuterJoin = true;
                                hasOverrideColumn = true;
                            }
                        }

                        // Attributes from any table other than the resolution level's default
                        // table are outer joined. The table names are compared without regard to
                        // case.
                        if (!hasOverrideColumn && expAttr.Attribute.DatabaseTable != null)
                        {
                            if (expAttr.Attribute.DatabaseTable.TableName != null)
                            {
                                if (expAttr.Attribute.DatabaseTable.TableName.Equals(
                                    definition.ResolutionLevel.DefaultTable.TableName, StringComparison.InvariantCultureIgnoreCase) == false)
                                {
                                    expAttr.ApplyWithOuterJoin = true;
                                }
                            }
                        }

                        attributes.Add(a);

                        // Each outer-join table is registered once. This check compares table
                        // names exactly, while the default-table check above ignores case.
                        if (expAttr.Attribute.DatabaseTable != null)
                        {
                            if (expAttr.ApplyWithOuterJoin)
                            {
                                if (attributes.OuterJoinTables.Where(ojTbl => ojTbl.TableName == expAttr.Attribute.DatabaseTable.TableName).Any() == false)
                                {
                                    attributes.OuterJoinTables.Add(expAttr.Attribute.DatabaseTable);
                                }
                            }
                        }
                    }
                    // Uses one sample definition with value 1 in percent mode, transaction-based
                    // sampling and no deduplication, together with the key filter.
                    DataSamplerSelect sampler = new DataSamplerSelect(attributes)
                    {
                        SamplingRule = eSamplingRule.TransactionBased,
                        SampleDefinitions = new System.Collections.ObjectModel.ObservableCollection<Resonance.DataSampler.SampleDefinition>()
                        {
                           new SampleDefinition()
                            {
                                SamplePercentVolume = ePercentVolume.Percent,
                                SampleName = "A",
                                Value = 1
                            }
                        },
                        DeduplicationRule = eDeduplicationRule.NoDeduplication
                    };
                    // Without this filter the sampler has no restriction to the requested contact.
                    sampler.Filters.Add(filters);

                    // Open the reader for the single record.
                    RelationalDatabaseReader relationalReader = new RelationalDatabaseReader();

                    // Opened as a relational reader; the document reader flag is passed as false.
                    relationalReader.OpenReader(dbObjects,
                        connectionDetails.ConnectionStrings,
                        sampler,
                        documentDatabaseReader: false,
                        definitionLoader: new DocumentDefinitionLoader(connectionDetails.ConnectionStrings.OperationDatabase),
                        commandInvoker: commandInvoker);

                    // Both branches end with a reader assigned, so the read below does not depend
                    // on the database mode.
                    reader = relationalReader;
                }

                // On any failure in reading or rendering, the reader is finalized before the
                // exception is rethrown to the outer handler, which logs it.
                try
                {
                    List<List<DataReaderAttribute>> values;
                    // Only one ReadNext call is made, and only the first row of its result is used
                    // below.
                    reader.ReadNext(out values);
                    // Errors from finalizing the reader after a successful read are ignored, so
                    // the already read values are still rendered.
                    try
                    {
                        if (reader != null)
                        {
                            reader.FinalizeRead();
                        }
                    }
                    catch (Exception)
                    { }

                    // When the read yields no rows, allvalues stays empty and every template is
                    // still rendered without preview values.
                    var valList = values.FirstOrDefault();
                    //
                    // Determine which values we need to replace.
                    //
                    var allvalues = new List<DynamicContentInstanceAttribute>();
                    // Null means permission has not been checked yet. It is resolved once, on the
                    // first PII attribute, and reused for the rest of the row.
                    bool? hasPIIpermission = null;
                    if (valList != null)
                    {
                        foreach (var a in valList)
                        {
                            // Values with no attribute cannot be matched to content, so they are
                            // skipped.
                            if (a.Attribute == null)
                            {
                                continue;
                            }
                            IAttribute currentAttribute = a.Attribute;
                            // When no export attribute has the value's ID but one has the same
                            // database column name, that export attribute is used instead. The
                            // preview then refers to the attribute instance the templates were
                            // built with.
                            if (exportList.Any(x => x.Attribute != null && x.Attribute.ID == currentAttribute.ID) == false
                                && exportList.Any(x => x.Attribute != null && x.Attribute.DatabaseColumnName == currentAttribute.DatabaseColumnName) == true)
                            {
                                // The exact attribute reference isn't found, but an attribute with an identical name is so we 
                                // want to use that, because it was potentially updated.
                                currentAttribute = exportList.FirstOrDefault(x => x.Attribute != null && x.Attribute.DatabaseColumnName == currentAttribute.DatabaseColumnName).Attribute;
                            }
                            DynamicContentInstanceAttribute attr = new DynamicContentInstanceAttribute(currentAttribute, "Attribute") { IsInclude = true };
                            // Without permission, a PII value is replaced by a labelled
                            // placeholder. For example, a PII attribute named Email renders as
                            // "[PII:Email]" as a string constant.
                            if (currentAttribute.IsPIIField)
                            {
                                if (hasPIIpermission == null)
                                {
                                    using (ClientOpsContext opsContext = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase))
                                    {
                                        hasPIIpermission = HasPIIPermission(opsContext, userName);
                                    }
                                }

                                if (hasPIIpermission == true)
                                {
                                    attr.AvailableValues.Add(new AttributeConstant(a.Value, a.DataType));
                                }
                                else
                                {
                                    attr.AvailableValues.Add(new AttributeConstant("[PII:" + currentAttribute.Name + "]", ColumnDataType.String));
                                }
                            }
                            else
                            {
                                attr.AvailableValues.Add(new AttributeConstant(a.Value, a.DataType));
                            }
                            allvalues.Add(attr);
                        }
                    }

                    //
                    // Our results for each template
                    //
                    foreach (var offerTemplate in templates)
                    {
                        // Results are added in the order of the templates list, one per template.
                        // This happens even when the row was empty.
                        TemplateResult templateRes = new TemplateResult
                        {
                            TemplateID = offerTemplate.ID,
                            Name = offerTemplate.DeliveryMethod
                        };
                        resultsObject.TemplateResults.Add(templateRes);

                        // Every text content of this template uses the template's own date format.
                        var dateFormat = offerTemplate.ContentDateFormat;

                        foreach (ITextContent textContent in offerTemplate.TextContentList)
                        {
                            // External text content is refreshed with the row's values before
                            // images and the preview are built from it.
                            ContentHelper.UpdateExternalTextContent(connectionDetails.ConnectionStrings.OperationDatabase, textContent, allvalues);

                            // Embedded images are gathered from the same preview values, with both
                            // the outbound-runtime and preview-only flags false.
                            var embeddedImages = textContent.GetEmbeddedImageContent(
                                allvalues,
                                isOutboundRuntime: false,
                                isPreviewOnly: false);

                            string p13nTable = "RPIEMBED";

                            string p13nPrefix = "RPIEMBED";

                            // Each embedded image gets its ExternalURL before the preview is
                            // generated, so the rendered text can use those URLs.
                            foreach (var embed in embeddedImages)
                            {
                                embed.ExternalURL = ContentHelper.ActivateImage(
                                    connectionDetails.ConnectionStrings.OperationDatabase,
                                    embed.ImageFile,
                                    p13nTable,
                                    p13nPrefix,
                                    10,
                                    forceEnabled: true,
                                    forPreview: false);
                            }

                            // One ContentItem is added per text content, in TextContentList order.
                            // It is flagged as HTML only when the content is HTMLContent.
                            templateRes.ContentList.Add(new ContentItem
                            {
                                IsHTML = (textContent is HTMLContent),
                                Content = textContent.GetTextPreview(new TextPreviewParameters
                                {
                                    PreviewValues = allvalues,
                                    EmbeddedImages = embeddedImages,
                                    DateFormat = dateFormat
                                })
                            });
                        }
                    }
                }
                catch (Exception)
                {
                    if (reader != null)
                    {
                        reader.FinalizeRead();
                    }
                    throw;
                }
                return resultsObject;
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown unchanged, so the caller still sees the
                // original exception.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Releasing here covers both a normal return and a thrown exception.
                if (commandInvoker != null)
                {
                    ReleaseCommandInvokerContext(commandInvoker);
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Updates the current ISerializor object from the work piad in the session objects.
        /// </summary>
        /// <param name="obj">Current object from the database</param>
        /// <param name="session">is a common session passed betwen all tasks</param>
        /// <param name="isTop">wether or not this is th top level object, so to remove the parent.</param>
        private void UpdateFromSession(ISerializor obj, SessionObjects session, bool isTop)
        {
            // Errors are logged and not rethrown. A failed session merge leaves the object partly
            // updated while the job continues with it.
            try
            {
                List<DynamicDependendObject> dependants = new List<DynamicDependendObject>();
                // Collects the object's dependants. isTop is passed through, and false is used for
                // the dependants' own calls below.
                obj.GetDynamicDependantObjects(dependants, isTop, false);

                // The recursion is depth-first, so the deepest dependants are updated from the
                // session before their parents.
                foreach (DynamicDependendObject d in dependants)
                {
                    if (d.SerializorObject != null)
                    {
                        UpdateFromSession(d.SerializorObject, session, false);
                    }
                }

                // The object itself is updated last, after all of its dependants have been merged.
                obj.UpdateFromSessionObjects(session);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
        #endregion
    }
}
