/*
 * Defines a user-facing exception for the operations page. Each of its three constructors stamps
 * the same resource file, group, key and exception code onto the UserException base. Its two
 * WithMessage factories build an instance and pass it through AddMetadata before returning it.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions {
    public class OperationsPageUserException : UserException {
        /// <summary>
        /// No base constructor is named, so the parameterless base one runs first and the four
        /// assignments follow it.
        /// </summary>
        public OperationsPageUserException() {
            base.ResourceFileName = "OperationsPage";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-OperationsPage-0000000";
        }

        public OperationsPageUserException(string message) : base(message) {
            base.ResourceFileName = "OperationsPage";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-OperationsPage-0000000";
        }

        public OperationsPageUserException(string message, Exception inner) : base(message, inner) {
            base.ResourceFileName = "OperationsPage";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-OperationsPage-0000000";
        }

        /// <summary>
        /// The attribute repeats the code and names set in the constructors, so editing one means
        /// editing the other to keep them equal.
        /// </summary>
        [ExceptionDisplay("Client-OperationsPage-0000000", "0000000", "Client", "OperationsPage", "WithMessage", "OperationsPageUserException")]
        public static OperationsPageUserException WithMessage(string message) {
            return new OperationsPageUserException(message).AddMetadata<OperationsPageUserException>();
        }

        public static OperationsPageUserException WithMessage(string message, System.Exception exception) {
            return new OperationsPageUserException(message, exception).AddMetadata<OperationsPageUserException>();
        }
    }
}
