using PelneRex.Resonance.ClientFramework.Api;
using PelneRex.Resonance.ClientFramework.Authorisation;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Common.DataStorage;
using PelneRex.Resonance.Facebook.Api;
using PelneRex.Shared.Plugins;
using System.Windows;
using System.Collections.Generic;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Resonance.Common.Expressions;
using PelneRex.Resonance.Common;
using System.Text.Json;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public partial class FacebookMarketingOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Display labels for campaign objectives, keyed by enum value. Each table is built once,
        /// when the type is first used. A duplicate key in any initializer throws at that point,
        /// and every table in the class becomes unusable. Readonly fixes only the reference:
        /// entries can still be added or changed, and any change is seen by every designer
        /// instance.
        /// </summary>
        public static readonly Dictionary<CampaignObjective, string> CampaignObjectives = new Dictionary<CampaignObjective, string>
        {
            { CampaignObjective.APP_INSTALLS, "App Installs" },
            { CampaignObjective.BRAND_AWARENESS, "Brand Awareness" },
            { CampaignObjective.CONVERSIONS, "Conversions" },
            { CampaignObjective.EVENT_RESPONSES, "Event Responses" },
            { CampaignObjective.LINK_CLICKS, "Link Clicks" },
            { CampaignObjective.OFFER_CLAIMS, "Offer Claims" },
            { CampaignObjective.PAGE_LIKES, "Page Likes" },
            { CampaignObjective.POST_ENGAGEMENT, "Post Engagement" },
            { CampaignObjective.REACH, "Reach" },
            { CampaignObjective.VIDEO_VIEWS, "Video Views" }
        };

        /// <summary>
        /// Every call-to-action button with its display label. The per-objective subsets below
        /// carry their own labels, so changing one here does not change them.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypes = new Dictionary<CallToActionType, string>
        {
            { CallToActionType.OPEN_LINK, "Open Link" },
            { CallToActionType.LIKE_PAGE, "Like Page" },
            { CallToActionType.SHOP_NOW, "Shop Now" },
            { CallToActionType.PLAY_GAME, "Play Game" },
            { CallToActionType.INSTALL_APP, "Install App" },
            { CallToActionType.USE_APP, "Use App" },
            { CallToActionType.INSTALL_MOBILE_APP, "Install Mobile App" },
            { CallToActionType.USE_MOBILE_APP, "Use Mobile App" },
            { CallToActionType.BOOK_TRAVEL, "Book Travel" },
            { CallToActionType.LISTEN_MUSIC, "Listen Music" },
            { CallToActionType.WATCH_VIDEO, "Watch Video" },
            { CallToActionType.LEARN_MORE, "Learn More" },
            { CallToActionType.SIGN_UP, "Sign Up" },
            { CallToActionType.DOWNLOAD, "Download" },
            { CallToActionType.WATCH_MORE, "Watch More" },
            { CallToActionType.NO_BUTTON, "No Button" },
            { CallToActionType.CALL_NOW, "Call Now" },
            { CallToActionType.BUY_NOW, "Buy Now" },
            { CallToActionType.GET_OFFER, "Get Offer" },
            { CallToActionType.GET_DIRECTIONS, "Get Directions" },
            { CallToActionType.MESSAGE_PAGE, "Message Page" },
            { CallToActionType.SUBSCRIBE, "Subscribe" },
            { CallToActionType.DONATE_NOW, "Donate Now" },
            { CallToActionType.GET_QUOTE, "Get Quote" },
            { CallToActionType.CONTACT_US, "Contact Us" },
            { CallToActionType.RECORD_NOW, "Record Now" },
            { CallToActionType.OPEN_MOVIES, "Open Movies" }
        };

        /// <summary>
        /// Buttons offered when the objective is App Installs. Only these two keys are allowed, and
        /// their labels repeat those in the full list.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypesForAppInstalls = new Dictionary<CallToActionType, string>
        {
            { CallToActionType.PLAY_GAME, "Play Game" },
            { CallToActionType.USE_APP, "Use App" }
        };

        /// <summary>
        /// Buttons offered when the objective is Conversions. The labels here are shown as they
        /// stand, so BOOK_TRAVEL reads "Book Now" in this list, while the full list calls it "Book
        /// Travel".
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypesForConversions = new Dictionary<CallToActionType, string>
        {
            { CallToActionType.SHOP_NOW, "Shop Now" },
            { CallToActionType.LEARN_MORE, "Learn More" },
            { CallToActionType.SIGN_UP, "Sign Up" },
            { CallToActionType.DOWNLOAD, "Download" },
            { CallToActionType.WATCH_MORE, "Watch More" },
            { CallToActionType.NO_BUTTON, "No Button" },
            { CallToActionType.BOOK_TRAVEL, "Book Now" },
            { CallToActionType.APPLY_NOW, "Apply Now" }
        };

        /// <summary>
        /// Buttons offered when the objective is Video Views. As with the Conversions subset,
        /// BOOK_TRAVEL is labelled "Book Now" here.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypesForVideoViews = new Dictionary<CallToActionType, string>
        {
            { CallToActionType.SHOP_NOW, "Shop Now" },
            { CallToActionType.LEARN_MORE, "Learn More" },
            { CallToActionType.SIGN_UP, "Sign Up" },
            { CallToActionType.DOWNLOAD, "Download" },
            { CallToActionType.WATCH_MORE, "Watch More" },
            { CallToActionType.BOOK_TRAVEL, "Book Now" }
        };

        /// <summary>
        /// Labels for bid types. Bid types missing from this table have no label here.
        /// </summary>
        public static readonly Dictionary<BidType, string> BidTypes = new Dictionary<BidType, string>
        {
            { BidType.APP_INSTALLS, "App Installs" },
            { BidType.IMPRESSIONS, "Impressions" },
            { BidType.LINK_CLICKS, "Link Clicks" },
            { BidType.OFFER_CLAIMS, "Offer Claims" },
            { BidType.PAGE_LIKES, "Page Likes" }
        };

        /// <summary>
        /// Labels for optimization goals. Goals missing from this table have no label here.
        /// </summary>
        public static readonly Dictionary<OptimizationGoal, string> OptimizationGoals = new Dictionary<OptimizationGoal, string>
        {
            { OptimizationGoal.APP_INSTALLS, "App Installs" },
            { OptimizationGoal.AD_RECALL_LIFT, "Ad Recall Lift" },
            { OptimizationGoal.EVENT_RESPONSES, "Event Responses" },
            { OptimizationGoal.IMPRESSIONS, "Impressions" },
            { OptimizationGoal.LINK_CLICKS, "Link Clicks" },
            { OptimizationGoal.PAGE_LIKES, "Page Likes" },
            { OptimizationGoal.POST_ENGAGEMENT, "Post Engagement" },
            { OptimizationGoal.REACH, "Reach" },
            { OptimizationGoal.SOCIAL_IMPRESSIONS, "Social Impressions" },
            { OptimizationGoal.THRUPLAY, "Thruplay" },
        };

        /// <summary>
        /// Labels for standard conversion events. Only the events listed here are given a label.
        /// </summary>
        public static readonly Dictionary<StandardEventBasedConversion, string> CustomEventTypes = new Dictionary<StandardEventBasedConversion, string>
        {
            { StandardEventBasedConversion.VIEW_CONTENT, "View Content" },
            { StandardEventBasedConversion.SEARCH, "Search" },
            { StandardEventBasedConversion.ADD_TO_CART, "Add to Cart" },
            { StandardEventBasedConversion.ADD_TO_WISHLIST, "Add to Wishlist" },
            { StandardEventBasedConversion.INITIATE_CHECKOUT, "Initiate Checkout" },
            { StandardEventBasedConversion.ADD_PAYMENT_INFO, "Add Payment Info" },
            { StandardEventBasedConversion.PURCHASE, "Purchase" },
            { StandardEventBasedConversion.LEAD, "Lead" },
            { StandardEventBasedConversion.COMPLETE_REGISTRATION, "Complete Registration" }
        };

        /// <summary>
        /// Labels for bid strategies. The text shown is the label given here, not a formatted
        /// version of the enum name.
        /// </summary>
        public static readonly Dictionary<BidStrategy, string> BidStrategies = new Dictionary<BidStrategy, string>
        {
            { BidStrategy.LOWEST_COST_WITHOUT_CAP, "Lowest Cost Without Cap" },
            { BidStrategy.LOWEST_COST_WITH_BID_CAP, "Lowest Cost With Bid Cap" },
            { BidStrategy.LOWEST_COST_WITH_MIN_ROAS, "Target Cost" }
        };

        /// <summary>
        /// Labels for special ad categories. NONE is a listed entry like the others, so a
        /// no-category choice appears as "None".
        /// </summary>
        public static readonly Dictionary<SpecialAdCategory, string> SpecialAdCategories = new Dictionary<SpecialAdCategory, string>
        {
            { SpecialAdCategory.HOUSING, "Housing" },
            { SpecialAdCategory.EMPLOYMENT, "Employment" },
            { SpecialAdCategory.CREDIT, "Credit" },
            { SpecialAdCategory.NONE, "None" },
        };
    }
}
