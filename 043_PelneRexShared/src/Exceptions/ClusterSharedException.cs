/*
 * Builds the exceptions raised by the cluster shared code and tags each one with a fixed code and
 * the resource key its message came from. Factory methods format a localized template from the
 * ClusterShared resources with the caller's arguments. Each then stamps the instance with its
 * code, key, resource file and group. When the resource culture is not invariant, it adds an
 * invariant-culture copy of the message. Every factory ends in AddMetadata, which hands back the
 * instance as a ClusterSharedException ready to throw, and the constructors only set generic
 * DynamicMessage defaults that the specific factories overwrite.
 */
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Each instance carries four identifying strings from the base class: ResourceFileName and
    /// ResourceGroupName, which are ClusterShared and Shared on every path in this class, plus
    /// ResourceKey and ExceptionCode, which vary by factory.
    /// </summary>
    public class ClusterSharedException : PelneRexException
    {
        /// <summary>
        /// The parameterless form has no message text and marks itself as the DynamicMessage entry
        /// with code Shared-ClusterShared-0000000, the same code the WithMessage attribute lists.
        /// </summary>
        public ClusterSharedException()
        {
            ResourceFileName = "ClusterShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ClusterShared-0000000";
        }
        
        /// <summary>
        /// The caller's text goes to the base unchanged; unlike the resource-backed factories,
        /// nothing here assigns InvariantMessage, so free text gets no invariant-culture
        /// counterpart from this class.
        /// </summary>
        public ClusterSharedException(string message) : base(message)
        {
            ResourceFileName = "ClusterShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ClusterShared-0000000";
        }
        
        /// <summary>
        /// Same defaults as the single-argument form, with the inner exception passed through to
        /// the base so the original failure stays attached.
        /// </summary>
        public ClusterSharedException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "ClusterShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ClusterShared-0000000";
        }

        /// <summary>
        /// Wraps free text in the generic entry; the attribute records the full code and its suffix
        /// as separate values, alongside group, file, factory name and type name, matching what the
        /// constructor assigns.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-0000000", "0000000", "Shared", "ClusterShared", "WithMessage", "ClusterSharedException")]
        public static ClusterSharedException WithMessage(string message)
        {
            // AddMetadata's type argument makes its result a ClusterSharedException, so the call
            // can be returned as is.
            return new ClusterSharedException(message).AddMetadata<ClusterSharedException>();
        }
        
        /// <summary>
        /// The overload with an inner exception follows the same path and keeps the caught
        /// exception as InnerException.
        /// </summary>
        public static ClusterSharedException WithMessage(string message, Exception exception)
        {
            return new ClusterSharedException(message, exception).AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// Each resource-backed factory runs the same steps in this order: build the message from
        /// the resource entry, overwrite the constructor's DynamicMessage defaults with this
        /// entry's code and key, optionally fill InvariantMessage, then call AddMetadata.
        /// ClientNotFound takes no arguments, so its message is the resource text verbatim.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-DFEFC61A", "DFEFC61A", "Shared", "ClusterShared", "ClientNotFound", "ClusterSharedException")]
        public static ClusterSharedException ClientNotFound()
        {
            // Reads the ClientNotFound entry from the ClusterShared resource class; the check
            // below on that class's Culture decides whether a second, invariant copy is needed.
            var ret = new ClusterSharedException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ClientNotFound);
            // Replaces the constructor's 0000000 code with this entry's own code, which matches
            // the first value in the ExceptionDisplay attribute above.
            ret.ExceptionCode = "Shared-ClusterShared-DFEFC61A";
            ret.ResourceKey = "ClientNotFound";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            // When the resource culture already counts as invariant, the message above is already
            // the invariant text, so InvariantMessage is not assigned here and keeps whatever the
            // base class holds.
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture, so this reads the invariant
                // resource.
                ret.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("ClientNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after code, key and invariant text are set, so anything it
            // reads from the instance sees this entry's values rather than the DynamicMessage
            // defaults.
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// Takes two arbitrary objects that fill the template's placeholders in order;
        /// string.Format uses each one's ToString and writes an empty string for a null argument.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-6C042C8B", "6C042C8B", "Shared", "ClusterShared", "ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided", "ClusterSharedException")]
        public static ClusterSharedException ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided(object arg0, object arg1)
        {
            // The template comes from the resource culture, but the arguments are formatted with
            // the current culture because no format provider is passed.
            var ret = new ClusterSharedException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided, arg0, arg1));
            ret.ExceptionCode = "Shared-ClusterShared-6C042C8B";
            ret.ResourceKey = "ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                // The invariant copy formats the invariant template with the same arg0 and arg1,
                // so both messages carry identical argument text and differ only in wording.
                ret.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// For example, DirectorySpecifiedDoesNotExist("C:\\jobs") formats that path into the
        /// template's single placeholder and tags the result with code
        /// Shared-ClusterShared-1FBC2F34 and key DirectorySpecifiedDoesNotExist.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-1FBC2F34", "1FBC2F34", "Shared", "ClusterShared", "DirectorySpecifiedDoesNotExist", "ClusterSharedException")]
        public static ClusterSharedException DirectorySpecifiedDoesNotExist(object arg0)
        {
            var ret = new ClusterSharedException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.DirectorySpecifiedDoesNotExist, arg0));
            ret.ExceptionCode = "Shared-ClusterShared-1FBC2F34";
            ret.ResourceKey = "DirectorySpecifiedDoesNotExist";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("DirectorySpecifiedDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// Two arguments fill the DuplicateTokenFailed template; no inner exception is taken, so
        /// any details of the failure reach the message only through arg0 and arg1.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-1D72DC3B", "1D72DC3B", "Shared", "ClusterShared", "DuplicateTokenFailed", "ClusterSharedException")]
        public static ClusterSharedException DuplicateTokenFailed(object arg0, object arg1)
        {
            var ret = new ClusterSharedException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.DuplicateTokenFailed, arg0, arg1));
            ret.ExceptionCode = "Shared-ClusterShared-1D72DC3B";
            ret.ResourceKey = "DuplicateTokenFailed";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("DuplicateTokenFailed", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// The exception parameter comes first and becomes InnerException, while arg0 and arg1 fill
        /// the template; the inner exception's own text appears in neither formatted message.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-8C878AD5", "8C878AD5", "Shared", "ClusterShared", "FailedToCopyFilesFromTo", "ClusterSharedException")]
        public static ClusterSharedException FailedToCopyFilesFromTo(Exception exception, object arg0, object arg1)
        {
            // The two-argument constructor briefly applies the DynamicMessage defaults, which the
            // next four assignments replace.
            var ret = new ClusterSharedException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.FailedToCopyFilesFromTo, arg0, arg1), exception);
            ret.ExceptionCode = "Shared-ClusterShared-8C878AD5";
            ret.ResourceKey = "FailedToCopyFilesFromTo";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToCopyFilesFromTo", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// No placeholders here: the resource text is used as is, and the caught exception is kept
        /// as the inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-39982511", "39982511", "Shared", "ClusterShared", "FailedToCopyHelpFiles", "ClusterSharedException")]
        public static ClusterSharedException FailedToCopyHelpFiles(Exception exception)
        {
            var ret = new ClusterSharedException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.FailedToCopyHelpFiles, exception);
            ret.ExceptionCode = "Shared-ClusterShared-39982511";
            ret.ResourceKey = "FailedToCopyHelpFiles";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                // Plain GetString without string.Format, since this entry takes no arguments.
                ret.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToCopyHelpFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// Same shape as FailedToCopyHelpFiles, with code Shared-ClusterShared-885F2B13 and key
        /// FailedToInitializePriorToResumingJobQueue.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-885F2B13", "885F2B13", "Shared", "ClusterShared", "FailedToInitializePriorToResumingJobQueue", "ClusterSharedException")]
        public static ClusterSharedException FailedToInitializePriorToResumingJobQueue(Exception exception)
        {
            var ret = new ClusterSharedException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.FailedToInitializePriorToResumingJobQueue, exception);
            ret.ExceptionCode = "Shared-ClusterShared-885F2B13";
            ret.ResourceKey = "FailedToInitializePriorToResumingJobQueue";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToInitializePriorToResumingJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// Combines both forms: an inner exception plus two template arguments, formatted into the
        /// localized message and again into the invariant copy.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-2B85DF7C", "2B85DF7C", "Shared", "ClusterShared", "FailedToLoadConfigurationJobPluginFrom", "ClusterSharedException")]
        public static ClusterSharedException FailedToLoadConfigurationJobPluginFrom(Exception exception, object arg0, object arg1)
        {
            var ret = new ClusterSharedException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.FailedToLoadConfigurationJobPluginFrom, arg0, arg1), exception);
            ret.ExceptionCode = "Shared-ClusterShared-2B85DF7C";
            ret.ResourceKey = "FailedToLoadConfigurationJobPluginFrom";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToLoadConfigurationJobPluginFrom", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// Resource text with no arguments, wrapping the failure passed in as exception.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-1A43562C", "1A43562C", "Shared", "ClusterShared", "FailedToLoadJobQueue", "ClusterSharedException")]
        public static ClusterSharedException FailedToLoadJobQueue(Exception exception)
        {
            var ret = new ClusterSharedException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.FailedToLoadJobQueue, exception);
            ret.ExceptionCode = "Shared-ClusterShared-1A43562C";
            ret.ResourceKey = "FailedToLoadJobQueue";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToLoadJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// Resource text with no arguments; the caught exception stays attached as the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-9ABDDCB2", "9ABDDCB2", "Shared", "ClusterShared", "FailedToReplaceParametersInRootXMLElement", "ClusterSharedException")]
        public static ClusterSharedException FailedToReplaceParametersInRootXMLElement(Exception exception)
        {
            var ret = new ClusterSharedException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.FailedToReplaceParametersInRootXMLElement, exception);
            ret.ExceptionCode = "Shared-ClusterShared-9ABDDCB2";
            ret.ResourceKey = "FailedToReplaceParametersInRootXMLElement";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToReplaceParametersInRootXMLElement", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// Same no-argument pattern, tagged Shared-ClusterShared-B42EA1D4 with the matching
        /// resource key.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-B42EA1D4", "B42EA1D4", "Shared", "ClusterShared", "FailedToStartExecutingJobQueue", "ClusterSharedException")]
        public static ClusterSharedException FailedToStartExecutingJobQueue(Exception exception)
        {
            var ret = new ClusterSharedException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.FailedToStartExecutingJobQueue, exception);
            ret.ExceptionCode = "Shared-ClusterShared-B42EA1D4";
            ret.ResourceKey = "FailedToStartExecutingJobQueue";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToStartExecutingJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }

        /// <summary>
        /// Like DuplicateTokenFailed, two objects fill the template and there is no inner
        /// exception, so the cause must travel in the arguments.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-767A6F43", "767A6F43", "Shared", "ClusterShared", "LogonUserFailed", "ClusterSharedException")]
        public static ClusterSharedException LogonUserFailed(object arg0, object arg1)
        {
            var ret = new ClusterSharedException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.LogonUserFailed, arg0, arg1));
            ret.ExceptionCode = "Shared-ClusterShared-767A6F43";
            ret.ResourceKey = "LogonUserFailed";
            ret.ResourceFileName = "ClusterShared";
            ret.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClusterShared.ResourceManager.GetString("LogonUserFailed", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ret.AddMetadata<ClusterSharedException>();
        }
    }
}
