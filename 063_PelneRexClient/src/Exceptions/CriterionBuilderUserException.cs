/*
 * Defines the user-facing exception for the criterion builder. Every constructor stamps the
 * instance with a resource group, a resource file, a resource key and an exception code, so the
 * error can be traced to its source. Callers use the WithMessage factories, which wrap
 * caller-supplied text and return the result of AddMetadata.
 */
using System;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class CriterionBuilderUserException : Shared.Exceptions.UserException
    {
        public CriterionBuilderUserException()
        {
            // None of the three constructors chains to another; each sets these four values
            // itself, so changing one value means editing all three.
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
        /// The first attribute argument must equal the ExceptionCode set in the constructors, and
        /// the fourth must equal ResourceFileName.
        /// </summary>
        [Shared.ExceptionDisplay("Client-CriterionBuilder-0000000", "0000000", "Client", "CriterionBuilder", "WithMessage", "CriterionBuilderUserException")]
        public static CriterionBuilderUserException WithMessage(string message)
        {
            return new CriterionBuilderUserException(message).AddMetadata<CriterionBuilderUserException>();
        }

        public static CriterionBuilderUserException WithMessage(string message, Exception exception)
        {
            return new CriterionBuilderUserException(message, exception).AddMetadata<CriterionBuilderUserException>();
        }
    }
}
