/*
 * Builds ready-made ValidationIssue objects for plugin settings whose required value is missing,
 * one static factory per resource key. Each factory reads a localized template from the
 * Globalization ValidationIssue resource class and, when the factory takes an argument, fills {0}
 * with it. It then stamps the issue with a fixed code plus the resource group, file and key. When
 * the resource culture is not the invariant UI culture, it also stores the invariant-culture text.
 * The factories share only that static resource class, so they can be called in any order and each
 * call returns a new object.
 */
namespace PelneRex.Plugins.Validation {
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    using System;
    
    
    public static partial class PluginValidationIssue {
        
        /// <summary>
        /// The attribute repeats the issue's identity, and its values must stay equal to the
        /// initializer below. Its arguments are the full code, the code with the
        /// "Plugins-ValidationIssue-" prefix removed (here A3A8C163), then group, file and key.
        /// Renaming a key means editing the attribute, the initializer and both lookups in the
        /// body.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A3A8C163", "A3A8C163", "Plugins", "ValidationIssue", "NoLinkedInStatusUpdateHasBeenProvided")]
        public static ValidationIssue NoLinkedInStatusUpdateHasBeenProvided(System.Object arg0) {
            // The typed resource property returns the template in whatever Culture the resource
            // class holds, and string.Format puts arg0 into {0}. A null arg0 is inserted as an
            // empty string. A template that also uses {1} throws FormatException, because only one
            // argument is passed.
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkedInStatusUpdateHasBeenProvided, arg0);
            // The identifiers are literals rather than values derived from the text. A caller can
            // therefore match on ValidationCode, or look the text up again by group, file and key,
            // whatever language Message ended up in.
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-A3A8C163"
                , ResourceKey = "NoLinkedInStatusUpdateHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            // The invariant copy is built only when the resource culture is not the invariant UI
            // culture. When it is, Message already holds the invariant wording, and
            // InvariantMessage is not assigned by this method.
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // ResourceManager.GetString with InvariantCulture reads the neutral resources. A
                // missing key returns null, and string.Format(null, arg0) then throws
                // ArgumentNullException. No format provider is passed, so arg0 is formatted with
                // the thread's current culture even here: 1234.5 under de-DE shows as "1234,5" in
                // both messages.
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkedInStatusUpdateHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // A new instance is built on every call and nothing is cached. Properties a caller
            // sets afterwards affect only that caller's object.
            return validationIssue;
        }
        
        /// <summary>
        /// Carousel-card link issue, code 44FAD2E4, taking one argument. It follows the same three
        /// steps as the factory above: format the localized template, set the identifiers, then
        /// optionally add the invariant text.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-44FAD2E4", "44FAD2E4", "Plugins", "ValidationIssue", "NoLinkForTheCarouselCardHasBeenProvided")]
        public static ValidationIssue NoLinkForTheCarouselCardHasBeenProvided(System.Object arg0) {
            // The template key and the property name are the same identifier,
            // NoLinkForTheCarouselCardHasBeenProvided. A template without {0} makes string.Format
            // ignore arg0 without an error.
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkForTheCarouselCardHasBeenProvided, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-44FAD2E4"
                , ResourceKey = "NoLinkForTheCarouselCardHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // The invariant lookup repeats the key as a string literal. A typo here compiles,
                // but fails at run time with ArgumentNullException once GetString returns null.
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkForTheCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// RSS-item link issue, code F16C6FE4. The key keeps the capital S in "RSSItemS" in the
        /// attribute, the property, ResourceKey and the GetString literal alike, and all four must
        /// match exactly.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F16C6FE4", "F16C6FE4", "Plugins", "ValidationIssue", "NoLinkForTheRSSItemSHasBeenProvided")]
        public static ValidationIssue NoLinkForTheRSSItemSHasBeenProvided(System.Object arg0) {
            // Formatting happens before the object is built, so a bad template throws before any
            // ValidationIssue exists.
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkForTheRSSItemSHasBeenProvided, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-F16C6FE4"
                , ResourceKey = "NoLinkForTheRSSItemSHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkForTheRSSItemSHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Generic missing-link issue, code FF42776E, with one argument. It is separate from the
        /// carousel and RSS variants above, so callers pick the code that fits the item they
        /// checked.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FF42776E", "FF42776E", "Plugins", "ValidationIssue", "NoLinkHasBeenProvided")]
        public static ValidationIssue NoLinkHasBeenProvided(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkHasBeenProvided, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-FF42776E"
                , ResourceKey = "NoLinkHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // The same arg0 goes into both Message and InvariantMessage, so the two differ
                // only in template language, never in the inserted value.
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless factory, code E039735C. The template is used as stored, without
        /// string.Format, so any braces in the resource text appear literally in Message.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E039735C", "E039735C", "Plugins", "ValidationIssue", "NoLinkURLHasBeenConfigured")]
        public static ValidationIssue NoLinkURLHasBeenConfigured() {
            // The localized string is assigned directly, so this line cannot throw FormatException
            // whatever the template contains.
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkURLHasBeenConfigured;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-E039735C"
                , ResourceKey = "NoLinkURLHasBeenConfigured"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // Unlike the formatting factories, a missing invariant entry here just leaves
                // InvariantMessage null instead of throwing, because GetString's result is
                // assigned without formatting.
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkURLHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Location issue, code 3FB0BC59, with one argument. It is formatted in the current culture
        /// for Message and with the same arg0 for InvariantMessage.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-3FB0BC59", "3FB0BC59", "Plugins", "ValidationIssue", "NoLocationHasBeenProvided")]
        public static ValidationIssue NoLocationHasBeenProvided(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLocationHasBeenProvided, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-3FB0BC59"
                , ResourceKey = "NoLocationHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // Example: with a French resource culture and arg0 "X", Message holds the French
                // sentence containing X, and this line adds the neutral sentence containing X.
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLocationHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless login-customer-id issue, code EB382158. With no argument, the result for a
        /// given culture is identical across calls.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-EB382158", "EB382158", "Plugins", "ValidationIssue", "NoLoginCustomerIdHasBeenProvided")]
        public static ValidationIssue NoLoginCustomerIdHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLoginCustomerIdHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-EB382158"
                , ResourceKey = "NoLoginCustomerIdHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // GetString is called on every non-invariant call and not cached here, so repeated
                // calls pay for one resource lookup each.
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLoginCustomerIdHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless lookup-table issue, code 45EE3CF0. The key says "Selected" rather than
        /// "Provided", and the resource entry must use that exact spelling.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-45EE3CF0", "45EE3CF0", "Plugins", "ValidationIssue", "NoLookupTableHasBeenSelected")]
        public static ValidationIssue NoLookupTableHasBeenSelected() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLookupTableHasBeenSelected;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-45EE3CF0"
                , ResourceKey = "NoLookupTableHasBeenSelected"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLookupTableHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Message-content issue, code 875BBF2A, taking one argument. Passing an object whose
        /// ToString returns null is inserted as an empty string, like a null argument.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-875BBF2A", "875BBF2A", "Plugins", "ValidationIssue", "NoMessageContentHasBeenProvided")]
        public static ValidationIssue NoMessageContentHasBeenProvided(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageContentHasBeenProvided, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-875BBF2A"
                , ResourceKey = "NoMessageContentHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // If the neutral template has a different placeholder count than the localized
                // one, only this line fails. For example, a neutral "{0} {1}" throws while the
                // localized "{0}" works.
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageContentHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless message-name issue, code 5C1E3E9C. Its template text goes into Message
        /// unchanged.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5C1E3E9C", "5C1E3E9C", "Plugins", "ValidationIssue", "NoMessageNameHasBeenProvided")]
        public static ValidationIssue NoMessageNameHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageNameHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-5C1E3E9C"
                , ResourceKey = "NoMessageNameHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless opt-in-type issue, code C0276D1B. Like the other argument-free factories,
        /// it never calls string.Format.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C0276D1B", "C0276D1B", "Plugins", "ValidationIssue", "NoMessageOptInTypeHasBeenProvided")]
        public static ValidationIssue NoMessageOptInTypeHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageOptInTypeHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-C0276D1B"
                , ResourceKey = "NoMessageOptInTypeHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageOptInTypeHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// One-argument issue, code 5AAF7BBD. Its key NoMessageProvided differs from
        /// NoMessageContentHasBeenProvided and NoMessageTextHasBeenProvided, and each has its own
        /// code and template.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5AAF7BBD", "5AAF7BBD", "Plugins", "ValidationIssue", "NoMessageProvided")]
        public static ValidationIssue NoMessageProvided(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageProvided, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-5AAF7BBD"
                , ResourceKey = "NoMessageProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless message-text issue, code 932BCEC4. Compare the one-argument content
        /// factory above, which needs a value to name in its text.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-932BCEC4", "932BCEC4", "Plugins", "ValidationIssue", "NoMessageTextHasBeenProvided")]
        public static ValidationIssue NoMessageTextHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageTextHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-932BCEC4"
                , ResourceKey = "NoMessageTextHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageTextHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Carousel-card name issue, code 33AD8C36, with one argument. Its key says
        /// "ForCarouselCard" without "The", unlike the carousel link key, so copy the key spelling
        /// exactly when adding resources.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-33AD8C36", "33AD8C36", "Plugins", "ValidationIssue", "NoNameForCarouselCardHasBeenProvided")]
        public static ValidationIssue NoNameForCarouselCardHasBeenProvided(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoNameForCarouselCardHasBeenProvided, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-33AD8C36"
                , ResourceKey = "NoNameForCarouselCardHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoNameForCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless next-keyword issue, code 9011A89C.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9011A89C", "9011A89C", "Plugins", "ValidationIssue", "NoNextKeywordHasBeenProvided")]
        public static ValidationIssue NoNextKeywordHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoNextKeywordHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-9011A89C"
                , ResourceKey = "NoNextKeywordHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // When the resource culture is invariant, this branch is skipped, and readers of
                // InvariantMessage must fall back to Message.
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoNextKeywordHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Objective issue, code 1C6A3149, with one argument. arg0 is typed as object, so value
        /// types are boxed before formatting.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-1C6A3149", "1C6A3149", "Plugins", "ValidationIssue", "NoObjectiveHasBeenSelected")]
        public static ValidationIssue NoObjectiveHasBeenSelected(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoObjectiveHasBeenSelected, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-1C6A3149"
                , ResourceKey = "NoObjectiveHasBeenSelected"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoObjectiveHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Offer issue, code 8610091C, with one argument.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8610091C", "8610091C", "Plugins", "ValidationIssue", "NoOfferHasBeenSelected")]
        public static ValidationIssue NoOfferHasBeenSelected(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOfferHasBeenSelected, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-8610091C"
                , ResourceKey = "NoOfferHasBeenSelected"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOfferHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Offer-option issue. Its full code ends in the seven-character D766189, and the short
        /// code in the attribute is that same seven-character suffix.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D766189", "D766189", "Plugins", "ValidationIssue", "NoOfferOptionHasBeenSelected")]
        public static ValidationIssue NoOfferOptionHasBeenSelected(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOfferOptionHasBeenSelected, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-D766189"
                , ResourceKey = "NoOfferOptionHasBeenSelected"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOfferOptionHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Offer-title issue, code A2184B5E, with one argument formatted into both language
        /// versions.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A2184B5E", "A2184B5E", "Plugins", "ValidationIssue", "NoOfferTitleHasBeenProvided")]
        public static ValidationIssue NoOfferTitleHasBeenProvided(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOfferTitleHasBeenProvided, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-A2184B5E"
                , ResourceKey = "NoOfferTitleHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOfferTitleHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless offline-event issue, code 4B332683. The key uses "IsSelected" rather than
        /// "HasBeenSelected".
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-4B332683", "4B332683", "Plugins", "ValidationIssue", "NoOfflineEventIsSelected")]
        public static ValidationIssue NoOfflineEventIsSelected() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOfflineEventIsSelected;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-4B332683"
                , ResourceKey = "NoOfflineEventIsSelected"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOfflineEventIsSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless opt-in error-message issue, code 8EFD3F8B.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8EFD3F8B", "8EFD3F8B", "Plugins", "ValidationIssue", "NoOptInErrorMessageHasBeenProvided")]
        public static ValidationIssue NoOptInErrorMessageHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOptInErrorMessageHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-8EFD3F8B"
                , ResourceKey = "NoOptInErrorMessageHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOptInErrorMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless opt-in invalid-age-message issue, code E5CC29D5. No age value is passed
        /// in, so the text cannot name a specific age.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E5CC29D5", "E5CC29D5", "Plugins", "ValidationIssue", "NoOptInInvalidAgeMessageHasBeenProvided")]
        public static ValidationIssue NoOptInInvalidAgeMessageHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOptInInvalidAgeMessageHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-E5CC29D5"
                , ResourceKey = "NoOptInInvalidAgeMessageHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOptInInvalidAgeMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless opt-in minimum-age issue, code 5ACF2709, built the same way as the
        /// neighbouring opt-in factories.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5ACF2709", "5ACF2709", "Plugins", "ValidationIssue", "NoOptInMinimumAgeHasBeenProvided")]
        public static ValidationIssue NoOptInMinimumAgeHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOptInMinimumAgeHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-5ACF2709"
                , ResourceKey = "NoOptInMinimumAgeHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOptInMinimumAgeHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Page-post issue, code BE216351, with one argument.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-BE216351", "BE216351", "Plugins", "ValidationIssue", "NoPagePostHasBeenSelected")]
        public static ValidationIssue NoPagePostHasBeenSelected(System.Object arg0) {
            string validationMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPagePostHasBeenSelected, arg0);
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-BE216351"
                , ResourceKey = "NoPagePostHasBeenSelected"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPagePostHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless password issue, code 42C03977. It has its own code and key, separate from
        /// NoPasswordProvided below.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-42C03977", "42C03977", "Plugins", "ValidationIssue", "NoPasswordHasBeenProvided")]
        public static ValidationIssue NoPasswordHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPasswordHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-42C03977"
                , ResourceKey = "NoPasswordHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPasswordHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless issue, code 99959BD1, keyed NoPasswordProvided. Because the codes differ,
        /// callers matching on ValidationCode must check both password codes to catch either.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-99959BD1", "99959BD1", "Plugins", "ValidationIssue", "NoPasswordProvided")]
        public static ValidationIssue NoPasswordProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPasswordProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-99959BD1"
                , ResourceKey = "NoPasswordProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPasswordProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        
        /// <summary>
        /// Parameterless permission-scope issue. Its full code ends in the seven-character 9200225,
        /// which the attribute repeats as the short code.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9200225", "9200225", "Plugins", "ValidationIssue", "NoPermissionScopeHasBeenProvided")]
        public static ValidationIssue NoPermissionScopeHasBeenProvided() {
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPermissionScopeHasBeenProvided;
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-9200225"
                , ResourceKey = "NoPermissionScopeHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // This is the last lookup in the class. As in the other parameterless factories, a
                // null from GetString is stored as is.
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPermissionScopeHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The issue is returned with Message and the four identifiers always set, and
            // InvariantMessage set only on the non-invariant branch.
            return validationIssue;
        }
    }
}
