/*
 * Builds LuxSciUserException instances that tag a message with the LuxSci resource file, the
 * Plugins group, a resource key and an exception code. The constructors give the generic
 * DynamicMessage key and a zero-suffixed code, which the WithMessage overloads keep. The named
 * factories each read their text from the LuxSci resources and overwrite key and code in an object
 * initializer. They store the invariant-culture text as InvariantMessage when the resource culture
 * is not invariant, and finish with AddMetadata. Only FailedToLoadRootFolders0 takes an argument;
 * the rest carry fixed text.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class LuxSciUserException : UserException
    {
        /// <summary>
        /// These generic defaults stay in place for WithMessage and are replaced by each named
        /// factory.
        /// </summary>
        public LuxSciUserException()
        {
            ResourceFileName = "LuxSci";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-LuxSci-0000000";
        }

        public LuxSciUserException(string message) : base(message)
        {
            ResourceFileName = "LuxSci";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-LuxSci-0000000";
        }

        public LuxSciUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "LuxSci";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-LuxSci-0000000";
        }

        /// <summary>
        /// The ExceptionDisplay code equals the constructor default code, since WithMessage changes
        /// neither.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-0000000", "0000000", "Plugins", "LuxSci", nameof(WithMessage), "LuxSciUserException")]
        public static LuxSciUserException WithMessage(string message)
        {
            return new LuxSciUserException(message).AddMetadata<LuxSciUserException>();
        }

        /// <summary>
        /// The inner exception is attached through the base constructor while the code stays
        /// generic.
        /// </summary>
        public static LuxSciUserException WithMessage(string message, System.Exception exception)
        {
            return new LuxSciUserException(message, exception).AddMetadata<LuxSciUserException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-9B45750F", "9B45750F", "Plugins", "LuxSci", nameof(ExternalContentFolderMustBeSelected), "LuxSciUserException")]
        public static LuxSciUserException ExternalContentFolderMustBeSelected()
        {
            // The key and code set here replace the constructor defaults, and the ExceptionDisplay
            // code above must match this ExceptionCode.
            var ex = new LuxSciUserException(UserExceptions.LuxSci.ExternalContentFolderMustBeSelected)
            {
                ExceptionCode = "Plugins-LuxSci-9B45750F",
                ResourceKey = nameof(UserExceptions.LuxSci.ExternalContentFolderMustBeSelected),
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins",
            };
            // InvariantMessage is filled only when Culture fails the IsInvariantUICulture check.
            if (!UserExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LuxSci.ResourceManager.GetString(nameof(UserExceptions.LuxSci.ExternalContentFolderMustBeSelected), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<LuxSciUserException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-7A834D79", "7A834D79", "Plugins", "LuxSci", nameof(FailedToLoadRootFolders0), "LuxSciUserException")]
        public static LuxSciUserException FailedToLoadRootFolders0(object arg0)
        {
            // arg0 fills {0} in the localized template; passing the string timeout puts timeout
            // where {0} sits, and null puts an empty string there.
            var ex = new LuxSciUserException(string.Format(UserExceptions.LuxSci.FailedToLoadRootFolders0, arg0))
            {
                ExceptionCode = "Plugins-LuxSci-7A834D79",
                ResourceKey = nameof(UserExceptions.LuxSci.FailedToLoadRootFolders0),
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0 under the current
                // culture, since no provider is given.
                ex.InvariantMessage = string.Format(UserExceptions.LuxSci.ResourceManager.GetString(nameof(UserExceptions.LuxSci.FailedToLoadRootFolders0), System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return ex.AddMetadata<LuxSciUserException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-874458B3", "874458B3", "Plugins", "LuxSci", nameof(MailMergeExternalFolderMustBeSelected), "LuxSciUserException")]
        public static LuxSciUserException MailMergeExternalFolderMustBeSelected()
        {
            // Same fixed-message pattern as ExternalContentFolderMustBeSelected, under its own
            // code and resource key.
            var ex = new LuxSciUserException(UserExceptions.LuxSci.MailMergeExternalFolderMustBeSelected)
            {
                ExceptionCode = "Plugins-LuxSci-874458B3",
                ResourceKey = nameof(UserExceptions.LuxSci.MailMergeExternalFolderMustBeSelected),
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LuxSci.ResourceManager.GetString(nameof(UserExceptions.LuxSci.MailMergeExternalFolderMustBeSelected), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<LuxSciUserException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-90819824", "90819824", "Plugins", "LuxSci", nameof(PleaseSelectExternalContentFolder), "LuxSciUserException")]
        public static LuxSciUserException PleaseSelectExternalContentFolder()
        {
            // The initializer again swaps the generic key and code for this factory's own values.
            var ex = new LuxSciUserException(UserExceptions.LuxSci.PleaseSelectExternalContentFolder)
            {
                ExceptionCode = "Plugins-LuxSci-90819824",
                ResourceKey = nameof(UserExceptions.LuxSci.PleaseSelectExternalContentFolder),
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LuxSci.ResourceManager.GetString(nameof(UserExceptions.LuxSci.PleaseSelectExternalContentFolder), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<LuxSciUserException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-9E67A90E", "9E67A90E", "Plugins", "LuxSci", nameof(PleaseSelectMailMergeExternalFolder), "LuxSciUserException")]
        public static LuxSciUserException PleaseSelectMailMergeExternalFolder()
        {
            // nameof ties ResourceKey to the same resource property that supplied the message
            // text.
            var ex = new LuxSciUserException(UserExceptions.LuxSci.PleaseSelectMailMergeExternalFolder)
            {
                ExceptionCode = "Plugins-LuxSci-9E67A90E",
                ResourceKey = nameof(UserExceptions.LuxSci.PleaseSelectMailMergeExternalFolder),
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LuxSci.ResourceManager.GetString(nameof(UserExceptions.LuxSci.PleaseSelectMailMergeExternalFolder), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<LuxSciUserException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-B3BB732", "B3BB732", "Plugins", "LuxSci", nameof(PleaseSelectValidExternalContentFolder), "LuxSciUserException")]
        public static LuxSciUserException PleaseSelectValidExternalContentFolder()
        {
            // The code set here must match the ExceptionDisplay attribute on this method.
            var ex = new LuxSciUserException(UserExceptions.LuxSci.PleaseSelectValidExternalContentFolder)
            {
                ExceptionCode = "Plugins-LuxSci-B3BB732",
                ResourceKey = nameof(UserExceptions.LuxSci.PleaseSelectValidExternalContentFolder),
                ResourceFileName = "LuxSci",
                ResourceGroupName = "Plugins",
            };
            // As in every fixed-message factory, GetString returns null for a key missing from the
            // invariant resources, and the ! does not guard against that.
            if (!UserExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.LuxSci.ResourceManager.GetString(nameof(UserExceptions.LuxSci.PleaseSelectValidExternalContentFolder), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // AddMetadata runs last, after the message, key, code and invariant text are set, and
            // its result is what callers receive.
            return ex.AddMetadata<LuxSciUserException>();
        }
    }
}
