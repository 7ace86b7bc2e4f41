/*
 * Builds MiscellaneousUserException instances that carry a user-facing message plus identifiers
 * (exception code, resource key, resource file and group names) that tie the message back to its
 * resource entry. The constructors stamp a generic identity meant for free-form messages. The
 * keyed static factories replace that identity with one per message, through object initializers
 * that run after the constructor body. Each keyed factory takes its text from the Miscellaneous
 * resource class and also stores an invariant-culture copy when that class's Culture is not
 * invariant. It then passes the instance through AddMetadata and returns it for the caller to
 * throw.
 */
namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Declares no state of its own; every property it sets is inherited from UserException.
    /// </summary>
    public class MiscellaneousUserException : UserException
    {
        /// <summary>
        /// Even without a message, the instance gets the generic DynamicMessage key and the
        /// all-zero code, so it is classified the same way as one built by WithMessage.
        /// </summary>
        public MiscellaneousUserException()
        {
            ResourceFileName = "Miscellaneous";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Miscellaneous-0000000";
        }

        public MiscellaneousUserException(string message) : base(message)
        {
            ResourceFileName = "Miscellaneous";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Miscellaneous-0000000";
        }

        /// <summary>
        /// Keeps the inner exception. None of the constructors chains to another through this(...),
        /// so the four default assignments are repeated in each and must be edited together.
        /// </summary>
        public MiscellaneousUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "Miscellaneous";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Miscellaneous-0000000";
        }

        /// <summary>
        /// Free-form path: the message is used verbatim and no resource lookup happens, so
        /// InvariantMessage stays unset and the constructor's generic code and DynamicMessage key
        /// remain.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-Miscellaneous-0000000", "0000000", "Shared", "Miscellaneous", "WithMessage", "MiscellaneousUserException")]
        public static MiscellaneousUserException WithMessage(string message)
        {
            return new MiscellaneousUserException(message).AddMetadata<MiscellaneousUserException>();
        }

        /// <summary>
        /// Same as the single-argument overload, but the caller's exception becomes InnerException.
        /// </summary>
        public static MiscellaneousUserException WithMessage(string message, System.Exception exception)
        {
            return new MiscellaneousUserException(message, exception).AddMetadata<MiscellaneousUserException>();
        }
        [ExceptionDisplayAttribute("Shared-Miscellaneous-A2262B7E", "A2262B7E", "Shared", "Miscellaneous", "ChildBlockExistsAlreadyInTheHierarchy", "MiscellaneousUserException")]
        public static MiscellaneousUserException ChildBlockExistsAlreadyInTheHierarchy(object arg0)
        {
            // arg0 fills the resource text's format placeholder. For example, if the text were "X
            // {0}" and arg0 were 7, Message would read "X 7"; a null arg0 formats as an empty
            // string.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ChildBlockExistsAlreadyInTheHierarchy, arg0);
            // The initializer runs after the constructor, so it overwrites the DynamicMessage key
            // and the all-zero code with this message's own identity; the file and group names
            // match the constructor's.
            var exception = new MiscellaneousUserException(message)
            {
                ExceptionCode = "Shared-Miscellaneous-A2262B7E",
                ResourceKey = "ChildBlockExistsAlreadyInTheHierarchy",
                ResourceFileName = "Miscellaneous",
                ResourceGroupName = "Shared"
            };
            // The invariant copy is built only when the resource Culture is not invariant.
            // Otherwise Message already holds invariant text and InvariantMessage is left unset.
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.Culture.IsInvariantUICulture())
            {
                // GetString with InvariantCulture reads the neutral entry, and the same arg0 is
                // formatted in so both texts describe the same value. If the key were missing,
                // GetString returns null and string.Format throws ArgumentNullException.
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ResourceManager.GetString("ChildBlockExistsAlreadyInTheHierarchy", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<MiscellaneousUserException>();
        }
        [ExceptionDisplayAttribute("Shared-Miscellaneous-6F2D36EF", "6F2D36EF", "Shared", "Miscellaneous", "NoAttributesHaveBeenConfiguredInExportTemplate", "MiscellaneousUserException")]
        public static MiscellaneousUserException NoAttributesHaveBeenConfiguredInExportTemplate()
        {
            // Takes no argument, so the resource text is used as is, without string.Format, and
            // any braces in it are not interpreted.
            var message = PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.NoAttributesHaveBeenConfiguredInExportTemplate;
            var exception = new MiscellaneousUserException(message)
            {
                ExceptionCode = "Shared-Miscellaneous-6F2D36EF",
                ResourceKey = "NoAttributesHaveBeenConfiguredInExportTemplate",
                ResourceFileName = "Miscellaneous",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ResourceManager.GetString("NoAttributesHaveBeenConfiguredInExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<MiscellaneousUserException>();
        }
        [ExceptionDisplayAttribute("Shared-Miscellaneous-A60EBB5C", "A60EBB5C", "Shared", "Miscellaneous", "ParameterCalledAlreadyExists", "MiscellaneousUserException")]
        public static MiscellaneousUserException ParameterCalledAlreadyExists(object arg0)
        {
            // Same pattern as ChildBlockExistsAlreadyInTheHierarchy. The literal code and key
            // strings must stay in step with the attribute above and with the resource entry name
            // passed to GetString.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ParameterCalledAlreadyExists, arg0);
            var exception = new MiscellaneousUserException(message)
            {
                ExceptionCode = "Shared-Miscellaneous-A60EBB5C",
                ResourceKey = "ParameterCalledAlreadyExists",
                ResourceFileName = "Miscellaneous",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ResourceManager.GetString("ParameterCalledAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<MiscellaneousUserException>();
        }
        [ExceptionDisplayAttribute("Shared-Miscellaneous-3DC80778", "3DC80778", "Shared", "Miscellaneous", "ParameterOverrideCalledAlreadyExists", "MiscellaneousUserException")]
        public static MiscellaneousUserException ParameterOverrideCalledAlreadyExists(object arg0)
        {
            // The key here differs from ParameterCalledAlreadyExists only by "Override", so a
            // copy-paste slip would pull the wrong resource entry without any error.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ParameterOverrideCalledAlreadyExists, arg0);
            var exception = new MiscellaneousUserException(message)
            {
                ExceptionCode = "Shared-Miscellaneous-3DC80778",
                ResourceKey = "ParameterOverrideCalledAlreadyExists",
                ResourceFileName = "Miscellaneous",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Miscellaneous.ResourceManager.GetString("ParameterOverrideCalledAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<MiscellaneousUserException>();
        }
    }
}
