using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using HandlebarsDotNet;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;
using PelneRex.Amazon.Shared.Pinpoint.SMS;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Amazon.Shared.EndUserMessaging.SMS
{
    /// <summary>
    /// Sends an SMS execution of the End User Messaging channel, which has no Pinpoint application: each
    /// contact's message is rendered here from the Pinpoint tags of the offer (Handlebars, with the "or" and
    /// "eq" helpers that dynamic content uses) and sent with the SMS and voice API's SendTextMessage. The
    /// ids of the sent messages go into the tracking table (EndUserMessagingSMSHelper.GetTrackingTable).
    /// </summary>
    public class ActionInstanceEndUserMessagingSMS : ActionInstancePinpointSms
    {
        /// <summary>
        /// A contact has one value for each name, so the first-value paths of dynamic content ("Name.[0]")
        /// name the value itself.
        /// </summary>
        private static readonly Regex FirstValuePath = new Regex(@"\.\[0\]", RegexOptions.Compiled);

        private static readonly IHandlebars Renderer = CreateRenderer();

        private static readonly ConcurrentDictionary<string, HandlebarsTemplate<object, object>> Templates = new();

        private readonly ConcurrentQueue<string> _messageIds = new();

        private readonly Lazy<IEndUserMessagingSMSConnection> _connection;

        public ActionInstanceEndUserMessagingSMS()
        {
            _connection = new Lazy<IEndUserMessagingSMSConnection>(() => EndUserMessagingSMSHelper.GetEndUserMessagingSMSConnection((ChannelEndUserMessagingSMS)Channel));
        }

        private static IHandlebars CreateRenderer()
        {
            var handlebars = Handlebars.Create(new HandlebarsConfiguration { NoEscape = true });
            handlebars.RegisterHelper("eq", (Context context, Arguments arguments) =>
                string.Equals(Convert.ToString(arguments[0], CultureInfo.InvariantCulture), Convert.ToString(arguments[1], CultureInfo.InvariantCulture)));
            handlebars.RegisterHelper("or", (EncodedTextWriter output, BlockHelperOptions options, Context context, Arguments arguments) =>
            {
                if (arguments.Any(argument => argument is true))
                {
                    options.Template(output, context);
                }
                else
                {
                    options.Inverse(output, context);
                }
            });
            return handlebars;
        }

        /// <summary>
        /// Renders and sends the message of each address; the service's refusal is raised.
        /// </summary>
        protected override SendSmsDirectMessageResult SendMessage(PinpointMessageRequest request)
        {
            var sms = request.MessageConfiguration.SmsMessage;
            var template = Templates.GetOrAdd(sms.Body ?? string.Empty, body => Renderer.Compile(FirstValuePath.Replace(body, string.Empty)));
            var result = new SendSmsDirectMessageResult();
            foreach (var address in request.Addresses)
            {
                var model = ((PinpointAddress)address.Value).Substitutions.ToDictionary(s => s.Key, s => s.Value.FirstOrDefault());
                var context = new Dictionary<string, string> { ["TraceId"] = request.TraceId };
                _messageIds.Enqueue(_connection.Value.SendTextMessage(address.Key, template(model), sms.MessageType, context));
                result.SentCount++;
            }

            return result;
        }

        /// <summary>
        /// The execution's counts, then the ids of its sent messages in the tracking table (relational
        /// customer databases only, as the table is).
        /// </summary>
        protected override void FinalizeFulfillmentExecution(FulfillmentExecutionSummary summary)
        {
            base.FinalizeFulfillmentExecution(summary);

            var databaseObjects = ProcessInstance.DatabaseObjects;
            if (databaseObjects.IsDocumentDatabaseMode || _messageIds.IsEmpty)
            {
                return;
            }

            EndUserMessagingSMSHelper.CreateTrackingTable(databaseObjects);
            var table = EndUserMessagingSMSHelper.GetTrackingTable(databaseObjects.QueryGenerator);
            var rows = new DataTable();
            rows.Columns.Add("MessageID", typeof(string));
            rows.Columns.Add("ChannelExecutionID", typeof(int));
            rows.Columns.Add("DateSent", typeof(DateTime));
            var dateSent = DateTime.Now;
            while (_messageIds.TryDequeue(out var messageId))
            {
                rows.Rows.Add(messageId, ChannelExecutionID, dateSent);
            }

            databaseObjects.DatabaseAccess.PerformBulkInsert(table.Schema, table.TableName, rows);
        }
    }
}
