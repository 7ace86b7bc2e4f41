/*
 * Builds the exceptions raised by the metric designer, each carrying a fixed code and resource key
 * so a failure can be identified whatever language its message is in. The constructors give every
 * instance a generic code and the DynamicMessage key. Each named factory reads its text from the
 * MetricDesigner resource class and replaces the code and key in an object initializer. When that
 * class is not on the invariant UI culture, the factory also looks up the same entry in the
 * invariant culture and stores it as InvariantMessage. Every factory then passes the instance
 * through AddMetadata and returns that call's result, so callers throw what the factory hands
 * back.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions // Namespace must NOT vary by locale.
{
    /// <summary>
    /// Every factory below sets the same four values: ExceptionCode, ResourceKey, ResourceFileName
    /// and ResourceGroupName. The ResourceKey must match the member read from
    /// PelneRexExceptions.MetricDesigner and the string passed to GetString, or the localized
    /// message and the invariant one come from different entries.
    /// </summary>
    public class MetricDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// The base constructor runs first, and the four assignments below overwrite whatever it
        /// set. An instance built this way therefore reports the generic code and the
        /// DynamicMessage key, with the base's default message.
        /// </summary>
        public MetricDesignerPelneRexException() : 
            base()
        {
            // The named factories assign this same file and group pair again in their
            // initializers. Changing the values here alone leaves every named factory's instances
            // unchanged.
            ResourceFileName = "MetricDesigner";
            ResourceGroupName = "Client";
            // DynamicMessage marks text that did not come from a named resource entry. Factories
            // that read an entry replace it, while both WithMessage factories keep it.
            ResourceKey = "DynamicMessage";
            // This all-zero suffix is the generic code, shared by the constructors and both
            // WithMessage factories. Each named factory swaps in its own suffix after
            // construction.
            ExceptionCode = "Client-MetricDesigner-0000000";
        }

        /// <summary>
        /// The caller's text becomes the base message as given. The key stays DynamicMessage
        /// because nothing here ties that text to a resource entry.
        /// </summary>
        public MetricDesignerPelneRexException(string message) : 
            base(message)
        {
            ResourceFileName = "MetricDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-MetricDesigner-0000000";
        }

        /// <summary>
        /// Passes inner to the base, so the original failure and its stack stay reachable from this
        /// exception. Every named factory that takes an Exception builds through this constructor.
        /// </summary>
        public MetricDesignerPelneRexException(string message, Exception inner) : 
            base(message, inner)
        {
            ResourceFileName = "MetricDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-MetricDesigner-0000000";
        }

        // If you add, remove, or change a method signature, increment the number
        // on the end of "Client-MetricDesigner-0000000".
        [ExceptionDisplay("Client-MetricDesigner-0000000", "0000000", "Client", "MetricDesigner", "WithMessage", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException WithMessage(string message)
        {
            // No resource lookup happens here. The message is whatever text the caller passed, in
            // whatever language, and InvariantMessage is not assigned. The caller gets
            // AddMetadata's return value, not the bare instance.
            return new MetricDesignerPelneRexException(message).AddMetadata<MetricDesignerPelneRexException>();
        }

        // If you add, remove, or change a method signature, increment the number
        // on the end of "Client-MetricDesigner-0000000".
        public static MetricDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            // Works like the single-argument WithMessage but hands exception to the base as the
            // inner exception. The generic code and DynamicMessage key come from the constructor
            // untouched.
            return new MetricDesignerPelneRexException(message, exception).AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// The attribute repeats, in order: the full code, its bare suffix, the group, the resource
        /// file, the resource key and the class name. Its first and fifth arguments duplicate the
        /// initializer's ExceptionCode and ResourceKey, so a rename must touch both places to keep
        /// them equal.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-6E1EB6F2", "6E1EB6F2", "Client", "MetricDesigner", "ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided(Exception exception)
        {
            // The property is read at call time, so the text comes in whatever culture the
            // resource class is using at that moment. This string becomes the exception's Message.
            var message = PelneRexExceptions.MetricDesigner.ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided;
            // Object initializer assignments run after the constructor, which is why they win. The
            // constructor first sets the key to DynamicMessage and the code to
            // Client-MetricDesigner-0000000. This initializer then changes them to
            // ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided and
            // Client-MetricDesigner-6E1EB6F2.
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-6E1EB6F2",
                ResourceKey = "ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            // A second lookup is made only when the resource class is on a non-invariant UI
            // culture. When the check fails, this method leaves InvariantMessage unassigned.
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture explicitly makes this lookup independent of
                // any culture setting. The key string must equal ResourceKey.
                // ResourceManager.GetString returns null rather than throwing when no entry has
                // that name.
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("ErrorOccurredWhileCopyingCurrentResultsToStringBuilderProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is generic in the exception type, so its result is already typed as this
            // class. Returning that result rather than ex keeps whatever the call produced.
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        [ExceptionDisplay("Client-MetricDesigner-12FDE8B6", "12FDE8B6", "Client", "MetricDesigner", "ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned()
        {
            // This condition is itself the failure, so there is no caught exception to wrap. The
            // message-only constructor is used and no inner exception is passed to the base.
            var message = PelneRexExceptions.MetricDesigner.ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned;
            var ex = new MetricDesignerPelneRexException(message)
            {
                ExceptionCode = "Client-MetricDesigner-12FDE8B6",
                ResourceKey = "ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // The entry takes no arguments, so the invariant text is stored exactly as the
                // resource holds it.
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("ExcelWorkerProcessHasCompletedWithoutErrorButNoFilenameWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// The caught exception is kept as the cause. The resource text is read without formatting,
        /// so nothing about the specific item appears in the message; only the inner exception
        /// carries detail.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-A77C6EF1", "A77C6EF1", "Client", "MetricDesigner", "FailedToAddFulfillmentItemToToolboxAndInteraction", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToAddFulfillmentItemToToolboxAndInteraction(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToAddFulfillmentItemToToolboxAndInteraction;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-A77C6EF1",
                ResourceKey = "FailedToAddFulfillmentItemToToolboxAndInteraction",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            // Culture is checked afresh on every call. If the resource class's culture changes
            // between two calls, one exception may get an InvariantMessage and the next may not.
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToAddFulfillmentItemToToolboxAndInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// The second attribute argument is always the part after the last hyphen of the first.
        /// Here E61568A1 follows Client-MetricDesigner-.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-E61568A1", "E61568A1", "Client", "MetricDesigner", "FailedToApplyExpandedNodeList", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToApplyExpandedNodeList(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToApplyExpandedNodeList;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-E61568A1",
                ResourceKey = "FailedToApplyExpandedNodeList",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToApplyExpandedNodeList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// The suffix BB535664 appears three times: twice in the attribute (full code and bare
        /// suffix) and once in the initializer. All three must change together, or the displayed
        /// code and the thrown code differ.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-BB535664", "BB535664", "Client", "MetricDesigner", "FailedToCheckFirstSwitch", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToCheckFirstSwitch(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToCheckFirstSwitch;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-BB535664",
                ResourceKey = "FailedToCheckFirstSwitch",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToCheckFirstSwitch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        [ExceptionDisplay("Client-MetricDesigner-61BAF3B2", "61BAF3B2", "Client", "MetricDesigner", "FailedToCopyMetricResultOverridesFor", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToCopyMetricResultOverridesFor(Exception exception, object arg0, object arg1, object arg2)
        {
            // string.Format replaces {0}, {1} and {2} in the localized text with arg0, arg1 and
            // arg2. For example, a template "{0} to {1} failed: {2}" with "A", "B" and 3 yields "A
            // to B failed: 3". No format provider is passed, so numbers and dates among the
            // arguments render in the current thread culture.
            var message = string.Format(PelneRexExceptions.MetricDesigner.FailedToCopyMetricResultOverridesFor, arg0, arg1, arg2);
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-61BAF3B2",
                ResourceKey = "FailedToCopyMetricResultOverridesFor",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            // Both the localized and the invariant text are formatted, so the check still gates
            // only the second formatting call.
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // The same three arguments fill the invariant template, so the two messages differ
                // only in template wording. If the invariant entry holds a placeholder above {2},
                // string.Format throws FormatException here, before any exception object is
                // returned.
                ex.InvariantMessage = string.Format(PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyMetricResultOverridesFor", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        [ExceptionDisplay("Client-MetricDesigner-5CF2F622", "5CF2F622", "Client", "MetricDesigner", "FailedToCopyMetricResultOverridesTheMetricResultIsNull", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToCopyMetricResultOverridesTheMetricResultIsNull(Exception exception, object arg0, object arg1)
        {
            // Only {0} and {1} can be filled here. A template that is later given a third
            // placeholder needs a third parameter on this factory, or formatting throws
            // FormatException.
            var message = string.Format(PelneRexExceptions.MetricDesigner.FailedToCopyMetricResultOverridesTheMetricResultIsNull, arg0, arg1);
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-5CF2F622",
                ResourceKey = "FailedToCopyMetricResultOverridesTheMetricResultIsNull",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                // The invariant text is built from the same arg0 and arg1 as Message. A null
                // argument formats as an empty string in both rather than failing.
                ex.InvariantMessage = string.Format(PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToCopyMetricResultOverridesTheMetricResultIsNull", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// This factory returns the same exception type as the add factory above, with its own
        /// code. Only ExceptionCode or ResourceKey tell the two failures apart.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-35FB9D87", "35FB9D87", "Client", "MetricDesigner", "FailedToRemoveFulfillmentItemFromToolboxAndInteraction", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToRemoveFulfillmentItemFromToolboxAndInteraction(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToRemoveFulfillmentItemFromToolboxAndInteraction;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-35FB9D87",
                ResourceKey = "FailedToRemoveFulfillmentItemFromToolboxAndInteraction",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToRemoveFulfillmentItemFromToolboxAndInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// Every factory here returns MetricDesignerPelneRexException. A handler that must react to
        /// this case alone has to compare ExceptionCode or ResourceKey, not the exception type.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-63BB2781", "63BB2781", "Client", "MetricDesigner", "FailedToReturnListOfExpandedNodes", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToReturnListOfExpandedNodes(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToReturnListOfExpandedNodes;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-63BB2781",
                ResourceKey = "FailedToReturnListOfExpandedNodes",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            // The property read above depends on the resource class's culture, while the invariant
            // lookup below does not. Message and InvariantMessage can therefore hold different
            // languages for the same entry.
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToReturnListOfExpandedNodes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        [ExceptionDisplay("Client-MetricDesigner-BA39F64B", "BA39F64B", "Client", "MetricDesigner", "FailedToStartUpdatingMetricTreeView", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToStartUpdatingMetricTreeView(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToStartUpdatingMetricTreeView;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-BA39F64B",
                ResourceKey = "FailedToStartUpdatingMetricTreeView",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToStartUpdatingMetricTreeView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// The key spelling, including the lower-case parts, must match the resource entry exactly.
        /// ResourceManager matches names case-sensitively unless IgnoreCase is set.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-8B39A9A4", "8B39A9A4", "Client", "MetricDesigner", "FailedToUpdateChangerTextOnMetricchoicepanel", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateChangerTextOnMetricchoicepanel(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToUpdateChangerTextOnMetricchoicepanel;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-8B39A9A4",
                ResourceKey = "FailedToUpdateChangerTextOnMetricchoicepanel",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateChangerTextOnMetricchoicepanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        [ExceptionDisplay("Client-MetricDesigner-B856C140", "B856C140", "Client", "MetricDesigner", "FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-B856C140",
                ResourceKey = "FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateMetaeditboxControlUsingCurrentModeAndRestrictions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// The code and key set here are the only values that separate this panel failure from the
        /// other update failures. Keep them unique when adding entries.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-964F9598", "964F9598", "Client", "MetricDesigner", "FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-964F9598",
                ResourceKey = "FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateMetricgenericpanelAfterAttachedmetricChanged", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// Like every factory that takes an Exception, this one does not inspect the argument. It
        /// is handed to the base unchanged as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-5AA76B62", "5AA76B62", "Client", "MetricDesigner", "FailedToUpdateMetricResultsUsingCurrentSwitch", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateMetricResultsUsingCurrentSwitch(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToUpdateMetricResultsUsingCurrentSwitch;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-5AA76B62",
                ResourceKey = "FailedToUpdateMetricResultsUsingCurrentSwitch",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateMetricResultsUsingCurrentSwitch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// The group and file values repeat the ones the constructor already assigned. Rewriting
        /// them in the initializer leaves the result the same but keeps all four values visible per
        /// factory.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-D4E9D344", "D4E9D344", "Client", "MetricDesigner", "FailedToUpdateNavigationToolbox", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateNavigationToolbox(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToUpdateNavigationToolbox;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-D4E9D344",
                ResourceKey = "FailedToUpdateNavigationToolbox",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateNavigationToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// No error information reaches this point, so no inner exception is passed. The
        /// message-only constructor is used, as in the Excel worker factory.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-D1323984", "D1323984", "Client", "MetricDesigner", "FailedToUpdatePlanResultsButNoErrorInformationWasProvided", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdatePlanResultsButNoErrorInformationWasProvided()
        {
            // The entry takes no arguments, so the text is read as stored without string.Format.
            var message = PelneRexExceptions.MetricDesigner.FailedToUpdatePlanResultsButNoErrorInformationWasProvided;
            var ex = new MetricDesignerPelneRexException(message)
            {
                ExceptionCode = "Client-MetricDesigner-D1323984",
                ResourceKey = "FailedToUpdatePlanResultsButNoErrorInformationWasProvided",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdatePlanResultsButNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
        /// <summary>
        /// Adding a factory means a new member in the MetricDesigner resource class, a new code
        /// suffix, and the same body. That body reads the text, constructs, sets the four values,
        /// does the optional invariant lookup and returns AddMetadata's result.
        /// </summary>
        [ExceptionDisplay("Client-MetricDesigner-C0CA7429", "C0CA7429", "Client", "MetricDesigner", "FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric", "MetricDesignerPelneRexException")]
        public static MetricDesignerPelneRexException FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric(Exception exception)
        {
            var message = PelneRexExceptions.MetricDesigner.FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric;
            var ex = new MetricDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-MetricDesigner-C0CA7429",
                ResourceKey = "FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric",
                ResourceFileName = "MetricDesigner",
                ResourceGroupName = "Client"
            };
            if(!PelneRexExceptions.MetricDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.MetricDesigner.ResourceManager.GetString("FailedToUpdateSummaryGroupComboboxBasedOnAttachedMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The value returned here carries this factory's code and key. Throwing it keeps the
            // summary-group failure distinguishable from every other case in this class.
            return ex.AddMetadata<MetricDesignerPelneRexException>();
        }
    }
}
