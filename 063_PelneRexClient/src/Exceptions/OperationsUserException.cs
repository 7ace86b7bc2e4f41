/*
 * Builds the client's operations-area user exceptions. Each static factory reads a localized
 * message from UserExceptions.Operations, constructs an OperationsUserException, and stamps it
 * with an exception code and the resource coordinates that locate its text: key, file Operations
 * and group Client. The constructors set generic defaults first, and each factory's object
 * initializer then overwrites them. When the resource class's Culture is not the invariant UI
 * culture, the factory also fetches the invariant-culture text into InvariantMessage. Every
 * factory ends with AddMetadata<OperationsUserException>() and returns the result instead of
 * throwing it, so callers must throw it themselves.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Whichever constructor or factory creates an instance, ResourceFileName is Operations and
    /// ResourceGroupName is Client. Only ResourceKey, ExceptionCode, the message, the inner
    /// exception and InvariantMessage vary between instances.
    /// </summary>
    public class OperationsUserException : UserException
    {
        /// <summary>
        /// Parameterless form. It gives the instance the generic DynamicMessage key and the code
        /// Client-Operations-0000000, the same pair that WithMessage reports in its attribute.
        /// </summary>
        public OperationsUserException() : base()
        {
            this.ResourceFileName = "Operations";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operations-0000000";
        }
        /// <summary>
        /// Same defaults as the parameterless form, with the caller's text passed to the base
        /// constructor. Every factory that takes no exception goes through here, so these defaults
        /// are already set when the factory's initializer replaces ResourceKey and ExceptionCode.
        /// </summary>
        public OperationsUserException(string message) : base(message)
        {
            this.ResourceFileName = "Operations";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operations-0000000";
        }
        /// <summary>
        /// Wrapping form: the inner exception is handed to the base constructor together with the
        /// message. Every factory with an Exception parameter uses this overload. The four
        /// assignments repeat those of the other constructors, so every path starts from the same
        /// defaults.
        /// </summary>
        public OperationsUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Operations";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Operations-0000000";
        }
        /// <summary>
        /// Free-text factory with no resource entry of its own. The caller's message is used as is,
        /// and the instance keeps the constructor defaults, so ResourceKey stays DynamicMessage and
        /// ExceptionCode stays Client-Operations-0000000, matching the attribute's first argument.
        /// No InvariantMessage is looked up, because there is no resource key to look it up by.
        /// </summary>
        [ExceptionDisplay("Client-Operations-0000000", "0000000", "Client", "Operations", "WithMessage", "OperationsUserException")]
        public static OperationsUserException WithMessage(string message)
        {
            return new OperationsUserException(message).AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping variant of WithMessage. It carries no ExceptionDisplay attribute of its own,
        /// yet it yields the same code and DynamicMessage key as the overload above, plus the inner
        /// exception passed to the two-argument constructor.
        /// </summary>
        public static OperationsUserException WithMessage(string message, Exception exception)
        {
            return new OperationsUserException(message, exception).AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an inner exception. The resource text alone becomes the exception
        /// message. The attribute's first argument, Client-Operations-515A33E9, equals the code
        /// assigned in the initializer. The second argument is that code without the
        /// Client-Operations- prefix, and the fifth is the method name, which here is also the
        /// ResourceKey. Keep the attribute and the initializer in step when editing either.
        /// </summary>
        [ExceptionDisplay("Client-Operations-515A33E9", "515A33E9", "Client", "Operations", "AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance", "OperationsUserException")]
        public static OperationsUserException AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance()
        {
            // Reads the strongly typed resource property, which resolves the text for the resource
            // class's current Culture at the moment this method runs. This is the user-facing
            // text, not the invariant one.
            var message = UserExceptions.Operations.AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance;
            // The object initializer runs after the constructor body, so its assignments overwrite
            // the defaults. ResourceKey changes from DynamicMessage to this method's key, and
            // ExceptionCode changes from Client-Operations-0000000 to Client-Operations-515A33E9.
            // ResourceFileName and ResourceGroupName are reassigned the values the constructor
            // already gave them.
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-515A33E9",
                ResourceKey = "AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            // If the resource Culture is the invariant UI culture, the message read above is
            // already the invariant text. The lookup below is then skipped, and InvariantMessage
            // keeps whatever value the base type gives it.
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // Looks the same key up explicitly in the invariant culture through the resource
                // class's ResourceManager. The literal must match the property read above. For a
                // key that does not exist, ResourceManager.GetString returns null, and
                // InvariantMessage becomes null.
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("AudienceStatusSummaryCouldNotBeLoadedToViewThisAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is attached last, once code, key and both texts are set. The value
            // AddMetadata returns is what the caller receives.
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory: the exception passed in becomes the inner exception, and the message
        /// comes from the FailedToApplyChangesToExecutionServiceRules resource. Code
        /// Client-Operations-1A36F992 appears in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Operations-1A36F992", "1A36F992", "Client", "Operations", "FailedToApplyChangesToExecutionServiceRules", "OperationsUserException")]
        public static OperationsUserException FailedToApplyChangesToExecutionServiceRules(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToApplyChangesToExecutionServiceRules;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-1A36F992",
                ResourceKey = "FailedToApplyChangesToExecutionServiceRules",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            // Same culture check as in every resource-backed factory. A non-invariant resource
            // Culture triggers a second lookup, so the instance holds both the localized and the
            // invariant text.
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToApplyChangesToExecutionServiceRules", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory with code Client-Operations-718593C9. The method neither checks nor
        /// inspects the exception argument. It passes whatever the caller supplies straight to the
        /// two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Operations-718593C9", "718593C9", "Client", "Operations", "FailedToChangeStatusOfWorkflowInstance", "OperationsUserException")]
        public static OperationsUserException FailedToChangeStatusOfWorkflowInstance(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToChangeStatusOfWorkflowInstance;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-718593C9",
                ResourceKey = "FailedToChangeStatusOfWorkflowInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToChangeStatusOfWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Takes no exception, so it uses the one-argument constructor and this path adds no inner
        /// exception. Its code is Client-Operations-6818B36F. Its ResourceKey repeats the method
        /// name, as it does for every factory except the two WithMessage overloads.
        /// </summary>
        [ExceptionDisplay("Client-Operations-6818B36F", "6818B36F", "Client", "Operations", "FailedToFindWorkflowAssociationForThisAudienceInstance", "OperationsUserException")]
        public static OperationsUserException FailedToFindWorkflowAssociationForThisAudienceInstance()
        {
            var message = UserExceptions.Operations.FailedToFindWorkflowAssociationForThisAudienceInstance;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-6818B36F",
                ResourceKey = "FailedToFindWorkflowAssociationForThisAudienceInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToFindWorkflowAssociationForThisAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-DDE9069. The initializer's key
        /// string, the resource property read into message and the key given to GetString are three
        /// copies of one name, and they must be renamed together.
        /// </summary>
        [ExceptionDisplay("Client-Operations-DDE9069", "DDE9069", "Client", "Operations", "FailedToLoadSelectedFile", "OperationsUserException")]
        public static OperationsUserException FailedToLoadSelectedFile()
        {
            var message = UserExceptions.Operations.FailedToLoadSelectedFile;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-DDE9069",
                ResourceKey = "FailedToLoadSelectedFile",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToLoadSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-72FDAABF. The passed exception is kept only as
        /// the inner exception. The message comes solely from the resource property, so none of the
        /// exception's own text reaches it.
        /// </summary>
        [ExceptionDisplay("Client-Operations-72FDAABF", "72FDAABF", "Client", "Operations", "FailedToOpenLocationOfSelectedFile", "OperationsUserException")]
        public static OperationsUserException FailedToOpenLocationOfSelectedFile(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToOpenLocationOfSelectedFile;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-72FDAABF",
                ResourceKey = "FailedToOpenLocationOfSelectedFile",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToOpenLocationOfSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-70E568F8. The message is read when this method
        /// runs, so it follows the Culture the resource class holds at that moment.
        /// </summary>
        [ExceptionDisplay("Client-Operations-70E568F8", "70E568F8", "Client", "Operations", "FailedToPauseWorkflowManager", "OperationsUserException")]
        public static OperationsUserException FailedToPauseWorkflowManager(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToPauseWorkflowManager;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-70E568F8",
                ResourceKey = "FailedToPauseWorkflowManager",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToPauseWorkflowManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-BD30284A. Compare
        /// FailedToStartFileApprovalSummarySearch further down, which takes an exception. The two
        /// differ in constructor overload, key and code.
        /// </summary>
        [ExceptionDisplay("Client-Operations-BD30284A", "BD30284A", "Client", "Operations", "FailedToPerformFileApprovalSummarySearch", "OperationsUserException")]
        public static OperationsUserException FailedToPerformFileApprovalSummarySearch()
        {
            var message = UserExceptions.Operations.FailedToPerformFileApprovalSummarySearch;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-BD30284A",
                ResourceKey = "FailedToPerformFileApprovalSummarySearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToPerformFileApprovalSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-A38C5DEB. The attribute's second argument,
        /// A38C5DEB, is the code minus its Client-Operations- prefix, the pattern every attribute
        /// in this class follows.
        /// </summary>
        [ExceptionDisplay("Client-Operations-A38C5DEB", "A38C5DEB", "Client", "Operations", "FailedToPerformWorkflowFoundationSearch", "OperationsUserException")]
        public static OperationsUserException FailedToPerformWorkflowFoundationSearch(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToPerformWorkflowFoundationSearch;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-A38C5DEB",
                ResourceKey = "FailedToPerformWorkflowFoundationSearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToPerformWorkflowFoundationSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Counterpart without an exception to FailedToStartWorkflowSummarySearch: it uses the
        /// one-argument constructor, adds no inner exception, and has code
        /// Client-Operations-B5E361E2.
        /// </summary>
        [ExceptionDisplay("Client-Operations-B5E361E2", "B5E361E2", "Client", "Operations", "FailedToPerformWorkflowSummarySearch", "OperationsUserException")]
        public static OperationsUserException FailedToPerformWorkflowSummarySearch()
        {
            var message = UserExceptions.Operations.FailedToPerformWorkflowSummarySearch;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-B5E361E2",
                ResourceKey = "FailedToPerformWorkflowSummarySearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToPerformWorkflowSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// The only factory whose text takes an argument. arg0 fills the placeholder in the
        /// localized format string, and the same arg0 fills the invariant one, so both texts carry
        /// the same value. A {0} placeholder receives arg0 formatted by string.Format, and a null
        /// arg0 becomes an empty string there.
        /// </summary>
        [ExceptionDisplay("Client-Operations-21FF5721", "21FF5721", "Client", "Operations", "FailedToRefreshExecutionServicesStatus", "OperationsUserException")]
        public static OperationsUserException FailedToRefreshExecutionServicesStatus(Exception exception, object arg0)
        {
            // Only one argument is supplied, so string.Format throws FormatException if the
            // localized resource text holds a placeholder index above {0}.
            var message = string.Format(UserExceptions.Operations.FailedToRefreshExecutionServicesStatus, arg0);
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-21FF5721",
                ResourceKey = "FailedToRefreshExecutionServicesStatus",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            // The check is the same as elsewhere, but the invariant branch here must format as
            // well as look up.
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0. If GetString returns null
                // for a missing entry, string.Format throws ArgumentNullException at this point,
                // so this factory fails where the unformatted factories would just store null.
                ex.InvariantMessage = string.Format(UserExceptions.Operations.ResourceManager.GetString("FailedToRefreshExecutionServicesStatus", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-E7AB0EE9. Unlike
        /// FailedToRefreshExecutionServicesStatus above, it takes no format argument, so its
        /// resource text is used verbatim and braces in it are not interpreted.
        /// </summary>
        [ExceptionDisplay("Client-Operations-E7AB0EE9", "E7AB0EE9", "Client", "Operations", "FailedToRefreshWorkflowFoundationStatus", "OperationsUserException")]
        public static OperationsUserException FailedToRefreshWorkflowFoundationStatus(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToRefreshWorkflowFoundationStatus;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-E7AB0EE9",
                ResourceKey = "FailedToRefreshWorkflowFoundationStatus",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToRefreshWorkflowFoundationStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-4B6147C9. It pairs with
        /// FailedToPauseWorkflowManager, and each keeps its own code and key, so the two can be
        /// told apart by ExceptionCode alone.
        /// </summary>
        [ExceptionDisplay("Client-Operations-4B6147C9", "4B6147C9", "Client", "Operations", "FailedToResumeWorkflowManager", "OperationsUserException")]
        public static OperationsUserException FailedToResumeWorkflowManager(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToResumeWorkflowManager;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-4B6147C9",
                ResourceKey = "FailedToResumeWorkflowManager",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToResumeWorkflowManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-84B1C34A. The exception parameter is its only
        /// input. Every other value on the instance is fixed text from this class or from the
        /// resource file.
        /// </summary>
        [ExceptionDisplay("Client-Operations-84B1C34A", "84B1C34A", "Client", "Operations", "FailedToRetrieveLatestWorkflowManagersInformation", "OperationsUserException")]
        public static OperationsUserException FailedToRetrieveLatestWorkflowManagersInformation(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToRetrieveLatestWorkflowManagersInformation;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-84B1C34A",
                ResourceKey = "FailedToRetrieveLatestWorkflowManagersInformation",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToRetrieveLatestWorkflowManagersInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-3AF0709F.
        /// FailedToPerformFileApprovalSummarySearch above is the sibling that takes no exception.
        /// </summary>
        [ExceptionDisplay("Client-Operations-3AF0709F", "3AF0709F", "Client", "Operations", "FailedToStartFileApprovalSummarySearch", "OperationsUserException")]
        public static OperationsUserException FailedToStartFileApprovalSummarySearch(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToStartFileApprovalSummarySearch;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-3AF0709F",
                ResourceKey = "FailedToStartFileApprovalSummarySearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToStartFileApprovalSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-84D83F9F. The ResourceKey, the attribute's key
        /// argument, the resource property and the GetString key all read
        /// FailedToStartRefreshingLogsForSelectedWorkflowSummary.
        /// </summary>
        [ExceptionDisplay("Client-Operations-84D83F9F", "84D83F9F", "Client", "Operations", "FailedToStartRefreshingLogsForSelectedWorkflowSummary", "OperationsUserException")]
        public static OperationsUserException FailedToStartRefreshingLogsForSelectedWorkflowSummary(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToStartRefreshingLogsForSelectedWorkflowSummary;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-84D83F9F",
                ResourceKey = "FailedToStartRefreshingLogsForSelectedWorkflowSummary",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToStartRefreshingLogsForSelectedWorkflowSummary", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-A913B7C9. It takes the two-argument constructor
        /// path, so the passed exception ends up as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Operations-A913B7C9", "A913B7C9", "Client", "Operations", "FailedToStartWorkflowSummarySearch", "OperationsUserException")]
        public static OperationsUserException FailedToStartWorkflowSummarySearch(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToStartWorkflowSummarySearch;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-A913B7C9",
                ResourceKey = "FailedToStartWorkflowSummarySearch",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToStartWorkflowSummarySearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-A25DF5BA. Apart from its key and code literals
        /// it matches its neighbours line for line. A change to the shared pattern, such as how
        /// InvariantMessage is filled, has to be repeated in every factory.
        /// </summary>
        [ExceptionDisplay("Client-Operations-A25DF5BA", "A25DF5BA", "Client", "Operations", "FailedToTerminateSelectedWorkflowInstance", "OperationsUserException")]
        public static OperationsUserException FailedToTerminateSelectedWorkflowInstance(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToTerminateSelectedWorkflowInstance;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-A25DF5BA",
                ResourceKey = "FailedToTerminateSelectedWorkflowInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToTerminateSelectedWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-1AE0C8F2. The long key is spelled out in full
        /// in the attribute, the initializer, the resource property and the GetString call.
        /// </summary>
        [ExceptionDisplay("Client-Operations-1AE0C8F2", "1AE0C8F2", "Client", "Operations", "FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService", "OperationsUserException")]
        public static OperationsUserException FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-1AE0C8F2",
                ResourceKey = "FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToToggleTheIsSuspendedFlagForTheSelectedExecutionService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-3017BD29. It constructs a new
        /// OperationsUserException on every call before AddMetadata runs on it.
        /// </summary>
        [ExceptionDisplay("Client-Operations-3017BD29", "3017BD29", "Client", "Operations", "FailedToViewEventsForSelectedWorkflowFoundationInstance", "OperationsUserException")]
        public static OperationsUserException FailedToViewEventsForSelectedWorkflowFoundationInstance(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToViewEventsForSelectedWorkflowFoundationInstance;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-3017BD29",
                ResourceKey = "FailedToViewEventsForSelectedWorkflowFoundationInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToViewEventsForSelectedWorkflowFoundationInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-926A7AA7. The localized text is fetched before
        /// the instance exists and passed into the constructor, while the invariant text is set
        /// afterwards on the built instance.
        /// </summary>
        [ExceptionDisplay("Client-Operations-926A7AA7", "926A7AA7", "Client", "Operations", "FailedToViewPopupToManageExecutionServiceRules", "OperationsUserException")]
        public static OperationsUserException FailedToViewPopupToManageExecutionServiceRules(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToViewPopupToManageExecutionServiceRules;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-926A7AA7",
                ResourceKey = "FailedToViewPopupToManageExecutionServiceRules",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToViewPopupToManageExecutionServiceRules", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Wrapping factory, code Client-Operations-EE514255, and the last one in the class that
        /// accepts an exception. Every factory from here down uses the one-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-Operations-EE514255", "EE514255", "Client", "Operations", "FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation", "OperationsUserException")]
        public static OperationsUserException FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation(Exception exception)
        {
            var message = UserExceptions.Operations.FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation;
            var ex = new OperationsUserException(message, exception)
            {
                ExceptionCode = "Client-Operations-EE514255",
                ResourceKey = "FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("FailedToViewWorkflowInstanceOfSelectedWorkflowAssociation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-7EFC7552. Its message comes only
        /// from the resource, and no value from the caller is formatted into it.
        /// </summary>
        [ExceptionDisplay("Client-Operations-7EFC7552", "7EFC7552", "Client", "Operations", "InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded", "OperationsUserException")]
        public static OperationsUserException InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded()
        {
            var message = UserExceptions.Operations.InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded;
            // Only the message is passed to the constructor. With no inner exception from this
            // path, a caller that has a caught exception has nowhere to attach it here.
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-7EFC7552",
                ResourceKey = "InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("InteractionThatCreatedThisAudienceInstanceCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-ACD8B755. Its subject is close to
        /// the previous factory's, but it has a separate key and code, so each maps to its own
        /// resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Operations-ACD8B755", "ACD8B755", "Client", "Operations", "InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded", "OperationsUserException")]
        public static OperationsUserException InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded()
        {
            var message = UserExceptions.Operations.InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-ACD8B755",
                ResourceKey = "InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("InteractionThatWasUsedToGenerateThisInstanceCouldntBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-D0BA08E4. With no parameters, every
        /// value on the returned instance depends only on the resource class's Culture at call
        /// time.
        /// </summary>
        [ExceptionDisplay("Client-Operations-D0BA08E4", "D0BA08E4", "Client", "Operations", "NoActivityHasBeenSelectedToViewSqlTraceLog", "OperationsUserException")]
        public static OperationsUserException NoActivityHasBeenSelectedToViewSqlTraceLog()
        {
            var message = UserExceptions.Operations.NoActivityHasBeenSelectedToViewSqlTraceLog;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-D0BA08E4",
                ResourceKey = "NoActivityHasBeenSelectedToViewSqlTraceLog",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("NoActivityHasBeenSelectedToViewSqlTraceLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-3FD2FC2. The attribute's second
        /// argument, 3FD2FC2, matches the text after the prefix, as it does throughout the class.
        /// </summary>
        [ExceptionDisplay("Client-Operations-3FD2FC2", "3FD2FC2", "Client", "Operations", "NoAudienceActivityHasBeenSelectedToViewInstance", "OperationsUserException")]
        public static OperationsUserException NoAudienceActivityHasBeenSelectedToViewInstance()
        {
            var message = UserExceptions.Operations.NoAudienceActivityHasBeenSelectedToViewInstance;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-3FD2FC2",
                ResourceKey = "NoAudienceActivityHasBeenSelectedToViewInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("NoAudienceActivityHasBeenSelectedToViewInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-A63E0F97. If the resource Culture
        /// is invariant, InvariantMessage is not assigned here, so code that reads it must cope
        /// with whatever the base type leaves in it.
        /// </summary>
        [ExceptionDisplay("Client-Operations-A63E0F97", "A63E0F97", "Client", "Operations", "NoWorkflowAssociationHasBeenSelectedToViewInstance", "OperationsUserException")]
        public static OperationsUserException NoWorkflowAssociationHasBeenSelectedToViewInstance()
        {
            var message = UserExceptions.Operations.NoWorkflowAssociationHasBeenSelectedToViewInstance;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-A63E0F97",
                ResourceKey = "NoWorkflowAssociationHasBeenSelectedToViewInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("NoWorkflowAssociationHasBeenSelectedToViewInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception. It is the sibling of
        /// NoWorkflowFileHasBeenSelectedToViewPulses below, and differs only in key and code:
        /// Client-Operations-51A70426 versus Client-Operations-BA4A0F01.
        /// </summary>
        [ExceptionDisplay("Client-Operations-51A70426", "51A70426", "Client", "Operations", "NoWorkflowFileHasBeenSelectedToViewAuditLog", "OperationsUserException")]
        public static OperationsUserException NoWorkflowFileHasBeenSelectedToViewAuditLog()
        {
            var message = UserExceptions.Operations.NoWorkflowFileHasBeenSelectedToViewAuditLog;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-51A70426",
                ResourceKey = "NoWorkflowFileHasBeenSelectedToViewAuditLog",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("NoWorkflowFileHasBeenSelectedToViewAuditLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-BA4A0F01. It follows the same
        /// sequence as the rest: read the message, construct, initialize, check the culture, attach
        /// metadata.
        /// </summary>
        [ExceptionDisplay("Client-Operations-BA4A0F01", "BA4A0F01", "Client", "Operations", "NoWorkflowFileHasBeenSelectedToViewPulses", "OperationsUserException")]
        public static OperationsUserException NoWorkflowFileHasBeenSelectedToViewPulses()
        {
            var message = UserExceptions.Operations.NoWorkflowFileHasBeenSelectedToViewPulses;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-BA4A0F01",
                ResourceKey = "NoWorkflowFileHasBeenSelectedToViewPulses",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("NoWorkflowFileHasBeenSelectedToViewPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-105BC2F1. The initializer lists all
        /// four properties, even though ResourceFileName and ResourceGroupName already hold
        /// Operations and Client from the constructor.
        /// </summary>
        [ExceptionDisplay("Client-Operations-105BC2F1", "105BC2F1", "Client", "Operations", "PleaseChooseBatchAudienceActivityToViewAudienceInstance", "OperationsUserException")]
        public static OperationsUserException PleaseChooseBatchAudienceActivityToViewAudienceInstance()
        {
            var message = UserExceptions.Operations.PleaseChooseBatchAudienceActivityToViewAudienceInstance;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-105BC2F1",
                ResourceKey = "PleaseChooseBatchAudienceActivityToViewAudienceInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("PleaseChooseBatchAudienceActivityToViewAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-C3513237. The message, key and code
        /// are all fixed, so repeated calls under the same Culture give instances with equal texts
        /// and codes.
        /// </summary>
        [ExceptionDisplay("Client-Operations-C3513237", "C3513237", "Client", "Operations", "PleaseChooseStatusAndTryAgain", "OperationsUserException")]
        public static OperationsUserException PleaseChooseStatusAndTryAgain()
        {
            var message = UserExceptions.Operations.PleaseChooseStatusAndTryAgain;
            // The initializer's ExceptionCode must match the attribute's first argument above,
            // Client-Operations-C3513237.
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-C3513237",
                ResourceKey = "PleaseChooseStatusAndTryAgain",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("PleaseChooseStatusAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-A766485B.
        /// </summary>
        [ExceptionDisplay("Client-Operations-A766485B", "A766485B", "Client", "Operations", "PleaseChooseWorkflowInstanceBeforeChangingStatus", "OperationsUserException")]
        public static OperationsUserException PleaseChooseWorkflowInstanceBeforeChangingStatus()
        {
            var message = UserExceptions.Operations.PleaseChooseWorkflowInstanceBeforeChangingStatus;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-A766485B",
                ResourceKey = "PleaseChooseWorkflowInstanceBeforeChangingStatus",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same key literal as the initializer's ResourceKey,
                // so both name one resource entry.
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("PleaseChooseWorkflowInstanceBeforeChangingStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-6115C790.
        /// </summary>
        [ExceptionDisplay("Client-Operations-6115C790", "6115C790", "Client", "Operations", "SelectedWorkflowInstanceHasNotYetBeenCreated", "OperationsUserException")]
        public static OperationsUserException SelectedWorkflowInstanceHasNotYetBeenCreated()
        {
            var message = UserExceptions.Operations.SelectedWorkflowInstanceHasNotYetBeenCreated;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-6115C790",
                ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreated",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception, code Client-Operations-7209638D.
        /// </summary>
        [ExceptionDisplay("Client-Operations-7209638D", "7209638D", "Client", "Operations", "ThisActivityIsNotAudienceActivity", "OperationsUserException")]
        public static OperationsUserException ThisActivityIsNotAudienceActivity()
        {
            var message = UserExceptions.Operations.ThisActivityIsNotAudienceActivity;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-7209638D",
                ResourceKey = "ThisActivityIsNotAudienceActivity",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("ThisActivityIsNotAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, the result of AddMetadata, not the local ex, is what is
            // returned.
            return ex.AddMetadata<OperationsUserException>();
        }
        /// <summary>
        /// Factory without an exception and the last in the class, code Client-Operations-2F5E3AEF.
        /// Like every factory it only builds and returns the exception, so the caller decides
        /// whether to throw it.
        /// </summary>
        [ExceptionDisplay("Client-Operations-2F5E3AEF", "2F5E3AEF", "Client", "Operations", "WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance", "OperationsUserException")]
        public static OperationsUserException WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance()
        {
            var message = UserExceptions.Operations.WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance;
            var ex = new OperationsUserException(message)
            {
                ExceptionCode = "Client-Operations-2F5E3AEF",
                ResourceKey = "WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance",
                ResourceFileName = "Operations",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Operations.Culture.IsInvariantUICulture())
            {
                // Runs only under a non-invariant resource Culture. It fills InvariantMessage with
                // the invariant text for the same key.
                ex.InvariantMessage = UserExceptions.Operations.ResourceManager.GetString("WorkflowInstanceInformationCouldNotBeLoadedToViewThisInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<OperationsUserException>();
        }
    }
}
