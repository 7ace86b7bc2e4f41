/*
 * Builds exceptions for interaction-command failures, each tagged with an exception code, a
 * resource key, a resource file name and a resource group so the text and identity can be looked
 * up again later. The named factory methods take their message from the InteractionCommands
 * localized resources, format it with an argument or attach an inner exception where they take
 * one, and overwrite the identifiers in an object initializer. They then fill InvariantMessage
 * when the resource culture is not invariant, and return the result of AddMetadata. The
 * WithMessage factories instead keep the caller's text and the defaults the constructors set. Each
 * ExceptionDisplay attribute repeats its factory's code, code suffix, group, resource file, method
 * name and type name.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization;
using System;

#pragma warning disable CS1591

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException, whose ResourceFileName, ResourceGroupName, ResourceKey and
    /// ExceptionCode properties these constructors and factories assign.
    /// </summary>
    public class InteractionCommandsException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same four defaults, so an instance made directly or
        /// through WithMessage reports the generic DynamicMessage key and the generic code rather
        /// than a specific one.
        /// </summary>
        public InteractionCommandsException() : base()
        {
            // nameof gives "InteractionCommands", the same string the named factories write as a
            // literal, so both paths point at the same resource file.
            this.ResourceFileName = nameof(PelneRexExceptions.InteractionCommands);
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-InteractionCommands-0000000";
        }

        /// <summary>
        /// The message reaches the base unchanged; no resource lookup happens here, so any text the
        /// caller passes is used as is.
        /// </summary>
        public InteractionCommandsException(string message) : base(message)
        {
            this.ResourceFileName = nameof(PelneRexExceptions.InteractionCommands);
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-InteractionCommands-0000000";
        }

        /// <summary>
        /// Keeps the caller's exception as the inner exception alongside the given message.
        /// </summary>
        public InteractionCommandsException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = nameof(PelneRexExceptions.InteractionCommands);
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-InteractionCommands-0000000";
        }

        /// <summary>
        /// Wraps free text from the caller; InvariantMessage is never set because no resource key
        /// stands behind the text.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionCommands-0000000", "0000000", "Shared", "InteractionCommands", "WithMessage", "InteractionCommandsException")]
        public static InteractionCommandsException WithMessage(string message)
        {
            return new InteractionCommandsException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the single-argument WithMessage but keeps the given exception as the inner one;
        /// this overload carries no ExceptionDisplay attribute.
        /// </summary>
        public static InteractionCommandsException WithMessage(string message, System.Exception exception)
        {
            return new InteractionCommandsException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The only factory that takes a format argument; arg0 fills the placeholder in the
        /// localized text.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionCommands-6DBC0EBD", "6DBC0EBD", "Shared", "InteractionCommands", "NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment", "InteractionCommandsException")]
        public static InteractionCommandsException NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment(object arg0)
        {
            // The initializer runs after the constructor, replacing its DynamicMessage key and
            // generic code with this entry's values; string.Format with a null arg0 puts an empty
            // string where the placeholder was.
            var exception = new InteractionCommandsException(string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment, arg0)) { ExceptionCode = "Shared-InteractionCommands-6DBC0EBD", ResourceKey = "NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment", ResourceFileName = "InteractionCommands", ResourceGroupName = "Shared" };

            // The localized text above is read through the Culture-bound accessor; this block adds
            // a second copy from ResourceManager.GetString in the invariant culture, so
            // InvariantMessage is set only when the accessor's culture is not the invariant UI culture and
            // stays unset otherwise.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture))
            {
                // The same arg0 is formatted into the invariant text, so both messages name the
                // same server value.
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // The caller gets the value AddMetadata returns, so every factory ends with this call
            // rather than returning the instance itself.
            return exception.AddMetadata();
        }

        [ExceptionDisplay("Shared-InteractionCommands-A83C6154", "A83C6154", "Shared", "InteractionCommands", "NoAvailableMachineConnectionCouldNotBeEstablished", "InteractionCommandsException")]
        public static InteractionCommandsException NoAvailableMachineConnectionCouldNotBeEstablished()
        {
            // The resource text is used without string.Format, so any braces in it stay literal
            // text.
            var exception = new InteractionCommandsException(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.NoAvailableMachineConnectionCouldNotBeEstablished) { ExceptionCode = "Shared-InteractionCommands-A83C6154", ResourceKey = "NoAvailableMachineConnectionCouldNotBeEstablished", ResourceFileName = "InteractionCommands", ResourceGroupName = "Shared" };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture))
            {
                // The key passed to GetString matches the ResourceKey set above, keeping the
                // stored key and the invariant text in step.
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("NoAvailableMachineConnectionCouldNotBeEstablished", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }

        [ExceptionDisplay("Shared-InteractionCommands-D070198D", "D070198D", "Shared", "InteractionCommands", "EVBEBEXCommandIsNull", "InteractionCommandsException")]
        public static InteractionCommandsException EVBEBEXCommandIsNull()
        {
            // Follows the same pattern as the previous factory, with no arguments and no inner
            // exception.
            var exception = new InteractionCommandsException(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.EVBEBEXCommandIsNull) { ExceptionCode = "Shared-InteractionCommands-D070198D", ResourceKey = "EVBEBEXCommandIsNull", ResourceFileName = "InteractionCommands", ResourceGroupName = "Shared" };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture))
            {
                // The invariant lookup runs only when the accessor culture is not invariant;
                // otherwise InvariantMessage keeps whatever value the base gives it.
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("EVBEBEXCommandIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }

        [ExceptionDisplay("Shared-InteractionCommands-95BAFDE0", "95BAFDE0", "Shared", "InteractionCommands", "EVBEBEXServerValueIsNull", "InteractionCommandsException")]
        public static InteractionCommandsException EVBEBEXServerValueIsNull()
        {
            // Same construction with its own code and key; both values also appear in the
            // ExceptionDisplay attribute above, so a change to one should be repeated in the
            // other.
            var exception = new InteractionCommandsException(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.EVBEBEXServerValueIsNull) { ExceptionCode = "Shared-InteractionCommands-95BAFDE0", ResourceKey = "EVBEBEXServerValueIsNull", ResourceFileName = "InteractionCommands", ResourceGroupName = "Shared" };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture))
            {
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("EVBEBEXServerValueIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata();
        }

        [ExceptionDisplay("Shared-InteractionCommands-85C7E3A9", "85C7E3A9", "Shared", "InteractionCommands", "SFTPLoginFailed", "InteractionCommandsException")]
        public static InteractionCommandsException SFTPLoginFailed(System.Exception exception)
        {
            // The local is named exception2 because the parameter already uses the name exception;
            // the parameter becomes the InnerException, so the underlying login error stays
            // reachable.
            var exception2 = new InteractionCommandsException(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.SFTPLoginFailed, exception) { ExceptionCode = "Shared-InteractionCommands-85C7E3A9", ResourceKey = "SFTPLoginFailed", ResourceFileName = "InteractionCommands", ResourceGroupName = "Shared" };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture))
            {
                // The invariant copy holds only this entry's resource text; details of the inner
                // exception stay on InnerException and are not merged into either message.
                exception2.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("SFTPLoginFailed", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception2.AddMetadata();
        }

        [ExceptionDisplay("Shared-InteractionCommands-AFE214BD", "AFE214BD", "Shared", "InteractionCommands", "UnableToConnectToFTP", "InteractionCommandsException")]
        public static InteractionCommandsException UnableToConnectToFTP(System.Exception exception)
        {
            // Wraps the caller's exception as the inner one, following the same steps as
            // SFTPLoginFailed.
            var exception2 = new InteractionCommandsException(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.UnableToConnectToFTP, exception) { ExceptionCode = "Shared-InteractionCommands-AFE214BD", ResourceKey = "UnableToConnectToFTP", ResourceFileName = "InteractionCommands", ResourceGroupName = "Shared" };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture))
            {
                exception2.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("UnableToConnectToFTP", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception2.AddMetadata();
        }

        [ExceptionDisplay("Shared-InteractionCommands-742CB044", "742CB044", "Shared", "InteractionCommands", "UnableToConnectToSFTPHost", "InteractionCommandsException")]
        public static InteractionCommandsException UnableToConnectToSFTPHost(System.Exception exception)
        {
            // Same pattern again with its own code and key; the message comes only from the
            // resource, while the cause is kept on InnerException.
            var exception2 = new InteractionCommandsException(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.UnableToConnectToSFTPHost, exception) { ExceptionCode = "Shared-InteractionCommands-742CB044", ResourceKey = "UnableToConnectToSFTPHost", ResourceFileName = "InteractionCommands", ResourceGroupName = "Shared" };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture))
            {
                exception2.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("UnableToConnectToSFTPHost", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Like every factory here, the result passes through AddMetadata before it goes back
            // to the caller.
            return exception2.AddMetadata();
        }
    }
}
