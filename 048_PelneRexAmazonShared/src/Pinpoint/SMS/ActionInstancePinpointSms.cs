using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Amazon.Shared.EndUserMessaging.SMS;
using PelneRex.Amazon.Shared.Pinpoint.Api;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Sms;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Amazon.Shared.Pinpoint.SMS
{
    /// <summary>
    /// Sends an SMS execution of the Pinpoint channel as direct messages, one for each contact: the offer's
    /// mobile message is the body, its attributes and dynamic content Pinpoint tags ("{{Name}}", see
    /// PinpointHelper.RenderDynamicContent) that the service fills from the address's substitutions, which
    /// carry the contact's values. The delivery result of each address is counted as Sent or Undelivered.
    /// </summary>
    public class ActionInstancePinpointSms : ActionInstanceChannelExecutionTemplatingBase
    {
        private readonly SendSmsDirectMessageResult _sendResult = new SendSmsDirectMessageResult();

        private IReadOnlyDictionary<Guid, IContentFormat> _formattingList;

        protected ChannelPinpointSms Channel => (ChannelPinpointSms)((ActionChannelExecution)ProcessAction).Channel;

        public override bool IsSelectedCountRequired => true;

        /// <summary>
        /// The messages are sent from the contacts' rows, so no export file is written.
        /// </summary>
        public override bool IsOverrideChannelExportSettingsEnabled => true;

        public override bool IsFileExportRequired_ChannelOverride => false;

        /// <summary>
        /// Attributes and dynamic content become tags under the attributes' bare names, the names of a
        /// direct message's substitutions.
        /// </summary>
        public override string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat)
        {
            switch (embeddedObject)
            {
                case AttributeMetaItem { ParameterValue.UseSystemVariable: true }:
                    return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
                case IAttribute attribute:
                    return attribute.GetPersonalizeAttributeName(true);
                case DynamicContent dynamicContent:
                    return this.RenderDynamicContent(dynamicContent, isHTML, true, false);
                default:
                    return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
            }
        }

        protected override List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
        {
            try
            {
                var action = (ActionChannelExecution)ProcessAction;
                var template = (SMSTemplate)action.OfferTemplate;
                var body = template.MobileMessage == null
                    ? string.Empty
                    : GetTextContentForChannel(action.Channel, template.MobileMessage, IsTestFulfillmentInstance, GetChannelExecutionObject());
                return new List<PersonalizeContentTemplate> { PersonalizeContentTemplate.Create("TEXT", body) };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The contact's phone number (the instance's contact key) and RPContactID, with its fields under the
        /// substitution names, formatted as the template's attribute formats say.
        /// </summary>
        protected override IPersonalizeContentCachedRecord GetPersonalizeContentCachedRecord(List<OfferDataSamplerAttribute> record)
        {
            if (record == null)
            {
                return null;
            }

            var formattingList = _formattingList ??= (((ActionChannelExecution)ProcessAction).OfferTemplate as SMSTemplate).GetContentAttributeFormattingList();
            var fields = new List<PersonalizeContentCacheField>();
            string phoneNumber = null;
            string rpContactId = null;
            foreach (var field in record)
            {
                var value = field.Value == DBNull.Value ? null : field.Value;
                if (field.DatabaseColumnName == InstanceContactKey?.DatabaseColumnName)
                {
                    phoneNumber = value?.ToString();
                }
                else if (field.DatabaseColumnName == RPContactID?.DatabaseColumnName)
                {
                    rpContactId = value?.ToString();
                }

                var name = PinpointHelper.GetPersonalizeAttributeName(PinpointHelper.ReformatAttributeName(field.DatabaseColumnName), true, true);
                if (fields.Any(f => f.FieldName == name))
                {
                    continue;
                }

                var attribute = ExportedAttributes?.FirstOrDefault(a => a.DatabaseColumnName == field.DatabaseColumnName);
                var format = PinpointHelper.GetAttributeContentFormat(attribute?.ID, formattingList);
                fields.Add(PersonalizeContentCacheField.Create(name, PinpointHelper.FormatValue(field.DataType, format, value)));
            }

            return new EndUserMessagingSMSPersonalizeContentCachedRecord(phoneNumber, rpContactId, fields)
            {
                InvalidRecord = string.IsNullOrWhiteSpace(phoneNumber),
            };
        }

        /// <summary>
        /// One direct message request for the contact: its number as the address, its fields as the
        /// address's substitutions, the trace id naming the execution and the contact.
        /// </summary>
        protected override IEnumerable<string> RenderPersonalizeContent(PersonalizeContentConfiguration configuration, IPersonalizeContentCachedRecord cachedRecord)
        {
            var record = (EndUserMessagingSMSPersonalizeContentCachedRecord)cachedRecord;
            foreach (var template in configuration.Templates)
            {
                var request = new PinpointMessageRequest(PinpointCampaignConfigurationType.Sms)
                {
                    TraceId = $"{ChannelExecutionID}_{record.RpContactId}",
                };
                request.MessageConfiguration.SmsMessage.Body = template.Source;
                request.MessageConfiguration.SmsMessage.MessageType = "PROMOTIONAL";
                var address = new PinpointAddress(PinpointCampaignConfigurationType.Sms);
                foreach (var field in record.CachedFields)
                {
                    address.AddOrUpdateSubstitution(field.FieldName, field.FieldValue?.ToString() ?? string.Empty);
                }

                request.Addresses[record.PhoneNumber] = address;
                yield return JsonConvert.SerializeObject(request);
            }
        }

        /// <summary>
        /// Sends one rendered request; each address's answer counts as Sent when the service accepted it
        /// for delivery, else as Undelivered with its status message kept.
        /// </summary>
        public override void SendFulfillment(string content)
        {
            try
            {
                var result = SendMessage(ReadRequest(content));
                lock (_sendResult)
                {
                    _sendResult.SentCount += result.SentCount;
                    _sendResult.UndeliveredCount += result.UndeliveredCount;
                    _sendResult.LastErrorMessage = result.LastErrorMessage ?? _sendResult.LastErrorMessage;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sends the request as a Pinpoint direct message to the channel's application.
        /// </summary>
        protected virtual SendSmsDirectMessageResult SendMessage(PinpointMessageRequest request)
        {
            var delivery = AwsPinpointClient.Create(Channel).SendDirectMessage(request);
            var result = new SendSmsDirectMessageResult();
            foreach (var address in request.Addresses.Keys)
            {
                RecipientMessageDeliveryResult answer = null;
                if (delivery?.Result?.TryGetValue(address, out answer) == true && "SUCCESSFUL".Equals(answer.DeliveryStatus, StringComparison.OrdinalIgnoreCase))
                {
                    result.SentCount++;
                }
                else
                {
                    result.UndeliveredCount++;
                    result.LastErrorMessage = $"{address}: {answer?.DeliveryStatus} ({answer?.StatusCode}) {answer?.StatusMessage}";
                }
            }

            return result;
        }

        /// <summary>
        /// The direct message request that RenderPersonalizeContent wrote.
        /// </summary>
        protected static PinpointMessageRequest ReadRequest(string content)
        {
            var json = JObject.Parse(content);
            var request = new PinpointMessageRequest(PinpointCampaignConfigurationType.Sms)
            {
                TraceId = (string)json["TraceId"],
            };
            request.MessageConfiguration.SmsMessage = json["MessageConfiguration"]["SMSMessage"].ToObject<SmsMessage>();
            foreach (var address in ((JObject)json["Addresses"]).Properties())
            {
                var recipient = new PinpointAddress(PinpointCampaignConfigurationType.Sms);
                foreach (var substitution in ((JObject)address.Value["Substitutions"]).Properties())
                {
                    recipient.AddOrUpdateSubstitution(substitution.Name, substitution.Value.ToObject<object[]>());
                }

                request.Addresses[address.Name] = recipient;
            }

            return request;
        }

        /// <summary>
        /// The execution's Sent and Undelivered counts, and the last refusal in the activity log.
        /// </summary>
        protected override void FinalizeFulfillmentExecution(FulfillmentExecutionSummary summary)
        {
            if (!string.IsNullOrEmpty(_sendResult.LastErrorMessage))
            {
                LogCurrentActivity($"{_sendResult.UndeliveredCount} message(s) were not accepted for delivery, the last: {_sendResult.LastErrorMessage}", forceFlush: true);
            }

            using var dataContext = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString, false);
            var channelExecution = GetChannelExecutionObject(dataContext);
            if (channelExecution == null)
            {
                return;
            }

            foreach (var (stateName, count) in new[] { ("Sent", _sendResult.SentCount), ("Undelivered", _sendResult.UndeliveredCount) })
            {
                PinpointHelper.UpdateMetricResults(new FulfillmentMetricResult
                {
                    Channel = Channel,
                    DataContext = dataContext,
                    ChannelExecutionObject = channelExecution,
                    StateName = stateName,
                    Count = count,
                });
            }
        }
    }
}
