/*
 * Builds SerializationException instances the same way as the other exception types here. The
 * constructors set the Serialization file, the Shared group, the DynamicMessage key and a generic
 * code. Each static factory either wraps caller text or reads an entry from the
 * PelneRexExceptions.Serialization resource class, assigns that entry's code and key, and returns
 * the result of AddMetadata. Two factories take one argument that string.Format inserts into the
 * resource template: once with the resource class's culture, and once with the invariant one.
 */
namespace PelneRex.Shared.Exceptions {
    using System;
    using System.Runtime.Serialization;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Inside this namespace the simple name SerializationException binds to this class ahead of
    /// the type imported by the System.Runtime.Serialization using directive, because members of
    /// the enclosing namespace are searched before imported ones; code importing both namespaces
    /// must qualify the name.
    /// </summary>
    public class SerializationException : PelneRexException {

        /// <summary>
        /// The base constructor runs first, then these assignments, so the four tags set here win
        /// over any base defaults; the three constructors repeat them and must stay in step.
        /// </summary>
        public SerializationException() {
            this.ResourceFileName = "Serialization";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Serialization-0000000";
        }
        
        public SerializationException(string message) 
            : base(message) {
            this.ResourceFileName = "Serialization";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Serialization-0000000";
        }
        
        public SerializationException(string message, System.Exception inner) 
            : base(message, inner) {
            this.ResourceFileName = "Serialization";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Serialization-0000000";
        }

        /// <summary>
        /// Caller text is used as is, so the instance keeps the DynamicMessage key and the generic
        /// code.
        /// </summary>
        [ExceptionDisplay("Shared-Serialization-0000000", "0000000", "Shared", "Serialization", "WithMessage", "SerializationException")]
        public static SerializationException WithMessage(string message) {
            return new SerializationException(message).AddMetadata<SerializationException>();
        }

        public static SerializationException WithMessage(string message, System.Exception exception) {
            return new SerializationException(message, exception).AddMetadata<SerializationException>();
        }

        [ExceptionDisplay("Shared-Serialization-C1A44188", "C1A44188", "Shared", "Serialization", "ConfigurationItemExistsButDoesnotSupportIPagePartConfigurationValueItem", "SerializationException")]
        public static SerializationException ConfigurationItemExistsButDoesnotSupportIPagePartConfigurationValueItem(object arg0) {
            // string.Format substitutes arg0 into the template's {0} placeholder; for example,
            // arg0 = 42 puts "42" there, and a null arg0 becomes an empty string.
            string message = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Serialization.ConfigurationItemExistsButDoesnotSupportIPagePartConfigurationValueItem, arg0);
            SerializationException exception = new SerializationException(message) {
                ExceptionCode = "Shared-Serialization-C1A44188",
                ResourceKey = "ConfigurationItemExistsButDoesnotSupportIPagePartConfigurationValueItem",
                ResourceFileName = "Serialization",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Serialization.Culture)){
                // The invariant template goes through string.Format with the same arg0, so both
                // texts carry the same value. GetString returns null for a key it cannot find, and
                // string.Format throws ArgumentNullException on a null format, so this key must
                // exist in the invariant resources.
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Serialization.ResourceManager.GetString("ConfigurationItemExistsButDoesnotSupportIPagePartConfigurationValueItem", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<SerializationException>();
        }

        [ExceptionDisplay("Shared-Serialization-2392FDBA", "2392FDBA", "Shared", "Serialization", "ConfigurationItemExistsButIsNotSimpleItem", "SerializationException")]
        public static SerializationException ConfigurationItemExistsButIsNotSimpleItem(object arg0) {
            string message = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Serialization.ConfigurationItemExistsButIsNotSimpleItem, arg0);
            SerializationException exception = new SerializationException(message) {
                ExceptionCode = "Shared-Serialization-2392FDBA",
                ResourceKey = "ConfigurationItemExistsButIsNotSimpleItem",
                ResourceFileName = "Serialization",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Serialization.Culture)){
                // Same two-step formatting as the previous factory, using this factory's own key.
                exception.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Serialization.ResourceManager.GetString("ConfigurationItemExistsButIsNotSimpleItem", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<SerializationException>();
        }

        [ExceptionDisplay("Shared-Serialization-FCB4D178", "FCB4D178", "Shared", "Serialization", "TypeMismatchWithDeserializedObject", "SerializationException")]
        public static SerializationException TypeMismatchWithDeserializedObject() {
            // This template has no placeholders, so the resource text is taken verbatim, and the
            // invariant lookup below needs no string.Format.
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Serialization.TypeMismatchWithDeserializedObject;
            SerializationException exception = new SerializationException(message) {
                ExceptionCode = "Shared-Serialization-FCB4D178",
                ResourceKey = "TypeMismatchWithDeserializedObject",
                ResourceFileName = "Serialization",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Serialization.Culture)){
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Serialization.ResourceManager.GetString("TypeMismatchWithDeserializedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SerializationException>();
        }
    }
}
