/*
 * Sends a push-notification template to Firebase Cloud Messaging and records how many sends
 * succeeded or failed. Each comma-separated channel tag becomes the topic of one message.
 * Broadcast builds each payload in one of three ways: raw JSON from the template, per-OS override
 * text, or a plain title and message. It then makes sure a cached OAuth access token is fresh and
 * hands the payload to a lazily loaded service object. The token and its expiry live in instance
 * fields, so they carry over from tag to tag and across Broadcast calls. After the loop, the Sent
 * and Failed counts are stored and the returned ids are joined into the result element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using LocalizableAttribute = System.ComponentModel.LocalizableAttribute;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;

namespace PelneRex.Google.Shared.GoogleFirebase
{
    public class BroadcastInstanceGoogleFirebase : BroadcastInstanceBase
    {
        /// <summary>
        /// This access token is obtained from the channel's RefreshToken. It is kept apart from the
        /// channel's own AccessToken property and is reused until it nears the expiry below.
        /// </summary>
        private string _accessToken;
        /// <summary>
        /// Local time at which the cached token is treated as expired. It holds default(DateTime)
        /// until the first successful refresh, which makes that first check force a refresh.
        /// </summary>
        private DateTime _accessTokenExpirationDate;
        /// <summary>
        /// Assembly and type names that PluginHelper resolves at runtime to get the service that
        /// talks to Firebase.
        /// </summary>
        private const string ExecutionAssembly = "PelneRex.Google.Execution";
        private const string ExecutionClass = "PelneRex.Google.Execution.GoogleFirebase.GoogleFirebaseService";

        private IGoogleFirebaseService _googleFirebaseServiceInstance;

        public BroadcastInstanceGoogleFirebase(IChannelBroadcast channel) : base(channel)
        {
        }
       
        public ChannelGoogleFirebaseBroadcast GoogleFirebaseChannel => (ChannelGoogleFirebaseBroadcast)Channel;

        /// <summary>
        /// Loads the service on first use and calls Initialize with the channel only then. Later
        /// reads return the same object without initializing it again.
        /// </summary>
        private IGoogleFirebaseService GoogleFirebaseServiceInstance
        {
            get
            {
                if (_googleFirebaseServiceInstance != null)
                {
                    return _googleFirebaseServiceInstance;
                }

                _googleFirebaseServiceInstance =
                    (IGoogleFirebaseService)PluginHelper.GetClass(ExecutionAssembly, ExecutionClass);
                _googleFirebaseServiceInstance.Initialize(GoogleFirebaseChannel);
                return _googleFirebaseServiceInstance;
            }
        }

        [Localizable(false)]
        protected override XElement Broadcast()
        {
            try
            {
                // Root of the returned result. It always gets a single fcmIds attribute, which is
                // empty when nothing was sent.
                var results = new XElement("fBCM");

                // Ids returned by every send attempt, failed ones included, in tag order.
                var fcmStringIds = new List<string>();
                var successfullCount = 0;
                var failedCount = 0;

                if (Template != null)
                {
                    // This is a direct cast, so a template of another type throws
                    // InvalidCastException, which the outer catch logs and rethrows.
                    var androidAndIosTemplate = (PushNotificationTemplate)Template;
                    if (androidAndIosTemplate != null)
                    {
                        // One message is built and sent per comma-separated tag, used as the
                        // topic; entries are trimmed, so spaces after commas do not reach the
                        // topic name.
                        foreach (var fcmTag in GoogleFirebaseChannel.Tags.Split(',').Select(t => t.Trim()).ToList())
                        {
                            // Stays empty when the template JSON has no top-level "message"
                            // object. An empty payload skips the send, and that tag is counted
                            // neither as sent nor as failed.
                            var payload = string.Empty;
                            // If payload is custom json
                            if (GoogleFirebaseChannel.SendMessageAsJsonPayload)
                            {
                                // In JSON mode the template content must be a full FCM request
                                // body. Any overridden per-OS content must also be a JSON object,
                                // because it is parsed and replaces the whole apns or android
                                // section.
                                if (androidAndIosTemplate.OverrideIos || androidAndIosTemplate.OverrideAndroid)
                                {
                                    var iosMessageContent = string.Empty;
                                    var androidMessageContent = string.Empty;
                                    if (androidAndIosTemplate.OverrideIos)
                                    {
                                        iosMessageContent = androidAndIosTemplate.IosMessage.Content;
                                    }

                                    if (androidAndIosTemplate.OverrideAndroid)
                                    {
                                        androidMessageContent = androidAndIosTemplate.AndroidMessage.Content;
                                    }

                                    // Example: content {"message":{"notification":{"title":"Hi"}}}
                                    // with tag news becomes
                                    // {"message":{"notification":{"title":"Hi"},"topic":"news"}},
                                    // plus apns or android sections when those are overridden.
                                    var jsonObject = Newtonsoft.Json.Linq.JObject.Parse(androidAndIosTemplate.Message.Content);
                                    if (jsonObject.ContainsKey("message"))
                                    {
                                        jsonObject["message"]["topic"] = fcmTag;
                                        if (androidAndIosTemplate.OverrideIos)
                                        {
                                            jsonObject["message"]["apns"] = Newtonsoft.Json.Linq.JObject.Parse(iosMessageContent);
                                        }

                                        if (androidAndIosTemplate.OverrideAndroid)
                                        {
                                            jsonObject["message"]["android"] = Newtonsoft.Json.Linq.JObject.Parse(androidMessageContent);
                                        }

                                        payload = jsonObject.ToString();
                                    }
                                }
                                else
                                {
                                    // Without overrides only the topic is injected. Invalid JSON
                                    // throws here, reaches the outer catch and ends the whole
                                    // broadcast before the counts are stored.
                                    var jsonObject = Newtonsoft.Json.Linq.JObject.Parse(androidAndIosTemplate.Message.Content);
                                    if (jsonObject.ContainsKey("message"))
                                    {
                                        jsonObject["message"]["topic"] = fcmTag;
                                        payload = jsonObject.ToString();
                                    }
                                }
                            }
                            // if payload is with override(title & message per os)
                            else if (androidAndIosTemplate.OverrideIos || androidAndIosTemplate.OverrideAndroid)
                            {
                                var iosMessageContent = string.Empty;
                                var androidMessageContent = string.Empty;
                                if (androidAndIosTemplate.OverrideIos)
                                {
                                    iosMessageContent = androidAndIosTemplate.IosMessage.Content;
                                }

                                if (androidAndIosTemplate.OverrideAndroid)
                                {
                                    androidMessageContent = androidAndIosTemplate.AndroidMessage.Content;
                                }

                                // Non-JSON override mode: the helper builds the body from title,
                                // main content, per-OS text and topic, and a platform that is not
                                // overridden gets an empty string.
                                payload = GoogleFirebaseHelper.CreateNotificationMessageWithOverride(androidAndIosTemplate.Title, androidAndIosTemplate.Message.Content, iosMessageContent, androidMessageContent, fcmTag,false);
                            }
                            else // if payload is simple template fcm message.
                            {
                              
                                // Plain mode: one notification is built from the title, the
                                // content and the topic only.
                                payload = GoogleFirebaseHelper.CreateNotificationMessage(androidAndIosTemplate.Title, androidAndIosTemplate.Message.Content, fcmTag,false);
                            }

                            // The token is refreshed while the cached token is blank or close to
                            // the 55-minute expiry recorded below.
                            if (string.IsNullOrWhiteSpace(_accessToken) || (_accessTokenExpirationDate - DateTime.Now).TotalMinutes <= 5)
                            {
                                // Starts true for a blank token; the checks below also set it when
                                // the token is expired or has 5 minutes or less left.
                                var shouldRefreshOauthToken = string.IsNullOrWhiteSpace(_accessToken);
                                // Compared against the current time, so any past expiry counts as
                                // expired; the never-set default DateTime always compares below
                                // and forces a refresh.
                                var expireDateCompare = DateTime.Compare(_accessTokenExpirationDate, DateTime.Now);

                                if (expireDateCompare < 0 || expireDateCompare == 0)
                                {
                                    shouldRefreshOauthToken = true;
                                }
                                else
                                {
                                    // TotalMinutes is the whole remaining span, so a refresh is
                                    // triggered only when 5 minutes or less remain.
                                    var timeLimit=(_accessTokenExpirationDate - DateTime.Now).TotalMinutes;
                                    if (timeLimit <= 5)
                                    {
                                        shouldRefreshOauthToken = true;
                                    }
                                }
                               
                                if(shouldRefreshOauthToken)
                                {
                                    // Retry delays are in milliseconds and go to DelayRetry.
                                    // tryCount starts at 1, so the first wait is computed with a
                                    // power of 2.
                                    var keepRetrying = true;
                                    var tryCount = 1;
                                    var minimumDelay = 5000;
                                    var maximumDelay = 20000;

                                    // The loop ends on success or once tryCount reaches 20, which
                                    // is after 19 failed attempts. When every attempt fails, the
                                    // expiry is left unchanged, so the next tag runs the refresh
                                    // again.
                                    while (keepRetrying)
                                    {
                                        // Exchanges the channel's stored RefreshToken for an
                                        // access token. Failure is detected here only through the
                                        // out exception.
                                        _accessToken = GoogleFirebaseServiceInstance.CheckRefreshTokenValidity(GoogleFirebaseChannel.RefreshToken, false, out var exception);
                                        if (exception != null)
                                        {
                                            DelayRetry(++tryCount, minimumDelay, maximumDelay);
                                        }
                                        else
                                        {
                                            // Sets the expiry 55 minutes ahead of local time.
                                            // Together with the 5-minute margin, one token is
                                            // reused for about 50 minutes.
                                            _accessTokenExpirationDate = DateTime.Now.AddMinutes(55);
                                            keepRetrying = false;
                                        }

                                        if (tryCount == 20)
                                        {
                                            keepRetrying = false;
                                        }
                                    }
                                }
                             
                            }

                            if (!string.IsNullOrWhiteSpace(payload))
                            {
                                var googlePushMessage = new GoogleFirebaseMessage
                                {
                                    Content = payload
                                };

                                
                                // The full payload goes to the verbose trace only when tracing is
                                // enabled on the channel.
                                if (GoogleFirebaseChannel.TraceEnabled)
                                {
                                    PluginLoggerHelper.TraceVerboseInformation(GoogleFirebaseChannel, $"FCM payload: {payload}. Channel name: {GoogleFirebaseChannel.Name}. Channel ID: {GoogleFirebaseChannel.ID}.");
                                }

                                // Sends with the cached token. The returned string is kept as the
                                // message id whether or not the send worked.
                                var id = GoogleFirebaseServiceInstance.SendFcm(googlePushMessage, _accessToken,
                                    GoogleFirebaseChannel, GoogleFirebaseChannel.TraceEnabled, out var ex);
                                fcmStringIds.Add(id);

                                // A send counts as failed when the service reports an exception,
                                // or when the returned text contains "error" or "forbidden" in any
                                // letter case. Everything else counts as sent.
                                if (ex != null)
                                {
                                    failedCount++;
                                }
                                else if (id.Contains("error", StringComparison.InvariantCultureIgnoreCase) || id.Contains("forbidden", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    failedCount++;
                                }
                                else
                                {
                                    successfullCount++;
                                }
                            }
                        }
                    }
                    
                    // Has its own try so that a failure to store the counts is only traced and the
                    // result element is still returned.
                    try
                    {
                        // These GUIDs equal the Sent and Failed metric IDs that the channel
                        // defines in BuildChannelFulfillmentMetrics, so the two must stay in step.
                        // Both counts are written even when they are zero.
                        PlanFulfillmentHelper.UpdateStateResults(_dataContext, ExecutionObject,
                            new Guid("0ac2a5c1-f1f4-44d6-b0fb-e78a80ad03d8"),
                            "Sent", GoogleFirebaseChannel.Name, successfullCount);

                        PlanFulfillmentHelper.UpdateStateResults(_dataContext, ExecutionObject,
                            new Guid("d84604c7-f15b-4793-af82-1b397e6ab8f2"),
                            "Failed", GoogleFirebaseChannel.Name, failedCount);

                        // Both metric updates are saved together in one submit.
                        _dataContext.SubmitChanges();
                    }
                    catch(Exception ex)
                    {
                        Trace.TraceError($"{typeof(BroadcastInstanceGoogleFirebase).FullName}{Environment.NewLine}{ex}");
                    }
                }

                // Joins the ids with ", ", so ids a and b give "a, b". The result is empty when no
                // message was sent.
                var fcmIds = string.Empty;
                foreach (var key in fcmStringIds)
                {
                    fcmIds = fcmIds == string.Empty ? key : fcmIds + ", " + key;
                }

                results.SetAttributeValue("fcmIds", fcmIds);
                return results;
            }
            catch (Exception ex)
            {
                // Any other failure is logged as a business error and rethrown to the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the short activity message for this broadcast, or returns null when there is no
        /// push template. Content longer than 50 characters is cut to its first 50 plus "...", so
        /// 60 characters become 53.
        /// </summary>
        protected override string GetPulseMessage()
        {
            if (Template == null)
            {
                return null;
            }
            var googleTemplate = Template as PushNotificationTemplate;

            if (googleTemplate == null)
            {
                return null;
            }
            var messageContent = googleTemplate.Message.Content;

            if (messageContent.Length > 50)
            {
                messageContent = messageContent.Substring(0, 50) + "...";
            }
            return string.Format(PelneRex.Plugins.Globalization.Shared.HasBeenPostedViaChannelAsPartOfOfferByActivity, messageContent, Channel.Name,
                OfferName, ActivityName);
        }
        /// <summary>
        /// Sleeps a random time from 1 ms up to one below a cap: (minimumDelay × (exponentPower −
        /// 1)) / 2, limited to maximumDelay. With 5000 and 20000, power 2 gives a cap of 2500,
        /// power 3 gives 5000, and power 9 or more gives 20000. Callers pass a power of at least 2,
        /// because a cap below 2 leaves Random.Next an empty range.
        /// </summary>
        private void DelayRetry(int exponentPower, int minimumDelay, int maximumDelay)
        {
            var exponentialDelay = Math.Min((minimumDelay * (exponentPower - 1)) / 2, maximumDelay);
            var rand = new Random();
            Thread.Sleep(Math.Min(maximumDelay, rand.Next(1, exponentialDelay)));
        }
    }
}
