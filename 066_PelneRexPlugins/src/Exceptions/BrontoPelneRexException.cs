/*
 * Builds BrontoPelneRexException instances whose Message comes either from caller text or from
 * entries of PelneRexExceptions.Bronto. Each is labelled with the "Plugins" group, the "Bronto"
 * resource file, a resource key and an error code. Constructors set the free-form defaults,
 * "DynamicMessage" and "Plugins-Bronto-0000000". The named factories pass the message to the
 * constructor, formatted with string.Format when the entry has a placeholder, and then replace
 * those defaults through object initializers. When the resource culture is not reported as the
 * invariant UI culture, the same entry is also read with CultureInfo.InvariantCulture into
 * InvariantMessage, and AddMetadata<BrontoPelneRexException>() is applied last.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    
    /// <summary>
    /// This exception is thrown when there is an exception from Bronto
    /// </summary>
    public class BrontoPelneRexException : PelneRexException
    {
        
        /// <summary>
        /// Default constructor of BrontoPelneRexException exception
        /// </summary>
        public BrontoPelneRexException() : 
                base()
        {
            // These defaults are what a directly constructed exception keeps; factories that need
            // a specific code overwrite all four afterwards.
            this.ResourceFileName = "Bronto";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Bronto-0000000";
        }
        
        /// <summary>
        /// Constructor accepting exception message param
        /// </summary>
        public BrontoPelneRexException(string message) : 
                base(message)
        {
            // The message is passed to the base unchanged, and ResourceKey names "DynamicMessage"
            // rather than any entry that produced the text.
            this.ResourceFileName = "Bronto";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Bronto-0000000";
        }
        
        /// <summary>
        /// Constructor accepting exception message param and inner exception param
        /// </summary>
        public BrontoPelneRexException(string message, System.Exception inner) : 
                base(message, inner)
        {
            // inner goes to the base and becomes InnerException; nothing in this class copies its
            // message into Message.
            this.ResourceFileName = "Bronto";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Bronto-0000000";
        }

        /// <summary>
        /// There was an unknown error
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-0000000", "0000000", "Plugins", "Bronto", "WithMessage", "BrontoPelneRexException")]
        public static BrontoPelneRexException WithMessage(string message)
        {
            // Unlike the named factories, no resource read and no culture check happen here, so
            // Message is exactly the supplied string.
            return new BrontoPelneRexException(message).AddMetadata<BrontoPelneRexException>();
        }
        
        /// <summary>
        /// There was an unknown error
        /// </summary>
        public static BrontoPelneRexException WithMessage(string message, Exception exception)
        {
            // Keeps the given exception as InnerException under the same free-form code, so a
            // failure can be wrapped without choosing a specific error.
            return new BrontoPelneRexException(message, exception).AddMetadata<BrontoPelneRexException>();
        }

        /// <summary>
        /// BrontoPelneRexException : Error adding Bronto Fields: {0}
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-EDE3F290", "EDE3F290", "Plugins", "Bronto", "ErrorAddingBrontoFields", "BrontoPelneRexException")]
        public static BrontoPelneRexException ErrorAddingBrontoFields(object arg0)
        {
            string message;
            // arg0 is inserted at {0} through its ToString(), so passing a collection such as a
            // List<T> yields its type name rather than its items. A null arg0 formats as an empty
            // string, and a template containing {1} or higher would make string.Format throw
            // FormatException.
            message = string.Format(PelneRexExceptions.Bronto.ErrorAddingBrontoFields, arg0);

            // The code suffix matches the second ExceptionDisplay argument, and the key matches
            // the resource property read above; all three stay aligned when an entry is renamed.
            var ex = new BrontoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bronto-EDE3F290",
                ResourceKey = "ErrorAddingBrontoFields",
                ResourceFileName = "Bronto",
                ResourceGroupName = "Plugins"
            };
            // Skipping this block leaves InvariantMessage as the base class holds it, which is the
            // case when Message is already the invariant text.
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bronto.Culture))
            {
                // The invariant template receives the same arg0, so both copies describe the same
                // value in two cultures.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Bronto.ResourceManager.GetString("ErrorAddingBrontoFields", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Returned, not thrown; the caller decides where to throw it.
            return ex.AddMetadata<BrontoPelneRexException>();
        }

        /// <summary>
        /// BrontoPelneRexException : Error adding new contacts: {0}
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-AD9E87BC", "AD9E87BC", "Plugins", "Bronto", "ErrorAddingNewContacts", "BrontoPelneRexException")]
        public static BrontoPelneRexException ErrorAddingNewContacts(object arg0)
        {
            string message;
            message = string.Format(PelneRexExceptions.Bronto.ErrorAddingNewContacts, arg0);

            var ex = new BrontoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bronto-AD9E87BC",
                ResourceKey = "ErrorAddingNewContacts",
                ResourceFileName = "Bronto",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bronto.Culture))
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Bronto.ResourceManager.GetString("ErrorAddingNewContacts", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<BrontoPelneRexException>();
        }

        /// <summary>
        /// BrontoPelneRexException : Error adding new deliveries: {0}
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-F6BA4E03", "F6BA4E03", "Plugins", "Bronto", "ErrorAddingNewDeliveries", "BrontoPelneRexException")]
        public static BrontoPelneRexException ErrorAddingNewDeliveries(object arg0)
        {
            string message;
            // Same single-placeholder pattern as ErrorAddingBrontoFields; only the resource entry,
            // code and key differ.
            message = string.Format(PelneRexExceptions.Bronto.ErrorAddingNewDeliveries, arg0);

            var ex = new BrontoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bronto-F6BA4E03",
                ResourceKey = "ErrorAddingNewDeliveries",
                ResourceFileName = "Bronto",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bronto.Culture))
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Bronto.ResourceManager.GetString("ErrorAddingNewDeliveries", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<BrontoPelneRexException>();
        }

        /// <summary>
        /// BrontoPelneRexException : Error adding new message: {0}
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-A557993C", "A557993C", "Plugins", "Bronto", "ErrorAddingNewMessage", "BrontoPelneRexException")]
        public static BrontoPelneRexException ErrorAddingNewMessage(object arg0)
        {
            string message;
            message = string.Format(PelneRexExceptions.Bronto.ErrorAddingNewMessage, arg0);

            var ex = new BrontoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bronto-A557993C",
                ResourceKey = "ErrorAddingNewMessage",
                ResourceFileName = "Bronto",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bronto.Culture))
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Bronto.ResourceManager.GetString("ErrorAddingNewMessage", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<BrontoPelneRexException>();
        }

        /// <summary>
        /// BrontoPelneRexException : Failed to create a new Bronto Channel object
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-79E73B69", "79E73B69", "Plugins", "Bronto", "FailedToCreateANewBrontoChannelObject", "BrontoPelneRexException")]
        public static BrontoPelneRexException FailedToCreateANewBrontoChannelObject()
        {
            string message;
            // No placeholder: the entry is used directly, and no argument or inner exception is
            // accepted, so the returned exception carries no cause.
            message = PelneRexExceptions.Bronto.FailedToCreateANewBrontoChannelObject;

            // Property initializers replace the constructor's defaults, and the key equals the
            // resource property read above, so the invariant lookup below finds the same entry.
            var ex = new BrontoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bronto-79E73B69",
                ResourceKey = "FailedToCreateANewBrontoChannelObject",
                ResourceFileName = "Bronto",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bronto.Culture))
            {
                // Without a string.Format call, a missing invariant entry leaves InvariantMessage
                // null instead of throwing.
                ex.InvariantMessage = PelneRexExceptions.Bronto.ResourceManager.GetString("FailedToCreateANewBrontoChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BrontoPelneRexException>();
        }

        /// <summary>
        /// BrontoPelneRexException : Failed to get campaigns: {0}
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-401E160F", "401E160F", "Plugins", "Bronto", "FailedToGetCampaigns", "BrontoPelneRexException")]
        public static BrontoPelneRexException FailedToGetCampaigns(object arg0)
        {
            string message;
            // Same format pattern; arg0 is the only value carried into either message.
            message = string.Format(PelneRexExceptions.Bronto.FailedToGetCampaigns, arg0);

            var ex = new BrontoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bronto-401E160F",
                ResourceKey = "FailedToGetCampaigns",
                ResourceFileName = "Bronto",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bronto.Culture))
            {
                // The invariant copy is formatted with the identical argument, so it differs from
                // Message only in the culture of the template.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Bronto.ResourceManager.GetString("FailedToGetCampaigns", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<BrontoPelneRexException>();
        }

        /// <summary>
        /// BrontoPelneRexException : Failed to retrieve custom offers data which is missing details about the offer
        /// </summary>
        [ExceptionDisplay("Plugins-Bronto-EEDB7EA1", "EEDB7EA1", "Plugins", "Bronto", "OfferContentMissing", "BrontoPelneRexException")]
        public static BrontoPelneRexException OfferContentMissing()
        {
            string message;
            message = PelneRexExceptions.Bronto.OfferContentMissing;

            var ex = new BrontoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Bronto-EEDB7EA1",
                ResourceKey = "OfferContentMissing",
                ResourceFileName = "Bronto",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Bronto.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Bronto.ResourceManager.GetString("OfferContentMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs once per factory call, after InvariantMessage is settled, and its
            // result is what the caller receives.
            return ex.AddMetadata<BrontoPelneRexException>();
        }
    }
}
