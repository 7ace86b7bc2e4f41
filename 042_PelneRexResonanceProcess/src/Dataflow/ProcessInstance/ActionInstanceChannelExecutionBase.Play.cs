using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.ExecutionWindows;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
	public abstract partial class ActionInstanceChannelExecutionBase
		: ActionInstanceDataflowBase,
		IActionInstanceChannelExecution
	{
		/// <summary>
		/// Runs the channel stages in order, each guarded by a named task so a resumed instance
		/// skips stages already registered complete. Any stage that returns early after
		/// PerformProgressCheck leaves later tasks unregistered for the next run. On failure the
		/// execution is marked FailedToSend where offer history exists, and the error is rethrown.
		/// </summary>
		public override void Play()
		{
			ActionChannelExecution? objectAction = ProcessAction as ActionChannelExecution;

			try
			{
				IProcessInstanceDataflow processInstance = ProcessInstance as IProcessInstanceDataflow;
				this.ReloadChannel();

				// Ensure the channel is not disabled. This is also enfored at the designer level, but we
				// put an additional, system level check into place.
				if (objectAction != null && objectAction.Channel?.IsDisabled == true)
				{
					string message = $"The channel '{objectAction.Channel.Name}' is disabled and cannot be used for offer execution";
					this.LogCurrentActivity(message);
					throw new Exception(message);
				}

				if (processInstance.IsDataConnectorAudience)
				{
					try
					{
						using (ClientOpsContext clientDataContext = ContextHelper.GetClientOpsContext(processInstance.ConnectionStrings.OperationDatabase, false))
						{
							ListSynch? listSynch = clientDataContext.ListSynchs.FirstOrDefault(c => c.WorkflowAssociationID == processInstance.WorkflowAssociationID);
							if (listSynch != null)
							{
								if (listSynch.DateLastCompleted != null)
								{
									// For data connector audiences the action timestamp becomes
									// the local time of the last completed sync, so later stages
									// see the sync time rather than the run start. A failed lookup
									// is only logged and the current timestamp stays.
									this._actionTimestamp = listSynch.DateLastCompleted.Value.ToLocalTime();
								}
							}
						}
					}
					catch (Exception e)
					{
						LoggerHelper.LogException("Error updating the data connector last completion date", e);
					}
				}

				if (this.IsTaskRequired("CreateEx"))
				{
					// Offer history off means no execution record. Sandbox runs get an ID without
					// a stored record.
					if (objectAction.DisableOfferHistory)
					{
						this.InititializeNonOHActivitity();
					}
					else if (processInstance.IsSandBox == false)
					{
						CreateNewExecutionRecord(ChannelExecutionStatus.Initialising);
					}
					else
					{
						SetSandboxExecutionID();
					}

					this.RegisterTaskComplete("CreateEx");
				}
				PerformPreExecutionInitialisation();
				// Reloaded after PerformPreExecutionInitialisation; with no approved offer version
				// nothing further can run.
				if (this.ReLoadOfferTemplate() == false)
				{
					throw DataflowUserException.NoApprovedVersionOfOfferHasBeenFound();
				}
				// Real-time publishing happens once per execution ID and never in sandbox, so a
				// resumed or repeated run does not publish again.
				if (processInstance.IsSandBox == false && this.IsFirstExecutionID == true && this.IsTaskRequired("RealtimeInitialize") == true)
				{
					this.InitializeOutboundRealtime();
					this.RegisterTaskComplete("RealtimeInitialize");
				}

				if (this.IsTaskRequired("ImportContactKey"))
				{
					ImportInstanceContactKey();
					this.RegisterTaskComplete("ImportContactKey");
				}
				else
				{
					// When the contact key import already ran on an earlier pass, only the joins
					// to it are rebuilt for this pass.
					SetContactKeyJoins();
				}

				// The commit stage is skipped only when offer history is off and the database is a
				// document database. With history off on a relational database, only metadata
				// overrides are applied.
				if (objectAction.DisableOfferHistory == false || IsDocumentDatabase == false)
				{

					if (this.IsTaskRequired("Commit"))
					{
						if (objectAction.DisableOfferHistory == false)
						{
							CommitOfferHistory();
						}
						else if (this.IsDocumentDatabase == false)
						{
							this.ApplyMetadataOverrides();
						}

						this.RegisterTaskComplete("Commit");
						if (this.PerformProgressCheck() == false)
						{
							return;
						}
						processInstance.ProcessStageComplete();
					}
					else if (objectAction.DisableOfferHistory == false && IsDocumentDatabase == false)
					{
						// On resume after commit, contact history joins are still needed for the
						// queries that follow.
						this.AddContactHistoryJoins();
					}
				}

				// Sandbox runs with offer history still reach this block when history is disabled,
				// so counting can run for them.
				if (processInstance.IsSandBox == false || objectAction.DisableOfferHistory == true)
				{
					if (objectAction.DisableOfferHistory == false)
					{
						this.PublishDetailsToWeb();
						this.SetContactIDAttribute();
					}

					bool hasPausedInstance = false;
					if (this.IsTaskRequired("SelCount"))
					{
						if (this.IsSelectedCountRequired == true || objectAction.DisableOfferHistory == true)
						{
							// SetSelectedCount reports whether the instance should pause. The
							// pause is requested only after the task is registered, so resuming
							// does not count again.
							hasPausedInstance = this.SetSelectedCount(processInstance, objectAction);
						}
						else
						{
							// -1 marks the count as not taken and also skips the progress check
							// below.
							this._SelectedCount = -1;
						}
						this.RegisterTaskComplete("SelCount");
						if (hasPausedInstance)
						{
							this.ProcessInstance.RequestPause();
						}
						// The progress check runs only when a real count exists.
						if (this._SelectedCount >= 0)
						{
							if (this.PerformProgressCheck() == false)
							{
								return;
							}
						}
					}

					if (objectAction.DisableOfferHistory == false && this.IsTaskRequired("ApplyOfferCode"))
					{
						this.ApplyOfferCode();
						this.RegisterTaskComplete("ApplyOfferCode");
						if (this.PerformProgressCheck() == false)
						{
							return;
						}
						processInstance.ProcessStageComplete(alwaysSaveState: false);
					}
				}
				else if (processInstance.IsSandBox == true && objectAction.Channel != null)
				{
					if (objectAction.Channel.TargetedWarningLimit.HasValue == true)
					{
						// In sandbox a count is taken only when the channel has a positive
						// targeted warning limit, so the limit can be checked before export.
						if (objectAction.Channel.TargetedWarningLimit.Value > 0 && this.IsTaskRequired("SelCount"))
						{
							bool hasPausedInstance = this.SetSelectedCount(processInstance, objectAction);
							{

								this.RegisterTaskComplete("SelCount");
								if (hasPausedInstance)
								{
									this.ProcessInstance.RequestPause();
								}
							}
						}
					}
				}

				if (this.IsTaskRequired("GenReport"))
				{
					this.GenerateOfferCountReports();

					this.RegisterTaskComplete("GenReport");
					if (this.PerformProgressCheck() == false)
					{
						return;
					}
				}

				if (!processInstance.IsSandBox)
				{
					// Replace out the runtime context information in the template and offer for this channel.
					if (objectAction.OfferTemplate != null && objectAction.ExecutionContext != null)
					{
						// Runtime context is written into the template before the embedded actions
						// and export use it.
						objectAction.OfferTemplate.SetRuntimeOfferContext(objectAction.ExecutionContext, objectAction.Channel);
					}

					// add the embedded actions
					if (objectAction.OfferTemplate != null)
					{
						List<ActionChannelExecution> embeddedChannels = objectAction.OfferTemplate.GetEmbeddedExecutionObjects();
						if (embeddedChannels != null)
						{
							foreach (ActionChannelExecution embeddedChannel in embeddedChannels)
							{
								// Each embedded action has its own task, keyed by name, so a
								// resume continues after the last one completed. Two embedded
								// actions with the same name share one task. They reuse this
								// execution ID and timestamp so their history matches the parent.
								if (this.IsTaskRequired("EmbAction_" + embeddedChannel.Name))
								{
									IActionInstanceChannelExecution embeddedAction = embeddedChannel.GetInstance(this.ProcessInstance) as IActionInstanceChannelExecution;
									embeddedAction.ChannelExecutionID = _ChannelExecutionID;
									embeddedAction.ActionTimestamp = _actionTimestamp;
									embeddedAction.PlayEmbeddedInstance();

									this.RegisterTaskComplete("EmbAction_" + embeddedChannel.Name);
									if (this.PerformProgressCheck() == false)
									{
										return;
									}
								}
							}
						}
					}
				}

				if (processInstance.IsSandBox == false || this.IsExportRequiredInTestMode == true)
				{
					// Test mode export is refused for demo licenses before any export task runs.
					if (processInstance.IsSandBox == true && this.IsExportRequiredInTestMode == true && processInstance.IsDemoLicense == true)
					{
						throw new UserException("The current license does not permit exporting data");
					}

					// CONTROL: Export
					if (this.IsTaskRequired("Export"))
					{
						// A false result means there was nothing to export. The run ends with
						// NoContacts outside sandbox, and the Export task stays unregistered.
						if (this.ExportData() == false)
						{
							if (processInstance.IsSandBox == false)
							{
								UpdateChannelExecutionStatus(ChannelExecutionStatus.NoContacts);
							}
							return;
						}
						this.RegisterTaskComplete("Export");
						if (this.PerformProgressCheck() == false)
						{
							return;
						}
					}
					else
					{
						// If we're "reloading" the instance, but the file was exported already, load the
						// reference so CreateTestQueries can create the subscriber clauses properly.
						if (this._dataExport != null)
						{
							this._dataExport.SetOutputWriter(this.ProcessInstance.OutputWriter);
						}
					}
				}
				else if (processInstance.IsTestQueriesInSandBoxEnabled && objectAction.Channel != null && objectAction.Channel.RequiresSelectAttributes)
				{
					// Test selection queries run only when test mode does not also run fulfilment,
					// since fulfilment would run the queries itself. The TestSelect task is never
					// registered here, so it runs again on each pass.
					if (!this.IsExecuteFulfillmentRequiredInTestMode)
					{
						if (this.IsTaskRequired("TestSelect"))
						{
							try
							{
								TestFulfillmentQueries();
							}
							catch (Exception)
							{
								LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ErrorsWereEncounteredTestingFulfillmentSelectionQueries);
								throw;
							}
						}
					}
				}

				Boolean isExecuteFulfillmentSuccessfull = false;

				if (processInstance.IsSandBox == false || this.IsExecuteFulfillmentRequiredInTestMode == true)
				{
					// CONTROL: This channel requires subscribers.
					if (this.TestChannelConnectivity(null) == false)
					{
						return;
					}

					if (this.PerformProgressCheck() == false)
					{
						return;
					}

					this.UploadEmbeddedImageContent();
					if (this.IsTaskRequired("WindowCheck") == true)
					{
						if (objectAction.IgnoreExecutionWindow == false && objectAction.Channel?.AreExecutionWindowsSupported == true)
						{
							List<ExecutionWindow>? windows = null;
							if (objectAction.Channel.EnableGlobalExecutionWindowOverride == true)
							{
								// The channel's own windows replace the global ones when its
								// override is set. With no windows set, the run is never held.
								windows = objectAction.Channel.ExecutionWindows.ToList();
							}
							else if (processInstance.Session?.ContainsSerializationCollection(typeof(ExecutionWindows)) == true)
							{
								windows = ((ExecutionWindows)processInstance.Session.GetSerializationCollection(typeof(ExecutionWindows))).GlobalWindows;
							}
							if (windows?.Count > 0 && ExecutionWindowHelper.IsExecutionWindowOpen(windows, out DateTime nextTimeExecutionWindowOpens) == false)
							{
								// DateTime.MaxValue means no window is scheduled. It is still
								// stored as AutoResumeTime.
								if (nextTimeExecutionWindowOpens < DateTime.MaxValue)
								{
									this.LogCurrentActivity("The execution window is not open. The next window opens at " + nextTimeExecutionWindowOpens.ToString("yyyy-MM-dd HH:mm:ss"));
									this.LogCurrentActivity("The process will be paused until the next window opens.");
								}
								else
								{
									this.LogCurrentActivity("The execution window is not open. No open window is currently scheduled.");
									this.LogCurrentActivity("The process will be paused.");
								}

								// Pausing registers WindowCheck first, so on resume the window is
								// not checked again and fulfilment goes ahead.
								this.ProcessInstance.CurrentState = ProcessState.Paused;
								this.CurrentState = ProcessState.Paused;
								this.ProcessInstance.AutoResumeTime = nextTimeExecutionWindowOpens;
								this.RegisterTaskComplete("WindowCheck");
								return;
							}
						}

						this.RegisterTaskComplete("WindowCheck");
					}

					try
					{
						// Trace logs are flushed before fulfilment so queued trace output is
						// written out ahead of it. Flush failures are ignored so they cannot stop
						// the send.
						if (IsDocumentDatabase == false)
						{
							if (ProcessInstance.DatabaseObjects.DatabaseAccess?.TraceLog != null)
							{
								ProcessInstance.DatabaseObjects.DatabaseAccess.TraceLog.Flush();
							}
						}

						if (IsDocumentDatabase == true)
						{
							if (ProcessInstance.DatabaseObjects.DocumentDatabaseFactory?.TraceLog != null)
							{
								ProcessInstance.DatabaseObjects.DocumentDatabaseFactory.TraceLog.Flush();
							}
						}
					}
					catch (Exception)
					{

					}
					isExecuteFulfillmentSuccessfull = this.ExecuteFufillment();

					// Status changes and the pulse apply only to real runs with offer history.
					if (isExecuteFulfillmentSuccessfull == true && objectAction.DisableOfferHistory == false && processInstance.IsSandBox == false)
					{
						this.UpdateRealtimeProcessControl();
						if (objectAction.DeliverySchedule != null)
						{
							// The fire and forget will have completed, so update status to: In Gateway Queue
							this.UpdateChannelExecutionStatus(ChannelExecutionStatus.ScheduledAtChannel);
						}
						else
						{
							// These hold infinitely, so update status to: Contacts Sent
							this.UpdateChannelExecutionStatus(ChannelExecutionStatus.ContactsSent);
						}
						SendPulse();
					}
				}
				else
				{
					// A sandbox run without fulfilment counts as successful, so audit files and
					// the data connector date still follow.
					isExecuteFulfillmentSuccessfull = true;
				}

				if (isExecuteFulfillmentSuccessfull == true && objectAction.DisableOfferHistory == false)
				{
					GenerateAuditFiles();
				}

				// The completion date is saved in UTC, and line 70 turns it back into local time
				// on the next run.
				if (isExecuteFulfillmentSuccessfull == true && processInstance.IsDataConnectorAudience)
				{
					try
					{
						using (ClientOpsContext clientDataContext = ContextHelper.GetClientOpsContext(processInstance.ConnectionStrings.OperationDatabase, false))
						{
							ListSynch? listSynch = clientDataContext.ListSynchs.FirstOrDefault(c => c.WorkflowAssociationID == processInstance.WorkflowAssociationID);
							if (listSynch != null)
							{
								listSynch.DateLastCompleted = DateTime.UtcNow;
								clientDataContext.SaveChanges();
							}
						}
					}
					catch (Exception e)
					{
						LoggerHelper.LogException("Error updating the data connector last completion date", e);
					}
				}
			}
			catch (Exception error)
			{
				try
				{
					// ProcessInstance is checked here because the failure may have come from the
					// first casts. objectAction is not checked.
					if (this.ProcessInstance != null)
					{
						if (objectAction.DisableOfferHistory == false && ((IProcessInstanceDataflow)this.ProcessInstance).IsSandBox == false)
						{
							this.UpdateChannelExecutionStatus(ChannelExecutionStatus.FailedToSend);
						}
					}
				}
				catch (Exception)
				{
					// Suppress exceptions
				}

				LoggerHelper.HandleException(error, "Business Error");

				throw;
			}
		}

		/// <summary>
		/// Publishes the template's real-time dynamic content under one page history, caches goal
		/// metadata, publishes content and message lists, and seeds publish results. Only publish
		/// job failures and whole-method failures are rethrown. Caching and result failures are
		/// only logged or ignored.
		/// </summary>
		private void InitializeOutboundRealtime()
		{
			try
			{
				IProcessInstanceDataflow processInstance = (IProcessInstanceDataflow)this.ProcessInstance;
				ActionChannelExecution objectAction = (ActionChannelExecution)this.ProcessAction;
				if (objectAction.OfferTemplate != null)
				{
					var realtimeAssets = objectAction.OfferTemplate.GetRealtimeActiveDynamicContent();
					// With no real-time assets, nothing is published and RealtimePublishID stays
					// unset.
					if (realtimeAssets.Any())
					{
						string name = $"{processInstance.InteractionName} - {objectAction.ActivityName}";

						var outboundDetails = new OutboundDetails()
						{
							ActivityID = objectAction.ActivityID,
							InteractionID = processInstance.InteractionID,
							OfferID = objectAction.OfferID
						};

						using (var dataContext = new WebPublishingDataContext(processInstance.ConnectionStrings.OperationDatabase))
						{
							var result = WebPublishingHelper.PublicOutboundOfferWithRealtime(dataContext, objectAction.OfferTemplate, this._ChannelExecutionID, processInstance.UserName, name, outboundDetails);
							// RealtimePublishID must be set before the cache key and the publish
							// jobs, which all attach to this page history.
							this.RealtimePublishID = result.HistoryID;
						}

						#region Realtime API Push Caching
						if (realtimeAssets
							.Where(c => c is GoalDrivenAsset clm)
							.Any())
						{
							XElement pageMeta = new XElement("pageMeta");
							XElement goal = new XElement("goal");
							// The default goal name is tied to the execution. Any asset whose mode
							// is a global goal replaces it with its own name, and the last such asset wins.
							string goalName = $"Goal_{_ChannelExecutionID}";

							foreach (var goalDrivenAsset in realtimeAssets
							.Where(c => c is GoalDrivenAsset clm)
							.Select(c => c as GoalDrivenAsset)
							.ToList())
							{
								goal.Add(new XElement("GoalAsset", goalDrivenAsset.PublishID));

								if(goalDrivenAsset.IsGlobalGoal)
								{
									// if multiple are asset specific, we will use the last detailed name found
									// this is not ideal, but its fine as we 'should' only have 1 specific if using multiple assets in a single goal.
									goalName = goalDrivenAsset.GoalName;
								}
							}

							goal.SetAttributeValue("name", goalName);
							// The metric is always PageLinkClick.
							goal.SetAttributeValue("metric", "PageLinkClick");
							pageMeta.Add(goal);
							try
							{
								InteractionAPIService.CacheAPI(
									processInstance.ConnectionStrings.OperationDatabase,
									processInstance.ConnectionStrings.ClientID,
									string.Format("{0}_PM_{1}", processInstance.ConnectionStrings.ClientID.ToString(), this.RealtimePublishID),
									pageMeta.ToString(),
									processInstance.RealtimeAPIDetails);
							}
							catch(Exception)
							{
								// fail silently for now.
								// any issue will be recorded in the error logs by the api itself.
								// maybe depending on experience the environment we may need to disable fail silent mode in future.
								// moved to here to save attempting to call api if there is not anything to report on.
							}
						}
						#endregion

						// Every non-inbound asset is published on its own. Any failure stops the
						// remaining publishes and aborts the method.
						List<PublishResult> results = new List<PublishResult>();
						// Publish all non-inbound messages
						foreach (var dynContent in realtimeAssets
							.Where(c => (c is InboundMessageAsset) == false))
						{
							try
							{
								var def = new PublishRequestDefinition
								{
									FileID = dynContent.ID,
									ObjectToPublishType = PublishObjectType.RealtimeContent,
									PublishFolderID = dynContent.PublishFolder?.ID,
									WebSiteMapID = dynContent.WebPublishSiteMap?.ID,
									Override_PageHistoryID = this.RealtimePublishID,		// We want it to use the page history created for all above realtime assets.
								};
								if (dynContent is GoalDrivenAsset goalDrivenAsset)
								{
									// Realtime Logic - If a realtime PAGE has one or more goal driven assets, then it can never be direct published. The original goal driven asset publish will
									// record the goal that actually is fired from realtime. 
									//
									// Phase 1: If we could guarantee we always had access to the javascript to record the goal, we can publish again and add the goal. But sometimes SmartCSS can contain
									//          JS that is not published. So the guarantee is not possible.
									//
									// Phase 2: We can make the GSB smartJS independant, and then publish the whole SmartCSS. Then it will update the js file always. We only are really interested
									//          in recording the goal.
									//
									// Phase 3: After going this far. We realise that we can just host the goal itself as part of realtime data. Leave the SmartJS alone, as we rely on this javascript
									//          to test the variant. Overwriting it may mean in a very rare case that a page is used directly with a customer (who isnt part of the campaign) will
									//          result in them recording a random goal in realtime.
									def.GDAOverride_IsDirectPublish = false;

									if(!goalDrivenAsset.IsGlobalGoal)
									{
										// Must match the default goal name built for the cached
										// page meta.
										def.GDAOverride_GoalName = $"Goal_{this._ChannelExecutionID}";
									}
								}
								var job = new PublishRequestJob()
								{
									Definition = def,
								};
								job.Execute(base.ProcessInstance.ConnectionDetails, base.ProcessInstance.UserName, 0);
							}
							catch (Exception error)
							{
								LoggerHelper.Log("Error publishing realtime content " + dynContent.Name, TraceEventType.Error, "Business Error");
								LoggerHelper.HandleException(error, "Business Error");
								throw;
							}
						}

						// Publish all messages
						List<Guid> processed = new List<Guid>();
						foreach (var dynContent in realtimeAssets
							.Where(c => c is InboundMessageAsset && ((InboundMessageAsset)c).MessageList != null))
						{
							try
							{
								var inboundAsset = (InboundMessageAsset)dynContent;
								if (processed.Contains(inboundAsset.MessageList!.ID))
								{
									continue;
								}
								processed.Add(inboundAsset.MessageList!.ID);
								var job = new PublishRequestJob()
								{
									Definition = new PublishRequestDefinition
									{
										FileID = inboundAsset.MessageList!.ID,
										ObjectToPublishType = PublishObjectType.MessageList,
										PublishFolderID = dynContent.PublishFolder?.ID,
										WebSiteMapID = dynContent.WebPublishSiteMap?.ID,
										Override_PageHistoryID = this.RealtimePublishID,		// We want it to use the page history created for all above realtime assets.
									},
								};
								job.Execute(base.ProcessInstance.ConnectionDetails, base.ProcessInstance.UserName, 0);
							}
							catch (Exception error)
							{
								LoggerHelper.Log("Error publishing realtime content " + dynContent.Name, TraceEventType.Error, "Business Error");
								LoggerHelper.HandleException(error, "Business Error");
								throw;
							}
						}

						// Insert all publish results
						try
						{
							using (ClientOpsContext operationContext = ContextHelper.GetClientOpsContext(ProcessInstance.ConnectionStrings.OperationDatabase, false))
							{
								// Assets with no publish history row get no result. Each content
								// item becomes a zero value result keyed by its order, or for
								// inbound message content by message name, with "Default" when the
								// message is missing.
								foreach (var dynContent in realtimeAssets)
								{
									var dynLookup = operationContext.PublishHistory.AsNoTracking().Where(p => p.PublishID == dynContent.PublishID).Select(p => new
									{
										Name = p.Name,
										HistoryID = p.HistoryID
									}).FirstOrDefault();

									if (dynLookup != null)
									{
										foreach (var item in dynContent.InternalContentList)
										{
											string detail = item.Order.ToString();
											if (item is InboundMessageAssetContent)
											{
												if (((InboundMessageAssetContent)item).Message == null)
												{
													detail = "Default";
												}
												else
												{
													detail = ((InboundMessageAssetContent)item).Message.Name;
												}
											}

											results.Add(new PublishResult
											{
												AddAsIncrement = false,
												AllowDecrease = false,
												Detail = detail,
												HistoryInstanceID = dynLookup.HistoryID,
												Name = dynContent.Name,
												PageHistoryID = this.RealtimePublishID,
												PublishID = dynContent.PublishID,
												ResultParameterID = dynContent.PublishID,
												Value = 0
											});
										}
									}
								}

								if (results.Any())
								{
									// Entries are written with the current UTC time.
									// AddAsIncrement and AllowDecrease are false, so this only
									// sets an initial zero.
									WebPublishingHelper.UpdatePublishResults(new WebPublishingDataContext(operationContext), results, DateTime.UtcNow);
								}
							}
						}
						catch (Exception error)
						{
							// Result failures are logged but not rethrown, since the content has
							// already been published.
							LoggerHelper.HandleException(error, "Business Error");
						}
					}
				}
			}
			catch (Exception error)
			{
				LoggerHelper.HandleException(error, "Business Error");
				throw;
			}
		}
	}
}
