/*
 * Creates NodeManagerUserException instances whose message comes either verbatim from the caller
 * or from the NodeManager resource class, each tagged with an exception code, resource key, file
 * name and group name. The constructors apply the generic Shared-NodeManager identity with the
 * DynamicMessage key. Each keyed factory overwrites the code and key in an object initializer and
 * records an invariant-culture message when the resource Culture is not invariant. It then returns
 * the result of AddMetadata. The factories hand back the exception rather than throwing it.
 */
namespace PelneRex.Shared.Exceptions
{
    public class NodeManagerUserException : UserException
    {
        /// <summary>
        /// Even without a message, the instance carries the generic NodeManager code and
        /// DynamicMessage key, so its ExceptionCode is set.
        /// </summary>
        public NodeManagerUserException()
        {
            ResourceFileName = "NodeManager";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-NodeManager-0000000";
        }

        public NodeManagerUserException(string message) : base(message)
        {
            ResourceFileName = "NodeManager";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-NodeManager-0000000";
        }

        /// <summary>
        /// Keeps the inner exception while applying the same defaults as the other constructors;
        /// these four assignments are duplicated in each constructor and must change together.
        /// </summary>
        public NodeManagerUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "NodeManager";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-NodeManager-0000000";
        }

        /// <summary>
        /// Caller-supplied text bypasses the resource files entirely, so no InvariantMessage is
        /// produced and the generic code identifies the exception.
        /// </summary>
        [ExceptionDisplayAttribute("Shared-NodeManager-0000000", "0000000", "Shared", "NodeManager", "WithMessage", "NodeManagerUserException")]
        public static NodeManagerUserException WithMessage(string message)
        {
            return new NodeManagerUserException(message).AddMetadata<NodeManagerUserException>();
        }

        /// <summary>
        /// Same as the single-argument overload, with the caller's exception kept as
        /// InnerException.
        /// </summary>
        public static NodeManagerUserException WithMessage(string message, System.Exception exception)
        {
            return new NodeManagerUserException(message, exception).AddMetadata<NodeManagerUserException>();
        }
        [ExceptionDisplayAttribute("Shared-NodeManager-467A40D", "467A40D", "Shared", "NodeManager", "FolderDoesNotExist", "NodeManagerUserException")]
        public static NodeManagerUserException FolderDoesNotExist()
        {
            // Fixed text with no placeholders, taken straight from the resource property without
            // formatting.
            var message = PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.FolderDoesNotExist;
            // The initializer values replace the constructor's generic code and DynamicMessage
            // key. ResourceKey matches the name passed to GetString below, so the localized and
            // invariant texts come from the same entry.
            var exception = new NodeManagerUserException(message)
            {
                ExceptionCode = "Shared-NodeManager-467A40D",
                ResourceKey = "FolderDoesNotExist",
                ResourceFileName = "NodeManager",
                ResourceGroupName = "Shared"
            };
            // Skipped when the Culture is invariant, because Message is then already the invariant
            // text.
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.ResourceManager.GetString("FolderDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<NodeManagerUserException>();
        }
        [ExceptionDisplayAttribute("Shared-NodeManager-8CE0E99E", "8CE0E99E", "Shared", "NodeManager", "NodeManagerInstallerIsCurrentlyBusy", "NodeManagerUserException")]
        public static NodeManagerUserException NodeManagerInstallerIsCurrentlyBusy()
        {
            // Same flow as FolderDoesNotExist, with no argument to format, keyed by
            // NodeManagerInstallerIsCurrentlyBusy.
            var message = PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.NodeManagerInstallerIsCurrentlyBusy;
            var exception = new NodeManagerUserException(message)
            {
                ExceptionCode = "Shared-NodeManager-8CE0E99E",
                ResourceKey = "NodeManagerInstallerIsCurrentlyBusy",
                ResourceFileName = "NodeManager",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.ResourceManager.GetString("NodeManagerInstallerIsCurrentlyBusy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<NodeManagerUserException>();
        }
        [ExceptionDisplayAttribute("Shared-NodeManager-E363908D", "E363908D", "Shared", "NodeManager", "UnableToFindClusterNodeConfigurationForServerNameWithFormat", "NodeManagerUserException")]
        public static NodeManagerUserException UnableToFindClusterNodeConfigurationForServerNameWithFormat(object arg0)
        {
            // arg0 replaces the format placeholder in the localized template. A null arg0 becomes
            // an empty string, so the message would then show no value where the argument goes.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.UnableToFindClusterNodeConfigurationForServerNameWithFormat, arg0);
            var exception = new NodeManagerUserException(message)
            {
                ExceptionCode = "Shared-NodeManager-E363908D",
                ResourceKey = "UnableToFindClusterNodeConfigurationForServerNameWithFormat",
                ResourceFileName = "NodeManager",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The invariant template receives the same arg0, so the invariant copy shows the
                // same value whatever the UI culture. A missing invariant entry would make
                // GetString return null and string.Format throw.
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.NodeManager.ResourceManager.GetString("UnableToFindClusterNodeConfigurationForServerNameWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Callers receive the value AddMetadata returns, typed as NodeManagerUserException,
            // not the local variable directly.
            return exception.AddMetadata<NodeManagerUserException>();
        }
    }
}
