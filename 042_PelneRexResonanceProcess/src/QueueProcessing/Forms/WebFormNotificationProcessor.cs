/*
 * Turns web form notifications into multipart emails and sends them through an SMTP helper that is
 * created when first needed. Notifications arrive in two ways. ExecuteAsync polls the reader's
 * cache in batches. When this instance is registered as an internal queue consumer,
 * HandleDeliverPreAckAsync receives them one at a time. Both paths count the event and call
 * SendNotification, which builds a plain text body and an HTML body from the same notification and
 * sends them as alternate views of one message. The helper in _smtpHelper is shared by both paths;
 * it is dropped after a send failure, before each idle pause and on shutdown or cancel, and it is
 * recreated on the next send.
 */
namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    using PelneRex.Resonance.Web.Shared.Queues;
    using PelneRex.Shared;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Net.Mail;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml.Linq;

    /// <summary>
    /// Runs as one of the reader's message processors and also as a consumer of FormNotification
    /// messages on the internal queue.
    /// </summary>
    internal class WebFormNotificationProcessor : MessageProcessorBase<WebFormQueueReader>, IQueueConsumer<FormNotification>
    {
        /// <summary>
        /// Set by GetSMTPHelper and reset to null by DisposeSMTPHelper, so a null value means the
        /// next send builds a new helper.
        /// </summary>
        private SMTPHelper _smtpHelper = null!;
        
        public WebFormNotificationProcessor(WebFormQueueReader reader)
            : base(reader)
        {
        }

        public override string ProcessName => "Web Form Notification Processor";

        /// <summary>
        /// Identifies this consumer's subscription when RequestCancelAsync calls CancelConsumer.
        /// </summary>
        public string ConsumerTag { get; set; }

        public override async Task RegisterInternalQueueConsumer()
        {
            try
            {
                // Subscribes this instance to the notification key on the processor's internal
                // channel, so deliveries come through the Handle methods below; a failure is
                // logged and rethrown to the caller.
                await AppSettingsConfig.InternalQueueService.AddQueueConsumerAsync<FormNotification>(_internalQueueChannelId, _reader.Cache.FormNotificationKey, this, true, false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public override async Task RequestCancelAsync()
        {
            try
            {
                // Ends the subscription named by ConsumerTag; a failure is logged and rethrown.
                await AppSettingsConfig.InternalQueueService.CancelConsumer(_internalQueueChannelId, this.ConsumerTag);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Handles one delivered notification. Any exception is logged and swallowed, and a
        /// completed task is returned anyway, so a failed send does not fault the delivery
        /// callback.
        /// </summary>
        public Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, FormNotification message)
        {
            try
            {
                _processorEventCounter.Register();
                this.SendNotification(message);
            }
            catch (Exception ex)
            {
                this.LogError(ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Nothing is left to do after acknowledgement, because all the work happens in the pre-ack
        /// handler.
        /// </summary>
        public Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, FormNotification message)
        {
            return Task.CompletedTask;
        }

        public Task OnChannelShutdownAsync()
        {
            // Releases the helper so it is not kept after the channel closes.
            DisposeSMTPHelper();
            return Task.CompletedTask;
        }

        public Task OnCancelAsync()
        {
            // Releases the helper so it is not kept after the subscription is cancelled.
            DisposeSMTPHelper();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Polls the cache until cancellation is requested. After that it keeps looping while
        /// HasOutstandingResults is true, so work still queued in this process is drained before
        /// the method returns.
        /// </summary>
        public override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                // Example: cancellation arrives with three notifications still in the local queue.
                // HasOutstandingResults is true, so the loop runs again and sends them, and it
                // exits once that property turns false.
                while (!cancellationToken.IsCancellationRequested || this._reader.Cache.HasOutstandingResults)
                {
                    try
                    {
                        List<FormNotification> nextNotifications = new List<FormNotification>();
                        // Each call clears the list and refills it with up to 100 items; the inner
                        // loop ends when a call returns false, which happens on an empty queue, in
                        // maintenance mode or on a read error.
                        while (await _reader.Cache.DequeueNotificationAsync(nextNotifications))
                        {
                            // Each batch is sent inside one client operations context, opened on
                            // the reader's operation database connection string and disposed after
                            // the batch.
                            using (ContextHelper.GetClientOpsContext(_reader.ConnectionStrings.OperationDatabase, false, false))
                            {
                                foreach (FormNotification nextNotification in nextNotifications)
                                {
                                    _processorEventCounter.Register();
                                    this.SendNotification(nextNotification);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while dequeuing or opening the context is logged and the
                        // helper is dropped, but the outer loop keeps running instead of ending
                        // the processor.
                        this.LogError(ex);
                        this.DisposeSMTPHelper();
                    }

                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // The helper is released between polls, so it is held only while a batch
                        // is being sent. The 500 ms pause is skipped once cancellation is
                        // requested, so draining continues without delay.
                        this.DisposeSMTPHelper();
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-pass handler reach this point; they are logged and
                // rethrown, and the finally block still releases the helper.
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                this.DisposeSMTPHelper();
            }

        }

        /// <summary>
        /// Builds and sends one email. Each entry in NotificationEmails becomes a To recipient. A
        /// malformed address makes MailMessage throw, and that lands in the inner handler, as does
        /// any failure while building or sending.
        /// </summary>
        private void SendNotification(FormNotification nextNotification)
        {
            try
            {
                try
                {
                    MailMessage message = new MailMessage();
                    foreach (string nextStr in nextNotification.NotificationEmails)
                    {
                        message.To.Add(nextStr);
                    }

                    // Example: a form named Contact gives the subject "Web form submission -
                    // Contact".
                    message.Subject = "Web form submission - "+ nextNotification.Name;
                    string emailInfo = $"A new web form submission for form '{nextNotification.Name}' has been processed";

                    // set up plain text formatting
                    AlternateView plainContent = AlternateView.CreateAlternateViewFromString(GetPlainContent(emailInfo, nextNotification), null, "text/plain");
                    // The plain text view is added before the HTML view. In a
                    // multipart/alternative message the later part is the preferred one, so
                    // clients that can render HTML show the HTML view.
                    message.AlternateViews.Add(plainContent);

                    // set up html formatting
                    AlternateView htmlContent = AlternateView.CreateAlternateViewFromString(GetHTMLContent(emailInfo, nextNotification), null, "text/html");
                    message.AlternateViews.Add(htmlContent);
                    // send the multi-part message
                    this.GetSMTPHelper().Send(message);
                }
                catch (Exception ex)
                {
                    // The inner handler catches every send failure first and drops the SMTP helper;
                    // the outer handler is reached only if logging itself throws.
                    LoggerHelper.HandleException(ex);
                    this.DisposeSMTPHelper();
                }
            }
            catch (Exception ex)
            {
                this.LogError(ex);
                this.DisposeSMTPHelper();
            }
        }

        private string GetPlainContent(string emailInfo, FormNotification notification)
        {
            StringBuilder plainContentBuilder = new StringBuilder(128);
            plainContentBuilder.AppendLine(emailInfo);
            plainContentBuilder.AppendLine(string.Empty);

            if (!string.IsNullOrWhiteSpace(notification.Description))
            {
                plainContentBuilder.AppendLine($"Description {notification.Description}");
                plainContentBuilder.AppendLine(string.Empty);
            }

            if (!string.IsNullOrWhiteSpace(notification.Message))
            {
                plainContentBuilder.AppendLine(notification.Message);
                plainContentBuilder.AppendLine(string.Empty);
            }

            plainContentBuilder.AppendLine($"Form identifier: {notification.FormIdentifier}");
            foreach (FormNotificationNameValuePair nextValue in notification.Values)
            {
                plainContentBuilder.AppendLine(string.Format("{0}: {1}", nextValue.Name, nextValue.Value));
            }

            return plainContentBuilder.ToString();
        }

        /// <summary>
        /// Builds the HTML body as an XElement tree. The head holds viewport and charset meta tags
        /// and a style block; the body holds a centered table 600 wide. Rows for the info line,
        /// message, description and form identifier are added only when each is non-empty, and a
        /// final row always holds a nested details table. Element text is escaped on serialization,
        /// so a value such as a&lt;b is written as a&amp;lt;b.
        /// </summary>
        private string GetHTMLContent(string emailInfo, FormNotification notification)
        {
            //create the document
            XElement docElement = new XElement("html");
            XElement bodyElement = new XElement("body");

            XElement metaElement = new XElement("head");


            //add the css style  
            XElement styleElement = new XElement("style"); 
            XElement metaTag = new XElement("meta");
            metaTag.SetAttributeValue("name", "viewport");
            metaTag.SetAttributeValue("content", "width=device-width, initial-scale=1.0");
            metaElement.Add(metaTag);

            XElement meta = new XElement("meta");
            meta.SetAttributeValue("http-equiv", "Content-Type");
            meta.SetAttributeValue("content", "text/html; charset=UTF-8");
            metaElement.Add(meta);
            // The head is attached before the body so it serializes first; the style element is
            // filled further down but already belongs to the head.
            docElement.Add(metaElement);

            docElement.Add(bodyElement);
            metaElement.Add(styleElement);
            StringBuilder cssContentBuilder = new StringBuilder(1024);
            // The tabledetails class styles the nested values table built below; the td rule
            // applies to the cells of both tables.
            cssContentBuilder.AppendLine(".tabledetails {border-collapse: collapse; border: solid #330000 1px; padding: 4px}");
            cssContentBuilder.AppendLine("td {color: #464646; font-size: 15px; font-family: 'Segoe UI','Segoe UI Regular',SUWR,Arial,Sans-Serif; font-weight: 400; line-height: 20px; padding-left: 24px; padding-right: 24px; text-align: left;}");
            styleElement.Value = cssContentBuilder.ToString();
            //create the main table
            XElement mainTable = new XElement("table");
            mainTable.SetAttributeValue("align", "center");
            mainTable.SetAttributeValue("border", "0");
            mainTable.SetAttributeValue("cellpadding", "0");
            mainTable.SetAttributeValue("cellspacing", "0");
            mainTable.SetAttributeValue("width", "600");
            bodyElement.Add(mainTable);

            //add the page info if present
            if (!string.IsNullOrEmpty(emailInfo))
            {
                XElement row = new XElement("tr");
                mainTable.Add(row);
                XElement cell = new XElement("td");
                cell.SetAttributeValue("align", "center");
                row.Add(cell);
                XElement paragraph = new XElement("p");
                paragraph.SetAttributeValue("style", "font-size: 14pt;");
                paragraph.Add(new XElement("strong"), emailInfo);
                cell.Add(paragraph);
                // The literal text nbsp becomes &nbsp through the string replace at the end, which
                // leaves a spacer paragraph after the row.
                cell.Add(new XElement("p", "nbsp"));
            }

            if (!string.IsNullOrEmpty(notification.Message))
            {
                XElement row = new XElement("tr");
                mainTable.Add(row);
                XElement cell = new XElement("td");
                cell.SetAttributeValue("align", "center");
                row.Add(cell);
                cell.Add(new XElement("p", notification.Message));
                cell.Add(new XElement("p", "nbsp"));
            }

            if (!string.IsNullOrEmpty(notification.Description))
            {
                XElement row = new XElement("tr");
                mainTable.Add(row);
                XElement cell = new XElement("td");
                cell.SetAttributeValue("align", "center");
                row.Add(cell);
                cell.Add(new XElement("p", notification.Description));
            }

            if (!string.IsNullOrEmpty(notification.FormIdentifier))
            {
                XElement row = new XElement("tr");
                mainTable.Add(row);
                XElement cell = new XElement("td");
                cell.SetAttributeValue("align", "center");
                row.Add(cell);
                cell.Add(new XElement("p", "Form Identiifer: "+notification.FormIdentifier));
                cell.Add(new XElement("p", "nbsp"));
            }

            XElement row1 = new XElement("tr");
            mainTable.Add(row1);
            XElement cell1 = new XElement("td");
            cell1.SetAttributeValue("align", "center");
            row1.Add(cell1);

            XElement tableElement = new XElement("table");
            tableElement.SetAttributeValue("class", "tabledetails");
            tableElement.SetAttributeValue("cellspacing", "2");
            tableElement.SetAttributeValue("cellpadding", "0");
            tableElement.SetAttributeValue("align", "center");
            tableElement.SetAttributeValue("width", "100%"); 
            cell1.Add(tableElement);

            // Writes one row per pair in the order of Values, with the name cell shaded grey and
            // the value cell plain.
            foreach (FormNotificationNameValuePair nextValue in notification.Values)
            {
                XElement row = new XElement("tr");
                tableElement.Add(row);
                XElement cell = new XElement("td", nextValue.Name);
                cell.SetAttributeValue("style", "background-color: #f2f2f2;");
                XElement cellStatus = new XElement("td", nextValue.Value);

                row.Add(cell);
                row.Add(cellStatus);
            }
            // The replacements run on the serialized string after escaping, so every "nbsp"
            // anywhere in the output, including form text, becomes "&nbsp", and every "**br**"
            // becomes a real <br> tag.
            return docElement.ToString().Replace("nbsp", "&nbsp").Replace("**br**", "<br>");
        }

        /// <summary>
        /// Returns the shared helper, creating it on first use or after it was disposed. If
        /// construction throws, the error is logged and null is returned, and the caller's Send
        /// then fails inside SendNotification's try block.
        /// </summary>
        private SMTPHelper GetSMTPHelper()
        {
            try
            {
                if (_smtpHelper == null)
                {
                    _smtpHelper = new SMTPHelper();
                }

                return _smtpHelper;
            }
            catch (Exception ex)
            {
                this.LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// Disposes the helper and forgets it. A null helper makes this a no-op, and exceptions
        /// from Dispose are swallowed, so the cleanup paths that call this do not throw.
        /// </summary>
        private void DisposeSMTPHelper()
        {
            try
            {
                _smtpHelper?.Dispose();
                _smtpHelper = null;
            }
            catch (Exception) { }
        }
    }
}
