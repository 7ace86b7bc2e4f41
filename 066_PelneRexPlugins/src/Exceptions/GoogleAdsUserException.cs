/*
 * Builds user-facing exceptions for the Google Ads plug-in. Each constructor tags the instance
 * with the "GoogleAds" resource file, the "Plugins" group, the "DynamicMessage" key and a fixed
 * exception code. Both WithMessage factories wrap a constructor call and pass the result through
 * AddMetadata before returning it.
 */
namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Shared;

    /// <summary>
    /// Represents an exception within the Google Ads plug-in that has a message which should be presented to the user.
    /// </summary>
    public class GoogleAdsUserException : Shared.Exceptions.UserException
    {
        /// <summary>
        /// These assignments run after the base constructor, so they replace any values the base
        /// type set. The other two constructors repeat them, so every instance starts with the same
        /// four tags.
        /// </summary>
        public GoogleAdsUserException() : base()
        {
            this.ResourceFileName = "GoogleAds";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAds-0000000";
        }

        public GoogleAdsUserException(string message) : base(message)
        {
            this.ResourceFileName = "GoogleAds";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAds-0000000";
        }

        public GoogleAdsUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "GoogleAds";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleAds-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-GoogleAds-0000000", "0000000", "Plugins", "GoogleAds", "WithMessage", "GoogleAdsUserException")]
        public static GoogleAdsUserException WithMessage(string message)
        {
            return new GoogleAdsUserException(message).AddMetadata<GoogleAdsUserException>();
        }

        public static GoogleAdsUserException WithMessage(string message, Exception exception)
        {
            return new GoogleAdsUserException(message, exception).AddMetadata<GoogleAdsUserException>();
        }
    }
}
