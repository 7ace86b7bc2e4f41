/*
 * Defines the attribute error category, built the same way as the other Shared categories.
 * Constructors set the generic "DynamicMessage" tags, WithMessage wraps free text, and the one
 * factory formats a resource entry, adds an invariant-culture copy when the resource culture is
 * not invariant, and returns the result of AddMetadata.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    public class AttributeException : PelneRexException
    {
        /// <summary>
        /// Every constructor sets the "Attribute" file, the "Shared" group and the default
        /// "0000000" code. These apply until a factory's object initializer overwrites them.
        /// </summary>
        public AttributeException()
        {
            this.ResourceFileName = "Attribute";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Attribute-0000000";
        }

        public AttributeException(string message)
            : base(message)
        {
            this.ResourceFileName = "Attribute";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Attribute-0000000";
        }

        public AttributeException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Attribute";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Attribute-0000000";
        }

        [ExceptionDisplay("Shared-Attribute-0000000", "0000000", "Shared", "Attribute", "WithMessage", "AttributeException")]
        new public static AttributeException WithMessage(string message)
        {
            // `new` hides the base method so the result is typed as AttributeException; no
            // resource lookup takes place.
            return new AttributeException(message).AddMetadata();
        }

        new public static AttributeException WithMessage(string message, Exception exception)
        {
            return new AttributeException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute's code and suffix repeat the values the initializer below assigns.
        /// </summary>
        [ExceptionDisplay("Shared-Attribute-73095A5A", "73095A5A", "Shared", "Attribute", "AttributeAlreadyExists", "AttributeException")]
        public static AttributeException AttributeAlreadyExists(object arg0)
        {
            // arg0 fills {0}; a null arg0 formats as an empty string.
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Attribute.AttributeAlreadyExists, arg0);
            var exception = new AttributeException(EnglishMessage) { ExceptionCode = "Shared-Attribute-73095A5A", ResourceKey = "AttributeAlreadyExists", ResourceFileName = "Attribute", ResourceGroupName = "Shared" };
            // Only a non-invariant resource culture produces InvariantMessage, taken from the same
            // entry read with the invariant culture and formatted with the same arg0.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Attribute.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Attribute.ResourceManager.GetString("AttributeAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata();
        }
    }
}
