/*
 * Builds exceptions for the client's pulse features, each tagged with an exception code, a
 * resource group, a resource file and a resource key. The three constructors stamp the generic
 * values: group Client, file Pulse, key DynamicMessage and code Client-Pulse-0000000. The static
 * factories then overwrite the key and code through an object initializer, which runs after the
 * constructor body. Each factory takes its message from the Pulse resource class and also stores
 * the invariant-culture text when that class's culture is not invariant. It then passes the
 * exception through AddMetadata<T> and returns the result.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Shared;


namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every public constructor sets all four identifying properties, so an instance created
    /// directly with new still carries the generic Pulse code even when no factory is involved.
    /// </summary>
    public class PulsePelneRexException       : PelneRexException
    {
		/// <summary>
		/// With no message, ResourceKey still points at DynamicMessage, the same key the
		/// WithMessage factories end up with.
		/// </summary>
		public PulsePelneRexException()
			: base()
        {
            this.ResourceFileName = "Pulse";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Pulse-0000000";

        }

        /// <summary>
        /// The message reaches the base class unchanged. The four assignments are repeated word for
        /// word in all three constructors, so a change to the Pulse defaults has to be made in each
        /// of them.
        /// </summary>
        public PulsePelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Pulse";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Pulse-0000000";

        }

        /// <summary>
        /// Hands inner to the base constructor as the inner exception, which is how every factory
        /// below that takes an exception attaches the failure it wraps.
        /// </summary>
        public PulsePelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Pulse";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Pulse-0000000";

        }

        /// <summary>
        /// Free-text factory: the caller's message becomes the text, and the constructor defaults
        /// stay, so the code is Client-Pulse-0000000. The attribute repeats that code, its suffix
        /// 0000000, the group, the file, the method name and the class name.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-0000000", "0000000", "Client", "Pulse", "WithMessage", "PulsePelneRexException")]
        public static PulsePelneRexException WithMessage(string message)
        {
            return new PulsePelneRexException(message).AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// Same as the one-argument overload, but it also keeps exception as the inner exception.
        /// The key stays DynamicMessage and the code stays Client-Pulse-0000000.
        /// </summary>
        public static PulsePelneRexException WithMessage(string message, Exception exception)
        {
            return new PulsePelneRexException(message, exception).AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// The attribute's first argument equals the code the initializer sets: group, file and
        /// suffix joined by hyphens, Client + Pulse + 7638F056.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-7638F056", "7638F056", "Client", "Pulse", "AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration", "PulsePelneRexException")]
		public static PulsePelneRexException AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration(Exception exception)
        {
            // Trace: the constructor first sets ExceptionCode to Client-Pulse-0000000 and
            // ResourceKey to DynamicMessage. The initializer then replaces them with
            // Client-Pulse-7638F056 and this method's own name. The localized text from the
            // resource property becomes the message.
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration, exception) { ExceptionCode = "Client-Pulse-7638F056", ResourceKey = "AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            // InvariantMessage is only filled when the resource class's Culture is not invariant.
            // Otherwise the message was already read with the invariant culture, and this method
            // leaves the property as the base class left it.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                // Calling GetString with the invariant culture resolves through the ResourceManager
                // to the invariant text. The key string must stay identical to the property name
                // in the resources; a mismatch returns null and leaves InvariantMessage null.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives whatever AddMetadata<T> returns. T is this class, so the result
            // keeps the Pulse type.
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// Built like the factory above; only the resource property, the suffix CFFA94D4 and the
        /// key differ. The key literal appears in the attribute, the initializer and the GetString
        /// call, so a rename has to touch all three as well as the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-CFFA94D4", "CFFA94D4", "Client", "Pulse", "AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration", "PulsePelneRexException")]
		public static PulsePelneRexException AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration, exception) { ExceptionCode = "Client-Pulse-CFFA94D4", ResourceKey = "AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// Code Client-Pulse-7A6B5B8C. The message comes from the matching Pulse resource property,
        /// and the passed exception becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-7A6B5B8C", "7A6B5B8C", "Client", "Pulse", "FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart", "PulsePelneRexException")]
		public static PulsePelneRexException FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart, exception) { ExceptionCode = "Client-Pulse-7A6B5B8C", ResourceKey = "FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToApplyTheConfigurationProvidedToThePulseMessagePagepart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// Sits beside the 7A6B5B8C factory with its own suffix, B786A649, so the two
        /// configuration-apply failures stay distinguishable by code.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-B786A649", "B786A649", "Client", "Pulse", "FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel", "PulsePelneRexException")]
		public static PulsePelneRexException FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel, exception) { ExceptionCode = "Client-Pulse-B786A649", ResourceKey = "FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToApplyTheCurrentConfigurationToThePulseMessagePagepartModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// Code Client-Pulse-67E7E7C8. The wrapped exception is kept as the inner exception, so its
        /// own stack trace stays reachable beneath the localized message.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-67E7E7C8", "67E7E7C8", "Client", "Pulse", "FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse", "PulsePelneRexException")]
		public static PulsePelneRexException FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse, exception) { ExceptionCode = "Client-Pulse-67E7E7C8", ResourceKey = "FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToDetermineIfTheCurrentUserCanDeleteTheSpecifiedPulse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// The register and unregister factories (1AEA078F here, C2A37C66 further down) differ only
        /// in resource key and code suffix, so each direction reports its own code.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-1AEA078F", "1AEA078F", "Client", "Pulse", "FailedToRegisterEventsForThePulseMessagePagePartModel", "PulsePelneRexException")]
		public static PulsePelneRexException FailedToRegisterEventsForThePulseMessagePagePartModel(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.FailedToRegisterEventsForThePulseMessagePagePartModel, exception) { ExceptionCode = "Client-Pulse-1AEA078F", ResourceKey = "FailedToRegisterEventsForThePulseMessagePagePartModel", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToRegisterEventsForThePulseMessagePagePartModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// Code Client-Pulse-C7F470D9. The message is read from the resource class at the moment of
        /// the call, so it follows that class's Culture at that time.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-C7F470D9", "C7F470D9", "Client", "Pulse", "FailedToShowThePulseMessageProvided", "PulsePelneRexException")]
		public static PulsePelneRexException FailedToShowThePulseMessageProvided(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.FailedToShowThePulseMessageProvided, exception) { ExceptionCode = "Client-Pulse-C7F470D9", ResourceKey = "FailedToShowThePulseMessageProvided", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToShowThePulseMessageProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// Code Client-Pulse-E80B1465, with the same culture check and invariant lookup as the
        /// other factories.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-E80B1465", "E80B1465", "Client", "Pulse", "FailedToStartOrQueueTheNewRequestToLoadPulses", "PulsePelneRexException")]
		public static PulsePelneRexException FailedToStartOrQueueTheNewRequestToLoadPulses(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.FailedToStartOrQueueTheNewRequestToLoadPulses, exception) { ExceptionCode = "Client-Pulse-E80B1465", ResourceKey = "FailedToStartOrQueueTheNewRequestToLoadPulses", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToStartOrQueueTheNewRequestToLoadPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// Counterpart of the register factory, with code Client-Pulse-C2A37C66.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-C2A37C66", "C2A37C66", "Client", "Pulse", "FailedToUnregisterEventsForThePulseMessagePagePartModel", "PulsePelneRexException")]
		public static PulsePelneRexException FailedToUnregisterEventsForThePulseMessagePagePartModel(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.FailedToUnregisterEventsForThePulseMessagePagePartModel, exception) { ExceptionCode = "Client-Pulse-C2A37C66", ResourceKey = "FailedToUnregisterEventsForThePulseMessagePagePartModel", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToUnregisterEventsForThePulseMessagePagePartModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// The two profile-image factories, 9C35340F and A8CB67AC, use separate keys and suffixes
        /// but the same construction steps.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-9C35340F", "9C35340F", "Client", "Pulse", "FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided", "PulsePelneRexException")]
		public static PulsePelneRexException FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided, exception) { ExceptionCode = "Client-Pulse-9C35340F", ResourceKey = "FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToUpdateTheProfileImagesForThePulseMessageViewModelsProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// Code Client-Pulse-A8CB67AC. The key string here must match the one the resource class
        /// exposes for this message.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-A8CB67AC", "A8CB67AC", "Client", "Pulse", "FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages", "PulsePelneRexException")]
		public static PulsePelneRexException FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages(Exception exception)
        {
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages, exception) { ExceptionCode = "Client-Pulse-A8CB67AC", ResourceKey = "FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("FailedToUpdateThePulseProfileImagesForTheCurrentListOfMessages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }

        /// <summary>
        /// The only factory in this class without an exception parameter. It uses the
        /// single-argument constructor, so the result has no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Pulse-4DA123E5", "4DA123E5", "Client", "Pulse", "PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject", "PulsePelneRexException")]
		public static PulsePelneRexException PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject()
        {
            // The initializer values replace the constructor defaults, giving code
            // Client-Pulse-4DA123E5 and this method's name as ResourceKey.
            var ex = new PulsePelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject) { ExceptionCode = "Client-Pulse-4DA123E5", ResourceKey = "PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject", ResourceFileName = "Pulse", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Pulse.ResourceManager.GetString("PulsesCanOnlyBeLoadedUsingALoadMessagesRequestObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PulsePelneRexException>();
        }
        
    }
}
