/*
 * Holds the editable settings of a Facebook advertising offer template and works out which
 * settings are still missing or inconsistent before it can be delivered. The constructor builds
 * the nested campaign, ad set, placement, event, offer, page post, carousel and slideshow objects
 * with starting values, so later code can read them without null checks. Each property setter
 * returns early when the value is unchanged. Otherwise it raises a change notification, and all
 * setters except FacebookMarketingChannels and FacebookPages then call ValidationStateChanged.
 * ValidationIssues extends the base class list with checks that depend on the objective, on
 * whether an existing campaign or ad set is reused, and on the active ad format.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Plugins.Validation;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Derives from OfferTemplateBase, extends the list returned by the base ValidationIssues, and
    /// overrides DeliveryType and DeliveryMethod with fixed values.
    /// </summary>
    public class FacebookAppAdTemplate : OfferTemplateBase
    {
        /// <summary>
        /// Creates every nested object up front. ValidationIssues reads Campaign, AdSet,
        /// AdPlacement and the carousel and slideshow AdPlacement without null checks, so these
        /// objects are expected to stay non-null for the template's lifetime.
        /// </summary>
        public FacebookAppAdTemplate()
        {
            this.Campaign = new Campaign();
            this.AdSet = new AdSet();
            this.PostOnWall = true;
            this.Objective = CampaignObjective.PostEngagement;

            // The age bounds come from application settings. Validation flags a MinAge above
            // MaxAge, and a MaxAge above 65, so configured values outside those limits show up as
            // issues on a brand-new template.
            this.AdSet.MinAge = AppSettingsConfig.Plugins.Facebook.AdTargetMinimumAge;
            this.AdSet.MaxAge = AppSettingsConfig.Plugins.Facebook.AdTargetMaximumAge;
            // The end date defaults to the local time now plus 30 days. Validation compares
            // EndDate with DateTime.Today, so this default keeps passing until the day it is
            // reached.
            this.AdSet.EndDate = (DateTime?)(DateTime.Now.AddDays(30));
            // A zero budget means a new template reports NoProperBudgetAmountHasBeenProvided until
            // a positive amount is entered, unless an existing ad set is used instead.
            this.AdSet.BudgetAmount = 0.00M;
            // None of the billing checks in ValidationIssues accepts BidType.AppInstalls. With the
            // default PostEngagement objective, a new template therefore reports
            // ObjectiveAndBillingEventAreIncompatible until the billing event is changed.
            this.AdSet.BidType = BidType.AppInstalls;
            this.UseExistingCampaign = false;
            this.HasBeenSavedOnce = false;
            this.AdPlacement = new AdPlacement();
            this.Event = new Event();
            this.Offer = new Offer();
            this.PagePost = new PagePost();
            this.ConversionCustomEventType = StandardEventBasedConversion.CONTENT_VIEW;
            this.SpecialCategory = SpecialAdCategory.None;
            this.UseCarouselAd = false;
            // The carousel and the slideshow each get their own AdPlacement, separate from the
            // single-ad AdPlacement. Validation reads only the placement object that belongs to
            // the active ad format.
            this.CarouselAd = new CarouselAd
            {
                UseVideo = false,
                AdPlacement = new AdPlacement(),
            };
            this.UseSlideshowAd = false;
            // Both durations start at 1000. That passes the slideshow checks, which require the
            // image duration to be above zero and the transition duration to be zero or more.
            this.SlideshowAd = new SlideshowAd
            {
                AdPlacement = new AdPlacement(),
                ImageDuration = 1000,
                TransitionDuration = 1000,
            };
        }

        bool _hasBeenSavedOnce = false;
        [SerializorProperty("hBSO")]
        public bool HasBeenSavedOnce
        {
            get
            {
                return _hasBeenSavedOnce;
            }
            set
            {
                // Returning early on an unchanged value means no notification or revalidation
                // fires. Every setter here uses the same order: guard, store,
                // RaisePropertyChanged, then ValidationStateChanged, so listeners see the new
                // value before validation state is refreshed.
                if (_hasBeenSavedOnce == value)
                    return;
                _hasBeenSavedOnce = value;
                RaisePropertyChanged(nameof(HasBeenSavedOnce));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// When this is false, ValidationIssues reports NoObjectiveHasBeenSelected even though
        /// Objective always holds a value, which is PostEngagement from the constructor.
        /// </summary>
        bool _hasAdTypeOnUi = false;
        [SerializorProperty("hAToUI")]
        public bool HasAdTypeOnUI
        {
            get
            {
                return _hasAdTypeOnUi;
            }
            set
            {
                if (_hasAdTypeOnUi == value)
                    return;
                _hasAdTypeOnUi = value;
                RaisePropertyChanged(nameof(HasAdTypeOnUI));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The call-to-action type in Campaign is vetted only when this flag is true. When it is
        /// false, single ads with the Conversions or LinkClicks objective report a missing call to
        /// action, and so does LinkClicks with a video or VideoViews.
        /// </summary>
        bool _hasCtaonUi = false;
        [SerializorProperty("hCTAoUI")]
        public bool HasCTAOnUI
        {
            get
            {
                return _hasCtaonUi;
            }
            set
            {
                if (_hasCtaonUi == value)
                    return;
                _hasCtaonUi = value;
                RaisePropertyChanged(nameof(HasCTAOnUI));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This flag is consulted only while the carousel format is active. When it is false, only
        /// the Conversions objective reports a missing call to action.
        /// </summary>
        bool _hasCarouselAdCtaonUi = false;
        [SerializorProperty("hCAdCTAoUI")]
        public bool HasCarouselAdCtaonUI
        {
            get
            {
                return _hasCarouselAdCtaonUi;
            }
            set
            {
                if (_hasCarouselAdCtaonUi == value)
                    return;
                _hasCarouselAdCtaonUi = value;
                RaisePropertyChanged(nameof(HasCarouselAdCtaonUI));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This flag is consulted only while the slideshow format is active. When it is false, the
        /// LinkClicks and Conversions objectives report a missing call to action.
        /// </summary>
        bool _hasSlideshowAdCtaonUi = false;
        [SerializorProperty("hSsAdCTAoUI")]
        public bool HasSlideshowAdCTAOnUI
        {
            get
            {
                return _hasSlideshowAdCtaonUi;
            }
            set
            {
                if (_hasSlideshowAdCtaonUi == value)
                    return;
                _hasSlideshowAdCtaonUi = value;
                RaisePropertyChanged(nameof(HasSlideshowAdCTAOnUI));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The objective drives most branches of ValidationIssues: it selects the
        /// objective-specific requirements, the allowed ad formats and placements, and the allowed
        /// optimization goals and billing events.
        /// </summary>
        CampaignObjective _objective;
        [SerializorProperty("cO")]
        public CampaignObjective Objective
        {
            get
            {
                return _objective;
            }
            set
            {
                if (_objective == value)
                    return;
                _objective = value;
                RaisePropertyChanged(nameof(Objective));
                ValidationStateChanged();
            }
        }

        bool _postOnWall;
        [SerializorProperty("pOW")]
        public bool PostOnWall
        {
            get
            {
                return _postOnWall;
            }
            set
            {
                if (_postOnWall == value)
                    return;
                _postOnWall = value;
                RaisePropertyChanged(nameof(PostOnWall));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This is the single ad's image and, when a video is present, its thumbnail. Several
        /// single-ad checks require it to be non-null depending on the objective.
        /// </summary>
        IDigitalContent _imageContent = null;
        [SerializorProperty("iC", IsDynamic = true)]
        public IDigitalContent ImageContent
        {
            get
            {
                return _imageContent;
            }
            set
            {
                if (_imageContent == value)
                    return;
                _imageContent = value;
                RaisePropertyChanged(nameof(ImageContent));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// A video counts as present when this value is not null, empty or whitespace. Its presence
        /// turns on the LinkClicks call-to-action checks and the thumbnail and video-name
        /// requirements.
        /// </summary>
        string _videoContent = null;
        [SerializorProperty("vC", IsDynamic = true)]
        public string VideoContent
        {
            get
            {
                return _videoContent;
            }
            set
            {
                if (_videoContent == value)
                    return;
                _videoContent = value;
                RaisePropertyChanged(nameof(VideoContent));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// A video name is required with the video for VideoViews single ads, and for other
        /// objectives when a video is given without an image.
        /// </summary>
        string _videoName;
        [SerializorProperty("vN")]
        public string VideoName
        {
            get
            {
                return _videoName;
            }
            set
            {
                if (_videoName == value)
                    return;
                _videoName = value;
                RaisePropertyChanged(nameof(VideoName));
                ValidationStateChanged();
            }
        }

        private string _videoWebsiteUrl;
        [SerializorProperty("vWURL")]
        public string VideoWebsiteUrl
        {
            get
            {
                return _videoWebsiteUrl;
            }
            set
            {
                if (_videoWebsiteUrl == value)
                    return;
                _videoWebsiteUrl = value;
                RaisePropertyChanged(nameof(VideoWebsiteUrl));
                ValidationStateChanged();
            }
        }

        private string _videoDisplayLink;
        [SerializorProperty("VDL")]
        public string VideoDisplayLink
        {
            get
            {
                return _videoDisplayLink;
            }
            set
            {
                if (_videoDisplayLink == value)
                    return;
                _videoDisplayLink = value;
                RaisePropertyChanged(nameof(VideoDisplayLink));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The ad text is required for slideshows. For single ads it is required for every
        /// objective except OfferClaims, PostEngagement and EventResponses.
        /// </summary>
        string _message = null;
        [SerializorProperty("msg")]
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                if (_message == value)
                    return;
                _message = value;
                RaisePropertyChanged(nameof(Message));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// A title is required for slideshows and for single ads with the LinkClicks objective.
        /// </summary>
        string _title;
        [SerializorProperty("ttl")]
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title == value)
                    return;
                _title = value;
                RaisePropertyChanged(nameof(Title));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// These are the settings of a new campaign. Its CampaignName is required only when
        /// UseExistingCampaign is false, and its CallToActionType is the value every call-to-action
        /// check compares against the allowed types.
        /// </summary>
        Campaign _campaign = null;
        [SerializorProperty("c")]
        public Campaign Campaign
        {
            get
            {
                return _campaign;
            }
            set
            {
                if (_campaign == value)
                    return;
                _campaign = value;
                RaisePropertyChanged(nameof(Campaign));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// These are the settings of a new ad set. The age, budget, bid, date, location, interest,
        /// name, optimization, billing, frequency and bid-strategy checks read it only when
        /// UseExistingAdSet is false.
        /// </summary>
        AdSet _adSet = null;
        [SerializorProperty("aS")]
        public AdSet AdSet
        {
            get
            {
                return _adSet;
            }
            set
            {
                if (_adSet == value)
                    return;
                _adSet = value;
                RaisePropertyChanged(nameof(AdSet));
                ValidationStateChanged();
            }
        }

        string _pictureUrl = null;
        [SerializorProperty("p")]
        public string PictureUrl
        {
            get
            {
                return _pictureUrl;
            }
            set
            {
                if (_pictureUrl == value)
                    return;
                _pictureUrl = value;
                RaisePropertyChanged(nameof(PictureUrl));
                ValidationStateChanged();
            }
        }

        string _adName = null;
        [SerializorProperty("adN")]
        public string AdName
        {
            get
            {
                return _adName;
            }
            set
            {
                if (_adName == value)
                    return;
                _adName = value;
                RaisePropertyChanged(nameof(AdName));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Assigning the same list instance does nothing. Adding or removing items in place raises
        /// no notification, because the setter is never called.
        /// </summary>
        List<Campaign> _campaigns = null;
        [SerializorProperty("cmL")]
        public List<Campaign> Campaigns
        {
            get
            {
                return _campaigns;
            }
            set
            {
                if (_campaigns == value)
                    return;
                _campaigns = value;
                RaisePropertyChanged(nameof(Campaigns));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Assigning the same list instance does nothing. Changes made inside the list raise no
        /// notification, because only assigning a new list goes through this setter.
        /// </summary>
        List<AdSet> _adSets = null;
        [SerializorProperty("asL")]
        public List<AdSet> AdSets
        {
            get
            {
                return _adSets;
            }
            set
            {
                if (_adSets == value)
                    return;
                _adSets = value;
                RaisePropertyChanged(nameof(AdSets));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This switches the campaign check between requiring ExistingCampaign and requiring a name
        /// on Campaign; whichever side is not in use is not checked.
        /// </summary>
        bool _useExistingCampaign = false;
        [SerializorProperty("uEC")]
        public bool UseExistingCampaign
        {
            get
            {
                return _useExistingCampaign;
            }
            set
            {
                if (_useExistingCampaign == value)
                    return;
                _useExistingCampaign = value;
                RaisePropertyChanged(nameof(UseExistingCampaign));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// When this is true, only ExistingAdSet is checked. The ad-set settings,
        /// objective-to-optimization, billing, frequency and bid-strategy checks are all skipped.
        /// </summary>
        bool _useExistingAdSet = false;
        [SerializorProperty("uEAS")]
        public bool UseExistingAdSet
        {
            get
            {
                return _useExistingAdSet;
            }
            set
            {
                if (_useExistingAdSet == value)
                    return;
                _useExistingAdSet = value;
                RaisePropertyChanged(nameof(UseExistingAdSet));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This is checked only for being non-null, and only while UseExistingCampaign is true.
        /// </summary>
        Campaign _existingCampaign = null;
        [SerializorProperty("eC")]
        public Campaign ExistingCampaign
        {
            get
            {
                return _existingCampaign;
            }
            set
            {
                if (_existingCampaign == value)
                    return;
                _existingCampaign = value;
                RaisePropertyChanged(nameof(ExistingCampaign));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This is checked only for being non-null, and only while UseExistingAdSet is true.
        /// </summary>
        AdSet _existingAdSet = null;
        [SerializorProperty("eAS")]
        public AdSet ExistingAdSet
        {
            get
            {
                return _existingAdSet;
            }
            set
            {
                if (_existingAdSet == value)
                    return;
                _existingAdSet = value;
                RaisePropertyChanged(nameof(ExistingAdSet));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// These placement flags apply to the single-ad format only. The carousel and slideshow
        /// read the AdPlacement inside their own objects instead.
        /// </summary>
        AdPlacement _adPlacement = null;
        [SerializorProperty("adP")]
        public AdPlacement AdPlacement
        {
            get
            {
                return _adPlacement;
            }
            set
            {
                if (_adPlacement == value)
                    return;
                _adPlacement = value;
                RaisePropertyChanged(nameof(AdPlacement));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Validation reads the EventID through a null-conditional, so a null Event is reported the
        /// same way as a blank EventID when the objective is EventResponses.
        /// </summary>
        Event _event = null;
        [SerializorProperty("eV")]
        public Event Event
        {
            get
            {
                return _event;
            }
            set
            {
                if (_event == value)
                    return;
                _event = value;
                RaisePropertyChanged(nameof(Event));
                ValidationStateChanged();
            }
        }

        ObservableCollection<Event> _events = null;
        [SerializorProperty("eVs")]
        public ObservableCollection<Event> Events
        {
            get
            {
                return _events;
            }
            set
            {
                if (_events == value)
                    return;
                _events = value;
                RaisePropertyChanged(nameof(Events));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Validation reads the OfferID through a null-conditional, so a null Offer is reported as
        /// missing, just like a blank OfferID, when the objective is OfferClaims.
        /// </summary>
        Offer _offer = null;
        [SerializorProperty("oF")]
        public Offer Offer
        {
            get
            {
                return _offer;
            }
            set
            {
                if (_offer == value)
                    return;
                _offer = value;
                RaisePropertyChanged(nameof(Offer));
                ValidationStateChanged();
            }
        }

        ObservableCollection<Offer> _offers = null;
        [SerializorProperty("oFs")]
        public ObservableCollection<Offer> Offers
        {
            get
            {
                return _offers;
            }
            set
            {
                if (_offers == value)
                    return;
                _offers = value;
                RaisePropertyChanged(nameof(Offers));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// For PostEngagement, only a non-null PagePost with a blank PagePostID is reported. A null
        /// PagePost passes that check.
        /// </summary>
        private PagePost _pagePost = null;
        [SerializorProperty("pP")]
        public PagePost PagePost
        {
            get
            {
                return _pagePost;
            }
            set
            {
                if (_pagePost == value)
                    return;
                _pagePost = value;
                RaisePropertyChanged(nameof(PagePost));
                ValidationStateChanged();
            }
        }

        private ObservableCollection<PagePost> _pagePosts = null;
        [SerializorProperty("pPs")]
        public ObservableCollection<PagePost> PagePosts
        {
            get
            {
                return _pagePosts;
            }
            set
            {
                if (_pagePosts == value)
                    return;
                _pagePosts = value;
                RaisePropertyChanged(nameof(PagePosts));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// A pixel ID is required only when the objective is Conversions.
        /// </summary>
        string _pixelId = null;
        [SerializorProperty("pxlID")]
        public string PixelId
        {
            get
            {
                return _pixelId;
            }
            set
            {
                if (_pixelId == value)
                    return;
                _pixelId = value;
                RaisePropertyChanged(nameof(PixelId));
                ValidationStateChanged();
            }
        }

        StandardEventBasedConversion _conversionCustomEventType;
        [SerializorProperty("cCET")]
        public StandardEventBasedConversion ConversionCustomEventType
        {
            get
            {
                return _conversionCustomEventType;
            }
            set
            {
                if (_conversionCustomEventType == value)
                    return;
                _conversionCustomEventType = value;
                RaisePropertyChanged(nameof(ConversionCustomEventType));
                ValidationStateChanged();
            }
        }

        SpecialAdCategory _specialCategory;
        [SerializorProperty("sAC")]
        public SpecialAdCategory SpecialCategory
        {
            get
            {
                return _specialCategory;
            }
            set
            {
                if (_specialCategory == value)
                    return;
                _specialCategory = value;
                RaisePropertyChanged(nameof(SpecialCategory));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// An Instagram username is required whenever an Instagram stream placement is selected on
        /// the single ad or the carousel. It is also required for LinkClicks whenever the carousel
        /// is in use, whatever its placements.
        /// </summary>
        string _instagramUsername = null;
        [SerializorProperty("iGUN")]
        public string InstagramUsername
        {
            get
            {
                return _instagramUsername;
            }
            set
            {
                if (_instagramUsername == value)
                    return;
                _instagramUsername = value;
                RaisePropertyChanged(nameof(InstagramUsername));
                ValidationStateChanged();
            }
        }

        string _objectStoryId = null;
        [SerializorProperty("oSID")]
        public string ObjectStoryId
        {
            get
            {
                return _objectStoryId;
            }
            set
            {
                if (_objectStoryId == value)
                    return;
                _objectStoryId = value;
                RaisePropertyChanged(nameof(ObjectStoryId));
                ValidationStateChanged();
            }
        }

        CarouselAd _carouselAd = null;
        [SerializorProperty("crslAd")]
        public CarouselAd CarouselAd
        {
            get
            {
                return _carouselAd;
            }
            set
            {
                if (_carouselAd == value)
                    return;
                _carouselAd = value;
                RaisePropertyChanged(nameof(CarouselAd));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The ad-format checks ignore this flag while UseSlideshowAd is true, because the
        /// slideshow branch is tested first.
        /// </summary>
        private bool _useCarouselAd = false;
        [SerializorProperty("uCrslAd")]
        public bool UseCarouselAd
        {
            get
            {
                return _useCarouselAd;
            }
            set
            {
                if (_useCarouselAd == value)
                    return;
                _useCarouselAd = value;
                RaisePropertyChanged(nameof(UseCarouselAd));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Slideshow checks read this object only when UseSlideshowAd is true. If it is null at
        /// that point, no ad-format checks run at all.
        /// </summary>
        SlideshowAd _slideshowAd = null;
        [SerializorProperty("sldAd")]
        public SlideshowAd SlideshowAd
        {
            get
            {
                return _slideshowAd;
            }
            set
            {
                if (_slideshowAd == value)
                    return;
                _slideshowAd = value;
                RaisePropertyChanged(nameof(SlideshowAd));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This flag takes priority over UseCarouselAd in validation. For OfferClaims it is
        /// reported in the objective block and again in the slideshow block, so that issue appears
        /// twice. It also skips the VideoViews call-to-action checks.
        /// </summary>
        bool _useSlideshowAd = false;
        [SerializorProperty("uSldwAd")]
        public bool UseSlideshowAd
        {
            get
            {
                return _useSlideshowAd;
            }
            set
            {
                if (_useSlideshowAd == value)
                    return;
                _useSlideshowAd = value;
                RaisePropertyChanged(nameof(UseSlideshowAd));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Validation treats a store URL as missing when it is null, empty or whitespace. It is
        /// required for LinkClicks, AppInstalls, Conversions and Reach, and for BrandAwareness
        /// image-only single ads.
        /// </summary>
        string _storeUrl = null;
        [SerializorProperty("sURL")]
        public string StoreURL
        {
            get
            {
                return _storeUrl;
            }
            set
            {
                if (_storeUrl == value)
                    return;
                _storeUrl = value;
                // The value is copied into CarouselAd.Link so the carousel link follows the store
                // URL. Assigning a new CarouselAd later does not copy it again, so set CarouselAd
                // before StoreURL when both change.
                if (CarouselAd != null)
                    this.CarouselAd.Link = value;
                RaisePropertyChanged(nameof(StoreURL));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This setter does not call ValidationStateChanged. Validation reads only
        /// FacebookMarketingChannel, never this list.
        /// </summary>
        List<ChannelFacebookMarketing> _facebookMarketingChannels;
        [SerializorProperty("fMCs")]
        public List<ChannelFacebookMarketing> FacebookMarketingChannels
        {
            get { return _facebookMarketingChannels; }
            set
            {
                if (_facebookMarketingChannels == value)
                    return;
                _facebookMarketingChannels = value;
                RaisePropertyChanged(nameof(FacebookMarketingChannels));
            }
        }

        /// <summary>
        /// While this is null, ValidationIssues reports NoFacebookMarketingChannelHasBeenSelected.
        /// </summary>
        ChannelFacebookMarketing _facebookMarketingChannel;
        [SerializorProperty("fMC")]
        public ChannelFacebookMarketing FacebookMarketingChannel
        {
            get { return _facebookMarketingChannel; }
            set
            {
                if (_facebookMarketingChannel == value)
                    return;
                _facebookMarketingChannel = value;
                RaisePropertyChanged(nameof(FacebookMarketingChannel));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Like FacebookMarketingChannels, this setter skips ValidationStateChanged. Validation
        /// reads only FacebookPage.
        /// </summary>
        List<FacebookPage> _facebookPages;
        [SerializorProperty("fbPs")]
        public List<FacebookPage> FacebookPages
        {
            get { return _facebookPages; }
            set
            {
                if (_facebookPages == value)
                    return;
                _facebookPages = value;
                RaisePropertyChanged(nameof(FacebookPages));
            }
        }

        /// <summary>
        /// While this is null, ValidationIssues reports NoFacebookPageHasBeenProvided.
        /// </summary>
        FacebookPage _facebookPage;
        [SerializorProperty("fbP")]
        public FacebookPage FacebookPage
        {
            get { return _facebookPage; }
            set
            {
                if (_facebookPage == value)
                    return;
                _facebookPage = value;
                RaisePropertyChanged(nameof(FacebookPage));
                ValidationStateChanged();
            }
        }

        #region Methods

        /// <summary>
        /// This is a fixed value: every instance reports Advertising, whatever its settings.
        /// </summary>
        public override DeliveryTypes DeliveryType
        {
            get
            {
                return DeliveryTypes.Advertising;
            }
        }

        /// <summary>
        /// This is a fixed label returned by every instance, whatever its settings.
        /// </summary>
        public override string DeliveryMethod
        {
            get
            {
                return "Facebook Marketing";
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Identify validation issues on the template configuration for social media delivery.
        /// </summary>
        public override List<string> ValidationIssues
        {
            // The getter builds on the list returned by the base class and appends one message for
            // each failed check. It never returns early, so a single read reports every problem at
            // once. The checks run in blocks: required selections, objective-specific needs,
            // campaign and ad set, the active ad format, then optimization, billing and
            // bid-strategy rules for a new ad set. Because several blocks can test the same
            // condition, the same message can be added more than once.
            get
            {
                List<string> issues = base.ValidationIssues;
                // Name is read once here and passed to every message factory, so each issue
                // identifies this template.
                var _name = Name;

                if (FacebookMarketingChannel == null)
                {
                    issues.Add(PluginValidationIssue.NoFacebookMarketingChannelHasBeenSelected(_name));
                }
                if (FacebookPage == null)
                {
                    issues.Add(PluginValidationIssue.NoFacebookPageHasBeenProvided(_name));
                }
                if (HasAdTypeOnUI == false)
                {
                    issues.Add(PluginValidationIssue.NoObjectiveHasBeenSelected(_name));
                }

                // These are the objective-specific requirements. Objectives without a case here,
                // such as BrandAwareness and PageLikes, add nothing in this block.
                switch (Objective)
                {
                    case CampaignObjective.LinkClicks:
                        // For LinkClicks the store URL is always required, while the
                        // call-to-action checks below apply only when a video is present.
                        if (String.IsNullOrWhiteSpace(StoreURL))
                        {
                            issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(_name));
                        }
                        // With a video but no call to action chosen, only the missing-choice issue
                        // is added. With one chosen, Campaign.CallToActionType must be ShopNow,
                        // LearnMore, SignUp, Download, WatchMore or BookTravel. Example: a video
                        // is set, HasCTAOnUI is true and the type is any other value, so
                        // NoCorrectCallToActionHasBeenSelected is added.
                        if (!HasCTAOnUI && !String.IsNullOrWhiteSpace(VideoContent))
                        {
                            issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(_name));
                        }
                        else if (!String.IsNullOrWhiteSpace(VideoContent) && (Campaign.CallToActionType != CallToActionType.ShopNow
                            && Campaign.CallToActionType != CallToActionType.LearnMore && Campaign.CallToActionType != CallToActionType.SignUp
                            && Campaign.CallToActionType != CallToActionType.Download && Campaign.CallToActionType != CallToActionType.WatchMore
                            && Campaign.CallToActionType != CallToActionType.BookTravel))
                        {
                            issues.Add(PluginValidationIssue.NoCorrectCallToActionHasBeenSelected(_name));
                        }
                        // Under LinkClicks the carousel needs an Instagram username even when no
                        // Instagram placement is chosen.
                        if (UseCarouselAd && String.IsNullOrWhiteSpace(InstagramUsername))
                        {
                            issues.Add(PluginValidationIssue.NoInstagramUsernameHasBeenProvided(_name));
                        }
                        break;
                    case CampaignObjective.AppInstalls:
                        if (String.IsNullOrWhiteSpace(StoreURL))
                        {
                            issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(_name));
                        }
                        break;
                    // Conversions needs both a store URL and a pixel ID; each missing value adds
                    // its own issue.
                    case CampaignObjective.Conversions:
                        if (String.IsNullOrWhiteSpace(StoreURL))
                        {
                            issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(_name));
                        }
                        if (String.IsNullOrWhiteSpace(PixelId))
                        {
                            issues.Add(PluginValidationIssue.NoPixelIDHasBeenProvided(_name));
                        }
                        break;
                    case CampaignObjective.EventResponses:
                        // The null-conditional makes a null Event yield a null ID, which
                        // IsNullOrWhiteSpace treats as missing.
                        if (String.IsNullOrWhiteSpace(Event?.EventID))
                        {
                            issues.Add(PluginValidationIssue.NoEventHasBeenSelected(_name));
                        }
                        break;
                    case CampaignObjective.OfferClaims:
                        if (String.IsNullOrWhiteSpace(Offer?.OfferID))
                        {
                            issues.Add(PluginValidationIssue.NoOfferHasBeenSelected(_name));
                        }
                        // This is added here for OfferClaims, and the slideshow block below adds
                        // it again because OfferClaims is also on that block's disallowed list.
                        if (UseSlideshowAd)
                        {
                            issues.Add(PluginValidationIssue.SlideshowAdIsNotAllowedForSelectedObjective(_name));
                        }
                        break;
                    case CampaignObjective.PostEngagement:
                        // A null PagePost skips this check. Only an existing PagePost without an
                        // ID adds the issue produced by NoOfferHasBeenSelected.
                        if (PagePost != null && String.IsNullOrWhiteSpace(PagePost.PagePostID))
                        {
                            issues.Add(PluginValidationIssue.NoOfferHasBeenSelected(_name));
                        }
                        break;
                    case CampaignObjective.VideoViews:
                        // This whole block is skipped for slideshows. A non-blank StoreURL and a
                        // null StoreURL both lead to the same call-to-action checks. A StoreURL
                        // that is empty or only whitespace but not null reaches neither, because
                        // its trimmed length is zero and the else branch is not taken.
                        if (!UseSlideshowAd)
                        {
                            if (StoreURL != null)
                            {
                                if (StoreURL.Trim().Length > 0)
                                {
                                    if (!HasCTAOnUI)
                                    {
                                        issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(_name));
                                    }
                                    else if (Campaign.CallToActionType != CallToActionType.ShopNow && Campaign.CallToActionType != CallToActionType.LearnMore
                                        && Campaign.CallToActionType != CallToActionType.SignUp && Campaign.CallToActionType != CallToActionType.Download
                                        && Campaign.CallToActionType != CallToActionType.WatchMore && Campaign.CallToActionType != CallToActionType.BookTravel)
                                    {
                                        issues.Add(PluginValidationIssue.NoCorrectCallToActionHasBeenSelected(_name));
                                    }
                                }
                            }
                            else if (String.IsNullOrWhiteSpace(StoreURL))
                            {
                                if (!HasCTAOnUI)
                                {
                                    issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(_name));
                                }
                                else if (Campaign.CallToActionType != CallToActionType.ShopNow && Campaign.CallToActionType != CallToActionType.LearnMore
                                    && Campaign.CallToActionType != CallToActionType.SignUp && Campaign.CallToActionType != CallToActionType.Download
                                    && Campaign.CallToActionType != CallToActionType.WatchMore && Campaign.CallToActionType != CallToActionType.BookTravel)
                                {
                                    issues.Add(PluginValidationIssue.NoCorrectCallToActionHasBeenSelected(_name));
                                }
                            }
                        }
                        break;
                    case CampaignObjective.Reach:
                        if (String.IsNullOrWhiteSpace(StoreURL))
                        {
                            issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(_name));
                        }
                        break;
                }

                // Only one side of the campaign choice is validated: the selected existing
                // campaign, or the name of the new one.
                if (UseExistingCampaign)
                {
                    if (ExistingCampaign == null)
                    {
                        issues.Add(PluginValidationIssue.NoExistingCampaignHasBeenSelected(_name));
                    }
                }
                else
                {
                    // Campaign is dereferenced directly here, relying on the non-null object the
                    // constructor creates.
                    if (String.IsNullOrWhiteSpace(this.Campaign.CampaignName))
                    {
                        issues.Add(PluginValidationIssue.NoCampaignNameHasBeenProvided(_name));
                    }
                }

                // The ad-set checks below only apply when a new ad set is being defined. Each
                // failed field adds its own issue.
                if (UseExistingAdSet)
                {
                    if (ExistingAdSet == null)
                    {
                        issues.Add(PluginValidationIssue.NoExistingAdSetHasBeenSelected(_name));
                    }
                }
                else
                {
                    // Example: MinAge 40 and MaxAge 30 give AgeRangeIsInvalid. MaxAge 70 gives
                    // MaximumAgeMustBe65 even when the range itself is valid.
                    if (this.AdSet.MinAge > this.AdSet.MaxAge)
                    {
                        issues.Add(PluginValidationIssue.AgeRangeIsInvalid(_name));
                    }
                    if (this.AdSet.MaxAge > 65)
                    {
                        issues.Add(PluginValidationIssue.MaximumAgeMustBe65(_name));
                    }
                    // A lifetime budget of 10000 or less is flagged, so 10000 is reported and
                    // 10000.01 passes. Other budget types skip this check.
                    if (this.AdSet.BudgetType == BudgetType.Lifetime && this.AdSet.BudgetAmount <= (10000 * 1))
                    {
                        issues.Add(PluginValidationIssue.LifetimeBudgetIsSmall(_name));
                    }
                    if (String.IsNullOrWhiteSpace(this.AdSet.Location))
                    {
                        issues.Add(PluginValidationIssue.NoLocationHasBeenProvided(_name));
                    }
                    if (String.IsNullOrWhiteSpace(this.AdSet.Interests))
                    {
                        issues.Add(PluginValidationIssue.NoInterestHasBeenProvided(_name));
                    }
                    // A lifetime budget of 0 therefore reports both this issue and the
                    // small-lifetime issue above.
                    if (this.AdSet.BudgetAmount <= 0)
                    {
                        issues.Add(PluginValidationIssue.NoProperBudgetAmountHasBeenProvided(_name));
                    }
                    // Example: MaxBidValue 50 with BudgetAmount 40 is reported, while 40 with 40
                    // passes. A zero bid passes this check but is caught by the bid check below.
                    if (this.AdSet.MaxBidValue > this.AdSet.BudgetAmount)
                    {
                        issues.Add(PluginValidationIssue.MaxBidValueMustBeLessThanOrEqualTheBudgetAmount(_name));
                    }
                    // DateTime.Today is midnight local time, so an end date at any time later
                    // today passes, while midnight today or any earlier date fails. The explicit
                    // null test is needed because a lifted comparison with null yields false.
                    if (this.AdSet.EndDate == null || this.AdSet.EndDate <= DateTime.Today)
                    {
                        issues.Add(PluginValidationIssue.EndDateMustBeAtLeastOneDayAfterToday(_name));
                    }
                    if (this.AdSet.MaxBidValue <= 0)
                    {
                        issues.Add(PluginValidationIssue.NoProperMaximumBidValueHasBeenProvided(_name));
                    }
                    if (String.IsNullOrWhiteSpace(this.AdSet.AdSetName))
                    {
                        issues.Add(PluginValidationIssue.NoAdSetNameHasBeenProvided(_name));
                    }
                }

                // Only one ad format is validated: the slideshow if UseSlideshowAd is true, else
                // the carousel if UseCarouselAd is true, else the single ad. If the chosen
                // format's object is null, no format checks run.
                if (UseSlideshowAd)
                {
                    if (SlideshowAd != null)
                    {
                        // The slideshow is rejected for EventResponses, OfferClaims, PageLikes,
                        // PostEngagement and VideoViews. It is accepted for the other objectives.
                        if (Objective == CampaignObjective.EventResponses || Objective == CampaignObjective.OfferClaims
                            || Objective == CampaignObjective.PageLikes || Objective == CampaignObjective.PostEngagement
                            || Objective == CampaignObjective.VideoViews)
                        {
                            issues.Add(PluginValidationIssue.SlideshowAdIsNotAllowedForSelectedObjective(_name));
                        }
                        if (String.IsNullOrWhiteSpace(Title))
                        {
                            issues.Add(PluginValidationIssue.NoAdTitleHasBeenProvided(_name));
                        }
                        if (String.IsNullOrWhiteSpace(Message))
                        {
                            issues.Add(PluginValidationIssue.NoAdTextHasBeenProvided(_name));
                        }
                        // ImageDuration must be above zero and TransitionDuration must be zero or
                        // more. The constructor's value of 1000 for each passes both.
                        if (SlideshowAd.ImageDuration <= 0)
                        {
                            issues.Add(PluginValidationIssue.ImageDurationMustBeGreaterThan(_name));
                        }
                        if (SlideshowAd.TransitionDuration < 0)
                        {
                            issues.Add(PluginValidationIssue.ImageDurationMustBeGreaterThan(_name));
                        }
                        // A missing slideshow call to action matters only for LinkClicks and
                        // Conversions; other objectives accept the slideshow without one.
                        if (!HasSlideshowAdCTAOnUI)
                        {
                            if (Objective == CampaignObjective.LinkClicks || Objective == CampaignObjective.Conversions)
                            {
                                issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(_name));
                            }
                        }
                        // With a null image list, both lifted comparisons are false, so neither
                        // count issue fires and the else branch below reports NoImageHasBeenAdded.
                        // Examples: 2 images are too few, 11 are too many, and 0 reports both the
                        // minimum and NoImageHasBeenAdded.
                        if (SlideshowAd.SlideshowImages?.Count < 3)
                        {
                            issues.Add(PluginValidationIssue.MinimumOfThreeImagesAreRequired(_name));
                        }
                        if (SlideshowAd.SlideshowImages?.Count > 10)
                        {
                            issues.Add(PluginValidationIssue.OnlyAMaximumOfTenImagesAreAllowed(_name));
                        }
                        if (SlideshowAd.SlideshowImages?.Count > 0)
                        {
                            // Images with a null Picture are reported once, however many such
                            // images there are.
                            if (SlideshowAd.SlideshowImages.Any(rec => rec.Picture == null))
                            {
                                issues.Add(PluginValidationIssue.SomeImagesForSlideshowHaveNotBeenProvided(_name));
                            }
                        }
                        else
                        {
                            issues.Add(PluginValidationIssue.NoImageHasBeenAdded(_name));
                        }
                        // This fires only when the right column is the sole placement selected.
                        // Any other placement flag set alongside it passes.
                        if (SlideshowAd.AdPlacement.DesktopFeed == false && SlideshowAd.AdPlacement.InstagramStream == false && SlideshowAd.AdPlacement.MobileExternal == false
                            && SlideshowAd.AdPlacement.MobileFeed == false && SlideshowAd.AdPlacement.RightColumn == true)
                        {
                            issues.Add(PluginValidationIssue.SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement(_name));
                        }
                    }
                }
                else if (UseCarouselAd)
                {
                    if (CarouselAd != null)
                    {
                        // The image carousel and the video carousel are rejected for the same five
                        // objectives; only the reported message differs.
                        if (CarouselAd.UseVideo == false)
                        {
                            if (Objective == CampaignObjective.EventResponses || Objective == CampaignObjective.OfferClaims
                                || Objective == CampaignObjective.PageLikes || Objective == CampaignObjective.PostEngagement
                                || Objective == CampaignObjective.VideoViews)
                            {
                                issues.Add(PluginValidationIssue.ImageCarouselAdIsNotAllowedForSelectedObjective(_name));
                            }
                        }
                        else
                        {
                            if (Objective == CampaignObjective.EventResponses || Objective == CampaignObjective.OfferClaims
                                || Objective == CampaignObjective.PageLikes || Objective == CampaignObjective.PostEngagement
                                || Objective == CampaignObjective.VideoViews)
                            {
                                issues.Add(PluginValidationIssue.VideoCarouselAdIsNotAllowedForSelectedObjective(_name));
                            }
                        }
                        if (String.IsNullOrWhiteSpace(CarouselAd.Message))
                        {
                            issues.Add(PluginValidationIssue.NoCarouselAdMessageHasBeenProvided(_name));
                        }
                        // This link is normally filled from StoreURL by its setter, so it is blank
                        // only when no store URL was set after this carousel was assigned, or when
                        // the link was cleared directly.
                        if (String.IsNullOrWhiteSpace(CarouselAd.Link))
                        {
                            issues.Add(PluginValidationIssue.NoCarouselAdLinkHasBeenProvided(_name));
                        }
                        // Without a carousel call to action chosen, only the Conversions objective
                        // reports it; the outer exclusions leave only that case able to add the
                        // issue.
                        if (!HasCarouselAdCtaonUI)
                        {
                            if (Objective != CampaignObjective.OfferClaims && Objective != CampaignObjective.PostEngagement && Objective != CampaignObjective.EventResponses
                            && Objective != CampaignObjective.VideoViews)
                            {
                                if (Objective == CampaignObjective.Conversions)
                                {
                                    issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(_name));
                                }
                            }
                        }
                        // Conversions, and objectives without a case, accept any placement
                        // combination. EventResponses rejects Instagram and mobile-external
                        // placements, while OfferClaims, PageLikes and PostEngagement reject
                        // Instagram.
                        if (CarouselAd?.AdPlacement != null)
                        {
                            if (CarouselAd.AdPlacement.DesktopFeed || CarouselAd.AdPlacement.RightColumn || CarouselAd.AdPlacement.MobileFeed || CarouselAd.AdPlacement.InstagramStream
                                || CarouselAd.AdPlacement.MobileExternal)
                            {
                                switch (Objective)
                                {
                                    case CampaignObjective.Conversions:
                                        break;
                                    case CampaignObjective.EventResponses:
                                        if (CarouselAd.AdPlacement.InstagramStream || CarouselAd.AdPlacement.MobileExternal)
                                        {
                                            issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(_name));
                                        }
                                        break;
                                    case CampaignObjective.OfferClaims:
                                        if (CarouselAd.AdPlacement.InstagramStream)
                                        {
                                            issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(_name));
                                        }
                                        break;
                                    case CampaignObjective.PageLikes:
                                        if (CarouselAd.AdPlacement.InstagramStream)
                                        {
                                            issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(_name));
                                        }
                                        break;
                                    case CampaignObjective.PostEngagement:
                                        if (CarouselAd.AdPlacement.InstagramStream)
                                        {
                                            issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(_name));
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // With no placement flag set, every objective except LinkClicks
                                // reports NoAdPlacementSelected.
                                if (Objective != CampaignObjective.LinkClicks)
                                {
                                    issues.Add(PluginValidationIssue.NoAdPlacementSelected(_name));
                                }
                            }
                            if (CarouselAd.AdPlacement.InstagramStream)
                            {
                                if (String.IsNullOrWhiteSpace(InstagramUsername))
                                {
                                    issues.Add(PluginValidationIssue.NoInstagramUsernameHasBeenProvided(_name));
                                }
                            }
                        }
                        // A null card list compares false here and is reported by the else branch
                        // below. Eleven cards or more add the maximum issue.
                        if (CarouselAd.LinkObjects?.Count > 10)
                        {
                            issues.Add(PluginValidationIssue.OnlyMaximumOfTenLinkObjectsAreAllowed(_name));
                        }
                        if (CarouselAd.LinkObjects != null)
                        {
                            if (CarouselAd.LinkObjects.Count > 0)
                            {
                                // Image cards need a Picture. Video cards need a Picture, a
                                // VideoAd and a VideoName, and their VideoNames must not repeat.
                                // Each rule is reported once for the whole list.
                                if (CarouselAd.UseVideo == false)
                                {
                                    if (CarouselAd.LinkObjects.Any(rec => rec.Picture == null))
                                    {
                                        issues.Add(PluginValidationIssue.NoPictureForCarouselCardHasBeenProvided(_name));
                                    }
                                }
                                else
                                {
                                    if (CarouselAd.LinkObjects.Any(rec => rec.Picture == null))
                                    {
                                        issues.Add(PluginValidationIssue.NoVideoURLForCarouselCardHasBeenProvided(_name));
                                    }
                                    if (CarouselAd.LinkObjects.Any(rec => String.IsNullOrWhiteSpace(rec.VideoAd)))
                                    {
                                        issues.Add(PluginValidationIssue.NoVideoNameForCarouselCardHasBeenProvided(_name));
                                    }
                                    if (CarouselAd.LinkObjects.Any(rec => String.IsNullOrWhiteSpace(rec.VideoName)))
                                    {
                                        issues.Add(PluginValidationIssue.NoVideoNameForCarouselCardHasBeenProvided(_name));
                                    }
                                    // GroupBy puts cards with the same VideoName into one group,
                                    // including cards whose name is null. Two unnamed cards
                                    // therefore also report duplicated names.
                                    if (CarouselAd.LinkObjects.GroupBy(n => n.VideoName).Any(c => c.Count() > 1))
                                    {
                                        issues.Add(PluginValidationIssue.DuplicatedVideoNamesAreNotAllowed(_name));
                                    }
                                }

                                // The card name, description and link are required for every card,
                                // whether the carousel uses images or video.
                                if (CarouselAd.LinkObjects.Any(rec => String.IsNullOrWhiteSpace(rec.CardName)))
                                {
                                    issues.Add(PluginValidationIssue.NoNameForCarouselCardHasBeenProvided(_name));
                                }
                                if (CarouselAd.LinkObjects.Any(rec => String.IsNullOrWhiteSpace(rec.CardDescription)))
                                {
                                    issues.Add(PluginValidationIssue.NoDescriptionForCarouselCardHasBeenProvided(_name));
                                }
                                if (CarouselAd.LinkObjects.Any(rec => String.IsNullOrWhiteSpace(rec.Link)))
                                {
                                    issues.Add(PluginValidationIssue.NoLinkForTheCarouselCardHasBeenProvided(_name));
                                }
                            }
                            // Example: a single complete card passes the per-card checks but still
                            // reports AMinimumOfTwoCarouselCardsIsRequired. An empty list skips
                            // the per-card checks and reports the same issue.
                            if (CarouselAd.LinkObjects.Count < 2)
                            {
                                issues.Add(PluginValidationIssue.AMinimumOfTwoCarouselCardsIsRequired(_name));
                            }
                        }
                        else
                        {
                            issues.Add(PluginValidationIssue.NoCarouselCardHasBeenAdded(_name));
                        }
                    }
                }
                else
                {
                    // Single-ad format: an ad name is required here, unlike in the carousel and
                    // slideshow branches.
                    if (String.IsNullOrWhiteSpace(AdName))
                    {
                        issues.Add(PluginValidationIssue.NoAdNameHasBeenProvided(_name));
                    }
                    // VideoViews needs a video, a video name and a thumbnail image; each missing
                    // one adds its own issue.
                    if (Objective == CampaignObjective.VideoViews)
                    {
                        if (String.IsNullOrWhiteSpace(VideoContent))
                        {
                            issues.Add(PluginValidationIssue.VideoIsRequired(_name));
                        }
                        if (String.IsNullOrWhiteSpace(VideoName))
                        {
                            issues.Add(PluginValidationIssue.NoVideoNameHasBeenProvided(_name));
                        }
                        if (ImageContent == null)
                        {
                            issues.Add(PluginValidationIssue.ThumbnailImageForVideoIsRequired(_name));
                        }
                    }
                    else
                    {
                        if (Objective == CampaignObjective.OfferClaims)
                        {
                            if (ImageContent == null)
                            {
                                issues.Add(PluginValidationIssue.ImageIsRequired(_name));
                            }
                        }
                        // This media rule covers AppInstalls, Conversions, PageLikes, Reach and
                        // BrandAwareness. At least an image or a video is needed, and a video
                        // without an image needs a name. Example: AppInstalls with only an image
                        // passes the first two checks.
                        if (Objective != CampaignObjective.OfferClaims && Objective != CampaignObjective.PostEngagement && Objective != CampaignObjective.EventResponses && Objective != CampaignObjective.LinkClicks)
                        {
                            if (ImageContent == null && String.IsNullOrWhiteSpace(VideoContent))
                            {
                                issues.Add(PluginValidationIssue.EitherImageOrVideoIsRequired(_name));
                            }
                            if (ImageContent == null && !(String.IsNullOrWhiteSpace(VideoContent)) && String.IsNullOrWhiteSpace(VideoName))
                            {
                                issues.Add(PluginValidationIssue.NoVideoNameHasBeenProvided(_name));
                            }
                            if (ImageContent != null && String.IsNullOrWhiteSpace(VideoContent))
                            {
                                // A BrandAwareness ad with an image and no video additionally
                                // needs a store URL.
                                if (Objective == CampaignObjective.BrandAwareness && string.IsNullOrWhiteSpace(StoreURL))
                                {
                                    issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(_name));
                                }
                            }
                            if (VideoContent != null || VideoContent != String.Empty)
                            {
                                if (ImageContent == null)
                                {
                                    issues.Add(PluginValidationIssue.ThumbnailImageForVideoIsRequired(_name));
                                }
                            }
                        }
                        // For Conversions with an Instagram stream or right-column placement,
                        // these repeat the general media checks above, so the same issues can be
                        // listed twice.
                        if (Objective == CampaignObjective.Conversions)
                        {
                            if (this.AdPlacement.InstagramStream || this.AdPlacement.RightColumn)
                            {
                                if (ImageContent == null && String.IsNullOrWhiteSpace(VideoContent))
                                {
                                    issues.Add(PluginValidationIssue.EitherImageOrVideoIsRequired(_name));
                                }
                                if (ImageContent == null && !(String.IsNullOrWhiteSpace(VideoContent)) && String.IsNullOrWhiteSpace(VideoName))
                                {
                                    issues.Add(PluginValidationIssue.NoVideoNameHasBeenProvided(_name));
                                }
                                if (!String.IsNullOrWhiteSpace(VideoContent) && ImageContent == null)
                                {
                                    issues.Add(PluginValidationIssue.ThumbnailImageForVideoIsRequired(_name));
                                }
                            }
                        }
                        // For LinkClicks a video is optional, but when one is given it needs a
                        // thumbnail image.
                        if (Objective == CampaignObjective.LinkClicks)
                        {
                            if (!String.IsNullOrWhiteSpace(VideoContent) && ImageContent == null)
                            {
                                issues.Add(PluginValidationIssue.ThumbnailImageForVideoIsRequired(_name));
                            }
                        }
                    }
                    // After the exclusions, only Conversions and LinkClicks report a missing call
                    // to action. For LinkClicks with a video, the objective block above adds the
                    // same issue as well.
                    if (!HasCTAOnUI)
                    {
                        if (Objective != CampaignObjective.OfferClaims && Objective != CampaignObjective.PostEngagement && Objective != CampaignObjective.EventResponses
                            && Objective != CampaignObjective.VideoViews)
                        {
                            if (Objective == CampaignObjective.Conversions || Objective == CampaignObjective.LinkClicks)
                            {
                                issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(_name));
                            }
                        }
                    }
                    // A title is required for single ads only when the objective is LinkClicks.
                    if (Objective == CampaignObjective.LinkClicks)
                    {
                        if (String.IsNullOrWhiteSpace(Title))
                        {
                            issues.Add(PluginValidationIssue.NoAdTitleHasBeenProvided(_name));
                        }
                    }
                    // The ad text check is skipped for OfferClaims, PostEngagement and
                    // EventResponses; every other objective needs a non-blank Message.
                    if (Objective != CampaignObjective.OfferClaims && Objective != CampaignObjective.PostEngagement && Objective != CampaignObjective.EventResponses
                        && String.IsNullOrWhiteSpace(Message))
                    {
                        issues.Add(PluginValidationIssue.NoAdTextHasBeenProvided(_name));
                    }
                    // This uses the same objective-to-placement rules as the carousel, with
                    // AppInstalls also accepting any combination.
                    if (this.AdPlacement.DesktopFeed || this.AdPlacement.RightColumn || this.AdPlacement.MobileFeed || this.AdPlacement.InstagramStream || this.AdPlacement.MobileExternal)
                    {
                        switch (Objective)
                        {
                            case CampaignObjective.AppInstalls:
                                break;
                            case CampaignObjective.Conversions:
                                break;
                            case CampaignObjective.EventResponses:
                                if (this.AdPlacement.InstagramStream || this.AdPlacement.MobileExternal)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(_name));
                                }
                                break;
                            case CampaignObjective.OfferClaims:
                                if (this.AdPlacement.InstagramStream)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(_name));
                                }
                                break;
                            case CampaignObjective.PageLikes:
                                if (this.AdPlacement.InstagramStream)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(_name));
                                }
                                break;
                            case CampaignObjective.PostEngagement:
                                if (this.AdPlacement.InstagramStream)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(_name));
                                }
                                break;
                        }
                    }
                    else
                    {
                        // With no placement flag set, every objective except LinkClicks reports
                        // NoAdPlacementSelected.
                        if (Objective != CampaignObjective.LinkClicks)
                        {
                            issues.Add(PluginValidationIssue.NoAdPlacementSelected(_name));
                        }
                    }
                    // Selecting the Instagram stream placement requires an Instagram username,
                    // whatever the objective.
                    if (this.AdPlacement.InstagramStream == true)
                    {
                        if (String.IsNullOrWhiteSpace(InstagramUsername))
                        {
                            issues.Add(PluginValidationIssue.NoInstagramUsernameHasBeenProvided(_name));
                        }
                    }
                    // For PageLikes, VideoViews and EventResponses, a right-column-only placement
                    // is rejected. Any other flag set alongside the right column passes.
                    if (Objective == CampaignObjective.PageLikes || Objective == CampaignObjective.VideoViews || Objective == CampaignObjective.EventResponses)
                    {
                        if (this.AdPlacement.DesktopFeed == false && this.AdPlacement.InstagramStream == false && this.AdPlacement.MobileExternal == false 
                            && this.AdPlacement.MobileFeed == false && this.AdPlacement.RightColumn == true)
                        {
                            issues.Add(PluginValidationIssue.SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement(_name));
                        }
                    }
                }
                // These rules apply only when a new ad set is defined. An existing ad set skips
                // all of them.
                if (!UseExistingAdSet)
                {
                    // Each objective allows a fixed set of optimization goals. BrandAwareness,
                    // OfferClaims and VideoViews have no case, so any goal passes. Example: Reach
                    // with Optimization LinkClicks is reported, while Reach with Impressions
                    // passes.
                    switch (Objective)
                    {
                        case CampaignObjective.AppInstalls:
                            if (this.AdSet.Optimization != OptimizationGoal.AppInstalls && this.AdSet.Optimization != OptimizationGoal.Impressions && this.AdSet.Optimization != OptimizationGoal.LinkClicks
                                  && this.AdSet.Optimization != OptimizationGoal.Reach && this.AdSet.Optimization != OptimizationGoal.Thruplay)
                            {
                                issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(_name));
                            }
                            break;
                        case CampaignObjective.Conversions:
                            if (this.AdSet.Optimization != OptimizationGoal.Impressions && this.AdSet.Optimization != OptimizationGoal.PostEngagement 
                                && this.AdSet.Optimization != OptimizationGoal.Reach && this.AdSet.Optimization != OptimizationGoal.SocialImpressions)
                            {
                                issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(_name));
                            }
                            break;
                        case CampaignObjective.EventResponses:
                            if (this.AdSet.Optimization != OptimizationGoal.EventResponses && this.AdSet.Optimization != OptimizationGoal.Impressions 
                                && this.AdSet.Optimization != OptimizationGoal.Reach)
                            {
                                issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(_name));
                            }
                            break;
                        case CampaignObjective.LinkClicks:
                            if (this.AdSet.Optimization != OptimizationGoal.LinkClicks && this.AdSet.Optimization != OptimizationGoal.PostEngagement 
                                && this.AdSet.Optimization != OptimizationGoal.Reach)
                            {
                                issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(_name));
                            }
                            break;
                        case CampaignObjective.PageLikes:
                            if (this.AdSet.Optimization != OptimizationGoal.PageLikes && this.AdSet.Optimization != OptimizationGoal.Impressions 
                                && this.AdSet.Optimization != OptimizationGoal.Reach)
                            {
                                issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(_name));
                            }
                            break;
                        case CampaignObjective.PostEngagement:
                            if (this.AdSet.Optimization != OptimizationGoal.PostEngagement && this.AdSet.Optimization != OptimizationGoal.Impressions 
                                && this.AdSet.Optimization != OptimizationGoal.Reach && this.AdSet.Optimization != OptimizationGoal.Thruplay)
                            {
                                issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(_name));
                            }
                            break;
                        case CampaignObjective.Reach:
                            if (this.AdSet.Optimization != OptimizationGoal.Reach && this.AdSet.Optimization != OptimizationGoal.Impressions)
                            {
                                issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(_name));
                            }
                            break;
                    }

                    // The billing event is checked against the optimization goal for every
                    // objective except BrandAwareness, OfferClaims and VideoViews. Impressions is
                    // accepted for every goal. AppInstalls also allows NONE, LinkClicks allows
                    // LinkClicks, and PageLikes allows PageLikes.
                    if (Objective != CampaignObjective.BrandAwareness && Objective != CampaignObjective.OfferClaims && Objective != CampaignObjective.VideoViews)
                    {
                        switch (this.AdSet.Optimization)
                        {
                            case OptimizationGoal.AppInstalls:
                                if (this.AdSet.BidType != BidType.Impressions && this.AdSet.BidType != BidType.NONE)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndBillingEventAreIncompatible(_name));
                                }
                                break;
                            case OptimizationGoal.LinkClicks:
                                if (this.AdSet.BidType != BidType.Impressions && this.AdSet.BidType != BidType.LinkClicks)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndBillingEventAreIncompatible(_name));
                                }
                                break;
                            case OptimizationGoal.PageLikes:
                                if (this.AdSet.BidType != BidType.Impressions && this.AdSet.BidType != BidType.PageLikes)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndBillingEventAreIncompatible(_name));
                                }
                                break;
                            default:
                                if (this.AdSet.BidType != BidType.Impressions)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndBillingEventAreIncompatible(_name));
                                }
                                break;
                        }
                    }

                    // Reach optimization with the Reach objective needs both frequency caps, each
                    // between 1 and 90 inclusive, and forbids automatic bidding. Example: 0 or 91
                    // impressions is reported, while 1 and 90 pass. Two null caps add two issues.
                    if (this.AdSet.Optimization == OptimizationGoal.Reach && Objective == CampaignObjective.Reach)
                    {
                        if (!this.AdSet.FrequencyCapImpression.HasValue)
                        {
                            issues.Add(PluginValidationIssue.NoFrequencyImpressionHasBeenProvided(_name));
                        }
                        else if (this.AdSet.FrequencyCapImpression < 1 || this.AdSet.FrequencyCapImpression > 90)
                        {
                            issues.Add(PluginValidationIssue.OnlyMinimumOf1AndMaximumOf90FrequencyImpressionAreAllowed(_name));
                        }
                        if (!this.AdSet.FrequencyCapDays.HasValue)
                        {
                            issues.Add(PluginValidationIssue.NoFrequencyDayHasBeenProvided(_name));
                        }
                        else if (this.AdSet.FrequencyCapDays < 1 || this.AdSet.FrequencyCapDays > 90)
                        {
                            issues.Add(PluginValidationIssue.OnlyMinimumOf1AndMaximumOf90FrequencyDaysAreAllowed(_name));
                        }
                        if (this.AdSet.IsAutoBid == true)
                        {
                            issues.Add(PluginValidationIssue.CannotSetAutoBidForSelectedOptimizationGoal(_name));
                        }
                    }

                    // With automatic bidding and the TargetCost strategy, BrandAwareness and
                    // VideoViews get their own message. Any other objective needs the AppInstalls
                    // optimization goal with Impressions billing.
                    if (this.AdSet.IsAutoBid == true && this.AdSet.BidStrategy == BidStrategy.TargetCost)
                    {
                        if (Objective == CampaignObjective.BrandAwareness || Objective == CampaignObjective.VideoViews)
                        {
                            issues.Add(PluginValidationIssue.SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy(_name));
                        }
                        else if (this.AdSet.Optimization != OptimizationGoal.AppInstalls || this.AdSet.BidType != BidType.Impressions)
                        {
                            issues.Add(PluginValidationIssue.BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent(_name));
                        }
                    }
                    else if (this.AdSet.IsAutoBid == true && this.AdSet.BidStrategy == BidStrategy.LowestCostWithBidCap)
                    {
                        if (Objective == CampaignObjective.BrandAwareness || Objective == CampaignObjective.VideoViews)
                        {
                            issues.Add(PluginValidationIssue.SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy(_name));
                        }
                    }
                }
                // The returned list is the base class list with this template's issues appended,
                // in the order the checks ran.
                return issues;
            }
        }
        #endregion
    }
}
