/*
 * Sends push notifications through a Firebase channel as a templated channel-execution action.
 * Content is written as Liquid-style tags by GenerateContentTag, rendered per contact from cached
 * field values into serialized GoogleFirebaseMessage JSON, and then sent one message at a time by
 * SendFulfillment through a lazily loaded service. Each send outcome is counted per
 * ChannelExecutionID in a shared concurrent dictionary. FinalizeFulfillmentExecution reads those
 * counts, adds the invalid-contact count, writes them as Sent, Failed and Invalid state results
 * and logs a summary. Test sends build cache records straight from addresses and preview values,
 * then render, send and record their own counts in one pass.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using LocalizableAttribute = System.ComponentModel.LocalizableAttribute;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using Fluid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

using ChannelExecution = PelneRex.Shared.DataModels.Client.ChannelExecution;
using Globalization = PelneRex.Plugins.Globalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Configuration;

namespace PelneRex.Google.Shared.GoogleFirebase
{
	/// <inheritdoc />
	public class ActionInstanceGoogleFirebase : ActionInstanceChannelExecutionTemplatingBase
	{
		/// <summary>
		/// The service implementation is found at run time by these assembly and class names
		/// through PluginHelper.GetClass, so it is not referenced at compile time.
		/// </summary>
		private const string ExecutionAssembly = "PelneRex.Google.Execution";
		private const string ExecutionClass = "PelneRex.Google.Execution.GoogleFirebase.GoogleFirebaseService";
		/// <summary>
		/// Keyed by ChannelExecutionID. UpdateSendResultSummaries fills it and
		/// FinalizeFulfillmentExecution reads it, so counts from every SendFulfillment call of one
		/// execution end up in one summary.
		/// </summary>
		private readonly ConcurrentDictionary<int, GoogleFirebaseDirectSendResultSummary> _sendResultSummaries = new ConcurrentDictionary<int, GoogleFirebaseDirectSendResultSummary>();

		private IGoogleFirebaseService _googleFirebaseServiceInstance;

		/// <summary>
		/// Created on first access and reused afterwards. Initialize runs once with the channel
		/// found at that moment. ProcessAction must be an ActionChannelExecution whose Channel is a
		/// ChannelGoogleFirebaseDirect, or the casts throw.
		/// </summary>
		private IGoogleFirebaseService GoogleFirebaseServiceInstance
		{
			get
			{
				if (_googleFirebaseServiceInstance != null)
				{
					return _googleFirebaseServiceInstance;
				}
				var channel = (ChannelGoogleFirebaseDirect)((ActionChannelExecution)this.ProcessAction).Channel;
				_googleFirebaseServiceInstance = (IGoogleFirebaseService)PluginHelper.GetClass(ExecutionAssembly, ExecutionClass);
				_googleFirebaseServiceInstance.Initialize(channel);
				return _googleFirebaseServiceInstance;
			}
		}

		/// <inheritdoc />
		public override bool IsSelectedCountRequired => true;

		/// <summary>
		///     Specify whether this record type supports exporting to a file.
		/// </summary>
		public override bool IsFileExportRequired_ChannelOverride => false;

		///<inheritdoc />
		public override bool IsOverrideChannelExportSettingsEnabled => true;

		/// <inheritdoc />
		public override void SendFulfillment(string content)
		{
			try
			{
				var channel = (ChannelGoogleFirebaseDirect)((ActionChannelExecution)this.ProcessAction).Channel;
				// content is the JSON string produced by RenderPersonalizeContent, holding the
				// recipient address and the rendered text.
				var fcmDirectMessage = JsonConvert.DeserializeObject<GoogleFirebaseMessage>(content);
				// The false argument here differs from the true passed on the test path in
				// SendTestMessage. The returned token is used for this single send.
				var accessToken = GoogleFirebaseServiceInstance.CheckRefreshTokenValidity(channel.RefreshToken, false, out _);

				var content_string = string.Empty;

				if (fcmDirectMessage != null)
				{
					// In JSON payload mode the rendered text is itself the request body, and only
					// the recipient is added. For example, {"message":{"data":{...}}} becomes
					// {"message":{"data":{...},"token":"<address>"}}. A body without a top-level
					// "message" key leaves content_string empty.
					if (channel.SendMessageAsJsonPayload)
					{
						var jsonObject = JObject.Parse(fcmDirectMessage.Content);

						if (jsonObject.ContainsKey("message"))
						{
							jsonObject["message"]["token"] = fcmDirectMessage.RecipientAddress;
							content_string = jsonObject.ToString();
						}

					}
					else
					{
						// In the other mode the plain rendered text is wrapped into a notification
						// message for the recipient by the helper, with an empty first argument.
						content_string = GoogleFirebaseHelper.CreateNotificationMessage(string.Empty, fcmDirectMessage.Content,
							fcmDirectMessage.RecipientAddress, true);
					}

					fcmDirectMessage.Content = content_string;
					GoogleFirebaseServiceInstance.SendFcm(fcmDirectMessage, accessToken, channel, false, out var statusCode);
					// A non-null out value from SendFcm is counted as a failure, and null is
					// counted as a success.
					if (statusCode is not null)
					{
						UpdateSendResultSummaries(false);
					}
					else
					{
						UpdateSendResultSummaries(true);
					}
				}
			}
			catch (Exception e)
			{
				// The failure is counted before rethrowing, so the summary still reflects messages
				// whose send threw.
				LoggerHelper.HandleException(e, "Business Error");
				UpdateSendResultSummaries(false);
				throw;
			}
		}

		/// <inheritdoc />
		[Localizable(false)]
		public override string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat)
		{
			try
			{
				// A null embedded object contributes nothing to the template.
				if (embeddedObject == null)
				{
					return string.Empty;
				}

				if (embeddedObject is IAttribute attribute)
				{
					// Meta attributes that use a system variable are written as their literal
					// default value, not as a tag resolved per contact.
					if (attribute is AttributeMetaItem metaAttribute && metaAttribute.ParameterValue != null && metaAttribute.ParameterValue.UseSystemVariable)
					{
						return metaAttribute.ParameterValue.DefaultValue.ToString();
					}
					string formatFilter = string.Empty;
					// Adds a Liquid filter to the tag. A custom format "dd/MM/yyyy" on column
					// Order_Date yields "{{Order_Date| format_date: 'dd/MM/yyyy'}}".
					if (contentFormat is DateAttributeFormat dateFormat)
					{
						if (dateFormat.IsUsingCustomDateFormat)
						{
							formatFilter = $"| format_date: '{dateFormat.CustomDateFormat}'";
						}
						else
						{
							formatFilter = $"| format_date: '{dateFormat.DateFormat.SystemFormat}'";
						}
					}
					else if (contentFormat is DecimalAttributeFormat decimalFormat)
					{
						// With 2 decimal places, Currency gives "{{Amount| format_number: 'N2' |
						// prepend: '$' }}" and Percentage appends '%' instead. Any other
						// DecimalStyle leaves the filter empty.
						if (decimalFormat.DecimalDisplay == DecimalStyle.None)
						{
							formatFilter = $"| format_number: 'N{decimalFormat.NumberOfDecimalPlaces}'";
						}
						else if (decimalFormat.DecimalDisplay == DecimalStyle.Currency)
						{
							formatFilter = $"| format_number: 'N{decimalFormat.NumberOfDecimalPlaces}' | prepend: '$' ";
						}
						else if (decimalFormat.DecimalDisplay == DecimalStyle.Percentage)
						{
							formatFilter = $"| format_number: 'N{decimalFormat.NumberOfDecimalPlaces}' | append: '%' ";
						}
					}

					// Spaces in the column name become underscores, so "Order Date" is referenced
					// as "{{Order_Date}}".
					var columnName = ReformatAttributeName(attribute);
					return "{{" + columnName + formatFilter + "}}";
				}

				if (embeddedObject is PersonalizedLink link)
				{
					// Personalized links produce their own channel content and are not wrapped in
					// a tag here.
					return link.GenerateText().GetChannelContent(this, false, isTestFulfillment);
				}

				// Dynamic content becomes an if/elsif/else chain. first stays true until a
				// condition tag has been written, and it decides both the next keyword and whether
				// an endif is needed.
				if (embeddedObject is DynamicContent dc)
				{
					var sb = new StringBuilder(128);
					var first = true;
					foreach (var o in dc.ContentList)
					{
						if (!o.IsDefault)
						{
							// Only the first emitted condition opens with "{% if ". Later entries
							// continue the same chain with "{% elsif ".
							var ifOrElse = "{% elsif ";
							if (first)
							{
								ifOrElse = "{% if ";
							}
							var attributeName = string.Empty;
							var parameterFormat = string.Empty;
							var attributeType = ColumnDataType.None;
							// Entries with listed values compare a field against those values.
							// Filter-based entries, or entries with no values, test a flag column
							// instead.
							if (!dc.IsFilterBasedDynamicContent && (o.AttributeValues.Count > 0 || o.ModelBands.Count > 0))
							{
								if (dc.ContentSelectionMode == DynamicContentMode.Attribute)
								{
									attributeName = ReformatAttributeName(dc.AttributeSwitch);
									attributeType = dc.AttributeSwitch.DataType;
								}
								else if (dc.ContentSelectionMode == DynamicContentMode.ModelProject)
								{
									attributeName = ReformatAttributeName(new AttributeModelProject { Name = dc.ModelSwitch.Name });
									attributeType = ColumnDataType.None;
								}
								else if (dc.ContentSelectionMode == DynamicContentMode.DataflowTemplate)
								{
									// For dataflow templates the compared field is the fixed name
									// OutputName. attributeType stays None, so the values are
									// converted with ToString.
									attributeName = "OutputName";
								}

								var searchFieldName = attributeName;
								var valueBuilder = string.Empty;

								// Handle Model so that the result is produced for each modelBand that has been selected.
								if (dc.ContentSelectionMode == DynamicContentMode.ModelProject)
								{
									// Each selected band adds one comparison, joined by " or ".
									// Bands A and B on Score give "{% if Score == 'A'" on one line
									// and " or Score == 'B' %}" after it.
									foreach (var value in o.ModelBands)
									{
										if (!string.IsNullOrEmpty(valueBuilder))
										{
											sb.AppendLine(valueBuilder);
										}

										var databaseValue = string.Empty;
										if (value != null && value.Name != null)
										{
											databaseValue = value.Name;
										}

										valueBuilder = $"{ifOrElse}{searchFieldName} == {"'"}{TrimOrEscapeDynamicContentValue(databaseValue)}{"'"}";
										ifOrElse = " or ";
									}
								}
								else
								{
									foreach (var value in o.AttributeValues)
									{
										if (!string.IsNullOrEmpty(valueBuilder))
										{
											sb.AppendLine(valueBuilder);
										}
										var databaseValue = string.Empty;
										// parameterFormat is never set above, so the defaults
										// apply. Dates use "yyyy-MM-ddTHH:mm:ss", and the decimal
										// 12.5 becomes "12.5000" in the current culture. Null
										// values compare against an empty string.
										switch (attributeType)
										{
											case ColumnDataType.Date:
											case ColumnDataType.DateTime:
												if (value?.Value is DateTime date)
												{
													databaseValue = date.ToString(string.IsNullOrWhiteSpace(parameterFormat) ? "yyyy-MM-ddTHH:mm:ss" : parameterFormat);
												}
												break;
											case ColumnDataType.Decimal:
												if (value?.Value != null)
												{
													var decimalValue = Convert.ToDecimal(value.Value);
													databaseValue = decimalValue.ToString(string.IsNullOrWhiteSpace(parameterFormat) ? "#.0000" : parameterFormat);
												}
												break;
											default:
												if (value?.Value != null)
												{
													databaseValue = value.Value.ToString();
												}
												break;
										}

										valueBuilder = $"{ifOrElse}{searchFieldName} == {"'"}{TrimOrEscapeDynamicContentValue(databaseValue)}{"'"}";
										ifOrElse = " or ";
									}
								}
								
								// Closes the condition tag. Setting first to false makes later
								// entries use elsif and makes the chain end with an endif.
								sb.Append($"{valueBuilder} %}}");
								first = false;
							}
							else
							{
								// The flag test reads "{% if FLAG_COLUMN == 'Y' %}". If the entry
								// has no flag attribute, no condition is written, and its content
								// below is appended without a condition of its own.
								var flagAttribute = o.GetAttributeFlag();
								if (flagAttribute != null)
								{
									var flagAttributeName = flagAttribute.DatabaseColumnName;
									sb.AppendFormat("{0}{1} == {2}Y{2} %}}", ifOrElse, flagAttributeName, "'");
									first = false;
								}
							}

							// Entry content is rendered recursively with no format and isHTML
							// false, so nested dynamic content or attributes become nested tags.
							sb.Append(GenerateContentTag(o.Content, false, isTestFulfillment, null));
						}
					}

					if (dc.DefaultContent != null)
					{
						// When no conditional entry was emitted, the default content is written
						// without an "else". This avoids an "else" with no preceding "if".
						if (first)
						{
							sb.Append(GenerateContentTag(dc.DefaultContent, false, isTestFulfillment, null));
						}
						else
						{
							sb.Append("{% else %}");
							sb.Append(GenerateContentTag(dc.DefaultContent, false, isTestFulfillment, null));
						}
					}

					// This is appended only when an "if" was opened. A dynamic content with only a
					// default, or with nothing at all, therefore has no "{% endif %}".
					if (!first)
					{
						sb.Append("{% endif %}");
					}

					return sb.ToString();
				}

				// Any other embedded object type is rendered by the base class.
				return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <inheritdoc />
		protected override void InitializeFulfillmentExecution()
		{
			LogCurrentActivity_FlushOnLargeOutput(Globalization.Shared.PushingCrossPlatformNotifications, 1000);
		}

		/// <inheritdoc />
		protected override List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
		{
			try
			{
				var procAction = (ActionChannelExecution)this.ProcessAction;
				var channel = (ChannelGoogleFirebaseDirect)procAction.Channel;
				// Both casts require the action to carry a Firebase channel and a push
				// notification template.
				var template = (PushNotificationDirectTemplate)procAction.OfferTemplate;

				// The whole push body comes from the template message and is returned as a single
				// template named "TEXT".
				var content = CreatePushNotificationContent(channel, template, false);
				return new List<PersonalizeContentTemplate>
				{
					PersonalizeContentTemplate.Create("TEXT", content)
				};
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <inheritdoc />
		protected override IPersonalizeContentCachedRecord GetPersonalizeContentCachedRecord(List<OfferDataSamplerAttribute> record)
		{
			// Builds one cache record per contact row. The recipient is the value of the column
			// matching the channel's SubscriberKey, and both names are compared after spaces
			// become underscores.
			var procAction = (ActionChannelExecution)this.ProcessAction;
			var channel = (ChannelGoogleFirebaseDirect)procAction.Channel;

			// Get fields.
			var fields = new List<PersonalizeContentCacheField>();
			var recipientAddress = string.Empty;
			foreach (var field in record)
			{
				var fieldName = ReformatAttributeName(field.DatabaseColumnName);
				if (ReformatAttributeName(channel.SubscriberKey) == fieldName)
				{
					if (field.Value == DBNull.Value)
					{
						// A DBNull, null or empty subscriber value ends the whole loop. Fields
						// after it are not cached, and the record is marked invalid below.
						break;
					}
					if (string.IsNullOrEmpty(field.Value?.ToString()))
					{
						break;
					}
					recipientAddress = field.Value.ToString();
				}

				// When column names repeat, the first occurrence is kept. Keys keep their original
				// DatabaseColumnName, spaces included.
				if (!fields.Where(f => f.FieldName == field.DatabaseColumnName).Any())
				{
					fields.Add(PersonalizeContentCacheField.Create(field.DatabaseColumnName, field.Value));
				}
			}

			// Only generate text content if the recipient address is valid.
			var invalidRecord = string.IsNullOrWhiteSpace(recipientAddress);

			// Compose a record.

			return new GoogleFirebaseDirectCacheRecord(recipientAddress, fields)
			{
				InvalidRecord = invalidRecord
			};
		}

		/// <inheritdoc />
		protected override IEnumerable<string> RenderPersonalizeContent(PersonalizeContentConfiguration configuration, IPersonalizeContentCachedRecord cachedRecord)
		{
			try
			{
				// The Where filter is checked while items are being added, so for duplicate field
				// names the first value wins.
				var model = new Dictionary<string, object>();
				var record = (GoogleFirebaseDirectCacheRecord)cachedRecord;
				foreach (var cacheField in record.CachedFields.Where(cacheField => !model.ContainsKey(cacheField.FieldName)))
				{
					model.Add(cacheField.FieldName, cacheField.FieldValue);
				}

				var results = new List<string>();
				foreach (var template in configuration.Templates)
				{
					// Each template is rendered against the field model and wrapped with the
					// record's recipient. The result is one serialized GoogleFirebaseMessage per
					// template, which SendFulfillment later deserializes.
					var stringTemplate = ContentTemplatingHelper.Parse(template.Source, model);
					var fcmDirectMessage = new GoogleFirebaseMessage()
					{
						RecipientAddress = record.RecipientAddress,
						Content = stringTemplate
					};

					results.Add(JsonConvert.SerializeObject(fcmDirectMessage));
				}

				return results;
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <inheritdoc />
		protected override void FinalizeFulfillmentExecution(FulfillmentExecutionSummary summary)
		{
			try
			{
				// Both counts stay 0 when no send was recorded for this ChannelExecutionID.
				long totalTextMessagesSuccessfullySent = 0;
				long totalTextMessagesSentTotalFailed = 0;
				var totalTextMessagesSentTotalInvalidRecords = summary.ReadContactResult.InvalidContact;
				if (_sendResultSummaries != null && _sendResultSummaries.Any() &&
						_sendResultSummaries.TryGetValue(ChannelExecutionID, out var sumAnalysisDetail))
				{
					totalTextMessagesSuccessfullySent = sumAnalysisDetail.TotalSent;
					totalTextMessagesSentTotalFailed = sumAnalysisDetail.TotalFailed;
				}
				// Errors while writing state results are only traced, so the activity summary
				// below is still logged and the method does not fail for them.
				try
				{
					// Update waterfall state results.
					using (var dc =
							new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString))
					{
						var channelExecution = GetChannelExecutionObject(dc);
						if (channelExecution != null)
						{
							// Update Sent
							var channel = (ChannelGoogleFirebaseDirect)((ActionChannelExecution)ProcessAction).Channel;
							// Each count is stored under a fixed state ID paired with its name,
							// and the same pair is used for Sent and Failed in SendTestMessage.
							// All three updates are saved together by the single SubmitChanges.
							PlanFulfillmentHelper.UpdateStateResults(
									dc,
									channelExecution,
									new Guid("cd520818-02f5-469e-8d08-1e063952604e"),
									"Sent",
									channel.Name,
									totalTextMessagesSuccessfullySent);
							// Update Failed
							PlanFulfillmentHelper.UpdateStateResults(
									dc,
									channelExecution,
									new Guid("79cc52b6-b27c-4b44-8b50-830b79b9b5bc"),
									"Failed",
									channel.Name,
									totalTextMessagesSentTotalFailed);
							// Update Invalid Records
							PlanFulfillmentHelper.UpdateStateResults(
									dc,
									channelExecution,
									new Guid("e0816973-e8a6-4361-9e1d-44a260b76454"),
									"Invalid",
									channel.Name,
									totalTextMessagesSentTotalInvalidRecords);
							dc.SubmitChanges();
						}
					}
				}
				catch (Exception ex)
				{
					Trace.TraceError(typeof(ActionInstanceGoogleFirebase).FullName + Environment.NewLine + ex);
				}

				// The log reports the framework's own read, queue and send counts, not the
				// per-message counts kept in _sendResultSummaries.
				var readContactResult = summary.ReadContactResult;
				var queueResult = summary.QueueContactsPersonalizeContentResult;
				var sendResult = summary.SendFulfillmentFromQueueResult;
				var totalProcessed = readContactResult.TotalProcessed;
				var sb = new StringBuilder(128);
				sb.AppendLine();
				sb.AppendFormat(" Total records processed:- {0}", totalProcessed).AppendLine();
				sb.AppendFormat(" Total records sent to queue:- Success={0}, Failed={1}", queueResult.TotalRecordsQueued, queueResult.ErrorCount).AppendLine();
				sb.AppendFormat(" Total records sent to Google:- Success={0}, Failed={1}", sendResult.TotalBatchSent, sendResult.ErrorCount).AppendLine();
				LogCurrentActivity(sb.ToString());
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		///     Executes the fufillment operation.
		/// </summary>
		/// <param name="triggerMessages">The trigger messages.</param>
		/// <param name="channelExecutionArgs">The channel execution arguments.</param>
		protected override void ExecuteFufillment_OperationalActivity(
			OperationalTriggerMessages triggerMessages,
			ListenerChannelExecution channelExecutionArgs)
		{
			try
			{
				var sendArguments = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);
				// A null or empty list of send arguments for this execution ends the method
				// without sending or logging.
				if (!(sendArguments?.Any() ?? false))
				{
					return;
				}

				foreach (var sendArgument in sendArguments)
				{
					// ExpectedEmailKeyName is evaluated on each iteration. When
					// OfferTemplateInstanceID is 0 or below, it yields a new random GUID every
					// time.
					SendTestMessage(sendArgument.SendAddresses, sendArgument.PreviewParameters, ExpectedEmailKeyName);
				}
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		///     Called when the workflow is going to perform plan service staging activity.
		///     Add custom logic to perform plan service staging.
		/// </summary>
		protected override void StageOperationalActivity_CreateAssets()
		{
			try
			{
				// Looks up the personalized templates with the same key that test sends pass to
				// SendTestMessage.
				GetPersonalizeContentTemplates(ExpectedEmailKeyName);
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		#region private methods

		/// <summary>
		/// Sends preview messages to the given addresses using the preview values as field data. It
		/// counts the outcomes itself and writes them straight to the state results, bypassing
		/// _sendResultSummaries.
		/// </summary>
		private void SendTestMessage(List<string> contactAddresses, List<PreviewParameter> previewParameters, string contentTemplateId = "")
		{
			try
			{
				// Filter out preview parameter with duplicate attribute
				var cleanPreviewParameters = new List<PreviewParameter>();
				foreach (var pp in previewParameters)
				{
					// Some of the preview parameter attributes might be from different Export Schema. It is necessary to
					// map them with the exported attributes, to make sure the indirect attributes are preview correctly.
					var exportAttribute = ExportedAttributes.FirstOrDefault(rec => rec.ID.Equals(pp.Attribute.ID)) ?? pp.Attribute;
					// Parameters whose column names match case-insensitively are collapsed, and
					// the first one wins. The kept parameter's Attribute is replaced on the
					// caller's object.
					if (!cleanPreviewParameters.Where(dPp => exportAttribute != null && dPp.Attribute != null &&
																				string.Equals(exportAttribute.DatabaseColumnName, dPp.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
					{
						pp.Attribute = exportAttribute;
						cleanPreviewParameters.Add(pp);
					}
				}

				var fieldsToPreview = new List<GoogleFirebaseDirectCacheRecord>();
				foreach (var contactAddress in contactAddresses)
				{
					var cacheFields = new List<PersonalizeContentCacheField>();
					foreach (var field in cleanPreviewParameters)
					{
						// Parameters without an attribute have no field name and are skipped.
						if (field?.Attribute == null)
						{
							continue;
						}

						// Preview field names have spaces turned into underscores, which matches
						// the names used in the template tags.
						var cacheField = PersonalizeContentCacheField.Create(
								ReformatAttributeName(field.Attribute),
								field.PreviewValue);
						cacheFields.Add(cacheField);
					}

					var cache = new GoogleFirebaseDirectCacheRecord(contactAddress, cacheFields);
					fieldsToPreview.Add(cache);
				}

				// With no template ID, templates are generated fresh from the offer template.
				// Otherwise they are looked up by that ID.
				var templates = string.IsNullOrWhiteSpace(contentTemplateId) ?
						GeneratePersonalizeContentTemplates() :
						GetPersonalizeContentTemplates(contentTemplateId);

				var configurationOptions = GetPersonalizeContentConfigurationOptions(templates);
				var configuration = new PersonalizeContentConfiguration(templates, configurationOptions);

				long totalTextMessagesSuccessfullySent = 0;
				long totalTextMessagesSentTotalFailed = 0;
				var channel = (ChannelGoogleFirebaseDirect)((ActionChannelExecution)ProcessAction).Channel;
				var accessToken = GoogleFirebaseServiceInstance.CheckRefreshTokenValidity(channel.RefreshToken, true, out _);

				foreach (var record in fieldsToPreview)
				{
					foreach (var renderedTemplate in RenderPersonalizeContent(configuration, record))
					{
						// The rendered content is passed to SendFcm as it is. The token insertion
						// and notification wrapping that SendFulfillment performs are not done
						// here.
						var fcmDirectMessage = JsonConvert.DeserializeObject<GoogleFirebaseMessage>(renderedTemplate);
						try
						{
							GoogleFirebaseServiceInstance.SendFcm(fcmDirectMessage, accessToken, channel, true, out var exceptionMessage);
							// A non-null out value or a thrown exception counts as a failure. The
							// loop then continues with the remaining messages.
							if (exceptionMessage is not null)
							{
								totalTextMessagesSentTotalFailed++;
							}
							else
							{
								totalTextMessagesSuccessfullySent++;
							}
						}
						catch (Exception)
						{
							totalTextMessagesSentTotalFailed++;
						}
					}
				}
				// Update waterfall state results.
				try
				{
					// These updates pass DateTime.Now and true in addition to the values used in
					// FinalizeFulfillmentExecution. Errors here are only traced.
					using var dc = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString);
					var channelExecution = GetChannelExecutionObject(dc);
					if (channelExecution != null)
					{
						// Update Sent
						PlanFulfillmentHelper.UpdateStateResults(dc, channelExecution, new Guid("cd520818-02f5-469e-8d08-1e063952604e"), "Sent", channel.Name, totalTextMessagesSuccessfullySent, DateTime.Now, true);
						// Update Failed
						PlanFulfillmentHelper.UpdateStateResults(dc, channelExecution, new Guid("79cc52b6-b27c-4b44-8b50-830b79b9b5bc"), "Failed", channel.Name, totalTextMessagesSentTotalFailed, DateTime.Now, true);
						dc.SubmitChanges();
					}
				}
				catch (Exception ex)
				{
					Trace.TraceError(typeof(ActionInstanceGoogleFirebase).FullName + Environment.NewLine + ex);
				}

				// A count of 1 uses the singular message, more than 1 the plural message, and 0
				// reports that nothing was sent.
				if (totalTextMessagesSuccessfullySent == 1)
				{
					LogCurrentActivity(string.Format(Globalization.Shared.TotalOfCampaignsWasSuccessfullySent, totalTextMessagesSuccessfullySent));
				}
				else if (totalTextMessagesSuccessfullySent > 1)
				{
					LogCurrentActivity(string.Format(Globalization.Shared.TotalOfCampaignsWereSuccessfullySent, totalTextMessagesSuccessfullySent));
				}
				else
				{
					LogCurrentActivity(Globalization.Shared.NoCampaignWereExecutedForSending);
				}
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Recomputed on every access. The channel ID and client ID parts are the first three
		/// characters of each GUID's string form.
		/// </summary>
		private string ExpectedEmailKeyName
		{
			get
			{
				if (OfferTemplateInstanceID <= 0)
				{
					return Guid.NewGuid().ToString();
				}

				var sb = new StringBuilder(128);

				// For example, instance 42 and execution 7 give "NORTALIA_42_7". The first three
				// characters of the channel ID and of the client ID are appended when those IDs
				// are available.
				sb.AppendFormat(
						"NORTALIA_{0}_{1}",
						OfferTemplateInstanceID,
						ChannelExecutionID);

				var action = (ActionChannelExecution)ProcessAction;

				if (action.Channel != null)
				{
					sb.AppendFormat("_{0}", action.Channel.ID.ToString().Substring(0, 3));
				}

				var clientId = GetCurrentClientId();
				if (clientId != Guid.Empty)
				{
					sb.AppendFormat("_{0}", clientId.ToString().Substring(0, 3));
				}

				return sb.ToString();
			}
		}

		private void DelayRetry(int exponentPower, int minimumDelay, int maximumDelay)
		{
			// Based on exponential backoff algorithm https://en.wikipedia.org/wiki/Exponential_backoff.
			var delay = Math.Min(minimumDelay * (exponentPower - 1) / 2, maximumDelay);

			// Introduce some randomness to avoid repeated collisions. More details can be found here https://en.wikipedia.org/wiki/Thundering_herd_problem.
			var randomDelay = new Random();
			// Add some time before the next retry.
			Thread.Sleep(Math.Min(maximumDelay, randomDelay.Next(1, delay)));
		}

		/// <summary>
		/// The dataflow process instance's ClientID is used when set. Otherwise the thread's client
		/// ID is returned, which may be Guid.Empty and is then omitted from the key above.
		/// </summary>
		private Guid GetCurrentClientId()
		{
			if (ProcessInstance is IProcessInstanceDataflow idataflow)
			{
				if (idataflow.ClientID != null)
				{
					return (Guid)idataflow.ClientID;
				}
			}

			return global::PelneRex.Shared.ClientDetails.ThreadClientID;
		}

		/// <summary>
		/// Replaces spaces with underscores, so "First Name" becomes "First_Name". Null and
		/// space-free names are returned unchanged.
		/// </summary>
		private static string ReformatAttributeName(string attributeName)
		{
			if (attributeName?.Contains(" ") == true)
			{
				attributeName = attributeName.Replace(' ', '_');
			}
			return attributeName;
		}

		private static string ReformatAttributeName(IAttribute attribute)
		{
			return ReformatAttributeName(attribute.DatabaseColumnName);
		}

		/// <summary>
		/// The result is the message text followed by a line break. An empty or missing template
		/// message still yields just the line break. Any failure is rethrown as
		/// FailedToCreateOfferTemplate.
		/// </summary>
		private string CreatePushNotificationContent(ChannelGoogleFirebaseDirect channel, PushNotificationDirectTemplate template, bool isTest)
		{
			try
			{
				var content = new StringBuilder(128);
				var chExecution = GetChannelExecutionObject();
				var messageContent = string.Empty;

				if (!string.IsNullOrEmpty(template.Message?.Content))
				{
					messageContent = BuildMessageContent(
														chExecution,
														channel,
														template.Message,
														isTest);
				}
				content.AppendLine(messageContent);

				return content.ToString();
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw AzurePushDirectPelneRexException.FailedToCreateOfferTemplate(e);
			}
		}

		/// <summary>
		/// Returns null for empty content. Otherwise the channel-specific text comes from the base
		/// helper, and errors are rethrown as FailedToBuildPrimaryOfferContent.
		/// </summary>
		[Localizable(false)]
		private string BuildMessageContent(ChannelExecution chExecution, IChannelDataflow channel, ITextContent textContent, bool isTestFulfillment)
		{
			try
			{
				if (string.IsNullOrEmpty(textContent?.Content))
				{
					return null;
				}

				return GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
				throw AzurePushDirectPelneRexException.FailedToBuildPrimaryOfferContent(e);
			}
		}

		/// <summary>
		/// The first result for an execution creates its summary already holding that count of 1.
		/// Errors are logged and swallowed, so a counting problem never fails a send.
		/// </summary>
		private void UpdateSendResultSummaries(bool success)
		{
			try
			{
				// Add summary
				if (!_sendResultSummaries.TryGetValue(ChannelExecutionID, out var resultSummary))
				{
					resultSummary = new GoogleFirebaseDirectSendResultSummary();
					if (success)
					{
						resultSummary.TotalSent++;
					}
					else
					{
						resultSummary.TotalFailed++;
					}
					_sendResultSummaries.TryAdd(ChannelExecutionID, resultSummary);
				}
				else
				{
					if (success)
					{
						resultSummary.TotalSent++;
					}
					else
					{
						resultSummary.TotalFailed++;
					}
				}
			}
			catch (Exception e)
			{
				LoggerHelper.HandleException(e, "Business Error");
			}
		}

		private static string TrimOrEscapeDynamicContentValue(string val)
		{
			if (string.IsNullOrWhiteSpace(val)) return val;

			// Remove invalid characters.
			val = GoogleFirebaseHelper.SanitizeNotifyMessage(val);

			// Then remove line break.
			if (val.Contains("\r\n"))
			{
				val = val.Replace("\r\n", string.Empty);
			}
			if (val.Contains('\n'))
			{
				val = val.Replace("\n", string.Empty);
			}
			// Then replace ".
			if (val.Contains('"'))
			{
				val = val.Replace("\"", "\\u0022");
			}
			if (!val.Contains('\''))
			{
				return val;
			}
			return val.Replace("'", "\\'");
		}

		#endregion
	}
}
