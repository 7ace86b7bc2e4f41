/*
 * Builds InteractionCommandsException instances, mostly through static factories that pair text
 * from the generated InteractionCommands resource class with a fixed exception code and resource
 * identifiers. Each resource-backed factory reads or formats the current-culture text and
 * constructs the exception. An object initializer then replaces the constructor's default code and
 * key. When the resource culture is not the invariant UI culture, the factory also stores the
 * invariant-culture text in InvariantMessage. Every factory returns the result of AddMetadata
 * rather than the bare instance, and the plain constructors plus WithMessage cover free-text
 * messages under the 0000000 code.
 */
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Adds no members of its own beyond these constructors and factories; the code and resource
    /// properties it assigns are inherited from PelneRexException.
    /// </summary>
    public class InteractionCommandsException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same generic identity: the DynamicMessage key with the
        /// 0000000 code. The caller's message is passed to the base unchanged and is not looked up
        /// in any resource.
        /// </summary>
        public InteractionCommandsException() {
            ResourceFileName = "InteractionCommands";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionCommands-0000000"; }
        /// <summary>
        /// The message goes to the base constructor first, and the resource fields are assigned
        /// after that base call returns.
        /// </summary>
        public InteractionCommandsException(string message) : base(message) {
            ResourceFileName = "InteractionCommands";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionCommands-0000000"; }
        /// <summary>
        /// Same as the one-argument form, but the inner exception is also handed to the base, so
        /// the original cause travels with this exception.
        /// </summary>
        public InteractionCommandsException(string message, Exception inner) : base(message, inner) {
            ResourceFileName = "InteractionCommands";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-InteractionCommands-0000000"; }

        /// <summary>
        /// The attribute's arguments are the code, its trailing suffix, the group, the resource
        /// file, the factory name and the class name. These are the same strings the body sets, so
        /// a code changed in one place is not changed in the other.
        /// </summary>
        [ExceptionDisplay("Shared-InteractionCommands-0000000", "0000000", "Shared", "InteractionCommands", "WithMessage", "InteractionCommandsException")]
        public static InteractionCommandsException WithMessage(string message)
        {
            // Uses the constructor defaults untouched, so the result carries the DynamicMessage
            // key and the 0000000 code.
            return new InteractionCommandsException(message).AddMetadata<InteractionCommandsException>();
        }

        /// <summary>
        /// Unlike the one-argument overload, this one has no ExceptionDisplay attribute, yet it
        /// produces the same code and key.
        /// </summary>
        public static InteractionCommandsException WithMessage(string message, Exception exception)
        {
            return new InteractionCommandsException(message, exception).AddMetadata<InteractionCommandsException>();
        }

        [ExceptionDisplay("Shared-InteractionCommands-6DBC0EBD", "6DBC0EBD", "Shared", "InteractionCommands", "NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment", "InteractionCommandsException")]
        public static InteractionCommandsException NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment(object arg0)
        {
            // string.Format puts arg0 into the resource template's {0} slot. For example, a
            // template "A {0}" with arg0 = 42 yields "A 42". A null arg0 formats as an empty
            // string, and a template without {0} leaves arg0 out of the text.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment, arg0);
            // The initializer runs after the constructor, so these values overwrite the
            // DynamicMessage and 0000000 defaults that the constructor just set.
            var ex = new InteractionCommandsException(message)
            {
                ExceptionCode = "Shared-InteractionCommands-6DBC0EBD",
                ResourceKey = "NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment",
                ResourceFileName = "InteractionCommands",
                ResourceGroupName = "Shared"
            };
            // When the resource culture is already invariant, the formatted message is itself the
            // invariant text, so InvariantMessage is not assigned here.
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with the invariant culture reads the invariant
                // resources, so this holds the untranslated text whatever the thread's UI culture.
                ex.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("NamedDMExecutionServerIsNotActiveOrAvailableInDMEnvironment", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is generic so the caller gets back an InteractionCommandsException
            // rather than the base type.
            return ex.AddMetadata<InteractionCommandsException>();
        }

        [ExceptionDisplay("Shared-InteractionCommands-A83C6154", "A83C6154", "Shared", "InteractionCommands", "NoAvailableMachineConnectionCouldNotBeEstablished", "InteractionCommandsException")]
        public static InteractionCommandsException NoAvailableMachineConnectionCouldNotBeEstablished()
        {
            // No arguments are involved, so the resource property is used as the message directly,
            // with no formatting step.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.NoAvailableMachineConnectionCouldNotBeEstablished;
            var ex = new InteractionCommandsException(message)
            {
                ExceptionCode = "Shared-InteractionCommands-A83C6154",
                ResourceKey = "NoAvailableMachineConnectionCouldNotBeEstablished",
                ResourceFileName = "InteractionCommands",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the key has no entry, so a missing
                // invariant resource leaves InvariantMessage null.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("NoAvailableMachineConnectionCouldNotBeEstablished", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionCommandsException>();
        }

        [ExceptionDisplay("Shared-InteractionCommands-D070198D", "D070198D", "Shared", "InteractionCommands", "EVBEBEXCommandIsNull", "InteractionCommandsException")]
        public static InteractionCommandsException EVBEBEXCommandIsNull()
        {
            // Follows the same read, construct, override and translate steps as the factory above,
            // differing only in key and code.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.EVBEBEXCommandIsNull;
            var ex = new InteractionCommandsException(message)
            {
                ExceptionCode = "Shared-InteractionCommands-D070198D",
                ResourceKey = "EVBEBEXCommandIsNull",
                ResourceFileName = "InteractionCommands",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture.IsInvariantUICulture())
            {
                // The key string passed here must match the property name read for the message, or
                // the two texts can come from different entries.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("EVBEBEXCommandIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionCommandsException>();
        }

        [ExceptionDisplay("Shared-InteractionCommands-95BAFDE0", "95BAFDE0", "Shared", "InteractionCommands", "EVBEBEXServerValueIsNull", "InteractionCommandsException")]
        public static InteractionCommandsException EVBEBEXServerValueIsNull()
        {
            // Same pattern again; only the key and code differ.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.EVBEBEXServerValueIsNull;
            var ex = new InteractionCommandsException(message)
            {
                ExceptionCode = "Shared-InteractionCommands-95BAFDE0",
                ResourceKey = "EVBEBEXServerValueIsNull",
                ResourceFileName = "InteractionCommands",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("EVBEBEXServerValueIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionCommandsException>();
        }

        [ExceptionDisplay("Shared-InteractionCommands-85C7E3A9", "85C7E3A9", "Shared", "InteractionCommands", "SFTPLoginFailed", "InteractionCommandsException")]
        public static InteractionCommandsException SFTPLoginFailed(System.Exception exception)
        {
            // The caller's exception becomes the inner exception, so the underlying login error
            // remains reachable through InnerException.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.SFTPLoginFailed;
            var ex = new InteractionCommandsException(message, exception)
            {
                ExceptionCode = "Shared-InteractionCommands-85C7E3A9",
                ResourceKey = "SFTPLoginFailed",
                ResourceFileName = "InteractionCommands",
                ResourceGroupName = "Shared"
            };
            // The culture check is the same as in the argument-free factories; the inner exception
            // has no effect on which texts are produced.
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("SFTPLoginFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionCommandsException>();
        }

        [ExceptionDisplay("Shared-InteractionCommands-AFE214BD", "AFE214BD", "Shared", "InteractionCommands", "UnableToConnectToFTP", "InteractionCommandsException")]
        public static InteractionCommandsException UnableToConnectToFTP(System.Exception exception)
        {
            // Also keeps the caller's exception as the inner cause, under its own key and code.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.UnableToConnectToFTP;
            var ex = new InteractionCommandsException(message, exception)
            {
                ExceptionCode = "Shared-InteractionCommands-AFE214BD",
                ResourceKey = "UnableToConnectToFTP",
                ResourceFileName = "InteractionCommands",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("UnableToConnectToFTP", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionCommandsException>();
        }

        [ExceptionDisplay("Shared-InteractionCommands-742CB044", "742CB044", "Shared", "InteractionCommands", "UnableToConnectToSFTPHost", "InteractionCommandsException")]
        public static InteractionCommandsException UnableToConnectToSFTPHost(System.Exception exception)
        {
            // The last factory in the file has the same shape as the other two that take an
            // exception: a resource message, the caller's exception as the cause, and a fixed
            // code.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.UnableToConnectToSFTPHost;
            var ex = new InteractionCommandsException(message, exception)
            {
                ExceptionCode = "Shared-InteractionCommands-742CB044",
                ResourceKey = "UnableToConnectToSFTPHost",
                ResourceFileName = "InteractionCommands",
                ResourceGroupName = "Shared"
            };
            if (!PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.InteractionCommands.ResourceManager.GetString("UnableToConnectToSFTPHost", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As with every factory here, the metadata step comes after all properties are set, so
            // it sees the final code and key.
            return ex.AddMetadata<InteractionCommandsException>();
        }

    }
}
