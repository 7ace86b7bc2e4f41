/*
 * Declares offer discount, barcode and coupon types, plus the call-to-action button types in the
 * parent namespace.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.OfferOption
{
    #region Enums

    public enum DiscountType
    {
        /// <summary>
        /// Member names are lower snake case while the Description attribute holds a readable
        /// label, so ToString and GetEnumDescription give different text, for example bogo versus
        /// Buy One, Get One.
        /// </summary>
        [Description("Percent Off")]
        percentage_off,
        [Description("Amount Off")]
        cash_discount,
        [Description("Buy One, Get One")]
        bogo,
        [Description("Free Stuff")]
        free_stuff
    }
    
    public enum BarcodeType
    {
        NoCode,
        Code128,
        Code128B,
        Ean,
        Pdf417,
        Qr,
		UpcA,
        UpcE,
        Datamatrix,
        Code93
    }

    public enum CouponType
    {
        [Description("In Store Only")]
        InStoreOnly,
        /// <summary>
        /// Explicitly 2 while InStoreOnly is implicitly 0, so no member has the value 1.
        /// </summary>
        [Description("Online Only")]
        OnlineOnly = 2
    }

    #endregion
}

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    #region Enums

    // prefer do not change the naming confition
    public enum CallToActionType
    {
        /// <summary>
        /// OpenLink is 0, so an unset CallToActionType reads as OpenLink rather than NoButton.
        /// </summary>
        OpenLink,
        LikePage,        
        ShopNow,
        PlayGame,
        InstallApp,
        UseApp,
        InstallMobileApp,        
        UseMobileApp,
        BookTravel,
        ListenMusic,
        WatchVideo,
        LearnMore,
        SignUp,
        Download,
        WatchMore,
        NoButton,
        CallNow,
        BuyNow,
        GetOffer,
        GetDirections,
        MessagePage,
        Subscribe,
        DonateNow,
        GetQuote,
        ContactUs,
        RecordNow,
        OpenMovies,
        ApplyNow
    }

    #endregion
}
