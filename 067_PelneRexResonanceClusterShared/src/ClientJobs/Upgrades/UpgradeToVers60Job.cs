/*
 * Migrates stored client configuration to consolidated push and Facebook objects, one client at a
 * time, for each active client listed in the pulse database. First, push-type offer templates are
 * rewritten into PushNotificationDirectTemplate or PushNotificationTemplate. Next, each client's
 * Facebook channels are swapped for broadcast or audience channels built by reflection from a
 * separately loaded assembly. Last, Facebook offer templates are rewritten into wrappers that
 * point at those converted channels, so the channel phase must run before the offer phase. Each
 * phase adds one to CompletedStepCount out of three, and a failure for one client is logged as a
 * warning without stopping the other clients.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Upgrades
{
    using PelneRex.Shared.Globalization;
    using Shared = PelneRex.Shared.Globalization.Shared;

    /// <summary>
    /// All work starts in Execute. The helpers report progress through the inherited TotalStepCount
    /// and CompletedStepCount, and report problems through LogMessage with
    /// DeploymentLogStatus.Warning.
    /// </summary>
    public class UpgradeToVers60Job : ClientConfigurationJob
    {
        /// <summary>
        /// Inside this namespace, Shared is the alias for the Globalization resource class, so
        /// Shared.UpgradesToVersion60 and every Shared.Error string below come from that class and
        /// not from the PelneRex.Shared namespace.
        /// </summary>
        public UpgradeToVers60Job()
        {
            Description = Shared.UpgradesToVersion60;
        }
        /// <summary>
        /// Three matches the three CompletedStepCount increments: the push offers, then the
        /// Facebook channels, then the Facebook offers.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            TotalStepCount = 3;
        }
        /// <summary>
        /// Runs the push migration and then the Facebook migration. Each of them rethrows only
        /// errors raised outside its per-client loops, and any such error ends up in the catch
        /// below.
        /// </summary>
        public override void Execute()
        {
            try
            {
                // For PostgreSQL and GoogleCloudSQL core databases the job returns before doing
                // anything, so CompletedStepCount stays at zero of three.
                if (ConfigurationParameters.CoreDatabaseType == OpDatabaseType.PostgreSQL || ConfigurationParameters.CoreDatabaseType == OpDatabaseType.GoogleCloudSQL)
                {
                    return;
                }
                // If the push migration rethrows, the Facebook migration on the next line never
                // starts.
                UpgradeToConsolidatedPush();
                UpgradeToConsolidatedFacebook();
            }
            catch (Exception ex)
            {
                // Anything reaching this point, including errors rethrown by the migration
                // methods, is handed to LogException and not rethrown by this catch.
                LogException(ex);
            }
        }

        /// <summary>
        /// For each active client, finds the latest undeleted offers that mention a push template.
        /// In each offer, the direct-kind push templates collapse into one
        /// PushNotificationDirectTemplate and the other push templates collapse into one
        /// PushNotificationTemplate. Each new template takes the position of the first template of
        /// its kind, and the offer is then saved.
        /// </summary>
        private void UpgradeToConsolidatedPush()
        {
            try
            {
                // Type-name endings of the six old push templates. The first four are handled as
                // direct templates below, and the last two become a PushNotificationTemplate. The
                // indexed Contains calls in the query repeat this array entry by entry, so adding
                // a name means extending that filter as well.
                var pushTemplates = new[] { "UrbanAirshipPushDirectTemplate", "TwilioNotifyDirectTemplate", "AzurePushDirectTemplate", "CheetahDigitalPushTemplate", "WindowsAzurePostTemplate", "TwilioNotifyTemplate" };
                var connectionString = PulseConnectionStringWithPrefix;
                List<NortaliaClients> connections;
                // The active client list is read once, and the pulse context is disposed before
                // any client's data is touched. The status column is compared against the enum's
                // name as text, hence the ToString call.
                using (var pulseContext = ContextHelper.GetPulseContext(connectionString))
                {
                    connections = pulseContext.NortaliaClients.Where(cl => cl.Status == ClientStatus.Active.ToString()).ToList();
                }

                try
                {
                    foreach (var connection in connections)
                    {
                        try
                        {
                            // One storage context per client. Every offer save for this client
                            // goes through it, and they are all committed together by the
                            // SubmitChanges call at the end.
                            using (var ctx = new StorageDataContext(connection.OperationalConnection))
                            {
                                // Details is projected to a string so its serialized text can be
                                // searched for the template names.
                                var offerQuery = ctx.Files.Select(offerFile => new { offerFile, file = offerFile.Details.ToString() });
                                // Only the latest, undeleted Offer files are considered. The text
                                // search is a coarse prefilter: a file that mentions a push
                                // template name anywhere gets loaded, and the exact TypeName match
                                // below decides which templates are actually rewritten.
                                var currentOffers = offerQuery.Where(offer => offer.offerFile.Type == "Offer" && offer.offerFile.IsLatest && !offer.offerFile.IsDeleted && (
                                                    offer.file.Contains(pushTemplates[0]) || offer.file.Contains(pushTemplates[1]) || offer.file.Contains(pushTemplates[2]) || offer.file.Contains(pushTemplates[3]) || offer.file.Contains(pushTemplates[4]) || offer.file.Contains(pushTemplates[5])
                                )).Select(offer => offer.offerFile);
                                // Stays false when none of the matched files actually held a push
                                // template, and in that case SubmitChanges is skipped for this
                                // client.
                                var isCollectionUpdated = false;
                                // currentOffers is a deferred query. It is enumerated here while
                                // the same context loads and saves each file.
                                foreach (var offerFile in currentOffers)
                                {
                                    // Deserializes the stored offer into an object graph. The
                                    // edits to offer below change this same object, and this
                                    // object is what SaveExistingFile writes back.
                                    var deserializedOfferObj = ctx.GetSerializationObject(offerFile.ID);
                                    // Files that don't deserialize to an Offer, or whose template
                                    // list is empty, are passed over without saving.
                                    if (deserializedOfferObj is Offer offer && offer?.OfferTemplateList.Any() == true)
                                    {
                                        // Maps each push template's position in OfferTemplateList
                                        // to the template itself. For example, [Email,
                                        // UrbanAirshipPushDirectTemplate, TwilioNotifyTemplate]
                                        // gives {1: UrbanAirshipPushDirectTemplate, 2:
                                        // TwilioNotifyTemplate}.
                                        var targetedOffers = new Dictionary<int, IOfferTemplate>();
                                        var index = 0;
                                        foreach (var template in offer.OfferTemplateList)
                                        {
                                            foreach (var pushTemplate in pushTemplates)
                                            {
                                                // None of the six names ends with another one of
                                                // them, so a template matches at most one entry, and
                                                // Add never sees the same key twice for one
                                                // template.
                                                if (template.TypeName.EndsWith(pushTemplate))
                                                {
                                                    targetedOffers.Add(index, template);
                                                }
                                            }
                                            // index advances for every template, matched or not,
                                            // so the keys stay true positions in the list.
                                            index++;
                                        }
                                        // Offers that passed the text filter but hold no push
                                        // template by type name are left unsaved.
                                        if (targetedOffers.Count > 0)
                                        {
                                            // isPushNotification turns true once the first
                                            // non-direct template has been replaced by a
                                            // PushNotificationTemplate. hasBeenUpdated does the
                                            // same for the first direct template and
                                            // PushNotificationDirectTemplate. Later templates of a
                                            // kind already handled go to removeOfferList.
                                            var isPushNotification = false;
                                            var hasBeenUpdated = false;
                                            // Removals are collected here and applied after the
                                            // loop. Removing inside the loop would shift the
                                            // positions that the remaining dictionary keys point
                                            // at.
                                            var removeOfferList = new List<IOfferTemplate>();
                                            foreach (var targetedPushOffer in targetedOffers)
                                            {
                                                // The old template types are known only by name, so
                                                // every value is read as object through reflection.
                                                // A value still null when the new template is built
                                                // means that field is not carried over.
                                                object pushTitle = null;
                                                object pushMessageContent = null;
                                                object overrideAppleObject = null;
                                                object overrideFcmObject = null;
                                                object overrideSmsObject = null;
                                                object overrideFacebookMessengerObject = null;
                                                object pushAppleMessageContent = null;
                                                object pushFcmMessageContent = null;
                                                object pushSmsMessageContent = null;
                                                object pushFacebookMessengerMessageContent = null;
                                                object notifyAction = null;
                                                object pushShareText = null;
                                                object pushWebpageUrl = null;
                                                object pushDeepLink = null;
                                                object landingPageContentObject = null;
                                                object isLandingPageHtml = null;
                                                // Starts empty for every template and is filled only
                                                // in the UrbanAirshipPushDirectTemplate branch.
                                                var retargetTags = new ObservableCollection<PushNotificationRetargetTag>();
                                                // Both candidate templates are built fresh for each
                                                // matched template. Only the one that fits the
                                                // template's kind is inserted, and the other is
                                                // discarded.
                                                var newPushOffer = new PushNotificationTemplate();
                                                var newPushDirectOffer = new PushNotificationDirectTemplate();
                                                bool isValidTemplate = false;
                                                // GetProperty returns null when the type has no
                                                // public property of that name, and calling GetValue
                                                // on that null then throws. The exception ends this
                                                // client's push upgrade through the per-client catch
                                                // below. The same holds for every lookup in the
                                                // branches that follow.
                                                PropertyInfo propertyInfo = targetedPushOffer.Value.GetType().GetProperty("Name");
                                                var pushTemplateName = propertyInfo.GetValue(targetedPushOffer.Value);
                                                // Urban Airship templates carry one message plus
                                                // action, share, link and landing-page data. Their
                                                // retarget tags are read from the file's serialized
                                                // XML through GetAirshipTags rather than from the
                                                // template object.
                                                if (targetedPushOffer.Value.TypeName.EndsWith("UrbanAirshipPushDirectTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    isValidTemplate = true;
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("Title");
                                                    pushTitle = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("MessageContent");
                                                    pushMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("NotifyAction");
                                                    notifyAction = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("ShareText");
                                                    pushShareText = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("WebpageUrl");
                                                    pushWebpageUrl = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("DeepLink");
                                                    pushDeepLink = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("LandingPage");
                                                    landingPageContentObject = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("IsLandingPageHTML");
                                                    isLandingPageHtml = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    // Tags are taken from the file as a whole. If the
                                                    // offer holds several Urban Airship templates,
                                                    // GetAirshipTags returns the tags of the first one
                                                    // in the XML.
                                                    retargetTags = GetAirshipTags(ContextHelper.ConvertStringtoXML(offerFile.Details));
                                                }
                                                // Twilio direct templates hold a general body, a
                                                // body per platform (Apple, FCM, SMS, Facebook
                                                // Messenger) and an Override flag for each platform.
                                                // These map onto the Ios, Android, Sms and Messenger
                                                // fields of the new template.
                                                if (targetedPushOffer.Value.TypeName.EndsWith("TwilioNotifyDirectTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    isValidTemplate = true;
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("Title");
                                                    pushTitle = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("Body");
                                                    pushMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("AppleNotificationBody");
                                                    pushAppleMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("FcmNotificationBody");
                                                    pushFcmMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("SmsNotificationBody");
                                                    pushSmsMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("FacebookMessengerNotificationBody");
                                                    pushFacebookMessengerMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("OverrideApple");
                                                    overrideAppleObject = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("OverrideFcm");
                                                    overrideFcmObject = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("OverrideSms");
                                                    overrideSmsObject = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("OverrideFacebookMessenger");
                                                    overrideFacebookMessengerObject = propertyInfo.GetValue(targetedPushOffer.Value);
                                                }
                                                // Azure direct and Cheetah push templates contribute
                                                // only their message content. Every other field of
                                                // the new template keeps its default.
                                                if (targetedPushOffer.Value.TypeName.EndsWith("AzurePushDirectTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    isValidTemplate = true;
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("MessageContent");
                                                    pushMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                }
                                                if (targetedPushOffer.Value.TypeName.EndsWith("CheetahDigitalPushTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    isValidTemplate = true;
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("MessageContent");
                                                    pushMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                }
                                                // This branch does not set isValidTemplate.
                                                // WindowsAzurePostTemplate, like
                                                // TwilioNotifyTemplate below, falls to the
                                                // non-direct branch and becomes a
                                                // PushNotificationTemplate.
                                                if (targetedPushOffer.Value.TypeName.EndsWith("WindowsAzurePostTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("Message");
                                                    pushMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                }
                                                // The non-direct Twilio template nests each platform
                                                // body inside its own notification object, so each
                                                // Body is read one level down. A null nested object
                                                // makes GetType throw, which sends this client to
                                                // the catch below.
                                                if (targetedPushOffer.Value.TypeName.EndsWith("TwilioNotifyTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("Title");
                                                    pushTitle = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("Body");
                                                    pushMessageContent = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("AppleNotification");
                                                    var appleNotification = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = appleNotification.GetType().GetProperty("Body");
                                                    pushAppleMessageContent = propertyInfo.GetValue(appleNotification);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("FcmNotification");
                                                    var fcmNotification = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = fcmNotification.GetType().GetProperty("Body");
                                                    pushFcmMessageContent = propertyInfo.GetValue(fcmNotification);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("SmsNotification");
                                                    var smsNotification = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = smsNotification.GetType().GetProperty("Body");
                                                    pushSmsMessageContent = propertyInfo.GetValue(smsNotification);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("FacebookMessengerNotification");
                                                    var facebookMessengerNotification = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = facebookMessengerNotification.GetType().GetProperty("Body");
                                                    pushFacebookMessengerMessageContent = propertyInfo.GetValue(facebookMessengerNotification);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("OverrideApple");
                                                    overrideAppleObject = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("OverrideFcm");
                                                    overrideFcmObject = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("OverrideSms");
                                                    overrideSmsObject = propertyInfo.GetValue(targetedPushOffer.Value);
                                                    propertyInfo = targetedPushOffer.Value.GetType().GetProperty("OverrideFacebookMessenger");
                                                    overrideFacebookMessengerObject = propertyInfo.GetValue(targetedPushOffer.Value);
                                                }
                                                // Direct kinds: the first one in the offer is
                                                // replaced by the new direct template, and every
                                                // later one is queued for removal.
                                                if (isValidTemplate)
                                                {
                                                    if (hasBeenUpdated)
                                                    {
                                                        // Reading by key still returns the existing template
                                                        // here, because only the first template of each kind
                                                        // has been swapped so far.
                                                        removeOfferList.Add(offer.OfferTemplateList[targetedPushOffer.Key]);
                                                    }
                                                    else
                                                    {
                                                        // Each is-pattern skips null and values of an
                                                        // unexpected type, so such fields keep the new
                                                        // template's defaults instead of failing.
                                                        if (pushTemplateName is string name)
                                                        {
                                                            newPushDirectOffer.Name = name.ToString();
                                                        }
                                                        if (pushTitle is string title)
                                                        {
                                                            newPushDirectOffer.Title = title.ToString();
                                                        }
                                                        // This branch takes message values only when they
                                                        // are TextContent. Plain string values are picked up
                                                        // only in the non-direct branch below.
                                                        if (pushMessageContent is TextContent textContent)
                                                        {
                                                            newPushDirectOffer.Message = textContent;
                                                        }
                                                        // The old Apple and FCM names map to Ios and Android
                                                        // in the new template.
                                                        if (overrideAppleObject is bool overrideApple)
                                                        {
                                                            newPushDirectOffer.OverrideIos = overrideApple;
                                                        }
                                                        if (pushAppleMessageContent is TextContent iosNotification)
                                                        {
                                                            newPushDirectOffer.IosMessage = iosNotification;
                                                        }
                                                        if (overrideFcmObject is bool overrideFcm)
                                                        {
                                                            newPushDirectOffer.OverrideAndroid = overrideFcm;
                                                        }
                                                        if (pushFcmMessageContent is TextContent androidNotification)
                                                        {
                                                            newPushDirectOffer.AndroidMessage = androidNotification;
                                                        }
                                                        if (overrideSmsObject is bool overrideSms)
                                                        {
                                                            newPushDirectOffer.OverrideSms = overrideSms;
                                                        }
                                                        if (pushSmsMessageContent is TextContent smsNotification)
                                                        {
                                                            newPushDirectOffer.SmsMessage = smsNotification;
                                                        }
                                                        if (overrideFacebookMessengerObject is bool overrideMessenger)
                                                        {
                                                            newPushDirectOffer.OverrideMessenger = overrideMessenger;
                                                        }
                                                        if (pushFacebookMessengerMessageContent is TextContent facebookMessengerNotification)
                                                        {
                                                            newPushDirectOffer.FacebookMessengerMessage = facebookMessengerNotification;
                                                        }
                                                        if (notifyAction != null)
                                                        {
                                                            // The unbox succeeds only for a boxed int, or for an
                                                            // enum whose underlying type is int. Any other boxed
                                                            // type throws InvalidCastException and ends this
                                                            // client's upgrade. The number is then cast to
                                                            // MessageActionEnum by value.
                                                            var notifyActionInt = (int)notifyAction;
                                                            newPushDirectOffer.NotifyAction = (MessageActionEnum)notifyActionInt;
                                                        }
                                                        if (pushShareText is string shareText)
                                                        {
                                                            newPushDirectOffer.ShareText = shareText.ToString();
                                                        }
                                                        if (pushWebpageUrl is string webpageUrl)
                                                        {
                                                            newPushDirectOffer.WebpageUrl = webpageUrl.ToString();
                                                        }
                                                        if (pushDeepLink is string deepLink)
                                                        {
                                                            newPushDirectOffer.DeepLink = deepLink.ToString();
                                                        }
                                                        // Landing page data exist only for Urban Airship.
                                                        // The HTMLContent and its bool flag are each copied
                                                        // only when their type matches.
                                                        if (landingPageContentObject is HTMLContent landingPageContent)
                                                        {
                                                            newPushDirectOffer.LandingPage = landingPageContent;
                                                        }
                                                        if (isLandingPageHtml is bool isLandingPageContentHtml)
                                                        {
                                                            newPushDirectOffer.IsLandingPageHTML = isLandingPageContentHtml;
                                                        }
                                                        // Only the Urban Airship branch fills retargetTags,
                                                        // so for other kinds the new template's own Tags are
                                                        // left as they are.
                                                        if (retargetTags.Any())
                                                        {
                                                            newPushDirectOffer.Tags = retargetTags;
                                                        }
                                                        // This condition is always true at this point,
                                                        // because the hasBeenUpdated case was taken by the
                                                        // branch above.
                                                        if (!hasBeenUpdated)
                                                        {
                                                            // RemoveAt followed by Insert at the same index
                                                            // swaps the template in place. Every other entry
                                                            // keeps its position, so the keys still to be
                                                            // visited in targetedOffers remain correct.
                                                            offer.OfferTemplateList.RemoveAt(targetedPushOffer.Key);
                                                            offer.OfferTemplateList.Insert(targetedPushOffer.Key, newPushDirectOffer);
                                                            hasBeenUpdated = true;
                                                        }
                                                    }
                                                }
                                                else if (isPushNotification)
                                                {
                                                    // A PushNotificationTemplate is already in place, so
                                                    // this later non-direct template is removed after
                                                    // the loop.
                                                    removeOfferList.Add(offer.OfferTemplateList[targetedPushOffer.Key]);
                                                }
                                                else
                                                {
                                                    // Non-direct kinds: the single
                                                    // PushNotificationTemplate for the offer is built
                                                    // from the first such template.
                                                    if (pushTemplateName is string name)
                                                    {
                                                        newPushOffer.Name = name.ToString();
                                                    }
                                                    if (pushTitle is string title)
                                                    {
                                                        newPushOffer.Title = title.ToString();
                                                    }
                                                    // A message may be stored as TextContent or as a
                                                    // plain string. A string is written into the Content
                                                    // of the new template's existing Message rather than
                                                    // replacing that object. The platform messages below
                                                    // follow the same pattern.
                                                    if (pushMessageContent is TextContent textNotification)
                                                    {
                                                        newPushOffer.Message = textNotification;
                                                    }
                                                    else if (pushMessageContent is string textMessage)
                                                    {
                                                        newPushOffer.Message.Content = pushMessageContent.ToString();
                                                    }
                                                    if (overrideAppleObject is bool overrideApple)
                                                    {
                                                        newPushOffer.OverrideIos = overrideApple;
                                                    }
                                                    if (pushAppleMessageContent is TextContent iosNotification)
                                                    {
                                                        newPushOffer.IosMessage = iosNotification;
                                                    }
                                                    else if (pushAppleMessageContent is string iosMessage)
                                                    {
                                                        newPushOffer.IosMessage.Content = pushAppleMessageContent.ToString();
                                                    }
                                                    if (overrideFcmObject is bool overrideFcm)
                                                    {
                                                        newPushOffer.OverrideAndroid = overrideFcm;
                                                    }
                                                    if (pushFcmMessageContent is TextContent androidNotification)
                                                    {
                                                        newPushOffer.AndroidMessage = androidNotification;
                                                    }
                                                    else if (pushFcmMessageContent is string androidMessage)
                                                    {
                                                        newPushOffer.AndroidMessage.Content = pushFcmMessageContent.ToString();
                                                    }
                                                    if (overrideSmsObject is bool overrideSms)
                                                    {
                                                        newPushOffer.OverrideSms = overrideSms;
                                                    }
                                                    if (pushSmsMessageContent is TextContent smsNotification)
                                                    {
                                                        newPushOffer.SmsMessage = smsNotification;
                                                    }
                                                    else if (pushSmsMessageContent is string smsMessage)
                                                    {
                                                        newPushOffer.SmsMessage.Content = pushSmsMessageContent.ToString();
                                                    }
                                                    if (overrideFacebookMessengerObject is bool overrideMessenger)
                                                    {
                                                        newPushOffer.OverrideMessenger = overrideMessenger;
                                                    }
                                                    if (pushFacebookMessengerMessageContent is TextContent facebookMessengerNotification)
                                                    {
                                                        newPushOffer.FacebookMessengerMessage = facebookMessengerNotification;
                                                    }
                                                    else if (pushFacebookMessengerMessageContent is string facebookMessengerMessage)
                                                    {
                                                        newPushOffer.FacebookMessengerMessage.Content = pushFacebookMessengerMessageContent.ToString();
                                                    }
                                                    // This condition is always true here, because the
                                                    // isPushNotification case was taken by the else-if
                                                    // above. The in-place swap mirrors the direct
                                                    // branch.
                                                    if (!isPushNotification)
                                                    {
                                                        offer.OfferTemplateList.RemoveAt(targetedPushOffer.Key);
                                                        offer.OfferTemplateList.Insert(targetedPushOffer.Key, newPushOffer);
                                                        isPushNotification = true;
                                                    }
                                                }
                                            }
                                            // Remove matches by equality rather than by position,
                                            // so it finds the right entries even though the
                                            // earlier swaps changed the list.
                                            foreach (var removedOffer in removeOfferList)
                                            {
                                                offer.OfferTemplateList.Remove(removedOffer);
                                            }
                                            // Writes the changed offer back, passing the file's
                                            // existing ModifiedBy value as the modifying user.
                                            ctx.SaveExistingFile(offerFile, deserializedOfferObj, offerFile.ModifiedBy);
                                            isCollectionUpdated = true;
                                        }
                                    }
                                }
                                // SubmitChanges runs once per client, after every matched file has
                                // been saved.
                                if (isCollectionUpdated)
                                {
                                    ctx.SubmitChanges();
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure for one client is logged as a warning with the client's
                            // name, and the loop moves on to the next client. The SubmitChanges
                            // call for this client is skipped when the failure happens before it.
                            LogMessage(string.Format(Shared.ErrorUpgradingPushToConsolidatedOfferForClientWithFormat, connection.Name, e.Message), DeploymentLogStatus.Warning);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches anything escaping the client loop itself. The step is still counted
                    // below.
                    LogMessage(string.Format(Shared.ErrorUpgradingPushToConsolidatedOfferWithFormat, ex.Message), DeploymentLogStatus.Warning);
                }
                // Step one of three. It is counted whether or not every client succeeded.
                CompletedStepCount++;
            }
            catch (Exception exceptionMessage)
            {
                // Failures before the client loop, such as reading the client list, are logged and
                // rethrown to Execute, which means the Facebook migration never runs.
                LoggerHelper.HandleException(exceptionMessage);
                throw;
            }
        }
        /// <summary>
        /// Both Facebook phases share one client list. First, each client's old Facebook channels
        /// are replaced by the new broadcast and audience channels. Then each client's offers are
        /// rewritten to use them. The order matters: the offer phase looks channels up by Name or
        /// ID and links a template only to a channel whose type is already one of the new ones.
        /// </summary>
        private void UpgradeToConsolidatedFacebook()
        {
            try
            {
                // Old Facebook template type names. The offer phase compares them with each
                // template's exact runtime type name, and the query filter lists the same four
                // entries by index.
                var facebookOfferTemplates = new[] { "FacebookPostTemplate", "FacebookAppAdTemplate", "FacebookCustomAudienceTemplate", "FacebookOfflineEventTemplate" };
                var connectionString = PulseConnectionStringWithPrefix;

                // The new Facebook types are reached only through this assembly by reflection. If
                // it can't be loaded, the exception leaves through the outer catch before any
                // client is touched, and the job stops.
                var facebookAssemblyName = new AssemblyName("PelneRex.Resonance.Facebook");
                var facebookAssembly = Assembly.Load(facebookAssemblyName);

                List<NortaliaClients> connections;
                // Same active-client query as in the push phase. The list is reused by both
                // Facebook phases.
                using (var pulseContext = ContextHelper.GetPulseContext(connectionString))
                {
                    connections = pulseContext.NortaliaClients.Where(cl => cl.Status == ClientStatus.Active.ToString()).ToList();
                }

                // Runtime type names of the channels to convert. Post and marketing channels
                // become ChannelFacebookBroadcast, and custom-audience and offline-event channels
                // become ChannelFacebookAudience, each with one action flag set to true.
                var channelsToModify = new[] { "ChannelFacebook", "ChannelFacebookCustomAudience", "ChannelFacebookMarketing", "ChannelFacebookOfflineEvent" };
                try
                {
                    foreach (var connection in connections)
                    {
                        try
                        {
                            // The whole channel collection is loaded, and if anything changes it
                            // is written back as a whole by UpdateObjects.
                            var channels = CollectionPersistence.GetObjectCollection<Channels>(connection.OperationalConnection);
                            var isUpdatedChannels = false;
                            // Keyed by the channel's position, with the value [newChannel,
                            // oldChannel]. The swap happens after enumeration, so the collection
                            // is not modified while it is being iterated.
                            var removeChannelList = new Dictionary<int, object[]>();
                            int index = 0;
                            foreach (var channel in channels)
                            {
                                var channelName = channel.GetType().Name;
                                // Channels of other types are kept as they are. index still
                                // advances for them.
                                if (!channelsToModify.Contains(channelName))
                                {
                                    index++;
                                    continue;
                                }
                                isUpdatedChannels = true;
                                object newChannel = null;
                                PropertyInfo propertyInfo;
                                if (channelName.Equals("ChannelFacebook"))
                                {
                                    // CreateInstance with ignoreCase true returns null when the
                                    // type is not found. The null-conditional calls then skip the
                                    // flag setup, and each SetProperty call below logs a warning
                                    // instead of throwing. The AuthToken copy does throw, however,
                                    // and that ends this client's channel conversion.
                                    newChannel = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.ChannelFacebookBroadcast", true);
                                    // A former ChannelFacebook becomes a broadcast channel with
                                    // IsPostAction true and IsMarketingAction false. The marketing
                                    // branch below sets the opposite pair on the same type.
                                    propertyInfo = newChannel?.GetType().GetProperty("IsPostAction");
                                    propertyInfo?.SetValue(newChannel, true);
                                    propertyInfo = newChannel?.GetType().GetProperty("IsMarketingAction");
                                    propertyInfo?.SetValue(newChannel, false);
                                }
                                else if (channelName.Equals("ChannelFacebookCustomAudience"))
                                {
                                    // Custom-audience and offline-event channels share
                                    // ChannelFacebookAudience. They differ only in which of the
                                    // two action flags is set to true.
                                    newChannel = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.ChannelFacebookAudience", true);
                                    propertyInfo = newChannel?.GetType().GetProperty("IsOfflineEventAction");
                                    propertyInfo?.SetValue(newChannel, false);
                                    propertyInfo = newChannel?.GetType().GetProperty("IsCustomAudienceAction");
                                    propertyInfo?.SetValue(newChannel, true);
                                }
                                else if (channelName.Equals("ChannelFacebookMarketing"))
                                {
                                    newChannel = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.ChannelFacebookBroadcast", true);
                                    propertyInfo = newChannel?.GetType().GetProperty("IsMarketingAction");
                                    propertyInfo?.SetValue(newChannel, true);
                                    propertyInfo = newChannel?.GetType().GetProperty("IsPostAction");
                                    propertyInfo?.SetValue(newChannel, false);
                                }
                                else if (channelName.Equals("ChannelFacebookOfflineEvent"))
                                {
                                    newChannel = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.ChannelFacebookAudience", true);
                                    propertyInfo = newChannel?.GetType().GetProperty("IsOfflineEventAction");
                                    propertyInfo?.SetValue(newChannel, true);
                                    propertyInfo = newChannel?.GetType().GetProperty("IsCustomAudienceAction");
                                    propertyInfo?.SetValue(newChannel, false);
                                }
                                // Copies settings by property name from the old channel to the new
                                // one. SetProperty skips, without a message, any name missing on
                                // either side, so the list can include properties that only some
                                // of the four old channel types have.
                                SetProperty(newChannel, channel, "TargetedWarningLimit");
                                SetProperty(newChannel, channel, "Order");
                                SetProperty(newChannel, channel, "DefaultFilter");
                                SetProperty(newChannel, channel, "CallExternalService");
                                SetProperty(newChannel, channel, "ExternalServiceType");
                                SetProperty(newChannel, channel, "ExternalServiceURL");
                                SetProperty(newChannel, channel, "LinkedNodes");
                                SetProperty(newChannel, channel, "NoDaysFulfillmentActiveOverride");
                                // ID and Name are copied too, so the new channel takes over the
                                // old one's identity. The offer phase relies on this when it looks
                                // channels up by Name or by ID.
                                SetProperty(newChannel, channel, "ID");
                                SetProperty(newChannel, channel, "Name");
                                SetProperty(newChannel, channel, "Description");
                                SetProperty(newChannel, channel, "Attachment");
                                SetProperty(newChannel, channel, "AttachmentState");
                                SetProperty(newChannel, channel, "CustomMetaDataOverrides");
                                SetProperty(newChannel, channel, "ExeternalServiceEVBEBEXMethodName");
                                SetProperty(newChannel, channel, "ExternalServiceEVBEBEXPort");
                                SetProperty(newChannel, channel, "CustomStates");
                                SetProperty(newChannel, channel, "DefaultCustomMetadata");
                                SetProperty(newChannel, channel, "WebAdaptors");
                                SetProperty(newChannel, channel, "WikiPageID");
                                SetProperty(newChannel, channel, "AccessToken");
                                SetProperty(newChannel, channel, "AccountName");
                                SetProperty(newChannel, channel, "AdAccount");
                                SetProperty(newChannel, channel, "AdAccountId");
                                // A two-name call writes into a differently named destination
                                // property: AdAccountID goes to AdAccountId here, and ClientID
                                // goes to ClientId below.
                                SetProperty(newChannel, channel, "AdAccountID", "AdAccountId");
                                SetProperty(newChannel, channel, "AdAccounts");
                                SetProperty(newChannel, channel, "ClientId");
                                SetProperty(newChannel, channel, "ClientID", "ClientId");
                                SetProperty(newChannel, channel, "ClientSecret");
                                SetProperty(newChannel, channel, "PermissionScope");
                                SetProperty(newChannel, channel, "SaveDataFilesEnabled");
                                SetProperty(newChannel, channel, "UserId");
                                SetProperty(newChannel, channel, "WebsiteUrl");
                                SetProperty(newChannel, channel, "CustomAudienceFileSource");
                                SetProperty(newChannel, channel, "CustomAudienceListLimit");
                                SetProperty(newChannel, channel, "PageName");
                                SetProperty(newChannel, channel, "PageNames");
                                SetProperty(newChannel, channel, "RedirectUri");
                                // This runs after the RedirectUri copy above. When the old channel
                                // has a public WebsiteUrl, the new RedirectUri ends up with that
                                // value: an old RedirectUri of "a" and WebsiteUrl of "b" give a
                                // new RedirectUri of "b".
                                SetProperty(newChannel, channel, "WebsiteUrl", "RedirectUri");
                                SetProperty(newChannel, channel, "WebPublishSiteMap");
                                SetProperty(newChannel, channel, "PublishFolder");
                                SetProperty(newChannel, channel, "PostAction");
                                SetProperty(newChannel, channel, "IsPostActionRequired");
                                // AuthToken is looked up with NonPublic as well as Public binding,
                                // which SetProperty's plain GetProperty does not do, since that
                                // finds public properties only. Unlike SetProperty, a missing
                                // AuthToken on either channel throws here and ends this client's
                                // channel conversion.
                                var authTokenPropertyFromOldChannel = channel.GetType().GetProperty("AuthToken", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                                var authTokenPropertyFromNewChannel = newChannel?.GetType().GetProperty("AuthToken", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                                authTokenPropertyFromNewChannel.SetValue(newChannel, authTokenPropertyFromOldChannel.GetValue(channel)); ;
                                // Records the pair. The position key does not decide where the new
                                // channel is placed.
                                removeChannelList.Add(index, new object[] { newChannel, channel });
                                index++;
                            }
                            if (removeChannelList.Any())
                            {
                                foreach (var targetedChannel in removeChannelList)
                                {
                                    var newChannel = targetedChannel.Value[0];
                                    var removedChannel = targetedChannel.Value[1];
                                    // The old channel is removed and the new one appended, so
                                    // converted channels end up at the end of the collection
                                    // rather than at their old position.
                                    channels.Remove((IChannel)removedChannel);
                                    channels.Add((IChannel)newChannel);
                                }
                            }

                            // isUpdatedChannels is set whenever any channel matched, so clients
                            // without old Facebook channels are not written back.
                            if (isUpdatedChannels)
                            {
                                CollectionPersistence.UpdateObjects(connection.OperationalConnection, channels);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A per-client failure is logged with the client's name, and the
                            // remaining clients still go through.
                            LogMessage(Shared.ErrorUpgradingToFacebookConsolidatedChannelForClient + " " + connection.Name + ". " + ex.Message, DeploymentLogStatus.Warning);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Catches anything escaping the client loop itself. The step is still counted
                    // below.
                    LogMessage(Shared.ErrorUpgradingFacebookConsolidatedChannel + ", " + e.Message, DeploymentLogStatus.Warning);

                }
                // Step two of three. The offer phase starts only after every client's channels
                // have been handled.
                CompletedStepCount++;
                try
                {
                    foreach (var connection in connections)
                    {
                        try
                        {

                            // One storage context per client, committed once by SubmitChanges
                            // after all matched files are saved.
                            using (var ctx = new StorageDataContext(connection.OperationalConnection))
                            {

                                var offerQuery = ctx.Files.Select(offerFile => new { offerFile, file = offerFile.Details.ToString() });

                                // Same coarse text filter as the push phase, over the four
                                // Facebook template names. The exact type-name match below decides
                                // what is rewritten.
                                var currentOffers = offerQuery.Where(offer => offer.offerFile.Type == "Offer" && offer.offerFile.IsLatest && !offer.offerFile.IsDeleted && (
                                    offer.file.Contains(facebookOfferTemplates[0]) || offer.file.Contains(facebookOfferTemplates[1]) ||
                                    offer.file.Contains(facebookOfferTemplates[2]) || offer.file.Contains(facebookOfferTemplates[3])
                                )).Select(offer => offer.offerFile);
                                var isCollectionUpdated = false;
                                foreach (var offerFile in currentOffers)
                                {
                                    // Channels are reloaded for each offer file, after the channel
                                    // phase has saved them, so the lookups below see the converted
                                    // channel types.
                                    var channels = CollectionPersistence.GetObjectCollection<Channels>(connection.OperationalConnection);

                                    var deserializedOfferObj = ctx.GetSerializationObject(offerFile.ID);
                                    // Files that don't deserialize to an Offer, or that have no
                                    // templates, are passed over without saving.
                                    if (deserializedOfferObj is Offer offer && offer?.OfferTemplateList.Any() == true)
                                    {
                                        var targetedOffers = new Dictionary<int, IOfferTemplate>();
                                        var index = 0;
                                        foreach (var template in offer.OfferTemplateList)
                                        {
                                            // This match uses the exact runtime type name, while
                                            // the branches below test TypeName with a
                                            // case-insensitive EndsWith.
                                            if (facebookOfferTemplates.Contains(template.GetType().Name))
                                            {
                                                targetedOffers.Add(index, template);
                                            }
                                            index++;
                                        }
                                        // Offers that passed the text filter but hold no Facebook
                                        // template by type name are left unsaved.
                                        if (targetedOffers.Count > 0)
                                        {
                                            // isPostOfferTemplate turns true once a
                                            // FacebookBroadcastTemplate has replaced the first
                                            // post or app-ad template.
                                            // isCustomAudienceOfflineOfferTemplate does the same
                                            // for the first custom-audience or offline-event
                                            // template and a FacebookAudienceTemplate. Later
                                            // templates of a family already handled are removed,
                                            // and the settings copied from them are not kept.
                                            var isPostOfferTemplate = false;
                                            var isCustomAudienceOfflineOfferTemplate = false;
                                            var removeOfferList = new List<IOfferTemplate>();
                                            // For example, [FacebookPostTemplate, Email,
                                            // FacebookCustomAudienceTemplate,
                                            // FacebookAppAdTemplate] ends as a broadcast wrapper
                                            // with action Post at 0, Email at 1, and an audience
                                            // wrapper with action CustomAudience at 2. The app-ad
                                            // template at 3 is removed after the loop.
                                            foreach (var targetedOffer in targetedOffers)
                                            {
                                                // A full set of new objects is created for each
                                                // template: the broadcast wrapper with its post and
                                                // marketing parts, and the audience wrapper with its
                                                // custom-audience and offline-event parts. Only the
                                                // family that fits this template is used.
                                                var newPostOfferTemplate = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.FacebookBroadcastTemplate", true);
                                                var postTemplate = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.FacebookBroadcastPostTemplate", true);
                                                var marketingTemplate = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.FacebookBroadcastMarketingTemplate", true);
                                                var customAudienceOfflineOfferTemplate = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.FacebookAudienceTemplate", true);
                                                var customAudienceTemplate = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.FacebookAudienceCustomAudienceTemplate", true);
                                                var offlineEventTemplate = facebookAssembly.CreateInstance("PelneRex.Resonance.Interactions.Channels.Facebook.FacebookAudienceOfflineEventTemplate", true);
                                                var isValidFacebookTemplate = false;

                                                // Enum values are fetched as static fields by name.
                                                // FieldInfo.GetValue ignores its argument for a
                                                // static field, so passing the Type object below has
                                                // no effect. If the assembly lacks one of these
                                                // types, GetField throws on null and this client is
                                                // skipped.
                                                var facebookBroadcastActionType = facebookAssembly.GetType("PelneRex.Resonance.Interactions.Channels.Facebook.FacebookBroadcastActionType");
                                                var facebookBroadcastPublishEnumValue = facebookBroadcastActionType.GetField("Post");
                                                var facebookBroadcastMarketingEnumValue = facebookBroadcastActionType.GetField("Marketing");

                                                var facebookAudienceActionType = facebookAssembly.GetType("PelneRex.Resonance.Interactions.Channels.Facebook.FacebookAudienceActionType");
                                                var facebookCustomAudienceEnumValue = facebookAudienceActionType.GetField("CustomAudience");
                                                var facebookOfflineEventEnumValue = facebookAudienceActionType.GetField("OfflineEvent");

                                                var customAudienceOperationModeConstants = facebookAssembly.GetType("PelneRex.Resonance.Interactions.Channels.Facebook.CustomAudienceMode");
                                                var customAudienceOperationAppendEnumValue = customAudienceOperationModeConstants.GetField("Append");
                                                PropertyInfo propertyInfoRetrieved;
                                                // offerTemplate is the existing template, and every
                                                // SetProperty call below reads from it.
                                                var offerTemplate = targetedOffer.Value;
                                                // Post and app-ad templates leave
                                                // isValidFacebookTemplate false and fall to the
                                                // broadcast branch at the end. Custom-audience and
                                                // offline-event templates set it to true and take
                                                // the audience branch.
                                                if (targetedOffer.Value.TypeName.EndsWith("FacebookPostTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    // Post settings are copied into the post part. Names
                                                    // the old template lacks are skipped by SetProperty.
                                                    SetProperty(postTemplate, offerTemplate, "AttachLink");
                                                    SetProperty(postTemplate, offerTemplate, "Caption");
                                                    SetProperty(postTemplate, offerTemplate, "FacebookPage");
                                                    SetProperty(postTemplate, offerTemplate, "FacebookPages");
                                                    SetProperty(postTemplate, offerTemplate, "IsChannelPostActionOverriden");
                                                    SetProperty(postTemplate, offerTemplate, "Link");
                                                    SetProperty(postTemplate, offerTemplate, "LinkDescription");
                                                    SetProperty(postTemplate, offerTemplate, "LinkName");
                                                    SetProperty(postTemplate, offerTemplate, "Message");
                                                    SetProperty(postTemplate, offerTemplate, "OfferForBusiness");
                                                    SetProperty(postTemplate, offerTemplate, "PictureAsset");
                                                    SetProperty(postTemplate, offerTemplate, "PictureSource");
                                                    SetProperty(postTemplate, offerTemplate, "PictureURL");
                                                    SetProperty(postTemplate, offerTemplate, "PostActionOverride");
                                                    SetProperty(postTemplate, offerTemplate, "Type");
                                                    // The channel link, ID, Name and action type are set
                                                    // only while no broadcast wrapper exists yet. A
                                                    // later template of this family goes to removal
                                                    // anyway.
                                                    if (!isPostOfferTemplate)
                                                    {
                                                        propertyInfoRetrieved = offerTemplate.GetType().GetProperty("FacebookChannel");
                                                        var channelProperty = propertyInfoRetrieved.GetValue(offerTemplate);
                                                        if (channelProperty is IChannel postChannel)
                                                        {
                                                            // The old template referenced a channel object. The
                                                            // converted channel with the same Name is looked up
                                                            // and linked only if it now is a
                                                            // ChannelFacebookBroadcast; otherwise the post part
                                                            // keeps no channel.
                                                            var selectedPostChannel = channels.FirstOrDefault(rec => rec.Name.Equals(postChannel.Name));
                                                            if (selectedPostChannel?.GetType().Name.Equals("ChannelFacebookBroadcast") == true)
                                                            {
                                                                propertyInfoRetrieved = postTemplate.GetType().GetProperty("Channel");
                                                                propertyInfoRetrieved.SetValue(postTemplate, selectedPostChannel);
                                                                propertyInfoRetrieved = postTemplate.GetType().GetProperty("SelectedChannelId");
                                                                propertyInfoRetrieved.SetValue(postTemplate, selectedPostChannel.ID);
                                                            }
                                                        }
                                                        // The wrapper takes the old template's ID and Name,
                                                        // so the replacement keeps its identity inside the
                                                        // offer.
                                                        SetProperty(newPostOfferTemplate, offerTemplate, "ID");
                                                        SetProperty(newPostOfferTemplate, offerTemplate, "Name");
                                                        propertyInfoRetrieved = newPostOfferTemplate.GetType().GetProperty("BroadcastActionType");
                                                        // Sets BroadcastActionType to Post. The app-ad
                                                        // branch sets Marketing instead.
                                                        propertyInfoRetrieved.SetValue(newPostOfferTemplate, facebookBroadcastPublishEnumValue.GetValue(facebookBroadcastActionType));
                                                    }
                                                }
                                                else if (targetedOffer.Value.TypeName.EndsWith("FacebookAppAdTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    // App-ad settings are copied into the marketing
                                                    // part. Names missing on either side are skipped.
                                                    SetProperty(marketingTemplate, offerTemplate, "AdName");
                                                    SetProperty(marketingTemplate, offerTemplate, "AdPlacement");
                                                    SetProperty(marketingTemplate, offerTemplate, "AdSet");
                                                    SetProperty(marketingTemplate, offerTemplate, "AdSets");
                                                    SetProperty(marketingTemplate, offerTemplate, "Campaign");
                                                    SetProperty(marketingTemplate, offerTemplate, "Campaigns");
                                                    SetProperty(marketingTemplate, offerTemplate, "CarouselAd");
                                                    SetProperty(marketingTemplate, offerTemplate, "ConversionCustomEventType");
                                                    SetProperty(marketingTemplate, offerTemplate, "Event");
                                                    SetProperty(marketingTemplate, offerTemplate, "Events");
                                                    SetProperty(marketingTemplate, offerTemplate, "ExistingAdSet");
                                                    SetProperty(marketingTemplate, offerTemplate, "ExistingCampaign");
                                                    SetProperty(marketingTemplate, offerTemplate, "FacebookPage");
                                                    SetProperty(marketingTemplate, offerTemplate, "FacebookPages");
                                                    SetProperty(marketingTemplate, offerTemplate, "HasAdTypeOnUI");
                                                    SetProperty(marketingTemplate, offerTemplate, "HasBeenSavedOnce");
                                                    SetProperty(marketingTemplate, offerTemplate, "HasCarouselAdCtaonUI");
                                                    SetProperty(marketingTemplate, offerTemplate, "HasCTAOnUI");
                                                    SetProperty(marketingTemplate, offerTemplate, "HasSlideshowAdCTAOnUI");
                                                    SetProperty(marketingTemplate, offerTemplate, "ImageContent");
                                                    SetProperty(marketingTemplate, offerTemplate, "InstagramUsername");
                                                    SetProperty(marketingTemplate, offerTemplate, "Message");
                                                    SetProperty(marketingTemplate, offerTemplate, "Objective");
                                                    SetProperty(marketingTemplate, offerTemplate, "ObjectStoryId");
                                                    SetProperty(marketingTemplate, offerTemplate, "Offer");
                                                    SetProperty(marketingTemplate, offerTemplate, "Offers");
                                                    SetProperty(marketingTemplate, offerTemplate, "PagePost");
                                                    SetProperty(marketingTemplate, offerTemplate, "PagePosts");
                                                    SetProperty(marketingTemplate, offerTemplate, "PictureUrl");
                                                    SetProperty(marketingTemplate, offerTemplate, "PixelId");
                                                    SetProperty(marketingTemplate, offerTemplate, "PostOnWall");
                                                    SetProperty(marketingTemplate, offerTemplate, "SlideshowAd");
                                                    SetProperty(marketingTemplate, offerTemplate, "SpecialCategory");
                                                    SetProperty(marketingTemplate, offerTemplate, "StoreURL");
                                                    SetProperty(marketingTemplate, offerTemplate, "Title");
                                                    SetProperty(marketingTemplate, offerTemplate, "UseCarouselAd");
                                                    SetProperty(marketingTemplate, offerTemplate, "UseExistingAdSet");
                                                    SetProperty(marketingTemplate, offerTemplate, "UseExistingCampaign");
                                                    SetProperty(marketingTemplate, offerTemplate, "UseSlideshowAd");
                                                    SetProperty(marketingTemplate, offerTemplate, "VideoContent");
                                                    SetProperty(marketingTemplate, offerTemplate, "VideoDisplayLink");
                                                    SetProperty(marketingTemplate, offerTemplate, "VideoName");
                                                    SetProperty(marketingTemplate, offerTemplate, "VideoWebsiteUrl");
                                                    if (!isPostOfferTemplate)
                                                    {
                                                        // App-ad templates reference their channel through
                                                        // FacebookMarketingChannel. The lookup by Name and
                                                        // the type check work as in the post branch, but the
                                                        // link is made on the marketing part.
                                                        propertyInfoRetrieved = offerTemplate.GetType().GetProperty("FacebookMarketingChannel");
                                                        var channelProperty = propertyInfoRetrieved.GetValue(offerTemplate);
                                                        if (channelProperty is IChannel marketingChannel)
                                                        {
                                                            var selectedMarketingChannel = channels.FirstOrDefault(rec => rec.Name.Equals(marketingChannel.Name));
                                                            if (selectedMarketingChannel?.GetType().Name.Equals("ChannelFacebookBroadcast") == true)
                                                            {
                                                                propertyInfoRetrieved = marketingTemplate.GetType().GetProperty("Channel");
                                                                propertyInfoRetrieved.SetValue(marketingTemplate, selectedMarketingChannel);
                                                                propertyInfoRetrieved = marketingTemplate.GetType().GetProperty("SelectedChannelId");
                                                                propertyInfoRetrieved.SetValue(marketingTemplate, selectedMarketingChannel.ID);
                                                            }
                                                        }
                                                        SetProperty(newPostOfferTemplate, offerTemplate, "ID");
                                                        SetProperty(newPostOfferTemplate, offerTemplate, "Name");
                                                        propertyInfoRetrieved = newPostOfferTemplate.GetType().GetProperty("BroadcastActionType");
                                                        propertyInfoRetrieved.SetValue(newPostOfferTemplate, facebookBroadcastMarketingEnumValue.GetValue(facebookBroadcastActionType));
                                                    }
                                                }
                                                else if (targetedOffer.Value.TypeName.EndsWith("FacebookCustomAudienceTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    // SelectedChannelId is copied into the
                                                    // custom-audience part, and it is also read again
                                                    // below to link the wrapper's channel.
                                                    SetProperty(customAudienceTemplate, offerTemplate, "AppIds");
                                                    SetProperty(customAudienceTemplate, offerTemplate, "CustomAudience");
                                                    SetProperty(customAudienceTemplate, offerTemplate, "CustomAudienceName");
                                                    SetProperty(customAudienceTemplate, offerTemplate, "CustomAudiences");
                                                    SetProperty(customAudienceTemplate, offerTemplate, "CustomerData");
                                                    SetProperty(customAudienceTemplate, offerTemplate, "IsAppIdRequired");
                                                    SetProperty(customAudienceTemplate, offerTemplate, "IsPageIdRequired");
                                                    SetProperty(customAudienceTemplate, offerTemplate, "PageIds");
                                                    SetProperty(customAudienceTemplate, offerTemplate, "SelectedChannelId");
                                                    // A true UseExisting becomes CustomAudienceOperation
                                                    // Append. A false or non-bool value leaves the new
                                                    // template's default operation.
                                                    propertyInfoRetrieved = offerTemplate.GetType().GetProperty("UseExisting");
                                                    var useExistingPropertyValue = propertyInfoRetrieved.GetValue(offerTemplate);
                                                    if (useExistingPropertyValue is bool useExistingValue && useExistingValue)
                                                    {
                                                        propertyInfoRetrieved = customAudienceTemplate.GetType().GetProperty("CustomAudienceOperation");
                                                        propertyInfoRetrieved.SetValue(customAudienceTemplate, customAudienceOperationAppendEnumValue.GetValue(customAudienceOperationModeConstants));
                                                    }
                                                    if (!isCustomAudienceOfflineOfferTemplate)
                                                    {
                                                        // Audience templates refer to their channel by Guid,
                                                        // so the match is by ID, which the channel phase
                                                        // copied onto the converted channel. The link is
                                                        // made only if that channel is now a
                                                        // ChannelFacebookAudience.
                                                        propertyInfoRetrieved = offerTemplate.GetType().GetProperty("SelectedChannelId");
                                                        var selectedChannelProperty = propertyInfoRetrieved.GetValue(offerTemplate);
                                                        // A null or non-Guid value skips the link and leaves
                                                        // the wrapper without a FacebookChannel.
                                                        if (selectedChannelProperty is Guid selectedChannelId)
                                                        {
                                                            var selectedChannel = channels.FirstOrDefault(rec => rec.ID.Equals(selectedChannelProperty));
                                                            if (selectedChannel?.GetType().Name.Equals("ChannelFacebookAudience", StringComparison.InvariantCultureIgnoreCase) == true)
                                                            {
                                                                propertyInfoRetrieved = customAudienceOfflineOfferTemplate.GetType().GetProperty("FacebookChannel");
                                                                propertyInfoRetrieved.SetValue(customAudienceOfflineOfferTemplate, selectedChannel);
                                                            }
                                                        }
                                                        SetProperty(customAudienceOfflineOfferTemplate, offerTemplate, "ID");
                                                        SetProperty(customAudienceOfflineOfferTemplate, offerTemplate, "Name");
                                                        // Sets AudienceActionType to CustomAudience. The
                                                        // offline-event branch sets OfflineEvent instead.
                                                        propertyInfoRetrieved = customAudienceOfflineOfferTemplate.GetType().GetProperty("AudienceActionType");
                                                        propertyInfoRetrieved.SetValue(customAudienceOfflineOfferTemplate, facebookCustomAudienceEnumValue.GetValue(facebookAudienceActionType));
                                                    }
                                                    isValidFacebookTemplate = true;
                                                }
                                                else if (targetedOffer.Value.TypeName.EndsWith("FacebookOfflineEventTemplate", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    // Offline-event settings are copied as they are,
                                                    // including UseExisting, which the custom-audience
                                                    // branch turns into an Append operation instead.
                                                    SetProperty(offlineEventTemplate, offerTemplate, "AssignToAdAccount");
                                                    SetProperty(offlineEventTemplate, offerTemplate, "CanDeleteField");
                                                    SetProperty(offlineEventTemplate, offerTemplate, "CustomerData");
                                                    SetProperty(offlineEventTemplate, offerTemplate, "OfflineEvent");
                                                    SetProperty(offlineEventTemplate, offerTemplate, "OfflineEventDescription");
                                                    SetProperty(offlineEventTemplate, offerTemplate, "OfflineEventName");
                                                    SetProperty(offlineEventTemplate, offerTemplate, "OfflineEvents");
                                                    SetProperty(offlineEventTemplate, offerTemplate, "SelectedChannelId");
                                                    SetProperty(offlineEventTemplate, offerTemplate, "UploadTag");
                                                    SetProperty(offlineEventTemplate, offerTemplate, "UseExisting");
                                                    if (!isCustomAudienceOfflineOfferTemplate)
                                                    {
                                                        // Same ID-based channel lookup and type check as in
                                                        // the custom-audience branch.
                                                        propertyInfoRetrieved = offerTemplate.GetType().GetProperty("SelectedChannelId");
                                                        var selectedChannelProperty = propertyInfoRetrieved.GetValue(offerTemplate);
                                                        if (selectedChannelProperty is Guid selectedChannelId)
                                                        {
                                                            var selectedChannel = channels.FirstOrDefault(rec => rec.ID.Equals(selectedChannelProperty));

                                                            if (selectedChannel?.GetType().Name.Equals("ChannelFacebookAudience", StringComparison.InvariantCultureIgnoreCase) == true)
                                                            {
                                                                propertyInfoRetrieved = customAudienceOfflineOfferTemplate.GetType().GetProperty("FacebookChannel");
                                                                propertyInfoRetrieved.SetValue(customAudienceOfflineOfferTemplate, selectedChannel);
                                                            }
                                                        }
                                                        SetProperty(customAudienceOfflineOfferTemplate, offerTemplate, "ID");
                                                        SetProperty(customAudienceOfflineOfferTemplate, offerTemplate, "Name");
                                                        propertyInfoRetrieved = customAudienceOfflineOfferTemplate.GetType().GetProperty("AudienceActionType");
                                                        // Sets AudienceActionType to OfflineEvent on the
                                                        // wrapper.
                                                        propertyInfoRetrieved.SetValue(customAudienceOfflineOfferTemplate, facebookOfflineEventEnumValue.GetValue(facebookAudienceActionType));
                                                    }
                                                    isValidFacebookTemplate = true;
                                                }

                                                // Audience family: the first template becomes the
                                                // wrapper, and later ones are removed after the
                                                // loop.
                                                if (isValidFacebookTemplate)
                                                {
                                                    if (isCustomAudienceOfflineOfferTemplate)
                                                    {
                                                        removeOfferList.Add(offer.OfferTemplateList[targetedOffer.Key]);
                                                    }
                                                    else
                                                    {
                                                        // Both parts are attached. One is filled from the
                                                        // old template, and the other is a fresh instance
                                                        // with default values.
                                                        propertyInfoRetrieved = customAudienceOfflineOfferTemplate.GetType().GetProperty("CustomAudienceTemplate");
                                                        propertyInfoRetrieved.SetValue(customAudienceOfflineOfferTemplate, customAudienceTemplate);
                                                        propertyInfoRetrieved = customAudienceOfflineOfferTemplate.GetType().GetProperty("OfflineEventTemplate");
                                                        propertyInfoRetrieved.SetValue(customAudienceOfflineOfferTemplate, offlineEventTemplate);
                                                        OfferTemplateBase implementedOffer = null;
                                                        // The reflected object is inserted as
                                                        // OfferTemplateBase, and the IsSubclassOf check
                                                        // guards the cast.
                                                        if (customAudienceOfflineOfferTemplate.GetType().IsSubclassOf(typeof(OfferTemplateBase)))
                                                        {
                                                            implementedOffer = (OfferTemplateBase)customAudienceOfflineOfferTemplate;
                                                        }
                                                        // Swapped in place with RemoveAt and Insert, so the
                                                        // remaining keys still point at the right entries.
                                                        offer.OfferTemplateList.RemoveAt(targetedOffer.Key);
                                                        offer.OfferTemplateList.Insert(targetedOffer.Key, implementedOffer);
                                                        isCustomAudienceOfflineOfferTemplate = true;
                                                    }
                                                }
                                                else if (isPostOfferTemplate)
                                                {
                                                    // A broadcast wrapper is already in place, so this
                                                    // post or app-ad template is removed after the loop.
                                                    removeOfferList.Add(offer.OfferTemplateList[targetedOffer.Key]);
                                                }
                                                else
                                                {
                                                    // First post or app-ad template: the wrapper gets
                                                    // both parts, only one of them filled from the old
                                                    // template, and replaces that template at its
                                                    // position.
                                                    propertyInfoRetrieved = newPostOfferTemplate.GetType().GetProperty("PostTemplate");
                                                    propertyInfoRetrieved.SetValue(newPostOfferTemplate, postTemplate);
                                                    propertyInfoRetrieved = newPostOfferTemplate.GetType().GetProperty("MarketingTemplate");
                                                    propertyInfoRetrieved.SetValue(newPostOfferTemplate, marketingTemplate);
                                                    OfferTemplateBase implementedOffer = null;
                                                    if (newPostOfferTemplate.GetType().IsSubclassOf(typeof(OfferTemplateBase)))
                                                    {
                                                        implementedOffer = (OfferTemplateBase)newPostOfferTemplate;
                                                    }
                                                    offer.OfferTemplateList.RemoveAt(targetedOffer.Key);
                                                    offer.OfferTemplateList.Insert(targetedOffer.Key, implementedOffer);
                                                    isPostOfferTemplate = true;
                                                }
                                            }
                                            // Removal by equality, applied after all swaps so that
                                            // no key was shifted while it was still in use.
                                            foreach (var removedOffer in removeOfferList)
                                            {
                                                offer.OfferTemplateList.Remove(removedOffer);
                                            }
                                            // Writes the changed offer back, passing the file's
                                            // existing ModifiedBy value as the modifying user.
                                            ctx.SaveExistingFile(offerFile, deserializedOfferObj, offerFile.ModifiedBy);
                                            isCollectionUpdated = true;
                                        }
                                    }
                                }
                                // SubmitChanges runs once per client, after every matched file has
                                // been saved.
                                if (isCollectionUpdated)
                                {
                                    ctx.SubmitChanges();
                                }
                            }

                        }
                        catch (Exception e)
                        {
                            // A per-client failure is logged with the client's name. The
                            // SubmitChanges call is skipped when the failure happens before it,
                            // and the next client still runs.
                            LogMessage(Shared.ErrorUpgradingToFacebookConsolidatedOfferForClient + " " + connection.Name + ". " + e.Message, DeploymentLogStatus.Warning);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches anything escaping the client loop itself. The step is still counted
                    // below.
                    LogMessage(Shared.ErrorUpgradingFacebookConsolidatedOffer + ", " + ex.Message, DeploymentLogStatus.Warning);
                }
                // Step three of three. It is counted whether or not every client succeeded.
                CompletedStepCount++;
            }
            catch (Exception exceptionMessage)
            {
                // Failures outside the per-client loops, such as loading the Facebook assembly or
                // the client list, are logged and rethrown to Execute.
                LoggerHelper.HandleException(exceptionMessage);
                throw;
            }
        }

        /// <summary>
        /// Copies one public property value from sourceObject to destinationObject, reading
        /// oldPropertyName and writing newPropertyName. A property missing on either side is
        /// skipped without a message. Other failures, such as a type mismatch, a destination
        /// without a setter or a null destination, are logged as a warning naming the source type
        /// and property, and the caller carries on.
        /// </summary>
        private void SetProperty(object destinationObject, object sourceObject, string oldPropertyName, string newPropertyName = "")
        {
            try
            {
                // A null or empty newPropertyName means the same name on both sides, which is what
                // most calls use.
                if (string.IsNullOrEmpty(newPropertyName))
                {
                    newPropertyName = oldPropertyName;
                }
                var popertyFromSourceObject = sourceObject.GetType().GetProperty(oldPropertyName);
                var propertyFromdestinationObject = destinationObject.GetType().GetProperty(newPropertyName);
                // A missing property is expected here, because callers pass names that only some
                // of the old types have.
                if (propertyFromdestinationObject is null || popertyFromSourceObject is null)
                {
                    return;
                }
                // The value is copied as read, with no conversion, so a destination of a different
                // type makes SetValue throw into the catch below.
                propertyFromdestinationObject.SetValue(destinationObject, popertyFromSourceObject.GetValue(sourceObject));
            }
            catch (Exception ex)
            {
                // The warning names the source type and the source-side property name, not the
                // destination name.
                LogMessage(Shared.ErrorUpgradingFacebookFailedToSetProperty + " " + sourceObject.GetType().Name + "." + oldPropertyName + ". " + ex.Message, DeploymentLogStatus.Warning);
            }
        }
        /// <summary>
        /// Reads the Urban Airship retarget tags straight from the file's serialized XML. It finds
        /// the ix value of the first typ element whose text ends with
        /// UrbanAirshipPushDirectTemplate, then the first shr element whose obj carries that value
        /// as tIx. Each sT element under obj/p then becomes a tag, named by its tag attribute, with
        /// the numeric aC value as its TagActionEnum.
        /// </summary>
        private ObservableCollection<PushNotificationRetargetTag> GetAirshipTags(XElement details)
        {
            var retargetTags = new ObservableCollection<PushNotificationRetargetTag>();
            try
            {
                // -1 means no Urban Airship entry was found. Convert.ToInt32 turns a missing
                // attribute (null) into 0, never -1, so without such an entry no shr element
                // matches and the result stays empty.
                var urbanAirshipTemplateIndex = -1;
                foreach (var type in details.Elements("typ"))
                {
                    // A typ element without ix counts as index 0.
                    var index = Convert.ToInt32(type.Attribute("ix")?.Value);
                    if (type.Value.EndsWith("UrbanAirshipPushDirectTemplate", StringComparison.InvariantCultureIgnoreCase))
                    {
                        urbanAirshipTemplateIndex = index;
                        break;
                    }
                }
                foreach (var share in details.Elements("shr"))
                {
                    // A missing obj or tIx also yields 0, so such an entry matches only when the
                    // Urban Airship entry's index is 0.
                    var airshipIndex = Convert.ToInt32(share.Element("obj")?.Attribute("tIx")?.Value);
                    var allTags = share.Element("obj")?.Element("p")?.Elements("sT");
                    // A matching entry with no p or sT elements is passed over, and the search
                    // continues with the next shr.
                    if ((urbanAirshipTemplateIndex == airshipIndex) && allTags != null)
                    {
                        foreach (var tag in allTags)
                        {
                            var tagName = tag.Attribute("tag")?.Value;
                            // aC is converted as a number and cast to TagActionEnum by value. A
                            // missing aC gives the member with value 0.
                            var tagID = Convert.ToInt32(tag.Attribute("aC")?.Value);
                            retargetTags.Add(new PushNotificationRetargetTag { Action = (TagActionEnum)tagID, Tag = tagName });
                        }
                        // Only the first matching shr element is read.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A non-numeric attribute throws FormatException. It is logged, and the tags
                // collected before the failure are still returned.
                LogMessage(string.Format(Shared.ErrorRetrievingAirshipTagsWithFormat, ex.Message), DeploymentLogStatus.Warning);
            }
            // Never null: the collection is empty when nothing matched, and the caller checks it
            // with Any before assigning it.
            return retargetTags;
        }
    }
}
