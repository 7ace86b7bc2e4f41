/*
 * Holds every setting of one Facebook broadcast marketing ad template and reports which settings
 * are still missing or conflict. Each serialized property setter ignores a value equal to the
 * current one, then raises a change notification and, for most properties, calls
 * ValidationStateChanged so listeners can re-read ValidationIssues. ValidationIssues starts from
 * the base list and appends issues in a fixed order: channel and page, objective rules for the
 * legacy and ODAX flags, campaign and ad set, then exactly one ad-format branch (slideshow, else
 * carousel, else single ad), then optimization and bid rules. The placement, carousel and
 * slideshow child objects are hooked on assignment so that their changes refresh the derived
 * Instagram flags. After loading, a template with neither objective flag set is moved onto the
 * legacy rules.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using PelneRex.Plugins.Validation;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Template object whose state is edited through notifying properties and checked through the
    /// ValidationIssues getter; the base class supplies RaisePropertyChanged,
    /// ValidationStateChanged, the child edit-status monitoring and the post-deserialization hook
    /// used here.
    /// </summary>
    public class FacebookBroadcastMarketingTemplate : SerializorBase
    {
        /// <summary>
        /// Backing fields for the properties below. Most are written only through their property
        /// setters, so the equality guard and notifications run; the Channel setter is the one
        /// place that writes another property's field (the selected channel name) directly.
        /// </summary>
        private bool _hasBeenSavedOnce;
        /// <summary>
        /// UI-state flags: each records whether the user has made a choice in part of the editor,
        /// and ValidationIssues reads them instead of the underlying enum values to decide whether
        /// an objective or a call to action has been picked.
        /// </summary>
        private bool _hasAdTypeOnUi;
        private bool _hasCtaonUi;
        private bool _hasCarouselAdCtaonUi;
        private bool _hasSlideshowAdCtaonUi;
        private CampaignObjectiveOdax _odaxCampaignObjective;
        private CampaignObjective _objective;
        /// <summary>
        /// The two objective-mode flags are independent booleans; no code here keeps exactly one of
        /// them true, so validation runs the legacy block, the ODAX block, both or neither
        /// depending on their combination.
        /// </summary>
        private bool _isUsingOdaxObjective;
        private bool _isUsingLegacyObjective;
        private bool _postOnWall;
        private IDigitalContent _imageContent;
        private string _videoContent;
        private string _videoName;
        private string _videoWebsiteUrl;
        private string _videoDisplayLink;
        private string _message;
        private string _title;
        private Campaign _campaign;
        private AdSet _adSet;
        private string _pictureUrl;
        private string _adName;
        private List<Campaign> _campaigns;
        private List<AdSet> _adSets;
        private bool _useExistingCampaign;
        private bool _useExistingAdSet;
        private Campaign _existingCampaign;
        private AdSet _existingAdSet;
        private AdPlacement _adPlacement;
        private Event _event;
        private ObservableCollection<Event> _events;
        private Offer _offer;
        private ObservableCollection<Offer> _offers;
        private PagePost _pagePost;
        private ObservableCollection<PagePost> _pagePosts;
        private string _pixelId;
        private StandardEventBasedConversion _conversionCustomEventType;
        private SpecialAdCategory _specialCategory;
        private string _instagramUsername;
        private string _objectStoryId;
        private CarouselAd _carouselAd;
        private bool _useCarouselAd;
        private SlideshowAd _slideshowAd;
        private bool _useSlideshowAd;
        /// <summary>
        /// Store URL backing field; its setter also copies each new value into the carousel ad's
        /// link.
        /// </summary>
        private string _storeUrl;
        private List<ChannelFacebookBroadcast> _facebookMarketingChannels;
        /// <summary>
        /// Only the SelectedChannelId setter writes this field, and validation compares it against
        /// Guid.Empty to decide whether a channel has been chosen; assigning Channel does not
        /// change it.
        /// </summary>
        private Guid _selectedChannelId;
        private string _selectedChannelName;
        private ChannelFacebookBroadcast _channel;
        private List<FacebookPage> _facebookPages;
        private FacebookPage _facebookPage;

        /// <summary>
        /// Builds a template that starts in ODAX mode with the Awareness objective and with fresh
        /// child objects, so every getter and validation rule that dereferences Campaign, AdSet,
        /// AdPlacement, CarouselAd or SlideshowAd finds a non-null object. Values are assigned
        /// through the property setters, so construction already raises notifications and hooks the
        /// child objects.
        /// </summary>
        public FacebookBroadcastMarketingTemplate()
        {
            // Constructor.
            Campaign = new Campaign();
            // AdSet must exist before the following lines write age, end date, budget and bid type
            // into it.
            AdSet = new AdSet();
            PostOnWall = true;
            // The legacy Objective still gets a value even in ODAX mode, because many later rules
            // (ad format, CTA, billing event) read Objective no matter which mode flag is set.
            Objective = CampaignObjective.PostEngagement;
            OdaxCampaignObjective = CampaignObjectiveOdax.Awareness;
            // A newly built template uses ODAX rules only; the deserialization hook below turns on
            // legacy mode only when both flags are false after loading.
            IsUsingOdaxObjective = true;
            IsUsingLegacyObjective = false;
            // Age bounds come from configuration; validation later requires MinAge of at least 13,
            // MaxAge of at most 65 and MinAge not above MaxAge, so configured values outside those
            // bounds make a new template report age issues immediately.
            AdSet.MinAge = AppSettingsConfig.Plugins.Facebook.AdTargetMinimumAge;
            AdSet.MaxAge = AppSettingsConfig.Plugins.Facebook.AdTargetMaximumAge;
            // DateTime.Now plus 30 days keeps the time of day; the end-date rule only rejects
            // dates at or before today's midnight, so this default passes until that rule is met
            // roughly a month later.
            AdSet.EndDate = DateTime.Now.AddDays(30);
            // A zero budget means a new template reports the budget-amount issue until a positive
            // amount is entered, since validation rejects any amount of zero or less.
            AdSet.BudgetAmount = 0.00m;
            AdSet.BidType = BidType.AppInstalls;
            UseExistingCampaign = false;
            HasBeenSavedOnce = false;
            // Assigning through the AdPlacement setter, not the field, is what subscribes the
            // change handler that refreshes IsUsingInstagram.
            AdPlacement = new AdPlacement();
            Event = new Event();
            Offer = new Offer();
            PagePost = new PagePost();
            ConversionCustomEventType = StandardEventBasedConversion.CONTENT_VIEW;
            SpecialCategory = SpecialAdCategory.None;
            UseCarouselAd = false;
            // The carousel gets its own placement object, separate from the template's
            // AdPlacement; IsCarouselUsingInstagram and the carousel validation read this inner
            // placement.
            CarouselAd = new CarouselAd { UseVideo = false, AdPlacement = new AdPlacement() };
            UseSlideshowAd = false;
            // The slideshow also gets its own placement; the two duration values satisfy the
            // slideshow rules, which require ImageDuration above zero and TransitionDuration of
            // zero or more.
            SlideshowAd = new SlideshowAd
            {
                AdPlacement = new AdPlacement(),
                ImageDuration = 1000,
                TransitionDuration = 1000
            };
        }

        /// <summary>
        /// Plain auto-property with no serialization attribute and no notification;
        /// ValidationIssues passes it into every issue it creates, so a null name is passed along
        /// as null.
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// Pattern shared by the serialized setters below: return early when the new value equals
        /// the current one, so re-assigning the same value raises no events; otherwise store it,
        /// notify listeners of the property, then call ValidationStateChanged because most
        /// properties feed ValidationIssues.
        /// </summary>
        [SerializorProperty("hBSO")]
        public bool HasBeenSavedOnce
        {
            get { return _hasBeenSavedOnce; }
            set
            {
                if (_hasBeenSavedOnce == value) return;
                _hasBeenSavedOnce = value;
                RaisePropertyChanged(nameof(HasBeenSavedOnce));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// When false, validation adds the no-objective issue regardless of what Objective or
        /// OdaxCampaignObjective currently holds.
        /// </summary>
        [SerializorProperty("hAToUI")]
        public bool HasAdTypeOnUI
        {
            get { return _hasAdTypeOnUi; }
            set
            {
                if (_hasAdTypeOnUi == value) return;
                _hasAdTypeOnUi = value;
                RaisePropertyChanged(nameof(HasAdTypeOnUI));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Read by the single-ad and VideoViews call-to-action rules; when false, those rules
        /// report a missing call to action before the type of Campaign.CallToActionType is looked
        /// at.
        /// </summary>
        [SerializorProperty("hCTAoUI")]
        public bool HasCTAOnUI
        {
            get { return _hasCtaonUi; }
            set
            {
                if (_hasCtaonUi == value) return;
                _hasCtaonUi = value;
                RaisePropertyChanged(nameof(HasCTAOnUI));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Consulted only inside the carousel branch, where a false value is an issue for the
        /// Conversions, AppInstalls and LinkClicks objectives.
        /// </summary>
        [SerializorProperty("hCAdCTAoUI")]
        public bool HasCarouselAdCtaonUI
        {
            get { return _hasCarouselAdCtaonUi; }
            set
            {
                if (_hasCarouselAdCtaonUi == value) return;
                _hasCarouselAdCtaonUi = value;
                RaisePropertyChanged(nameof(HasCarouselAdCtaonUI));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Consulted only inside the slideshow branch, where a false value is an issue for the
        /// LinkClicks and Conversions objectives.
        /// </summary>
        [SerializorProperty("hSsAdCTAoUI")]
        public bool HasSlideshowAdCTAOnUI
        {
            get { return _hasSlideshowAdCtaonUi; }
            set
            {
                if (_hasSlideshowAdCtaonUi == value) return;
                _hasSlideshowAdCtaonUi = value;
                RaisePropertyChanged(nameof(HasSlideshowAdCTAOnUI));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Drives the ODAX switches in validation, but only while IsUsingOdaxObjective is true;
        /// otherwise its value is kept and ignored.
        /// </summary>
        [SerializorProperty("cOOdx")]
        public CampaignObjectiveOdax OdaxCampaignObjective
        {
            get { return _odaxCampaignObjective; }
            set
            {
                if (_odaxCampaignObjective == value) return;
                _odaxCampaignObjective = value;
                RaisePropertyChanged(nameof(OdaxCampaignObjective));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Legacy objective. Besides its own switch blocks, it is read by the ad-format, placement,
        /// call-to-action and billing-event rules whatever the mode flags say.
        /// </summary>
        [SerializorProperty("cO")]
        public CampaignObjective Objective
        {
            get { return _objective; }
            set
            {
                if (_objective == value) return;
                _objective = value;
                RaisePropertyChanged(nameof(Objective));
                // The three Instagram getters all read Objective, so a change here must announce
                // each of them, or bound views would keep stale Instagram state.
                RaisePropertyChanged(nameof(IsUsingInstagram));
                RaisePropertyChanged(nameof(IsCarouselUsingInstagram));
                RaisePropertyChanged(nameof(IsSlideshowUsingInstagram));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Turns the ODAX validation switches on; it is set independently of
        /// IsUsingLegacyObjective, so enabling one does not clear the other.
        /// </summary>
        [SerializorProperty("iUOO")]
        public bool IsUsingOdaxObjective
        {
            get { return _isUsingOdaxObjective; }
            set
            {
                if (_isUsingOdaxObjective == value) return;
                _isUsingOdaxObjective = value;
                RaisePropertyChanged(nameof(IsUsingOdaxObjective));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Turns the legacy validation switches on; if both flags are true, an issue such as the
        /// missing store URL can be reported once by each block.
        /// </summary>
        [SerializorProperty("iULO")]
        public bool IsUsingLegacyObjective
        {
            get { return _isUsingLegacyObjective; }
            set
            {
                if (_isUsingLegacyObjective == value) return;
                _isUsingLegacyObjective = value;
                RaisePropertyChanged(nameof(IsUsingLegacyObjective));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Defaults to true in the constructor; ValidationIssues does not read it, but it still
        /// calls ValidationStateChanged on change like the other setters.
        /// </summary>
        [SerializorProperty("pOW")]
        public bool PostOnWall
        {
            get { return _postOnWall; }
            set
            {
                if (_postOnWall == value) return;
                _postOnWall = value;
                RaisePropertyChanged(nameof(PostOnWall));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The property type is an interface, so the equality guard compares references: assigning
        /// a different object that holds the same content still counts as a change.
        /// </summary>
        [SerializorProperty("iC", IsDynamic = true)]
        public IDigitalContent ImageContent
        {
            get { return _imageContent; }
            set
            {
                if (_imageContent == value) return;
                _imageContent = value;
                RaisePropertyChanged(nameof(ImageContent));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Validation treats a null or whitespace value as "no video" in most rules, but the
        /// thumbnail rule for non-video objectives tests only for null or empty, so a
        /// whitespace-only value counts as a video there.
        /// </summary>
        [SerializorProperty("vC", IsDynamic = true)]
        public string VideoContent
        {
            get { return _videoContent; }
            set
            {
                if (_videoContent == value) return;
                _videoContent = value;
                RaisePropertyChanged(nameof(VideoContent));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Required when a video is used: for VideoViews always, and for other single-ad objectives
        /// when there is a video but no image.
        /// </summary>
        [SerializorProperty("vN")]
        public string VideoName
        {
            get { return _videoName; }
            set
            {
                if (_videoName == value) return;
                _videoName = value;
                RaisePropertyChanged(nameof(VideoName));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("vWURL")]
        public string VideoWebsiteUrl
        {
            get { return _videoWebsiteUrl; }
            set
            {
                if (_videoWebsiteUrl == value) return;
                _videoWebsiteUrl = value;
                RaisePropertyChanged(nameof(VideoWebsiteUrl));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("VDL")]
        public string VideoDisplayLink
        {
            get { return _videoDisplayLink; }
            set
            {
                if (_videoDisplayLink == value) return;
                _videoDisplayLink = value;
                RaisePropertyChanged(nameof(VideoDisplayLink));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Ad text; required in the slideshow branch and for single ads except with OfferClaims,
        /// PostEngagement and EventResponses.
        /// </summary>
        [SerializorProperty("msg")]
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message == value) return;
                _message = value;
                RaisePropertyChanged(nameof(Message));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Ad title; required in the slideshow branch and for single ads with the LinkClicks
        /// objective.
        /// </summary>
        [SerializorProperty("ttl")]
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title == value) return;
                _title = value;
                RaisePropertyChanged(nameof(Title));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Validation reads Campaign.CampaignName and Campaign.CallToActionType without a null
        /// check, so a non-null Campaign is a precondition for ValidationIssues; the constructor
        /// supplies one.
        /// </summary>
        [SerializorProperty("c")]
        public Campaign Campaign
        {
            get { return _campaign; }
            set
            {
                if (_campaign == value) return;
                _campaign = value;
                RaisePropertyChanged(nameof(Campaign));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Like Campaign, AdSet is dereferenced without null checks throughout validation,
        /// including the mobile-platform checks that run even when an existing ad set is used.
        /// </summary>
        [SerializorProperty("aS")]
        public AdSet AdSet
        {
            get { return _adSet; }
            set
            {
                if (_adSet == value) return;
                _adSet = value;
                RaisePropertyChanged(nameof(AdSet));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("p")]
        public string PictureUrl
        {
            get { return _pictureUrl; }
            set
            {
                if (_pictureUrl == value) return;
                _pictureUrl = value;
                RaisePropertyChanged(nameof(PictureUrl));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("adN")]
        public string AdName
        {
            get { return _adName; }
            set
            {
                if (_adName == value) return;
                _adName = value;
                RaisePropertyChanged(nameof(AdName));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Candidate list of campaigns; ValidationIssues does not read it, only ExistingCampaign
        /// and Campaign.
        /// </summary>
        [SerializorProperty("cmL")]
        public List<Campaign> Campaigns
        {
            get { return _campaigns; }
            set
            {
                if (_campaigns == value) return;
                _campaigns = value;
                RaisePropertyChanged(nameof(Campaigns));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("asL")]
        public List<AdSet> AdSets
        {
            get { return _adSets; }
            set
            {
                if (_adSets == value) return;
                _adSets = value;
                RaisePropertyChanged(nameof(AdSets));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Chooses which campaign rule applies: true requires ExistingCampaign to be set, false
        /// requires a non-blank Campaign.CampaignName.
        /// </summary>
        [SerializorProperty("uEC")]
        public bool UseExistingCampaign
        {
            get { return _useExistingCampaign; }
            set
            {
                if (_useExistingCampaign == value) return;
                _useExistingCampaign = value;
                RaisePropertyChanged(nameof(UseExistingCampaign));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// True skips every rule on the template's own AdSet (ages, budget, dates, bids,
        /// optimization and billing) and replaces them with a single check that ExistingAdSet is
        /// set.
        /// </summary>
        [SerializorProperty("uEAS")]
        public bool UseExistingAdSet
        {
            get { return _useExistingAdSet; }
            set
            {
                if (_useExistingAdSet == value) return;
                _useExistingAdSet = value;
                RaisePropertyChanged(nameof(UseExistingAdSet));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("eC")]
        public Campaign ExistingCampaign
        {
            get { return _existingCampaign; }
            set
            {
                if (_existingCampaign == value) return;
                _existingCampaign = value;
                RaisePropertyChanged(nameof(ExistingCampaign));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("eAS")]
        public AdSet ExistingAdSet
        {
            get { return _existingAdSet; }
            set
            {
                if (_existingAdSet == value) return;
                _existingAdSet = value;
                RaisePropertyChanged(nameof(ExistingAdSet));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Replacing the placement moves both the base-class edit-status monitoring and the change
        /// handler from the old object to the new one. Unhooking first matters: otherwise the
        /// discarded placement would keep this template alive and still trigger IsUsingInstagram
        /// refreshes.
        /// </summary>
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

                // A null old value is allowed here, but IsUsingInstagram and the single-ad
                // validation dereference AdPlacement without a null check.
                if (_adPlacement != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_adPlacement);
                    _adPlacement.PropertyChanged -= AdPlacement_PropertyChanged;
                }

                _adPlacement = value;

                // Hooked only when non-null, so assigning null leaves nothing subscribed.
                if (_adPlacement != null)
                {
                    MonitorChildObjectEditStatusEvents(_adPlacement);
                    _adPlacement.PropertyChanged += AdPlacement_PropertyChanged;
                }

                RaisePropertyChanged(nameof(AdPlacement));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Validation reads Event?.EventID, so a null Event counts the same as an event without an
        /// id.
        /// </summary>
        [SerializorProperty("eV")]
        public Event Event
        {
            get { return _event; }
            set
            {
                if (_event == value) return;
                _event = value;
                RaisePropertyChanged(nameof(Event));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("eVs")]
        public ObservableCollection<Event> Events
        {
            get { return _events; }
            set
            {
                if (_events == value) return;
                _events = value;
                RaisePropertyChanged(nameof(Events));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Validation reads Offer?.OfferID, so a null Offer counts the same as an offer without an
        /// id.
        /// </summary>
        [SerializorProperty("oF")]
        public Offer Offer
        {
            get { return _offer; }
            set
            {
                if (_offer == value) return;
                _offer = value;
                RaisePropertyChanged(nameof(Offer));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("oFs")]
        public ObservableCollection<Offer> Offers
        {
            get { return _offers; }
            set
            {
                if (_offers == value) return;
                _offers = value;
                RaisePropertyChanged(nameof(Offers));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Validation checks PagePostID only when PagePost is non-null; a null PagePost adds no
        /// issue in either the legacy or the ODAX engagement rule.
        /// </summary>
        [SerializorProperty("pP")]
        public PagePost PagePost
        {
            get { return _pagePost; }
            set
            {
                if (_pagePost == value) return;
                _pagePost = value;
                RaisePropertyChanged(nameof(PagePost));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("pPs")]
        public ObservableCollection<PagePost> PagePosts
        {
            get { return _pagePosts; }
            set
            {
                if (_pagePosts == value) return;
                _pagePosts = value;
                RaisePropertyChanged(nameof(PagePosts));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Required for the legacy Conversions objective and for the ODAX Leads and Sales
        /// objectives.
        /// </summary>
        [SerializorProperty("pxlID")]
        public string PixelId
        {
            get { return _pixelId; }
            set
            {
                if (_pixelId == value) return;
                _pixelId = value;
                RaisePropertyChanged(nameof(PixelId));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cCET")]
        public StandardEventBasedConversion ConversionCustomEventType
        {
            get { return _conversionCustomEventType; }
            set
            {
                if (_conversionCustomEventType == value) return;
                _conversionCustomEventType = value;
                RaisePropertyChanged(nameof(ConversionCustomEventType));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Any value other than None forces the new ad set to target all genders.
        /// </summary>
        [SerializorProperty("sAC")]
        public SpecialAdCategory SpecialCategory
        {
            get { return _specialCategory; }
            set
            {
                if (_specialCategory == value) return;
                _specialCategory = value;
                RaisePropertyChanged(nameof(SpecialCategory));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Required whenever an Instagram placement (stream, stories or explore) is selected on
        /// whichever placement object the active ad-format branch uses.
        /// </summary>
        [SerializorProperty("iGUN")]
        public string InstagramUsername
        {
            get { return _instagramUsername; }
            set
            {
                if (_instagramUsername == value) return;
                _instagramUsername = value;
                RaisePropertyChanged(nameof(InstagramUsername));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("oSID")]
        public string ObjectStoryId
        {
            get { return _objectStoryId; }
            set
            {
                if (_objectStoryId == value) return;
                _objectStoryId = value;
                RaisePropertyChanged(nameof(ObjectStoryId));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Same hook-and-unhook sequence as AdPlacement, but the handler is attached to the
        /// carousel object itself, not to its inner placement.
        /// </summary>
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

                if (_carouselAd != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_carouselAd);
                    // The handler is detached from the old carousel before the field changes, so a
                    // replaced carousel no longer refreshes IsCarouselUsingInstagram.
                    _carouselAd.PropertyChanged -= CarouselAdPlacement_PropertyChanged;
                }

                _carouselAd = value;

                if (_carouselAd != null)
                {
                    MonitorChildObjectEditStatusEvents(_carouselAd);
                    _carouselAd.PropertyChanged += CarouselAdPlacement_PropertyChanged;
                }

                RaisePropertyChanged(nameof(CarouselAd));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Selects the carousel branch of validation, but only when UseSlideshowAd is false; the
        /// slideshow flag takes priority.
        /// </summary>
        [SerializorProperty("uCrslAd")]
        public bool UseCarouselAd
        {
            get { return _useCarouselAd; }
            set
            {
                if (_useCarouselAd == value) return;
                _useCarouselAd = value;
                RaisePropertyChanged(nameof(UseCarouselAd));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Same hook-and-unhook sequence as CarouselAd, attached to the slideshow object with its
        /// own handler.
        /// </summary>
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

                if (_slideshowAd != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_slideshowAd);
                    _slideshowAd.PropertyChanged -= SlideshowAdPlacement_PropertyChanged;
                }

                _slideshowAd = value;

                if (_slideshowAd != null)
                {
                    MonitorChildObjectEditStatusEvents(_slideshowAd);
                    _slideshowAd.PropertyChanged += SlideshowAdPlacement_PropertyChanged;
                }
                RaisePropertyChanged(nameof(SlideshowAd));
                ValidationStateChanged();
            }
        }


        /// <summary>
        /// When true, the slideshow branch runs and both the carousel and the single-ad rules are
        /// skipped; if SlideshowAd is null, none of the three ad-format branches adds anything.
        /// </summary>
        [SerializorProperty("uSldwAd")]
        public bool UseSlideshowAd
        {
            get { return _useSlideshowAd; }
            set
            {
                if (_useSlideshowAd == value) return;
                _useSlideshowAd = value;
                RaisePropertyChanged(nameof(UseSlideshowAd));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Computed on every read and not serialized. True only for BrandAwareness, Conversions or
        /// VideoViews combined with the template placement's own Instagram flag; for example
        /// PostEngagement with Instagram placements selected gives false. Refreshed by the
        /// Objective setter and by the AdPlacement handler.
        /// </summary>
        public bool IsUsingInstagram
        {
            get
            {
                return (Objective == CampaignObjective.BrandAwareness || Objective == CampaignObjective.Conversions || Objective == CampaignObjective.VideoViews) && AdPlacement.IsUsingInstagram;
            }
        }

        /// <summary>
        /// Same idea for carousels, with a wider objective list (adds AppInstalls, PageLikes and
        /// PostEngagement, drops VideoViews) and reading the carousel's inner placement, which must
        /// be non-null.
        /// </summary>
        public bool IsCarouselUsingInstagram
        {
            get
            {
                return (Objective == CampaignObjective.AppInstalls || Objective == CampaignObjective.BrandAwareness || Objective == CampaignObjective.Conversions || Objective == CampaignObjective.PageLikes || Objective == CampaignObjective.PostEngagement) && CarouselAd.AdPlacement.IsUsingInstagram;
            }
        }

        /// <summary>
        /// Slideshow version: AppInstalls, BrandAwareness or Conversions, combined with the
        /// slideshow's inner placement flag.
        /// </summary>
        public bool IsSlideshowUsingInstagram
        {
            get
            {
                return (Objective == CampaignObjective.AppInstalls || Objective == CampaignObjective.BrandAwareness || Objective == CampaignObjective.Conversions) && SlideshowAd.AdPlacement.IsUsingInstagram;
            }
        }

        /// <summary>
        /// Required by several objectives (legacy LinkClicks, AppInstalls, Conversions, Reach; ODAX
        /// Leads, Sales, AppPromotion), and it also feeds the carousel link.
        /// </summary>
        [SerializorProperty("sURL")]
        public string StoreURL
        {
            get { return _storeUrl; }
            set
            {
                if (_storeUrl == value) return;
                _storeUrl = value;
                // Each new store URL overwrites CarouselAd.Link, so a link typed directly into the
                // carousel is replaced the next time StoreURL changes; assigning a new CarouselAd
                // does not copy the current StoreURL into it.
                if (CarouselAd != null)
                {
                    CarouselAd.Link = value;
                }
                RaisePropertyChanged(nameof(StoreURL));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Channel choices list. Its setter only notifies and does not call ValidationStateChanged.
        /// </summary>
        [SerializorProperty("fMCs")]
        public List<ChannelFacebookBroadcast> FacebookMarketingChannels
        {
            get { return _facebookMarketingChannels; }
            set
            {
                if (_facebookMarketingChannels == value) return;
                _facebookMarketingChannels = value;
                RaisePropertyChanged(nameof(FacebookMarketingChannels));
            }
        }

        /// <summary>
        /// Validation tests this id against Guid.Empty, yet unlike most setters here it does not
        /// call ValidationStateChanged; listeners learn of a changed issue list only through
        /// another change or call.
        /// </summary>
        [SerializorProperty("sCid")]
        public Guid SelectedChannelId
        {
            get { return _selectedChannelId; }
            set
            {
                if (_selectedChannelId == value) return;
                _selectedChannelId = value;
                RaisePropertyChanged(nameof(SelectedChannelId));
            }
        }

        /// <summary>
        /// Display name of the chosen channel; the Channel setter also writes this value through
        /// the field.
        /// </summary>
        [SerializorProperty("sCN")]
        public string SelectedChannelName
        {
            get { return _selectedChannelName; }
            set
            {
                if (_selectedChannelName == value) return;
                _selectedChannelName = value;
                RaisePropertyChanged(nameof(SelectedChannelName));
            }
        }

        /// <summary>
        /// Assigning a channel copies its name into the selected-name field directly, so the name's
        /// own setter guard is bypassed and its notification is raised explicitly afterwards. A
        /// null channel sets the name to null. SelectedChannelId is left unchanged, so the
        /// no-channel issue depends only on that id.
        /// </summary>
        [SerializorProperty("fMC", IsDynamic = true)]
        public ChannelFacebookBroadcast Channel
        {
            get { return _channel; }
            set
            {
                if (_channel == value) return;
                _channel = value;
                this._selectedChannelName = _channel?.Name;
                RaisePropertyChanged(nameof(Channel));
                RaisePropertyChanged(nameof(SelectedChannelName));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Page choices list; like the channel list, its setter does not call
        /// ValidationStateChanged.
        /// </summary>
        [SerializorProperty("fbPs")]
        public List<FacebookPage> FacebookPages
        {
            get { return _facebookPages; }
            set
            {
                if (_facebookPages == value) return;
                _facebookPages = value;
                RaisePropertyChanged(nameof(FacebookPages));
            }
        }

        /// <summary>
        /// A null page adds the no-page issue during validation.
        /// </summary>
        [SerializorProperty("fbP")]
        public FacebookPage FacebookPage
        {
            get { return _facebookPage; }
            set
            {
                if (_facebookPage == value) return;
                _facebookPage = value;
                RaisePropertyChanged(nameof(FacebookPage));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Builds the issue list on every read by appending to the list returned by the base
        /// getter. Rules run in a fixed sequence and do not stop early, so one read can contain the
        /// same issue more than once; for example legacy Conversions with a blank store URL, both
        /// mode flags on and ODAX Sales gives the store URL issue twice. Each issue is created with
        /// the current TemplateName.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                // Read once so every issue in this pass carries the same name.
                string templateName = TemplateName;

                if (_selectedChannelId == Guid.Empty)
                {
                    issues.Add(PluginValidationIssue.NoFacebookMarketingChannelHasBeenSelected(templateName));
                }

                if (FacebookPage == null)
                {
                    issues.Add(PluginValidationIssue.NoFacebookPageHasBeenProvided(templateName));
                }

                // The objective check uses the UI flag; Objective always holds some enum value, so
                // it cannot be used to tell whether the user chose one.
                if (!HasAdTypeOnUI)
                {
                    issues.Add(PluginValidationIssue.NoObjectiveHasBeenSelected(templateName));
                }

                // Objective-specific requirements in legacy mode. Objectives without a case here
                // (BrandAwareness, PageLikes and any others) add nothing in this block.
                if (IsUsingLegacyObjective)
                {
                    switch (Objective)
                    {
                        case CampaignObjective.LinkClicks:
                            if (string.IsNullOrWhiteSpace(StoreURL))
                            {
                                issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(templateName));
                            }
                            break;
                        // App installs need a store URL and, unless an existing ad set is reused,
                        // a mobile platform other than None.
                        case CampaignObjective.AppInstalls:
                            if (string.IsNullOrWhiteSpace(StoreURL))
                            {
                                issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(templateName));
                            }
                            if (AdSet.MobilePlatform == ReachMobile.None && !UseExistingAdSet)
                            {
                                issues.Add(PluginValidationIssue.SelectAMobilePlatform(templateName));
                            }
                            break;
                        // Conversions need both a store URL and a pixel id; each missing value
                        // adds its own issue.
                        case CampaignObjective.Conversions:
                            if (string.IsNullOrWhiteSpace(StoreURL))
                            {
                                issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(templateName));
                            }
                            if (string.IsNullOrWhiteSpace(PixelId))
                            {
                                issues.Add(PluginValidationIssue.NoPixelIDHasBeenProvided(templateName));
                            }
                            break;
                        case CampaignObjective.EventResponses:
                            if (string.IsNullOrWhiteSpace(Event?.EventID))
                            {
                                issues.Add(PluginValidationIssue.NoEventHasBeenSelected(templateName));
                            }
                            break;
                        // OfferClaims also rejects slideshow ads here; the slideshow branch
                        // repeats that rejection, so an OfferClaims slideshow gets that issue
                        // twice.
                        case CampaignObjective.OfferClaims:
                            if (string.IsNullOrWhiteSpace(Offer?.OfferID))
                            {
                                issues.Add(PluginValidationIssue.NoOfferHasBeenSelected(templateName));
                            }
                            if (UseSlideshowAd)
                            {
                                issues.Add(PluginValidationIssue.SlideshowAdIsNotAllowedForSelectedObjective(templateName));
                            }
                            break;
                        // The PagePostID check only runs when a page post object exists; a null
                        // PagePost passes.
                        case CampaignObjective.PostEngagement:
                            if (PagePost != null && string.IsNullOrWhiteSpace(PagePost.PagePostID))
                            {
                                issues.Add(PluginValidationIssue.NoOfferHasBeenSelected(templateName));
                            }
                            break;
                        // VideoViews call-to-action rules apply only when not using a slideshow. A
                        // non-blank StoreURL and a null StoreURL lead to the same checks; a
                        // non-null but empty or whitespace StoreURL (Trim gives length 0) matches
                        // neither branch and adds nothing.
                        case CampaignObjective.VideoViews:
                            if (!UseSlideshowAd)
                            {
                                if (StoreURL != null && StoreURL.Trim().Length > 0)
                                {
                                    // Without a UI call-to-action choice the missing-CTA issue is
                                    // added; with one, the type must be ShopNow, LearnMore,
                                    // SignUp, Download, WatchMore or BookTravel, otherwise the
                                    // wrong-CTA issue is added.
                                    if (!HasCTAOnUI)
                                    {
                                        issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(templateName));
                                    }
                                    else if (Campaign.CallToActionType != CallToActionType.ShopNow &&
                                             Campaign.CallToActionType != CallToActionType.LearnMore &&
                                             Campaign.CallToActionType != CallToActionType.SignUp &&
                                             Campaign.CallToActionType != CallToActionType.Download &&
                                             Campaign.CallToActionType != CallToActionType.WatchMore &&
                                             Campaign.CallToActionType != CallToActionType.BookTravel)
                                    {
                                        issues.Add(PluginValidationIssue.NoCorrectCallToActionHasBeenSelected(templateName));
                                    }
                                }
                                else if (StoreURL == null)
                                {
                                    if (!HasCTAOnUI)
                                    {
                                        issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(templateName));
                                    }
                                    else if (Campaign.CallToActionType != CallToActionType.ShopNow &&
                                             Campaign.CallToActionType != CallToActionType.LearnMore &&
                                             Campaign.CallToActionType != CallToActionType.SignUp &&
                                             Campaign.CallToActionType != CallToActionType.Download &&
                                             Campaign.CallToActionType != CallToActionType.WatchMore &&
                                             Campaign.CallToActionType != CallToActionType.BookTravel)
                                    {
                                        issues.Add(PluginValidationIssue.NoCorrectCallToActionHasBeenSelected(templateName));
                                    }
                                }
                            }
                            break;
                        // Legacy Reach also requires a non-blank store URL.
                        case CampaignObjective.Reach:
                            if (string.IsNullOrWhiteSpace(StoreURL))
                            {
                                issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(templateName));
                            }
                            break;
                    }
                }

                // ODAX requirements. Leads and Sales fall through to share the store URL and pixel
                // id checks; Awareness and Traffic have no case and add nothing here.
                if (IsUsingOdaxObjective)
                {
                    switch (OdaxCampaignObjective)
                    {
                        case CampaignObjectiveOdax.Engagement:
                            if (PagePost != null && string.IsNullOrWhiteSpace(PagePost.PagePostID))
                            {
                                issues.Add(PluginValidationIssue.NoOfferHasBeenSelected(templateName));
                            }
                            break;
                        case CampaignObjectiveOdax.Leads:
                        case CampaignObjectiveOdax.Sales:
                            if (string.IsNullOrWhiteSpace(StoreURL))
                            {
                                issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(templateName));
                            }
                            if (string.IsNullOrWhiteSpace(PixelId))
                            {
                                issues.Add(PluginValidationIssue.NoPixelIDHasBeenProvided(templateName));
                            }
                            break;
                        // AppPromotion mirrors the legacy AppInstalls rule: store URL plus a
                        // mobile platform unless an existing ad set is reused.
                        case CampaignObjectiveOdax.AppPromotion:
                            if (string.IsNullOrWhiteSpace(StoreURL))
                            {
                                issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(templateName));
                            }
                            if (AdSet.MobilePlatform == ReachMobile.None && !UseExistingAdSet)
                            {
                                issues.Add(PluginValidationIssue.SelectAMobilePlatform(templateName));
                            }
                            break;
                    }
                }

                // Exactly one of the two campaign checks runs, chosen by UseExistingCampaign.
                if (UseExistingCampaign)
                {
                    if (ExistingCampaign == null)
                    {
                        issues.Add(PluginValidationIssue.NoExistingCampaignHasBeenSelected(templateName));
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(Campaign.CampaignName))
                    {
                        issues.Add(PluginValidationIssue.NoCampaignNameHasBeenProvided(templateName));
                    }
                }

                // Reusing an ad set needs only the selection; building a new one runs every AdSet
                // field check below.
                if (UseExistingAdSet)
                {
                    if (ExistingAdSet == null)
                    {
                        issues.Add(PluginValidationIssue.NoExistingAdSetHasBeenSelected(templateName));
                    }
                }
                else
                {
                    // Age rules are independent and can all fire: MinAge 10 with MaxAge 8 adds
                    // both the invalid-range and the minimum-13 issues. The accepted range is 13
                    // to 65 inclusive, so 13 and 65 themselves pass.
                    if (AdSet.MinAge > AdSet.MaxAge)
                    {
                        issues.Add(PluginValidationIssue.AgeRangeIsInvalid(templateName));
                    }
                    if (AdSet.MinAge < 13)
                    {
                        issues.Add(PluginValidationIssue.MinimumAgeMustBe13(templateName));
                    }
                    if (AdSet.MaxAge > 65)
                    {
                        issues.Add(PluginValidationIssue.MaximumAgeMustBe65(templateName));
                    }
                    // A lifetime budget must exceed 10000: an amount of exactly 10000 is flagged,
                    // 10000.01 passes. Daily or other budget types skip this rule.
                    if (AdSet.BudgetType == BudgetType.Lifetime && AdSet.BudgetAmount <= 10000m)
                    {
                        issues.Add(PluginValidationIssue.LifetimeBudgetIsSmall(templateName));
                    }
                    if (string.IsNullOrWhiteSpace(AdSet.Location))
                    {
                        issues.Add(PluginValidationIssue.NoLocationHasBeenProvided(templateName));
                    }
                    if (string.IsNullOrWhiteSpace(AdSet.Interests))
                    {
                        issues.Add(PluginValidationIssue.NoInterestHasBeenProvided(templateName));
                    }
                    // Zero or negative budgets are flagged, which covers the constructor's 0.00
                    // default.
                    if (AdSet.BudgetAmount <= 0)
                    {
                        issues.Add(PluginValidationIssue.NoProperBudgetAmountHasBeenProvided(templateName));
                    }
                    // Together with the positive-bid rule below, the max bid must satisfy 0 < bid
                    // <= budget; budget 50 with bid 60 is flagged, bid 50 passes.
                    if (AdSet.MaxBidValue > AdSet.BudgetAmount)
                    {
                        issues.Add(PluginValidationIssue.MaxBidValueMustBeLessThanOrEqualTheBudgetAmount(templateName));
                    }
                    // A missing end date and an end date not after today both produce the same
                    // end-date issue.
                    if (AdSet.EndDate == null)
                    {
                        issues.Add(PluginValidationIssue.EndDateMustBeAtLeastOneDayAfterToday(templateName));
                    }
                    else if (AdSet.EndDate <= DateTime.Today)
                    {
                        issues.Add(PluginValidationIssue.EndDateMustBeAtLeastOneDayAfterToday(templateName));
                    }
                    if (AdSet.MaxBidValue <= 0)
                    {
                        issues.Add(PluginValidationIssue.NoProperMaximumBidValueHasBeenProvided(templateName));
                    }
                    if (string.IsNullOrWhiteSpace(AdSet.AdSetName))
                    {
                        issues.Add(PluginValidationIssue.NoAdSetNameHasBeenProvided(templateName));
                    }
                    // With a special ad category, only the all-genders option is accepted; a None
                    // category leaves gender free.
                    if (SpecialCategory != SpecialAdCategory.None && AdSet.Gender != ReachGender.All)
                    {
                        issues.Add(PluginValidationIssue.CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders(templateName));
                    }
                }

                // Ad-format branches are exclusive and checked in this order: slideshow first,
                // then carousel, then single ad. With both flags true, only slideshow rules run.
                if (UseSlideshowAd)
                {
                    if (SlideshowAd != null)
                    {
                        // Legacy objectives that cannot use slideshows. The ODAX check below adds
                        // the same issue for Engagement, so both mode flags on can report it
                        // twice.
                        if (IsUsingLegacyObjective)
                        {
                            if (Objective == CampaignObjective.EventResponses || Objective == CampaignObjective.OfferClaims || Objective == CampaignObjective.PageLikes || Objective == CampaignObjective.PostEngagement || Objective == CampaignObjective.VideoViews)
                            {
                                issues.Add(PluginValidationIssue.SlideshowAdIsNotAllowedForSelectedObjective(templateName));
                            }
                        }
                        if (IsUsingOdaxObjective)
                        {
                            if (OdaxCampaignObjective == CampaignObjectiveOdax.Engagement)
                            {
                                issues.Add(PluginValidationIssue.SlideshowAdIsNotAllowedForSelectedObjective(templateName));
                            }
                        }

                        if (string.IsNullOrWhiteSpace(Title))
                        {
                            issues.Add(PluginValidationIssue.NoAdTitleHasBeenProvided(templateName));
                        }
                        if (string.IsNullOrWhiteSpace(Message))
                        {
                            issues.Add(PluginValidationIssue.NoAdTextHasBeenProvided(templateName));
                        }
                        // Image duration must be positive and transition duration zero or more; a
                        // negative transition duration is reported with the image-duration issue.
                        if (SlideshowAd.ImageDuration <= 0)
                        {
                            issues.Add(PluginValidationIssue.ImageDurationMustBeGreaterThan(templateName));
                        }
                        if (SlideshowAd.TransitionDuration < 0)
                        {
                            issues.Add(PluginValidationIssue.ImageDurationMustBeGreaterThan(templateName));
                        }
                        // The slideshow CTA requirement only applies to the legacy LinkClicks and
                        // Conversions objective values, which are read here even in ODAX mode.
                        if (!HasSlideshowAdCTAOnUI)
                        {
                            if (Objective == CampaignObjective.LinkClicks || Objective == CampaignObjective.Conversions)
                            {
                                issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(templateName));
                            }
                        }
                        // The lifted comparison on a null list is false, so a null image list
                        // skips both count limits and reaches the no-image issue instead. An empty
                        // list gets both the minimum-three issue and the no-image issue; 2 images
                        // gets the minimum issue; 11 gets the maximum issue.
                        if (SlideshowAd.SlideshowImages?.Count < 3)
                        {
                            issues.Add(PluginValidationIssue.MinimumOfThreeImagesAreRequired(templateName));
                        }
                        if (SlideshowAd.SlideshowImages?.Count > 10)
                        {
                            issues.Add(PluginValidationIssue.OnlyAMaximumOfTenImagesAreAllowed(templateName));
                        }
                        // Per-image checks only run for a non-empty list; any entry without a
                        // picture adds one issue, however many entries are missing it.
                        if (SlideshowAd.SlideshowImages != null && SlideshowAd.SlideshowImages.Count > 0)
                        {
                            if (SlideshowAd.SlideshowImages.Any(rec => rec.Picture == null))
                            {
                                issues.Add(PluginValidationIssue.SomeImagesForSlideshowHaveNotBeenProvided(templateName));
                            }
                        }
                        else
                        {
                            issues.Add(PluginValidationIssue.NoImageHasBeenAdded(templateName));
                        }

                        // When none of the listed slideshow placements is selected, a missing
                        // placement is only an issue for AppInstalls, BrandAwareness, Conversions
                        // and Reach. RightColumn is not in this list, so right column alone still
                        // counts as no placement here.
                        if (!SlideshowAd.AdPlacement.DesktopFeed && 
                            !SlideshowAd.AdPlacement.InstagramStream &&
                            !SlideshowAd.AdPlacement.MobileExternal && 
                            !SlideshowAd.AdPlacement.MobileFeed && 
                            !SlideshowAd.AdPlacement.InstagramStories && 
                            !SlideshowAd.AdPlacement.InstagramExplore && 
                            !SlideshowAd.AdPlacement.InstagramStream && 
                            !SlideshowAd.AdPlacement.FacebookMessengerHome && 
                            !SlideshowAd.AdPlacement.FacebookMessengerSponsoredMessages && 
                            !SlideshowAd.AdPlacement.FacebookMessengerStories)
                        {
                            if (Objective == CampaignObjective.AppInstalls || Objective == CampaignObjective.BrandAwareness || Objective == CampaignObjective.Conversions || Objective == CampaignObjective.Reach)
                            {
                                issues.Add(PluginValidationIssue.NoAdPlacementSelected(templateName));
                            }
                        }

                        // Same placement list, but with RightColumn set: right column as the only
                        // placement is rejected for slideshows regardless of the objective.
                        if (!SlideshowAd.AdPlacement.DesktopFeed &&
                            !SlideshowAd.AdPlacement.InstagramStream && 
                            !SlideshowAd.AdPlacement.MobileExternal && 
                            !SlideshowAd.AdPlacement.MobileFeed && 
                            !SlideshowAd.AdPlacement.InstagramStories && 
                            !SlideshowAd.AdPlacement.InstagramExplore && 
                            !SlideshowAd.AdPlacement.InstagramStream && 
                            !SlideshowAd.AdPlacement.FacebookMessengerHome && 
                            !SlideshowAd.AdPlacement.FacebookMessengerSponsoredMessages && 
                            !SlideshowAd.AdPlacement.FacebookMessengerStories && SlideshowAd.AdPlacement.RightColumn)
                        {
                            issues.Add(PluginValidationIssue.SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement(templateName));
                        }

                        // Any Instagram slideshow placement requires a username.
                        if ((SlideshowAd.AdPlacement.InstagramStream || SlideshowAd.AdPlacement.InstagramStories || SlideshowAd.AdPlacement.InstagramExplore) && string.IsNullOrWhiteSpace(InstagramUsername))
                        {
                            issues.Add(PluginValidationIssue.NoInstagramUsernameHasBeenProvided(templateName));
                        }
                    }
                }
                else if (UseCarouselAd)
                {
                    if (CarouselAd != null)
                    {
                        // Both image and video carousels are barred from the same five objectives;
                        // UseVideo only chooses which issue is reported.
                        if (!CarouselAd.UseVideo)
                        {
                            if (Objective == CampaignObjective.EventResponses || Objective == CampaignObjective.OfferClaims || Objective == CampaignObjective.PageLikes || Objective == CampaignObjective.PostEngagement || Objective == CampaignObjective.VideoViews)
                            {
                                issues.Add(PluginValidationIssue.ImageCarouselAdIsNotAllowedForSelectedObjective(templateName));
                            }
                        }
                        else
                        {
                            if (Objective == CampaignObjective.EventResponses || Objective == CampaignObjective.OfferClaims || Objective == CampaignObjective.PageLikes || Objective == CampaignObjective.PostEngagement || Objective == CampaignObjective.VideoViews)
                            {
                                issues.Add(PluginValidationIssue.VideoCarouselAdIsNotAllowedForSelectedObjective(templateName));
                            }
                        }
                        if (string.IsNullOrWhiteSpace(CarouselAd.Message))
                        {
                            issues.Add(PluginValidationIssue.NoCarouselAdMessageHasBeenProvided(templateName));
                        }
                        // CarouselAd.Link is overwritten by the StoreURL setter, so setting a
                        // store URL usually satisfies this rule.
                        if (string.IsNullOrWhiteSpace(CarouselAd.Link))
                        {
                            issues.Add(PluginValidationIssue.NoCarouselAdLinkHasBeenProvided(templateName));
                        }
                        if (!HasCarouselAdCtaonUI)
                        {
                            if (Objective == CampaignObjective.Conversions || Objective == CampaignObjective.AppInstalls || Objective == CampaignObjective.LinkClicks)
                            {
                                issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(templateName));
                            }
                        }

                        // A carousel without a placement object skips both the placement rules and
                        // the Instagram username rule.
                        if (CarouselAd?.AdPlacement != null)
                        {
                            // If any placement is selected, only the objective-specific
                            // incompatibilities are checked; AppInstalls, Conversions and
                            // objectives without a case accept every placement.
                            if (CarouselAd.AdPlacement.DesktopFeed || 
                                CarouselAd.AdPlacement.RightColumn || 
                                CarouselAd.AdPlacement.MobileFeed || 
                                CarouselAd.AdPlacement.InstagramStream || 
                                CarouselAd.AdPlacement.InstagramStories || 
                                CarouselAd.AdPlacement.InstagramExplore || 
                                CarouselAd.AdPlacement.FacebookMessengerHome || 
                                CarouselAd.AdPlacement.FacebookMessengerStories || 
                                CarouselAd.AdPlacement.FacebookMessengerSponsoredMessages || 
                                CarouselAd.AdPlacement.MobileExternal)
                            {
                                switch (Objective)
                                {
                                    case CampaignObjective.AppInstalls:
                                        break;
                                    case CampaignObjective.Conversions:
                                        break;
                                    case CampaignObjective.EventResponses:
                                        // For carousels, EventResponses rejects Instagram stream
                                        // and mobile external but not Instagram stories or
                                        // explore, which differs from the single-ad rule.
                                        if (CarouselAd.AdPlacement.InstagramStream || CarouselAd.AdPlacement.MobileExternal)
                                        {
                                            issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(templateName));
                                        }
                                        break;
                                    case CampaignObjective.OfferClaims:
                                        if (CarouselAd.AdPlacement.InstagramStream || CarouselAd.AdPlacement.InstagramStories || CarouselAd.AdPlacement.InstagramExplore)
                                        {
                                            issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(templateName));
                                        }
                                        break;
                                    case CampaignObjective.PageLikes:
                                        if (CarouselAd.AdPlacement.InstagramStream || CarouselAd.AdPlacement.InstagramStories || CarouselAd.AdPlacement.InstagramExplore)
                                        {
                                            issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(templateName));
                                        }
                                        break;
                                    case CampaignObjective.PostEngagement:
                                        if (CarouselAd.AdPlacement.InstagramStream || CarouselAd.AdPlacement.InstagramStories || CarouselAd.AdPlacement.InstagramExplore)
                                        {
                                            issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(templateName));
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // With no carousel placement selected, only LinkClicks passes;
                                // every other objective gets the missing-placement issue.
                                if (Objective != CampaignObjective.LinkClicks)
                                {
                                    issues.Add(PluginValidationIssue.NoAdPlacementSelected(templateName));
                                }
                            }

                            if (CarouselAd.AdPlacement.InstagramStream || CarouselAd.AdPlacement.InstagramStories || CarouselAd.AdPlacement.InstagramExplore)
                            {
                                if (string.IsNullOrWhiteSpace(InstagramUsername))
                                {
                                    issues.Add(PluginValidationIssue.NoInstagramUsernameHasBeenProvided(templateName));
                                }
                            }
                        }

                        // Above ten cards is flagged here; a null card list makes the lifted
                        // comparison false and is handled below.
                        if (CarouselAd.LinkObjects?.Count > 10)
                        {
                            issues.Add(PluginValidationIssue.OnlyMaximumOfTenLinkObjectsAreAllowed(templateName));
                        }
                        // A null card list gives the no-cards issue; an existing list always runs
                        // the minimum-two check, and the per-card checks only when it has at least
                        // one card. One card therefore gets its card checks plus the minimum-two
                        // issue.
                        if (CarouselAd.LinkObjects != null)
                        {
                            if (CarouselAd.LinkObjects.Count > 0)
                            {
                                if (!CarouselAd.UseVideo)
                                {
                                    if (CarouselAd.LinkObjects.Any(rec => rec.Picture == null))
                                    {
                                        issues.Add(PluginValidationIssue.NoPictureForCarouselCardHasBeenProvided(templateName));
                                    }
                                }
                                else
                                {
                                    // Video cards: a card without a picture adds the video URL
                                    // issue, and a blank VideoAd or a blank VideoName each add the
                                    // video-name issue, so both can appear together.
                                    if (CarouselAd.LinkObjects.Any(rec => rec.Picture == null))
                                    {
                                        issues.Add(PluginValidationIssue.NoVideoURLForCarouselCardHasBeenProvided(templateName));
                                    }
                                    if (CarouselAd.LinkObjects.Any(rec => string.IsNullOrWhiteSpace(rec.VideoAd)))
                                    {
                                        issues.Add(PluginValidationIssue.NoVideoNameForCarouselCardHasBeenProvided(templateName));
                                    }
                                    if (CarouselAd.LinkObjects.Any(rec => string.IsNullOrWhiteSpace(rec.VideoName)))
                                    {
                                        issues.Add(PluginValidationIssue.NoVideoNameForCarouselCardHasBeenProvided(templateName));
                                    }
                                    // Cards are grouped by VideoName, with null names grouped
                                    // together; names "a", "a", "b" give a group of two and one
                                    // duplicate issue, and so do two cards with no name.
                                    if (CarouselAd.LinkObjects.GroupBy(n => n.VideoName).Any(c => c.Count() > 1))
                                    {
                                        issues.Add(PluginValidationIssue.DuplicatedVideoNamesAreNotAllowed(templateName));
                                    }
                                }
                                // Name, description and link are required on every card for both
                                // image and video carousels; each rule adds at most one issue.
                                if (CarouselAd.LinkObjects.Any(rec => string.IsNullOrWhiteSpace(rec.CardName)))
                                {
                                    issues.Add(PluginValidationIssue.NoNameForCarouselCardHasBeenProvided(templateName));
                                }
                                if (CarouselAd.LinkObjects.Any(rec => string.IsNullOrWhiteSpace(rec.CardDescription)))
                                {
                                    issues.Add(PluginValidationIssue.NoDescriptionForCarouselCardHasBeenProvided(templateName));
                                }
                                if (CarouselAd.LinkObjects.Any(rec => string.IsNullOrWhiteSpace(rec.Link)))
                                {
                                    issues.Add(PluginValidationIssue.NoLinkForTheCarouselCardHasBeenProvided(templateName));
                                }
                            }

                            if (CarouselAd.LinkObjects.Count < 2)
                            {
                                issues.Add(PluginValidationIssue.AMinimumOfTwoCarouselCardsIsRequired(templateName));
                            }
                        }
                        else
                        {
                            issues.Add(PluginValidationIssue.NoCarouselCardHasBeenAdded(templateName));
                        }
                    }
                }
                else
                {
                    // Single-ad branch, reached only when neither slideshow nor carousel is
                    // chosen; the ad name is required.
                    if (string.IsNullOrWhiteSpace(AdName))
                    {
                        issues.Add(PluginValidationIssue.NoAdNameHasBeenProvided(templateName));
                    }

                    // VideoViews needs video content, a video name and a thumbnail image; each
                    // missing piece is its own issue.
                    if (Objective == CampaignObjective.VideoViews)
                    {
                        if (string.IsNullOrWhiteSpace(VideoContent))
                        {
                            issues.Add(PluginValidationIssue.VideoIsRequired(templateName));
                        }
                        if (string.IsNullOrWhiteSpace(VideoName))
                        {
                            issues.Add(PluginValidationIssue.NoVideoNameHasBeenProvided(templateName));
                        }
                        if (ImageContent == null)
                        {
                            issues.Add(PluginValidationIssue.ThumbnailImageForVideoIsRequired(templateName));
                        }
                    }
                    else
                    {
                        if (Objective == CampaignObjective.OfferClaims)
                        {
                            if (ImageContent == null)
                            {
                                issues.Add(PluginValidationIssue.ImageIsRequired(templateName));
                            }
                        }

                        // For the remaining objectives that are not OfferClaims, PostEngagement or
                        // EventResponses (VideoViews went to the branch above), an image or a
                        // video is needed; a video without an image needs a name and a thumbnail.
                        if (Objective != CampaignObjective.OfferClaims && Objective != CampaignObjective.PostEngagement && Objective != CampaignObjective.EventResponses)
                        {
                            if (ImageContent == null && string.IsNullOrWhiteSpace(VideoContent))
                            {
                                issues.Add(PluginValidationIssue.EitherImageOrVideoIsRequired(templateName));
                            }
                            if (ImageContent == null && !string.IsNullOrWhiteSpace(VideoContent) && string.IsNullOrWhiteSpace(VideoName))
                            {
                                issues.Add(PluginValidationIssue.NoVideoNameHasBeenProvided(templateName));
                            }
                            // BrandAwareness with an image and no video needs a store URL.
                            if (ImageContent != null && string.IsNullOrWhiteSpace(VideoContent) && Objective == CampaignObjective.BrandAwareness && string.IsNullOrWhiteSpace(StoreURL))
                            {
                                issues.Add(PluginValidationIssue.NoAppStoreWebsiteURLHasBeenProvided(templateName));
                            }
                            if (VideoContent != null && VideoContent != string.Empty)
                            {
                                if (ImageContent == null)
                                {
                                    issues.Add(PluginValidationIssue.ThumbnailImageForVideoIsRequired(templateName));
                                }
                            }
                        }

                        // Conversions with Instagram stream or right column repeats the image,
                        // video-name and thumbnail checks above, so for example no image and no
                        // video reports the either-image-or-video issue twice.
                        if (Objective == CampaignObjective.Conversions)
                        {
                            if (AdPlacement.InstagramStream || AdPlacement.RightColumn)
                            {
                                if (ImageContent == null && string.IsNullOrWhiteSpace(VideoContent))
                                {
                                    issues.Add(PluginValidationIssue.EitherImageOrVideoIsRequired(templateName));
                                }
                                if (ImageContent == null && !string.IsNullOrWhiteSpace(VideoContent) && string.IsNullOrWhiteSpace(VideoName))
                                {
                                    issues.Add(PluginValidationIssue.NoVideoNameHasBeenProvided(templateName));
                                }
                                if (!string.IsNullOrWhiteSpace(VideoContent) && ImageContent == null)
                                {
                                    issues.Add(PluginValidationIssue.ThumbnailImageForVideoIsRequired(templateName));
                                }
                            }
                        }

                        // The LinkClicks thumbnail check repeats the general one above, so a
                        // LinkClicks video without an image gets the thumbnail issue twice.
                        if (Objective == CampaignObjective.LinkClicks)
                        {
                            if (!string.IsNullOrWhiteSpace(VideoContent) && ImageContent == null)
                            {
                                issues.Add(PluginValidationIssue.ThumbnailImageForVideoIsRequired(templateName));
                            }
                        }

                        // LinkClicks requires a UI call-to-action choice; when one exists and a
                        // video is set, the type must be one of the six video-capable types.
                        if (Objective == CampaignObjective.LinkClicks)
                        {
                            if (!HasCTAOnUI)
                            {
                                issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(templateName));
                            }
                            else if (!HasCTAOnUI && !string.IsNullOrWhiteSpace(VideoContent))
                            {
                                issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(templateName));
                            }
                            else if (!string.IsNullOrWhiteSpace(VideoContent))
                            {
                                if (Campaign.CallToActionType != CallToActionType.ShopNow &&
                                    Campaign.CallToActionType != CallToActionType.LearnMore && 
                                    Campaign.CallToActionType != CallToActionType.SignUp &&
                                    Campaign.CallToActionType != CallToActionType.Download &&
                                    Campaign.CallToActionType != CallToActionType.WatchMore &&
                                    Campaign.CallToActionType != CallToActionType.BookTravel)
                                {
                                    issues.Add(PluginValidationIssue.NoCorrectCallToActionHasBeenSelected(templateName));
                                }
                            }
                        }
                    }

                    // Of the objectives that pass this filter, only Conversions and AppInstalls
                    // add the missing-CTA issue.
                    if (!HasCTAOnUI && Objective != CampaignObjective.OfferClaims && Objective != CampaignObjective.PostEngagement && Objective != CampaignObjective.EventResponses && Objective != CampaignObjective.VideoViews)
                    {
                        if (Objective == CampaignObjective.Conversions || Objective == CampaignObjective.AppInstalls)
                        {
                            issues.Add(PluginValidationIssue.NoCallToActionHasBeenSelected(templateName));
                        }
                    }

                    if (Objective == CampaignObjective.LinkClicks)
                    {
                        if (string.IsNullOrWhiteSpace(Title))
                        {
                            issues.Add(PluginValidationIssue.NoAdTitleHasBeenProvided(templateName));
                        }
                    }

                    // Ad text is required unless the objective is OfferClaims, PostEngagement or
                    // EventResponses.
                    if (Objective != CampaignObjective.OfferClaims && Objective != CampaignObjective.PostEngagement && Objective != CampaignObjective.EventResponses)
                    {
                        if (string.IsNullOrWhiteSpace(Message))
                        {
                            issues.Add(PluginValidationIssue.NoAdTextHasBeenProvided(templateName));
                        }
                    }

                    // Same scheme as the carousel: with any placement selected, only
                    // objective-specific incompatibilities are checked; with none, every objective
                    // except LinkClicks and AppInstalls gets the missing-placement issue.
                    if (AdPlacement.DesktopFeed || 
                        AdPlacement.RightColumn || 
                        AdPlacement.MobileFeed || 
                        AdPlacement.InstagramStream || 
                        AdPlacement.InstagramExplore || 
                        AdPlacement.InstagramStories || 
                        AdPlacement.FacebookMessengerHome || 
                        AdPlacement.FacebookMessengerSponsoredMessages || 
                        AdPlacement.FacebookMessengerStories || 
                        AdPlacement.MobileExternal)
                    {
                        switch (Objective)
                        {
                            case CampaignObjective.AppInstalls:
                                break;
                            case CampaignObjective.Conversions:
                                break;
                            case CampaignObjective.EventResponses:
                                // For single ads, EventResponses rejects all three Instagram
                                // placements and mobile external.
                                if (AdPlacement.InstagramStream || AdPlacement.InstagramStories || AdPlacement.InstagramExplore || AdPlacement.MobileExternal)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjective.OfferClaims:
                                if (AdPlacement.InstagramStream || AdPlacement.InstagramStories || AdPlacement.InstagramExplore)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjective.PageLikes:
                                if (AdPlacement.InstagramStream || AdPlacement.InstagramStories || AdPlacement.InstagramExplore)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjective.PostEngagement:
                                if (AdPlacement.InstagramStream || AdPlacement.InstagramStories || AdPlacement.InstagramExplore)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndAdPlacementAreIncompatible(templateName));
                                }
                                break;
                        }
                    }
                    else
                    {
                        if (Objective != CampaignObjective.LinkClicks && Objective != CampaignObjective.AppInstalls)
                        {
                            issues.Add(PluginValidationIssue.NoAdPlacementSelected(templateName));
                        }
                    }

                    if (AdPlacement.InstagramStream || AdPlacement.InstagramExplore || AdPlacement.InstagramStories)
                    {
                        if (string.IsNullOrWhiteSpace(InstagramUsername))
                        {
                            issues.Add(PluginValidationIssue.NoInstagramUsernameHasBeenProvided(templateName));
                        }
                    }

                    // For PageLikes, VideoViews and EventResponses, right column with none of the
                    // listed feed, Instagram or mobile placements is rejected; Messenger
                    // placements are not in this list, so right column plus a Messenger placement
                    // is still treated as right column only.
                    if (Objective == CampaignObjective.PageLikes || Objective == CampaignObjective.VideoViews || Objective == CampaignObjective.EventResponses)
                    {
                        if (!AdPlacement.DesktopFeed && !AdPlacement.InstagramStream && !AdPlacement.InstagramStories && !AdPlacement.InstagramExplore && !AdPlacement.MobileExternal && !AdPlacement.MobileFeed && AdPlacement.RightColumn)
                        {
                            issues.Add(PluginValidationIssue.SelectedTypeOfAdDoesNotPermitRightColumnOnlyPlacement(templateName));
                        }
                    }
                }

                // Optimization, billing and bid strategy rules only apply to a new ad set.
                if (!UseExistingAdSet)
                {
                    if (IsUsingLegacyObjective)
                    {
                        // Allowed optimization goals for each legacy objective; any goal outside
                        // the listed set adds the incompatibility issue. Objectives without a case
                        // accept any goal.
                        switch (Objective)
                        {
                            case CampaignObjective.AppInstalls:
                                if (AdSet.Optimization != OptimizationGoal.AppInstalls && 
                                    AdSet.Optimization != OptimizationGoal.Impressions && 
                                    AdSet.Optimization != OptimizationGoal.LinkClicks && 
                                    AdSet.Optimization != OptimizationGoal.Reach && 
                                    AdSet.Optimization != OptimizationGoal.Value)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjective.Conversions:
                                if (AdSet.Optimization != OptimizationGoal.Impressions && 
                                    AdSet.Optimization != OptimizationGoal.OffsiteConversions && 
                                    AdSet.Optimization != OptimizationGoal.PostEngagement && 
                                    AdSet.Optimization != OptimizationGoal.Reach && 
                                    AdSet.Optimization != OptimizationGoal.SocialImpressions && 
                                    AdSet.Optimization != OptimizationGoal.Value)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjective.EventResponses:
                                if (AdSet.Optimization != OptimizationGoal.EventResponses && 
                                    AdSet.Optimization != OptimizationGoal.Impressions && 
                                    AdSet.Optimization != OptimizationGoal.Reach)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjective.LinkClicks:
                                if (AdSet.Optimization != OptimizationGoal.LinkClicks && 
                                    AdSet.Optimization != OptimizationGoal.PostEngagement && 
                                    AdSet.Optimization != OptimizationGoal.Reach)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjective.PageLikes:
                                if (AdSet.Optimization != OptimizationGoal.PageLikes && 
                                    AdSet.Optimization != OptimizationGoal.Impressions && 
                                    AdSet.Optimization != OptimizationGoal.Reach)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjective.PostEngagement:
                                if (AdSet.Optimization != OptimizationGoal.PostEngagement && 
                                    AdSet.Optimization != OptimizationGoal.Impressions && 
                                    AdSet.Optimization != OptimizationGoal.Reach)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjective.Reach:
                                if (AdSet.Optimization != OptimizationGoal.Reach && 
                                    AdSet.Optimization != OptimizationGoal.Impressions)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                        }
                    }
                    if (IsUsingOdaxObjective)
                    {
                        // Allowed optimization goals for each ODAX objective, applied the same
                        // way; Engagement accepts the widest set.
                        switch (OdaxCampaignObjective)
                        {
                            case CampaignObjectiveOdax.Awareness:
                                if (AdSet.Optimization != OptimizationGoal.Reach && 
                                    AdSet.Optimization != OptimizationGoal.AdRecallLift && 
                                    AdSet.Optimization != OptimizationGoal.Impressions)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;

                            case CampaignObjectiveOdax.Engagement:
                                if (AdSet.Optimization != OptimizationGoal.EventResponses &&
                                    AdSet.Optimization != OptimizationGoal.PostEngagement &&
                                    AdSet.Optimization != OptimizationGoal.Thruplay &&
                                    AdSet.Optimization != OptimizationGoal.Impressions &&
                                    AdSet.Optimization != OptimizationGoal.Reach &&
                                    AdSet.Optimization != OptimizationGoal.OffsiteConversions &&
                                    AdSet.Optimization != OptimizationGoal.LinkClicks)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjectiveOdax.Leads:
                                if (AdSet.Optimization != OptimizationGoal.Reach &&
                                    AdSet.Optimization != OptimizationGoal.Impressions &&
                                    AdSet.Optimization != OptimizationGoal.OffsiteConversions &&
                                    AdSet.Optimization != OptimizationGoal.LinkClicks)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjectiveOdax.Sales:
                                if (AdSet.Optimization != OptimizationGoal.Reach &&
                                    AdSet.Optimization != OptimizationGoal.Impressions &&
                                    AdSet.Optimization != OptimizationGoal.OffsiteConversions &&
                                    AdSet.Optimization != OptimizationGoal.LinkClicks)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjectiveOdax.Traffic:
                                if (AdSet.Optimization != OptimizationGoal.Reach &&
                                    AdSet.Optimization != OptimizationGoal.Impressions &&
                                    AdSet.Optimization != OptimizationGoal.LinkClicks)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                            case CampaignObjectiveOdax.AppPromotion:
                                if (AdSet.Optimization != OptimizationGoal.AppInstalls && 
                                    AdSet.Optimization != OptimizationGoal.Value &&
                                    AdSet.Optimization != OptimizationGoal.LinkClicks)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndOptimizationGoalAreIncompatible(templateName));
                                }
                                break;
                        }
                    }
                    // Billing-event compatibility is keyed on the optimization goal, but skipped
                    // when the legacy Objective is BrandAwareness, OfferClaims or VideoViews, even
                    // in ODAX mode. Example: LinkClicks optimization billed on AppInstalls is
                    // flagged, billed on Impressions or LinkClicks passes.
                    if (Objective != CampaignObjective.BrandAwareness && Objective != CampaignObjective.OfferClaims && Objective != CampaignObjective.VideoViews)
                    {
                        switch (AdSet.Optimization)
                        {
                            case OptimizationGoal.AppInstalls:
                                if (AdSet.BidType != BidType.Impressions && AdSet.BidType != BidType.AppInstalls)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndBillingEventAreIncompatible(templateName));
                                }
                                break;
                            case OptimizationGoal.LinkClicks:
                                if (AdSet.BidType != BidType.Impressions && AdSet.BidType != BidType.LinkClicks)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndBillingEventAreIncompatible(templateName));
                                }
                                break;
                            case OptimizationGoal.OffsiteConversions:
                                if (AdSet.BidType != BidType.Impressions)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndBillingEventAreIncompatible(templateName));
                                }
                                break;
                            case OptimizationGoal.PageLikes:
                                if (AdSet.BidType != BidType.Impressions && AdSet.BidType != BidType.PageLikes)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndBillingEventAreIncompatible(templateName));
                                }
                                break;
                            // Any optimization goal without its own case accepts only Impressions
                            // billing.
                            default:
                                if (AdSet.BidType != BidType.Impressions)
                                {
                                    issues.Add(PluginValidationIssue.ObjectiveAndBillingEventAreIncompatible(templateName));
                                }
                                break;
                        }
                    }
                    // Reach optimization with the Reach objective needs both frequency caps, each
                    // from 1 to 90 inclusive, and no auto bid. A null cap gives the missing issue,
                    // 0 or 91 gives the range issue.
                    if (AdSet.Optimization == OptimizationGoal.Reach && Objective == CampaignObjective.Reach)
                    {
                        if (AdSet.FrequencyCapImpression == null)
                        {
                            issues.Add(PluginValidationIssue.NoFrequencyImpressionHasBeenProvided(templateName));
                        }
                        else if (AdSet.FrequencyCapImpression < 1 || AdSet.FrequencyCapImpression > 90)
                        {
                            issues.Add(PluginValidationIssue.OnlyMinimumOf1AndMaximumOf90FrequencyImpressionAreAllowed(templateName));
                        }
                        if (AdSet.FrequencyCapDays == null)
                        {
                            issues.Add(PluginValidationIssue.NoFrequencyDayHasBeenProvided(templateName));
                        }
                        else if (AdSet.FrequencyCapDays < 1 || AdSet.FrequencyCapDays > 90)
                        {
                            issues.Add(PluginValidationIssue.OnlyMinimumOf1AndMaximumOf90FrequencyDaysAreAllowed(templateName));
                        }
                        if (AdSet.IsAutoBid)
                        {
                            issues.Add(PluginValidationIssue.CannotSetAutoBidForSelectedOptimizationGoal(templateName));
                        }
                    }
                    // Bid-strategy rules only apply with auto bid on, and only one strategy branch
                    // can match.
                    if (AdSet.IsAutoBid && AdSet.BidStrategy == BidStrategy.LowestCostWithBidCap)
                    {
                        // With the bid-cap strategy, BrandAwareness and VideoViews are rejected.
                        if (Objective == CampaignObjective.BrandAwareness || Objective == CampaignObjective.VideoViews)
                        {
                            issues.Add(PluginValidationIssue.SelectedObjectiveOnlyAllowsLowestCostWithoutCapAsTheBidStrategy(templateName));
                        }
                    }
                    else if (AdSet.IsAutoBid && AdSet.BidStrategy == BidStrategy.CostCap)
                    {
                        // The cost-cap strategy needs Impressions billing and a positive max bid;
                        // a non-positive bid also triggered the general max-bid issue earlier, so
                        // both issues appear.
                        if (AdSet.BidType != BidType.Impressions)
                        {
                            issues.Add(PluginValidationIssue.BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent(templateName));
                        }
                        if (AdSet.MaxBidValue <= 0)
                        {
                            issues.Add(PluginValidationIssue.MaxBidValueIsRequired(templateName));
                        }
                    }
                    else if (AdSet.IsAutoBid && AdSet.BidStrategy == BidStrategy.LowestCostWithMinimumROAS)
                    {
                        // The minimum-ROAS strategy needs the Value optimization goal.
                        if (AdSet.Optimization != OptimizationGoal.Value)
                        {
                            issues.Add(PluginValidationIssue.OptimizationGoalMustBeValue(templateName));
                        }
                    }

                    // With the minimum-ROAS strategy and auto bid, a minimum return below 100 is
                    // flagged: 99 fails, 100 passes.
                    if (AdSet.BidStrategy == BidStrategy.LowestCostWithMinimumROAS && AdSet.MinReturnOnAdvertiserSpend < 100 && AdSet.IsAutoBid)
                    {
                        issues.Add(PluginValidationIssue.MinimumReturnOnAdvertisingSpendMustBeAtLeast100(templateName));
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Runs the base post-load work first, then places a template loaded with both objective
        /// flags false into legacy mode, so validation has objective rules to apply. The flag is
        /// set through its setter, so notifications and ValidationStateChanged fire.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();

            // For migration from current templates to new one.
            if (!IsUsingLegacyObjective && !IsUsingOdaxObjective)
            {
                IsUsingLegacyObjective = true;
            }
        }

        /// <summary>
        /// Reacts only to the three Instagram placement properties, refreshing IsUsingInstagram and
        /// the validation state; other placement changes are ignored. Exceptions are logged and
        /// rethrown with a bare throw, which keeps the original stack trace.
        /// </summary>
        private void AdPlacement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (!string.Equals(e.PropertyName, nameof(AdPlacement.InstagramExplore)) &&
                !string.Equals(e.PropertyName, nameof(AdPlacement.InstagramStories)) &&
                !string.Equals(e.PropertyName, nameof(AdPlacement.InstagramStream)))
                return;
            // Only the single-ad flag is refreshed here; the carousel and slideshow flags read
            // their own placement objects and are refreshed by their own handlers.
            RaisePropertyChanged(nameof(IsUsingInstagram));
                ValidationStateChanged();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Subscribed on the carousel object itself; nameof yields just "IsUsingInstagram", so only
        /// a notification with that exact name from the carousel refreshes IsCarouselUsingInstagram
        /// and the validation state.
        /// </summary>
        private void CarouselAdPlacement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (!string.Equals(e.PropertyName, nameof(AdPlacement.IsUsingInstagram)))
                    return;

                RaisePropertyChanged(nameof(IsCarouselUsingInstagram));
                ValidationStateChanged();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Slideshow counterpart of the carousel handler: filters on the same property name and
        /// refreshes IsSlideshowUsingInstagram, logging and rethrowing any exception.
        /// </summary>
        private void SlideshowAdPlacement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (!string.Equals(e.PropertyName, nameof(AdPlacement.IsUsingInstagram)))
                    return;
                RaisePropertyChanged(nameof(IsSlideshowUsingInstagram));
                ValidationStateChanged();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
