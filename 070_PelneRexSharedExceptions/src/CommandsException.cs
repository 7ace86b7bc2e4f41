/*
 * Builds localized exceptions for the Commands module in the same way as the ClusterShared type:
 * constructors set default resource coordinates, and the single catalogued factory overrides them,
 * reads its text from the Commands resource class, and adds an invariant-culture copy when that
 * class's culture is not judged invariant, before calling AddMetadata.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// An exception type that indicate expected errors for the "Commands" module.
    /// </summary>
    public class CommandsException : PelneRexException
    {
        /// <summary>
        /// CommandsException
        /// </summary>
        public CommandsException()
        {
            // ResourceFileName here is Commands while the group stays Shared, so the codes take
            // the form Shared-Commands-suffix; the suffix 0000000 is what WithMessage and direct
            // construction keep.
            ResourceFileName = "Commands";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Commands-0000000";
        }

        /// <summary>
        /// CommandsException
        /// </summary>
        public CommandsException(string message) : base(message)
        {
            ResourceFileName = "Commands";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Commands-0000000";
        }

        /// <summary>
        /// CommandsException
        /// </summary>
        public CommandsException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Commands";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Commands-0000000";
        }

        /// <summary>
        /// Create an exception with a custom message.
        /// </summary>
        [ExceptionDisplay("Shared-Commands-0000000", "0000000", "Shared", "Commands", "WithMessage", "CommandsException")]
        public static CommandsException WithMessage(string message)
        {
            // The code stays Shared-Commands-0000000 and no invariant text is looked up, since the
            // message is the caller's own rather than a resource entry.
            return new CommandsException(message).AddMetadata();
        }

        /// <summary>
        /// Create an exception by wrapping another exception with a custom message.
        /// </summary>
        public static CommandsException WithMessage(string message, Exception exception)
        {
            return new CommandsException(message, exception).AddMetadata();
        }
            
        [ExceptionDisplay("Shared-Commands-63EC1C34", "63EC1C34", "Shared", "Commands", "NoCommandHandlerHasBeenRegistered", "CommandsException")]
        public static CommandsException NoCommandHandlerHasBeenRegistered()
        {
            // With no arguments the resource text is used unformatted, and the initializer below
            // replaces the default code with Shared-Commands-63EC1C34 and the key with
            // NoCommandHandlerHasBeenRegistered.
            var message = PelneRexExceptions.Commands.NoCommandHandlerHasBeenRegistered;
            CommandsException result = new CommandsException(message)
            {
                ExceptionCode = "Shared-Commands-63EC1C34",
                ResourceKey = "NoCommandHandlerHasBeenRegistered",
                ResourceFileName = "Commands",
                ResourceGroupName = "Shared",
            };

            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Commands.Culture))
            {
                // Reads the same key from the neutral resources; the culture test above checks the
                // Commands class's Culture, not the ClusterShared one, so each module's setting is
                // judged on its own.
                result.InvariantMessage = PelneRexExceptions.Commands.ResourceManager.GetString("NoCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata();
        }
    }
}
