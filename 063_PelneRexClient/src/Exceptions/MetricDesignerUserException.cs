/*
 * Builds the user-facing exceptions raised by the metric designer, each carrying a localized
 * message, an exception code and the resource group, file and key that the text came from. Each
 * factory method reads its text from the MetricDesigner resource class and creates the exception.
 * Its object initializer then overwrites the defaults set by the constructors. When the resource
 * culture is not invariant, it also stores the invariant-culture text in InvariantMessage. Every
 * method ends by handing the populated instance to AddMetadata and returning that result, so
 * callers receive a fully tagged exception.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;

    /// <summary>
    /// The subclass adds no fields of its own. It sets the inherited ResourceFileName,
    /// ResourceGroupName, ResourceKey, ExceptionCode and InvariantMessage so that every instance is
    /// tied to the MetricDesigner resource file in the Client group.
    /// </summary>
    public class MetricDesignerUserException : Shared.Exceptions.UserException
    {
        /// <summary>
        /// The base constructor runs before this body, so these four assignments replace whatever
        /// values the base leaves. An instance built this way has no message text, and the generic
        /// code ending in 0000000 marks it as not tied to any specific resource entry.
        /// </summary>
        public MetricDesignerUserException() : base()
        {
            this.ResourceFileName = "MetricDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-MetricDesigner-0000000";
        }

        /// <summary>
        /// The caller's message goes to the base unchanged. ResourceKey stays DynamicMessage
        /// because the text did not come from a named resource entry. The factories below call this
        /// constructor and then override the same four values in their initializers.
        /// </summary>
        public MetricDesignerUserException(string message) : base(message)
        {
            this.ResourceFileName = "MetricDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-MetricDesigner-0000000";
        }

        /// <summary>
        /// This matches the message constructor but also passes the inner exception to the base.
        /// The defaults assigned here are the same, so a factory that wraps a failure only differs
        /// from one that doesn't by the inner exception it keeps.
        /// </summary>
        public MetricDesignerUserException(string message, global::System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "MetricDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-MetricDesigner-0000000";
        }

        /// <summary>
        /// The attribute arguments repeat the exception code, its part after the last hyphen, the
        /// group, the file, the method name and the type name. For this method they describe the
        /// generic 0000000 code that the constructors assign, not a resource-backed entry.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-0000000", "0000000", "Client", "MetricDesigner", "WithMessage", "MetricDesignerUserException")]
        public static MetricDesignerUserException WithMessage(string message)
        {
            // The caller's text is used as given. The constructor defaults are kept, so
            // ResourceKey stays DynamicMessage, and no InvariantMessage is set because there is no
            // resource entry to look up in the invariant culture.
            return new MetricDesignerUserException(message)
                .AddMetadata();
        }

        /// <summary>
        /// This is the same as the single-argument overload but keeps the given exception as the
        /// inner exception, so the original failure stays reachable through InnerException while
        /// the user sees the supplied text.
        /// </summary>
        public static MetricDesignerUserException WithMessage(string message, global::System.Exception exception)
        {
            return new MetricDesignerUserException(message, exception)
                .AddMetadata();
        }

        /// <summary>
        /// The code, the suffix and the key named in this attribute must stay identical to the
        /// ExceptionCode and ResourceKey set in the initializer below, or the two descriptions of
        /// this exception will disagree.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-C0689F45", "C0689F45", "Client", "MetricDesigner", "AddingThisMetricWillResultInCircularReference", "MetricDesignerUserException")]
        public static MetricDesignerUserException AddingThisMetricWillResultInCircularReference()
        {
            // The resource property yields the text for the resource class's current culture. This
            // becomes the exception's Message, which is the version meant for the user.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.AddingThisMetricWillResultInCircularReference;
            // An object initializer runs after the constructor body. Its four values therefore
            // overwrite the DynamicMessage key and the 0000000 code that the constructor just
            // assigned, leaving the instance tagged with this entry's own code and key.
            var e = new MetricDesignerUserException(message)
                {
                    ExceptionCode = "Client-MetricDesigner-C0689F45",
                    ResourceKey = "AddingThisMetricWillResultInCircularReference",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            // The invariant lookup only happens when the resource culture is not the invariant
            // one. When it is invariant, Message already holds invariant text, and
            // InvariantMessage keeps whatever the base class leaves there.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // The key string must match the resource property read above. If it doesn't, the
                // invariant text could describe a different error from the localized Message, or
                // GetString may find nothing.
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("AddingThisMetricWillResultInCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last so that it sees the final code, key, file, group and
            // invariant text. The factory's declared return type means its result must be a
            // MetricDesignerUserException, which is what callers throw.
            return e.AddMetadata();
        }

        /// <summary>
        /// The code, the suffix and the key in this attribute match the initializer values below.
        /// The method name, the resource key and the fifth attribute argument all use the same
        /// text.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-E26C2D01", "E26C2D01", "Client", "MetricDesigner", "FailedToApplyChangesMadeToFulfillmentOptions", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToApplyChangesMadeToFulfillmentOptions(global::System.Exception exception)
        {
            // Unlike the parameterless factories, this one takes the causing exception and passes
            // it to the two-argument constructor. The failure that stopped the fulfillment-option
            // changes is therefore kept as InnerException beside the localized message.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToApplyChangesMadeToFulfillmentOptions;
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-E26C2D01",
                    ResourceKey = "FailedToApplyChangesMadeToFulfillmentOptions",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            // The same culture test as in the other factories decides whether a second,
            // invariant-culture copy of the text is fetched.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToApplyChangesMadeToFulfillmentOptions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This is one of the formatted entries. The two object arguments fill placeholders in the
        /// resource text, and the causing exception is kept as the inner exception.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-FB58398D", "FB58398D", "Client", "MetricDesigner", "FailedToCopyAllValueOverridesFromTo", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToCopyAllValueOverridesFromTo(global::System.Exception exception, object arg0, object arg1)
        {
            // string.Format substitutes arg0 for {0} and arg1 for {1}. For example, "Plan A" and
            // "Plan B" replace those markers in the localized template, and a null argument is
            // written as an empty string. A template that refers to {2} or higher throws
            // FormatException here, before any exception object exists.
            var message = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToCopyAllValueOverridesFromTo, arg0, arg1);
            // Because the message is already formatted, the constructor receives finished text.
            // ResourceKey below still names the unformatted template, so the entry can be found
            // again without the arguments.
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-FB58398D",
                    ResourceKey = "FailedToCopyAllValueOverridesFromTo",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            // When the culture check passes, the invariant template is formatted with the same two
            // arguments, so both texts name the same source and target.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted separately from the localized one using the
                // same arg0 and arg1. No format provider is given, so the arguments are rendered
                // with the current culture. For example, a double 1.5 appears as 1,5 under a
                // culture that uses a decimal comma, even in InvariantMessage.
                e.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyAllValueOverridesFromTo", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This takes the exception that interrupted the clipboard copy. The text has no
        /// placeholders, so no arguments are accepted.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-51D5A231", "51D5A231", "Client", "MetricDesigner", "FailedToCopyCurrentResultsToClipboard", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToCopyCurrentResultsToClipboard(global::System.Exception exception)
        {
            // The resource text is used directly without string.Format. Braces in this template
            // would therefore appear literally rather than being treated as placeholders.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToCopyCurrentResultsToClipboard;
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-51D5A231",
                    ResourceKey = "FailedToCopyCurrentResultsToClipboard",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyCurrentResultsToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This code is one character shorter than its neighbours'. The same shortened text appears
        /// in the attribute and the initializer, so the two still match each other.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-564E073", "564E073", "Client", "MetricDesigner", "FailedToCopyCurrentViewOverridesFromTo", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToCopyCurrentViewOverridesFromTo(global::System.Exception exception, object arg0, object arg1)
        {
            // The procedure is the same as for the value-override entry above. The two arguments
            // fill {0} and {1} of this entry's own template, and a mismatched template throws
            // FormatException before the exception object is built.
            var message = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToCopyCurrentViewOverridesFromTo, arg0, arg1);
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-564E073",
                    ResourceKey = "FailedToCopyCurrentViewOverridesFromTo",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with the same arguments in the same order.
                // Swapping arg0 and arg1 in only one of the two string.Format calls would make
                // Message and InvariantMessage name opposite directions.
                e.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyCurrentViewOverridesFromTo", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The causing exception from the Excel export is kept as the inner exception, while the
        /// user sees only the resource text.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-B0AC9846", "B0AC9846", "Client", "MetricDesigner", "FailedToExportMetricResultsToExcel", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToExportMetricResultsToExcel(global::System.Exception exception)
        {
            // The localized template is read once, and the same text becomes Message unchanged.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToExportMetricResultsToExcel;
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-B0AC9846",
                    ResourceKey = "FailedToExportMetricResultsToExcel",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToExportMetricResultsToExcel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The import counterpart of the export entry above. It also wraps the exception that ended
        /// the import.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-997E5A26", "997E5A26", "Client", "MetricDesigner", "FailedToImportResultsFromExcel", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToImportResultsFromExcel(global::System.Exception exception)
        {
            // The text is taken straight from the resource property, with no arguments inserted.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToImportResultsFromExcel;
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-997E5A26",
                    ResourceKey = "FailedToImportResultsFromExcel",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToImportResultsFromExcel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This wraps a failure while managing fulfillment options. Its code and key differ from
        /// the failure to apply changes to them, so the two cases can be told apart.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-9ECE6C27", "9ECE6C27", "Client", "MetricDesigner", "FailedToManageFulfillmentOptions", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToManageFulfillmentOptions(global::System.Exception exception)
        {
            // The current-culture resource text is used as Message.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToManageFulfillmentOptions;
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-9ECE6C27",
                    ResourceKey = "FailedToManageFulfillmentOptions",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToManageFulfillmentOptions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This wraps the exception thrown while refreshing objects and updating results, keeping
        /// it reachable through InnerException.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-E1B2F1A7", "E1B2F1A7", "Client", "MetricDesigner", "FailedToRefreshObjectsAndUpdateResults", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToRefreshObjectsAndUpdateResults(global::System.Exception exception)
        {
            // No formatting is applied, so the resource text appears exactly as stored.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToRefreshObjectsAndUpdateResults;
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-E1B2F1A7",
                    ResourceKey = "FailedToRefreshObjectsAndUpdateResults",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToRefreshObjectsAndUpdateResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Like the other wrapping factories, this keeps the causing exception while tagging the
        /// instance with its own code and key.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-4AD18026", "4AD18026", "Client", "MetricDesigner", "FailedToUpdatePlanResults", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToUpdatePlanResults(global::System.Exception exception)
        {
            // The localized text is read from the resource property and used unchanged.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToUpdatePlanResults;
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-4AD18026",
                    ResourceKey = "FailedToUpdatePlanResults",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdatePlanResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The failure to open the associated dashboard is passed in and kept as the inner
        /// exception.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-B82C5484", "B82C5484", "Client", "MetricDesigner", "FailedToViewDashboardAssociatedWithTheseResults", "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToViewDashboardAssociatedWithTheseResults(global::System.Exception exception)
        {
            // The resource text becomes Message exactly as stored.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.FailedToViewDashboardAssociatedWithTheseResults;
            var e = new MetricDesignerUserException(message, exception)
                {
                    ExceptionCode = "Client-MetricDesigner-B82C5484",
                    ResourceKey = "FailedToViewDashboardAssociatedWithTheseResults",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToViewDashboardAssociatedWithTheseResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This factory has no parameters and uses the single-argument constructor, so the
        /// resulting exception has no inner exception. It reports a state of the data rather than
        /// wrapping a caught failure.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-A9FCF905", "A9FCF905", "Client", "MetricDesigner", "NoPlanFulfillmentDefinitionsHaveBeenDefined", "MetricDesignerUserException")]
        public static MetricDesignerUserException NoPlanFulfillmentDefinitionsHaveBeenDefined()
        {
            // The localized text is read once and stored as Message.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.NoPlanFulfillmentDefinitionsHaveBeenDefined;
            var e = new MetricDesignerUserException(message)
                {
                    ExceptionCode = "Client-MetricDesigner-A9FCF905",
                    ResourceKey = "NoPlanFulfillmentDefinitionsHaveBeenDefined",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("NoPlanFulfillmentDefinitionsHaveBeenDefined", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Like the other state-reporting factories, this has no inner exception and no message
        /// arguments. The same text is produced on every call for a given resource culture.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-D84C6E07", "D84C6E07", "Client", "MetricDesigner", "NoResultsAreCurrentlyBeingDisplayedToCopy", "MetricDesignerUserException")]
        public static MetricDesignerUserException NoResultsAreCurrentlyBeingDisplayedToCopy()
        {
            // The resource text becomes Message as stored.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.NoResultsAreCurrentlyBeingDisplayedToCopy;
            var e = new MetricDesignerUserException(message)
                {
                    ExceptionCode = "Client-MetricDesigner-D84C6E07",
                    ResourceKey = "NoResultsAreCurrentlyBeingDisplayedToCopy",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("NoResultsAreCurrentlyBeingDisplayedToCopy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This reports a request made while a refresh is already running. No inner exception is
        /// attached because nothing failed.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-62CFDBD3", "62CFDBD3", "Client", "MetricDesigner", "PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain", "MetricDesignerUserException")]
        public static MetricDesignerUserException PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain()
        {
            // The localized text is taken straight from the resource property.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain;
            var e = new MetricDesignerUserException(message)
                {
                    ExceptionCode = "Client-MetricDesigner-62CFDBD3",
                    ResourceKey = "PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This has no parameters, and the result is tagged with its own code and key.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-FE18E2D9", "FE18E2D9", "Client", "MetricDesigner", "ThereAreNoCategoriesInCurrentResultsToCopy", "MetricDesignerUserException")]
        public static MetricDesignerUserException ThereAreNoCategoriesInCurrentResultsToCopy()
        {
            // The resource text is used unchanged as Message.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ThereAreNoCategoriesInCurrentResultsToCopy;
            var e = new MetricDesignerUserException(message)
                {
                    ExceptionCode = "Client-MetricDesigner-FE18E2D9",
                    ResourceKey = "ThereAreNoCategoriesInCurrentResultsToCopy",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("ThereAreNoCategoriesInCurrentResultsToCopy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This has no inner exception. It is distinct from the clipboard-copy failure above, which
        /// wraps a caught exception.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-B3795F9F", "B3795F9F", "Client", "MetricDesigner", "ThereIsNothingCurrentlyDisplayedToCopyToClipboard", "MetricDesignerUserException")]
        public static MetricDesignerUserException ThereIsNothingCurrentlyDisplayedToCopyToClipboard()
        {
            // The localized text is read once from the resource property.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ThereIsNothingCurrentlyDisplayedToCopyToClipboard;
            var e = new MetricDesignerUserException(message)
                {
                    ExceptionCode = "Client-MetricDesigner-B3795F9F",
                    ResourceKey = "ThereIsNothingCurrentlyDisplayedToCopyToClipboard",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("ThereIsNothingCurrentlyDisplayedToCopyToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This reports that Excel could not be found rather than wrapping an exception, so it uses
        /// the message-only constructor.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-EE807636", "EE807636", "Client", "MetricDesigner", "UnableToFindInstalledCopyOfExcel", "MetricDesignerUserException")]
        public static MetricDesignerUserException UnableToFindInstalledCopyOfExcel()
        {
            // The resource text becomes Message as stored.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.UnableToFindInstalledCopyOfExcel;
            var e = new MetricDesignerUserException(message)
                {
                    ExceptionCode = "Client-MetricDesigner-EE807636",
                    ResourceKey = "UnableToFindInstalledCopyOfExcel",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("UnableToFindInstalledCopyOfExcel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// This is the last factory in the class. Like the others without parameters, it fills in
        /// the code, the key, the file, the group and possibly the invariant text, then passes the
        /// instance through AddMetadata.
        /// </summary>
        [Shared.ExceptionDisplayAttribute("Client-MetricDesigner-9B2B13A0", "9B2B13A0", "Client", "MetricDesigner", "ValueForThisMetricCannotBeOverridden", "MetricDesignerUserException")]
        public static MetricDesignerUserException ValueForThisMetricCannotBeOverridden()
        {
            // The localized text is read and used directly, with no formatting.
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ValueForThisMetricCannotBeOverridden;
            var e = new MetricDesignerUserException(message)
                {
                    ExceptionCode = "Client-MetricDesigner-9B2B13A0",
                    ResourceKey = "ValueForThisMetricCannotBeOverridden",
                    ResourceFileName = "MetricDesigner",
                    ResourceGroupName = "Client"
                };
            // As in every factory above, the invariant-culture text is fetched only when the
            // resource culture is not invariant. This keeps InvariantMessage set only when it
            // differs in culture from Message.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.MetricDesigner.ResourceManager.GetString("ValueForThisMetricCannotBeOverridden", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    }
}
