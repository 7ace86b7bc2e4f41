/*
 * Creates the Google Ads plugin's exceptions, each tagged with the "GoogleAds" resource file, the
 * "Plugins" group, a resource key and a code. The constructors give every instance the generic
 * "DynamicMessage" key and the "Plugins-GoogleAds-0000000" code. The two WithMessage factories
 * keep those defaults around caller text. Each parameterless named factory reads its message from
 * the Google Ads resource class, overrides the key and code with its own, and may add an
 * invariant-culture copy. Every factory ends by returning the result of AddMetadata.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Resources;


    public class GoogleAdsPelneRexException : PelneRexException
    {
        /// <summary>
        /// The constructors repeat the same four assignments, so the default tags do not depend on
        /// which overload is used.
        /// </summary>
        public GoogleAdsPelneRexException()
        {
            ResourceFileName = "GoogleAds";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleAds-0000000";
        }

        public GoogleAdsPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "GoogleAds";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleAds-0000000";
        }

        public GoogleAdsPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GoogleAds";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleAds-0000000";
        }

        /// <summary>
        /// The caller's message is used as given and the zero code is kept, so different
        /// WithMessage texts share one code.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleAds-0000000", "0000000", "Plugins", "GoogleAds", "WithMessage", "GoogleAdsPelneRexException")]
        public static GoogleAdsPelneRexException WithMessage(string message)
        {
            GoogleAdsPelneRexException pelneRexException = new GoogleAdsPelneRexException(message);
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Same defaults as the one-argument overload, plus the inner exception; this overload has
        /// no ExceptionDisplay attribute.
        /// </summary>
        public static GoogleAdsPelneRexException WithMessage(string message, Exception exception)
        {
            GoogleAdsPelneRexException pelneRexException = new GoogleAdsPelneRexException(message, exception);
            return pelneRexException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-GoogleAds-F774212B", "F774212B", "Plugins", "GoogleAds", "FailedToCreateANewGoogleAdsCustomerMatchChannelObject", "GoogleAdsPelneRexException")]
        public static GoogleAdsPelneRexException FailedToCreateANewGoogleAdsCustomerMatchChannelObject()
        {
            // The initializer runs after the constructor, so the specific code
            // "Plugins-GoogleAds-F774212B" and matching key replace the defaults. The message text
            // is the resource value for the resource class's current culture.
            GoogleAdsPelneRexException pelneRexException = new GoogleAdsPelneRexException(PelneRexExceptions.GoogleAds.FailedToCreateANewGoogleAdsCustomerMatchChannelObject)
            {
                ExceptionCode = "Plugins-GoogleAds-F774212B",
                ResourceKey = "FailedToCreateANewGoogleAdsCustomerMatchChannelObject",
                ResourceFileName = "GoogleAds",
                ResourceGroupName = "Plugins",
            };
            // The invariant text is fetched only when the resource culture is not the invariant UI
            // culture, so InvariantMessage is set only when the localized message may differ from
            // it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAds.Culture))
            {
                  pelneRexException.InvariantMessage = PelneRexExceptions.GoogleAds.ResourceManager.GetString("FailedToCreateANewGoogleAdsCustomerMatchChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelneRexException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-GoogleAds-14FBA6FF", "14FBA6FF", "Plugins", "GoogleAds", "ValueMustBeOfTypeCustomerMatchModeAndParameterIsString", "GoogleAdsPelneRexException")]
        public static GoogleAdsPelneRexException ValueMustBeOfTypeCustomerMatchModeAndParameterIsString()
        {
            // Same steps as the factory above, with its own code and key; the resource key string
            // must match the property name for the invariant lookup to find the same entry.
            GoogleAdsPelneRexException pelneRexException = new GoogleAdsPelneRexException(PelneRexExceptions.GoogleAds.ValueMustBeOfTypeCustomerMatchModeAndParameterIsString)
            {
                ExceptionCode = "Plugins-GoogleAds-14FBA6FF",
                ResourceKey = "ValueMustBeOfTypeCustomerMatchModeAndParameterIsString",
                ResourceFileName = "GoogleAds",
                ResourceGroupName = "Plugins",
            };
            // The lookup uses the literal key rather than the property, so renaming one without
            // the other would break the invariant copy only.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleAds.Culture))
            {
                  pelneRexException.InvariantMessage = PelneRexExceptions.GoogleAds.ResourceManager.GetString("ValueMustBeOfTypeCustomerMatchModeAndParameterIsString", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after all tags and messages are set, and its result is what
            // the caller receives.
            return pelneRexException.AddMetadata();
        }
    }
}
