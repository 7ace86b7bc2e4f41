/*
 * Rebuilds a vector-index model from the stored audiences, offers and export templates, using an
 * NLP provider plugin. Execute first requires a non-empty InteractionToolbox on the job
 * definition, then opens the operation database and loads and initialises the provider.
 * GetAllActivityObjects collects the stored items through GetFileStorageItems, the provider
 * vectorises them against the toolbox, and only the valid vectors are sent to BuildModelAsync
 * under ModelIndexName. The results carry the JSON of every vectorised attribute and a success
 * flag that only an accepted response status sets. Exceptions are logged and rethrown, and the
 * storage context is disposed on every exit.
 */
using Azure;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.NaturalLanguageProcessing;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System.Text.Json;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class UpdateInteractionAIModelJob : ClientJobBase
    {
        /// <summary>
        /// UpdateInteractionAIModelJobDefinition.CreateJob sets this to the definition itself, so
        /// Execute reads the definition's current values.
        /// </summary>
        public UpdateInteractionAIModelJobDefinition JobDefinition { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // Declared outside the try so the finally block can dispose it; it stays null if an
            // exception is thrown before the context is created.
            StorageDataContext dbStorage = null;
            try
            {
                // An empty toolbox list is rejected as well as a null one; the resulting
                // UserException is logged by the catch block and rethrown.
                if (JobDefinition.InteractionToolbox == null || !JobDefinition.InteractionToolbox.Any())
                {
                    throw new UserException("Interaction Toolbox has not been set");
                }

                var results = new UpdateInteractionAIModelJobResults();
                dbStorage = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase);
                // The provider is created from an assembly name and a type name. If that yields
                // null, all model work is skipped and the results come back empty, with
                // HasUpdatedSuccessfully false and no JSON.
                var provider = PelneRex.Resonance.Web.Shared.Plugins.PluginClassCreator.CreateObject<INLPProviderService>("PelneRex.Azure.Execution", "PelneRex.Azure.Execution.AzureNLP.AzureProvider");
                if (provider != null)
                {
                    // Initialise receives the cluster NLP configuration and the client ID; a false
                    // return becomes a UserException carrying the provider's own failure text.
                    if(provider.Initialise(global::PelneRex.Shared.AppSettingsConfig.ClusterConfiguration.NLP, connectionDetails.ConnectionStrings.ClientID))
                    {
                        // Get all the nessesary workflow objects
                        var toolboxObjectList = GetAllActivityObjects(dbStorage, userName);
                        
                        // build the list of vectorised workflow attributes
                        var vectorisedInteractionAttributeList = provider.BuildVectorisedInteractionAttributeList(JobDefinition.InteractionToolbox, toolboxObjectList).ConfigureAwait(false).GetAwaiter().GetResult();
                        // The vectorising call above is blocked on with GetAwaiter().GetResult(),
                        // so the job thread waits for it. A null or empty vector list returns the
                        // results with neither the JSON nor the success flag set.
                        if (vectorisedInteractionAttributeList != null && vectorisedInteractionAttributeList.Any())
                        {
                            // add the vectorised list as a json serialised string to the results so it can be viewed and reused for testing purposes
                            results.VectorisedAttributesJson = System.Text.Json.JsonSerializer.Serialize(vectorisedInteractionAttributeList);

                            // build a final list of only valid vectorised objects. Those that are empty have been attempted to be vectorised but have returned a response indicating no data was available.
                            var validVectorisedInteractionAttributeList = vectorisedInteractionAttributeList.Where(v => v.IsValid).ToList();

                            // Example: ten attributes vectorised with three marked invalid give
                            // results JSON holding all ten, but the model is built from seven. If
                            // none are valid, no model call is made and the flag stays false.
                            if (validVectorisedInteractionAttributeList.Any())
                            {
                                // serialise the attribute list
                                var validVectorisedAttributesJson = JsonSerializer.Serialize(validVectorisedInteractionAttributeList);

                                // build the model in the vector index using the valid list
                                Response response = provider.BuildModelAsync(JobDefinition.ModelIndexName, validVectorisedAttributesJson).ConfigureAwait(false).GetAwaiter().GetResult();

                                // Response is the Azure SDK response type; a null response leaves
                                // the flag false without raising an error.
                                if (response != null)
                                {
                                    // Only HTTP 200, 201 and 202 count as success. Any other
                                    // status, such as 204 or 400, is returned as an unsuccessful
                                    // result rather than as an exception.
                                    if (response.Status == 200 || response.Status == 201 || response.Status == 202)
                                    {
                                        results.HasUpdatedSuccessfully = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Returns the same results object as the final return; this branch
                            // just exits early.
                            return results;
                        }
                            
                    }
                    else
                    {
                        throw new UserException(provider.GetInitialisationFailureMessage());
                    }
                }

                return results;
            }
            catch (Exception e)
            {
                // Logged as a business error, after which the bare throw rethrows the original
                // exception with its stack trace.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
            finally
            {
                 dbStorage?.Dispose();
            }
        }

        /// <summary>
        /// Builds one WorkflowAIAttribute per stored item, in this order: audiences, then offers,
        /// then export templates. Each item's VersionControlID becomes its AttributeID. The stored
        /// type "Offer" is labelled with the AttachedOffer activity name, while the other two types
        /// use matching names.
        /// </summary>
        private List<WorkflowAIAttribute> GetAllActivityObjects(StorageDataContext dbStorage, string userName)
        {
            var records = new List<WorkflowAIAttribute>();

            // audience
            var audiences = GetFileStorageItems(dbStorage, userName, "Audience");

            if (audiences.Count > 0)
            {
                foreach (FileStorageItem audience in audiences)
                {
                    records.Add(new WorkflowAIAttribute()
                    {
                        Name = audience.Name,
                        Description = audience.Description,
                        InteractionActivityType = nameof(InteractionActivityType.Audience),
                        AttributeID = audience.VersionControlID
                    });
                }
            }

            // Offer
            var offers = GetFileStorageItems(dbStorage, userName, "Offer");
            if (offers.Count > 0)
            {
                foreach (FileStorageItem offer in offers)
                {
                    records.Add(new WorkflowAIAttribute()
                    {
                        Name = offer.Name,
                        Description = offer.Description,
                        InteractionActivityType = nameof(InteractionActivityType.AttachedOffer),
                        AttributeID = offer.VersionControlID
                    });
                }
            }

            // Export template
            var exportTemplates = GetFileStorageItems(dbStorage, userName, "Export Template");
            if (exportTemplates.Count > 0)
            {
                foreach (FileStorageItem exportTemplate in exportTemplates)
                {
                    records.Add(new WorkflowAIAttribute()
                    {
                        Name = exportTemplate.Name,
                        Description = exportTemplate.Description,
                        InteractionActivityType = nameof(InteractionActivityType.ExportTemplate),
                        AttributeID = exportTemplate.VersionControlID
                    });
                }
            }

            return records;
        }

        /// <summary>
        /// Searches storage as the given user for items of one type name. Only page 1 is requested,
        /// with 1000 as both the page-size override and the limit argument, so only that single
        /// page is read. The result is a new list, which is empty when nothing matches.
        /// </summary>
        private List<FileStorageItem> GetFileStorageItems(StorageDataContext dbStorage, string userName, string fileType)
        {
            var searchRequest = new SearchRequest()
            {
                CurrentPage = 1,
                PageSizeOverride = 1000,
                TypeFilters = new List<string>() { fileType }
            };

            var searchResults = global::PelneRex.Shared.Storage.FileSearchHelper.PerformSearch(dbStorage, searchRequest, 1000, userName, null);
            if (searchResults.Results.Count > 0)
            {
                return searchResults.Results.ToList();
            }

            return new List<FileStorageItem>();
        }

        /// <summary>
        /// Returns the names of every InteractionActivityType member in the order Enum.GetValues
        /// gives, which is sorted by underlying value.
        /// </summary>
        public List<string> BuildInteractionToolboxList()
        {
            var records = new List<string>();
            foreach (var type in Enum.GetValues(typeof(InteractionActivityType)))
            {
                records.Add(type.ToString());
            }
            return records;
        }
    }
}
