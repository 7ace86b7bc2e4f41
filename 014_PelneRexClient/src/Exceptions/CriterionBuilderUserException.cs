/*
 * Wraps criterion-builder failures in a UserException subclass whose instances always carry the
 * same resource file, resource group, resource key and exception code. All three constructors
 * assign those four values after the base constructor runs. The two WithMessage factories create
 * an instance through the matching constructor and return the result of AddMetadata on it.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class CriterionBuilderUserException : UserException
    {
        /// <summary>
        /// Every overload sets the identifiers in its body, so an instance reports identical values
        /// whichever base constructor was chosen.
        /// </summary>
        public CriterionBuilderUserException() : base()
        {
            ResourceFileName = "CriterionBuilder";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CriterionBuilder-0000000";
        }

        public CriterionBuilderUserException(string message) : base(message)
        {
            ResourceFileName = "CriterionBuilder";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CriterionBuilder-0000000";
        }

        public CriterionBuilderUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "CriterionBuilder";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-CriterionBuilder-0000000";
        }

        /// <summary>
        /// The attribute's first argument equals the ExceptionCode the constructors set. Its other
        /// arguments spell out that code's suffix, group and file, followed by this method's name
        /// and the class name.
        /// </summary>
        [ExceptionDisplay("Client-CriterionBuilder-0000000", "0000000", "Client", "CriterionBuilder", "WithMessage", "CriterionBuilderUserException")]
        public static CriterionBuilderUserException WithMessage(
            string message)
        {
            return new CriterionBuilderUserException(
                 message)
                .AddMetadata<CriterionBuilderUserException>();
        }

        public static CriterionBuilderUserException WithMessage(
            string message,
            Exception exception)
        {
            return new CriterionBuilderUserException(
                 message,
                 exception)
                .AddMetadata<CriterionBuilderUserException>();
        }
    }
}
