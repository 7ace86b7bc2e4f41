/*
 * Builds MessagesUserException instances whose user-facing text, error code and resource lookup
 * coordinates come from the Shared group's Messages resources. Every constructor sets the
 * dynamic-message defaults. Each keyed factory then overrides the code and resource key in an
 * object initializer and takes Message from the current-culture resource property. It adds an
 * invariant-culture copy when the resource culture is not invariant, and finishes with
 * AddMetadata. The factories return the exception instead of throwing it, so the caller must throw
 * the result.
 */
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// ResourceFileName, ResourceGroupName, ResourceKey and ExceptionCode are inherited from
    /// UserException and only assigned here. The code is composed as Group-File-Suffix, for example
    /// Shared-Messages-E1A95B1F.
    /// </summary>
    public class MessagesUserException : UserException
    {
        /// <summary>
        /// All three constructors set the same fallback: key DynamicMessage and suffix 0000000,
        /// marking an exception whose text is supplied by the caller instead of being looked up by
        /// key.
        /// </summary>
        public MessagesUserException()
        {
            ResourceFileName = "Messages";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Messages-0000000";
        }

        public MessagesUserException(string message)
            : base(message)
        {
            ResourceFileName = "Messages";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Messages-0000000";
        }

        public MessagesUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Messages";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Messages-0000000";
        }

        /// <summary>
        /// Wraps free text. The caller's message becomes Message as given, and the constructor
        /// defaults stay in place; the first two attribute arguments match them: code
        /// Shared-Messages-0000000, suffix 0000000.
        /// </summary>
        [ExceptionDisplay("Shared-Messages-0000000", "0000000", "Shared", "Messages", "WithMessage", "MessagesUserException")]
        public static MessagesUserException WithMessage(string message)
        {
            return new MessagesUserException(message).AddMetadata();
        }

        public static MessagesUserException WithMessage(string message, System.Exception exception)
        {
            return new MessagesUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Shared-Messages-E1A95B1F", "E1A95B1F", "Shared", "Messages", "CurrentVersionOfMessageListHasNotBeenApproved", "MessagesUserException")]
        public static MessagesUserException CurrentVersionOfMessageListHasNotBeenApproved()
        {
            // The initializer runs after the constructor, so ExceptionCode and ResourceKey replace
            // the DynamicMessage defaults. The file and group names repeat what the constructor
            // already set.
            var exception = new MessagesUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Messages.CurrentVersionOfMessageListHasNotBeenApproved)
            {
                ExceptionCode = "Shared-Messages-E1A95B1F",
                ResourceKey = "CurrentVersionOfMessageListHasNotBeenApproved",
                ResourceFileName = "Messages",
                ResourceGroupName = "Shared",
            };
            // On a non-invariant resource culture, Message holds the translated text, so a second
            // lookup with InvariantCulture stores the neutral text in InvariantMessage. Otherwise
            // InvariantMessage is not set here.
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.Messages.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.Messages.ResourceManager.GetString("CurrentVersionOfMessageListHasNotBeenApproved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        [ExceptionDisplay("Shared-Messages-BF2E1532", "BF2E1532", "Shared", "Messages", "NoDefaultDynamicContentFolderHasBeenConfigured", "MessagesUserException")]
        public static MessagesUserException NoDefaultDynamicContentFolderHasBeenConfigured()
        {
            var exception = new MessagesUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Messages.NoDefaultDynamicContentFolderHasBeenConfigured)
            {
                ExceptionCode = "Shared-Messages-BF2E1532",
                ResourceKey = "NoDefaultDynamicContentFolderHasBeenConfigured",
                ResourceFileName = "Messages",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.Messages.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.Messages.ResourceManager.GetString("NoDefaultDynamicContentFolderHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        [ExceptionDisplay("Shared-Messages-39C42B44", "39C42B44", "Shared", "Messages", "OfferHasNotBeenApproved", "MessagesUserException")]
        public static MessagesUserException OfferHasNotBeenApproved(object arg0)
        {
            // arg0 is substituted the same way into both the localized and the invariant template.
            // string.Format renders a null arg0 as an empty string, and a template without {0}
            // ignores the argument.
            var exception = new MessagesUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Messages.OfferHasNotBeenApproved, arg0))
            {
                ExceptionCode = "Shared-Messages-39C42B44",
                ResourceKey = "OfferHasNotBeenApproved",
                ResourceFileName = "Messages",
                ResourceGroupName = "Shared",
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.Messages.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Messages.ResourceManager.GetString("OfferHasNotBeenApproved", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
    }
}
