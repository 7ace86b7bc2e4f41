/*
 * Defines the LiveRamp-specific UserException, whose instances carry message text plus four tags:
 * group Plugins, file LiveRamp, a resource key and an exception code. The constructors apply the
 * generic tags. Each named factory reads one resource entry, formats it when it takes an argument,
 * and retags the instance for that entry. It stores invariant-culture text in InvariantMessage
 * when the resource culture is not invariant and returns the AddMetadata result. Three named
 * factories take no argument, and one takes the value to insert into its message.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Resources;

namespace PelneRex.Plugins.Exceptions
{
    public class LiveRampUserException : UserException
    {
        /// <summary>
        /// All three constructors set identical tags, so a bare instance reports code
        /// Plugins-LiveRamp-0000000 and key DynamicMessage regardless of which message it holds.
        /// </summary>
        public LiveRampUserException()
            : base()
        {
            this.ResourceFileName = "LiveRamp";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LiveRamp-0000000";
        }

        public LiveRampUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "LiveRamp";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LiveRamp-0000000";
        }

        public LiveRampUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "LiveRamp";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-LiveRamp-0000000";
        }

        /// <summary>
        /// The attribute records code, identifier, group, file and method name. Here the method
        /// name WithMessage differs from the DynamicMessage key the instance actually carries.
        /// </summary>
        [ExceptionDisplay("Plugins-LiveRamp-0000000", "0000000", "Plugins", "LiveRamp", "WithMessage", "LiveRampUserException")]
        public static LiveRampUserException WithMessage(string message)
        {
            return new LiveRampUserException(message).AddMetadata();
        }

        public static LiveRampUserException WithMessage(string message, Exception exception)
        {
            return new LiveRampUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-LiveRamp-C3F281D", "C3F281D", "Plugins", "LiveRamp", "CannotUploadLessThan25Records", "LiveRampUserException")]
        public static LiveRampUserException CannotUploadLessThan25Records()
        {
            // The text is read without formatting because this factory takes no arguments to
            // insert.
            var invariantMessage = UserExceptions.LiveRamp.CannotUploadLessThan25Records;

            // The initializer values override the constructor's generic tags. Code
            // Plugins-LiveRamp-C3F281D is group, file and identifier joined with dashes, the same
            // string as the attribute's first argument.
            var ex = new LiveRampUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-LiveRamp-C3F281D",
                ResourceKey = "CannotUploadLessThan25Records",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins",
            };

            // InvariantMessage is set only when the resource culture is not invariant, by
            // re-reading the same key under CultureInfo.InvariantCulture; otherwise it is left as
            // construction set it.
            if (!UserExceptions.LiveRamp.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LiveRamp.ResourceManager.GetString("CannotUploadLessThan25Records", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-LiveRamp-821E60CB", "821E60CB", "Plugins", "LiveRamp", "CannotUploadMoreThan500000000Records", "LiveRampUserException")]
        public static LiveRampUserException CannotUploadMoreThan500000000Records()
        {
            var invariantMessage = UserExceptions.LiveRamp.CannotUploadMoreThan500000000Records;

            var ex = new LiveRampUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-LiveRamp-821E60CB",
                ResourceKey = "CannotUploadMoreThan500000000Records",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins",
            };

            if (!UserExceptions.LiveRamp.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LiveRamp.ResourceManager.GetString("CannotUploadMoreThan500000000Records", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-LiveRamp-531671EC", "531671EC", "Plugins", "LiveRamp", "OfferActivityIsConfiguredWithAMismatchedChannel", "LiveRampUserException")]
        public static LiveRampUserException OfferActivityIsConfiguredWithAMismatchedChannel()
        {
            var invariantMessage = UserExceptions.LiveRamp.OfferActivityIsConfiguredWithAMismatchedChannel;

            var ex = new LiveRampUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-LiveRamp-531671EC",
                ResourceKey = "OfferActivityIsConfiguredWithAMismatchedChannel",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins",
            };

            if (!UserExceptions.LiveRamp.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LiveRamp.ResourceManager.GetString("OfferActivityIsConfiguredWithAMismatchedChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-LiveRamp-D075EF40", "D075EF40", "Plugins", "LiveRamp", "TheAPIBaseURL0IsInvalid", "LiveRampUserException")]
        public static LiveRampUserException TheAPIBaseURL0IsInvalid(Object arg0)
        {
            // string.Format turns arg0 into text with its ToString, so any object is accepted; a
            // null arg0 gives an empty substitution.
            var invariantMessage = string.Format(UserExceptions.LiveRamp.TheAPIBaseURL0IsInvalid, arg0);

            var ex = new LiveRampUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-LiveRamp-D075EF40",
                ResourceKey = "TheAPIBaseURL0IsInvalid",
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins",
            };

            // Formatting is repeated with the invariant-culture template and the same arg0, so
            // both messages name the same value.
            if (!UserExceptions.LiveRamp.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(UserExceptions.LiveRamp.ResourceManager.GetString("TheAPIBaseURL0IsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
    }
}
