/*
 * Defines and runs a job that rebuilds the natural-language model for one SQL database definition.
 * The definition class only carries the definition ID ("def") into UpdateModelAttributesJob.
 * Execute finds the definition in the session or the operations database and collects its
 * top-level and nested attributes once each. It then fetches a value list for each attribute from
 * that attribute's own database, vectorises the attributes through an NLP provider plugin, and
 * sends the valid vectors to build the model. The results hold the full vectorised list as JSON
 * and a success flag, and a missing definition yields results with no work done.
 */
using Azure;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.NaturalLanguageProcessing;
using PelneRex.Resonance.Services;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Shared;
using static PelneRex.Shared.AppSettingsConfig;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class UpdateModelAttributesJobDefinition: SerializorBase, IClientJobDefinition
{
    private Guid _definitionID = Guid.Empty;

    public bool IsClientSideOnly => false;
    /// <summary>
    /// An unset ID gives an empty description rather than a message naming Guid.Empty.
    /// </summary>
    public string SystemDescription => this._definitionID == Guid.Empty ? string.Empty : $"Update attributes in NLP model for definition '{_definitionID}'";
    public string JobType => "Update attributes in NLP model";
    public int DaysLifetime => 90;

    [SerializorProperty("def")]
    public Guid DefinitionID
    {
        get => this._definitionID;
        set
        {
            if (this._definitionID == value) return;
            this._definitionID = value;
            this.RaisePropertyChanged(nameof(DefinitionID));
        }
    }

    public IClientJob CreateJob()
    {
        return new UpdateModelAttributesJob
        {
            DefinitionID = this._definitionID
        };
    }

    /// <summary>
    /// Every caller is allowed, with an empty message.
    /// </summary>
    public bool HasPermission(global::PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, Guid userID, out string informationalMessage)
    {
        informationalMessage = string.Empty;
        return true;
    }

    public global::PelneRex.Shared.Audit.IAuditItem GetAuditItem()
    {
        return null;
    }
}

/// <summary>
/// Execute is synchronous: the provider's async calls are waited on with GetAwaiter().GetResult(),
/// which blocks the job thread until they finish.
/// </summary>
public class UpdateModelAttributesJob: ClientJobBase
{
    /// <summary>
    /// The id of the SQL definition whose attributes are updated in the NLP model.
    /// </summary>
    public Guid DefinitionID { get; set; }

    public override ISerializor Execute(
        DatabaseConnectionDetails connectionDetails,
        string userName,
        int jobID)
    {
        // It is declared outside the try so the finally block can dispose it on every path,
        // including exceptions.
        global::PelneRex.Shared.Storage.StorageDataContext? storageContext = null;
        try
        {
            // An unset ID fails fast with a user-facing error before any data is loaded.
            if (DefinitionID == Guid.Empty)
            {
                throw new UserException("Definition ID has not been set");
            }

            var results = new UpdateModelAttributesJobResults();

            // Get the definition
            SQLDatabaseDefinitions? definitionCollection = null;
            // A collection already held in the session is used as is; otherwise the stored
            // collection is loaded and then overlaid with any session objects.
            if (Session?.ContainsSerializationCollection(typeof(SQLDatabaseDefinitions)) == true)
            {
                definitionCollection = (SQLDatabaseDefinitions)Session?.GetSerializationCollection(typeof(SQLDatabaseDefinitions))!;
            }
            else
            {
                definitionCollection = CollectionPersistence.GetObjectCollection<SQLDatabaseDefinitions>(connectionDetails.ConnectionStrings.OperationDatabase);
                if (Session != null)
                {
                    definitionCollection.UpdateFromSessionObjects(Session);
                }
            }
            if (definitionCollection != null)
            {
                var definition = definitionCollection.GetObject(DefinitionID);
                // An unknown definition ID skips all work and returns results without setting
                // HasUpdatedSuccessfully.
                if (definition != null)
                {
                    storageContext = new global::PelneRex.Shared.Storage.StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase);
                    var attributeValueService = new AttributeValueService(storageContext.Context);
                    var nlpAttributes = BuildAttributesList(definition);
                    // nlpAttributes keeps the definition-level usages, with settings such as
                    // ExcludeInNLModel, while attributes holds only the underlying IAttribute
                    // objects used for the value lookups.
                    List<IAttribute> attributes = nlpAttributes.Select(a => a.Attribute).ToList();
                    Dictionary<Guid, List<ValueAttribute>> attributeValues = new Dictionary<Guid, List<ValueAttribute>>();
                    
                    // Read from the operations database configuration and passed to each value
                    // lookup as the list size.
                    var attributeValueListSize = ConfigurationHelper.GetValue<int>(connectionDetails.ConnectionStrings.OperationDatabase, "AttributeValueListSize");
                    var dataWarehouseQueryTimeout = connectionDetails.ConnectionStrings.DataWarehouseTimeout;
                    // Default to one hour where no data warehouse timeout is configured
                    if (dataWarehouseQueryTimeout == 0)
                    {
                        dataWarehouseQueryTimeout = 3600;
                    }

                    // Individually cache attribute values to prevent the list from being too large for SQL (>65535 possible values)
                    DatabaseAdapterObjects? db = null;
                    foreach (var a in attributes)
                    {
                        var file = storageContext.GetFile(a.ID, false);
                        // Use the file's version control ID, or Guid.Empty if there is no file
                        var validFileIdForVersionIdentifier = Guid.Empty;
                        if (file != null)
                        {
                            validFileIdForVersionIdentifier = file.VersionControlID;
                        }
                        // Adapters are created for each attribute's own DatabaseID.
                        db = DatabaseAdapterFactory.CreateDatabaseObjects(
                            connectionDetails.ConnectionStrings,
                            dataWarehouseTimeout: dataWarehouseQueryTimeout,
                            databaseID: a.DatabaseID,
                            useSqlContext: true,
                            sqlContext: connectionDetails?.ConnectionContext?.Clone(a.DatabaseID));
                        // refreshValues is false, so existing values are requested rather than a
                        // refresh, and the out value is discarded.
                        var values = attributeValueService.GetAttributeValueList(
                            a,
                            db,
                            attributeValueListSize,
                            //specified id that can be used by main encoding script in model encoding to get our requested json file, rather than the model attribute id parameter
                            validFileIdForVersionIdentifier,
                            refreshValues: false,
                            out _);
                        
                        // Attributes whose lookup returns null are left out of the dictionary. Add
                        // would throw on a duplicate ID, which the deduplication in
                        // BuildAttributesList prevents.
                        if (values != null)
                        {
                            attributeValues.Add(a.ID, values);
                        }
                    }

                    // The provider is created from an assembly name and a type name. If creation
                    // returns null, the job returns results without building a model.
                    var nlpService = PluginClassCreator.CreateObject<INLPProviderService>(
                        "PelneRex.Azure.Execution",
                        "PelneRex.Azure.Execution.AzureNLP.AzureProvider");
                    if (nlpService != null)
                    {
                        // Initialisation uses the cluster NLP settings and the client ID; a false
                        // result becomes a UserException carrying the provider's own message.
                        var valid = nlpService.Initialise(ClusterConfiguration.NLP, connectionDetails.ConnectionStrings.ClientID);
                        if (valid == false)
                        {
                            throw new UserException(nlpService.GetInitialisationFailureMessage());
                        }

                        var vectorisedAttributes = nlpService.BuildVectorisedAttributeList(nlpAttributes, attributeValues).ConfigureAwait(false).GetAwaiter().GetResult();
                        if (vectorisedAttributes != null && vectorisedAttributes.Any())
                        {
                            // All vectorised attributes, valid or not, are stored in the results
                            // before filtering.
                            results.VectorisedAttributesJson = JsonSerializer.Serialize(vectorisedAttributes);

                            // Only entries flagged IsValid are sent to the model build; if none
                            // are valid, no model is built and the success flag stays unset.
                            var validAttributes = vectorisedAttributes.Where(v => v.IsValid).ToList();
                            if (validAttributes.Any())
                            {
                                var validVectorisedAttributesJson = JsonSerializer.Serialize(validAttributes);

                                // Build an NLP Model for the definition
                                var clientID = definition.GetModelIndexName(connectionDetails.ConnectionStrings.ClientID, string.Empty);
                                // clientID here is the model index name derived from the
                                // definition, and the call blocks until the build request returns.
                                Response response = nlpService.BuildModelAsync(clientID, validVectorisedAttributesJson).ConfigureAwait(false).GetAwaiter().GetResult();
                                // Statuses 200, 201 and 202 count as success. Any other status, or
                                // a null response, leaves HasUpdatedSuccessfully unset without
                                // throwing.
                                if (response != null && (response.Status == 200 || response.Status == 201 || response.Status == 202))
                                {
                                    results.HasUpdatedSuccessfully = true;
                                }
                            }
                        }
                    }
                }
            }
            return results;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
        finally
        {
            // Runs after both a normal return and a rethrow, releasing the storage context opened
            // for the definition.
            storageContext?.Dispose();
        }
    }

    /// <summary>
    /// The order is top-level attributes first, then nested-table attributes depth-first;
    /// deduplication then keeps the first position of each ID.
    /// </summary>
    internal static List<ISQLDefinitionAttribute> BuildAttributesList(SQLDatabaseDefinition definition)
    {
        // Build list of top-level attributes
        var finalAttributes = definition.Attributes.ToList();

        // Get any attributes from nested tables
        var definitionNestedTables = GetAttributesFromNestedTables(definition.NestedTableDefinitions.ToList());
        if (definitionNestedTables != null)
        {
            finalAttributes.AddRange(definitionNestedTables);
        }

        // Deduplicate by attribute ID to prevent error with multiple definition attributes
        // pointing to the same underlying attribute.
        return DeduplicateByAttribute(finalAttributes);
    }

    /// <summary>
    /// Keeps one entry per underlying attribute ID in first-seen order. For example, [A excluded,
    /// B, A included] becomes [A included, B]: the entry stays where A first appeared but takes the
    /// included usage.
    /// </summary>
    internal static List<ISQLDefinitionAttribute> DeduplicateByAttribute(List<ISQLDefinitionAttribute> attributes)
    {
        var deduped = new List<ISQLDefinitionAttribute>();
        var seen = new Dictionary<Guid, int>();
        foreach (var definitionAttribute in attributes)
        {
            // Entries that are null or have no Attribute are dropped.
            if (definitionAttribute?.Attribute == null) continue;
            // seen maps each attribute ID to its index in deduped, so a later usage can replace
            // the entry in place.
            if (!seen.TryGetValue(definitionAttribute.Attribute.ID, out var existingIndex))
            {
                seen.Add(definitionAttribute.Attribute.ID, deduped.Count);
                deduped.Add(definitionAttribute);
            }
            else
            {
                // If any usage includes the attribute in the model, prefer that usage
                // so the attribute is indexed only once.
                if (deduped[existingIndex].ExcludeInNLModel && !definitionAttribute.ExcludeInNLModel)
                {
                    deduped[existingIndex] = definitionAttribute;
                }
            }
        }
        return deduped;
    }

    /// <summary>
    /// Recurses through nested tables, adding each table's attributes before those of its children.
    /// An empty input list returns an empty list, never null.
    /// </summary>
    private static List<ISQLDefinitionAttribute> GetAttributesFromNestedTables(List<SQLDefinitionTable> tables)
    {
        var attributes = new List<ISQLDefinitionAttribute>();
        foreach (var table in tables)
        {
            attributes.AddRange(table.Attributes.ToList());

            // A null or empty child list ends the recursion for that branch.
            if (table.NestedTableDefinitions != null && table.NestedTableDefinitions.Any())
            {
                attributes.AddRange(GetAttributesFromNestedTables(table.NestedTableDefinitions.ToList()));
            }
        }
        return attributes;
    }
}
