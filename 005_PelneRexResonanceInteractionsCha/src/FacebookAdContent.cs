namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using PelneRex.Shared.ContentManagement;

    /// <summary>
    /// What one ad is made of, taken from a marketing template (FacebookAppAdTemplate or
    /// FacebookBroadcastMarketingTemplate) with the message and link already personalized;
    /// FacebookAdPublisher publishes it.
    /// </summary>
    internal sealed class FacebookAdContent
    {
        public CampaignObjective Objective { get; set; }
        public bool IsOdaxObjective { get; set; }
        public CampaignObjectiveOdax OdaxObjective { get; set; }
        public SpecialAdCategory SpecialCategory { get; set; }

        /// <summary>The campaign to create, or the existing campaign when UseExistingCampaign.</summary>
        public Campaign Campaign { get; set; }
        public bool UseExistingCampaign { get; set; }

        /// <summary>The ad set to create, or the existing ad set when UseExistingAdSet.</summary>
        public AdSet AdSet { get; set; }
        public bool UseExistingAdSet { get; set; }
        public AdPlacement AdPlacement { get; set; }

        /// <summary>The call to action chosen on the template; null when it has none.</summary>
        public CallToActionType? CallToAction { get; set; }

        public string AdName { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string Link { get; set; }
        public string PictureUrl { get; set; }
        public IDigitalContent ImageContent { get; set; }
        public string VideoContent { get; set; }
        public string VideoName { get; set; }

        /// <summary>Whether the post behind the ad is also published on the page.</summary>
        public bool PostOnWall { get; set; }

        public string EventID { get; set; }
        public string OfferID { get; set; }
        public string OfferLink { get; set; }
        public string PagePostID { get; set; }
        public string ObjectStoryId { get; set; }
        public string PixelId { get; set; }
        public StandardEventBasedConversion ConversionCustomEventType { get; set; }
        public string InstagramUsername { get; set; }

        /// <summary>The carousel to publish; null when the template does not use one.</summary>
        public CarouselAd CarouselAd { get; set; }

        /// <summary>The slideshow to publish; null when the template does not use one.</summary>
        public SlideshowAd SlideshowAd { get; set; }
    }
}
