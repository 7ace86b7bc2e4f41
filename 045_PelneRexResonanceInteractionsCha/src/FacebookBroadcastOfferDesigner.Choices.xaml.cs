/*
 * Holds the fixed choice tables for the Facebook broadcast offer designer, where each static
 * read-only dictionary maps an enum value to the label text for that choice. Some labels come from
 * properties of Plugins.Globalization.Shared, and the rest are English literals written inline.
 * The tables are built once, when the type is first initialized, and they share no state with each
 * other or with the instance members of the partial class.
 */
using System.Windows;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;


namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// FacebookBroadcastOfferDesigner.xaml 的交互逻辑
    /// </summary>
    public partial class FacebookBroadcastOfferDesigner : OfferDesignerBase
    {
        /// <summary>
        /// Lists three picture sources, each labelled through the shared globalization properties.
        /// NoPicture is an explicit entry, so looking it up finds a label instead of failing.
        /// </summary>
        public static readonly Dictionary<PictureSource, string> PictureModes = new Dictionary<PictureSource, string>()
        {
            { PictureSource.NoPicture, Plugins.Globalization.Shared.DonotDisplayAPicture },
            { PictureSource.URL, Plugins.Globalization.Shared.DisplayPictureFromURL },
            { PictureSource.ImageContentFile, Plugins.Globalization.Shared.DisplayPictureUsingAnImageAsset }
        };

        /// <summary>
        /// Coupon types offered in the designer; in-store only is the default (0) value, so
        /// choosing "no coupon type" means the offer is redeemed in store.
        /// </summary>
        public static readonly Dictionary<OfferOption.CouponType, string> CouponTypes = new Dictionary<OfferOption.CouponType, string>()
        {
            { OfferOption.CouponType.InStoreOnly, Plugins.Globalization.Shared.InStoreOnly },
            { OfferOption.CouponType.OnlineOnly, Plugins.Globalization.Shared.OnlineOnly }
        };

        /// <summary>
        /// The keys use the lower-case, underscore-separated member names of
        /// OfferOption.DiscountType as they stand. There are four discount kinds, and each has a
        /// globalization label.
        /// </summary>
        public static readonly Dictionary<OfferOption.DiscountType, string> DiscountTypes = new Dictionary<OfferOption.DiscountType, string>()
        {
            { OfferOption.DiscountType.percentage_off, Plugins.Globalization.Shared.PercentOff },
            { OfferOption.DiscountType.cash_discount, Plugins.Globalization.Shared.AmountOff },
            { OfferOption.DiscountType.bogo, Plugins.Globalization.Shared.BuyOneGetOne },
            { OfferOption.DiscountType.free_stuff, Plugins.Globalization.Shared.FreeStuff }
        };

        /// <summary>
        /// Ten entries in all. Every label except "No Code" is an upper-case token such as CODE128
        /// or UPC_A, not a spaced phrase. A collection initializer calls Add for each pair, so
        /// repeating a key here would throw during type initialization and make the whole class
        /// unusable.
        /// </summary>
        public static readonly Dictionary<OfferOption.BarcodeType, string> BarCodeTypes = new Dictionary<OfferOption.BarcodeType, string>()
        {
            { OfferOption.BarcodeType.NoCode, "No Code" },
            { OfferOption.BarcodeType.Code128, "CODE128" },
            { OfferOption.BarcodeType.Code128B, "CODE128B" },
            { OfferOption.BarcodeType.Ean, "EAN" },
            { OfferOption.BarcodeType.Pdf417, "PDF417" },
            { OfferOption.BarcodeType.Qr, "QR" },
            { OfferOption.BarcodeType.UpcA, "UPC_A" },
            { OfferOption.BarcodeType.UpcE, "UPC_E" },
            { OfferOption.BarcodeType.Datamatrix, "DATAMATRIX" },
            { OfferOption.BarcodeType.Code93, "CODE93" },
        };

        /// <summary>
        /// Nine campaign objectives with literal English labels. AppInstalls, Conversions and
        /// VideoViews also have narrower call-to-action tables named after them further down.
        /// </summary>
        public static readonly Dictionary<CampaignObjective, string> CampaignObjectives = new Dictionary<CampaignObjective, string>()
        {
            { CampaignObjective.AppInstalls, "App Installs" },
            { CampaignObjective.BrandAwareness, "Brand Awareness" },
            { CampaignObjective.Conversions, "Conversions" },
            { CampaignObjective.EventResponses, "Event Responses" },
            { CampaignObjective.LinkClicks, "Link Clicks" },
            { CampaignObjective.PageLikes, "Page Likes" },
            { CampaignObjective.PostEngagement, "Post Engagement" },
            { CampaignObjective.Reach, "Reach" },
            { CampaignObjective.VideoViews, "Video Views" }
        };

        /// <summary>
        /// The full call-to-action list, with 27 entries. NoButton is listed here as an ordinary
        /// choice, not as a null or empty value.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypes = new Dictionary<CallToActionType, string>()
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
            { CallToActionType.OpenMovies, "Open Movies" },
        };

        /// <summary>
        /// Holds only two entries, PlayGame and UseApp, and both carry the same labels as in the
        /// full list.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypesForAppInstalls = new Dictionary<CallToActionType, string>()
        {
            { CallToActionType.PlayGame, "Play Game" },
            { CallToActionType.UseApp, "Use App" }
        };

        /// <summary>
        /// Eight entries. ApplyNow appears here but is absent from the full CallToActionTypes
        /// table, so this table is not a subset of that one.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypesForConversions = new Dictionary<CallToActionType, string>()
        {
            { CallToActionType.ShopNow, "Shop Now" },
            { CallToActionType.LearnMore, "Learn More" },
            { CallToActionType.SignUp, "Sign Up" },
            { CallToActionType.Download, "Download" },
            { CallToActionType.WatchMore, "Watch More" },
            { CallToActionType.NoButton, "No Button" },
            { CallToActionType.BookTravel, "Book Travel" },
            { CallToActionType.ApplyNow, "Apply Now" },
        };

        /// <summary>
        /// Six entries: the Conversions set without NoButton and ApplyNow, so no button-less choice
        /// is offered for this objective.
        /// </summary>
        public static readonly Dictionary<CallToActionType, string> CallToActionTypesForVideoViews = new Dictionary<CallToActionType, string>()
        {
            { CallToActionType.ShopNow, "Shop Now" },
            { CallToActionType.LearnMore, "Learn More" },
            { CallToActionType.SignUp, "Sign Up" },
            { CallToActionType.Download, "Download" },
            { CallToActionType.WatchMore, "Watch More" },
            { CallToActionType.BookTravel, "Book Travel" },
        };

        /// <summary>
        /// Five bid types with literal labels. Several share their wording with CampaignObjectives
        /// and OptimizationGoals entries, but their keys are different enum types, so the tables
        /// cannot be used in place of each other.
        /// </summary>
        public static readonly Dictionary<BidType, string> BidTypes = new Dictionary<BidType, string>()
        {
            { BidType.AppInstalls, "App Installs" },
            { BidType.Impressions, "Impressions" },
            { BidType.LinkClicks, "Link Clicks" },
            { BidType.OfferClaims, "Offer Claims" },
            { BidType.PageLikes, "Page Likes" },
        };

        /// <summary>
        /// Twelve optimization goals, each with a literal English label.
        /// </summary>
        public static readonly Dictionary<OptimizationGoal, string> OptimizationGoals = new Dictionary<OptimizationGoal, string>()
        {
            { OptimizationGoal.AppInstalls, "App Installs" },
            { OptimizationGoal.AdRecallLift, "Ad Recall Lift" },
            { OptimizationGoal.EventResponses, "Event Responses" },
            { OptimizationGoal.Impressions, "Impressions" },
            { OptimizationGoal.LinkClicks, "Link Clicks" },
            { OptimizationGoal.OffsiteConversions, "Offsite Conversions" },
            { OptimizationGoal.PageLikes, "Page Likes" },
            { OptimizationGoal.PostEngagement, "Post Engagement" },
            { OptimizationGoal.Reach, "Reach" },
            { OptimizationGoal.SocialImpressions, "Social Impressions" },
            { OptimizationGoal.Thruplay, "Thruplay" },
            { OptimizationGoal.Value, "Value" },
        };

        /// <summary>
        /// Keyed by the upper-case StandardEventBasedConversion members, with nine title-case
        /// labels. The labels do not always mirror the member names (CONTENT_VIEW reads "View
        /// Content"), so matching must go by key, not by label text.
        /// </summary>
        public static readonly Dictionary<Channels.Facebook.StandardEventBasedConversion, string> CustomEventTypes = new Dictionary<Channels.Facebook.StandardEventBasedConversion, string>()
        {
            { Channels.Facebook.StandardEventBasedConversion.CONTENT_VIEW, "View Content" },
            { Channels.Facebook.StandardEventBasedConversion.SEARCH, "Search" },
            { Channels.Facebook.StandardEventBasedConversion.ADD_TO_CART, "Add to Cart" },
            { Channels.Facebook.StandardEventBasedConversion.ADD_TO_WISHLIST, "Add to Wishlist" },
            { Channels.Facebook.StandardEventBasedConversion.INITIATED_CHECKOUT, "Initiate Checkout" },
            { Channels.Facebook.StandardEventBasedConversion.ADD_PAYMENT_INFO, "Add Payment Info" },
            { Channels.Facebook.StandardEventBasedConversion.PURCHASE, "Purchase" },
            { Channels.Facebook.StandardEventBasedConversion.LEAD, "Lead" },
            { Channels.Facebook.StandardEventBasedConversion.COMPLETE_REGISTRATION, "Complete Registration" },
        };

        /// <summary>
        /// Four bid strategies, each with a literal English label.
        /// </summary>
        public static readonly Dictionary<BidStrategy, string> BidStrategies = new Dictionary<BidStrategy, string>()
        {
            { BidStrategy.LowestCostWithoutCap, "Lowest Cost Without Cap" },
            { BidStrategy.LowestCostWithBidCap, "Lowest Cost With Bid Cap" },
            { BidStrategy.CostCap, "Cost Cap" },
            { BidStrategy.LowestCostWithMinimumROAS, "Lowest Cost with Minimum ROAS" },
        };

        /// <summary>
        /// None is listed last and is a regular key, so having no special category is itself a
        /// selectable entry.
        /// </summary>
        public static readonly Dictionary<SpecialAdCategory, string> SpecialAdCategories = new Dictionary<SpecialAdCategory, string>()
        {
            { SpecialAdCategory.Housing, "Housing" },
            { SpecialAdCategory.Employment, "Employment" },
            { SpecialAdCategory.Credit, "Credit" },
            { SpecialAdCategory.None, "None" },
        };
    }
}
