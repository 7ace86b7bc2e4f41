/*
 * Declares the enums the Facebook channel uses for posts, reach targeting, API versions,
 * reactions, campaign objectives, bidding, optimization, budgets, special ad categories,
 * event-based conversions and video state. No member has an explicit value, so each takes its
 * declaration index from 0, and inserting or reordering members changes the number behind every
 * later one.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    #region Enums

    public enum PostType
    {
        StandardPost,
        OfferForBusiness
    }
    
    public enum ReachGender
    {
        All,
        Men,
        Women
    }

    public enum ReachMobile
    {
        /// <summary>
        /// None takes 0, so a default-initialized field of this type reads as None rather than All.
        /// </summary>
        None,
        All,
        iOS,
        Android
    }

    public enum ApiVersion
    {
        /// <summary>
        /// V6 is 0 and V24 is 18: the underlying number is the member's index, not the number in
        /// its name.
        /// </summary>
        V6,
        V7,
        V8,
        V9,
        V10,
        V11,
        V12,
        V13,
        V14,
        V15,
        V16,
        V17,
        V18,
        V19,
        V20,
        V21,
        V22,
        V23,
        V24
    }

    public enum ReactionType
    {
        Like,
        Love,
        Wow,
        Haha,
        Sad,
        Angry,
        Care
    }

    public enum CampaignObjective
    {
        AppInstalls,
        Conversions,
        EventResponses,
        LinkClicks,
        OfferClaims,
        PageLikes,
        PostEngagement,
        VideoViews,
        BrandAwareness,
        Reach,
        LeadGeneration
    }

    /// <summary>
    /// A second objective set beside CampaignObjective; the two share no member names, so a by-name
    /// conversion such as Enum.Parse finds no match.
    /// </summary>
    public enum CampaignObjectiveOdax
    {
        Awareness,
        Traffic,
        Engagement,
        Leads,
        AppPromotion,
        Sales
    }

    public enum BidStrategy
    {
        LowestCostWithoutCap,
        LowestCostWithBidCap,
        TargetCost,
        CostCap,
        LowestCostWithMinimumROAS
    }

    public enum OptimizationGoal
    {
        AppInstalls,
        AdRecallLift,
        EventResponses,
        Impressions,
        LinkClicks,
        OffsiteConversions,
        PageLikes,
        PostEngagement,
        Reach,
        SocialImpressions,
        Thruplay,
        Value
    }

    /// <summary>
    /// NONE is last, with value 5, so a default BidType is AppInstalls, not NONE.
    /// </summary>
    public enum BidType
    {
        AppInstalls,
        Impressions,
        LinkClicks,
        OfferClaims,
        PageLikes,
        NONE
    }

    public enum BudgetType
    {
        Daily,
        Lifetime
    }

    public enum SpecialAdCategory
    {
        None,
        Housing,
        Credit,
        Employment
    }

    public enum StandardEventBasedConversion
    {
        CONTENT_VIEW,
        SEARCH,
        ADD_TO_CART,
        ADD_TO_WISHLIST,
        INITIATED_CHECKOUT,
        ADD_PAYMENT_INFO,
        PURCHASE,
        LEAD,
        COMPLETE_REGISTRATION
    }

    public enum VideoStatus
    {
        Processing,
        Success,
        Error
    }

    #endregion

}
