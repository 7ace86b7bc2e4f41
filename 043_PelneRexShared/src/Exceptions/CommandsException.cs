/*
 * Builds the exceptions for command handling in the same way as ClusterSharedException. The
 * constructors set the generic code Shared-Commands-0000000. The factory reads a Commands resource
 * entry, stamps its own code and key, adds an invariant-culture copy when needed, and returns
 * through AddMetadata.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// The resource file is Commands and the group is Shared on every constructor and factory.
    /// </summary>
    public class CommandsException : PelneRexException
    {
        public CommandsException()
        {
            ResourceFileName = "Commands";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Commands-0000000";
        }
        
        /// <summary>
        /// The caller's text is used as given, and this class sets no InvariantMessage for it.
        /// </summary>
        public CommandsException(string message) : base(message)
        {
            ResourceFileName = "Commands";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Commands-0000000";
        }
        
        public CommandsException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Commands";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Commands-0000000";
        }

        [ExceptionDisplay("Shared-Commands-0000000", "0000000", "Shared", "Commands", "WithMessage", "CommandsException")]
        public static CommandsException WithMessage(string message)
        {
            return new CommandsException(message).AddMetadata<CommandsException>();
        }
        
        public static CommandsException WithMessage(string message, Exception exception)
        {
            return new CommandsException(message, exception).AddMetadata<CommandsException>();
        }

        /// <summary>
        /// Takes no arguments; the message is the NoCommandHandlerHasBeenRegistered resource text,
        /// tagged with code Shared-Commands-63EC1C34.
        /// </summary>
        [ExceptionDisplay("Shared-Commands-63EC1C34", "63EC1C34", "Shared", "Commands", "NoCommandHandlerHasBeenRegistered", "CommandsException")]
        public static CommandsException NoCommandHandlerHasBeenRegistered()
        {
            var ret = new CommandsException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Commands.NoCommandHandlerHasBeenRegistered);
            ret.ExceptionCode = "Shared-Commands-63EC1C34";
            ret.ResourceKey = "NoCommandHandlerHasBeenRegistered";
            ret.ResourceFileName = "Commands";
            ret.ResourceGroupName = "Shared";
            // Checks the Commands resource class's own Culture rather than the ClusterShared one,
            // so each resource class decides this on its own.
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Commands.Culture.IsInvariantUICulture())
            {
                // The invariant text is read only when the check above finds a non-invariant
                // culture; this file uses the imported CultureInfo name directly.
                ret.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Commands.ResourceManager.GetString("NoCommandHandlerHasBeenRegistered", CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<CommandsException>();
        }
    }
}
