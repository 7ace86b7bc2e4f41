using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data.Common;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;

#nullable disable

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    /// <summary>
    /// Collects offer-history state pushes and suppression pushes during a run, grouped into one
    /// DocDBStateUpdate per definition ID, and writes each group in Import. Within a group, updates
    /// keep the order in which AddDocDB added them.
    /// </summary>
    class DocDbStateImportData
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="channelDataflowTemplateIds">
        /// The unique identifiers of the selected message canvases in the facilitation.
        /// For document database mode only, these are used to identify the associated document database definitions with offer histories.
        /// </param>
        /// <param name="opsConnection">Connection string of Operational database for use with document databases.</param>
        /// <param name="isAddressKeyMatch">True indicated that the data from the SendGrid connector is using Address Key or Subscriber Key.</param>
        /// <param name="addressKeyOverride">When provided this overrides the AddressKey normally used in the Resonance system, instead using a column from the data feed for offer history event matching.</param>
        public DocDbStateImportData(IEnumerable<Guid> channelDataflowTemplateIds, string opsConnection, bool isAddressKeyMatch, IChannelDataflow channel, string addressKeyOverride = "", string suppressionTable = "")
        {
            _opsConnection = opsConnection;
            _isAddressKeyMatch = isAddressKeyMatch;
            _channel = channel;
            _docDBUpdates = new List<DocDBStateUpdate>();
            _addressKeyName = DocumentDatabaseCatalogHelper.Elem_OH_AddressKey_Name;
            _channelDataflowTemplateIds = channelDataflowTemplateIds;
            // A blank or whitespace override keeps the catalog's default address key element name.
            if (!string.IsNullOrWhiteSpace(addressKeyOverride))
            {
                _addressKeyName = addressKeyOverride;
            }
            _suppressionTable = suppressionTable;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Infill some additional information for a given offer history state.
        /// </summary>
        /// <param name="addressKey">The Address Key of the subscriber / record state is associated to.</param>
        /// <param name="stateName">The name of the state. Refer to <see cref="LaunchExecuteBase.StateNames"/> for the constants which will be used with the documenbt database states.</param>
        /// <param name="channelExecution">The Channel Execution to lookup the Offer History document database for.</param>
        /// <param name="eventDate">The date of the event to record against the subscriber / record state.  This should be based on the timestamp on the record / event received from SendGrid.</param>
        /// <param name="eventDetails">Details about the event to record against the subscriber / record state.  This may contain the link URL when available from the Clicked event received from SendGrid.</param>
        /// <param name="metricValue">
        /// A value associated with the metric.  Currently Opentracking can provide positive integers as value field and where this occurs we want to add to the metric.
        /// For example Count and Amount metrics can include positive customer arguments with has value of 0 or positive integer.
        /// </param>
        public void AddDocDB(string addressKey, string stateName, ChannelExecution channelExecution, DateTime eventDate, string eventDetails = "", bool isSuppression = false, string suppressionMethod = "", decimal? metricValue = null)
		{
			try
			{
				Guid defID = Guid.Empty;
				DocDBStateUpdate defDetails = null;
				if (channelExecution != null)
                {
					// Lookup the document definition to use against the offer history document database
					// for the previously found channel execution.
					defID = channelExecution.DataflowTemplateDefinitionID;
					// State batches are keyed by the execution's DataflowTemplateDefinitionID, so
					// all events for one canvas share one batch.
					defDetails = _docDBUpdates.FirstOrDefault(d => d.DefinitionID == defID);
					if (defDetails == null)
					{
						defDetails = new DocDBStateUpdate
						{
							DefinitionID = defID,
						};
						// The catalog is read from the operational database on first need and
						// reused for every later event on this instance.
						if (_ohDefinitions == null)
						{
							_ohDefinitions = CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(_opsConnection, false);
						}

						defDetails.DBDefinition = _ohDefinitions.GetObject(defID);
						if (defDetails.DBDefinition == null)
                        {
							// An execution whose offer-history definition is not in the catalog is
							// dropped entirely, including any suppression carried by the same
							// event.
							return;
						}
						_docDBUpdates.Add(defDetails);
					}

					DocumentDatabaseDecision dbDecision = new()
					{
						DocumentDefinition = defDetails.DBDefinition
					};
					// With address-key matching, the filter needs both the key and this
					// execution's ID. Otherwise only the contact ID element is compared with
					// addressKey, whatever execution holds it.
					if (_isAddressKeyMatch)
					{
						dbDecision.AddDecisionItem(_addressKeyName, null, addressKey, DecisionAttributeNumericOperator.IsEqualTo);
						dbDecision.AddDecisionItem(DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name, DocumentDatabaseCatalogHelper.ElemChannelExecutionID, channelExecution.ChannelExecutionID, DecisionAttributeNumericOperator.IsEqualTo);

					}
					else
					{
						dbDecision.AddDecisionItem(DocumentDatabaseCatalogHelper.ElemChannelExecutionRPContactID_Name,
							DocumentDatabaseCatalogHelper.ElemChannelExecutionRPContactID, addressKey, DecisionAttributeNumericOperator.IsEqualTo);
					}

					// Add State Update Information
					var stateDecision = new DocumentDatabaseDecision
					{
						DocumentDefinition = defDetails.DBDefinition,
						ObjectID = DocumentDatabaseCatalogHelper.DocOfferHistoryStates_ID,
					};
					// Nests a filter on the states sub-document that selects entries whose name
					// equals stateName.
					dbDecision.DecisionItems.Add(new DecisionRuleAssociation
					{
						DecisionRule = stateDecision,
						EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
					});

					stateDecision.DecisionItems.Add(new DecisionAttributeString
					{
						Name = DocumentDatabaseCatalogHelper.Elem_State_Name_Name,
						ParameterID = DocumentDatabaseCatalogHelper.Elem_State_Name_ID,
						Values = new ObservableCollection<DecisionStringValue> { new DecisionStringValue { Value = stateName } },
						Operator = DecisionAttributeStringOperator.IsEqualTo
					});
					var setItems = new DocumentElementList();
					setItems.Add(DocumentDatabaseCatalogHelper.Elem_State_Name_Name, stateName);
					// Detail and value are written only when supplied, so a blank detail or a null
					// metric adds no element.
					if (!string.IsNullOrWhiteSpace(eventDetails))
					{
						setItems.Add(DocumentDatabaseCatalogHelper.Elem_State_Detail_Name, eventDetails);
					}
					setItems.Add(DocumentDatabaseCatalogHelper.Elem_State_Timestamp_Name, eventDate);
					if (metricValue != null)
                    {
						setItems.Add(DocumentDatabaseCatalogHelper.Elem_State_Value_Name, metricValue.Value);
					}
					// IsUpdateManyItem applies the push to every document the filter matches, not
					// only the first.
					var docUpdate = new DocumentUpdateItem
					{
						LookupFilter = dbDecision,
						IsUpdateManyItem = true
					};
					docUpdate.PushItems.Add(DocumentDatabaseCatalogHelper.DocOfferHistoryStates_Name, setItems);
					defDetails.Updates.Add(docUpdate);
				}
                // Suppression needs a non-blank method, a channel contact key, a non-blank address
                // key and a suppression table. If any is missing, the suppression is skipped
                // without error.
                if (isSuppression && !string.IsNullOrWhiteSpace(suppressionMethod))
                {
					// Add supression record if required.
					if (_channel?.ContactKey != null && !string.IsNullOrWhiteSpace(addressKey) && !string.IsNullOrWhiteSpace(_suppressionTable))
					{
						if (_docDefinitions == null)
						{
							_docDefinitions = CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(_opsConnection, false);
						}
						// Apply suppression to any appropriate document database that contains the suppression indicator for everything having come from SendGrid.
						if (defDetails == null && _channelDataflowTemplateIds != null)
						{
							// If not already processed, process all message canvas offer history document databases for the suppression.
							List<Guid> processedDefs = new();
							// Without a channel execution there is no state batch, so the
							// suppression goes to every canvas's offer-history database. Distinct
							// drops repeated template IDs, and processedDefs also skips templates
							// that share one underlying document definition.
							foreach (Guid msgCanvasDataflowTemplateId in _channelDataflowTemplateIds.Distinct().ToList())
							{
								if (_ohDefinitions == null)
								{
									_ohDefinitions = CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(_opsConnection, false);
								}
								var ohDefinition = _ohDefinitions.GetObject(msgCanvasDataflowTemplateId);
								if (ohDefinition?.DocumentDefinition == null)
                                {
									continue;
                                }
								if (processedDefs.Contains(ohDefinition.DocumentDefinition.ID))
                                {
									continue;
                                }
								// Suppression batches are keyed by the underlying document
								// definition ID, not by the offer-history definition ID used for
								// state batches.
								DocDBStateUpdate defSuppressDetails = _docDBUpdates.FirstOrDefault(d => d.DefinitionID == ohDefinition.DocumentDefinition.ID && d.IsSuppression);
								if (defSuppressDetails == null)
								{
									defSuppressDetails = new DocDBStateUpdate
									{
										DefinitionID = ohDefinition.DocumentDefinition.ID,
										IsSuppression = true,
										DBDefinition = ohDefinition.DocumentDefinition
									};
									// The offer-history definition's embedded document definition
									// stays as the fallback when the catalog has no entry for that
									// ID.
									var dbDef = _docDefinitions.GetObject(ohDefinition.DocumentDefinition.ID);
									if (dbDef != null)
                                    {
										defSuppressDetails.DBDefinition = dbDef;
									}
									_docDBUpdates.Add(defSuppressDetails);
								}
								processedDefs.Add(ohDefinition.DocumentDefinition.ID);
								// Fan-out suppressions record no execution ID because none is
								// known here.
								AddDocDBSuppressionUpdate(defSuppressDetails, addressKey, suppressionMethod, eventDate, null);
							}
						}
                        else
                        {
							// The cast relies on the state batch's DBDefinition coming from the
							// offer-history catalog. Without a document definition behind it, the
							// suppression is not recorded.
							if (defDetails != null && ((DocumentOfferHistoryDefinition)defDetails.DBDefinition).DocumentDefinition == null)
							{
								return;
							}
							// defID moves from the offer-history definition ID to its document
							// definition ID, so the suppression joins that document database's
							// batch rather than the state batch.
							if (defDetails != null)
								defID = ((DocumentOfferHistoryDefinition)defDetails.DBDefinition).DocumentDefinition.ID;
							// Lookup the document definition to use against the offer history document database
							// for the previously found channel execution.
							defDetails = _docDBUpdates.FirstOrDefault(d => d.DefinitionID == defID);
							if (defDetails == null)
							{
								defDetails = new DocDBStateUpdate
								{
									DefinitionID = defID,
									IsSuppression = true
								};

								defDetails.DBDefinition = _docDefinitions.GetObject(defID);
								if (defDetails.DBDefinition == null)
								{
									// A definition missing from the document database catalog
									// drops the suppression.
									return;
								}
								_docDBUpdates.Add(defDetails);
							}
							AddDocDBSuppressionUpdate(defDetails, addressKey, suppressionMethod, eventDate, channelExecution?.ChannelExecutionID);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Logged and rethrown so the caller still sees the failure. Batches added to
				// _docDBUpdates before the throw remain there.
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Writes the collected state updates to the document databases, using the matching <see cref="DatabaseAdapterObjects"/> for each definition.
		/// </summary>
		/// <param name="dbObjects">The main <see cref="DatabaseAdapterObjects"/>.</param>
		public void Import(DatabaseAdapterObjects dbObjects)
        {
			// Outside document database mode nothing is written, and the collected batches are
			// left untouched.
			if (!dbObjects.IsDocumentDatabaseMode)
			{
				return;
			}
			// Adapters for non-main databases are created at most once per database ID within this
			// call and reused for later batches.
			Dictionary<Guid, DatabaseAdapterObjects> databaseAdapterObjects = new();
			foreach (var defDetails in _docDBUpdates)
			{
				DatabaseAdapterObjects selectedAdapter = dbObjects;

				// Batches on the main database use the caller's adapter objects directly.
				if (defDetails.DBDefinition.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
				{
					if (databaseAdapterObjects.ContainsKey(defDetails.DBDefinition.DatabaseID))
					{
						selectedAdapter = databaseAdapterObjects[defDetails.DBDefinition.DatabaseID];
					}
					else
					{
						selectedAdapter = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
							dbObjects.ClientID, defDetails.DBDefinition.DatabaseID, false).DatabaseObjects;
						databaseAdapterObjects.Add(defDetails.DBDefinition.DatabaseID, selectedAdapter);
					}
				}

				// Each batch is sent as a single upsert call. Batches go out in the order their
				// definitions first appeared in AddDocDB.
				selectedAdapter.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(defDetails.DBDefinition)
					.UpdateManyWithUpsert(string.Empty, defDetails.Updates);
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Delegated method to update the suppression tracking table in the passed document database.
		/// </summary>
		/// <param name="defDetails">The definition of the document database with details of the update required.</param>
		/// <param name="addressKey">The Address Key of the subscriber / record state is associated to.</param>
		/// <param name="suppressionMethod">Suppression method relating to the event.</param>
		/// <param name="eventDate">The date of the event to record against the subscriber / record state.  This should be based on the timestamp on the record / event received from SendGrid.</param>
		/// <param name="channelExecutionID">The Identifier of the channel execution where the suppression originated from</param>
		void AddDocDBSuppressionUpdate(DocDBStateUpdate defDetails, string addressKey, string suppressionMethod, DateTime eventDate, int? channelExecutionID)
		{
			try
			{
				DocumentDatabaseDecision dbDecision = new()
				{
					DocumentDefinition = defDetails.DBDefinition
				};				
				if (_channel?.ContactKey is AttributeParameter attrParam)
				{
					dbDecision.AddDecisionItem(attrParam, addressKey, DecisionAttributeNumericOperator.IsEqualTo);
				}
				// Add State Update Information
				var suppressDecision = new DocumentDatabaseDecision
				{
					DocumentDefinition = defDetails.DBDefinition,
					ObjectID = DocumentDatabaseCatalogHelper.Doc_Suppression_ID,
				};
				dbDecision.DecisionItems.Add(new DecisionRuleAssociation
				{
					DecisionRule = suppressDecision,
					EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
				});

				// Nests a filter on suppression entries named after the configured suppression
				// table.
				suppressDecision.DecisionItems.Add(new DecisionAttributeString
				{
					Name = DocumentDatabaseCatalogHelper.Elem_Suppression_Name_Name,
					ParameterID = DocumentDatabaseCatalogHelper.Elem_Suppression_Name_ID,
					Values = new ObservableCollection<DecisionStringValue> { new DecisionStringValue { Value = _suppressionTable } },
					Operator = DecisionAttributeStringOperator.IsEqualTo
				});
				var setItems = new DocumentElementList();
				setItems.Add(DocumentDatabaseCatalogHelper.Elem_Suppression_Name_Name, _suppressionTable);
                setItems.Add(DocumentDatabaseCatalogHelper.Elem_Suppression_Reason_Name, suppressionMethod);
                // The execution ID is written only when the suppression came from a known
                // execution.
                if (channelExecutionID != null)
                {
					setItems.Add(DocumentDatabaseCatalogHelper.Elem_Suppression_CHEX_Name, channelExecutionID.Value);
				}
				setItems.Add(DocumentDatabaseCatalogHelper.Elem_Suppression_TS_Name, eventDate);				
				var docUpdate = new DocumentUpdateItem
				{
					LookupFilter = dbDecision,
					IsUpdateManyItem = true
				};
				docUpdate.PushItems.Add(DocumentDatabaseCatalogHelper.Doc_Suppression_Name, setItems);
				defDetails.Updates.Add(docUpdate);
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}
		#endregion

		#region Private Fields
		/// <summary>
		/// The collection of Document Offer History definitions, should they be required to look them up.
		/// </summary>
		private DocumentOfferHistoryDefinitions _ohDefinitions = null;

		/// <summary>
		/// The collection of Document Database definitions, should they be required to look them up.
		/// </summary>
		private DocumentDatabaseDefinitions _docDefinitions = null;

		/// <summary>
		/// Connection string of Operational database for use with document databases.
		/// </summary>
		private readonly string _opsConnection;
		/// <summary>
		/// True indicated that the data from the SendGrid connector is using Address Key or Subscriber Key.
		/// </summary>
		private readonly bool _isAddressKeyMatch;
		/// <summary>
		/// List of documents that we wish to update to the DocumentDatabase.
		/// </summary>
		private readonly List<DocDBStateUpdate> _docDBUpdates;
		/// <summary>
		/// The address key name used when checking for existent information on the offer history database.
		/// </summary>
		private readonly string _addressKeyName;
		/// <summary>
		/// The channel for the channel dataflow involved.
		/// </summary>
		private readonly IChannelDataflow _channel;
		/// <summary>
		/// The target suppression table for the offer history database.
		/// </summary>
		private readonly string _suppressionTable;
		/// <summary>
		/// All the message canvas identifiers involved in the execution of the CGC.
		/// </summary>
		private readonly IEnumerable<Guid> _channelDataflowTemplateIds;
		#endregion
	}
}
