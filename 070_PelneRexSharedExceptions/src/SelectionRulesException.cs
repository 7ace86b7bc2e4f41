/*
 * Builds SelectionRulesException instances tagged with a resource file name, a resource group, a
 * resource key and an exception code. The constructors set generic tags. Each static factory
 * either takes the caller's text (WithMessage) or reads a fixed text from the
 * PelneRexExceptions.SelectionRules resource class and swaps in that entry's code and key. When
 * ExceptionExtensions.IsInvariantUICulture returns false for that class's Culture, a
 * resource-based factory also stores the invariant-culture text of the same key in
 * InvariantMessage, and each factory returns the result of AddMetadata on the new instance.
 */
namespace PelneRex.Shared.Exceptions {
    using System;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Declares no members beyond constructors and factories; all the values it writes go into
    /// properties inherited from PelneRexException.
    /// </summary>
    public class SelectionRulesException : PelneRexException {

        /// <summary>
        /// All three constructors assign the same four tags after the base constructor has run, so
        /// these values replace whatever the base type set, and a change to one tag has to be
        /// repeated in each constructor.
        /// </summary>
        public SelectionRulesException() {
            this.ResourceFileName = "SelectionRules";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-SelectionRules-0000000";
        }
        
        public SelectionRulesException(string message) 
            : base(message) {
            this.ResourceFileName = "SelectionRules";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-SelectionRules-0000000";
        }
        
        public SelectionRulesException(string message, System.Exception inner) 
            : base(message, inner) {
            this.ResourceFileName = "SelectionRules";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-SelectionRules-0000000";
        }

        /// <summary>
        /// The first attribute argument is the group, file and code suffix joined with hyphens:
        /// "Shared" + "-" + "SelectionRules" + "-" + "0000000" gives the ExceptionCode the
        /// constructors assign, so the two must change together.
        /// </summary>
        [ExceptionDisplay("Shared-SelectionRules-0000000", "0000000", "Shared", "SelectionRules", "WithMessage", "SelectionRulesException")]
        public static SelectionRulesException WithMessage(string message) {
            // The text is used as given, with no resource lookup, so the instance keeps the
            // DynamicMessage key and the generic code from the constructor.
            return new SelectionRulesException(message).AddMetadata<SelectionRulesException>();
        }

        public static SelectionRulesException WithMessage(string message, System.Exception exception) {
            return new SelectionRulesException(message, exception).AddMetadata<SelectionRulesException>();
        }

        [ExceptionDisplay("Shared-SelectionRules-4CDA7583", "4CDA7583", "Shared", "SelectionRules", "DatabaseRuleIsNotCompatibleWithDatabaseObjects", "SelectionRulesException")]
        public static SelectionRulesException DatabaseRuleIsNotCompatibleWithDatabaseObjects() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SelectionRules.DatabaseRuleIsNotCompatibleWithDatabaseObjects;
            // The object initializer runs after the constructor body, so it overwrites the
            // DynamicMessage key and the generic code with this entry's key and code; the file and
            // group names are written again with unchanged values.
            SelectionRulesException exception = new SelectionRulesException(message) {
                ExceptionCode = "Shared-SelectionRules-4CDA7583",
                ResourceKey = "DatabaseRuleIsNotCompatibleWithDatabaseObjects",
                ResourceFileName = "SelectionRules",
                ResourceGroupName = "Shared",
            };
            // The invariant lookup runs only when IsInvariantUICulture returns false for the
            // resource class's Culture; otherwise InvariantMessage keeps the value the base type
            // gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SelectionRules.Culture)){
                // GetString is called with the invariant culture. The key must match the ResourceKey
                // set above, or the invariant text comes from a different entry.
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SelectionRules.ResourceManager.GetString("DatabaseRuleIsNotCompatibleWithDatabaseObjects", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SelectionRulesException>();
        }

        [ExceptionDisplay("Shared-SelectionRules-8E3237A1", "8E3237A1", "Shared", "SelectionRules", "ImporterHasNotBeenInitialized", "SelectionRulesException")]
        public static SelectionRulesException ImporterHasNotBeenInitialized() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SelectionRules.ImporterHasNotBeenInitialized;
            SelectionRulesException exception = new SelectionRulesException(message) {
                ExceptionCode = "Shared-SelectionRules-8E3237A1",
                ResourceKey = "ImporterHasNotBeenInitialized",
                ResourceFileName = "SelectionRules",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SelectionRules.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SelectionRules.ResourceManager.GetString("ImporterHasNotBeenInitialized", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SelectionRulesException>();
        }

        [ExceptionDisplay("Shared-SelectionRules-7BBE4CA7", "7BBE4CA7", "Shared", "SelectionRules", "NoAuxiliaryJoinKeysFound", "SelectionRulesException")]
        public static SelectionRulesException NoAuxiliaryJoinKeysFound() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SelectionRules.NoAuxiliaryJoinKeysFound;
            SelectionRulesException exception = new SelectionRulesException(message) {
                ExceptionCode = "Shared-SelectionRules-7BBE4CA7",
                ResourceKey = "NoAuxiliaryJoinKeysFound",
                ResourceFileName = "SelectionRules",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SelectionRules.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SelectionRules.ResourceManager.GetString("NoAuxiliaryJoinKeysFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in the other factories, the caller receives the object AddMetadata returns, not
            // the local variable directly.
            return exception.AddMetadata<SelectionRulesException>();
        }
    }
}
