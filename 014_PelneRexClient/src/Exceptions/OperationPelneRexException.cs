/*
 * Defines the client-side exception for failed operations, built either directly or through static
 * factories. Each constructor stamps the instance with a generic resource location (file
 * Operation, group Client, key DynamicMessage) and the default code Client-Operation-0000000. The
 * named factories create an instance with localized text from the Operation resource class. They
 * then overwrite the code and key with their own values. When the resource culture is not the
 * invariant UI culture, they also fetch the invariant-culture text into InvariantMessage. Every
 * factory returns its instance through AddMetadata.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Client.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public class OperationPelneRexException : PelneRexException
    {
        /// <summary>
        /// With no message, only the resource defaults set below identify the error; the code is
        /// the catch-all 0000000 suffix.
        /// </summary>
        public OperationPelneRexException() : base()
        {
            ResourceFileName = "Operation";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Operation-0000000";
        }

        /// <summary>
        /// The caller's text goes to the base unchanged, while ResourceKey still says
        /// DynamicMessage, so the message is not tied to a resource entry.
        /// </summary>
        public OperationPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Operation";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Operation-0000000";
        }

        /// <summary>
        /// Same defaults as the other constructors, plus the wrapped inner exception passed to the
        /// base.
        /// </summary>
        public OperationPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Operation";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Operation-0000000";
        }

        /// <summary>
        /// The attribute arguments are, in order: the full code, its suffix, the group, the file,
        /// the factory name and the type name. The full code is "Client-Operation-" followed by the
        /// suffix.
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay("Client-Operation-0000000", "0000000", "Client", "Operation", "WithMessage", "OperationPelneRexException")]
        public static OperationPelneRexException WithMessage(string message)
        {
            return new OperationPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Gives the same generic code as the single-argument overload but keeps the caught
        /// exception as the inner one. Unlike that overload, it carries no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static OperationPelneRexException WithMessage(string message, Exception exception)
        {
            return new OperationPelneRexException(message, exception).AddMetadata();
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Operation-B72709B9", "B72709B9", "Client", "Operation", "FailedToApplySortingToWorkflowSummaryTreeView", "OperationPelneRexException")]
        public static OperationPelneRexException FailedToApplySortingToWorkflowSummaryTreeView(Exception exception)
        {
            // The object initializer runs after the constructor, so these values replace its
            // defaults. For example, ExceptionCode changes from Client-Operation-0000000 to
            // Client-Operation-B72709B9. The message itself is the resource text in the current
            // culture.
            var ex = new OperationPelneRexException(PelneRexExceptions.Operation.FailedToApplySortingToWorkflowSummaryTreeView, exception) { ExceptionCode = "Client-Operation-B72709B9", ResourceKey = "FailedToApplySortingToWorkflowSummaryTreeView", ResourceFileName = "Operation", ResourceGroupName = "Client" };
            // In the invariant culture the localized text already is the invariant text, so the
            // second lookup is skipped.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                // The lookup string must match ResourceKey and the resource property name.
                // ResourceManager.GetString returns null for a key it cannot find, so a rename in
                // only one place would leave InvariantMessage null.
                ex.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("FailedToApplySortingToWorkflowSummaryTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata's result is what reaches the caller, so the instance must be configured
            // fully before this call.
            return ex.AddMetadata();
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Operation-FB24941A", "FB24941A", "Client", "Operation", "FailedToFindOperationsPageHost", "OperationPelneRexException")]
        public static OperationPelneRexException FailedToFindOperationsPageHost()
        {
            // This factory takes no arguments, so the exception has no inner exception and only
            // fixed resource text.
            var ex = new OperationPelneRexException(PelneRexExceptions.Operation.FailedToFindOperationsPageHost) { ExceptionCode = "Client-Operation-FB24941A", ResourceKey = "FailedToFindOperationsPageHost", ResourceFileName = "Operation", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("FailedToFindOperationsPageHost", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Operation-8BDC67ED", "8BDC67ED", "Client", "Operation", "FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem", "OperationPelneRexException")]
        public static OperationPelneRexException FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem(Exception exception)
        {
            // Same steps as the sorting factory, with the caught exception kept as the inner one
            // under code suffix 8BDC67ED.
            var ex = new OperationPelneRexException(PelneRexExceptions.Operation.FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem, exception) { ExceptionCode = "Client-Operation-8BDC67ED", ResourceKey = "FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem", ResourceFileName = "Operation", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("FailedToGetFileSummaryUsingCurrentlySelectedTreeviewItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Operation-9389422A", "9389422A", "Client", "Operation", "FailedToRetrieveLatestWorkflowManagersStatus", "OperationPelneRexException")]
        public static OperationPelneRexException FailedToRetrieveLatestWorkflowManagersStatus(Exception exception)
        {
            // Wraps the failure from the status retrieval as the inner exception under code suffix
            // 9389422A.
            var ex = new OperationPelneRexException(PelneRexExceptions.Operation.FailedToRetrieveLatestWorkflowManagersStatus, exception) { ExceptionCode = "Client-Operation-9389422A", ResourceKey = "FailedToRetrieveLatestWorkflowManagersStatus", ResourceFileName = "Operation", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("FailedToRetrieveLatestWorkflowManagersStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Operation-8EB7A307", "8EB7A307", "Client", "Operation", "ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided", "OperationPelneRexException")]
        public static OperationPelneRexException ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided()
        {
            // Raised from a state rather than a caught error, so there is nothing to wrap; the
            // code suffix is 8EB7A307.
            var ex = new OperationPelneRexException(PelneRexExceptions.Operation.ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided) { ExceptionCode = "Client-Operation-8EB7A307", ResourceKey = "ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided", ResourceFileName = "Operation", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("ForceWorkflowStatusCompletedButNoUpdatedWorkflowInfoWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [PelneRex.Shared.ExceptionDisplay("Client-Operation-C9A08BD4", "C9A08BD4", "Client", "Operation", "LogRefreshCompletedButNoResultOrErrorWasReturned", "OperationPelneRexException")]
        public static OperationPelneRexException LogRefreshCompletedButNoResultOrErrorWasReturned()
        {
            // Also has no inner exception; code suffix C9A08BD4 and a key matching the factory
            // name.
            var ex = new OperationPelneRexException(PelneRexExceptions.Operation.LogRefreshCompletedButNoResultOrErrorWasReturned) { ExceptionCode = "Client-Operation-C9A08BD4", ResourceKey = "LogRefreshCompletedButNoResultOrErrorWasReturned", ResourceFileName = "Operation", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Operation.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Operation.ResourceManager.GetString("LogRefreshCompletedButNoResultOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
