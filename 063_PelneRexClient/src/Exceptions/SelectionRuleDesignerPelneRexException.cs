/*
 * Builds the exceptions raised by the selection rule designer. Each exception carries an exception
 * code and the resource group, file and key that name its message. The constructors give every
 * instance the generic DynamicMessage key and the zero-suffixed code, and the WithMessage
 * factories keep those defaults for caller-supplied text. Each named factory reads its text from
 * the SelectionRuleDesigner resource class and then replaces the defaults through an object
 * initializer. When that class's culture is not the invariant UI culture, it also stores the
 * invariant-culture text. Every factory hands back the result of AddMetadata on the new instance.
 */
namespace PelneRex.Client.Exceptions
{
    using System;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Client.Exceptions.Globalization;

    /// <summary>
    /// Each named static factory pairs one resource key with one fixed exception code. The
    /// ExceptionDisplay attribute above it repeats that code, the code's suffix, the group, the
    /// file, the factory name and this class name, so editing the code in only one of those places
    /// leaves the two out of step.
    /// </summary>
    public class SelectionRuleDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the values that hold whenever no named factory is involved: the DynamicMessage key
        /// and the code ending in seven zeros, under the SelectionRuleDesigner file and the Client
        /// group.
        /// </summary>
        public SelectionRuleDesignerPelneRexException() 
        {
            this.ResourceFileName = "SelectionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SelectionRuleDesigner-0000000";
}
        
        /// <summary>
        /// Caller text goes to the base constructor as the message. The four fields get the same
        /// defaults as the parameterless constructor, so even a free-text exception can be traced
        /// to this file and group.
        /// </summary>
        public SelectionRuleDesignerPelneRexException(string message) : base(message) 
        {
            this.ResourceFileName = "SelectionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SelectionRuleDesigner-0000000";
}
        
        /// <summary>
        /// Same defaults, with the wrapped exception kept as the inner exception. Every named
        /// factory that takes an exception goes through this constructor before its initializer
        /// replaces the defaults.
        /// </summary>
        public SelectionRuleDesignerPelneRexException(string message, Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = "SelectionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SelectionRuleDesigner-0000000";
}
        
        /// <summary>
        /// The attribute ties the zero code to WithMessage. The overload below has no attribute of
        /// its own, but it produces the same code because it also leaves the constructor defaults
        /// in place.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-0000000", "0000000", @"Client", @"SelectionRuleDesigner", @"WithMessage", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException WithMessage(string message)
        {
            // There is no resource lookup and no InvariantMessage here. The text comes from the
            // caller, so there is no invariant-culture copy to fetch, and ResourceKey stays
            // DynamicMessage.
            return new SelectionRuleDesignerPelneRexException(message).AddMetadata();
        }
        public static SelectionRuleDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            // The inner exception passes through unchanged. As in the message-only overload,
            // AddMetadata is applied before the instance is handed back.
            return new SelectionRuleDesignerPelneRexException(message, exception).AddMetadata();
        }
        
        [ExceptionDisplay("Client-SelectionRuleDesigner-5F2BC960", "5F2BC960", @"Client", @"SelectionRuleDesigner", @"FailedToApplyWaterfallCriterionCountsToRootViewModel", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToApplyWaterfallCriterionCountsToRootViewModel(Exception exception)
        {
            // The resource property supplies the text that becomes Message. Because that text can
            // be localized, the invariant-culture copy is fetched separately below.
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToApplyWaterfallCriterionCountsToRootViewModel;
            // The object initializer runs after the constructor body, so these four values
            // overwrite the DynamicMessage defaults. Removing a line here leaves that field at its
            // default value.
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-5F2BC960",
                ResourceKey = "FailedToApplyWaterfallCriterionCountsToRootViewModel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            // If the resource class is already on the invariant UI culture, the message read above
            // is the invariant text. In that case the second lookup is skipped and
            // InvariantMessage keeps whatever value the base class gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                // GetString with the invariant culture resolves against the invariant resources,
                // not the Culture property checked above. The key passed here must match
                // ResourceKey exactly.
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToApplyWaterfallCriterionCountsToRootViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after every field, InvariantMessage included, has its
            // final value.
            return result.AddMetadata();
        }
        
        /// <summary>
        /// The attribute's second argument is the part of ExceptionCode after the last hyphen. For
        /// example, Client-SelectionRuleDesigner-FEF9263 gives FEF9263.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-FEF9263", "FEF9263", @"Client", @"SelectionRuleDesigner", @"FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule(Exception exception)
        {
            // Same pattern as the factory above. The resource property name, the ResourceKey
            // string and the key passed to GetString are all the same identifier.
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-FEF9263",
                ResourceKey = "FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                // ResourceManager.GetString returns null when the key is not found, so a
                // misspelled key here leaves InvariantMessage null rather than throwing.
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToClearIsbeingcutPropertyOnOneOfViewModelsInThisSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// This factory covers clearing the waterfall criterion counts, not applying them. The
        /// caught exception becomes InnerException, so its own stack trace is still available to
        /// whoever logs this one.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-69A86AF8", "69A86AF8", @"Client", @"SelectionRuleDesigner", @"FailedToClearWaterfallCriterionCountsFromRootViewModel", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToClearWaterfallCriterionCountsFromRootViewModel(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToClearWaterfallCriterionCountsFromRootViewModel;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-69A86AF8",
                ResourceKey = "FailedToClearWaterfallCriterionCountsFromRootViewModel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToClearWaterfallCriterionCountsFromRootViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// The code, the key, the attribute's fifth argument and the resource property all use
        /// FailedToCreateNewSelectionrulepanelObject. Renaming one without the others breaks the
        /// match between the display entry and the lookup.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-EA187531", "EA187531", @"Client", @"SelectionRuleDesigner", @"FailedToCreateNewSelectionrulepanelObject", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToCreateNewSelectionrulepanelObject(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToCreateNewSelectionrulepanelObject;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-EA187531",
                ResourceKey = "FailedToCreateNewSelectionrulepanelObject",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToCreateNewSelectionrulepanelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// Paired with the rule-drop factory below: both report a failed drop onto the criteria
        /// tree, but they carry different codes, so the code tells an attribute drop from a rule
        /// drop.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-751BFA10", "751BFA10", @"Client", @"SelectionRuleDesigner", @"FailedToDropAttributeOntoCriteriaTree", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToDropAttributeOntoCriteriaTree(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToDropAttributeOntoCriteriaTree;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-751BFA10",
                ResourceKey = "FailedToDropAttributeOntoCriteriaTree",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToDropAttributeOntoCriteriaTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// Unlike the attribute-drop factory above, this one covers a dropped rule. Apart from its
        /// code and key, the construction is identical.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-AD1AAF3C", "AD1AAF3C", @"Client", @"SelectionRuleDesigner", @"FailedToDropRuleOntoCriteriaTree", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToDropRuleOntoCriteriaTree(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToDropRuleOntoCriteriaTree;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-AD1AAF3C",
                ResourceKey = "FailedToDropRuleOntoCriteriaTree",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToDropRuleOntoCriteriaTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// Takes only the caught exception. Which panel items were being expanded is not recorded
        /// here, so that detail is only available through the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-25CA0536", "25CA0536", @"Client", @"SelectionRuleDesigner", @"FailedToExpandAllItemsInSelectionRulePanel", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToExpandAllItemsInSelectionRulePanel(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToExpandAllItemsInSelectionRulePanel;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-25CA0536",
                ResourceKey = "FailedToExpandAllItemsInSelectionRulePanel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToExpandAllItemsInSelectionRulePanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// No detail about the association is passed in. Whatever identifies the failing
        /// association can only be found in the wrapped exception.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-4FC2FD82", "4FC2FD82", @"Client", @"SelectionRuleDesigner", @"FailedToExpandAssociationProvided", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToExpandAssociationProvided(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToExpandAssociationProvided;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-4FC2FD82",
                ResourceKey = "FailedToExpandAssociationProvided",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToExpandAssociationProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// Wraps a failure to read warning messages from a source object. The source object itself
        /// is not stored on the exception.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-85DCFE02", "85DCFE02", @"Client", @"SelectionRuleDesigner", @"FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-85DCFE02",
                ResourceKey = "FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToGetAnyWarningMessagesFromOriginalSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// Paste failures get their own code, separate from the drop factories, even though both
        /// move a criterion within the tree.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-E74196B1", "E74196B1", @"Client", @"SelectionRuleDesigner", @"FailedToPasteCriterionIntoNewLocation", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToPasteCriterionIntoNewLocation(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToPasteCriterionIntoNewLocation;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-E74196B1",
                ResourceKey = "FailedToPasteCriterionIntoNewLocation",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToPasteCriterionIntoNewLocation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// Reset has a code separate from the apply and clear factories above, although all three
        /// act on the root view model's waterfall criterion counts.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-91D73CDD", "91D73CDD", @"Client", @"SelectionRuleDesigner", @"FailedToResetWaterfallCriterionCountsAtRootViewModel", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToResetWaterfallCriterionCountsAtRootViewModel(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToResetWaterfallCriterionCountsAtRootViewModel;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-91D73CDD",
                ResourceKey = "FailedToResetWaterfallCriterionCountsAtRootViewModel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToResetWaterfallCriterionCountsAtRootViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// The most general view-model failure in this class. Its key and code do not say which
        /// view model failed, so the inner exception carries that context.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-F57809B7", "F57809B7", @"Client", @"SelectionRuleDesigner", @"FailedToUpdateViewModel", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException FailedToUpdateViewModel(Exception exception)
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.FailedToUpdateViewModel;
            var result = new SelectionRuleDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-F57809B7",
                ResourceKey = "FailedToUpdateViewModel",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToUpdateViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        
        /// <summary>
        /// This is the only named factory in this class with no exception parameter. It uses the
        /// message-only constructor, so InnerException stays null and the exception reports a
        /// condition instead of wrapping a caught failure.
        /// </summary>
        [ExceptionDisplay("Client-SelectionRuleDesigner-AB53DC03", "AB53DC03", @"Client", @"SelectionRuleDesigner", @"SelectedMenuItemHasNoWarningMessageWithAdditionalHelp", @"SelectionRuleDesignerPelneRexException")]
        public static SelectionRuleDesignerPelneRexException SelectedMenuItemHasNoWarningMessageWithAdditionalHelp()
        {
            var message = PelneRexExceptions.SelectionRuleDesigner.SelectedMenuItemHasNoWarningMessageWithAdditionalHelp;
            // The message-only constructor still sets the DynamicMessage defaults first, and the
            // initializer below replaces them just as in the wrapping factories.
            var result = new SelectionRuleDesignerPelneRexException(message)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-AB53DC03",
                ResourceKey = "SelectedMenuItemHasNoWarningMessageWithAdditionalHelp",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SelectionRuleDesigner.Culture))
            {
                // Same invariant-culture lookup as the wrapping factories. Having no inner
                // exception does not change how the message text is resolved.
                result.InvariantMessage = PelneRexExceptions.SelectionRuleDesigner.ResourceManager.GetString("SelectedMenuItemHasNoWarningMessageWithAdditionalHelp", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
    }
}
