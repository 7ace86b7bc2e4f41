/*
 * Builds Google Ads plugin exceptions, each tagged with group "Plugins", resource file
 * "GoogleAds", a resource key and a code. The constructors and the WithMessage overloads use the
 * DynamicMessage key and the zero code for caller-written text. The three named factories follow
 * one pattern: read the localized text from PelneRexExceptions.GoogleAds, construct without an
 * inner exception, overwrite the key and code, and add the invariant-culture text when the
 * resource culture is not invariant. Each then returns the AddMetadata result. A new factory must
 * keep its key, its resource property and the attribute's name argument identical.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class GoogleAdsPelneRexException : PelneRexException
    {
        /// <summary>
        /// Setting the defaults in every constructor means even an exception created directly,
        /// outside the factories, carries a code and a resource location.
        /// </summary>
        public GoogleAdsPelneRexException()
        {
            ResourceFileName = "GoogleAds";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleAds-0000000";
        }

        public GoogleAdsPelneRexException(String message)
            : base(message)
        {
            ResourceFileName = "GoogleAds";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleAds-0000000";
        }

        public GoogleAdsPelneRexException(String message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GoogleAds";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleAds-0000000";
        }

        /// <summary>
        /// The attribute's first argument is the full code, built as group-file-number, and its
        /// second is the number alone. The third and fourth give the group and resource file. The
        /// fifth names the raising member, which for the named factories equals the resource key.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAds-0000000", "0000000", "Plugins", "GoogleAds", nameof(WithMessage), "GoogleAdsPelneRexException")]
        public static GoogleAdsPelneRexException WithMessage(string message)
        {
            var ex = new GoogleAdsPelneRexException(message);

            return ex.AddMetadata();
        }

        public static GoogleAdsPelneRexException WithMessage(string message, Exception exception)
        {
            var ex = new GoogleAdsPelneRexException(message, exception);

            return ex.AddMetadata();
        }

        /// <summary>
        /// An error message indicating that a new GoogleAdsCustomerMatchChannel object cannot be created.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAds-F774212B", "F774212B", "Plugins", "GoogleAds", "FailedToCreateANewGoogleAdsCustomerMatchChannelObject", "GoogleAdsPelneRexException")]
        public static GoogleAdsPelneRexException FailedToCreateANewGoogleAdsCustomerMatchChannelObject()
        {
            // These factories take no inner exception, so an underlying cause can only be attached
            // through WithMessage(string, Exception).
            var localized_message = PelneRexExceptions.GoogleAds.FailedToCreateANewGoogleAdsCustomerMatchChannelObject;

            var exceptionToReturn = new GoogleAdsPelneRexException(localized_message)
            {
                ExceptionCode = "Plugins-GoogleAds-F774212B",
                ResourceKey = "FailedToCreateANewGoogleAdsCustomerMatchChannelObject",
                ResourceFileName = "GoogleAds",
                ResourceGroupName = "Plugins"
            };
            // IsInvariantUICulture is checked on the resource class's Culture, not on the thread's
            // UI culture.
            if (!PelneRexExceptions.GoogleAds.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = PelneRexExceptions.GoogleAds.ResourceManager.GetString("FailedToCreateANewGoogleAdsCustomerMatchChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionToReturn.AddMetadata();
        }

        /// <summary>
        /// An error message indicating that creation of new audience list failed.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAds-2AEF3661", "2AEF3661", "Plugins", "GoogleAds", "FailedToCreateNewGoogleAdsAudienceList", "GoogleAdsPelneRexException")]
        public static GoogleAdsPelneRexException FailedToCreateNewGoogleAdsAudienceList()
        {
            var localized_message = PelneRexExceptions.GoogleAds.FailedToCreateNewGoogleAdsAudienceList;

            // ExceptionCode is assigned in the initializer, after the constructor's
            // "Plugins-GoogleAds-0000000" default, so the returned exception reports
            // "Plugins-GoogleAds-2AEF3661".
            var exceptionToReturn = new GoogleAdsPelneRexException(localized_message)
            {
                ExceptionCode = "Plugins-GoogleAds-2AEF3661",
                ResourceKey = "FailedToCreateNewGoogleAdsAudienceList",
                ResourceFileName = "GoogleAds",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.GoogleAds.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = PelneRexExceptions.GoogleAds.ResourceManager.GetString("FailedToCreateNewGoogleAdsAudienceList", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionToReturn.AddMetadata();
        }

        /// <summary>
        /// An error message indicating that the value should be of type CustomerMatchMode and the
        /// provided paramter is string.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAds-14FBA6FF", "14FBA6FF", "Plugins", "GoogleAds", "ValueMustBeOfTypeCustomerMatchModeAndParameterIsString", "GoogleAdsPelneRexException")]
        public static GoogleAdsPelneRexException ValueMustBeOfTypeCustomerMatchModeAndParameterIsString()
        {
            var localized_message = PelneRexExceptions.GoogleAds.ValueMustBeOfTypeCustomerMatchModeAndParameterIsString;

            var exceptionToReturn = new GoogleAdsPelneRexException(localized_message)
            {
                ExceptionCode = "Plugins-GoogleAds-14FBA6FF",
                ResourceKey = "ValueMustBeOfTypeCustomerMatchModeAndParameterIsString",
                ResourceFileName = "GoogleAds",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.GoogleAds.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same key string as ResourceKey. If the two drift
                // apart, InvariantMessage and the reported key would describe different texts.
                exceptionToReturn.InvariantMessage = PelneRexExceptions.GoogleAds.ResourceManager.GetString("ValueMustBeOfTypeCustomerMatchModeAndParameterIsString", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionToReturn.AddMetadata();
        }
    }
}
