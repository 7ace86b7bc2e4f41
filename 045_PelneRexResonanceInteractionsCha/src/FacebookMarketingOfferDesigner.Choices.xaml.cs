/*
 * Static lookup tables pair enum values with the text labels shown for them, as one part of a
 * partial designer class. Each table is static and readonly, so a single instance is shared by
 * every designer and exists before any instance is built. Readonly fixes only the field reference:
 * code that adds or removes entries changes the table for all users.
 */
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Shared.Plugins;
using System.Windows;
using System.Collections.Generic;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using System.Text.Json;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public partial class FacebookMarketingOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Campaign objective labels. Collection initializers call Add, so a repeated key here or
        /// in any table below throws while the class's static fields are set up. Every later access
        /// to the class then fails with a TypeInitializationException, so each key must appear
        /// once.
        /// </summary>
        public static readonly Dictionary<CampaignObjective, string> CampaignObjectives = new Dictionary<CampaignObjective, string>
        {
            { CampaignObjective.AppInstalls, "App Installs" },
            { CampaignObjective.BrandAwareness, "Brand Awareness" },
            { CampaignObjective.Conversions, "Conversions" },
            { CampaignObjective.EventResponses, "Event Responses" },
            { CampaignObjective.LinkClicks, "Link Clicks" },
            { CampaignObjective.OfferClaims, "Offer Claims" },
            { CampaignObjective.PageLikes, "Page Likes" },
            { CampaignObjective.PostEngagement, "Post Engagement" },
            { CampaignObjective.Reach, "Reach" },
            { CampaignObjective.VideoViews, "Video Views" }
        };

        /// <summary>
        /// General call-to-action labels. Reading a missing key with the indexer throws
        /// KeyNotFoundException, so a call-to-action value added without an entry here fails at the
        /// first lookup; TryGetValue avoids the throw. Dictionary does not promise an enumeration
        /// order, so a list built from this table should not rely on the order written.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypes = new Dictionary<CallToActionType, string>
        {
            { CallToActionType.OpenLink, "Open Link" },
            { CallToActionType.LikePage, "Like Page" },
            { CallToActionType.ShopNow, "Shop Now" },
            { CallToActionType.PlayGame, "Play Game" },
            { CallToActionType.InstallApp, "Install App" },
            { CallToActionType.UseApp, "Use App" },
            { CallToActionType.InstallMobileApp, "Install Mobile App" },
            { CallToActionType.UseMobileApp, "Use Mobile App" },
            { CallToActionType.BookTravel, "Book Travel" },
            { CallToActionType.ListenMusic, "Listen Music" },
            { CallToActionType.WatchVideo, "Watch Video" },
            { CallToActionType.LearnMore, "Learn More" },
            { CallToActionType.SignUp, "Sign Up" },
            { CallToActionType.Download, "Download" },
            { CallToActionType.WatchMore, "Watch More" },
            { CallToActionType.NoButton, "No Button" },
            { CallToActionType.CallNow, "Call Now" },
            { CallToActionType.BuyNow, "Buy Now" },
            { CallToActionType.GetOffer, "Get Offer" },
            { CallToActionType.GetDirections, "Get Directions" },
            { CallToActionType.MessagePage, "Message Page" },
            { CallToActionType.Subscribe, "Subscribe" },
            { CallToActionType.DonateNow, "Donate Now" },
            { CallToActionType.GetQuote, "Get Quote" },
            { CallToActionType.ContactUs, "Contact Us" },
            { CallToActionType.RecordNow, "Record Now" },
            { CallToActionType.OpenMovies, "Open Movies" }
        };

        /// <summary>
        /// A two-entry subset of the general table's keys, with the same labels. Because it is a
        /// separate dictionary, a label changed in the general table is not picked up here.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypesForAppInstalls = new Dictionary<CallToActionType, string>
        {
            { CallToActionType.PlayGame, "Play Game" },
            { CallToActionType.UseApp, "Use App" }
        };

        /// <summary>
        /// Call-to-action subset for conversions. The values do not always match the general table:
        /// BookTravel maps to "Book Now" here but to "Book Travel" there. ApplyNow has an entry
        /// here but none in the general table, so looking up ApplyNow in the general table throws.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypesForConversions = new Dictionary<CallToActionType, string>
        {
            { CallToActionType.ShopNow, "Shop Now" },
            { CallToActionType.LearnMore, "Learn More" },
            { CallToActionType.SignUp, "Sign Up" },
            { CallToActionType.Download, "Download" },
            { CallToActionType.WatchMore, "Watch More" },
            { CallToActionType.NoButton, "No Button" },
            { CallToActionType.BookTravel, "Book Now" },
            { CallToActionType.ApplyNow, "Apply Now" }
        };

        /// <summary>
        /// Call-to-action subset for video views, close to the conversions table but without
        /// NoButton and ApplyNow. It also labels BookTravel "Book Now", so the text shown for a
        /// value depends on which table is consulted.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypesForVideoViews = new Dictionary<CallToActionType, string>
        {
            { CallToActionType.ShopNow, "Shop Now" },
            { CallToActionType.LearnMore, "Learn More" },
            { CallToActionType.SignUp, "Sign Up" },
            { CallToActionType.Download, "Download" },
            { CallToActionType.WatchMore, "Watch More" },
            { CallToActionType.BookTravel, "Book Now" }
        };

        /// <summary>
        /// Bid type labels. Where a member name also appears in the objective or optimization-goal
        /// enums, the entries here still belong to a different enum type and are keyed separately.
        /// </summary>
        public static readonly Dictionary<BidType, string> BidTypes = new Dictionary<BidType, string>
        {
            { BidType.AppInstalls, "App Installs" },
            { BidType.Impressions, "Impressions" },
            { BidType.LinkClicks, "Link Clicks" },
            { BidType.OfferClaims, "Offer Claims" },
            { BidType.PageLikes, "Page Likes" }
        };

        /// <summary>
        /// Optimization goal labels. A goal value with no entry here throws KeyNotFoundException on
        /// an indexer lookup, just as in the other tables.
        /// </summary>
        public static readonly Dictionary<OptimizationGoal, string> OptimizationGoals = new Dictionary<OptimizationGoal, string>
        {
            { OptimizationGoal.AppInstalls, "App Installs" },
            { OptimizationGoal.AdRecallLift, "Ad Recall Lift" },
            { OptimizationGoal.EventResponses, "Event Responses" },
            { OptimizationGoal.Impressions, "Impressions" },
            { OptimizationGoal.LinkClicks, "Link Clicks" },
            { OptimizationGoal.PageLikes, "Page Likes" },
            { OptimizationGoal.PostEngagement, "Post Engagement" },
            { OptimizationGoal.Reach, "Reach" },
            { OptimizationGoal.SocialImpressions, "Social Impressions" },
            { OptimizationGoal.Thruplay, "Thruplay" },
        };

        /// <summary>
        /// Labels for StandardEventBasedConversion values. The field name says custom event types,
        /// but its keys are the standard event conversion values, so lookups must use that enum.
        /// </summary>
        public static readonly Dictionary<StandardEventBasedConversion, string> CustomEventTypes = new Dictionary<StandardEventBasedConversion, string>
        {
            { StandardEventBasedConversion.CONTENT_VIEW, "View Content" },
            { StandardEventBasedConversion.SEARCH, "Search" },
            { StandardEventBasedConversion.ADD_TO_CART, "Add to Cart" },
            { StandardEventBasedConversion.ADD_TO_WISHLIST, "Add to Wishlist" },
            { StandardEventBasedConversion.INITIATED_CHECKOUT, "Initiate Checkout" },
            { StandardEventBasedConversion.ADD_PAYMENT_INFO, "Add Payment Info" },
            { StandardEventBasedConversion.PURCHASE, "Purchase" },
            { StandardEventBasedConversion.LEAD, "Lead" },
            { StandardEventBasedConversion.COMPLETE_REGISTRATION, "Complete Registration" }
        };

        /// <summary>
        /// Bid strategy labels. The displayed text is not always built from the member name:
        /// LowestCostWithMinimumROAS is shown as "Target Cost".
        /// </summary>
        public static readonly Dictionary<BidStrategy, string> BidStrategies = new Dictionary<BidStrategy, string>
        {
            { BidStrategy.LowestCostWithoutCap, "Lowest Cost Without Cap" },
            { BidStrategy.LowestCostWithBidCap, "Lowest Cost With Bid Cap" },
            { BidStrategy.LowestCostWithMinimumROAS, "Target Cost" }
        };

        /// <summary>
        /// Special ad category labels. None has its own entry, so the no-category choice is listed
        /// and looked up like the other three categories.
        /// </summary>
        public static readonly Dictionary<SpecialAdCategory, string> SpecialAdCategories = new Dictionary<SpecialAdCategory, string>
        {
            { SpecialAdCategory.Housing, "Housing" },
            { SpecialAdCategory.Employment, "Employment" },
            { SpecialAdCategory.Credit, "Credit" },
            { SpecialAdCategory.None, "None" },
        };
    }
}
