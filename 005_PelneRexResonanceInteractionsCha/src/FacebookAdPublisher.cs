/*
 * Creates a Facebook ad by calling FacebookConnection one step at a time, passing each returned id
 * into the next call: the campaign into the ad set, then the content into the creative, then all
 * of them into the ad. Require checks every id and throws on a blank one, so a failed step stops
 * publishing before any later object is created. Images get public addresses through the injected
 * delegate, and videos are polled until Facebook reports them processed. Publish also writes ids
 * and picture addresses back into the ad content it is given. The XML it returns is what the
 * static UpdateStateCounts later reads to turn ad insights and post reactions into metric results.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Xml.Linq;
    using Newtonsoft.Json.Linq;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Resonance.Planning;
    using PelneRex.Resonance.Process.Interactions;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Shared;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels.Client;

    /// <summary>
    /// Publishes one ad through the Marketing API calls of FacebookConnection, in the order the
    /// API needs: campaign, ad set, the ad's content where the objective needs one (page post,
    /// carousel post, slideshow or video), creative, ad. Used by the broadcasts of the Facebook
    /// Marketing and Facebook (consolidated) channels, which also read the ad's results back
    /// through UpdateStateCounts.
    /// </summary>
    internal sealed class FacebookAdPublisher
    {
        /// <summary>Checks of a video's processing status before its ad is created, 10 seconds apart.</summary>
        private const int VideoReadyAttempts = 60;

        private readonly FacebookConnection _connection;
        private readonly string _adAccountID;
        private readonly string _appID;
        /// <summary>
        /// This may be null, in which case the page id and page token passed to the API calls are
        /// null.
        /// </summary>
        private readonly FacebookPage _page;
        private readonly Action<string> _log;
        /// <summary>
        /// Returns a public address for an image. It is called for the main picture, slideshow
        /// images and carousel cards.
        /// </summary>
        private readonly Func<IDigitalContent, string> _publishImage;

        public FacebookAdPublisher(FacebookConnection connection, string adAccountID, string appID, FacebookPage page, Action<string> log, Func<IDigitalContent, string> publishImage)
        {
            _connection = connection;
            _adAccountID = adAccountID;
            _appID = appID;
            _page = page;
            _log = log;
            _publishImage = publishImage;
        }

        /// <summary>
        /// Publishes the ad and returns a "facebookAd" element with the ids of the campaign, ad
        /// set, creative (when it is not sent inline with the ad), ad, and the promoted post
        /// (objectStoryID) with its page token.
        /// </summary>
        public XElement Publish(FacebookAdContent ad)
        {
            // Page id and token are read once here and reused by every page post, video and
            // creative call below.
            var pageID = _page?.PageID;
            var pageToken = _page?.PageToken;
            // The enum name is converted to the API's parameter text. When no call to action is
            // set, the value is empty, which lets several branches substitute a default.
            var callToAction = ad.CallToAction.HasValue ? _connection.ConvertCallToActionParameter(ad.CallToAction.Value.ToString()) : string.Empty;
            // The Instagram account is looked up once. It is null when no username is given or no
            // account matches.
            var instagramID = GetInstagramAccountID(ad.InstagramUsername);

            // 1. Campaign
            string campaignID;
            if (ad.UseExistingCampaign)
            {
                // A missing Campaign gives a null id, which Require then rejects.
                campaignID = ad.Campaign?.CampaignID;
            }
            else
            {
                // When IsOdaxObjective is set, the ODAX objective is sent instead of the classic
                // one.
                var objective = ad.IsOdaxObjective ? ad.OdaxObjective.ToString() : ad.Objective.ToString();
                campaignID = _connection.CreateCampaign(_adAccountID, ad.Campaign.CampaignName, objective, ad.SpecialCategory.ToString(), ApiVersion.V24, ad.IsOdaxObjective);
                _log($"Facebook campaign '{ad.Campaign.CampaignName}' created ({campaignID})");
            }
            Require(campaignID, "campaign");

            // 2. Ad set
            string adSetID;
            if (ad.UseExistingAdSet)
            {
                adSetID = ad.AdSet?.AdSetID;
            }
            else
            {
                // The campaign id and promoted object are written into the caller's AdSet before
                // it is sent.
                ad.AdSet.CampaignGroupID = campaignID;
                ad.AdSet.PromotedObject = GetPromotedObject(ad, pageID);
                // The boolean arguments come from this ad: placement present, promoted object
                // present, app installs objective, special category set, and ODAX.
                adSetID = _connection.CreateAdSet(
                    ad.AdSet,
                    ad.AdPlacement,
                    ad.Objective,
                    ad.OdaxObjective,
                    _adAccountID,
                    _appID,
                    ad.AdPlacement != null,
                    !string.IsNullOrEmpty(ad.AdSet.PromotedObject),
                    ad.Objective == CampaignObjective.AppInstalls,
                    ad.SpecialCategory != SpecialAdCategory.None,
                    ad.IsOdaxObjective);
                _log($"Facebook ad set '{ad.AdSet.AdSetName}' created ({adSetID})");
            }
            Require(adSetID, "ad set");

            // 3. Content and creative
            var imageURL = !string.IsNullOrWhiteSpace(ad.PictureUrl) ? ad.PictureUrl : _publishImage(ad.ImageContent);
            string creative;
            string objectStoryID = null;
            var isInlineCreative = false;

            // The "when CarouselAd == null" guards send carousel app-install and conversion ads to
            // the default branch, where the carousel post is built.
            switch (ad.Objective)
            {
                case CampaignObjective.EventResponses:
                    creative = CreateCreative(ad, imageURL, instagramID, pageID, callToAction, objectURL: $"https://www.facebook.com/events/{ad.EventID}", isEvent: true);
                    break;

                case CampaignObjective.OfferClaims:
                    // OfferLink takes priority, and Link is used when OfferLink is blank.
                    creative = CreateCreative(ad, imageURL, instagramID, pageID, callToAction, objectURL: string.IsNullOrWhiteSpace(ad.OfferLink) ? ad.Link : ad.OfferLink, isOffer: true);
                    // An inline creative is passed to CreateAd as inline and is left out of the
                    // result's creativeID.
                    isInlineCreative = true;
                    break;

                case CampaignObjective.PageLikes:
                    creative = CreateCreative(ad, imageURL, instagramID, pageID,
                        string.IsNullOrEmpty(callToAction) ? _connection.ConvertCallToActionParameter(nameof(CallToActionType.LikePage)) : callToAction,
                        isPageLike: true);
                    break;

                case CampaignObjective.PostEngagement:
                    // PagePostID takes priority over ObjectStoryId. The existing post is promoted,
                    // so the creative gets no image address.
                    objectStoryID = string.IsNullOrWhiteSpace(ad.PagePostID) ? ad.ObjectStoryId : ad.PagePostID;
                    creative = CreateCreative(ad, null, instagramID, pageID, callToAction, postID: objectStoryID);
                    break;

                case CampaignObjective.AppInstalls when ad.CarouselAd == null:
                    creative = CreateCreative(ad, imageURL, instagramID, pageID,
                        string.IsNullOrEmpty(callToAction) ? _connection.ConvertCallToActionParameter(nameof(CallToActionType.InstallMobileApp)) : callToAction,
                        postID: string.IsNullOrWhiteSpace(ad.VideoContent) ? null : UploadVideo(ad.VideoContent, ad.VideoName, ad.Message, pageID, pageToken, false),
                        objectURL: ad.Link, isStandardAppInstall: true);
                    isInlineCreative = true;
                    break;

                case CampaignObjective.Conversions when ad.CarouselAd == null:
                    creative = CreateCreative(ad, imageURL, instagramID, pageID, callToAction, objectURL: ad.Link, useConversionImage: true);
                    isInlineCreative = true;
                    break;

                default:
                    // Only one content kind is used, in this order of precedence: carousel, then
                    // slideshow, then video, then a plain page post.
                    if (ad.CarouselAd != null)
                    {
                        objectStoryID = CreateCarouselPost(ad, pageID, pageToken);
                        creative = CreateCreative(ad, null, instagramID, pageID, callToAction, postID: objectStoryID, isForCarousel: true);
                    }
                    else if (ad.SlideshowAd != null)
                    {
                        // Only slideshow images without an address are published, and their
                        // PictureURL is set on the caller's objects.
                        foreach (var image in ad.SlideshowAd.SlideshowImages.Where(i => string.IsNullOrWhiteSpace(i.PictureURL)))
                        {
                            image.PictureURL = _publishImage(image.Picture);
                        }

                        var videoID = _connection.CreateSlideshowVideo(pageID, pageToken, ad.SlideshowAd.ImageDuration, ad.SlideshowAd.TransitionDuration, ad.SlideshowAd.SlideshowImages);
                        // The slideshow video must be processed before the creative refers to it.
                        WaitForVideo(videoID);
                        // The slideshow's own call to action overrides the ad's call to action.
                        var slideshowCallToAction = string.IsNullOrWhiteSpace(ad.SlideshowAd.CallToAction) ? callToAction : _connection.ConvertCallToActionParameter(ad.SlideshowAd.CallToAction);
                        creative = CreateCreative(ad, imageURL, instagramID, pageID, slideshowCallToAction, postID: videoID, objectURL: ad.Link,
                            isVideoWithCallToAction: !string.IsNullOrEmpty(slideshowCallToAction), isVideoWithoutCallToAction: string.IsNullOrEmpty(slideshowCallToAction));
                        isInlineCreative = true;
                    }
                    else if (!string.IsNullOrWhiteSpace(ad.VideoContent))
                    {
                        var videoID = UploadVideo(ad.VideoContent, ad.VideoName, ad.Message, pageID, pageToken, ad.PostOnWall);
                        creative = CreateCreative(ad, imageURL, instagramID, pageID, callToAction, postID: videoID, objectURL: ad.Link,
                            isVideoWithCallToAction: !string.IsNullOrEmpty(callToAction), isVideoWithoutCallToAction: string.IsNullOrEmpty(callToAction));
                        isInlineCreative = true;
                    }
                    else
                    {
                        // For example, a call to action with link L gives
                        // {"type":"<type>","value":{"link":"L"}}. With no image address, a link
                        // post is created; otherwise an image post.
                        var postCallToAction = GetPostCallToAction(callToAction, ad.Link);
                        objectStoryID = string.IsNullOrWhiteSpace(imageURL)
                            ? _connection.CreateLinkPagePost(pageID, pageToken, ad.PostOnWall, ad.Link, postCallToAction, ad.Message)
                            : _connection.CreateImagePagePost(pageID, pageToken, postCallToAction, ad.Message, imageURL, ad.PostOnWall, ad.Link);
                        Require(objectStoryID, "page post");
                        creative = CreateCreative(ad, null, instagramID, pageID, callToAction, postID: objectStoryID);
                    }

                    break;
            }
            Require(creative, "creative");

            // 4. Ad
            var adID = _connection.CreateAd(_adAccountID, creative, campaignID, adSetID, ad.AdName, isInlineCreative);
            Require(adID, "ad");
            _log($"Facebook ad '{ad.AdName}' created ({adID})");

            var result = new XElement("facebookAd");
            result.SetAttributeValue("campaignID", campaignID);
            result.SetAttributeValue("adSetID", adSetID);
            // SetAttributeValue with null leaves the attribute out. Inline creatives therefore
            // have no creativeID, and a null story id or page token is likewise absent.
            result.SetAttributeValue("creativeID", isInlineCreative ? null : creative);
            result.SetAttributeValue("adID", adID);
            result.SetAttributeValue("objectStoryID", objectStoryID);
            // The page token is stored so that UpdateStateCounts can later read the post's
            // reactions and comments.
            result.SetAttributeValue("pageToken", pageToken);
            return result;
        }

        /// <summary>
        /// Gives an image a public address: a publicly accessible external file keeps its own
        /// address; any other image is copied to the channel's web publish site (SFTP, external
        /// content provider or local folder) under a new folder.
        /// </summary>
        internal static string PublishImage(BroadcastInstanceBase broadcast, WebPublishSiteMap siteMap, IDigitalContent content)
        {
            if (content == null)
            {
                // Null content gives a null address, so an ad without image content continues
                // without one.
                return null;
            }

            if (content is ExternalFileObject externalFile && externalFile.IsPubliclyAccessible)
            {
                // A publicly accessible external file is not copied; its own address is returned.
                return externalFile.FileURL;
            }

            if (siteMap == null)
            {
                throw FacebookPelneRexException.ChannelMustBeConfiguredWithAWebPublishSite();
            }

            // Each image gets a new GUID folder, so two images with the same file name cannot
            // overwrite each other.
            var recordID = Guid.NewGuid().ToString();
            var imageBytes = ContentHelper.GetImageStream(broadcast.OperationsConnectionString, new EmbeddedImageURL() { ImageFile = content }, true, out ImageAssetFormat format);
            // A null or empty byte array fails with ImageNotFound before anything is written to
            // the site.
            if (imageBytes == null || !imageBytes.Any())
            {
                throw FacebookPelneRexException.ImageNotFound(content.Name);
            }

            // Image content is named by its ID plus an extension from ContentHelper.GetExtension,
            // which receives its ImageFormat and a nested call using the read format and ".jpg".
            // Other content keeps its Name.
            var fileName = content is IImageContent imageFile
                ? imageFile.ID.ToString() + ContentHelper.GetExtension(imageFile.ImageFormat, ContentHelper.GetExtension(format, ".jpg"))
                : content.Name;

            switch (siteMap.PublishMethod)
            {
                case WebPublishMethod.SFTP:
                    {
                        // The directory is created first, and an error reported through the out
                        // parameter is thrown.
                        broadcast.RequestCommand(siteMap.FTPLocation.GetCreatSFTPDirectoryCommand(recordID, true), out var ex);
                        if (ex != null)
                        {
                            throw ex;
                        }

                        using (var ms = new MemoryStream(imageBytes))
                        {
                            var sendCommand = siteMap.FTPLocation.GetSendToSFTPCommand(fileName, recordID, ms, false, true);
                            // The send command's destination name replaces fileName, so the
                            // returned address uses the name actually written.
                            fileName = sendCommand.DestinationFileName;
                            broadcast.RequestCommand(sendCommand, out ex);
                        }

                        // The send's error is checked only after the stream has been disposed.
                        if (ex != null)
                        {
                            throw ex;
                        }

                        break;
                    }

                case WebPublishMethod.ExternalContentProvider:
                    {
                        var contentRoot = siteMap.ExternalContentProvider;
                        // The root folder is ensured first, and then the GUID subfolder is created
                        // inside it.
                        contentRoot.CreateFolderPath(siteMap.ExternalContentRootFolderName, "/");
                        var folder = contentRoot.CreateFolderPath(siteMap.ExternalContentRootFolderName, recordID);
                        using (var ms = new MemoryStream(imageBytes))
                        {
                            contentRoot.UploadFileStream(folder, fileName, ms, true);
                        }

                        break;
                    }

                case WebPublishMethod.NetworkCopy:
                    {
                        // The copy goes to RootFolderPath/GUID/fileName, with the folder created
                        // if it does not exist.
                        var folderPath = Path.Combine(siteMap.RootFolderPath, recordID);
                        Directory.CreateDirectory(folderPath);
                        System.IO.File.WriteAllBytes(Path.Combine(folderPath, fileName), imageBytes);
                        break;
                    }

                default:
                    throw FacebookPelneRexException.PublishLocationTypeNotSupported();
            }

            // The same GUID and final file name that were used for the copy form the path under
            // WebSiteURL.
            return $"{siteMap.WebSiteURL}/{recordID}/{fileName}";
        }

        private string CreateCreative(
            FacebookAdContent ad,
            string imageURL,
            string instagramID,
            string pageID,
            string callToAction,
            string postID = null,
            string objectURL = null,
            bool useConversionImage = false,
            bool isForCarousel = false,
            bool isOffer = false,
            bool isEvent = false,
            bool isVideoWithCallToAction = false,
            bool isVideoWithoutCallToAction = false,
            bool isStandardAppInstall = false,
            bool isPageLike = false)
        {
            // Account, title, message and offer id come from this publisher and the ad. Two false
            // arguments are always passed, and each caller sets at most one of the kind flags.
            return _connection.CreateCreative(
                _adAccountID,
                postID,
                objectURL,
                ad.Title,
                ad.Message,
                imageURL,
                false,
                useConversionImage,
                instagramID,
                isForCarousel,
                isOffer,
                isEvent,
                isVideoWithCallToAction,
                isVideoWithoutCallToAction,
                isStandardAppInstall,
                isPageLike,
                false,
                ad.OfferID,
                pageID,
                callToAction);
        }

        /// <summary>
        /// The ad set's promoted object, as the objective requires it: the app and its store
        /// address for app installs, the pixel and event for conversions, the page for page likes
        /// and offer claims; none for the other objectives.
        /// </summary>
        private string GetPromotedObject(FacebookAdContent ad, string pageID)
        {
            JObject promoted = null;
            switch (ad.Objective)
            {
                case CampaignObjective.AppInstalls:
                    // For example, app installs give {"application_id":"<app
                    // id>","object_store_url":"<link>"}.
                    promoted = new JObject { ["application_id"] = _appID, ["object_store_url"] = ad.Link };
                    break;
                case CampaignObjective.Conversions:
                    promoted = new JObject { ["pixel_id"] = ad.PixelId, ["custom_event_type"] = ad.ConversionCustomEventType.ToString() };
                    break;
                case CampaignObjective.PageLikes:
                case CampaignObjective.OfferClaims:
                    promoted = new JObject { ["page_id"] = pageID };
                    break;
            }

            // The JSON is written without indentation. Other objectives give null, which sets the
            // "has promoted object" flag to false in Publish.
            return promoted?.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>The call to action of a page post: its type and the link it opens.</summary>
        private static string GetPostCallToAction(string callToAction, string link)
        {
            if (string.IsNullOrEmpty(callToAction))
            {
                // An empty call to action yields an empty string, not null.
                return string.Empty;
            }

            return new JObject { ["type"] = callToAction, ["value"] = new JObject { ["link"] = link } }.ToString(Newtonsoft.Json.Formatting.None);
        }

        private string CreateCarouselPost(FacebookAdContent ad, string pageID, string pageToken)
        {
            var carousel = ad.CarouselAd;
            // Cards are changed in place: a picture is published only when its address is missing,
            // and a video is uploaded only when UseVideo is set and the card has no VideoID yet.
            foreach (var card in carousel.LinkObjects)
            {
                if (string.IsNullOrWhiteSpace(card.PictureURL))
                {
                    card.PictureURL = _publishImage(card.Picture);
                }

                if (carousel.UseVideo && string.IsNullOrWhiteSpace(card.VideoID) && !string.IsNullOrWhiteSpace(card.VideoAd))
                {
                    card.VideoID = UploadVideo(card.VideoAd, card.VideoName, card.CardDescription, pageID, pageToken, false);
                }
            }

            // The carousel's own call to action, message and link take priority over the ad's.
            var callToAction = string.IsNullOrWhiteSpace(carousel.CallToAction) ? string.Empty : _connection.ConvertCallToActionParameter(carousel.CallToAction);
            var message = string.IsNullOrWhiteSpace(carousel.Message) ? ad.Message : carousel.Message;
            var link = string.IsNullOrWhiteSpace(carousel.Link) ? ad.Link : carousel.Link;

            string postID;
            // An app-installs carousel always becomes a mobile-app image carousel, even when
            // UseVideo is set.
            if (ad.Objective == CampaignObjective.AppInstalls)
            {
                postID = _connection.CreateMobileAppImageCarouselPagePost(pageID, pageToken, message, link, carousel.Caption, callToAction, carousel.MultiShareOptimized, carousel.MultiShareEndCard, carousel.LinkObjects, ad.PostOnWall);
            }
            else if (carousel.UseVideo)
            {
                postID = _connection.CreateVideoCarouselPagePost(pageID, pageToken, message, link, carousel.Caption, carousel.MultiShareOptimized, carousel.MultiShareEndCard, carousel.LinkObjects, ad.PostOnWall, callToAction);
            }
            else
            {
                postID = _connection.CreateImageCarouselPagePost(pageID, pageToken, message, link, carousel.Caption, callToAction, carousel.MultiShareOptimized, carousel.MultiShareEndCard, carousel.LinkObjects, ad.PostOnWall);
            }

            Require(postID, "carousel post");
            return postID;
        }

        /// <summary>
        /// Uploads a video to the page from its address and returns the video id once Facebook has
        /// processed it.
        /// </summary>
        private string UploadVideo(string fileURL, string name, string description, string pageID, string pageToken, bool isPublished)
        {
            var pagePostID = _connection.CreateVideoPagePost(pageID, pageToken, string.Empty, description, name, name, fileURL, isPublished);
            Require(pagePostID, "video");

            // CreateVideoPagePost answers "<page id>_<video id>".
            var videoID = pagePostID.Substring(pagePostID.IndexOf('_') + 1);
            WaitForVideo(videoID);
            return videoID;
        }

        private void WaitForVideo(string videoID)
        {
            Require(videoID, "video");
            // The loop makes at most 60 checks with a 10-second sleep after each unfinished one,
            // blocking the thread for up to about ten minutes before it throws.
            for (var attempt = 0; attempt < VideoReadyAttempts; attempt++)
            {
                // Any status other than Success or Error keeps the loop polling.
                switch (_connection.IsVideoReady(videoID))
                {
                    case VideoStatus.Success:
                        return;
                    case VideoStatus.Error:
                        throw FacebookPelneRexException.VideoFailedToUpload();
                }

                Thread.Sleep(TimeSpan.FromSeconds(10));
            }

            throw FacebookPelneRexException.VideoFailedToUpload();
        }

        private string GetInstagramAccountID(string username)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                return null;
            }

            // Usernames are compared ignoring case, and the first matching account is used.
            return _connection.GetInstagramAccounts(_adAccountID, true)
                .FirstOrDefault(a => string.Equals(a.Username, username, StringComparison.OrdinalIgnoreCase))?.AccountID;
        }

        /// <summary>An empty id means Facebook answered without creating the object.</summary>
        private static void Require(string id, string what)
        {
            // An id made only of whitespace counts as empty.
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new FacebookPelneRexException($"Facebook did not return an id for the {what}.");
            }
        }

        /// <summary>
        /// Writes the insights of each execution's ad (impressions, clicks, spend, reach, unique
        /// clicks and their social counterparts) and the reactions and comments of its promoted
        /// post, or of its page post ("facebook" element of a post broadcast, offers excluded), to
        /// the metrics of the same names. Metrics the channel does not have are skipped; an
        /// execution whose ad or post cannot be read keeps its earlier values.
        /// </summary>
        public static void UpdateStateCounts(FacebookConnection connection, IChannel channel, FulfillmentStateFlow metrics, InteractionWorkflowDataContext dataContext, List<ChannelExecution> activeFulfillmentActivities)
        {
            // Keys are insight field names read from the "data" element, and values are metric
            // names.
            var insightMetrics = new Dictionary<string, string>
            {
                { "impressions", PelneRex.Plugins.Globalization.Shared.Impressions },
                { "clicks", PelneRex.Plugins.Globalization.Shared.Clicks },
                { "spend", PelneRex.Plugins.Globalization.Shared.Spent },
                { "social_impressions", PelneRex.Plugins.Globalization.Shared.SocialImpressions },
                { "social_clicks", PelneRex.Plugins.Globalization.Shared.SocialClicks },
                { "social_spend", PelneRex.Plugins.Globalization.Shared.SocialSpent },
                { "reach", PelneRex.Plugins.Globalization.Shared.Reach },
                { "social_reach", PelneRex.Plugins.Globalization.Shared.SocialReach },
                { "unique_clicks", PelneRex.Plugins.Globalization.Shared.UniqueClicks },
                { "unique_social_clicks", PelneRex.Plugins.Globalization.Shared.SocialUniqueClicks },
            };
            var reactionMetrics = new Dictionary<ReactionType, string>
            {
                { ReactionType.Like, PelneRex.Plugins.Globalization.Shared.Likes },
                { ReactionType.Love, PelneRex.Plugins.Globalization.Shared.Loves },
                { ReactionType.Wow, PelneRex.Plugins.Globalization.Shared.Wows },
                { ReactionType.Haha, PelneRex.Plugins.Globalization.Shared.Hahas },
                { ReactionType.Sad, PelneRex.Plugins.Globalization.Shared.Sads },
                { ReactionType.Angry, PelneRex.Plugins.Globalization.Shared.Angrys },
                { ReactionType.Care, PelneRex.Plugins.Globalization.Shared.Cares },
            };

            foreach (var execution in activeFulfillmentActivities)
            {
                // Details that yield no element leave both ids null, and the execution is skipped.
                var details = PelneRex.Shared.DataModels.ContextHelper.ConvertStringtoXML(execution.Details);
                var adElement = details?.DescendantsAndSelf("facebookAd").FirstOrDefault();
                // A "facebook" element whose isOffer attribute is "true", in any case, is never
                // used.
                var postElement = details?.DescendantsAndSelf("facebook").FirstOrDefault(e => !string.Equals(e.Attribute("isOffer")?.Value, "true", StringComparison.OrdinalIgnoreCase));
                var adID = adElement?.Attribute("adID")?.Value;
                // When an ad element exists, only its objectStoryID is used, even if absent, and
                // the post element's msgID is ignored.
                var storyID = adElement != null ? adElement.Attribute("objectStoryID")?.Value : postElement?.Attribute("msgID")?.Value;
                if (string.IsNullOrWhiteSpace(adID) && string.IsNullOrWhiteSpace(storyID))
                {
                    continue;
                }

                var values = new Dictionary<string, decimal>();
                try
                {
                    if (!string.IsNullOrWhiteSpace(adID))
                    {
                        // Only the first "data" element is read. A missing insight field, or one
                        // that does not parse as a number, is left out, not written as zero.
                        var insights = connection.GetAdInsights(adID).Elements("data").FirstOrDefault();
                        foreach (var metric in insightMetrics)
                        {
                            if (decimal.TryParse(insights?.Attribute(metric.Key)?.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out var value))
                            {
                                values[metric.Value] = value;
                            }
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(storyID))
                    {
                        // The page token comes from the same element that supplied the story id.
                        var pageToken = (adElement ?? postElement).Attribute("pageToken")?.Value;
                        var reactions = connection.GetReactions(storyID, pageToken);
                        foreach (var reaction in reactionMetrics)
                        {
                            // Every reaction type gets a value, so a type with no reactions is
                            // written as 0.
                            values[reaction.Value] = reactions.Count(r => r.Type == reaction.Key);
                        }

                        // The first total_count attribute found anywhere in the summary is taken
                        // as the comment count.
                        var totalComments = connection.GetCommentsSummary(storyID, pageToken).DescendantsAndSelf()
                            .Select(e => e.Attribute("total_count")?.Value).FirstOrDefault(v => v != null);
                        if (decimal.TryParse(totalComments, NumberStyles.Any, CultureInfo.InvariantCulture, out var comments))
                        {
                            values[PelneRex.Plugins.Globalization.Shared.Comments] = comments;
                        }
                    }
                }
                catch (Exception ex)
                {
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                    // Any failure skips the whole execution, so values already gathered for it are
                    // not written and its earlier results remain.
                    continue;
                }

                // One timestamp is shared by every result written for this execution.
                var now = DateTime.UtcNow;
                foreach (var value in values)
                {
                    // A metric is skipped when metrics is null or it has no state with this name.
                    var state = metrics?.GetState(value.Key);
                    if (state != null)
                    {
                        PlanFulfillmentHelper.UpdateStateResults(dataContext, execution, state.ID, state.Name, channel.Name, value.Value, now, false, true, null);
                    }
                }
            }
        }
    }
}
