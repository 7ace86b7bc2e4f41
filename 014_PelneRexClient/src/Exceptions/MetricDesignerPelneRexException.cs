/*
 * Builds the exceptions raised for metric designer failures in the client, each carrying a message
 * plus a resource file name, group, key and code by which its text can be found again. The
 * constructors give a general form whose code ends in 0000000 and whose key is DynamicMessage,
 * with the caller's text as the message. Each factory with an ExceptionDisplay attribute builds
 * the exception from localized resource text, formatted with the caller's arguments where it takes
 * any. It then overwrites the four identifiers through an object initializer, stores the
 * invariant-culture text in InvariantMessage when the resource culture is not invariant, and
 * returns the result of AddMetadata. In every such factory the code equals the attribute's first
 * argument and the resource key equals the method name.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every constructor assigns the same four identifiers. An instance built directly rather than
    /// through a named factory therefore reports code Client-MetricDesigner-0000000 and resource
    /// key DynamicMessage, and its message is whatever text the caller supplied.
    /// </summary>
    public class MetricDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// No base arguments are passed, so the base parameterless constructor runs first and the
        /// message is left to whatever that default produces.
        /// </summary>
        public MetricDesignerPelneRexException()
        {
            // These assignments run after the base constructor has finished, so they replace any
            // values the base may have set for the same properties.
            this.ResourceFileName = "MetricDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            // The code string is the group, the file name and a suffix joined by hyphens. The
            // named factories follow the same pattern with their own suffix.
            this.ExceptionCode = "Client-MetricDesigner-0000000";

        }
        /// <summary>
        /// The message goes straight to the base constructor, and the identifiers below are the
        /// same generic ones as in the parameterless form.
        /// </summary>
        public MetricDesignerPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "MetricDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-MetricDesigner-0000000";
        }
        /// <summary>
        /// Keeps the caller's message and passes inner on through the base constructor, so the
        /// original failure stays attached to the new exception.
        /// </summary>
        public MetricDesignerPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "MetricDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-MetricDesigner-0000000";
        }
        /// <summary>
        /// Wraps free caller text under the generic code. The attribute lists the code, its suffix,
        /// the group, the file, the method name and the type name in that order, the same layout
        /// every attribute below uses.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-0000000", "0000000", "Client", "MetricDesigner", "WithMessage", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException WithMessage(string message)
        {
            // The returned value is what AddMetadata returns, not the bare constructed instance,
            // so callers should throw or log that result.
            return new MetricDesignerPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// This overload has no ExceptionDisplay attribute but shares the generic 0000000 code and
        /// DynamicMessage key through the two-argument constructor.
        /// </summary>
        public static MetricDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new MetricDesignerPelneRexException(message, exception).AddMetadata();
        }
        /// <summary>
        /// Takes only the inner exception. The message is the fixed resource text for this key, so
        /// callers cannot add their own wording.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-6E1EB6F2", "6E1EB6F2", "Client", "MetricDesigner", "ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided(Exception exception)
        {
            // The object initializer runs after the constructor body. For example, the constructor
            // first sets ResourceKey to DynamicMessage and the code to
            // Client-MetricDesigner-0000000, and the initializer then replaces them with this
            // method's key and the code ending in 6E1EB6F2.
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided, exception)
            {
                ExceptionCode = "Client-MetricDesigner-6E1EB6F2",
                ResourceKey = "ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            // When the resource culture is invariant, Message already holds the invariant text, so
            // InvariantMessage is left unset here. Otherwise a second, culture-independent copy is
            // stored next to the localized Message.
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // This lookup passes the invariant culture, so ResourceManager resolves it against
                // the invariant resources whatever the current UI culture is.
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied only after the identifiers and InvariantMessage are in place,
            // so whatever it adds can see the final values.
            return ex.AddMetadata();
        }
        /// <summary>
        /// Takes no inner exception and no arguments, so the exception is built with the
        /// single-argument constructor and carries no InnerException from here.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-12FDE8B6", "12FDE8B6", "Client", "MetricDesigner", "ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned()
        {
            // The message comes from the resource accessor for this key, resolved through the
            // resource class's own culture setting.
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned)
            {
                ExceptionCode = "Client-MetricDesigner-12FDE8B6",
                ResourceKey = "ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the invariant resources have no
                // entry for the key, in which case InvariantMessage ends up null.
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Reports a failure while adding a fulfillment item. The caught exception becomes the
        /// inner exception, while Message stays the fixed resource text.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-A77C6EF1", "A77C6EF1", "Client", "MetricDesigner", "FailedToAddFulfillmentItemToToolboxAndInteraction", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToAddFulfillmentItemToToolboxAndInteraction(Exception exception)
        {
            // Same shape as the factories above: localized text plus inner exception, then the
            // four identifiers replaced in the initializer.
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToAddFulfillmentItemToToolboxAndInteraction, exception)
            {
                ExceptionCode = "Client-MetricDesigner-A77C6EF1",
                ResourceKey = "FailedToAddFulfillmentItemToToolboxAndInteraction",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToAddFulfillmentItemToToolboxAndInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The code suffix and the resource key are the only values that distinguish this factory
        /// from its neighbours. Changing either one should keep the attribute's first two arguments
        /// in step with it.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-E61568A1", "E61568A1", "Client", "MetricDesigner", "FailedToApplyExpandedNodeList", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToApplyExpandedNodeList(Exception exception)
        {
            // The resource key in the initializer must match the name used in the GetString call
            // below, or Message and InvariantMessage would describe different entries.
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToApplyExpandedNodeList, exception)
            {
                ExceptionCode = "Client-MetricDesigner-E61568A1",
                ResourceKey = "FailedToApplyExpandedNodeList",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToApplyExpandedNodeList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure of the first-switch check under its own code, so it can be told apart
        /// from the other switch-related failure further down.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-BB535664", "BB535664", "Client", "MetricDesigner", "FailedToCheckFirstSwitch", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToCheckFirstSwitch(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToCheckFirstSwitch, exception)
            {
                ExceptionCode = "Client-MetricDesigner-BB535664",
                ResourceKey = "FailedToCheckFirstSwitch",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToCheckFirstSwitch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The only factory here that takes three format arguments. They fill placeholders in the
        /// resource template, and a null argument is formatted as an empty string by string.Format.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-61BAF3B2", "61BAF3B2", "Client", "MetricDesigner", "FailedToCopyMetricResultOverridesFor", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToCopyMetricResultOverridesFor(Exception exception, object? arg0, object? arg1, object? arg2)
        {
            // Formats the localized template. For example, a template with {0}, {1} and {2},
            // called with 7, null and "x", gets "7", an empty string and "x" in those places. No
            // format provider is passed, so numbers and dates in the arguments use the current
            // culture.
            var ex = new MetricDesignerPelneRexException(string.Format(PelneRexExceptions.MetricDesigner.FailedToCopyMetricResultOverridesFor, arg0, arg1, arg2), exception)
            {
                ExceptionCode = "Client-MetricDesigner-61BAF3B2",
                ResourceKey = "FailedToCopyMetricResultOverridesFor",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // The same three arguments fill the invariant template. Because no provider is
                // passed here either, any numeric or date argument is still formatted by the
                // current culture, not the invariant one.
                ex.InvariantMessage = string.Format(PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyMetricResultOverridesFor", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Takes the inner exception and two format arguments. A template that referred to {2} or
        /// higher would make string.Format throw FormatException, because only indexes 0 and 1 are
        /// supplied.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-5CF2F622", "5CF2F622", "Client", "MetricDesigner", "FailedToCopyMetricResultOverridesTheMetricResultIsNull", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToCopyMetricResultOverridesTheMetricResultIsNull(Exception exception, object? arg0, object? arg1)
        {
            // Arguments are applied in the order given, so arg0 fills {0} and arg1 fills {1},
            // whatever order the placeholders appear in within the text.
            var ex = new MetricDesignerPelneRexException(string.Format(PelneRexExceptions.MetricDesigner.FailedToCopyMetricResultOverridesTheMetricResultIsNull, arg0, arg1), exception)
            {
                ExceptionCode = "Client-MetricDesigner-5CF2F622",
                ResourceKey = "FailedToCopyMetricResultOverridesTheMetricResultIsNull",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same two arguments, so InvariantMessage
                // and Message differ only in the language of the surrounding text.
                ex.InvariantMessage = string.Format(PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyMetricResultOverridesTheMetricResultIsNull", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The counterpart to the add-fulfillment-item factory, with its own code, so adding and
        /// removing failures stay separable in logs.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-35FB9D87", "35FB9D87", "Client", "MetricDesigner", "FailedToRemoveFulfillmentItemFromToolboxAndInteraction", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToRemoveFulfillmentItemFromToolboxAndInteraction(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToRemoveFulfillmentItemFromToolboxAndInteraction, exception)
            {
                ExceptionCode = "Client-MetricDesigner-35FB9D87",
                ResourceKey = "FailedToRemoveFulfillmentItemFromToolboxAndInteraction",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToRemoveFulfillmentItemFromToolboxAndInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Reports a failure while returning the expanded node list, as distinct from the earlier
        /// factory for applying such a list.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-63BB2781", "63BB2781", "Client", "MetricDesigner", "FailedToReturnListOfExpandedNodes", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToReturnListOfExpandedNodes(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToReturnListOfExpandedNodes, exception)
            {
                ExceptionCode = "Client-MetricDesigner-63BB2781",
                ResourceKey = "FailedToReturnListOfExpandedNodes",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToReturnListOfExpandedNodes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Covers a failure while starting the metric tree view update. Callers pass the caught
        /// exception so that it is kept as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-BA39F64B", "BA39F64B", "Client", "MetricDesigner", "FailedToStartUpdatingMetricTreeView", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToStartUpdatingMetricTreeView(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToStartUpdatingMetricTreeView, exception)
            {
                ExceptionCode = "Client-MetricDesigner-BA39F64B",
                ResourceKey = "FailedToStartUpdatingMetricTreeView",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToStartUpdatingMetricTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The key keeps its mixed-case spelling. The ResourceKey and the GetString key must both
        /// use exactly this text to find the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-8B39A9A4", "8B39A9A4", "Client", "MetricDesigner", "FailedToUpdateChangerTextOnMetricchoicepanel", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateChangerTextOnMetricchoicepanel(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToUpdateChangerTextOnMetricchoicepanel, exception)
            {
                ExceptionCode = "Client-MetricDesigner-8B39A9A4",
                ResourceKey = "FailedToUpdateChangerTextOnMetricchoicepanel",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateChangerTextOnMetricchoicepanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Same pattern: one caught exception in, one exception out carrying this method's code and
        /// key.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-B856C140", "B856C140", "Client", "MetricDesigner", "FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions, exception)
            {
                ExceptionCode = "Client-MetricDesigner-B856C140",
                ResourceKey = "FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Reports that the generic panel failed to update after the attached metric changed. The
        /// inner exception keeps the underlying cause.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-964F9598", "964F9598", "Client", "MetricDesigner", "FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged, exception)
            {
                ExceptionCode = "Client-MetricDesigner-964F9598",
                ResourceKey = "FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Distinct from the check-first-switch factory above. This one covers updating results
        /// with the current switch, under its own code.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-5AA76B62", "5AA76B62", "Client", "MetricDesigner", "FailedToUpdateMetricResultsUsingCurrentSwitch", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateMetricResultsUsingCurrentSwitch(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToUpdateMetricResultsUsingCurrentSwitch, exception)
            {
                ExceptionCode = "Client-MetricDesigner-5AA76B62",
                ResourceKey = "FailedToUpdateMetricResultsUsingCurrentSwitch",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateMetricResultsUsingCurrentSwitch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Wraps a failure while updating the navigation toolbox, with the same initializer and
        /// invariant-message steps as the other single-argument factories.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-D4E9D344", "D4E9D344", "Client", "MetricDesigner", "FailedToUpdateNavigationToolbox", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateNavigationToolbox(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToUpdateNavigationToolbox, exception)
            {
                ExceptionCode = "Client-MetricDesigner-D4E9D344",
                ResourceKey = "FailedToUpdateNavigationToolbox",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateNavigationToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Takes no exception because this case arises when no error information exists. The
        /// exception is built with the message-only constructor, and InnerException is not set
        /// here.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-D1323984", "D1323984", "Client", "MetricDesigner", "FailedToUpdatePlanResultsButNoErrorInformationWasProvided", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdatePlanResultsButNoErrorInformationWasProvided()
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToUpdatePlanResultsButNoErrorInformationWasProvided)
            {
                ExceptionCode = "Client-MetricDesigner-D1323984",
                ResourceKey = "FailedToUpdatePlanResultsButNoErrorInformationWasProvided",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdatePlanResultsButNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The last factory follows the same order as the others: build with localized text,
        /// override the identifiers, add the invariant text when needed, then return the result of
        /// AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-C0CA7429", "C0CA7429", "Client", "MetricDesigner", "FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric(Exception exception)
        {
            var ex = new MetricDesignerPelneRexException(PelneRexExceptions.MetricDesigner.FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric, exception)
            {
                ExceptionCode = "Client-MetricDesigner-C0CA7429",
                ResourceKey = "FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
