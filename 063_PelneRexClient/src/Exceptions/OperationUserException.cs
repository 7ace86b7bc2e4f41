/*
 * Builds the user-facing exceptions for client operation failures, each tagged with resource file
 * 'Operation', resource group 'Client', a resource key and an exception code as well as its
 * message. Callers are expected to use the static factories rather than the constructors. A
 * factory reads the localized text from UserExceptions.Operation and constructs the exception with
 * it, passing an inner exception where it takes one. It then overwrites the generic key and code
 * the constructor set, and, when the resource culture is not the invariant UI culture, stores the
 * invariant-culture text in InvariantMessage. Every factory hands the object to
 * AddMetadata<OperationUserException>() and returns what that call returns.
 */
namespace PelneRex.Client.Exceptions
{
    using System;
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    /// <summary>
    /// Derives from UserException and only assigns properties that type exposes: ResourceFileName,
    /// ResourceGroupName, ResourceKey, ExceptionCode and, in the named factories, InvariantMessage.
    /// The constructors give every instance the generic identity (key 'DynamicMessage', code
    /// 'Client-Operation-0000000'). An instance built directly with new therefore carries no
    /// specific code until a factory replaces the key and code after construction.
    /// </summary>
    public class OperationUserException : UserException
    {
        /// <summary>
        /// Parameterless form: no message is passed on, so Message is whatever UserException's own
        /// parameterless constructor yields. Only the four identity properties are set here, and
        /// InvariantMessage is not touched.
        /// </summary>
        public OperationUserException()
        {
            this.ResourceFileName = "Operation";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operation-0000000";
        }
        
        /// <summary>
        /// Passes the caller's text to the base as Message and tags it with the generic key and
        /// zero-suffix code. Every named factory that takes no exception argument enters through
        /// this constructor and then overwrites ResourceKey and ExceptionCode.
        /// </summary>
        public OperationUserException(string message)
                : 
                    base(message)
        {
            this.ResourceFileName = "Operation";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operation-0000000";
        }
        
        /// <summary>
        /// Same generic identity as the other constructors, but inner is also forwarded to the base
        /// so the original failure stays reachable. Factories that accept an exception build
        /// through here, which is how their argument becomes the inner exception.
        /// </summary>
        public OperationUserException(string message, Exception inner)
                : 
                    base(message, inner)
        {
            this.ResourceFileName = "Operation";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operation-0000000";
        }
        
        /// <summary>
        /// The display attribute lists 'WithMessage' in its key column, while the object built
        /// keeps ResourceKey 'DynamicMessage' from the constructor. The code in the attribute,
        /// 'Client-Operation-0000000', does match the code the object carries.
        /// </summary>
        [ExceptionDisplay("Client-Operation-0000000", "0000000", "Client", "Operation", "WithMessage", "OperationUserException")]
        public static OperationUserException WithMessage(string message)
        {
            // Wraps caller-supplied text with no resource lookup. Unlike the named factories, no
            // InvariantMessage is computed, because there is no resource key whose invariant text
            // could be fetched. The constructor's generic key and code are kept unchanged.
            return new OperationUserException(message).AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Overload that also keeps the causing exception as inner. It has no ExceptionDisplay
        /// attribute, unlike the single-argument form, but the object it produces has the same
        /// generic key and code.
        /// </summary>
        public static OperationUserException WithMessage(string message, System.Exception exception)
        {
            return new OperationUserException(message, exception).AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// First of the named factories; the ones below repeat these steps with their own key and
        /// code. The attribute's key column, the UserExceptions.Operation property, the ResourceKey
        /// string and the GetString key are all the same name here. Renaming a resource entry
        /// therefore means changing all four together.
        /// </summary>
        [ExceptionDisplay("Client-Operation-515A33E9", "515A33E9", "Client", "Operation", "AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance", "OperationUserException")]
        public static OperationUserException AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance()
        {
            // Text for the current resource culture, read from the UserExceptions.Operation
            // property of the same name. It becomes Message through the single-argument
            // constructor, so no inner exception is passed for this one.
            string localized = UserExceptions.Operation.AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance;
            OperationUserException result = new OperationUserException(localized);
            // Replaces the constructor's generic code. The part after 'Client-Operation-' equals
            // the second ExceptionDisplay argument above, and the two must be kept in step if
            // either changes.
            result.ExceptionCode = "Client-Operation-515A33E9";
            result.ResourceKey = "AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance";
            // These two assignments repeat the values the constructor already set, so the
            // resulting object is the same with or without them.
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            // InvariantMessage is filled only when UserExceptions.Operation.Culture is not
            // reported as the invariant UI culture. In the invariant case Message already holds
            // that text, and InvariantMessage keeps whatever value the construction left it with.
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture returns the
                // neutral-resource text for the key, or null if the key has no entry. Either value
                // is stored as is.
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives whatever AddMetadata<OperationUserException>() returns, not
            // result itself. Anything that method attaches or replaces is therefore part of what
            // gets thrown.
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes an exception argument, so construction goes through the two-argument constructor.
        /// The caller's exception becomes InnerException, while Message carries the localized text;
        /// the code ends in 718593C9.
        /// </summary>
        [ExceptionDisplay("Client-Operation-718593C9", "718593C9", "Client", "Operation", "FailedToChangeStatusOfWorkflowInstance", "OperationUserException")]
        public static OperationUserException FailedToChangeStatusOfWorkflowInstance(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToChangeStatusOfWorkflowInstance;
            // Message and inner exception are fixed at construction. Only the identity properties
            // and InvariantMessage are assigned afterwards, so the order of the following
            // assignments does not matter.
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-718593C9";
            result.ResourceKey = "FailedToChangeStatusOfWorkflowInstance";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToChangeStatusOfWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter: the object is built from localized text alone, with code suffix
        /// 6818B36F. A caller that has a cause available cannot attach it through this factory and
        /// would need WithMessage(string, Exception) instead, which loses the specific code.
        /// </summary>
        [ExceptionDisplay("Client-Operation-6818B36F", "6818B36F", "Client", "Operation", "FailedToFindWorkflowAssociationForThisAudienceInstance", "OperationUserException")]
        public static OperationUserException FailedToFindWorkflowAssociationForThisAudienceInstance()
        {
            string localized = UserExceptions.Operation.FailedToFindWorkflowAssociationForThisAudienceInstance;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-6818B36F";
            result.ResourceKey = "FailedToFindWorkflowAssociationForThisAudienceInstance";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToFindWorkflowAssociationForThisAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter. The code suffix here, 'DDE9069', has seven characters rather
        /// than eight, and the attribute's second argument is written the same way, so the two stay
        /// consistent.
        /// </summary>
        [ExceptionDisplay("Client-Operation-DDE9069", "DDE9069", "Client", "Operation", "FailedToLoadSelectedFile", "OperationUserException")]
        public static OperationUserException FailedToLoadSelectedFile()
        {
            string localized = UserExceptions.Operation.FailedToLoadSelectedFile;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-DDE9069";
            result.ResourceKey = "FailedToLoadSelectedFile";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToLoadSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Keeps the caller's exception as inner through the two-argument constructor. Code suffix
        /// 72FDAABF; the key, property and GetString names all read
        /// FailedToOpenLocationOfSelectedFile.
        /// </summary>
        [ExceptionDisplay("Client-Operation-72FDAABF", "72FDAABF", "Client", "Operation", "FailedToOpenLocationOfSelectedFile", "OperationUserException")]
        public static OperationUserException FailedToOpenLocationOfSelectedFile(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToOpenLocationOfSelectedFile;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-72FDAABF";
            result.ResourceKey = "FailedToOpenLocationOfSelectedFile";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToOpenLocationOfSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The passed exception becomes the inner exception. This is the counterpart of
        /// FailedToResumeWorkflowManager further down; the two differ only in key and code
        /// (70E568F8 here).
        /// </summary>
        [ExceptionDisplay("Client-Operation-70E568F8", "70E568F8", "Client", "Operation", "FailedToPauseWorkflowManager", "OperationUserException")]
        public static OperationUserException FailedToPauseWorkflowManager(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToPauseWorkflowManager;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-70E568F8";
            result.ResourceKey = "FailedToPauseWorkflowManager";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToPauseWorkflowManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Takes no exception, unlike FailedToStartFileApprovalSummarySearch, which has its own key
        /// and code and keeps an inner exception. Callers pick between them according to whether a
        /// cause is at hand. Code suffix BD30284A.
        /// </summary>
        [ExceptionDisplay("Client-Operation-BD30284A", "BD30284A", "Client", "Operation", "FailedToPerformFileApprovalSummarySearch", "OperationUserException")]
        public static OperationUserException FailedToPerformFileApprovalSummarySearch()
        {
            string localized = UserExceptions.Operation.FailedToPerformFileApprovalSummarySearch;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-BD30284A";
            result.ResourceKey = "FailedToPerformFileApprovalSummarySearch";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToPerformFileApprovalSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Built with an inner exception, code suffix DE945C75.
        /// FailedToPerformTheSearchAgainstTheExecutionService below is a separate entry with a
        /// different key and code and no inner exception, so the two are not interchangeable for
        /// anything that matches on the code.
        /// </summary>
        [ExceptionDisplay("Client-Operation-DE945C75", "DE945C75", "Client", "Operation", "FailedToPerformTheExecutionServiceSearch", "OperationUserException")]
        public static OperationUserException FailedToPerformTheExecutionServiceSearch(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToPerformTheExecutionServiceSearch;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-DE945C75";
            result.ResourceKey = "FailedToPerformTheExecutionServiceSearch";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToPerformTheExecutionServiceSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter; Message comes from the
        /// FailedToPerformTheSearchAgainstTheExecutionService resource, and the code ends in
        /// CD3D2123.
        /// </summary>
        [ExceptionDisplay("Client-Operation-CD3D2123", "CD3D2123", "Client", "Operation", "FailedToPerformTheSearchAgainstTheExecutionService", "OperationUserException")]
        public static OperationUserException FailedToPerformTheSearchAgainstTheExecutionService()
        {
            string localized = UserExceptions.Operation.FailedToPerformTheSearchAgainstTheExecutionService;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-CD3D2123";
            result.ResourceKey = "FailedToPerformTheSearchAgainstTheExecutionService";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToPerformTheSearchAgainstTheExecutionService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The caller's exception is forwarded as inner. Code suffix A38C5DEB, with the same name
        /// used for the attribute key, the property and the invariant lookup.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A38C5DEB", "A38C5DEB", "Client", "Operation", "FailedToPerformWorkflowFoundationSearch", "OperationUserException")]
        public static OperationUserException FailedToPerformWorkflowFoundationSearch(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToPerformWorkflowFoundationSearch;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-A38C5DEB";
            result.ResourceKey = "FailedToPerformWorkflowFoundationSearch";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToPerformWorkflowFoundationSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter, code suffix B5E361E2. FailedToStartWorkflowSummarySearch further
        /// down is the variant that keeps a cause.
        /// </summary>
        [ExceptionDisplay("Client-Operation-B5E361E2", "B5E361E2", "Client", "Operation", "FailedToPerformWorkflowSummarySearch", "OperationUserException")]
        public static OperationUserException FailedToPerformWorkflowSummarySearch()
        {
            string localized = UserExceptions.Operation.FailedToPerformWorkflowSummarySearch;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-B5E361E2";
            result.ResourceKey = "FailedToPerformWorkflowSummarySearch";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToPerformWorkflowSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Plain text with no argument and no inner exception.
        /// FailedToRefreshWorkflowFoundationStatusWithFormat below uses a different resource entry
        /// and code, and both takes a cause and inserts a value.
        /// </summary>
        [ExceptionDisplay("Client-Operation-E7AB0EE9", "E7AB0EE9", "Client", "Operation", "FailedToRefreshWorkflowFoundationStatus", "OperationUserException")]
        public static OperationUserException FailedToRefreshWorkflowFoundationStatus()
        {
            string localized = UserExceptions.Operation.FailedToRefreshWorkflowFoundationStatus;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-E7AB0EE9";
            result.ResourceKey = "FailedToRefreshWorkflowFoundationStatus";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToRefreshWorkflowFoundationStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The only factory here that formats its resource text. It takes both an inner exception
        /// and one value, arg0, which is substituted into the localized template and into the
        /// invariant template.
        /// </summary>
        [ExceptionDisplay("Client-Operation-CAB4F0EC", "CAB4F0EC", "Client", "Operation", "FailedToRefreshWorkflowFoundationStatusWithFormat", "OperationUserException")]
        public static OperationUserException FailedToRefreshWorkflowFoundationStatusWithFormat(System.Exception exception, object arg0)
        {
            // string.Format(string, object) replaces {0} in the template with arg0, using the
            // current culture. For a template such as 'Refresh failed: {0}' and arg0 = 42, Message
            // becomes 'Refresh failed: 42'; a null arg0 is formatted as an empty string.
            string localized = string.Format(UserExceptions.Operation.FailedToRefreshWorkflowFoundationStatusWithFormat, arg0);
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-CAB4F0EC";
            // ResourceKey holds the template's key, not the formatted text, so the value of arg0
            // appears only inside Message and InvariantMessage.
            result.ResourceKey = "FailedToRefreshWorkflowFoundationStatusWithFormat";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0. string.Format still
                // renders arg0 with the current culture, so a number or date argument looks the
                // same in both messages and only the surrounding text is invariant.
                result.InvariantMessage = string.Format(UserExceptions.Operation.ResourceManager.GetString("FailedToRefreshWorkflowFoundationStatusWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Mirrors FailedToPauseWorkflowManager: the caller's exception becomes inner, and only the
        /// key and the code suffix (4B6147C9) differ.
        /// </summary>
        [ExceptionDisplay("Client-Operation-4B6147C9", "4B6147C9", "Client", "Operation", "FailedToResumeWorkflowManager", "OperationUserException")]
        public static OperationUserException FailedToResumeWorkflowManager(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToResumeWorkflowManager;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-4B6147C9";
            result.ResourceKey = "FailedToResumeWorkflowManager";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToResumeWorkflowManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Built with an inner exception through the two-argument constructor, code suffix
        /// 56480CB2. Message is the localized FailedToRetrieveTheLatestExecutionServicesStatus text
        /// with nothing inserted.
        /// </summary>
        [ExceptionDisplay("Client-Operation-56480CB2", "56480CB2", "Client", "Operation", "FailedToRetrieveTheLatestExecutionServicesStatus", "OperationUserException")]
        public static OperationUserException FailedToRetrieveTheLatestExecutionServicesStatus(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToRetrieveTheLatestExecutionServicesStatus;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-56480CB2";
            result.ResourceKey = "FailedToRetrieveTheLatestExecutionServicesStatus";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToRetrieveTheLatestExecutionServicesStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The cause-keeping counterpart of FailedToPerformFileApprovalSummarySearch. The caller's
        /// exception becomes inner, and the code suffix is 3AF0709F.
        /// </summary>
        [ExceptionDisplay("Client-Operation-3AF0709F", "3AF0709F", "Client", "Operation", "FailedToStartFileApprovalSummarySearch", "OperationUserException")]
        public static OperationUserException FailedToStartFileApprovalSummarySearch(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToStartFileApprovalSummarySearch;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-3AF0709F";
            result.ResourceKey = "FailedToStartFileApprovalSummarySearch";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToStartFileApprovalSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The passed exception becomes the inner exception, code suffix 84D83F9F. Unlike the
        /// search factories, no variant without an exception exists for this key.
        /// </summary>
        [ExceptionDisplay("Client-Operation-84D83F9F", "84D83F9F", "Client", "Operation", "FailedToStartRefreshingLogsForSelectedWorkflowSummary", "OperationUserException")]
        public static OperationUserException FailedToStartRefreshingLogsForSelectedWorkflowSummary(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToStartRefreshingLogsForSelectedWorkflowSummary;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-84D83F9F";
            result.ResourceKey = "FailedToStartRefreshingLogsForSelectedWorkflowSummary";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToStartRefreshingLogsForSelectedWorkflowSummary", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// The cause-keeping counterpart of FailedToPerformWorkflowSummarySearch, with inner
        /// exception and code suffix A913B7C9.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A913B7C9", "A913B7C9", "Client", "Operation", "FailedToStartWorkflowSummarySearch", "OperationUserException")]
        public static OperationUserException FailedToStartWorkflowSummarySearch(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToStartWorkflowSummarySearch;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-A913B7C9";
            result.ResourceKey = "FailedToStartWorkflowSummarySearch";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToStartWorkflowSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Forwards the caller's exception as inner, code suffix A25DF5BA. The resource key,
        /// property and invariant lookup share the name FailedToTerminateSelectedWorkflowInstance.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A25DF5BA", "A25DF5BA", "Client", "Operation", "FailedToTerminateSelectedWorkflowInstance", "OperationUserException")]
        public static OperationUserException FailedToTerminateSelectedWorkflowInstance(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToTerminateSelectedWorkflowInstance;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-A25DF5BA";
            result.ResourceKey = "FailedToTerminateSelectedWorkflowInstance";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToTerminateSelectedWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Built with an inner exception, code suffix 3017BD29. Message is the localized text as
        /// read, with no formatting step.
        /// </summary>
        [ExceptionDisplay("Client-Operation-3017BD29", "3017BD29", "Client", "Operation", "FailedToViewEventsForSelectedWorkflowFoundationInstance", "OperationUserException")]
        public static OperationUserException FailedToViewEventsForSelectedWorkflowFoundationInstance(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToViewEventsForSelectedWorkflowFoundationInstance;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-3017BD29";
            result.ResourceKey = "FailedToViewEventsForSelectedWorkflowFoundationInstance";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToViewEventsForSelectedWorkflowFoundationInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Built with an inner exception through the two-argument constructor. Code suffix
        /// EE514255; it ends the run of factories that take an exception.
        /// </summary>
        [ExceptionDisplay("Client-Operation-EE514255", "EE514255", "Client", "Operation", "FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation", "OperationUserException")]
        public static OperationUserException FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation(System.Exception exception)
        {
            string localized = UserExceptions.Operation.FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation;
            OperationUserException result = new OperationUserException(localized, exception);
            result.ExceptionCode = "Client-Operation-EE514255";
            result.ResourceKey = "FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter, code suffix 7EFC7552.
        /// InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded below is a separate resource
        /// entry with its own code, so the two can carry different text.
        /// </summary>
        [ExceptionDisplay("Client-Operation-7EFC7552", "7EFC7552", "Client", "Operation", "InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded", "OperationUserException")]
        public static OperationUserException InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded()
        {
            string localized = UserExceptions.Operation.InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-7EFC7552";
            result.ResourceKey = "InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter, code suffix ACD8B755. The key contains 'Couldnt' without an
        /// apostrophe, and the same spelling is used in the property, ResourceKey and GetString, so
        /// any rename must cover all of them.
        /// </summary>
        [ExceptionDisplay("Client-Operation-ACD8B755", "ACD8B755", "Client", "Operation", "InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded", "OperationUserException")]
        public static OperationUserException InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded()
        {
            string localized = UserExceptions.Operation.InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-ACD8B755";
            result.ResourceKey = "InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Built from localized text alone, with no inner exception and code suffix D0BA08E4.
        /// </summary>
        [ExceptionDisplay("Client-Operation-D0BA08E4", "D0BA08E4", "Client", "Operation", "NoActivityHasBeenSelectedToViewSqlTraceLog", "OperationUserException")]
        public static OperationUserException NoActivityHasBeenSelectedToViewSqlTraceLog()
        {
            string localized = UserExceptions.Operation.NoActivityHasBeenSelectedToViewSqlTraceLog;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-D0BA08E4";
            result.ResourceKey = "NoActivityHasBeenSelectedToViewSqlTraceLog";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("NoActivityHasBeenSelectedToViewSqlTraceLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter. As with FailedToLoadSelectedFile, the code suffix '3FD2FC2' has
        /// seven characters, matching the attribute's second argument exactly.
        /// </summary>
        [ExceptionDisplay("Client-Operation-3FD2FC2", "3FD2FC2", "Client", "Operation", "NoAudienceActivityHasBeenSelectedToViewInstance", "OperationUserException")]
        public static OperationUserException NoAudienceActivityHasBeenSelectedToViewInstance()
        {
            string localized = UserExceptions.Operation.NoAudienceActivityHasBeenSelectedToViewInstance;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-3FD2FC2";
            result.ResourceKey = "NoAudienceActivityHasBeenSelectedToViewInstance";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("NoAudienceActivityHasBeenSelectedToViewInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Built from localized text alone, code suffix A63E0F97. Only the key and code distinguish
        /// it from the neighbouring factories that have no exception parameter.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A63E0F97", "A63E0F97", "Client", "Operation", "NoWorkflowAssociationHasBeenSelectedToViewInstance", "OperationUserException")]
        public static OperationUserException NoWorkflowAssociationHasBeenSelectedToViewInstance()
        {
            string localized = UserExceptions.Operation.NoWorkflowAssociationHasBeenSelectedToViewInstance;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-A63E0F97";
            result.ResourceKey = "NoWorkflowAssociationHasBeenSelectedToViewInstance";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("NoWorkflowAssociationHasBeenSelectedToViewInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter, code suffix 51A70426. NoWorkflowFileHasBeenSelectedToViewPulses
        /// below uses a separate key and code.
        /// </summary>
        [ExceptionDisplay("Client-Operation-51A70426", "51A70426", "Client", "Operation", "NoWorkflowFileHasBeenSelectedToViewAuditLog", "OperationUserException")]
        public static OperationUserException NoWorkflowFileHasBeenSelectedToViewAuditLog()
        {
            string localized = UserExceptions.Operation.NoWorkflowFileHasBeenSelectedToViewAuditLog;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-51A70426";
            result.ResourceKey = "NoWorkflowFileHasBeenSelectedToViewAuditLog";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("NoWorkflowFileHasBeenSelectedToViewAuditLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Built from localized text alone, code suffix BA4A0F01, with the same steps as the other
        /// factories that take no exception.
        /// </summary>
        [ExceptionDisplay("Client-Operation-BA4A0F01", "BA4A0F01", "Client", "Operation", "NoWorkflowFileHasBeenSelectedToViewPulses", "OperationUserException")]
        public static OperationUserException NoWorkflowFileHasBeenSelectedToViewPulses()
        {
            string localized = UserExceptions.Operation.NoWorkflowFileHasBeenSelectedToViewPulses;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-BA4A0F01";
            result.ResourceKey = "NoWorkflowFileHasBeenSelectedToViewPulses";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("NoWorkflowFileHasBeenSelectedToViewPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter, code suffix 105BC2F1. Message is the localized
        /// PleaseChooseBatchAudienceActivityToViewAudienceInstance text with nothing inserted.
        /// </summary>
        [ExceptionDisplay("Client-Operation-105BC2F1", "105BC2F1", "Client", "Operation", "PleaseChooseBatchAudienceActivityToViewAudienceInstance", "OperationUserException")]
        public static OperationUserException PleaseChooseBatchAudienceActivityToViewAudienceInstance()
        {
            string localized = UserExceptions.Operation.PleaseChooseBatchAudienceActivityToViewAudienceInstance;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-105BC2F1";
            result.ResourceKey = "PleaseChooseBatchAudienceActivityToViewAudienceInstance";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("PleaseChooseBatchAudienceActivityToViewAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Built from localized text alone, code suffix C3513237. The invariant text is fetched
        /// only when the resource culture is not the invariant UI culture, as in the other
        /// factories.
        /// </summary>
        [ExceptionDisplay("Client-Operation-C3513237", "C3513237", "Client", "Operation", "PleaseChooseStatusAndTryAgain", "OperationUserException")]
        public static OperationUserException PleaseChooseStatusAndTryAgain()
        {
            string localized = UserExceptions.Operation.PleaseChooseStatusAndTryAgain;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-C3513237";
            result.ResourceKey = "PleaseChooseStatusAndTryAgain";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("PleaseChooseStatusAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter, code suffix A766485B. Its key differs from
        /// PleaseChooseStatusAndTryAgain, so the two stay distinct entries even though both take no
        /// arguments.
        /// </summary>
        [ExceptionDisplay("Client-Operation-A766485B", "A766485B", "Client", "Operation", "PleaseChooseWorkflowInstanceBeforeChangingStatus", "OperationUserException")]
        public static OperationUserException PleaseChooseWorkflowInstanceBeforeChangingStatus()
        {
            string localized = UserExceptions.Operation.PleaseChooseWorkflowInstanceBeforeChangingStatus;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-A766485B";
            result.ResourceKey = "PleaseChooseWorkflowInstanceBeforeChangingStatus";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("PleaseChooseWorkflowInstanceBeforeChangingStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Built from localized text alone, code suffix 6115C790, with no inner exception passed.
        /// </summary>
        [ExceptionDisplay("Client-Operation-6115C790", "6115C790", "Client", "Operation", "SelectedWorkflowInstanceHasNotYetBeenCreated", "OperationUserException")]
        public static OperationUserException SelectedWorkflowInstanceHasNotYetBeenCreated()
        {
            string localized = UserExceptions.Operation.SelectedWorkflowInstanceHasNotYetBeenCreated;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-6115C790";
            result.ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreated";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// No exception parameter, code suffix 7209638D. The result is still passed through
        /// AddMetadata before it is returned, like every other factory.
        /// </summary>
        [ExceptionDisplay("Client-Operation-7209638D", "7209638D", "Client", "Operation", "ThisActivityIsNotAudienceActivity", "OperationUserException")]
        public static OperationUserException ThisActivityIsNotAudienceActivity()
        {
            string localized = UserExceptions.Operation.ThisActivityIsNotAudienceActivity;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-7209638D";
            result.ResourceKey = "ThisActivityIsNotAudienceActivity";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("ThisActivityIsNotAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
        
        /// <summary>
        /// Last named factory: localized text only, no inner exception, code suffix 2F5E3AEF. A new
        /// factory added after it would repeat the same sequence of steps with a new key, property,
        /// code and attribute.
        /// </summary>
        [ExceptionDisplay("Client-Operation-2F5E3AEF", "2F5E3AEF", "Client", "Operation", "WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance", "OperationUserException")]
        public static OperationUserException WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance()
        {
            string localized = UserExceptions.Operation.WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance;
            OperationUserException result = new OperationUserException(localized);
            result.ExceptionCode = "Client-Operation-2F5E3AEF";
            result.ResourceKey = "WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance";
            result.ResourceFileName = "Operation";
            result.ResourceGroupName = "Client";
            if (!UserExceptions.Operation.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Operation.ResourceManager.GetString("WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<OperationUserException>();
        }
    }
}
