/*
 * Builds PauboxPelneRexException instances that carry Paubox resource identifiers and an exception
 * code, ready for callers to throw. The three constructors stamp the generic "DynamicMessage" key
 * and the "Plugins-Paubox-0000000" code. The WithMessage factories keep those defaults and only
 * add a caller-supplied message. Each named factory reads its text from the
 * PelneRexExceptions.Paubox resource class, replaces code and key through an object initializer,
 * fetches an invariant-culture copy of the text when needed, and returns whatever AddMetadata
 * yields.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// An exception thrown by the 'Paubox' component in 'Plugins'.
    /// </summary>
    public class PauboxPelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the same four identifiers as the other two constructors, so an instance created
        /// without a message still carries the Paubox file name, the Plugins group and the code
        /// ending in 0000000.
        /// </summary>
        public PauboxPelneRexException()
        {
            this.ResourceFileName = "Paubox";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Paubox-0000000";
        }

        /// <summary>
        /// Passes the message to the base class, while the identifiers below mark the instance as a
        /// free-text, dynamic-message exception.
        /// </summary>
        public PauboxPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Paubox";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Paubox-0000000";
        }

        /// <summary>
        /// Keeps the inner exception as the cause while stamping the same default identifiers.
        /// </summary>
        public PauboxPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Paubox";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Paubox-0000000";
        }

        /// <summary>
        /// Throw an exception with a given custom message.
        /// </summary>
        [ExceptionDisplay("Plugins-Paubox-0000000", "0000000", "Plugins", "Paubox", "WithMessage", "PauboxPelneRexException")]
        public static PauboxPelneRexException WithMessage(string message)
        {
            // The exception code stays "Plugins-Paubox-0000000", which matches the code given in
            // this method's ExceptionDisplay attribute.
            return new PauboxPelneRexException(message).AddMetadata<PauboxPelneRexException>();
        }

        /// <summary>
        /// Throw an exception with a given custom message.
        /// </summary>
        public static PauboxPelneRexException WithMessage(string message, Exception exception)
        {
            // Uses the two-argument constructor so the cause is kept, and code and key stay at
            // their defaults.
            return new PauboxPelneRexException(message, exception).AddMetadata<PauboxPelneRexException>();
        }

        /// <summary>
        /// Failed to create new Paubox channel object
        /// </summary>
        [ExceptionDisplay("Plugins-Paubox-C947641B", "C947641B", "Plugins", "Paubox", "FailedToCreateNewPauboxChannelObject", "PauboxPelneRexException")]
        public static PauboxPelneRexException FailedToCreateNewPauboxChannelObject()
        {
            // The localized string is read from the resource class property and becomes the
            // exception's Message through the constructor.
            var localized = PelneRexExceptions.Paubox.FailedToCreateNewPauboxChannelObject;
            // Object initializer values are applied after the constructor body runs, so they
            // replace the default "DynamicMessage" key and "Plugins-Paubox-0000000" code with
            // "FailedToCreateNewPauboxChannelObject" and "Plugins-Paubox-C947641B". The file and
            // group names are reassigned to the values they already had.
            var exception = new PauboxPelneRexException(localized)
            {
                ExceptionCode = "Plugins-Paubox-C947641B",
                ResourceKey = "FailedToCreateNewPauboxChannelObject",
                ResourceFileName = "Paubox",
                ResourceGroupName = "Plugins",
            };
            // InvariantMessage is filled only when IsInvariantUICulture reports false for the
            // culture of the Paubox resources. Otherwise this method leaves it unset.
            if (!PelneRexExceptions.Paubox.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString looks up the same resource name under
                // CultureInfo.InvariantCulture, giving the neutral-language text alongside the
                // localized message. It returns null if no resource has that name.
                exception.InvariantMessage = PelneRexExceptions.Paubox.ResourceManager.GetString("FailedToCreateNewPauboxChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives whatever AddMetadata returns, typed as PauboxPelneRexException
            // through its generic argument.
            return exception.AddMetadata<PauboxPelneRexException>();
        }

        /// <summary>
        /// No emails were sent
        /// </summary>
        [ExceptionDisplay("Plugins-Paubox-D108D077", "D108D077", "Plugins", "Paubox", "NoEmailsWereSent", "PauboxPelneRexException")]
        public static PauboxPelneRexException NoEmailsWereSent()
        {
            // Follows the same steps as the channel-object factory, using the key
            // "NoEmailsWereSent" and the code "Plugins-Paubox-D108D077".
            var localized = PelneRexExceptions.Paubox.NoEmailsWereSent;
            var exception = new PauboxPelneRexException(localized)
            {
                ExceptionCode = "Plugins-Paubox-D108D077",
                ResourceKey = "NoEmailsWereSent",
                ResourceFileName = "Paubox",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Paubox.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Paubox.ResourceManager.GetString("NoEmailsWereSent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PauboxPelneRexException>();
        }

        /// <summary>
        /// No MailMerge has been generated, Sending will be terminated!
        /// </summary>
        [ExceptionDisplay("Plugins-Paubox-8AB2D769", "8AB2D769", "Plugins", "Paubox", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "PauboxPelneRexException")]
        public static PauboxPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            // The resource name appears three times in this method, as the property read, the
            // ResourceKey value and the invariant lookup, and once more in the attribute. All four
            // copies are kept identical.
            var localized = PelneRexExceptions.Paubox.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            var exception = new PauboxPelneRexException(localized)
            {
                ExceptionCode = "Plugins-Paubox-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "Paubox",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Paubox.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Paubox.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PauboxPelneRexException>();
        }

        /// <summary>
        /// Offer Content ID is missing
        /// </summary>
        [ExceptionDisplay("Plugins-Paubox-96CDDAD8", "96CDDAD8", "Plugins", "Paubox", "OfferContentIDIsMissing", "PauboxPelneRexException")]
        public static PauboxPelneRexException OfferContentIDIsMissing()
        {
            // Same steps with the code "Plugins-Paubox-96CDDAD8", whose final segment repeats the
            // attribute's second argument.
            var localized = PelneRexExceptions.Paubox.OfferContentIDIsMissing;
            var exception = new PauboxPelneRexException(localized)
            {
                ExceptionCode = "Plugins-Paubox-96CDDAD8",
                ResourceKey = "OfferContentIDIsMissing",
                ResourceFileName = "Paubox",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Paubox.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Paubox.ResourceManager.GetString("OfferContentIDIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PauboxPelneRexException>();
        }

        /// <summary>
        /// Operational Activity Config file is missing
        /// </summary>
        [ExceptionDisplay("Plugins-Paubox-50F5C12B", "50F5C12B", "Plugins", "Paubox", "OperationalActivityConfigFileIsMissing", "PauboxPelneRexException")]
        public static PauboxPelneRexException OperationalActivityConfigFileIsMissing()
        {
            // Same steps with the key "OperationalActivityConfigFileIsMissing" and the code
            // "Plugins-Paubox-50F5C12B".
            var localized = PelneRexExceptions.Paubox.OperationalActivityConfigFileIsMissing;
            var exception = new PauboxPelneRexException(localized)
            {
                ExceptionCode = "Plugins-Paubox-50F5C12B",
                ResourceKey = "OperationalActivityConfigFileIsMissing",
                ResourceFileName = "Paubox",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Paubox.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Paubox.ResourceManager.GetString("OperationalActivityConfigFileIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PauboxPelneRexException>();
        }
    }
}
