/*
 * Creates Attribute-domain exceptions tagged with resource coordinates: file "Attribute", group
 * "Shared", a resource key and an exception code. The constructors assign the generic
 * DynamicMessage key and the 0000000 code. The AttributeAlreadyExists factory replaces these with
 * its own key and code and formats the localized template. For a non-invariant culture it also
 * stores an invariant rendering. Each factory returns through AddMetadata.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Represents an exception in the Attribute domain.
    /// </summary>
    public class AttributeException : PelneRexException
    {
        public AttributeException()
        {
            // Every constructor sets these same four values, so an exception built directly,
            // rather than through a named factory, reports the generic DynamicMessage entry.
            this.ResourceFileName = "Attribute";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Attribute-0000000";
        }

        public AttributeException(string message) : base(message)
        {
            this.ResourceFileName = "Attribute";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Attribute-0000000";
        }

        public AttributeException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Attribute";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Attribute-0000000";
        }

        [ExceptionDisplay("Shared-Attribute-0000000", "0000000", "Shared", "Attribute", "WithMessage", "AttributeException")]
        public static AttributeException WithMessage(string message)
        {
            return new AttributeException(message).AddMetadata<AttributeException>();
        }

        public static AttributeException WithMessage(string message, System.Exception exception)
        {
            return new AttributeException(message, exception).AddMetadata<AttributeException>();
        }

        [ExceptionDisplay("Shared-Attribute-73095A5A", "73095A5A", "Shared", "Attribute", "AttributeAlreadyExists", "AttributeException")]
        public static AttributeException AttributeAlreadyExists(object arg0)
        {
            // The object initializer runs after the constructor, so its code and key overwrite the
            // generic values just assigned; the code's suffix equals the short code given in the
            // ExceptionDisplay attribute.
            AttributeException exception = new AttributeException(string.Format(PelneRexExceptions.Attribute.AttributeAlreadyExists, arg0))
            {
                ExceptionCode = "Shared-Attribute-73095A5A",
                ResourceKey = "AttributeAlreadyExists",
                ResourceFileName = "Attribute",
                ResourceGroupName = "Shared"
            };

            if(!PelneRexExceptions.Attribute.Culture.IsInvariantUICulture())
            {
                // The resource is looked up again under the invariant culture and formatted with
                // the same arg0, so the exception keeps a culture-independent copy beside the
                // localized Message.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Attribute.ResourceManager.GetString("AttributeAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<AttributeException>();
        }
    }
}
