/*
 * Defines the client exception for the Pulse resource set. Each instance carries a message plus
 * four routing values (ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode) that tie
 * it to an entry in that set. The constructors fill in a generic default under the
 * "DynamicMessage" key. The WithMessage pair keeps the caller's text. Every other factory reads a
 * localized string from PelneRexExceptions.Pulse, replaces the defaults with its own code and key,
 * stores an invariant-culture copy of the text when the resource culture is not invariant, and
 * finishes with AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Text;
    
    
    /// <summary>
    /// Every constructor and factory here sets ResourceFileName to "Pulse" and ResourceGroupName to
    /// "Client", so those two values match on each instance the class creates; only ResourceKey,
    /// ExceptionCode and InvariantMessage differ between factories.
    /// </summary>
    public class PulsePelneRexException : PelneRexException
    {
        /// <summary>
        /// Even without a message, the instance reports ResourceKey "DynamicMessage" and code
        /// "Client-Pulse-0000000".
        /// </summary>
        public PulsePelneRexException()
        {
            this.ResourceFileName = "Pulse";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Pulse-0000000";
        }

        /// <summary>
        /// The three constructors repeat identical assignments, so a changed default must be made
        /// in all three, or instances will differ depending on which constructor built them.
        /// </summary>
        public PulsePelneRexException(string message) : 
                base(message)
        {
            this.ResourceFileName = "Pulse";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Pulse-0000000";
        }

        /// <summary>
        /// The factories that wrap a caught exception use this constructor; the inner exception
        /// goes to the base constructor, and the factory's object initializer then replaces the
        /// defaults set here.
        /// </summary>
        public PulsePelneRexException(string message, Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "Pulse";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Pulse-0000000";
        }

        /// <summary>
        /// The caller's text is used as-is, so Message is not localized and ResourceKey stays
        /// "DynamicMessage"; the attribute's code matches the constructor default.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-0000000", "0000000", "Client", "Pulse", "WithMessage", "PulsePelneRexException")]
        public static PulsePelneRexException WithMessage(string message)
        {
            return new PulsePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Behaves like the single-argument WithMessage but passes the caught exception on as the
        /// inner exception; this overload carries no ExceptionDisplayAttribute.
        /// </summary>
        public static PulsePelneRexException WithMessage(string message, Exception exception)
        {
            return new PulsePelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute repeats the code, its suffix, the group, the file and the key that the
        /// body assigns; each factory keeps these in step by hand, so renaming a key means editing
        /// the attribute, the initializer and the GetString call.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-7638F056", "7638F056", "Client", "Pulse", "AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration", "PulsePelneRexException")]
        public static PulsePelneRexException AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration(Exception exception)
        {
            // The text comes from the resource accessor, so Message is in whatever culture
            // PelneRexExceptions.Pulse.Culture selects.
            var message = PelneRexExceptions.Pulse.AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration;
            // The object initializer runs after the constructor body, so these values replace the
            // defaults. ExceptionCode goes from "Client-Pulse-0000000" to "Client-Pulse-7638F056",
            // and ResourceKey goes from "DynamicMessage" to this method's key. File and group are
            // reassigned the values they already had.
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-7638F056",
                ResourceKey = "AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            // When IsInvariantUICulture reports that the accessor's culture is not invariant,
            // Message holds localized text, so a second lookup keeps an invariant copy beside it;
            // otherwise InvariantMessage is left untouched.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                // The key passed to GetString must match both the ResourceKey above and the
                // accessor property read for Message; a mismatch yields invariant text for a
                // different entry, or null if the key is absent.
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the optional InvariantMessage assignment, and its
            // result is what the factory returns.
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while opening the pagepart configuration, with code
        /// "Client-Pulse-CFFA94D4" and a key equal to the method name. It follows the same build,
        /// invariant lookup and AddMetadata steps as the factory above.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-CFFA94D4", "CFFA94D4", "Client", "Pulse", "AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration", "PulsePelneRexException")]
        public static PulsePelneRexException AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-CFFA94D4",
                ResourceKey = "AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// This factory and the one that reports applying the current configuration to the model
        /// have different codes, keys and texts, even though both wrap a configuration failure.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-7A6B5B8C", "7A6B5B8C", "Client", "Pulse", "FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart", "PulsePelneRexException")]
        public static PulsePelneRexException FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-7A6B5B8C",
                ResourceKey = "FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Example: under a non-invariant culture, Message is the localized text for this key,
        /// InvariantMessage is the invariant text for the same key, and ExceptionCode is
        /// "Client-Pulse-B786A649".
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-B786A649", "B786A649", "Client", "Pulse", "FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel", "PulsePelneRexException")]
        public static PulsePelneRexException FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-B786A649",
                ResourceKey = "FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Here the caught exception comes from the permission check itself and becomes the inner
        /// exception; the returned instance does not record which pulse was checked.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-67E7E7C8", "67E7E7C8", "Client", "Pulse", "FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse", "PulsePelneRexException")]
        public static PulsePelneRexException FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-67E7E7C8",
                ResourceKey = "FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// The register and unregister cases for the pagepart model use separate codes,
        /// "Client-Pulse-1AEA078F" here and "Client-Pulse-C2A37C66" below.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-1AEA078F", "1AEA078F", "Client", "Pulse", "FailedToRegisterEventsForThePulseMessagePagePartModel", "PulsePelneRexException")]
        public static PulsePelneRexException FailedToRegisterEventsForThePulseMessagePagePartModel(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.FailedToRegisterEventsForThePulseMessagePagePartModel;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-1AEA078F",
                ResourceKey = "FailedToRegisterEventsForThePulseMessagePagePartModel",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToRegisterEventsForThePulseMessagePagePartModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// The exception argument is handed to the two-argument constructor as the inner exception;
        /// the message itself names no detail of the pulse message.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-C7F470D9", "C7F470D9", "Client", "Pulse", "FailedToShowThePulseMessageProvided", "PulsePelneRexException")]
        public static PulsePelneRexException FailedToShowThePulseMessageProvided(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.FailedToShowThePulseMessageProvided;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-C7F470D9",
                ResourceKey = "FailedToShowThePulseMessageProvided",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToShowThePulseMessageProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// A single code, "Client-Pulse-E80B1465", covers both starting and queueing a load
        /// request, so the code alone does not say which of the two steps failed.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-E80B1465", "E80B1465", "Client", "Pulse", "FailedToStartOrQueueTheNewRequestToLoadPulses", "PulsePelneRexException")]
        public static PulsePelneRexException FailedToStartOrQueueTheNewRequestToLoadPulses(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.FailedToStartOrQueueTheNewRequestToLoadPulses;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-E80B1465",
                ResourceKey = "FailedToStartOrQueueTheNewRequestToLoadPulses",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToStartOrQueueTheNewRequestToLoadPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Counterpart of the register factory above, with its own code and key.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-C2A37C66", "C2A37C66", "Client", "Pulse", "FailedToUnregisterEventsForThePulseMessagePagePartModel", "PulsePelneRexException")]
        public static PulsePelneRexException FailedToUnregisterEventsForThePulseMessagePagePartModel(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.FailedToUnregisterEventsForThePulseMessagePagePartModel;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-C2A37C66",
                ResourceKey = "FailedToUnregisterEventsForThePulseMessagePagePartModel",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToUnregisterEventsForThePulseMessagePagePartModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Covers a supplied set of view models; the next factory covers the current list of
        /// messages, and the two differ only in code, key and text.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-9C35340F", "9C35340F", "Client", "Pulse", "FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided", "PulsePelneRexException")]
        public static PulsePelneRexException FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-9C35340F",
                ResourceKey = "FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Keyed "FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages" with code
        /// "Client-Pulse-A8CB67AC".
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-A8CB67AC", "A8CB67AC", "Client", "Pulse", "FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages", "PulsePelneRexException")]
        public static PulsePelneRexException FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages(Exception exception)
        {
            var message = PelneRexExceptions.Pulse.FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages;
            var exception2 = new PulsePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Pulse-A8CB67AC",
                ResourceKey = "FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Apart from the single-argument WithMessage, this is the only factory with no exception
        /// parameter; it reports a wrong request type rather than wrapping a failure.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Pulse-4DA123E5", "4DA123E5", "Client", "Pulse", "PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject", "PulsePelneRexException")]
        public static PulsePelneRexException PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject()
        {
            var message = PelneRexExceptions.Pulse.PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject;
            // The one-argument constructor is used, so no inner exception is passed; the
            // initializer still replaces the default code with "Client-Pulse-4DA123E5".
            var exception2 = new PulsePelneRexException(message)
            {
                ExceptionCode = "Client-Pulse-4DA123E5",
                ResourceKey = "PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };
            // The invariant lookup runs here too, so this localized message also gets its
            // invariant copy although nothing is wrapped.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Pulse.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.Pulse.ResourceManager.GetString("PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }
    }
}
