/*
 * Builds the errors raised by the UrbanAirship plugin, each tagged with a resource file, group,
 * key and exception code. The constructors give every instance the generic DynamicMessage key and
 * the code ending in 0000000. The named factory replaces those with its own key and code and takes
 * its message from the PelneRexExceptions.UrbanAirship resources, adding an invariant-culture copy
 * when the resource culture is not invariant. Every factory returns its instance through
 * AddMetadata, typed as this class.
 */
using System;
using System.Globalization;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class UrbanAirshipPelneRexException : PelneRexException
    {
        /// <summary>
        /// The three constructors assign identical values, so exceptions built directly or through
        /// WithMessage share one code and key and differ only in message and inner exception.
        /// </summary>
        public UrbanAirshipPelneRexException()
        {
            ResourceFileName = "UrbanAirship";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-UrbanAirship-0000000";
        }

        public UrbanAirshipPelneRexException(string message) : base(message)
        {
            ResourceFileName = "UrbanAirship";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-UrbanAirship-0000000";
        }

        public UrbanAirshipPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "UrbanAirship";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-UrbanAirship-0000000";
        }

        [ExceptionDisplay("Plugins-UrbanAirship-0000000", "0000000", "Plugins", "UrbanAirship", "WithMessage", "UrbanAirshipPelneRexException")]
        public static new UrbanAirshipPelneRexException WithMessage(string message) => new UrbanAirshipPelneRexException(message).AddMetadata<UrbanAirshipPelneRexException>();

        public new static UrbanAirshipPelneRexException WithMessage(string message, Exception exception) => new UrbanAirshipPelneRexException(message, exception).AddMetadata<UrbanAirshipPelneRexException>();

        [ExceptionDisplay("Plugins-UrbanAirship-9A8639C6", "9A8639C6", "Plugins", "UrbanAirship", "FailedToCreateNewAirshipChannelObject", "UrbanAirshipPelneRexException")]
        public static UrbanAirshipPelneRexException FailedToCreateNewAirshipChannelObject()
        {
            // The object initializer runs after the constructor body, so these four values replace
            // the DynamicMessage defaults. The message itself is the resource text for whatever
            // culture the resource class is set to.
            UrbanAirshipPelneRexException result = new UrbanAirshipPelneRexException(PelneRexExceptions.UrbanAirship.FailedToCreateNewAirshipChannelObject)
            {
                ExceptionCode = "Plugins-UrbanAirship-9A8639C6",
                ResourceKey = "FailedToCreateNewAirshipChannelObject",
                ResourceFileName = "UrbanAirship",
                ResourceGroupName = "Plugins",
            };
            // The resource string is looked up by name a second time, with the invariant culture, to
            // give a message that does not depend on the user's language. When the resource
            // culture is already invariant, InvariantMessage is never assigned here.
            if (!PelneRexExceptions.UrbanAirship.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.UrbanAirship.ResourceManager.GetString("FailedToCreateNewAirshipChannelObject", CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<UrbanAirshipPelneRexException>();
        }
    }
}
