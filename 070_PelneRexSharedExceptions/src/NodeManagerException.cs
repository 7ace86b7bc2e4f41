/*
 * Builds NodeManagerException instances whose text comes from the NodeManager resource set of the
 * Shared group, each tagged with an exception code and a resource key. The constructors give every
 * instance the generic DynamicMessage key and the code ending in 0000000, and the WithMessage
 * factories keep those. Each named factory reads its own resource entry, formats it with the
 * caller's arguments when it takes any, and overwrites the code and key with its own. When the
 * resource culture is not the invariant UI culture, a named factory also stores text read from the
 * invariant resources in InvariantMessage. Every factory returns the instance after passing it
 * through AddMetadata.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage are not
    /// declared here, so they come from PelneRexException; this class only fills them in.
    /// </summary>
    public class NodeManagerException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same four identifiers. A change to the file name,
        /// group or default code has to be made in each of them and in every factory that reassigns
        /// them.
        /// </summary>
        public NodeManagerException()
        {
            this.ResourceFileName = "NodeManager";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-NodeManager-0000000";
        }
        /// <summary>
        /// No resource lookup happens here, so the caller's string is used as the message exactly
        /// as given.
        /// </summary>
        public NodeManagerException(string message) : base(message)
        {
            this.ResourceFileName = "NodeManager";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-NodeManager-0000000";
        }
        /// <summary>
        /// The inner exception is handed to the base constructor, so it stays reachable as the
        /// cause; this is how the two-argument WithMessage keeps the original failure.
        /// </summary>
        public NodeManagerException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "NodeManager";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-NodeManager-0000000";
        }
        /// <summary>
        /// The attribute's first argument repeats the code the constructor assigns, and the second
        /// is that code's last segment. The remaining arguments name the group, resource file,
        /// factory method and class. Nothing in the compiler ties these strings to the body, so
        /// renaming a factory or changing a code means editing both places.
        /// </summary>
        [ExceptionDisplay("Shared-NodeManager-0000000", "0000000", "Shared", "NodeManager", "WithMessage", "NodeManagerException")]
        public static NodeManagerException WithMessage(string message)
        {
            // This is the free-text path. ResourceKey stays DynamicMessage and InvariantMessage is
            // not set, because there is no resource entry that could be read in another culture.
            return new NodeManagerException(message).AddMetadata();
        }
        /// <summary>
        /// Same as the one-argument form but with a wrapped cause. Unlike its sibling, it carries
        /// no ExceptionDisplay attribute.
        /// </summary>
        public static NodeManagerException WithMessage(string message, Exception exception)
        {
            return new NodeManagerException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-64E21E7C", "64E21E7C", "Shared", "NodeManager", "ClientToInstallNotFound", "NodeManagerException")]
        public static NodeManagerException ClientToInstallNotFound()
        {
            // The strongly typed resource property resolves against
            // PelneRexExceptions.NodeManager.Culture, so this is the user-language text.
            var message = PelneRexExceptions.NodeManager.ClientToInstallNotFound;
            // The plain-message constructor has already set the DynamicMessage key and the code
            // ending in 0000000. The assignments that follow replace those values, so they have to
            // stay after construction.
            var exception = new NodeManagerException(message);
            // The code, the resource key and the name passed to GetString below all identify this
            // one entry, together with the attribute above. All four must change together.
            exception.ExceptionCode = "Shared-NodeManager-64E21E7C";
            exception.ResourceKey = "ClientToInstallNotFound";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            // The invariant copy is needed only when the two lookups can differ. When Culture
            // counts as the invariant UI culture, InvariantMessage is left unset rather than
            // holding the same text twice.
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture, so it uses the invariant
                // lookup, not the Culture property used for Message. The check above relies on
                // these two resolving differently when the culture is not invariant.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("ClientToInstallNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after every identifier and the optional invariant text are in
            // place. Its result, typed as NodeManagerException, is what the caller receives.
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-882FD8EA", "882FD8EA", "Shared", "NodeManager", "ClusterNodeNotFoundForServerAndPortWithFormat", "NodeManagerException")]
        public static NodeManagerException ClusterNodeNotFoundForServerAndPortWithFormat(object arg0, object arg1)
        {
            // Example: calling ClusterNodeNotFoundForServerAndPortWithFormat("node-a", 8080) puts
            // "node-a" at {0} and 8080 at {1} of the localized pattern. string.Format without a
            // provider formats the arguments with the thread's current culture, so numbers and
            // dates follow that culture even though the pattern follows the resource Culture.
            var message = string.Format(PelneRexExceptions.NodeManager.ClusterNodeNotFoundForServerAndPortWithFormat, arg0, arg1);
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-882FD8EA";
            exception.ResourceKey = "ClusterNodeNotFoundForServerAndPortWithFormat";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The same arg0 and arg1 go into the invariant pattern, so both messages carry the
                // same values, still formatted with the current culture. GetString returns null
                // for a missing key, and string.Format then throws ArgumentNullException, so the
                // key must exist in the invariant resources.
                exception.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("ClusterNodeNotFoundForServerAndPortWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-DEDE7796", "DEDE7796", "Shared", "NodeManager", "ClusterNodeNotFoundForServerWithFormat", "NodeManagerException")]
        public static NodeManagerException ClusterNodeNotFoundForServerWithFormat(object arg0)
        {
            // This pattern has a single placeholder, filled by arg0. A null arg0 is formatted as
            // an empty string, and a pattern that refers to {1} or higher throws FormatException.
            var message = string.Format(PelneRexExceptions.NodeManager.ClusterNodeNotFoundForServerWithFormat, arg0);
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-DEDE7796";
            exception.ResourceKey = "ClusterNodeNotFoundForServerWithFormat";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // Only arg0 is passed here as well, which keeps the invariant text's placeholders
                // matched to the localized one.
                exception.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("ClusterNodeNotFoundForServerWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-EA1F1018", "EA1F1018", "Shared", "NodeManager", "DeploymentFileShareCannotBeFound", "NodeManagerException")]
        public static NodeManagerException DeploymentFileShareCannotBeFound(object arg0)
        {
            // This factory takes arg0 even though its name has no WithFormat ending. string.Format
            // ignores extra arguments, so if the entry has no {0} the value simply does not
            // appear.
            var message = string.Format(PelneRexExceptions.NodeManager.DeploymentFileShareCannotBeFound, arg0);
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-EA1F1018";
            exception.ResourceKey = "DeploymentFileShareCannotBeFound";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The invariant text is built with the same arg0, so a share path passed in shows
                // up identically in both messages.
                exception.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentFileShareCannotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-38D2F7B1", "38D2F7B1", "Shared", "NodeManager", "DeploymentFileShareHasNotBeenConfigured", "NodeManagerException")]
        public static NodeManagerException DeploymentFileShareHasNotBeenConfigured()
        {
            // Factories without arguments use the resource text as it is, with no string.Format
            // call, so any braces in the entry appear literally.
            var message = PelneRexExceptions.NodeManager.DeploymentFileShareHasNotBeenConfigured;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-38D2F7B1";
            exception.ResourceKey = "DeploymentFileShareHasNotBeenConfigured";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // Without a format call, a missing invariant entry leaves InvariantMessage null
                // instead of throwing, unlike the formatted factories.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentFileShareHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-D7CE5151", "D7CE5151", "Shared", "NodeManager", "DeploymentInstanceIsNotCurrentlyPaused", "NodeManagerException")]
        public static NodeManagerException DeploymentInstanceIsNotCurrentlyPaused()
        {
            // This follows the fixed-text sequence: read the entry, construct, retag, add the
            // invariant copy when it applies, then call AddMetadata.
            var message = PelneRexExceptions.NodeManager.DeploymentInstanceIsNotCurrentlyPaused;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-D7CE5151";
            exception.ResourceKey = "DeploymentInstanceIsNotCurrentlyPaused";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The key string must match the strongly typed property read at the top of the
                // method. The property and GetString look up the same entry by name in two
                // different cultures.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentInstanceIsNotCurrentlyPaused", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-E6D2C36D", "E6D2C36D", "Shared", "NodeManager", "DeploymentInstanceIsNotFound", "NodeManagerException")]
        public static NodeManagerException DeploymentInstanceIsNotFound()
        {
            // The factory takes no identifier, so the message cannot say which deployment instance
            // was missing. Callers that need that detail have to use WithMessage instead.
            var message = PelneRexExceptions.NodeManager.DeploymentInstanceIsNotFound;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-E6D2C36D";
            exception.ResourceKey = "DeploymentInstanceIsNotFound";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The invariant read is skipped entirely for an invariant Culture, so this lookup
                // costs nothing in that case.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentInstanceIsNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-36A3C36A", "36A3C36A", "Shared", "NodeManager", "DeploymentWorkerIsCurrentlyBusy", "NodeManagerException")]
        public static NodeManagerException DeploymentWorkerIsCurrentlyBusy()
        {
            // The busy state is only reported here. The factory builds the exception and does not
            // check any worker state itself.
            var message = PelneRexExceptions.NodeManager.DeploymentWorkerIsCurrentlyBusy;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-36A3C36A";
            exception.ResourceKey = "DeploymentWorkerIsCurrentlyBusy";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The invariant text is read by key from the same ResourceManager that backs the
                // typed property used for the message.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentWorkerIsCurrentlyBusy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-48854E31", "48854E31", "Shared", "NodeManager", "DeploymentXMLFileFormatCannotBeFound", "NodeManagerException")]
        public static NodeManagerException DeploymentXMLFileFormatCannotBeFound(object arg0)
        {
            // arg0 is formatted into the pattern with the current culture, in the same way as the
            // other single-argument factories.
            var message = string.Format(PelneRexExceptions.NodeManager.DeploymentXMLFileFormatCannotBeFound, arg0);
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-48854E31";
            exception.ResourceKey = "DeploymentXMLFileFormatCannotBeFound";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // If the invariant pattern has a different number of placeholders than the
                // localized one, only this line can fail, and only when Culture is not invariant.
                exception.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentXMLFileFormatCannotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-FDF079E9", "FDF079E9", "Shared", "NodeManager", "ElementCannotBeFoundInTheDeploymentXMLWithFormat", "NodeManagerException")]
        public static NodeManagerException ElementCannotBeFoundInTheDeploymentXMLWithFormat(object arg0)
        {
            // arg0 is typed object, so whatever its formatting produces appears at {0}. For
            // example, passing the string "Node" inserts that text unchanged.
            var message = string.Format(PelneRexExceptions.NodeManager.ElementCannotBeFoundInTheDeploymentXMLWithFormat, arg0);
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-FDF079E9";
            exception.ResourceKey = "ElementCannotBeFoundInTheDeploymentXMLWithFormat";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The same key and argument are used in both lookups. Only the culture passed to
                // the resource read differs.
                exception.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("ElementCannotBeFoundInTheDeploymentXMLWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-6FCF3477", "6FCF3477", "Shared", "NodeManager", "FailedToFindWorkflowAssociationForInteractionWithFormat", "NodeManagerException")]
        public static NodeManagerException FailedToFindWorkflowAssociationForInteractionWithFormat(object arg0, object arg1)
        {
            // Two arguments fill {0} and {1} in order. Swapping them at the call site swaps them
            // in both Message and InvariantMessage, because both patterns use the same positions.
            var message = string.Format(PelneRexExceptions.NodeManager.FailedToFindWorkflowAssociationForInteractionWithFormat, arg0, arg1);
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-6FCF3477";
            exception.ResourceKey = "FailedToFindWorkflowAssociationForInteractionWithFormat";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // Both arguments are repeated here. Dropping arg1 would leave {1} without a value
                // and make string.Format throw FormatException.
                exception.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("FailedToFindWorkflowAssociationForInteractionWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-6AF64C19", "6AF64C19", "Shared", "NodeManager", "InstallerIsCurrentlyBusy", "NodeManagerException")]
        public static NodeManagerException InstallerIsCurrentlyBusy()
        {
            // This is fixed text with no arguments. The exception only reports the state; it does
            // not inspect the installer.
            var message = PelneRexExceptions.NodeManager.InstallerIsCurrentlyBusy;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-6AF64C19";
            exception.ResourceKey = "InstallerIsCurrentlyBusy";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // A missing invariant entry here leaves InvariantMessage null without raising an
                // error.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("InstallerIsCurrentlyBusy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-CBD45007", "CBD45007", "Shared", "NodeManager", "NodeEntryNotFound", "NodeManagerException")]
        public static NodeManagerException NodeEntryNotFound()
        {
            // Like the other parameterless factories, the text names no particular node; any
            // detail must come from the caller's context.
            var message = PelneRexExceptions.NodeManager.NodeEntryNotFound;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-CBD45007";
            exception.ResourceKey = "NodeEntryNotFound";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The key is the literal method name, which keeps the code, the attribute and this
                // lookup aligned.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("NodeEntryNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-EF220A1F", "EF220A1F", "Shared", "NodeManager", "NodeManagerInstanceIsNull", "NodeManagerException")]
        public static NodeManagerException NodeManagerInstanceIsNull()
        {
            // This only builds the exception; deciding when a null instance counts as an error is
            // left to the caller.
            var message = PelneRexExceptions.NodeManager.NodeManagerInstanceIsNull;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-EF220A1F";
            exception.ResourceKey = "NodeManagerInstanceIsNull";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The copy in InvariantMessage exists beside the localized Message. Neither value
                // replaces the other.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("NodeManagerInstanceIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-B1DCF157", "B1DCF157", "Shared", "NodeManager", "OperationalDatabaseTypeFormatIsNotValid", "NodeManagerException")]
        public static NodeManagerException OperationalDatabaseTypeFormatIsNotValid(object arg0)
        {
            // arg0 is put into the localized pattern. A value that is not a string is formatted
            // through its own formatting before insertion.
            var message = string.Format(PelneRexExceptions.NodeManager.OperationalDatabaseTypeFormatIsNotValid, arg0);
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-B1DCF157";
            exception.ResourceKey = "OperationalDatabaseTypeFormatIsNotValid";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The invariant version is formatted from the same arg0, so the rejected value
                // shows up in both texts.
                exception.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("OperationalDatabaseTypeFormatIsNotValid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-F879AFB0", "F879AFB0", "Shared", "NodeManager", "OperationalDatabaseTypeHasNotBeenConfigured", "NodeManagerException")]
        public static NodeManagerException OperationalDatabaseTypeHasNotBeenConfigured()
        {
            // This is fixed text with no argument, in contrast to the format-validation factory
            // just above it, which includes the value.
            var message = PelneRexExceptions.NodeManager.OperationalDatabaseTypeHasNotBeenConfigured;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-F879AFB0";
            exception.ResourceKey = "OperationalDatabaseTypeHasNotBeenConfigured";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The key string is the same literal as ResourceKey above, so both point at one
                // resource entry.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("OperationalDatabaseTypeHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-61796716", "61796716", "Shared", "NodeManager", "UnableToInstallTheClientAsTheStatusIsNotNotInstalled", "NodeManagerException")]
        public static NodeManagerException UnableToInstallTheClientAsTheStatusIsNotNotInstalled()
        {
            // The method name is used as it stands for the resource property, the key and the
            // attribute. Renaming any one of them breaks the lookup or the attribute match.
            var message = PelneRexExceptions.NodeManager.UnableToInstallTheClientAsTheStatusIsNotNotInstalled;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-61796716";
            exception.ResourceKey = "UnableToInstallTheClientAsTheStatusIsNotNotInstalled";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same long key literal. A typo here would only show
                // up as a null InvariantMessage.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("UnableToInstallTheClientAsTheStatusIsNotNotInstalled", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-CE32662C", "CE32662C", "Shared", "NodeManager", "UnableToParseTheClusterVersion", "NodeManagerException")]
        public static NodeManagerException UnableToParseTheClusterVersion()
        {
            // The text takes no argument, so the version string that failed to parse is not part
            // of the message.
            var message = PelneRexExceptions.NodeManager.UnableToParseTheClusterVersion;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-CE32662C";
            exception.ResourceKey = "UnableToParseTheClusterVersion";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // This runs only when Culture is not invariant, the same condition as in every
                // other factory in this class.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("UnableToParseTheClusterVersion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-NodeManager-915F64E0", "915F64E0", "Shared", "NodeManager", "UnknownDeploymentOperation", "NodeManagerException")]
        public static NodeManagerException UnknownDeploymentOperation()
        {
            // This is the last fixed-text factory and follows the same sequence: read, construct,
            // retag, add the optional invariant copy, then AddMetadata.
            var message = PelneRexExceptions.NodeManager.UnknownDeploymentOperation;
            var exception = new NodeManagerException(message);
            exception.ExceptionCode = "Shared-NodeManager-915F64E0";
            exception.ResourceKey = "UnknownDeploymentOperation";
            exception.ResourceFileName = "NodeManager";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.NodeManager.Culture.IsInvariantUICulture())
            {
                // It reads the same key as the typed property above, but from the invariant
                // resources.
                exception.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("UnknownDeploymentOperation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
