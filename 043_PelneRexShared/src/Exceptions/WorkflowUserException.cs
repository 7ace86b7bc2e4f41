/*
 * Defines the Shared-group workflow exception, which has no resource-backed factories. The
 * constructors assign the Workflow file, the Shared group, the DynamicMessage key and the code
 * "Shared-Workflow-0000000". The two WithMessage factories wrap caller-supplied text and pass the
 * result through AddMetadata.
 */
using System;

namespace PelneRex.Shared.Exceptions
{
    public class WorkflowUserException : UserException
    {
        /// <summary>
        /// All three constructors set the same defaults, because the class has no named factory
        /// that would replace them.
        /// </summary>
        public WorkflowUserException()
        {
            ResourceFileName = "Workflow";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Workflow-0000000";
        }
        public WorkflowUserException(string message)
            : base(message)
        {
            ResourceFileName = "Workflow";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Workflow-0000000";
        }
        public WorkflowUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Workflow";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Workflow-0000000";
        }
        /// <summary>
        /// The code joins "Shared", "Workflow" and "0000000" with hyphens.
        /// </summary>
        [ExceptionDisplay("Shared-Workflow-0000000", "0000000", "Shared", "Workflow", "WithMessage", "WorkflowUserException")]
        public static WorkflowUserException WithMessage(string message)
        {
            return new WorkflowUserException(message).AddMetadata<WorkflowUserException>();
        }
        /// <summary>
        /// Passes the caught exception to the base constructor with the message.
        /// </summary>
        public static WorkflowUserException WithMessage(string message, Exception exception)
        {
            return new WorkflowUserException(message, exception).AddMetadata<WorkflowUserException>();
        }
    }
}
