namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Resonance.Planning;
    using PelneRex.Resonance.Process.Interactions;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Resonance.Shared;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Serialization;

    /// <summary>
    /// Broadcast of a Facebook Marketing channel. One broadcast publishes the ad of a
    /// FacebookAppAdTemplate through the Marketing API: the campaign (new or existing), the ad set
    /// (new or existing), the ad content (a page post, carousel, slideshow or video where the
    /// objective needs one), the creative and the ad. The ids are returned in a "facebookAd"
    /// element that is kept with the execution; synchronisation reads the ad's insights, reactions
    /// and comments back into the channel's metrics.
    /// </summary>
    public class FacebookMarketingBroadcastInstance : BroadcastInstanceBase
    {
        public FacebookMarketingBroadcastInstance(ChannelFacebookMarketing channel) : base(channel)
        {
        }

        public ChannelFacebookMarketing MarketingChannel => (ChannelFacebookMarketing)this.Channel;

        /// <summary>
        /// A connection with the channel's app credentials and user token, built for each use so
        /// that a renewed token applies at once.
        /// </summary>
        private FacebookConnection GetNewFacebookConnection()
        {
            var channel = this.MarketingChannel;
            return new FacebookConnection(channel.ClientId, channel.ClientSecret, channel.AuthToken, channel.WebsiteUrl, channel.PermissionScope);
        }

        public XElement GetCurrentUserDetails()
        {
            return this.GetNewFacebookConnection().GetCurrentUserDetails();
        }

        public string GetAppToken()
        {
            return this.GetNewFacebookConnection().GetAppToken();
        }

        public string GetAppWebsiteURL(string appID, string appToken)
        {
            return this.GetNewFacebookConnection().GetAppWebsiteURL(appID, appToken);
        }

        protected override XElement Broadcast()
        {
            try
            {
                if (this.Template == null)
                {
                    throw FacebookUserException.FacebookTemplateIsNotProvided();
                }

                if (!(this.Template is FacebookAppAdTemplate template))
                {
                    throw FacebookPelneRexException.FacebookTemplateIsNotOfTheCorrectType();
                }

                var channel = this.MarketingChannel;
                var connection = this.GetNewFacebookConnection();
                var publisher = new FacebookAdPublisher(
                    connection,
                    channel.AdAccountID,
                    channel.ClientId,
                    template.FacebookPage,
                    this.AddLogMessage,
                    content => FacebookAdPublisher.PublishImage(this, channel.WebPublishSiteMap, content));

                var message = this.GetPersonalizedContent(template.Message);
                var link = string.IsNullOrWhiteSpace(template.StoreURL) ? template.StoreURL : this.PersonalizeLink(template.StoreURL, template.StoreURL);

                return publisher.Publish(new FacebookAdContent
                {
                    Objective = template.Objective,
                    IsOdaxObjective = false,
                    SpecialCategory = template.SpecialCategory,
                    Campaign = template.UseExistingCampaign ? template.ExistingCampaign : template.Campaign,
                    UseExistingCampaign = template.UseExistingCampaign,
                    AdSet = template.UseExistingAdSet ? template.ExistingAdSet : template.AdSet,
                    UseExistingAdSet = template.UseExistingAdSet,
                    AdPlacement = template.UseCarouselAd ? template.CarouselAd?.AdPlacement : template.UseSlideshowAd ? template.SlideshowAd?.AdPlacement : template.AdPlacement,
                    CallToAction = template.HasCTAOnUI ? template.Campaign?.CallToActionType : null,
                    AdName = template.AdName,
                    Title = template.Title,
                    Message = message,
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
                    InstagramUsername = template.InstagramUsername,
                    CarouselAd = template.UseCarouselAd ? template.CarouselAd : null,
                    SlideshowAd = template.UseSlideshowAd ? template.SlideshowAd : null,
                });
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override string GetPulseMessage()
        {
            if (!(this.Template is FacebookAppAdTemplate template))
            {
                return null;
            }

            var text = template.AdName ?? template.Message ?? string.Empty;
            if (text.Length > 50)
            {
                text = text.Substring(0, 50) + "...";
            }

            return string.Format(
                CultureInfo.InvariantCulture,
                PelneRex.Plugins.Globalization.Shared.HasBeenPostedViaChannelAsPartOfOfferByActivity,
                text,
                this.Channel.Name,
                this.OfferName,
                this.ActivityName);
        }

        /// <summary>
        /// Writes the current insights (impressions, clicks, spend, reach, unique clicks and their
        /// social counterparts), reactions and comments of each execution's ad to the channel's
        /// metrics. An execution whose ad cannot be read keeps its earlier values.
        /// </summary>
        public void UpdateStateCounts(ChannelFacebookMarketing channel, InteractionWorkflowDataContext dataContext, List<ChannelExecution> activeFulfillmentActivities)
        {
            try
            {
                FacebookAdPublisher.UpdateStateCounts(this.GetNewFacebookConnection(), channel, channel.ChannelFulfillmentMetrics, dataContext, activeFulfillmentActivities);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
