/*
 * Defines the LuxSci exception type and static factories that build it from text in the
 * PelneRexExceptions.LuxSci resource class. The constructors set a catch-all code ending in
 * 0000000 and the DynamicMessage key. Each named factory then replaces those in an object
 * initializer, which runs after the constructor body. When the resource class's Culture is not the
 * invariant UI culture, a culture-neutral copy of the text is also stored in InvariantMessage.
 * Each factory hands back what AddMetadata returns, not the instance it built.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ExceptionCode joins group, file name and a suffix with hyphens, e.g. Plugins + LuxSci +
    /// 0000000 gives Plugins-LuxSci-0000000, and ResourceGroupName and ResourceFileName carry the
    /// first two parts.
    /// </summary>
    public class LuxSciPelneRexException : PelneRexException
    {
        /// <summary>
        /// No message reaches the base, so Message is the framework default text, while the code
        /// and key keep their catch-all values.
        /// </summary>
        public LuxSciPelneRexException()
        {
            this.ResourceFileName = "LuxSci";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LuxSci-0000000";
        }

        /// <summary>
        /// The caller's text goes to the base unchanged, so the key stays DynamicMessage because no
        /// resource entry is looked up on this path.
        /// </summary>
        public LuxSciPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "LuxSci";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LuxSci-0000000";
        }

        /// <summary>
        /// inner becomes InnerException, so the original failure and its stack trace stay
        /// reachable, and the four identifiers match the other constructors.
        /// </summary>
        public LuxSciPelneRexException(string message, Exception inner)
        : base(message, inner)
        {
            this.ResourceFileName = "LuxSci";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LuxSci-0000000";
        }

        /// <summary>
        /// Caller text with catch-all identifiers; no InvariantMessage is set here because there is
        /// no resource entry to read a neutral version from.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-0000000", "0000000", "Plugins", "LuxSci", "WithMessage", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException WithMessage(string message)
        {
            return (new LuxSciPelneRexException(message)).AddMetadata();
        }

        public static LuxSciPelneRexException WithMessage(string message, Exception exception)
        {
            return (new LuxSciPelneRexException(message, exception)).AddMetadata();
        }


        [ExceptionDisplay("Plugins-LuxSci-8B13867E", "8B13867E", "Plugins", "LuxSci", "FailedToCreateNewLuxSciChannelObject", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException FailedToCreateNewLuxSciChannelObject()
        {
            // The text is read once, here, and is not reformatted later, so a later change of
            // culture does not alter this instance's Message.
            var message = PelneRexExceptions.LuxSci.FailedToCreateNewLuxSciChannelObject;
            
            // Without this initializer the instance would keep the 0000000 code and the
            // DynamicMessage key; the file and group values equal the constructor's.
            var exception = new LuxSciPelneRexException(message)
            {
                ExceptionCode = "Plugins-LuxSci-8B13867E",
                ResourceKey = "FailedToCreateNewLuxSciChannelObject",
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins"
            };

            // When the resource class already uses the invariant UI culture, Message holds the
            // neutral text, so the second lookup is skipped and InvariantMessage is left
            // untouched.
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture argument yields the neutral resource text,
                // whatever the current UI culture or the resource class's Culture is.
                exception.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("FailedToCreateNewLuxSciChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The caller receives the AddMetadata result rather than the local instance.
            return exception.AddMetadata();
        }


        [ExceptionDisplay("Plugins-LuxSci-695DB0A9", "695DB0A9", "Plugins", "LuxSci", "FailedToDeleteTemplate0", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException FailedToDeleteTemplate0(object arg0)
        {
            // arg0 fills the template's format item, e.g. arg0 = 42 puts 42 where {0} stands; a
            // null arg0 is rendered as an empty string.
            var message = String.Format(PelneRexExceptions.LuxSci.FailedToDeleteTemplate0, arg0);
            
            var exception = new LuxSciPelneRexException(message)
            {
                ExceptionCode = "Plugins-LuxSci-695DB0A9",
                ResourceKey = "FailedToDeleteTemplate0",
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                // String.Format without a provider formats arg0 with the current culture in both
                // calls, so a number or date reads the same in Message and InvariantMessage, and
                // only the surrounding text differs.
                exception.InvariantMessage = String.Format(PelneRexExceptions.LuxSci.ResourceManager.GetString("FailedToDeleteTemplate0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata();
        }


        /// <summary>
        /// No String.Format is applied to argument-free entries, so any braces in the resource text
        /// stay literal.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-FD294BE9", "FD294BE9", "Plugins", "LuxSci", "NoEmailsToSend", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException NoEmailsToSend()
        {
            var message = PelneRexExceptions.LuxSci.NoEmailsToSend;
            
            var exception = new LuxSciPelneRexException(message)
            {
                ExceptionCode = "Plugins-LuxSci-FD294BE9",
                ResourceKey = "NoEmailsToSend",
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("NoEmailsToSend", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }


        /// <summary>
        /// The ResourceKey set below must match both the property read for Message and the name
        /// passed to GetString, or the two messages would come from different entries.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-8AB2D769", "8AB2D769", "Plugins", "LuxSci", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            var message = PelneRexExceptions.LuxSci.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            
            var exception = new LuxSciPelneRexException(message)
            {
                ExceptionCode = "Plugins-LuxSci-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }


        [ExceptionDisplay("Plugins-LuxSci-96CDDAD8", "96CDDAD8", "Plugins", "LuxSci", "OfferContentIDIsMissing", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException OfferContentIDIsMissing()
        {
            var message = PelneRexExceptions.LuxSci.OfferContentIDIsMissing;
            
            var exception = new LuxSciPelneRexException(message)
            {
                ExceptionCode = "Plugins-LuxSci-96CDDAD8",
                ResourceKey = "OfferContentIDIsMissing",
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("OfferContentIDIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }


        /// <summary>
        /// Nothing from the caller enters the message, so for a given culture every call yields the
        /// same text.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-50F5C12B", "50F5C12B", "Plugins", "LuxSci", "OperationalActivityConfigFileIsMissing", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException OperationalActivityConfigFileIsMissing()
        {
            var message = PelneRexExceptions.LuxSci.OperationalActivityConfigFileIsMissing;
            
            var exception = new LuxSciPelneRexException(message)
            {
                ExceptionCode = "Plugins-LuxSci-50F5C12B",
                ResourceKey = "OperationalActivityConfigFileIsMissing",
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("OperationalActivityConfigFileIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }


        /// <summary>
        /// Each call builds a new instance, so no exception object is shared between throws.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-C2966407", "C2966407", "Plugins", "LuxSci", "TemplateIDIsMissing", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException TemplateIDIsMissing()
        {
            var message = PelneRexExceptions.LuxSci.TemplateIDIsMissing;
            
            var exception = new LuxSciPelneRexException(message)
            {
                ExceptionCode = "Plugins-LuxSci-C2966407",
                ResourceKey = "TemplateIDIsMissing",
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins"
            };

            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("TemplateIDIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }

    }
}
