/*
 * Produces LiveRampUserException instances labelled with the LiveRamp resource file, the Plugins
 * group, a resource key and an exception code. The constructors and WithMessage carry a caller's
 * text under the generic DynamicMessage key and zero-suffixed code. Each named factory loads text
 * from the LiveRamp resources in the current resource culture and overwrites the key and code. It
 * adds the invariant-culture text when that culture is not invariant, and then calls AddMetadata.
 * TheAPIBaseURL0IsInvalid is the only factory here that formats an argument into its message.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class LiveRampUserException : UserException
    {
        /// <summary>
        /// Every constructor sets the same four values, so an instance built any way has a file,
        /// group, key and code.
        /// </summary>
        public LiveRampUserException()
        {
            ResourceFileName = "LiveRamp";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-LiveRamp-0000000";
        }

        public LiveRampUserException(string message) : base(message)
        {
            ResourceFileName = "LiveRamp";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-LiveRamp-0000000";
        }

        public LiveRampUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "LiveRamp";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-LiveRamp-0000000";
        }

        [ExceptionDisplay("Plugins-LiveRamp-0000000", "0000000", "Plugins", "LiveRamp", nameof(WithMessage), "LiveRampUserException")]
        public static LiveRampUserException WithMessage(string message)
        {
            return new LiveRampUserException(message).AddMetadata<LiveRampUserException>();
        }

        /// <summary>
        /// In this inner-exception overload the code and key stay generic.
        /// </summary>
        public static LiveRampUserException WithMessage(string message, System.Exception exception)
        {
            return new LiveRampUserException(message, exception).AddMetadata<LiveRampUserException>();
        }

        [ExceptionDisplay("Plugins-LiveRamp-C3F281D", "C3F281D", "Plugins", "LiveRamp", nameof(CannotUploadLessThan25Records), "LiveRampUserException")]
        public static LiveRampUserException CannotUploadLessThan25Records()
        {
            // The number in the factory name appears only in the resource key. This method checks
            // no record count itself, so callers decide when to raise it.
            var ex = new LiveRampUserException(UserExceptions.LiveRamp.CannotUploadLessThan25Records)
            {
                ExceptionCode = "Plugins-LiveRamp-C3F281D",
                ResourceKey = nameof(UserExceptions.LiveRamp.CannotUploadLessThan25Records),
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.LiveRamp.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LiveRamp.ResourceManager.GetString(nameof(UserExceptions.LiveRamp.CannotUploadLessThan25Records), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<LiveRampUserException>();
        }

        [ExceptionDisplay("Plugins-LiveRamp-821E60CB", "821E60CB", "Plugins", "LiveRamp", nameof(CannotUploadMoreThan500000000Records), "LiveRampUserException")]
        public static LiveRampUserException CannotUploadMoreThan500000000Records()
        {
            // Likewise, no count is compared here; the factory only builds the exception with its
            // own code and key.
            var ex = new LiveRampUserException(UserExceptions.LiveRamp.CannotUploadMoreThan500000000Records)
            {
                ExceptionCode = "Plugins-LiveRamp-821E60CB",
                ResourceKey = nameof(UserExceptions.LiveRamp.CannotUploadMoreThan500000000Records),
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.LiveRamp.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LiveRamp.ResourceManager.GetString(nameof(UserExceptions.LiveRamp.CannotUploadMoreThan500000000Records), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<LiveRampUserException>();
        }

        [ExceptionDisplay("Plugins-LiveRamp-531671EC", "531671EC", "Plugins", "LiveRamp", nameof(OfferActivityIsConfiguredWithAMismatchedChannel), "LiveRampUserException")]
        public static LiveRampUserException OfferActivityIsConfiguredWithAMismatchedChannel()
        {
            // Like the other fixed-message factories it takes no parameters, and the initializer
            // overrides the constructor's generic key and code.
            var ex = new LiveRampUserException(UserExceptions.LiveRamp.OfferActivityIsConfiguredWithAMismatchedChannel)
            {
                ExceptionCode = "Plugins-LiveRamp-531671EC",
                ResourceKey = nameof(UserExceptions.LiveRamp.OfferActivityIsConfiguredWithAMismatchedChannel),
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.LiveRamp.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LiveRamp.ResourceManager.GetString(nameof(UserExceptions.LiveRamp.OfferActivityIsConfiguredWithAMismatchedChannel), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<LiveRampUserException>();
        }

        [ExceptionDisplay("Plugins-LiveRamp-D075EF40", "D075EF40", "Plugins", "LiveRamp", nameof(TheAPIBaseURL0IsInvalid), "LiveRampUserException")]
        public static LiveRampUserException TheAPIBaseURL0IsInvalid(object arg0)
        {
            // arg0 fills the {0} slot of the localized template. A null arg0 yields an empty slot
            // rather than an error, and other values are rendered through their string formatting.
            var ex = new LiveRampUserException(string.Format(UserExceptions.LiveRamp.TheAPIBaseURL0IsInvalid, arg0))
            {
                ExceptionCode = "Plugins-LiveRamp-D075EF40",
                ResourceKey = nameof(UserExceptions.LiveRamp.TheAPIBaseURL0IsInvalid),
                ResourceFileName = "LiveRamp",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.LiveRamp.Culture.IsInvariantUICulture())
            {
                // The invariant template gets the same arg0, formatted under the current culture
                // because no format provider is passed, so both messages show the value the same
                // way.
                ex.InvariantMessage = string.Format(UserExceptions.LiveRamp.ResourceManager.GetString(nameof(UserExceptions.LiveRamp.TheAPIBaseURL0IsInvalid), System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            // AddMetadata is called only after the message, key, code and invariant text are all
            // set.
            return ex.AddMetadata<LiveRampUserException>();
        }
    }
}
