/*
 * Sends a push notification through a hub service and copies the hub's registration counts into
 * channel metrics. The service is created by name from an execution assembly on first use and
 * initialised with this channel. Broadcast builds the target tag list and personalises the
 * template text. It then either sends one template notification filled from the text as JSON, or
 * sends three native payloads one after another, blocking on each. SynchroniseData asks the hub
 * for its registrations once, writes them to every matching execution, and submits once. Both
 * methods log any exception and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Plugins;

namespace PelneRex.Azure.Shared.AzureNotificationHub
{
    /// <summary>
    /// One broadcast of a ChannelWindowsAzure: sends the push template's message through the
    /// notification hub service (loaded from the execution assembly, as the channel's offline
    /// configuration and connectivity tester do), and, on synchronisation, writes the hub's device
    /// registration counts to the channel's Windows Phone, Android and iOS subscriber metrics.
    /// </summary>
    public class WindowsAzureBroadcastInstance : BroadcastInstanceBase
    {
        /// <summary>
        /// The assembly and class are loaded together by PluginHelper.GetClass in
        /// NotificationHubService, so a rename must change both constants.
        /// </summary>
        private const string ExecutionAssembly = "PelneRex.Azure.Execution";
        private const string ExecutionClass = "PelneRex.Azure.Execution.AzureNotificationHub.NotificationHubService";

        /// <summary>
        /// Stays null until NotificationHubService is first read, then holds one initialised
        /// service for the life of this instance.
        /// </summary>
        private INotificationHubService _notificationHubService;

        public WindowsAzureBroadcastInstance(ChannelWindowsAzure channel) : base(channel)
        {
        }

        public ChannelWindowsAzure WindowsAzureChannel => (ChannelWindowsAzure)Channel;

        private INotificationHubService NotificationHubService
        {
            get
            {
                if (_notificationHubService != null)
                {
                    return _notificationHubService;
                }

                // The cast throws if the loaded class does not implement INotificationHubService.
                _notificationHubService = (INotificationHubService)PluginHelper.GetClass(ExecutionAssembly, ExecutionClass);
                // Initialize has to run before any send or registration query, which is why it
                // happens before the cached service is returned.
                _notificationHubService.Initialize(WindowsAzureChannel);
                return _notificationHubService;
            }
        }

        /// <summary>
        /// The hub tags to send to: the channel's comma-separated Tags, plus the selected
        /// registered tags when the channel also uses registered tags. An empty list sends to
        /// every registration of the hub.
        /// </summary>
        private List<string> GetTargetTags()
        {
            var tags = new List<string>();
            if (!string.IsNullOrWhiteSpace(WindowsAzureChannel.Tags))
            {
                // Splits on commas, trims each part and drops empty ones: " a, ,b ,a" gives a, b,
                // a, and the Distinct below reduces that to a, b.
                tags.AddRange(WindowsAzureChannel.Tags.Split(',').Select(t => t.Trim()).Where(t => t.Length > 0));
            }

            if (WindowsAzureChannel.AlsoUseRegisteredTags && WindowsAzureChannel.RegisteredTags != null)
            {
                // Only registered tags that are both selected and non-blank are added, and only
                // when the channel has AlsoUseRegisteredTags set.
                tags.AddRange(WindowsAzureChannel.RegisteredTags.Where(t => t.IsSelected && !string.IsNullOrWhiteSpace(t.Tag)).Select(t => t.Tag));
            }

            // Distinct compares strings case-sensitively and keeps the first occurrence of each,
            // so the channel's own Tags come first.
            return tags.Distinct().ToList();
        }

        protected override XElement Broadcast()
        {
            try
            {
                var results = new XElement("wAN");
                // Any template that is not a push template returns the empty wAN element, and
                // nothing is sent.
                if (!(Template is PushNotificationTemplate template))
                {
                    return results;
                }

                var tags = GetTargetTags();
                // The null-coalesce guarantees the payload builders below never receive null, even
                // when the message has no content.
                var content = GetPersonalizedContent(template.Message?.Content) ?? string.Empty;

                if (WindowsAzureChannel.SendMessageAsJsonPayload)
                {
                    // The content is a JSON object (checked by the channel's runtime validation);
                    // its properties fill the templates registered on the hub.
                    var metadata = JObject.Parse(content).Properties()
                        .ToDictionary(p => p.Name, p => p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Newtonsoft.Json.Formatting.None));
                    // String values pass through unquoted; other values become compact JSON. So
                    // {"t":"Hi","n":3,"a":[1,2]} gives t=Hi, n=3, a=[1,2]. Text that is not a JSON
                    // object makes JObject.Parse throw, and the catch block logs it and rethrows.
                    NotificationHubService.SendTemplateNotificationAsync(metadata, tags).ConfigureAwait(false).GetAwaiter().GetResult();
                }
                else
                {
                    var title = template.Title ?? string.Empty;
                    // Produces {"aps":{"alert":{"title":title,"body":content}}}.
                    var apple = new JObject(new JProperty("aps", new JObject(new JProperty("alert", new JObject(new JProperty("title", title), new JProperty("body", content))))));
                    // Produces {"notification":{"title":title,"body":content}}.
                    var fcm = new JObject(new JProperty("notification", new JObject(new JProperty("title", title), new JProperty("body", content))));
                    // A toast in the WPNotification namespace, with the title in Text1 and the
                    // content in Text2.
                    var mpns = new XElement(XName.Get("Notification", "WPNotification"),
                        new XElement(XName.Get("Toast", "WPNotification"),
                            new XElement(XName.Get("Text1", "WPNotification"), title),
                            new XElement(XName.Get("Text2", "WPNotification"), content)));

                    // The sends go in the order Apple, FCM, MPNS, and each one completes before
                    // the next starts. If one throws, the later platforms get nothing and the
                    // exception reaches the catch block unwrapped.
                    NotificationHubService.SendAppleNativeNotificationAsync(apple.ToString(), tags).ConfigureAwait(false).GetAwaiter().GetResult();
                    NotificationHubService.SendFcmNativeNotificationAsync(fcm.ToString(), tags).ConfigureAwait(false).GetAwaiter().GetResult();
                    // DisableFormatting writes the toast XML on a single line, without
                    // indentation.
                    NotificationHubService.SendMpNsNativeNotificationAsync(mpns.ToString(SaveOptions.DisableFormatting), tags).ConfigureAwait(false).GetAwaiter().GetResult();
                }

                // Records the tags that were used, for example "a, b". The attribute is an empty
                // string when the notification went to every registration.
                results.SetAttributeValue("tags", string.Join(", ", tags));
                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw keeps the original stack trace for the caller after the exception
                // has been logged.
                throw;
            }
        }

        protected override string GetPulseMessage()
        {
            // No pulse message is produced for a non-push template or a message with no content.
            if (!(Template is PushNotificationTemplate template) || template.Message?.Content == null)
            {
                return null;
            }

            var messageContent = template.Message.Content;
            // A 60-character message becomes its first 50 characters plus "...", 53 characters in
            // all. A message of exactly 50 characters is left unchanged.
            if (messageContent.Length > 50)
            {
                messageContent = messageContent.Substring(0, 50) + "...";
            }
            // The format arguments are, in order, the shortened message, the channel name, the
            // offer name and the activity name.
            return string.Format(PelneRex.Plugins.Globalization.Shared.HasBeenPostedViaChannelAsPartOfOfferByActivity, messageContent, Channel.Name,
                OfferName, ActivityName);
        }

        /// <summary>
        /// Writes the hub's current registration counts (MPNS = Windows Phone, FCM = Android,
        /// Apple = iOS) to each active execution of the channel.
        /// </summary>
        public void SynchroniseData(string operationDatabase, List<ChannelExecution> activeFulfillmentActivities)
        {
            try
            {
                // Returning here means the hub service is never loaded or queried when there is
                // nothing active.
                if (activeFulfillmentActivities == null || activeFulfillmentActivities.Count == 0)
                {
                    return;
                }

                // One hub query supplies the counts for every execution in the loop.
                var registrations = NotificationHubService.GetAllRegistrations();
                var metrics = WindowsAzureChannel.ChannelFulfillmentMetrics;
                var windows = metrics.GetState(PelneRex.Plugins.Globalization.Shared.WindowsPhone);
                var android = metrics.GetState(PelneRex.Plugins.Globalization.Shared.Android);
                // Windows Phone and Android are found by their localised names, iOS by the literal
                // text.
                var ios = metrics.GetState("iOS");

                using (var dataContext = new InteractionWorkflowDataContext(operationDatabase, false))
                {
                    // Every execution's results in this run share one timestamp.
                    var now = DateTime.UtcNow;
                    foreach (var activity in activeFulfillmentActivities)
                    {
                        // Executions are matched on ChannelExecutionID, and an ID missing from the
                        // operation database is skipped.
                        var channelEx = dataContext.ChannelExecutions.FirstOrDefault(c => c.ChannelExecutionID == activity.ChannelExecutionID);
                        if (channelEx == null)
                        {
                            continue;
                        }

                        // Each execution receives three state results: MPNS for Windows Phone, FCM
                        // for Android and Apple for iOS.
                        PlanFulfillmentHelper.UpdateStateResults(dataContext, channelEx, windows.ID, windows.Name, Channel.Name, registrations.MpNsRegistrationCount, now, false, true, null);
                        PlanFulfillmentHelper.UpdateStateResults(dataContext, channelEx, android.ID, android.Name, Channel.Name, registrations.FcmRegistrationCount, now, false, true, null);
                        PlanFulfillmentHelper.UpdateStateResults(dataContext, channelEx, ios.ID, ios.Name, Channel.Name, registrations.AppleRegistrationCount, now, false, true, null);
                    }

                    // All updates are submitted together, so an exception inside the loop means
                    // none are written.
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
