/*
 * Builds the client-side Operation exceptions the same way: static factories create an
 * OperationPelneRexException carrying a message from the same-named property on
 * PelneRexExceptions.Operation. They set a fixed code and the key, file "Operation" and group
 * "Client", and add the invariant-culture text when IsInvariantUICulture reports false for that
 * resource class's Culture. Each factory returns the result of AddMetadata. The constructors
 * provide the generic DynamicMessage key and 0000000 code that WithMessage keeps and the named
 * factories overwrite.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// In this class every assignment sets ResourceFileName to "Operation" and ResourceGroupName to
    /// "Client"; only ResourceKey and ExceptionCode vary.
    /// </summary>
    public class OperationPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign identical defaults in their bodies, after the base call,
        /// giving the code "Client-Operation-0000000" built as group, file and suffix joined by
        /// hyphens.
        /// </summary>
        public OperationPelneRexException() : base()
        {
            this.ResourceFileName = "Operation";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operation-0000000";
        }

        public OperationPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Operation";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operation-0000000";
        }

        public OperationPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Operation";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operation-0000000";
        }

        /// <summary>
        /// The six attribute literals (code, suffix, group, file, method name, type name) must be
        /// kept in step with what the method assigns by hand.
        /// </summary>
        [ExceptionDisplay("Client-Operation-0000000", "0000000", "Client", "Operation", "WithMessage", "OperationPelneRexException")]
        public static OperationPelneRexException WithMessage(string message)
        {
            // The caller's message is used without any resource lookup, so no InvariantMessage is
            // set and the generic key and code remain.
            return new OperationPelneRexException(message)
                .AddMetadata();
        }

        /// <summary>
        /// Keeps the generic key and code but passes the supplied exception to the base as the
        /// inner exception.
        /// </summary>
        public static OperationPelneRexException WithMessage(string message, Exception exception)
        {
            return new OperationPelneRexException(message, exception)
                .AddMetadata();
        }

        /// <summary>
        /// FailedToApplySortingToWorkflowSummaryTreeView
        /// </summary>
        [ExceptionDisplay("Client-Operation-B72709B9", "B72709B9", "Client", "Operation", "FailedToApplySortingToWorkflowSummaryTreeView", "OperationPelneRexException")]
        public static OperationPelneRexException FailedToApplySortingToWorkflowSummaryTreeView(Exception exception)
        {
            // The property name, ResourceKey and the GetString key below are the same literal; a
            // mismatch between the two strings would compile and only show up as a wrong key or a
            // null InvariantMessage.
            var result = PelneRexExceptions.Operation.FailedToApplySortingToWorkflowSummaryTreeView;
            // The initializer runs after the constructor, replacing the DynamicMessage key and
            // 0000000 code with this factory's key and code.
            var exceptionInst = new OperationPelneRexException(result, exception)
            {
                ExceptionCode = "Client-Operation-B72709B9",
                ResourceKey = "FailedToApplySortingToWorkflowSummaryTreeView",
                ResourceFileName = "Operation",
                ResourceGroupName = "Client",
            };
            // If IsInvariantUICulture returns false for Operation.Culture, InvariantMessage
            // receives the invariant-culture text; if it returns true, this method leaves
            // InvariantMessage unassigned.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                // CultureInfo is written fully qualified because this file does not import
                // System.Globalization; GetString returns null if the key is missing.
                exceptionInst.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("FailedToApplySortingToWorkflowSummaryTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last on the fully populated instance, and its result is returned
            // for the caller to throw.
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToFindOperationsPageHost
        /// </summary>
        [ExceptionDisplay("Client-Operation-FB24941A", "FB24941A", "Client", "Operation", "FailedToFindOperationsPageHost", "OperationPelneRexException")]
        public static OperationPelneRexException FailedToFindOperationsPageHost()
        {
            var result = PelneRexExceptions.Operation.FailedToFindOperationsPageHost;
            // Takes no argument, so the one-argument constructor is used and no inner exception is
            // attached.
            var exceptionInst = new OperationPelneRexException(result)
            {
                ExceptionCode = "Client-Operation-FB24941A",
                ResourceKey = "FailedToFindOperationsPageHost",
                ResourceFileName = "Operation",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("FailedToFindOperationsPageHost", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem
        /// </summary>
        [ExceptionDisplay("Client-Operation-8BDC67ED", "8BDC67ED", "Client", "Operation", "FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem", "OperationPelneRexException")]
        public static OperationPelneRexException FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem(Exception exception)
        {
            var result = PelneRexExceptions.Operation.FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem;
            // The caller's exception is handed to the two-argument base constructor; the message
            // is the resource text, not that exception's message.
            var exceptionInst = new OperationPelneRexException(result, exception)
            {
                ExceptionCode = "Client-Operation-8BDC67ED",
                ResourceKey = "FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem",
                ResourceFileName = "Operation",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToRetrieveLatestWorkflowManagersStatus
        /// </summary>
        [ExceptionDisplay("Client-Operation-9389422A", "9389422A", "Client", "Operation", "FailedToRetrieveLatestWorkflowManagersStatus", "OperationPelneRexException")]
        public static OperationPelneRexException FailedToRetrieveLatestWorkflowManagersStatus(Exception exception)
        {
            var result = PelneRexExceptions.Operation.FailedToRetrieveLatestWorkflowManagersStatus;
            // Code suffix 9389422A matches the second argument of the ExceptionDisplay attribute
            // above.
            var exceptionInst = new OperationPelneRexException(result, exception)
            {
                ExceptionCode = "Client-Operation-9389422A",
                ResourceKey = "FailedToRetrieveLatestWorkflowManagersStatus",
                ResourceFileName = "Operation",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("FailedToRetrieveLatestWorkflowManagersStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided
        /// </summary>
        [ExceptionDisplay("Client-Operation-8EB7A307", "8EB7A307", "Client", "Operation", "ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided", "OperationPelneRexException")]
        public static OperationPelneRexException ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided()
        {
            var result = PelneRexExceptions.Operation.ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided;
            // No exception parameter, so the message and identifiers alone describe this state;
            // the code is "Client-Operation-8EB7A307".
            var exceptionInst = new OperationPelneRexException(result)
            {
                ExceptionCode = "Client-Operation-8EB7A307",
                ResourceKey = "ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided",
                ResourceFileName = "Operation",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// LogRefreshCompletedButNoResultOrErrorWasReturned
        /// </summary>
        [ExceptionDisplay("Client-Operation-C9A08BD4", "C9A08BD4", "Client", "Operation", "LogRefreshCompletedButNoResultOrErrorWasReturned", "OperationPelneRexException")]
        public static OperationPelneRexException LogRefreshCompletedButNoResultOrErrorWasReturned()
        {
            var result = PelneRexExceptions.Operation.LogRefreshCompletedButNoResultOrErrorWasReturned;
            // Same argument-free construction as the previous factory, with its own key and the
            // code ending in C9A08BD4.
            var exceptionInst = new OperationPelneRexException(result)
            {
                ExceptionCode = "Client-Operation-C9A08BD4",
                ResourceKey = "LogRefreshCompletedButNoResultOrErrorWasReturned",
                ResourceFileName = "Operation",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("LogRefreshCompletedButNoResultOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned, not thrown, like every factory in both classes.
            return exceptionInst.AddMetadata();
        }
    }
}
