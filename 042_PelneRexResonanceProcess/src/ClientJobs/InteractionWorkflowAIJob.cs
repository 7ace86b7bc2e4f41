/*
 * Turns a natural-language query into a list of workflow items by sending it to an NLP provider
 * loaded as a plugin and parsing the JSON text it returns. Execute checks the query, opens a
 * storage context, initialises the provider, and waits synchronously for the generated workflow
 * JSON. The response is split into per-object strings and each is deserialized into an attribute.
 * Audience, offer and export items are matched against the user's stored files of the matching
 * kind to fill in a storage ID. The results carry the prompt and raw response, the items and any
 * collected error messages, and the storage context is disposed whatever the outcome.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.NaturalLanguageProcessing;
using PelneRex.Resonance.Web.Shared.Plugins;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.ClientJobs
{
	/// <summary>
	/// Reads its query and model index name from JobDefinition, which must be set before Execute is
	/// called; an empty query raises a UserException.
	/// </summary>
	public class InteractionWorkflowAIJob : ClientJobBase
	{
		public InteractionWorkflowAIJobDefinition JobDefinition { get; set; }

		/// <summary>
		/// Returns the results object and gathers problems with individual items as messages rather
		/// than throwing. JSON parse failures are rethrown wrapped with the query, and other
		/// exceptions are logged and rethrown.
		/// </summary>
		public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
		{
			StorageDataContext dbStorage = null;
			try
			{
				if (String.IsNullOrEmpty(JobDefinition.Query))
				{
					throw new UserException("Query has not been set");
				}

				List<string> errorMessages = new List<string>();

				InteractionWorkflowAIJobResults results = new InteractionWorkflowAIJobResults()
				{
					WorkflowItems = new List<WorkflowAIItem>(),
					ErrorMessages = new List<string>()
				};

				// Created before the provider so the finally block disposes it on every path,
				// including the early return below.
				dbStorage = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase);

				var nlpService = PluginClassCreator.CreateObject<INLPProviderService>(
					"PelneRex.Azure.Execution",
					"PelneRex.Azure.Execution.AzureNLP.AzureProvider"
					);
				if (nlpService == null)
				{
					throw new UserException(nlpService.GetInitialisationFailureMessage());
				}

				// If initialisation fails, the job returns the empty results with no response text
				// and no error messages.
				if (!nlpService.Initialise(AppSettingsConfig.ClusterConfiguration.NLP, connectionDetails.ConnectionStrings.ClientID))
				{
					return results;
				}

				// Blocks on the async call; ConfigureAwait(false) keeps the continuation off any
				// captured context while this thread waits.
				var result = nlpService.GenerateInteractionWorkflowJSONAsync(
					JobDefinition.Query,
					JobDefinition.ModelIndexName
					).ConfigureAwait(false).
					GetAwaiter().
					GetResult();

				// Validate that we have result
				if (result is not null)
				{
					string response = result.Content;
					// Recorded before the content check, so even an empty or "{}" response is kept
					// alongside its prompt.
					results.JsonResponse = BuildResponse(JobDefinition.Query, response);
					if (!string.IsNullOrEmpty(response)
						&& response.Trim() != "{}") // Validate json response.                   
					{
						var jsonObjects = SplitJsonObjects(response);
						//Add the prompt notes
						if (!response.Contains("DesignerNote"))
						{
							var activityObj = new WorkflowAIItem()
							{
								Name = "PromptNote",
								ID = Guid.NewGuid(),
								InteractionActivityType = "DesignerNote",
								Value = JobDefinition.Query
							};
							results.WorkflowItems.Add(activityObj);
						}

						// Attempt to deserialize each attribute.
						if (jsonObjects != null
							&& jsonObjects.Any())
						{
							// Loaded once per job before the loop, so every item matches against
							// the same lists without further queries.
							var fileStorageItems = GetFileStorageItems(dbStorage, userName, "Audience");
							var offerStorageItems = GetFileStorageItems(dbStorage, userName, "Offer");
							var exportStorageItems = GetFileStorageItems(dbStorage, userName, "Export Template");

							// Checking first object is a trigger
							var attribute = JsonConvert.DeserializeObject<WorkflowAIAttribute>(jsonObjects[0]);
							if (attribute is not null)
							{
								if (!attribute.InteractionActivityType.StartsWith("Trigger"))
								{
									errorMessages.Add("Invalid workflow output");
									// Discards everything collected so far, including the prompt
									// note, so an invalid output yields only the error.
									results.WorkflowItems = new List<WorkflowAIItem>();
								}
								else
								{
									// Serialize properties into objects to be contained in the NLP output.
									foreach (string jsonString in jsonObjects)
									{
										var workFlowAttribute = JsonConvert.DeserializeObject<WorkflowAIAttribute>(jsonString);
										// Objects without an attribute ID are treated the same as
										// ones that fail to deserialize.
										if (workFlowAttribute is not null && workFlowAttribute.AttributeID != Guid.Empty)
										{
											var activityObj = new WorkflowAIItem()
											{
												Name = workFlowAttribute.Name,
												ID = workFlowAttribute.AttributeID,
												InteractionActivityType = workFlowAttribute.InteractionActivityType,
												Value = workFlowAttribute.Value
											};

											Guid foundObjectID = Guid.Empty;
											string errorTemp = string.Empty;
											// Only these three types are looked up; items of any
											// other type are added without a storage ID and add no
											// message.
											if (workFlowAttribute.InteractionActivityType == "DataFlowBatch")
											{
												foundObjectID = GetFileStorageItemID(workFlowAttribute, workFlowAttribute.AudienceID, fileStorageItems, out errorTemp);
											}
											else if (workFlowAttribute.InteractionActivityType == "Offer")
											{
												foundObjectID = GetFileStorageItemID(workFlowAttribute, workFlowAttribute.OfferID, offerStorageItems, out errorTemp);
											}
											else if (workFlowAttribute.InteractionActivityType == "Export")
											{
												foundObjectID = GetFileStorageItemID(workFlowAttribute, workFlowAttribute.ExportTemplateID, exportStorageItems, out errorTemp);
											}
											if (foundObjectID != Guid.Empty)
											{
												activityObj.FileStorageItemID = foundObjectID;
											}
											else if (!string.IsNullOrEmpty(errorTemp))
											{
												errorMessages.Add(errorTemp);
											}
											// Items are added even when their lookup fails, so the
											// list keeps one entry per valid object in response
											// order.
											results.WorkflowItems.Add(activityObj);
										}
										else
										{
											errorMessages.Add("Failed to deserialize NLP attribute for prompt [" + JobDefinition.Query + "]");
										}
									}
								}
							}
						}
					}
					else
					{
						errorMessages.Add(" - Failed to process prompt");
					}
					// Only reached when the provider returned a result; a null result leaves
					// ErrorMessages as the empty list created above.
					results.ErrorMessages = errorMessages;
				}

				return results;
			}
			catch (Exception ex) when (ex is JsonSerializationException || ex is JsonReaderException)
			{
				// Wrapping adds the query for context; because only one catch clause runs, this
				// exception skips the logging catch below.
				throw new Exception("Failed to deserialize NLP results for prompt [" + JobDefinition.Query + "]", ex);
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
			finally
			{
				dbStorage?.Dispose();
			}
		}

		/// <summary>
		/// Prefers a file whose VersionControlID equals the attribute ID and falls back to the
		/// separate object ID, returning the file's own ID. On a miss it returns Guid.Empty and a
		/// message naming the kind of object, for example "Failed to find Offer for workflow
		/// control [name]" for an offer.
		/// </summary>
		private Guid GetFileStorageItemID(WorkflowAIAttribute attribute, Guid objectID, List<FileStorageItem> objects, out string errorMessage)
		{
			var foundItem = objects.FirstOrDefault(e => e.VersionControlID == attribute.AttributeID);

			// NLP might provide an objectID instead of the attributeID we are expecting
			if (foundItem == null)
			{
				foundItem = objects.FirstOrDefault(e => e.VersionControlID == objectID);
			}

			if (foundItem != null)
			{
				errorMessage = string.Empty;
				return foundItem.ID;
			}
			else
			{
				if (attribute.InteractionActivityType == "DataFlowBatch")
				{
					errorMessage = "Failed to find Audience for workflow control [" + attribute.Name + "]";
				}
				else if (attribute.InteractionActivityType == "Offer")
				{
					errorMessage = "Failed to find Offer for workflow control [" + attribute.Name + "]";
				}
				else if (attribute.InteractionActivityType == "Export")
				{
					errorMessage = "Failed to find Export Template for workflow control [" + attribute.Name + "]";
				}
				else
				{
					errorMessage = "Failed to find object for workflow control [" + attribute.Name + "]";
				}
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Returns at most the first page of up to 1000 files of one type visible to the user;
		/// files beyond that cannot be matched.
		/// </summary>
		private List<FileStorageItem> GetFileStorageItems(StorageDataContext dbStorage, string userName, string fileType)
		{
			SearchRequest request = new SearchRequest()
			{
				CurrentPage = 1,
				PageSizeOverride = 1000,
				TypeFilters = new List<string>() { fileType },
			};

			// Get results
			var results = FileSearchHelper.PerformSearch(dbStorage, request, 1000, userName, null);

			if (results.Results.Count > 0)
			{
				return results.Results.ToList();
			}
			else
			{
				return new List<FileStorageItem>(); // return an empty list of file storage items
			}
		}

		/// <summary>
		/// For query "q" and response "r" this gives "Prompt:", "q", a blank line, "Response:" and
		/// "r", each on its own line with a trailing newline.
		/// </summary>
		private string BuildResponse(string query, string jsonResponse)
		{
			StringBuilder sb = new StringBuilder(64);
			sb.AppendLine("Prompt:");
			sb.AppendLine(query);
			sb.AppendLine();
			sb.AppendLine("Response:");
			sb.AppendLine(jsonResponse);
			return sb.ToString();
		}

		/// <summary>
		/// Splits a JSON array of flat objects by text rather than by parsing. For "[{a},{b}]",
		/// trimming the brackets gives "{a},{b}", splitting on "}," gives "{a" and "{b}", and the
		/// loop restores the brace on every piece but the last.
		/// </summary>
		private List<string> SplitJsonObjects(string jsonString)
		{
			// Remove the leading and trailing brackets
			string[] jsonObjects = jsonString.Trim(new char[] { '[', ']' }).Split(new string[] { "}," }, StringSplitOptions.None);

			// Adding the "}" back
			for (int i = 0; i < jsonObjects.Length; i++)
			{
				if (i != jsonObjects.Length - 1)
				{
					jsonObjects[i] += "}";
				}
			}

			return new List<string>(jsonObjects);
		}
	}

	/// <summary>
	/// Each setter ignores an assignment equal to the current value, by reference for the lists,
	/// and otherwise raises a change notification.
	/// </summary>
	public class InteractionWorkflowAIJobResults : SerializorBase, IClientAIJobResults
	{
		private string _jsonResponse;
		private List<WorkflowAIItem> _workflowItems;
		private List<string> _errorMessages;

		/// <summary>
		/// Json result containing the raw response as string.
		/// </summary>
		[SerializorProperty("jsRsp")]
		public string JsonResponse
		{
			get
			{
				return this._jsonResponse;
			}
			set
			{
				if (this._jsonResponse == value)
				{
					return;
				}
				this._jsonResponse = value;
				this.RaisePropertyChanged(nameof(JsonResponse));
			}
		}

		/// <summary>
		/// Json result containing the GUID and Prompt as value.
		/// </summary>
		[SerializorProperty("wrkItms")]
		public List<WorkflowAIItem> WorkflowItems
		{
			get
			{
				return this._workflowItems;
			}
			set
			{
				if (this._workflowItems == value)
				{
					return;
				}
				this._workflowItems = value;
				this.RaisePropertyChanged(nameof(WorkflowItems));
			}
		}

		/// <summary>
		/// Any error messages that have been picked up during the Workflow Generation process
		/// </summary>
		[SerializorProperty("erMsg")]
		public List<string> ErrorMessages
		{
			get
			{
				return this._errorMessages;
			}
			set
			{
				if (this._errorMessages == value)
				{
					return;
				}
				this._errorMessages = value;
				this.RaisePropertyChanged(nameof(ErrorMessages));
			}
		}

		/// <summary>
		/// Paging is not used in the Ask AI operation.
		/// </summary>
		public bool IsPagingSupported
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Since paging is off, any page number returns this same instance.
		/// </summary>
		public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
		{
			return this;
		}
	}

	public class ManagedListJobResultsCollection : SerializorBase
	{
		[SerializorProperty("lL")]
		public List<ManagedListJobResult> LatestListResults
		{
			get
			{
				return _latestList;
			}
			set
			{
				if (_latestList == value)
				{
					return;
				}

				_latestList = value;
				this.RaisePropertyChanged(nameof(LatestListResults));
			}
		}
		/// <summary>
		/// Starts as an empty list, so LatestListResults is not null unless it is set to null.
		/// </summary>
		private List<ManagedListJobResult> _latestList = new List<ManagedListJobResult>();
	}
}
