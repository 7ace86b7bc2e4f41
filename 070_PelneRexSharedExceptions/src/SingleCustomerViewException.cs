/*
 * Builds SingleCustomerViewException instances whose message, code and resource key identify one
 * failure. The constructors set the SingleCustomerView file name, the Shared group, the
 * DynamicMessage key and a generic code. The resource-based factories replace the key and code
 * with those of a specific entry in the PelneRexExceptions.SingleCustomerView resource class,
 * filling any placeholders by string.Format from their arguments. When IsInvariantUICulture
 * returns false for that class's Culture, they also store an invariant-culture copy in
 * InvariantMessage, and every factory returns what AddMetadata gives back for the new instance.
 */
namespace PelneRex.Shared.Exceptions {
    using System;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Adds no state of its own; every tag it sets lives on PelneRexException.
    /// </summary>
    public class SingleCustomerViewException : PelneRexException {

        /// <summary>
        /// Each constructor writes the same four tags after its base constructor returns, so they
        /// override any base defaults; a change to one value has to be repeated in all three.
        /// </summary>
        public SingleCustomerViewException() {
            this.ResourceFileName = "SingleCustomerView";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-SingleCustomerView-0000000";
        }
        
        /// <summary>
        /// Passes the given text to the base constructor and then writes the generic tags; both
        /// WithMessage overloads build on the constructors.
        /// </summary>
        public SingleCustomerViewException(string message) 
            : base(message) {
            this.ResourceFileName = "SingleCustomerView";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-SingleCustomerView-0000000";
        }
        
        /// <summary>
        /// Passes inner on to the base constructor together with the message; the tags are the same
        /// generic ones as in the other constructors.
        /// </summary>
        public SingleCustomerViewException(string message, System.Exception inner) 
            : base(message, inner) {
            this.ResourceFileName = "SingleCustomerView";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-SingleCustomerView-0000000";
        }

        /// <summary>
        /// The code in the first attribute argument is built as group + "-" + file + "-" + suffix,
        /// here "Shared-SingleCustomerView-0000000", which matches the code the constructors
        /// assign.
        /// </summary>
        [ExceptionDisplay("Shared-SingleCustomerView-0000000", "0000000", "Shared", "SingleCustomerView", "WithMessage", "SingleCustomerViewException")]
        public static SingleCustomerViewException WithMessage(string message) {
            return new SingleCustomerViewException(message).AddMetadata<SingleCustomerViewException>();
        }

        /// <summary>
        /// No resource entry is involved, so the resulting instance still has the DynamicMessage
        /// key and the generic code even though it wraps another exception.
        /// </summary>
        public static SingleCustomerViewException WithMessage(string message, System.Exception exception) {
            return new SingleCustomerViewException(message, exception).AddMetadata<SingleCustomerViewException>();
        }

        /// <summary>
        /// Each entry factory follows the same steps: read the text, build the instance with its
        /// own code and key, add the invariant text when the culture check allows, then pass the
        /// instance through AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-SingleCustomerView-9A535ABB", "9A535ABB", "Shared", "SingleCustomerView", "CustomerViewDoesNotContainAnAudienceDefinition", "SingleCustomerViewException")]
        public static SingleCustomerViewException CustomerViewDoesNotContainAnAudienceDefinition() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.CustomerViewDoesNotContainAnAudienceDefinition;
            // The initializer runs after the constructor, so this ExceptionCode and ResourceKey
            // replace the generic code and the DynamicMessage key; the file and group names are
            // written again with the same values.
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-9A535ABB",
                ResourceKey = "CustomerViewDoesNotContainAnAudienceDefinition",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            // Skipped when IsInvariantUICulture returns true for the resource class's Culture;
            // InvariantMessage then keeps the value the base type gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("CustomerViewDoesNotContainAnAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is generic in the concrete exception type, so its result is returned
            // without a cast.
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        [ExceptionDisplay("Shared-SingleCustomerView-2EEB7B88", "2EEB7B88", "Shared", "SingleCustomerView", "CustomerViewNotFound", "SingleCustomerViewException")]
        public static SingleCustomerViewException CustomerViewNotFound() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.CustomerViewNotFound;
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-2EEB7B88",
                ResourceKey = "CustomerViewNotFound",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            // The Culture checked here belongs to SingleCustomerView, the same resource class the
            // message was read from, so the decision follows that class's setting and not the
            // setting of other resource classes.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("CustomerViewNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        /// <summary>
        /// The attribute's first argument and the ExceptionCode assigned below must hold the same
        /// string, as in every factory here.
        /// </summary>
        [ExceptionDisplay("Shared-SingleCustomerView-85D9E97", "85D9E97", "Shared", "SingleCustomerView", "DatabaseConnectionDetailsNotLoaded", "SingleCustomerViewException")]
        public static SingleCustomerViewException DatabaseConnectionDetailsNotLoaded() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.DatabaseConnectionDetailsNotLoaded;
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-85D9E97",
                ResourceKey = "DatabaseConnectionDetailsNotLoaded",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("DatabaseConnectionDetailsNotLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        /// <summary>
        /// Takes no arguments, so every instance it creates carries an identical message, code and
        /// key for a given Culture setting.
        /// </summary>
        [ExceptionDisplay("Shared-SingleCustomerView-754107B8", "754107B8", "Shared", "SingleCustomerView", "NoAudienceDefinitionHasBeenConfigured", "SingleCustomerViewException")]
        public static SingleCustomerViewException NoAudienceDefinitionHasBeenConfigured() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.NoAudienceDefinitionHasBeenConfigured;
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-754107B8",
                ResourceKey = "NoAudienceDefinitionHasBeenConfigured",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                // If the invariant resources have no entry for this key, GetString returns null
                // and InvariantMessage becomes null; no exception is raised, because the text is
                // not passed to string.Format.
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("NoAudienceDefinitionHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        /// <summary>
        /// The property read below and the string key passed to GetString must stay identical; the
        /// property is checked at compile time, but the string only at run time, where a mismatch
        /// yields null.
        /// </summary>
        [ExceptionDisplay("Shared-SingleCustomerView-F6135E5F", "F6135E5F", "Shared", "SingleCustomerView", "NoNoSQLOfferHistoryDefinitionHasBeenConfigured", "SingleCustomerViewException")]
        public static SingleCustomerViewException NoNoSQLOfferHistoryDefinitionHasBeenConfigured() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.NoNoSQLOfferHistoryDefinitionHasBeenConfigured;
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-F6135E5F",
                ResourceKey = "NoNoSQLOfferHistoryDefinitionHasBeenConfigured",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("NoNoSQLOfferHistoryDefinitionHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        [ExceptionDisplay("Shared-SingleCustomerView-A3B68C98", "A3B68C98", "Shared", "SingleCustomerView", "NoSearchArgumentsProvided", "SingleCustomerViewException")]
        public static SingleCustomerViewException NoSearchArgumentsProvided() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.NoSearchArgumentsProvided;
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-A3B68C98",
                ResourceKey = "NoSearchArgumentsProvided",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            // Culture is read each time the factory runs, so a change to that setting at run time
            // affects the instances created afterwards.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("NoSearchArgumentsProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        [ExceptionDisplay("Shared-SingleCustomerView-FBE8D1DB", "FBE8D1DB", "Shared", "SingleCustomerView", "OperatorIsNotCurrentlySupportedWithDataType", "SingleCustomerViewException")]
        public static SingleCustomerViewException OperatorIsNotCurrentlySupportedWithDataType(object arg0, object arg1) {
            // arg0 and arg1 fill placeholders {0} and {1} in order; for example, arg0 = 7 and arg1
            // = "Date" put "7" in the first slot and "Date" in the second. A template referring to
            // {2} or higher would make string.Format throw FormatException, since only two
            // arguments are passed.
            string message = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.OperatorIsNotCurrentlySupportedWithDataType, arg0, arg1);
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-FBE8D1DB",
                ResourceKey = "OperatorIsNotCurrentlySupportedWithDataType",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                // The invariant template receives the same two arguments in the same order; a null
                // template from a missing key makes string.Format throw ArgumentNullException
                // here.
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("OperatorIsNotCurrentlySupportedWithDataType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        /// <summary>
        /// The method name, the ResourceKey, the GetString key and the attribute's fifth argument
        /// all spell the same long identifier; only the property access is checked by the compiler,
        /// so the string copies must be kept identical by hand.
        /// </summary>
        [ExceptionDisplay("Shared-SingleCustomerView-28F018DB", "28F018DB", "Shared", "SingleCustomerView", "RealtimeMasterkeyOverrideShouldBeAParameterAttributeCreatedFromTheDocumentDefinitionAssociatedWithTheViewSOfferHistoryDBDefinition", "SingleCustomerViewException")]
        public static SingleCustomerViewException RealtimeMasterkeyOverrideShouldBeAParameterAttributeCreatedFromTheDocumentDefinitionAssociatedWithTheViewSOfferHistoryDBDefinition() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.RealtimeMasterkeyOverrideShouldBeAParameterAttributeCreatedFromTheDocumentDefinitionAssociatedWithTheViewSOfferHistoryDBDefinition;
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-28F018DB",
                ResourceKey = "RealtimeMasterkeyOverrideShouldBeAParameterAttributeCreatedFromTheDocumentDefinitionAssociatedWithTheViewSOfferHistoryDBDefinition",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("RealtimeMasterkeyOverrideShouldBeAParameterAttributeCreatedFromTheDocumentDefinitionAssociatedWithTheViewSOfferHistoryDBDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        [ExceptionDisplay("Shared-SingleCustomerView-B7FD7B6A", "B7FD7B6A", "Shared", "SingleCustomerView", "SearchableAttributeGroupNotFound", "SingleCustomerViewException")]
        public static SingleCustomerViewException SearchableAttributeGroupNotFound() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.SearchableAttributeGroupNotFound;
            // ResourceFileName and the nested resource class used for the lookups in this factory
            // are both SingleCustomerView; the two should be kept equal.
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-B7FD7B6A",
                ResourceKey = "SearchableAttributeGroupNotFound",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("SearchableAttributeGroupNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        [ExceptionDisplay("Shared-SingleCustomerView-CAFB9236", "CAFB9236", "Shared", "SingleCustomerView", "TheOperatorIsNotCurrentlySupported", "SingleCustomerViewException")]
        public static SingleCustomerViewException TheOperatorIsNotCurrentlySupported(object arg0) {
            // One argument fills {0}; with arg0 = 5 the message shows "5" in that slot, and a null
            // arg0 leaves the slot empty.
            string message = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.TheOperatorIsNotCurrentlySupported, arg0);
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-CAFB9236",
                ResourceKey = "TheOperatorIsNotCurrentlySupported",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                // Formatted with the same arg0 as the message, so both texts report the same
                // value.
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("TheOperatorIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        [ExceptionDisplay("Shared-SingleCustomerView-AA064297", "AA064297", "Shared", "SingleCustomerView", "UnableToParseValueToBoolean", "SingleCustomerViewException")]
        public static SingleCustomerViewException UnableToParseValueToBoolean() {
            // Both parse-failure factories take no arguments, so their message text is fixed for
            // each culture.
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.UnableToParseValueToBoolean;
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-AA064297",
                ResourceKey = "UnableToParseValueToBoolean",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("UnableToParseValueToBoolean", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SingleCustomerViewException>();
        }

        [ExceptionDisplay("Shared-SingleCustomerView-131C0614", "131C0614", "Shared", "SingleCustomerView", "UnableToParseValueToDatetime", "SingleCustomerViewException")]
        public static SingleCustomerViewException UnableToParseValueToDatetime() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.UnableToParseValueToDatetime;
            SingleCustomerViewException exception = new SingleCustomerViewException(message) {
                ExceptionCode = "Shared-SingleCustomerView-131C0614",
                ResourceKey = "UnableToParseValueToDatetime",
                ResourceFileName = "SingleCustomerView",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.Culture)){
                // As in every text-only factory, the invariant text is stored without any
                // formatting step.
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.SingleCustomerView.ResourceManager.GetString("UnableToParseValueToDatetime", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The last step, as in every factory here: hand the instance to AddMetadata and return
            // its result.
            return exception.AddMetadata<SingleCustomerViewException>();
        }
    }
}
