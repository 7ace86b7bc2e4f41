/*
 * Builds the exceptions raised by the client's selection rule designer, each tagged with an
 * exception code, resource key, resource file and resource group. The constructors fill in generic
 * defaults: the key DynamicMessage and a code ending in 0000000. Each named static factory creates
 * an instance whose message is read from the matching property of the SelectionRuleDesigner
 * resource class. It then overwrites the four tags through an object initializer. When that
 * resource class's culture is not the invariant one, the factory also stores the invariant-culture
 * text. Every factory returns the result of AddMetadata, and its ExceptionDisplay attribute
 * repeats the same code, suffix, group, file, key and class name.
 */
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
namespace PelneRex.Client.Exceptions
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using global::PelneRex.Shared.Exceptions;
    using global::PelneRex.Shared;
    using global::PelneRex.Client.Exceptions.Globalization;

    /// <summary>
    /// Represents an exception in the SelectionRuleDesigner subsystem
    /// of the client-side code.
    /// </summary>
    public class SelectionRuleDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the PelneRexException class.
        /// </summary>
        public SelectionRuleDesignerPelneRexException() : base()
        {
            // These defaults describe an exception whose text is supplied by the caller rather
            // than taken from a fixed resource entry. The named factories below replace all four
            // values after construction.
            this.ResourceFileName = "SelectionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
    
            // The code is composed as group, file and suffix joined by hyphens: "Client" +
            // "SelectionRuleDesigner" + "0000000" gives this string, which also appears in the
            // WithMessage attribute.
            this.ExceptionCode = "Client-SelectionRuleDesigner-0000000";
        }
    
        /// <summary>
        /// Initializes a new instance of the PelneRexException class.
        /// </summary>
        public SelectionRuleDesignerPelneRexException(string message) : base(message)
        {
            // Same defaults as the parameterless constructor; the caller's message is handed to
            // the base constructor as given.
            this.ResourceFileName = "SelectionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
    
            this.ExceptionCode = "Client-SelectionRuleDesigner-0000000";
        }
    
        /// <summary>
        /// Initializes a new instance of the PelneRexException class.
        /// </summary>
        public SelectionRuleDesignerPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // Same defaults again; the inner exception is passed to the base constructor so the
            // original failure stays reachable from this one.
            this.ResourceFileName = "SelectionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
    
            this.ExceptionCode = "Client-SelectionRuleDesigner-0000000";
        }

        /// <summary>
        /// A generic exception message; this is only written to logs, and is not supposed
        /// to be shown to users.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-0000000", "0000000", "Client", "SelectionRuleDesigner", "WithMessage", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException WithMessage(string message)
        {
            // The caller's text is used directly, so the default DynamicMessage key and 0000000
            // code stay in place. InvariantMessage is not set here because there is no resource
            // entry to look up in the invariant culture.
            return new SelectionRuleDesignerPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// A generic exception message; this is only written to logs, and is not supposed
        /// to be shown to users.
        /// </summary>
        public static SelectionRuleDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            // This overload carries no ExceptionDisplay attribute, unlike the single-argument one,
            // but builds the exception the same way with the inner exception attached.
            return new SelectionRuleDesignerPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Failed to apply waterfall criterion counts to root view model:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-5F2BC960", "5F2BC960", "Client", "SelectionRuleDesigner", "FailedToApplyWaterfallCriterionCountsToRootViewModel", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToApplyWaterfallCriterionCountsToRootViewModel(Exception exception)
        {
            // The object initializer runs after the constructor body, so its values replace the
            // DynamicMessage and 0000000 defaults. The ResourceKey string must equal both the
            // resource property name used for the message and the key passed to GetString below.
            // Renaming an entry means changing the property, both strings and the attribute
            // together.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToApplyWaterfallCriterionCountsToRootViewModel,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-5F2BC960",
                ResourceKey = "FailedToApplyWaterfallCriterionCountsToRootViewModel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // The message above was read through the resource class. With a non-invariant culture
            // set there, that text may be a translation, so the invariant-culture text is fetched
            // as well and kept separately. With the invariant culture, the message already is that
            // text and InvariantMessage is left unassigned.
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when no entry with this key is found for
                // the culture, so InvariantMessage can end up null if the key and the resource
                // file drift apart.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToApplyWaterfallCriterionCountsToRootViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after every tag and the invariant text are assigned. Its
            // return value, not the local ex, is what callers receive.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to clear isbeingcut property on one of view models in this selection rule:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-FEF9263", "FEF9263", "Client", "SelectionRuleDesigner", "FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule(Exception exception)
        {
            // ExceptionCode must equal the first ExceptionDisplay argument, and the part after the
            // last hyphen must equal the second argument, as in the other factories.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-FEF9263",
                ResourceKey = "FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // Same culture test as in the other factories, made against the SelectionRuleDesigner
            // resource class that supplied the message, so the check and the lookup use the same
            // resources.
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the exception without throwing it; the calling code decides whether to throw
            // it.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to clear waterfall criterion counts from root view model:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-69A86AF8", "69A86AF8", "Client", "SelectionRuleDesigner", "FailedToClearWaterfallCriterionCountsFromRootViewModel", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToClearWaterfallCriterionCountsFromRootViewModel(Exception exception)
        {
            // ResourceFileName and ResourceGroupName repeat the constructor defaults. They are
            // still set here so that each factory states all four tags in one place.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToClearWaterfallCriterionCountsFromRootViewModel,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-69A86AF8",
                ResourceKey = "FailedToClearWaterfallCriterionCountsFromRootViewModel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // The invariant lookup goes through the fully qualified resource class rather than the
            // alias declared at the top of the file. Both name the same type,
            // PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToClearWaterfallCriterionCountsFromRootViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to create new selectionrulepanel object:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-EA187531", "EA187531", "Client", "SelectionRuleDesigner", "FailedToCreateNewSelectionrulepanelObject", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToCreateNewSelectionrulepanelObject(Exception exception)
        {
            // The exception passed in becomes the inner exception. Passing null is accepted by the
            // standard Exception constructor and simply leaves InnerException empty.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToCreateNewSelectionrulepanelObject,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-EA187531",
                ResourceKey = "FailedToCreateNewSelectionrulepanelObject",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // Only the invariant copy depends on this test; Message itself is always whatever the
            // resource property returned for the current culture setting.
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToCreateNewSelectionrulepanelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The declared return type is SelectionRuleDesignerPelneRexException, so whatever
            // AddMetadata returns must be of that type for this line to compile.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to drop attribute onto criteria tree:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-751BFA10", "751BFA10", "Client", "SelectionRuleDesigner", "FailedToDropAttributeOntoCriteriaTree", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToDropAttributeOntoCriteriaTree(Exception exception)
        {
            // Same shape as the other wrapping factories; only the resource property, the code and
            // the key differ.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToDropAttributeOntoCriteriaTree,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-751BFA10",
                ResourceKey = "FailedToDropAttributeOntoCriteriaTree",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // When the resource culture is invariant, the invariant text would be identical to
            // Message, so the second lookup is skipped.
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToDropAttributeOntoCriteriaTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to drop rule onto criteria tree:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-AD1AAF3C", "AD1AAF3C", "Client", "SelectionRuleDesigner", "FailedToDropRuleOntoCriteriaTree", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToDropRuleOntoCriteriaTree(Exception exception)
        {
            // Worked example of the tags set here: group "Client", file "SelectionRuleDesigner",
            // key "FailedToDropRuleOntoCriteriaTree", code
            // "Client-SelectionRuleDesigner-AD1AAF3C".
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToDropRuleOntoCriteriaTree,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-AD1AAF3C",
                ResourceKey = "FailedToDropRuleOntoCriteriaTree",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // The culture is read from the SelectionRuleDesigner resource class, not from the
            // current thread, so changing that class's Culture changes which branch runs.
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToDropRuleOntoCriteriaTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to expand all items in selection rule panel:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-25CA0536", "25CA0536", "Client", "SelectionRuleDesigner", "FailedToExpandAllItemsInSelectionRulePanel", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToExpandAllItemsInSelectionRulePanel(Exception exception)
        {
            // The suffix 25CA0536 appears three times: in the attribute's first and second
            // arguments and in ExceptionCode. All three must be kept in step when the entry
            // changes.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToExpandAllItemsInSelectionRulePanel,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-25CA0536",
                ResourceKey = "FailedToExpandAllItemsInSelectionRulePanel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                // The key string here is the same literal as ResourceKey above; a typo in either
                // would make the two disagree without a compile error.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToExpandAllItemsInSelectionRulePanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to expand association provided:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-4FC2FD82", "4FC2FD82", "Client", "SelectionRuleDesigner", "FailedToExpandAssociationProvided", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToExpandAssociationProvided(Exception exception)
        {
            // The message comes from the resource property at the moment this factory runs, so the
            // text follows whatever culture the resource class holds at that point.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToExpandAssociationProvided,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-4FC2FD82",
                ResourceKey = "FailedToExpandAssociationProvided",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // Same culture test as elsewhere. Without it, every exception built under the
            // invariant culture would pay for a second, redundant resource lookup.
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToExpandAssociationProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to get any warning messages from original source object provided:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-85DCFE02", "85DCFE02", "Client", "SelectionRuleDesigner", "FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided(Exception exception)
        {
            // Wraps the failure that occurred while reading warning messages; the caught exception
            // is kept as the inner exception for diagnosis.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-85DCFE02",
                ResourceKey = "FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // The invariant copy is only taken when the current resource culture differs from the
            // invariant one, as in every other factory.
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to paste criterion into new location:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-E74196B1", "E74196B1", "Client", "SelectionRuleDesigner", "FailedToPasteCriterionIntoNewLocation", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToPasteCriterionIntoNewLocation(Exception exception)
        {
            // Wraps a paste failure; the code E74196B1 identifies this case in the
            // ExceptionDisplay attribute and in ExceptionCode alike.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToPasteCriterionIntoNewLocation,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-E74196B1",
                ResourceKey = "FailedToPasteCriterionIntoNewLocation",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resources regardless of the UI culture in effect.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToPasteCriterionIntoNewLocation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to reset waterfall criterion counts at root view model:
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-91D73CDD", "91D73CDD", "Client", "SelectionRuleDesigner", "FailedToResetWaterfallCriterionCountsAtRootViewModel", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToResetWaterfallCriterionCountsAtRootViewModel(Exception exception)
        {
            // Same pattern as the apply and clear factories for the root view model counts; each
            // has its own code and key, so the three cases stay distinguishable.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToResetWaterfallCriterionCountsAtRootViewModel,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-91D73CDD",
                ResourceKey = "FailedToResetWaterfallCriterionCountsAtRootViewModel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                // The lookup key matches ResourceKey, so InvariantMessage and Message come from
                // the same resource entry in two cultures.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToResetWaterfallCriterionCountsAtRootViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to update view model!
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-F57809B7", "F57809B7", "Client", "SelectionRuleDesigner", "FailedToUpdateViewModel", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToUpdateViewModel(Exception exception)
        {
            // The generic wrapper for view model update failures; like the others, it takes the
            // caught exception as its cause.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.FailedToUpdateViewModel,
                exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-F57809B7",
                ResourceKey = "FailedToUpdateViewModel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must match the resource property name used for
                // Message above.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToUpdateViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Selected menu item has no warning message with additional help.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-AB53DC03", "AB53DC03", "Client", "SelectionRuleDesigner", "SelectedMenuItemHasNoWarningMessageWithAdditionalHelp", "SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException SelectedMenuItemHasNoWarningMessageWithAdditionalHelp()
        {
            // The only named factory without a parameter. It calls the single-argument
            // constructor, so the result has no inner exception and reports the condition itself
            // rather than a caught failure.
            var ex = new SelectionRuleDesignerPelneRexException(
                PelneRexExceptions.SelectionRuleDesigner.SelectedMenuItemHasNoWarningMessageWithAdditionalHelp)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-AB53DC03",
                ResourceKey = "SelectedMenuItemHasNoWarningMessageWithAdditionalHelp",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // Even with no inner exception, the invariant copy is taken the same way, so every
            // named factory fills InvariantMessage under a non-invariant culture.
            if (!PelneRexExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("SelectedMenuItemHasNoWarningMessageWithAdditionalHelp", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in the other factories, the value returned by AddMetadata is what the caller
            // throws or logs.
            return ex.AddMetadata();
        }
    }
}
