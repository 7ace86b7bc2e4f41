/*
 * Publishes one broadcast of a Facebook channel and later refreshes its metrics. Broadcast
 * validates the template and picks one of three paths by action type, and each path returns an XML
 * element that the base class keeps for the execution. UpdateStateCounts later reads the
 * "facebookLookalike" element back from each execution's Details to find lookalike ids, so the
 * element and attribute names written in BroadcastLookalike and read there must stay in step. Post
 * and ad metrics are left to FacebookAdPublisher, which also publishes ads and uploads images for
 * both posts and ads.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Xml.Linq;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Resonance.Planning;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Serialization;

    /// <summary>
    /// Broadcast of the Facebook channel that holds posts, marketing and lookalike audiences in
    /// one (ChannelFacebookBroadcast). The FacebookBroadcastTemplate's action type picks the
    /// work: a page post or business offer (PostTemplate), an ad (MarketingTemplate, published by
    /// FacebookAdPublisher) or a lookalike audience (LookalikeTemplate). Synchronisation writes
    /// the reactions, comments and ad insights of posts and ads, and the approximate size of
    /// lookalike audiences, to the channel's metrics.
    /// </summary>
    public class FacebookBroadcastConsolidatedInstance : BroadcastInstanceBase
    {
        /// <summary>
        /// The constructor accepts only ChannelFacebookBroadcast, and the FacebookChannel cast
        /// relies on that.
        /// </summary>
        public FacebookBroadcastConsolidatedInstance(ChannelFacebookBroadcast channel) : base(channel)
        {
        }

        /// <summary>
        /// Cast on every access; it throws InvalidCastException if Channel was ever something other
        /// than the type passed to the constructor.
        /// </summary>
        public ChannelFacebookBroadcast FacebookChannel => (ChannelFacebookBroadcast)this.Channel;

        protected override XElement Broadcast()
        {
            try
            {
                // A missing template is reported as a user exception, while a template of the
                // wrong type, or an unknown action type, is reported as a PelneRex exception.
                if (this.Template == null)
                {
                    throw FacebookUserException.FacebookTemplateIsNotProvided();
                }

                if (!(this.Template is FacebookBroadcastTemplate template))
                {
                    throw FacebookPelneRexException.FacebookTemplateIsNotOfTheCorrectType();
                }

                // Each branch returns the element built by its own method, so the element's shape
                // (facebook or facebookLookalike) depends on the action type.
                switch (template.BroadcastActionType)
                {
                    case FacebookBroadcastActionType.Post:
                        return this.BroadcastPost(template.PostTemplate);
                    case FacebookBroadcastActionType.Marketing:
                        return this.BroadcastMarketing(template.MarketingTemplate);
                    case FacebookBroadcastActionType.LookalikeAudience:
                        return this.BroadcastLookalike(template.LookalikeTemplate);
                    default:
                        throw FacebookPelneRexException.FacebookTemplateIsNotOfTheCorrectType();
                }
            }
            catch (WebException ex)
            {
                // The Graph error text is taken from the response headers, from the first "(#"
                // onward, and logged for the activity.
                string errorResponse = ex.Response?.Headers?.ToString();
                // The null-conditional IndexOf gives a nullable int, so missing headers compare as
                // false and nothing is logged. For example, header text ending in "(#12) Bad
                // value" logs "Error received from Facebook: (#12) Bad value".
                if (errorResponse?.IndexOf("(#", StringComparison.Ordinal) >= 0)
                {
                    this.AddLogMessage($"Error received from Facebook: {errorResponse.Substring(errorResponse.IndexOf("(#", StringComparison.Ordinal))}");
                }

                // Both catch blocks log and then rethrow with a bare throw, which keeps the
                // original stack trace for the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Publishes a standard post (with the channel's or the template's action) or a business
        /// offer on the template's page, or on the user's own feed when no page is selected.
        /// Returns a "facebook" element with msgID, isOffer and pageToken.
        /// </summary>
        private XElement BroadcastPost(FacebookBroadcastPostTemplate template)
        {
            var channel = this.FacebookChannel;
            var connection = channel.GetNewFacebookConnection();

            // When the image comes from a content file, the uploaded image's URL overwrites
            // template.PictureURL in place, so the post uses that URL instead of any typed one.
            if (template.PictureSource == PictureSource.ImageContentFile && template.PictureAsset != null)
            {
                template.PictureURL = FacebookAdPublisher.PublishImage(this, channel.WebPublishSiteMap, template.PictureAsset);
            }

            var data = new XElement("facebook");
            if (template.Type == PostType.StandardPost)
            {
                // Message and Link are personalized and written back into the template object
                // itself, so anything reading the template afterwards sees the personalized text.
                template.Message = this.GetPersonalizedContent(template.Message);
                if (template.AttachLink && !string.IsNullOrWhiteSpace(template.Link))
                {
                    template.Link = this.PersonalizeLink(template.Link, template.Link);
                }

                FacebookAction action = null;
                // The channel's action is used only when the template does not override it. An
                // override that is set but null leaves the post with no action, even if the
                // channel requires one.
                if (!template.IsChannelPostActionOverridden && channel.IsPostActionRequired && channel.PostAction != null)
                {
                    action = new FacebookAction() { Name = channel.PostAction.Name, Link = channel.PostAction.Link };
                }
                else if (template.IsChannelPostActionOverridden && template.PostActionOverride != null)
                {
                    action = new FacebookAction() { Name = template.PostActionOverride.Name, Link = template.PostActionOverride.Link };
                }

                // Only a non-blank link is personalized; a null action also skips this through the
                // null-conditional.
                if (!string.IsNullOrWhiteSpace(action?.Link))
                {
                    action.Link = this.PersonalizeLink(action.Link, action.Link);
                }

                // "me" posts to the connection user's own feed. Choosing a page swaps the
                // connection's token for the page token, which must happen before SendPost.
                var facebookID = "me";
                if (template.FacebookPage != null)
                {
                    facebookID = template.FacebookPage.PageID;
                    connection.ReplaceUserTokenWithPageToken(template.FacebookPage.PageToken);
                }

                data.SetAttributeValue("msgID", connection.SendPost(template, action, facebookID));
                data.SetAttributeValue("isOffer", false);
            }
            else if (template.Type == PostType.OfferForBusiness)
            {
                // Offers go through CreateOffer with the user token, because the page-token swap
                // above runs only for standard posts.
                var offerID = connection.CreateOffer(template);
                // The offer is stored in the "page_post" form of page posts, e.g. "123_456".
                data.SetAttributeValue("msgID", template.FacebookPage != null ? template.FacebookPage.PageID + "_" + offerID : offerID);
                data.SetAttributeValue("isOffer", true);
            }

            // SetAttributeValue with null leaves the attribute out, so posts without a page carry
            // no pageToken. A post type that is neither standard nor offer returns an element with
            // no msgID or isOffer.
            data.SetAttributeValue("pageToken", template.FacebookPage?.PageToken);
            return data;
        }

        private XElement BroadcastMarketing(FacebookBroadcastMarketingTemplate template)
        {
            var channel = this.FacebookChannel;
            // Each broadcast builds its own publisher on a new connection. Log messages go back to
            // this activity, and image uploads go through the same PublishImage call that posts
            // use.
            var publisher = new FacebookAdPublisher(
                channel.GetNewFacebookConnection(),
                channel.AdAccountId,
                channel.ClientId,
                template.FacebookPage,
                this.AddLogMessage,
                content => FacebookAdPublisher.PublishImage(this, channel.WebPublishSiteMap, content));

            // A blank store URL is passed through unchanged; only a non-blank one is personalized.
            var link = string.IsNullOrWhiteSpace(template.StoreURL) ? template.StoreURL : this.PersonalizeLink(template.StoreURL, template.StoreURL);

            // The use-existing flags choose between existing and new campaign and ad set.
            // Placement comes from the carousel first, then the slideshow, then the template, so
            // carousel wins if both flags are set. The call to action is read from
            // template.Campaign even when an existing campaign is chosen.
            return publisher.Publish(new FacebookAdContent
            {
                Objective = template.Objective,
                IsOdaxObjective = template.IsUsingOdaxObjective,
                OdaxObjective = template.OdaxCampaignObjective,
                SpecialCategory = template.SpecialCategory,
                Campaign = template.UseExistingCampaign ? template.ExistingCampaign : template.Campaign,
                UseExistingCampaign = template.UseExistingCampaign,
                AdSet = template.UseExistingAdSet ? template.ExistingAdSet : template.AdSet,
                UseExistingAdSet = template.UseExistingAdSet,
                AdPlacement = template.UseCarouselAd ? template.CarouselAd?.AdPlacement : template.UseSlideshowAd ? template.SlideshowAd?.AdPlacement : template.AdPlacement,
                CallToAction = template.HasCTAOnUI ? template.Campaign?.CallToActionType : null,
                AdName = template.AdName,
                Title = template.Title,
                Message = this.GetPersonalizedContent(template.Message),
                Link = link,
                PictureUrl = template.PictureUrl,
                ImageContent = template.ImageContent,
                VideoContent = template.VideoContent,
                VideoName = template.VideoName,
                PostOnWall = template.PostOnWall,
                EventID = template.Event?.EventID,
                OfferID = template.Offer?.OfferID,
                OfferLink = template.Offer?.RedemptionLink,
                PagePostID = template.PagePost?.PagePostID,
                ObjectStoryId = template.ObjectStoryId,
                PixelId = template.PixelId,
                ConversionCustomEventType = template.ConversionCustomEventType,
                InstagramUsername = template.IsUsingInstagram || template.IsCarouselUsingInstagram || template.IsSlideshowUsingInstagram ? template.InstagramUsername : null,
                CarouselAd = template.UseCarouselAd ? template.CarouselAd : null,
                SlideshowAd = template.UseSlideshowAd ? template.SlideshowAd : null,
            });
        }

        /// <summary>
        /// Creates the lookalike audience of the template's custom audience in the channel's ad
        /// account and returns a "facebookLookalike" element with its id.
        /// </summary>
        private XElement BroadcastLookalike(FacebookBroadcastLookalikeTemplate template)
        {
            var channel = this.FacebookChannel;
            // A missing custom audience passes a null audience id to CreateLookalike rather than
            // failing here.
            var lookalikeID = channel.CreateLookalike(channel.AdAccountId, template.LookalikeName, template.CustomAudience?.AudienceID, template.GetLookalikeSpec());
            // A blank id throws, so no element is returned and nothing is written that
            // UpdateStateCounts could later read.
            if (string.IsNullOrWhiteSpace(lookalikeID))
            {
                throw new FacebookPelneRexException("Facebook did not return an id for the lookalike audience.");
            }

            this.AddLogMessage($"Facebook lookalike audience '{template.LookalikeName}' created ({lookalikeID})");
            var data = new XElement("facebookLookalike");
            // This attribute is the only link between the execution and the audience, since
            // UpdateStateCounts finds lookalikes by it.
            data.SetAttributeValue("lookalikeID", lookalikeID);
            return data;
        }

        protected override string GetPulseMessage()
        {
            // Non-Facebook templates, including a null one, give no pulse message.
            if (!(this.Template is FacebookBroadcastTemplate template))
            {
                return null;
            }

            string text;
            switch (template.BroadcastActionType)
            {
                // Business offers use their own message format with the offer title, which is not
                // cut to 50 characters.
                case FacebookBroadcastActionType.Post when template.PostTemplate?.Type == PostType.OfferForBusiness:
                    return string.Format(CultureInfo.InvariantCulture, PelneRex.Plugins.Globalization.Shared.HasBeenPostedViaChannelAsPartOfOfferForBusinessByActivity,
                        template.PostTemplate.OfferForBusiness?.Title, this.Channel.Name, this.OfferName, this.ActivityName);
                case FacebookBroadcastActionType.Post:
                    text = template.PostTemplate?.Message;
                    break;
                case FacebookBroadcastActionType.Marketing:
                    text = template.MarketingTemplate?.AdName;
                    break;
                // Default covers lookalike audiences and any other action type, using the
                // lookalike name.
                default:
                    text = template.LookalikeTemplate?.LookalikeName;
                    break;
            }

            text ??= string.Empty;
            // Long text is cut to 50 characters plus "...", so an 80-character post message
            // becomes 53 characters; shorter text stays as it is.
            if (text.Length > 50)
            {
                text = text.Substring(0, 50) + "...";
            }

            return string.Format(CultureInfo.InvariantCulture, PelneRex.Plugins.Globalization.Shared.HasBeenPostedViaChannelAsPartOfOfferByActivity,
                text, this.Channel.Name, this.OfferName, this.ActivityName);
        }

        /// <summary>
        /// Refreshes the metrics of the active executions: reactions and comments of posts, ad
        /// insights of ads, and the approximate count of lookalike audiences.
        /// </summary>
        public void UpdateStateCounts(ChannelFacebookBroadcast channel, InteractionWorkflowDataContext dataContext, List<ChannelExecution> activeFulfillmentActivities)
        {
            try
            {
                // Post and ad metrics are refreshed first; an exception there skips the lookalike
                // loop and is rethrown by the outer catch.
                FacebookAdPublisher.UpdateStateCounts(channel.GetNewFacebookConnection(), channel, channel.ChannelFulfillmentMetrics, dataContext, activeFulfillmentActivities);

                var approximateCount = channel.ChannelFulfillmentMetrics?.GetState(PelneRex.Plugins.Globalization.Shared.ApproximateCount);
                // Without an approximate-count metric on the channel, lookalike counts are not
                // written, but post and ad counts are already updated.
                if (approximateCount == null)
                {
                    return;
                }

                foreach (var execution in activeFulfillmentActivities)
                {
                    // Executions whose Details hold no facebookLookalike element, such as posts
                    // and ads, yield a blank id and are skipped.
                    var lookalikeID = PelneRex.Shared.DataModels.ContextHelper.ConvertStringtoXML(execution.Details)?
                        .DescendantsAndSelf("facebookLookalike").FirstOrDefault()?.Attribute("lookalikeID")?.Value;
                    if (string.IsNullOrWhiteSpace(lookalikeID))
                    {
                        continue;
                    }

                    // Each lookalike has its own try, so one failed lookup is logged and the
                    // remaining executions are still updated.
                    try
                    {
                        var lookalike = channel.GetLookalikeDetails(lookalikeID);
                        if (lookalike != null)
                        {
                            // The approximate count is stored under the channel's metric id and
                            // name, stamped with the current UTC time.
                            PlanFulfillmentHelper.UpdateStateResults(dataContext, execution, approximateCount.ID, approximateCount.Name, channel.Name, lookalike.ApproximateCount, DateTime.UtcNow, false, true, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-lookalike try are logged and rethrown to the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
