/*
 * Builds user-facing exceptions for failed client operations, each tagged with an error code, a
 * resource key, and the resource file and group its text comes from. Each resource-backed static
 * factory follows the same steps. It constructs the exception with the current-culture text from
 * the Operation resource class, then overwrites the generic code and key that the constructors
 * assign. When the resource culture is not invariant, it also stores the invariant-culture text,
 * and it returns the result of AddMetadata. The ExceptionDisplay attribute on each of these
 * factories repeats the code, code suffix, group, file and key set in its body, so the attribute
 * and the body must be edited together. Factories that take an Exception keep it as the inner
 * exception.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Only the resource-backed factories give an instance a specific code and key and fill
    /// InvariantMessage. An instance made through a constructor or WithMessage keeps the generic
    /// DynamicMessage key and the code ending in 0000000.
    /// </summary>
    public class OperationUserException : global::PelneRex.Shared.Exceptions.UserException
    {
        
        /// <summary>
        /// The base constructor runs first, and then the four resource fields are assigned, so
        /// these values replace anything UserException set. The message is whatever the base
        /// supplies when no text is given.
        /// </summary>
        public OperationUserException() : 
                base()
        {
            // The Operation file, the Client group, the DynamicMessage key and the zero-suffixed
            // code are the generic values that every resource-backed factory overwrites right
            // after construction and that WithMessage keeps.
            this.ResourceFileName = "Operation";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operation-0000000";
        }
        
        /// <summary>
        /// Passes the caller's text to the base and applies the same four defaults. No invariant
        /// text is computed, because this text has no resource key to look up in another culture.
        /// </summary>
        public OperationUserException(string message) : 
                base(message)
        {
            this.ResourceFileName = "Operation";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operation-0000000";
        }
        
        /// <summary>
        /// Same as the message-only constructor, but also hands the inner exception to the base.
        /// The four defaults are assigned only after base(message, inner) returns.
        /// </summary>
        public OperationUserException(string message, Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "Operation";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operation-0000000";
        }
        
        /// <summary>
        /// Wraps free text from the caller without a resource lookup. The code stays
        /// Client-Operation-0000000, the key stays DynamicMessage, and InvariantMessage is left
        /// unset; the attribute records these generic values. For example, WithMessage("Disk full")
        /// yields an exception whose message is exactly "Disk full".
        /// </summary>
        [ExceptionDisplay("Client-Operation-0000000", "0000000", "Client", "Operation", "WithMessage", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException WithMessage(string message)
        {
            return new global::PelneRex.Client.Exceptions.OperationUserException(message).AddMetadata<global::PelneRex.Client.Exceptions.OperationUserException>();
        }
        
        /// <summary>
        /// Overload that also attaches a caught exception as the inner one. It has no
        /// ExceptionDisplay attribute of its own, but it yields the same generic code and key as
        /// the single-argument form because both go through constructors with the same defaults.
        /// </summary>
        public static global::PelneRex.Client.Exceptions.OperationUserException WithMessage(string message, Exception exception)
        {
            return new global::PelneRex.Client.Exceptions.OperationUserException(message,exception).AddMetadata<global::PelneRex.Client.Exceptions.OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments, so no inner exception is attached. The message is the
        /// current-culture text of the resource property with the same name as the method. The code
        /// assigned below equals the attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Client-Operation-515A33E9", "515A33E9", "Client", "Operation", "AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance()
        {
            // Reading the static property on the Operation resource class yields the text for that
            // class's current culture. That text becomes the exception's Message through the base
            // constructor.
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance);
            // These four assignments replace the generic code and DynamicMessage key from the
            // constructor with this entry's own values. ResourceFileName and ResourceGroupName are
            // set again to the same strings the constructor used.
            exception.ExceptionCode = "Client-Operation-515A33E9";
            exception.ResourceKey = "AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            // InvariantMessage is filled only when IsInvariantUICulture reports that the resource
            // class's Culture is not invariant. Otherwise the property is left as the base left
            // it, since the constructor's text was already read for that culture.
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                // Looks up the same key through the ResourceManager with
                // CultureInfo.InvariantCulture. The exception then holds both the translated text
                // and the neutral text of one resource entry.
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the code, key and invariant text are set, so
            // anything it reads from the exception sees the final values.
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Keeps the exception that stopped the status change as the inner exception, so the cause
        /// stays attached while the message shows the fixed resource text. The local is named
        /// userException because the parameter already uses the name exception.
        /// </summary>
        [ExceptionDisplay("Client-Operation-718593C9", "718593C9", "Client", "Operation", "FailedToChangeStatusOfWorkflowInstance", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToChangeStatusOfWorkflowInstance(Exception exception)
        {
            // The two-argument constructor passes the caught exception to the base as the inner
            // one and also applies the generic defaults that the following lines overwrite.
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToChangeStatusOfWorkflowInstance, exception);
            userException.ExceptionCode = "Client-Operation-718593C9";
            userException.ResourceKey = "FailedToChangeStatusOfWorkflowInstance";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToChangeStatusOfWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments, so nothing about the failed lookup travels with the exception. The
        /// message is the resource text alone, and the exception has no inner cause set here.
        /// </summary>
        [ExceptionDisplay("Client-Operation-6818B36F", "6818B36F", "Client", "Operation", "FailedToFindWorkflowAssociationForThisAudienceInstance", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToFindWorkflowAssociationForThisAudienceInstance()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToFindWorkflowAssociationForThisAudienceInstance);
            exception.ExceptionCode = "Client-Operation-6818B36F";
            exception.ResourceKey = "FailedToFindWorkflowAssociationForThisAudienceInstance";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToFindWorkflowAssociationForThisAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The code is the group, the file and the suffix joined by hyphens. For example, Client,
        /// Operation and DDE9069 give Client-Operation-DDE9069, matching both the attribute and the
        /// assignment below. This suffix has seven characters, unlike the eight-character suffixes
        /// of most entries.
        /// </summary>
        [ExceptionDisplay("Client-Operation-DDE9069", "DDE9069", "Client", "Operation", "FailedToLoadSelectedFile", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToLoadSelectedFile()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToLoadSelectedFile);
            // The code string must match the attribute's first argument character for character. A
            // change to one that is not made to the other leaves the two describing different
            // codes.
            exception.ExceptionCode = "Client-Operation-DDE9069";
            exception.ResourceKey = "FailedToLoadSelectedFile";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToLoadSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Unlike FailedToLoadSelectedFile, this factory requires the caught exception and keeps it
        /// as the inner exception. The message itself still comes only from the
        /// FailedToOpenLocationOfSelectedFile resource entry, so no detail from the cause appears
        /// in the text.
        /// </summary>
        [ExceptionDisplay("Client-Operation-72FDAABF", "72FDAABF", "Client", "Operation", "FailedToOpenLocationOfSelectedFile", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToOpenLocationOfSelectedFile(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToOpenLocationOfSelectedFile, exception);
            userException.ExceptionCode = "Client-Operation-72FDAABF";
            userException.ResourceKey = "FailedToOpenLocationOfSelectedFile";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            // The culture test is evaluated on every call, so changing the resource class's
            // Culture at run time changes whether later instances carry invariant text.
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToOpenLocationOfSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Wraps a caught exception under the FailedToPauseWorkflowManager entry.
        /// FailedToResumeWorkflowManager has the same shape with its own key and code, so the two
        /// can be told apart by code even when both have the same kind of inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Operation-70E568F8", "70E568F8", "Client", "Operation", "FailedToPauseWorkflowManager", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToPauseWorkflowManager(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToPauseWorkflowManager, exception);
            userException.ExceptionCode = "Client-Operation-70E568F8";
            userException.ResourceKey = "FailedToPauseWorkflowManager";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToPauseWorkflowManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no cause, unlike FailedToStartFileApprovalSummarySearch, which takes an inner
        /// exception. The two have different keys and codes, so the code shows which of the two
        /// factories built the exception.
        /// </summary>
        [ExceptionDisplay("Client-Operation-BD30284A", "BD30284A", "Client", "Operation", "FailedToPerformFileApprovalSummarySearch", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToPerformFileApprovalSummarySearch()
        {
            // The resource property is read once, at construction. A later change to the resource
            // culture does not alter this instance's Message.
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToPerformFileApprovalSummarySearch);
            exception.ExceptionCode = "Client-Operation-BD30284A";
            exception.ResourceKey = "FailedToPerformFileApprovalSummarySearch";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToPerformFileApprovalSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Requires the caught exception and keeps it as the inner one.
        /// FailedToPerformTheSearchAgainstTheExecutionService, further down, is a separate entry
        /// with no parameter. Both name a failed search but use different keys and codes.
        /// </summary>
        [ExceptionDisplay("Client-Operation-DE945C75", "DE945C75", "Client", "Operation", "FailedToPerformTheExecutionServiceSearch", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToPerformTheExecutionServiceSearch(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToPerformTheExecutionServiceSearch, exception);
            userException.ExceptionCode = "Client-Operation-DE945C75";
            userException.ResourceKey = "FailedToPerformTheExecutionServiceSearch";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            // When this check is false, InvariantMessage is not assigned here, and the caller
            // should not expect it to hold text for this entry.
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToPerformTheExecutionServiceSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The no-argument counterpart of FailedToPerformTheExecutionServiceSearch, with its own
        /// key and code. Code that has no caught exception to pass can call this one instead.
        /// </summary>
        [ExceptionDisplay("Client-Operation-CD3D2123", "CD3D2123", "Client", "Operation", "FailedToPerformTheSearchAgainstTheExecutionService", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToPerformTheSearchAgainstTheExecutionService()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToPerformTheSearchAgainstTheExecutionService);
            exception.ExceptionCode = "Client-Operation-CD3D2123";
            exception.ResourceKey = "FailedToPerformTheSearchAgainstTheExecutionService";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToPerformTheSearchAgainstTheExecutionService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Requires the caught exception and keeps it as the inner one. The resource key, the
        /// method name and the attribute's fifth argument are the same string, and the invariant
        /// lookup below uses that string as well.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A38C5DEB", "A38C5DEB", "Client", "Operation", "FailedToPerformWorkflowFoundationSearch", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToPerformWorkflowFoundationSearch(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToPerformWorkflowFoundationSearch, exception);
            userException.ExceptionCode = "Client-Operation-A38C5DEB";
            userException.ResourceKey = "FailedToPerformWorkflowFoundationSearch";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                // If this key were renamed in the property read above but not here, the two
                // messages would come from different resource entries.
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToPerformWorkflowFoundationSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no cause, unlike FailedToStartWorkflowSummarySearch, which wraps one. Each has its
        /// own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Operation-B5E361E2", "B5E361E2", "Client", "Operation", "FailedToPerformWorkflowSummarySearch", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToPerformWorkflowSummarySearch()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToPerformWorkflowSummarySearch);
            exception.ExceptionCode = "Client-Operation-B5E361E2";
            exception.ResourceKey = "FailedToPerformWorkflowSummarySearch";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToPerformWorkflowSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The plain form of the refresh-status message, with no inner exception and no inserted
        /// value. FailedToRefreshWorkflowFoundationStatusWithFormat is the parameterised form with
        /// its own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Operation-E7AB0EE9", "E7AB0EE9", "Client", "Operation", "FailedToRefreshWorkflowFoundationStatus", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToRefreshWorkflowFoundationStatus()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToRefreshWorkflowFoundationStatus);
            exception.ExceptionCode = "Client-Operation-E7AB0EE9";
            exception.ResourceKey = "FailedToRefreshWorkflowFoundationStatus";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToRefreshWorkflowFoundationStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The only factory that inserts a caller value into the text. arg0 fills the placeholder
        /// in both the current-culture and the invariant-culture template, and the caught exception
        /// is kept as the inner one.
        /// </summary>
        [ExceptionDisplay("Client-Operation-CAB4F0EC", "CAB4F0EC", "Client", "Operation", "FailedToRefreshWorkflowFoundationStatusWithFormat", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToRefreshWorkflowFoundationStatusWithFormat(Exception exception, object arg0)
        {
            // string.Format fills the template's placeholder with arg0. For example, if the
            // template were "Refresh failed: {0}" and arg0 were "timeout", the message would be
            // "Refresh failed: timeout". A null arg0 is formatted as an empty string.
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToRefreshWorkflowFoundationStatusWithFormat, arg0), exception);
            userException.ExceptionCode = "Client-Operation-CAB4F0EC";
            // The stored key names the unformatted template, so the key alone cannot rebuild the
            // message; arg0 is not kept on the exception by this code.
            userException.ResourceKey = "FailedToRefreshWorkflowFoundationStatusWithFormat";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                // The invariant template is formatted with the same arg0. Neither string.Format
                // call passes a format provider, so arg0 is formatted under the current culture
                // both times. A number such as 1.5 under a culture that uses a decimal comma
                // appears as 1,5 in InvariantMessage too.
                userException.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToRefreshWorkflowFoundationStatusWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Same shape as FailedToPauseWorkflowManager: the caught exception is kept as the inner
        /// one and the message is the fixed resource text. Only the key and the code differ.
        /// </summary>
        [ExceptionDisplay("Client-Operation-4B6147C9", "4B6147C9", "Client", "Operation", "FailedToResumeWorkflowManager", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToResumeWorkflowManager(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToResumeWorkflowManager, exception);
            userException.ExceptionCode = "Client-Operation-4B6147C9";
            userException.ResourceKey = "FailedToResumeWorkflowManager";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToResumeWorkflowManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Requires the caught exception and keeps it as the inner one. Its code suffix, 56480CB2,
        /// appears both in the attribute and in the assignment below.
        /// </summary>
        [ExceptionDisplay("Client-Operation-56480CB2", "56480CB2", "Client", "Operation", "FailedToRetrieveTheLatestExecutionServicesStatus", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToRetrieveTheLatestExecutionServicesStatus(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToRetrieveTheLatestExecutionServicesStatus, exception);
            userException.ExceptionCode = "Client-Operation-56480CB2";
            userException.ResourceKey = "FailedToRetrieveTheLatestExecutionServicesStatus";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToRetrieveTheLatestExecutionServicesStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns without throwing. The caller decides whether to throw the result or handle
            // it some other way.
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Wraps the caught exception under the FailedToStartFileApprovalSummarySearch entry. It is
        /// distinct by key and code from FailedToPerformFileApprovalSummarySearch, which takes no
        /// cause.
        /// </summary>
        [ExceptionDisplay("Client-Operation-3AF0709F", "3AF0709F", "Client", "Operation", "FailedToStartFileApprovalSummarySearch", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToStartFileApprovalSummarySearch(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToStartFileApprovalSummarySearch, exception);
            userException.ExceptionCode = "Client-Operation-3AF0709F";
            userException.ResourceKey = "FailedToStartFileApprovalSummarySearch";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToStartFileApprovalSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Requires the caught exception and keeps it as the inner one. As in every factory that
        /// takes a cause, none of the cause's text is copied into Message or InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-Operation-84D83F9F", "84D83F9F", "Client", "Operation", "FailedToStartRefreshingLogsForSelectedWorkflowSummary", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToStartRefreshingLogsForSelectedWorkflowSummary(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToStartRefreshingLogsForSelectedWorkflowSummary, exception);
            userException.ExceptionCode = "Client-Operation-84D83F9F";
            userException.ResourceKey = "FailedToStartRefreshingLogsForSelectedWorkflowSummary";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                // Uses the same key literal as ResourceKey above, so the invariant lookup and the
                // stored key always refer to the same entry.
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToStartRefreshingLogsForSelectedWorkflowSummary", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Requires the caught exception and keeps it as the inner one.
        /// FailedToPerformWorkflowSummarySearch is a separate entry with no parameter.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A913B7C9", "A913B7C9", "Client", "Operation", "FailedToStartWorkflowSummarySearch", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToStartWorkflowSummarySearch(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToStartWorkflowSummarySearch, exception);
            userException.ExceptionCode = "Client-Operation-A913B7C9";
            userException.ResourceKey = "FailedToStartWorkflowSummarySearch";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToStartWorkflowSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Requires the caught exception and keeps it as the inner one. The resulting code is
        /// Client-Operation-A25DF5BA, the group, the file and the attribute's second argument
        /// joined by hyphens.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A25DF5BA", "A25DF5BA", "Client", "Operation", "FailedToTerminateSelectedWorkflowInstance", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToTerminateSelectedWorkflowInstance(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToTerminateSelectedWorkflowInstance, exception);
            userException.ExceptionCode = "Client-Operation-A25DF5BA";
            userException.ResourceKey = "FailedToTerminateSelectedWorkflowInstance";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToTerminateSelectedWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Requires the caught exception and keeps it as the inner one. A null argument is passed
        /// to the constructor unchanged, and this method does not check for it.
        /// </summary>
        [ExceptionDisplay("Client-Operation-3017BD29", "3017BD29", "Client", "Operation", "FailedToViewEventsForSelectedWorkflowFoundationInstance", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToViewEventsForSelectedWorkflowFoundationInstance(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToViewEventsForSelectedWorkflowFoundationInstance, exception);
            userException.ExceptionCode = "Client-Operation-3017BD29";
            userException.ResourceKey = "FailedToViewEventsForSelectedWorkflowFoundationInstance";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                // The lookup runs only after the culture check, so a process whose resource
                // culture is invariant never makes this second ResourceManager call.
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToViewEventsForSelectedWorkflowFoundationInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Requires the caught exception and keeps it as the inner one. It is the last factory in
        /// the class that takes an inner exception; all factories after it take no arguments.
        /// </summary>
        [ExceptionDisplay("Client-Operation-EE514255", "EE514255", "Client", "Operation", "FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation(Exception exception)
        {
            global::PelneRex.Client.Exceptions.OperationUserException userException = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation, exception);
            userException.ExceptionCode = "Client-Operation-EE514255";
            userException.ResourceKey = "FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation";
            userException.ResourceFileName = "Operation";
            userException.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                userException.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments and attaches no inner exception.
        /// InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded below is a separate entry
        /// with its own key and code, even though both method names mention an interaction that
        /// could not be loaded.
        /// </summary>
        [ExceptionDisplay("Client-Operation-7EFC7552", "7EFC7552", "Client", "Operation", "InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded);
            exception.ExceptionCode = "Client-Operation-7EFC7552";
            exception.ResourceKey = "InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments. Its key contains the contraction Couldnt exactly as written, and the
        /// resource entry, the attribute and both lookups use that same spelling.
        /// </summary>
        [ExceptionDisplay("Client-Operation-ACD8B755", "ACD8B755", "Client", "Operation", "InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded);
            exception.ExceptionCode = "Client-Operation-ACD8B755";
            exception.ResourceKey = "InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments and attaches no inner exception. The message is the text of the
        /// NoActivityHasBeenSelectedToViewSqlTraceLog resource entry and carries no detail supplied
        /// by the caller.
        /// </summary>
        [ExceptionDisplay("Client-Operation-D0BA08E4", "D0BA08E4", "Client", "Operation", "NoActivityHasBeenSelectedToViewSqlTraceLog", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException NoActivityHasBeenSelectedToViewSqlTraceLog()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.NoActivityHasBeenSelectedToViewSqlTraceLog);
            exception.ExceptionCode = "Client-Operation-D0BA08E4";
            exception.ResourceKey = "NoActivityHasBeenSelectedToViewSqlTraceLog";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("NoActivityHasBeenSelectedToViewSqlTraceLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The code suffix here, 3FD2FC2, has seven characters, like the suffix of
        /// FailedToLoadSelectedFile. It is still joined to Client-Operation the same way, giving
        /// Client-Operation-3FD2FC2.
        /// </summary>
        [ExceptionDisplay("Client-Operation-3FD2FC2", "3FD2FC2", "Client", "Operation", "NoAudienceActivityHasBeenSelectedToViewInstance", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException NoAudienceActivityHasBeenSelectedToViewInstance()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.NoAudienceActivityHasBeenSelectedToViewInstance);
            // The code is a plain string, so nothing in this class checks that codes are unique
            // across factories. Each one shown here uses a different suffix.
            exception.ExceptionCode = "Client-Operation-3FD2FC2";
            exception.ResourceKey = "NoAudienceActivityHasBeenSelectedToViewInstance";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("NoAudienceActivityHasBeenSelectedToViewInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments and attaches no inner exception. The message comes from the
        /// NoWorkflowAssociationHasBeenSelectedToViewInstance entry in the current culture.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A63E0F97", "A63E0F97", "Client", "Operation", "NoWorkflowAssociationHasBeenSelectedToViewInstance", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException NoWorkflowAssociationHasBeenSelectedToViewInstance()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.NoWorkflowAssociationHasBeenSelectedToViewInstance);
            exception.ExceptionCode = "Client-Operation-A63E0F97";
            exception.ResourceKey = "NoWorkflowAssociationHasBeenSelectedToViewInstance";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("NoWorkflowAssociationHasBeenSelectedToViewInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments. It and NoWorkflowFileHasBeenSelectedToViewPulses below differ only
        /// in key and code; the construction steps are identical.
        /// </summary>
        [ExceptionDisplay("Client-Operation-51A70426", "51A70426", "Client", "Operation", "NoWorkflowFileHasBeenSelectedToViewAuditLog", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException NoWorkflowFileHasBeenSelectedToViewAuditLog()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.NoWorkflowFileHasBeenSelectedToViewAuditLog);
            exception.ExceptionCode = "Client-Operation-51A70426";
            exception.ResourceKey = "NoWorkflowFileHasBeenSelectedToViewAuditLog";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("NoWorkflowFileHasBeenSelectedToViewAuditLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments and attaches no inner exception. The key and the method name are the
        /// same string, which is also the attribute's fifth argument.
        /// </summary>
        [ExceptionDisplay("Client-Operation-BA4A0F01", "BA4A0F01", "Client", "Operation", "NoWorkflowFileHasBeenSelectedToViewPulses", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException NoWorkflowFileHasBeenSelectedToViewPulses()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.NoWorkflowFileHasBeenSelectedToViewPulses);
            exception.ExceptionCode = "Client-Operation-BA4A0F01";
            exception.ResourceKey = "NoWorkflowFileHasBeenSelectedToViewPulses";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("NoWorkflowFileHasBeenSelectedToViewPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments. The message is the current-culture text of the
        /// PleaseChooseBatchAudienceActivityToViewAudienceInstance entry, and the invariant text is
        /// stored only under the culture condition below.
        /// </summary>
        [ExceptionDisplay("Client-Operation-105BC2F1", "105BC2F1", "Client", "Operation", "PleaseChooseBatchAudienceActivityToViewAudienceInstance", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException PleaseChooseBatchAudienceActivityToViewAudienceInstance()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.PleaseChooseBatchAudienceActivityToViewAudienceInstance);
            exception.ExceptionCode = "Client-Operation-105BC2F1";
            exception.ResourceKey = "PleaseChooseBatchAudienceActivityToViewAudienceInstance";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("PleaseChooseBatchAudienceActivityToViewAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments and attaches no inner exception. Its code, Client-Operation-C3513237,
        /// is built from the attribute's second argument like every other code.
        /// </summary>
        [ExceptionDisplay("Client-Operation-C3513237", "C3513237", "Client", "Operation", "PleaseChooseStatusAndTryAgain", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException PleaseChooseStatusAndTryAgain()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.PleaseChooseStatusAndTryAgain);
            exception.ExceptionCode = "Client-Operation-C3513237";
            exception.ResourceKey = "PleaseChooseStatusAndTryAgain";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("PleaseChooseStatusAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments. The message text comes entirely from the
        /// PleaseChooseWorkflowInstanceBeforeChangingStatus resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A766485B", "A766485B", "Client", "Operation", "PleaseChooseWorkflowInstanceBeforeChangingStatus", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException PleaseChooseWorkflowInstanceBeforeChangingStatus()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.PleaseChooseWorkflowInstanceBeforeChangingStatus);
            exception.ExceptionCode = "Client-Operation-A766485B";
            exception.ResourceKey = "PleaseChooseWorkflowInstanceBeforeChangingStatus";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("PleaseChooseWorkflowInstanceBeforeChangingStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments and attaches no inner exception. The steps match the other
        /// no-argument factories, and only the key and code string literals differ.
        /// </summary>
        [ExceptionDisplay("Client-Operation-6115C790", "6115C790", "Client", "Operation", "SelectedWorkflowInstanceHasNotYetBeenCreated", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException SelectedWorkflowInstanceHasNotYetBeenCreated()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.SelectedWorkflowInstanceHasNotYetBeenCreated);
            exception.ExceptionCode = "Client-Operation-6115C790";
            exception.ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreated";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no arguments. Its key, ThisActivityIsNotAudienceActivity, names the resource entry
        /// read for both the current-culture and the invariant message.
        /// </summary>
        [ExceptionDisplay("Client-Operation-7209638D", "7209638D", "Client", "Operation", "ThisActivityIsNotAudienceActivity", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException ThisActivityIsNotAudienceActivity()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ThisActivityIsNotAudienceActivity);
            exception.ExceptionCode = "Client-Operation-7209638D";
            exception.ResourceKey = "ThisActivityIsNotAudienceActivity";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("ThisActivityIsNotAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The last factory. It takes no arguments, attaches no inner exception, and returns the
        /// result of AddMetadata after the code, key and invariant text are set.
        /// </summary>
        [ExceptionDisplay("Client-Operation-2F5E3AEF", "2F5E3AEF", "Client", "Operation", "WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance", "OperationUserException")]
        public static global::PelneRex.Client.Exceptions.OperationUserException WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance()
        {
            global::PelneRex.Client.Exceptions.OperationUserException exception = new global::PelneRex.Client.Exceptions.OperationUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance);
            exception.ExceptionCode = "Client-Operation-2F5E3AEF";
            exception.ResourceKey = "WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance";
            exception.ResourceFileName = "Operation";
            exception.ResourceGroupName = "Client";
            if ((global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.Culture.IsInvariantUICulture() == false))
            {
                // As in the other resource-backed factories, the invariant lookup runs before
                // AddMetadata, so the returned exception already holds both texts when the culture
                // is not invariant.
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Operation.ResourceManager.GetString("WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OperationUserException>();
        }
    }
}
