
namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Options relating to the way content will be selected on a per cookie ID basis as to ensure the content returned
    /// to a specific individuals ID is always the same.
    /// </summary>
    public enum StickyContentOptions
    {
        /// <summary>
        /// This landing page offer/slot will reselect content each time
        /// </summary>
        NotSticky,
        /// <summary>
        /// Once the offer/slot has selected content, try to maintain that content up to a set timeframe
        /// </summary>
        StickyWithTimeout,
        /// <summary>
        /// Once the offer/slot has selected content, always maintain that content until the user changes
        /// their cookie ID by deleting cookies, accessing through a different browser, or changing devices
        /// </summary>
        AlwaysSticky
    }
}
