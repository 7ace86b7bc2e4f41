/*
 * Builds the user-facing exceptions for the metric designer: each static factory creates a
 * MetricDesignerUserException whose message comes from the UserExceptions.MetricDesigner resource
 * class, then stamps it with an exception code, a resource key, a resource file name and a group
 * name. When the resource class's Culture is not reported as the invariant UI culture, the factory
 * also looks the same key up in the invariant culture and stores it as InvariantMessage, so the
 * exception carries both texts. Each factory finishes by passing the instance through AddMetadata
 * and returning that result. The constructors only set the generic "DynamicMessage" defaults,
 * which the keyed factories overwrite.
 */
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;
using ExceptionExtensions = PelneRex.Shared.ExceptionExtensions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every instance has ResourceFileName "MetricDesigner" and ResourceGroupName "Client". Only
    /// ResourceKey and ExceptionCode differ between factories; the constructors alone leave them at
    /// "DynamicMessage" and the all-zero code.
    /// </summary>
    public class MetricDesignerUserException : UserException
    {
        /// <summary>
        /// Sets the four resource properties after the base constructor has run, so a bare instance
        /// still names a resource file, group, key and code instead of leaving them to
        /// UserException.
        /// </summary>
        public MetricDesignerUserException() : base()
        {
            ResourceFileName = "MetricDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-MetricDesigner-0000000";
        }

        /// <summary>
        /// Keeps the caller's message as the exception text and applies the same four defaults as
        /// the parameterless constructor. Every keyed factory goes through this constructor or the
        /// next one.
        /// </summary>
        public MetricDesignerUserException(string message) : base(message)
        {
            ResourceFileName = "MetricDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-MetricDesigner-0000000";
        }

        /// <summary>
        /// Same defaults as the other constructors, with the inner exception handed to the base so
        /// the original failure stays reachable from the wrapper.
        /// </summary>
        public MetricDesignerUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "MetricDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-MetricDesigner-0000000";
        }

        /// <summary>
        /// The attribute repeats the full code, its trailing segment after
        /// "Client-MetricDesigner-", the group, the file, a name and the class name. For this
        /// factory the fifth argument names the method, while the instance's ResourceKey stays
        /// "DynamicMessage" from the constructor.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-0000000",
            "0000000",
            "Client",
            "MetricDesigner",
            "WithMessage",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException WithMessage(string message)
        {
            // No InvariantMessage is set here, because the text is supplied by the caller rather
            // than read from a resource key; code and key remain the constructor defaults.
            return new MetricDesignerUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, but the passed exception becomes InnerException;
        /// the constructor defaults are again left unchanged.
        /// </summary>
        public static MetricDesignerUserException WithMessage(string message, Exception exception)
        {
            return new MetricDesignerUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// In the keyed factories the attribute strings duplicate the literals in the method body:
        /// the first argument equals ExceptionCode and the fifth equals ResourceKey and the method
        /// name. Changing one without the other makes the attribute and the instance disagree.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-C0689F45",
            "C0689F45",
            "Client",
            "MetricDesigner",
            "AddingThisMetricWillResultInCircularReference",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException AddingThisMetricWillResultInCircularReference()
        {
            // The object initializer runs after the constructor body, so these assignments replace
            // the "DynamicMessage" key and the all-zero code that the constructor just set.
            // ResourceFileName and ResourceGroupName are assigned again with the same values.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.AddingThisMetricWillResultInCircularReference)
            {
                ExceptionCode = "Client-MetricDesigner-C0689F45",
                ResourceKey = "AddingThisMetricWillResultInCircularReference",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            // The invariant lookup is skipped when the resource class's Culture is reported as the
            // invariant UI culture, since the message read above would then already be the
            // invariant text; InvariantMessage is left unset in that case.
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // GetString is called with the same key as ResourceKey but with
                // CultureInfo.InvariantCulture forced, so the result does not depend on the
                // Culture setting used for the message. If the key is misspelled, the two texts
                // stop matching.
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("AddingThisMetricWillResultInCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after ExceptionCode, ResourceKey and InvariantMessage
            // hold their final values, and its result is what the caller receives.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught failure: the exception parameter becomes InnerException, while the
        /// visible message is the fixed resource text for this key.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-E26C2D01",
            "E26C2D01",
            "Client",
            "MetricDesigner",
            "FailedToApplyChangesMadeToFulfillmentOptions",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToApplyChangesMadeToFulfillmentOptions(
            System.Exception exception)
        {
            // Passing inner here preserves the underlying error; the resource message itself takes
            // no arguments.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.FailedToApplyChangesMadeToFulfillmentOptions,
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-E26C2D01",
                ResourceKey = "FailedToApplyChangesMadeToFulfillmentOptions",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            // Same culture check as the other factories: the invariant copy is fetched only
            // outside the invariant UI culture.
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToApplyChangesMadeToFulfillmentOptions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This factory formats its message: arg0 and arg1 fill the resource text's placeholders.
        /// For example, with arg0 "North" and arg1 "South", a text containing {0} and {1} receives
        /// "North" in the first slot and "South" in the second; a null argument formats as empty
        /// text.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-FB58398D",
            "FB58398D",
            "Client",
            "MetricDesigner",
            "FailedToCopyAllValueOverridesFromTo",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToCopyAllValueOverridesFromTo(
            System.Exception exception,
            object arg0, object arg1)
        {
            // string.Format is given no IFormatProvider, so numbers or dates in arg0 and arg1 are
            // formatted with the current culture. A placeholder index above {1} in the resource
            // text makes string.Format throw FormatException.
            var ex = new MetricDesignerUserException(
                message: string.Format(UserExceptions.MetricDesigner.FailedToCopyAllValueOverridesFromTo, arg0, arg1),
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-FB58398D",
                ResourceKey = "FailedToCopyAllValueOverridesFromTo",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            // The arguments are applied twice, once to the localized text and once to the
            // invariant text, so both messages name the same objects.
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same two arguments and again
                // without a provider, so the argument values in InvariantMessage also use the
                // current culture's formatting.
                ex.InvariantMessage = string.Format(UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyAllValueOverridesFromTo", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while copying results; the message text has no placeholders, and the
        /// inner exception keeps the cause.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-51D5A231",
            "51D5A231",
            "Client",
            "MetricDesigner",
            "FailedToCopyCurrentResultsToClipboard",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToCopyCurrentResultsToClipboard(
            System.Exception exception)
        {
            // Only the inner exception varies between calls; the code and key are fixed literals.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.FailedToCopyCurrentResultsToClipboard,
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-51D5A231",
                ResourceKey = "FailedToCopyCurrentResultsToClipboard",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyCurrentResultsToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Second formatted factory; it follows the same two-argument rules as
        /// FailedToCopyAllValueOverridesFromTo, with its own key and code.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-564E073",
            "564E073",
            "Client",
            "MetricDesigner",
            "FailedToCopyCurrentViewOverridesFromTo",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToCopyCurrentViewOverridesFromTo(
            System.Exception exception,
            object arg0, object arg1)
        {
            // arg0 and arg1 fill the localized template here; the invariant copy below repeats the
            // same formatting.
            var ex = new MetricDesignerUserException(
                message: string.Format(UserExceptions.MetricDesigner.FailedToCopyCurrentViewOverridesFromTo, arg0, arg1),
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-564E073",
                ResourceKey = "FailedToCopyCurrentViewOverridesFromTo",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // Same key as the initializer's ResourceKey, looked up in the invariant culture
                // and formatted with arg0 and arg1.
                ex.InvariantMessage = string.Format(UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyCurrentViewOverridesFromTo", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wrapping factory for export failures; the caught exception is kept as InnerException.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-B0AC9846",
            "B0AC9846",
            "Client",
            "MetricDesigner",
            "FailedToExportMetricResultsToExcel",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToExportMetricResultsToExcel(
            System.Exception exception)
        {
            // The message is the resource property's value as read here; nothing is formatted into
            // it.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.FailedToExportMetricResultsToExcel,
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-B0AC9846",
                ResourceKey = "FailedToExportMetricResultsToExcel",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToExportMetricResultsToExcel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wrapping factory for import failures; same construction steps as the export factory,
        /// with a different key and code.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-997E5A26",
            "997E5A26",
            "Client",
            "MetricDesigner",
            "FailedToImportResultsFromExcel",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToImportResultsFromExcel(
            System.Exception exception)
        {
            // The exception argument is passed through unchanged as the inner exception.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.FailedToImportResultsFromExcel,
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-997E5A26",
                ResourceKey = "FailedToImportResultsFromExcel",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToImportResultsFromExcel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wrapping factory whose key, code and attribute all use the name
        /// FailedToManageFulfillmentOptions.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-9ECE6C27",
            "9ECE6C27",
            "Client",
            "MetricDesigner",
            "FailedToManageFulfillmentOptions",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToManageFulfillmentOptions(
            System.Exception exception)
        {
            // The initializer again overrides the constructor's default key and code before any
            // culture check.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.FailedToManageFulfillmentOptions,
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-9ECE6C27",
                ResourceKey = "FailedToManageFulfillmentOptions",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToManageFulfillmentOptions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wrapping factory; the literal key appears three times in this method and once in the
        /// attribute, and all four must stay the same.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-E1B2F1A7",
            "E1B2F1A7",
            "Client",
            "MetricDesigner",
            "FailedToRefreshObjectsAndUpdateResults",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToRefreshObjectsAndUpdateResults(
            System.Exception exception)
        {
            // Message and inner exception go to the two-argument constructor; the key and code are
            // set afterwards by the initializer.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.FailedToRefreshObjectsAndUpdateResults,
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-E1B2F1A7",
                ResourceKey = "FailedToRefreshObjectsAndUpdateResults",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToRefreshObjectsAndUpdateResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Wrapping factory for plan result updates; it is built in the same order: construct,
        /// override, optional invariant text, AddMetadata.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-4AD18026",
            "4AD18026",
            "Client",
            "MetricDesigner",
            "FailedToUpdatePlanResults",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToUpdatePlanResults(
            System.Exception exception)
        {
            // The inner exception keeps the caller's failure beneath this resource message.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.FailedToUpdatePlanResults,
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-4AD18026",
                ResourceKey = "FailedToUpdatePlanResults",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdatePlanResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Last of the wrapping factories; like the others, it takes one exception and no
        /// formatting arguments.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-B82C5484",
            "B82C5484",
            "Client",
            "MetricDesigner",
            "FailedToViewDashboardAssociatedWithTheseResults",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException FailedToViewDashboardAssociatedWithTheseResults(
            System.Exception exception)
        {
            // InnerException is whatever the caller passes, including null, which the base
            // constructor receives as is.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.FailedToViewDashboardAssociatedWithTheseResults,
                inner: exception)
            {
                ExceptionCode = "Client-MetricDesigner-B82C5484",
                ResourceKey = "FailedToViewDashboardAssociatedWithTheseResults",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("FailedToViewDashboardAssociatedWithTheseResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Factories from here on take no arguments and wrap nothing: they produce an exception
        /// from the resource text alone, with no InnerException.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-A9FCF905",
            "A9FCF905",
            "Client",
            "MetricDesigner",
            "NoPlanFulfillmentDefinitionsHaveBeenDefined",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException NoPlanFulfillmentDefinitionsHaveBeenDefined()
        {
            // Built with the message-only constructor; the initializer then replaces the default
            // key and code.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.NoPlanFulfillmentDefinitionsHaveBeenDefined)
            {
                ExceptionCode = "Client-MetricDesigner-A9FCF905",
                ResourceKey = "NoPlanFulfillmentDefinitionsHaveBeenDefined",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("NoPlanFulfillmentDefinitionsHaveBeenDefined", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Argument-free factory; apart from its key and code, its body matches the other
        /// argument-free factories.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-D84C6E07",
            "D84C6E07",
            "Client",
            "MetricDesigner",
            "NoResultsAreCurrentlyBeingDisplayedToCopy",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException NoResultsAreCurrentlyBeingDisplayedToCopy()
        {
            // Only the message-only constructor is used, so InnerException stays unset.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.NoResultsAreCurrentlyBeingDisplayedToCopy)
            {
                ExceptionCode = "Client-MetricDesigner-D84C6E07",
                ResourceKey = "NoResultsAreCurrentlyBeingDisplayedToCopy",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("NoResultsAreCurrentlyBeingDisplayedToCopy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Argument-free factory whose resource key is also its method name and the attribute's
        /// fifth argument.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-62CFDBD3",
            "62CFDBD3",
            "Client",
            "MetricDesigner",
            "PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain()
        {
            // Same build steps as the other argument-free factories, with this method's own key
            // and code.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain)
            {
                ExceptionCode = "Client-MetricDesigner-62CFDBD3",
                ResourceKey = "PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("PleaseWaitUntilCurrentRefreshCompletesBeforeTryingAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Argument-free factory; the text is fixed per culture because no values are formatted in.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-FE18E2D9",
            "FE18E2D9",
            "Client",
            "MetricDesigner",
            "ThereAreNoCategoriesInCurrentResultsToCopy",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException ThereAreNoCategoriesInCurrentResultsToCopy()
        {
            // The initializer's ResourceKey must match both the property read in the message and
            // the invariant GetString key.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.ThereAreNoCategoriesInCurrentResultsToCopy)
            {
                ExceptionCode = "Client-MetricDesigner-FE18E2D9",
                ResourceKey = "ThereAreNoCategoriesInCurrentResultsToCopy",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("ThereAreNoCategoriesInCurrentResultsToCopy", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Argument-free factory; its message and invariant text are read from the same key in
        /// different cultures.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-B3795F9F",
            "B3795F9F",
            "Client",
            "MetricDesigner",
            "ThereIsNothingCurrentlyDisplayedToCopyToClipboard",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException ThereIsNothingCurrentlyDisplayedToCopyToClipboard()
        {
            // Message-only constructor, then the key and code override.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.ThereIsNothingCurrentlyDisplayedToCopyToClipboard)
            {
                ExceptionCode = "Client-MetricDesigner-B3795F9F",
                ResourceKey = "ThereIsNothingCurrentlyDisplayedToCopyToClipboard",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("ThereIsNothingCurrentlyDisplayedToCopyToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Argument-free factory; the code's trailing segment repeats the attribute's second
        /// argument.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-EE807636",
            "EE807636",
            "Client",
            "MetricDesigner",
            "UnableToFindInstalledCopyOfExcel",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException UnableToFindInstalledCopyOfExcel()
        {
            // Built exactly as the other argument-free factories, differing only in key and code.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.UnableToFindInstalledCopyOfExcel)
            {
                ExceptionCode = "Client-MetricDesigner-EE807636",
                ResourceKey = "UnableToFindInstalledCopyOfExcel",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("UnableToFindInstalledCopyOfExcel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Final factory; it has no parameters and follows the same four steps as every keyed
        /// factory in the class.
        /// </summary>
        [ExceptionDisplay(
            "Client-MetricDesigner-9B2B13A0",
            "9B2B13A0",
            "Client",
            "MetricDesigner",
            "ValueForThisMetricCannotBeOverridden",
            "MetricDesignerUserException")]
        public static MetricDesignerUserException ValueForThisMetricCannotBeOverridden()
        {
            // Key, code, file and group are set by the initializer before the invariant text is
            // fetched.
            var ex = new MetricDesignerUserException(
                message: UserExceptions.MetricDesigner.ValueForThisMetricCannotBeOverridden)
            {
                ExceptionCode = "Client-MetricDesigner-9B2B13A0",
                ResourceKey = "ValueForThisMetricCannotBeOverridden",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MetricDesigner.ResourceManager.GetString("ValueForThisMetricCannotBeOverridden", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is again the last call, so it sees the final key, code and any
            // InvariantMessage.
            return ex.AddMetadata();
        }
    }
}
