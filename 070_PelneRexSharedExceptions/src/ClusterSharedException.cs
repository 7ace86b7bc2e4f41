/*
 * Builds localized exceptions for the ClusterShared module: each static factory reads a message
 * template from the ClusterShared resource class, formats it with the caller's arguments, and
 * stamps the result with a fixed exception code and resource coordinates. The three constructors
 * set default coordinates, which the factories then replace through object initializers, because
 * an initializer runs after the constructor body. When the resource culture is not judged
 * invariant, each factory also reads the same key under InvariantCulture and formats it with the
 * same arguments into InvariantMessage, so one exception carries both texts. Every factory ends by
 * passing the instance through AddMetadata and returning its result.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// An exception type that indicate expected errors for the "ClusterShared" module.
    /// </summary>
    public class ClusterSharedException : PelneRexException
    {
        /// <summary>
        /// ClusterSharedException
        /// </summary>
        public ClusterSharedException()
        {
            // These defaults are what WithMessage and direct constructor calls keep, since those
            // pass the caller's own text rather than a resource entry; every catalogued factory
            // below overwrites all four values, so changing them here affects only those paths.
            ResourceFileName = "ClusterShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ClusterShared-0000000";
        }

        /// <summary>
        /// ClusterSharedException
        /// </summary>
        public ClusterSharedException(string message) : base(message)
        {
            // Same defaults as the parameterless constructor; the message goes to the base class
            // exactly as given, with no formatting or resource lookup.
            ResourceFileName = "ClusterShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ClusterShared-0000000";
        }

        /// <summary>
        /// ClusterSharedException
        /// </summary>
        public ClusterSharedException(string message, Exception inner) : base(message, inner)
        {
            // The inner exception is handed to the base constructor, which is how the wrapping
            // factories below keep the original failure attached to the localized one.
            ResourceFileName = "ClusterShared";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ClusterShared-0000000";
        }

        /// <summary>
        /// Create an exception with a custom message.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-0000000", "0000000", "Shared", "ClusterShared", "WithMessage", "ClusterSharedException")]
        public static ClusterSharedException WithMessage(string message)
        {
            // Keeps the constructor's default code Shared-ClusterShared-0000000, which matches the
            // ExceptionDisplay entry above, and sets no InvariantMessage because there is no
            // resource key to read in another culture.
            return new ClusterSharedException(message).AddMetadata();
        }

        /// <summary>
        /// Create an exception by wrapping another exception with a custom message.
        /// </summary>
        public static ClusterSharedException WithMessage(string message, Exception exception)
        {
            // Unlike the single-argument overload this one carries no ExceptionDisplay attribute,
            // yet it yields the same default code, with the given exception as the inner one.
            return new ClusterSharedException(message, exception).AddMetadata();
        }
            
        /// <summary>
        /// The attribute repeats what the method assigns: full code, its suffix, group, file,
        /// resource key and class name; the code and suffix here must stay in step with the
        /// initializer below or the two will disagree.
        /// </summary>
        [ExceptionDisplay("Shared-ClusterShared-DFEFC61A", "DFEFC61A", "Shared", "ClusterShared", "ClientNotFound", "ClusterSharedException")]
        public static ClusterSharedException ClientNotFound()
        {
            // With no arguments the resource text is used as is, with no string.Format call, so
            // any braces in the text are never treated as placeholders.
            var message = PelneRexExceptions.ClusterShared.ClientNotFound;
            // Because the initializer runs after the constructor, ExceptionCode changes from
            // Shared-ClusterShared-0000000 to Shared-ClusterShared-DFEFC61A and ResourceKey from
            // DynamicMessage to ClientNotFound, while the file and group names are set again to
            // the values the constructor already gave.
            ClusterSharedException result = new ClusterSharedException(message)
            {
                ExceptionCode = "Shared-ClusterShared-DFEFC61A",
                ResourceKey = "ClientNotFound",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            // The test uses the resource class's own Culture setting; when IsInvariantUICulture
            // returns true for it, the second lookup is skipped and InvariantMessage is left as
            // the base class set it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                // GetString with InvariantCulture reads the neutral resource entry for the same
                // key; if that key were absent it would return null, and InvariantMessage would
                // then be null.
                result.InvariantMessage = PelneRexExceptions.ClusterShared.ResourceManager.GetString("ClientNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs last so that it sees the final code and keys rather than the
            // constructor defaults; the factory returns whatever instance it gives back.
            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-6C042C8B", "6C042C8B", "Shared", "ClusterShared", "ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided", "ClusterSharedException")]
        public static ClusterSharedException ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided(object arg0, object arg1)
        {
            // string.Format without a provider formats arg0 and arg1 with the current culture; a
            // null argument becomes an empty string, while a template placeholder above {1} would
            // make it throw FormatException.
            var message = string.Format(PelneRexExceptions.ClusterShared.ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided, arg0, arg1);
            ClusterSharedException result = new ClusterSharedException(message)
            {
                ExceptionCode = "Shared-ClusterShared-6C042C8B",
                ResourceKey = "ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                // The invariant template is formatted with the same two arguments in the same
                // order, so both texts name the same values; if GetString returned null here,
                // string.Format would throw ArgumentNullException instead of the factory returning
                // an exception.
                result.InvariantMessage = string.Format(PelneRexExceptions.ClusterShared.ResourceManager.GetString("ConfigurationJobPluginCouldNotBeLoadedFromNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-1FBC2F34", "1FBC2F34", "Shared", "ClusterShared", "DirectorySpecifiedDoesNotExist", "ClusterSharedException")]
        public static ClusterSharedException DirectorySpecifiedDoesNotExist(object arg0)
        {
            // For example, with arg0 set to a path string, that string replaces {0} in the
            // current-culture template and, when the culture is not invariant, in the invariant
            // template as well.
            var message = string.Format(PelneRexExceptions.ClusterShared.DirectorySpecifiedDoesNotExist, arg0);
            ClusterSharedException result = new ClusterSharedException(message)
            {
                ExceptionCode = "Shared-ClusterShared-1FBC2F34",
                ResourceKey = "DirectorySpecifiedDoesNotExist",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.ClusterShared.ResourceManager.GetString("DirectorySpecifiedDoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-1D72DC3B", "1D72DC3B", "Shared", "ClusterShared", "DuplicateTokenFailed", "ClusterSharedException")]
        public static ClusterSharedException DuplicateTokenFailed(object arg0, object arg1)
        {
            // Arguments are passed by position, so the resource template decides what arg0 and
            // arg1 stand for; swapping them at a call site swaps them in both texts.
            var message = string.Format(PelneRexExceptions.ClusterShared.DuplicateTokenFailed, arg0, arg1);
            ClusterSharedException result = new ClusterSharedException(message)
            {
                ExceptionCode = "Shared-ClusterShared-1D72DC3B",
                ResourceKey = "DuplicateTokenFailed",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.ClusterShared.ResourceManager.GetString("DuplicateTokenFailed", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return result.AddMetadata();
        }

        [ExceptionDisplay("Shared-ClusterShared-8C878AD5", "8C878AD5", "Shared", "ClusterShared", "FailedToCopyFilesFromTo", "ClusterSharedException")]
        public static ClusterSharedException FailedToCopyFilesFromTo(Exception exception, object arg0, object arg1)
        {
            // The wrapped exception comes first in the parameter list but is not a format
            // argument; only arg0 and arg1 fill the template.
            var message = string.Format(PelneRexExceptions.ClusterShared.FailedToCopyFilesFromTo, arg0, arg1);
            // The two-argument constructor sets InnerException to the caught failure while Message
            // holds the localized text built above.
            ClusterSharedException result = new ClusterSharedException(message, exception)
            {
                ExceptionCode = "Shared-ClusterShared-8C878AD5",
                ResourceKey = "FailedToCopyFilesFromTo",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToCopyFilesFromTo", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-39982511", "39982511", "Shared", "ClusterShared", "FailedToCopyHelpFiles", "ClusterSharedException")]
        public static ClusterSharedException FailedToCopyHelpFiles(Exception exception)
        {
            // Plain resource text with no arguments wrapped around the given exception; the job
            // queue and XML factories below follow the same pattern with their own keys and codes.
            var message = PelneRexExceptions.ClusterShared.FailedToCopyHelpFiles;
            ClusterSharedException result = new ClusterSharedException(message, exception)
            {
                ExceptionCode = "Shared-ClusterShared-39982511",
                ResourceKey = "FailedToCopyHelpFiles",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToCopyHelpFiles", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-885F2B13", "885F2B13", "Shared", "ClusterShared", "FailedToInitializePriorToResumingJobQueue", "ClusterSharedException")]
        public static ClusterSharedException FailedToInitializePriorToResumingJobQueue(Exception exception)
        {
            var message = PelneRexExceptions.ClusterShared.FailedToInitializePriorToResumingJobQueue;
            ClusterSharedException result = new ClusterSharedException(message, exception)
            {
                ExceptionCode = "Shared-ClusterShared-885F2B13",
                ResourceKey = "FailedToInitializePriorToResumingJobQueue",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToInitializePriorToResumingJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-2B85DF7C", "2B85DF7C", "Shared", "ClusterShared", "FailedToLoadConfigurationJobPluginFrom", "ClusterSharedException")]
        public static ClusterSharedException FailedToLoadConfigurationJobPluginFrom(Exception exception, object arg0, object arg1)
        {
            // Takes the same shape of arguments as FailedToCopyFilesFromTo: an inner exception
            // followed by two template values.
            var message = string.Format(PelneRexExceptions.ClusterShared.FailedToLoadConfigurationJobPluginFrom, arg0, arg1);
            ClusterSharedException result = new ClusterSharedException(message, exception)
            {
                ExceptionCode = "Shared-ClusterShared-2B85DF7C",
                ResourceKey = "FailedToLoadConfigurationJobPluginFrom",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToLoadConfigurationJobPluginFrom", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-1A43562C", "1A43562C", "Shared", "ClusterShared", "FailedToLoadJobQueue", "ClusterSharedException")]
        public static ClusterSharedException FailedToLoadJobQueue(Exception exception)
        {
            var message = PelneRexExceptions.ClusterShared.FailedToLoadJobQueue;
            ClusterSharedException result = new ClusterSharedException(message, exception)
            {
                ExceptionCode = "Shared-ClusterShared-1A43562C",
                ResourceKey = "FailedToLoadJobQueue",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToLoadJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-9ABDDCB2", "9ABDDCB2", "Shared", "ClusterShared", "FailedToReplaceParametersInRootXMLElement", "ClusterSharedException")]
        public static ClusterSharedException FailedToReplaceParametersInRootXMLElement(Exception exception)
        {
            // The resource key spells XML in capitals, and the invariant lookup below must use
            // that exact spelling to find the entry.
            var message = PelneRexExceptions.ClusterShared.FailedToReplaceParametersInRootXMLElement;
            ClusterSharedException result = new ClusterSharedException(message, exception)
            {
                ExceptionCode = "Shared-ClusterShared-9ABDDCB2",
                ResourceKey = "FailedToReplaceParametersInRootXMLElement",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToReplaceParametersInRootXMLElement", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-B42EA1D4", "B42EA1D4", "Shared", "ClusterShared", "FailedToStartExecutingJobQueue", "ClusterSharedException")]
        public static ClusterSharedException FailedToStartExecutingJobQueue(Exception exception)
        {
            var message = PelneRexExceptions.ClusterShared.FailedToStartExecutingJobQueue;
            ClusterSharedException result = new ClusterSharedException(message, exception)
            {
                ExceptionCode = "Shared-ClusterShared-B42EA1D4",
                ResourceKey = "FailedToStartExecutingJobQueue",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.ClusterShared.ResourceManager.GetString("FailedToStartExecutingJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata();
        }
            
        [ExceptionDisplay("Shared-ClusterShared-767A6F43", "767A6F43", "Shared", "ClusterShared", "LogonUserFailed", "ClusterSharedException")]
        public static ClusterSharedException LogonUserFailed(object arg0, object arg1)
        {
            // Unlike the copy and load failures, no inner exception is taken here, so the two
            // formatted arguments are the only detail the exception carries beyond its code.
            var message = string.Format(PelneRexExceptions.ClusterShared.LogonUserFailed, arg0, arg1);
            ClusterSharedException result = new ClusterSharedException(message)
            {
                ExceptionCode = "Shared-ClusterShared-767A6F43",
                ResourceKey = "LogonUserFailed",
                ResourceFileName = "ClusterShared",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ClusterShared.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.ClusterShared.ResourceManager.GetString("LogonUserFailed", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return result.AddMetadata();
        }
    }
}
