using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Represents an error while processing data for Vertica.
    /// </summary>
    public class VerticaPelneRexException : PelneRexException
    {
        /// <summary>
        /// Constructor. Creates an exception with a dynamic message.
        /// </summary>
        public VerticaPelneRexException()
        {
            // Same pattern as the other plugin exceptions; only the file name "Vertica" and the
            // code prefix differ.
            this.ResourceFileName = "Vertica";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vertica-0000000";
        }

        /// <summary>
        /// Constructor. Creates an exception with the specified pre-localized message.
        /// </summary>
        /// <param name="message">The message that represents the exception. This must be pre-localized.</param>
        public VerticaPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Vertica";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vertica-0000000";
        }

        /// <summary>
        /// Constructor. Creates an exception with the specified pre-localized message, with an inner exception.
        /// </summary>
        /// <param name="message">The message that represents the exception. This must be pre-localized.</param>
        /// <param name="inner"></param>
        public VerticaPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Vertica";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Vertica-0000000";
        }

        /// <summary>
        /// Constructor. Creates an exception with a dynamic message.
        /// </summary>
        [ExceptionDisplay("Plugins-Vertica-0000000", "0000000", "Plugins", "Vertica", "WithMessage", "VerticaPelneRexException")]
        public static VerticaPelneRexException WithMessage(string message)
        {
            // The message is used as given, with no resource lookup and no invariant copy.
            return new VerticaPelneRexException(message).AddMetadata<VerticaPelneRexException>();
        }

        /// <summary>
        /// Constructor. Creates an exception with a dynamic message, with an inner exception.
        /// </summary>
        public static VerticaPelneRexException WithMessage(string message, Exception exception)
        {
            return new VerticaPelneRexException(message, exception).AddMetadata<VerticaPelneRexException>();
        }

        /// <summary>
        /// A primary key must be set on the table when using 'Append as aggregated attribute'
        /// </summary>
        [ExceptionDisplay("Plugins-Vertica-64988C53", "64988C53", "Plugins", "Vertica", "AggregateAttributeTableRequiresAPrimaryKey", "VerticaPelneRexException")]
        public static VerticaPelneRexException AggregateAttributeTableRequiresAPrimaryKey()
        {
            // No inner exception is taken, so this error comes from a validation check and not
            // from a caught failure.
            var msg = PelneRexExceptions.Vertica.AggregateAttributeTableRequiresAPrimaryKey;
            // The single-argument constructor is used, so InnerException stays null.
            var ex = new VerticaPelneRexException(msg)
            {
                ExceptionCode = "Plugins-Vertica-64988C53",
                ResourceKey = "AggregateAttributeTableRequiresAPrimaryKey",
                ResourceFileName = "Vertica",
                ResourceGroupName = "Plugins",
            };
            // Every factory checks the culture of the Vertica resource class separately; changing
            // the culture of one resource class does not affect the others.
            if (!PelneRexExceptions.Vertica.Culture.IsInvariantUICulture())
            {
                // The lookup key must match the ResourceKey exactly, or GetString returns null.
                ex.InvariantMessage = PelneRexExceptions.Vertica.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<VerticaPelneRexException>();
        }

        /// <summary>
        /// No attribute key value is specified.
        /// </summary>
        [ExceptionDisplay("Plugins-Vertica-22857481", "22857481", "Plugins", "Vertica", "NoAttributeKeyValueIsSpecified", "VerticaPelneRexException")]
        public static VerticaPelneRexException NoAttributeKeyValueIsSpecified()
        {
            var msg = PelneRexExceptions.Vertica.NoAttributeKeyValueIsSpecified;
            var ex = new VerticaPelneRexException(msg)
            {
                ExceptionCode = "Plugins-Vertica-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "Vertica",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Vertica.Culture.IsInvariantUICulture())
            {
                // This factory takes no arguments and the text has no placeholders, so the message
                // needs no formatting.
                ex.InvariantMessage = PelneRexExceptions.Vertica.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<VerticaPelneRexException>();
        }

        /// <summary>
        /// No map column is specified.
        /// </summary>
        [ExceptionDisplay("Plugins-Vertica-13B37DBB", "13B37DBB", "Plugins", "Vertica", "NoMapColumnIsSpecified", "VerticaPelneRexException")]
        public static VerticaPelneRexException NoMapColumnIsSpecified()
        {
            var msg = PelneRexExceptions.Vertica.NoMapColumnIsSpecified;
            var ex = new VerticaPelneRexException(msg)
            {
                ExceptionCode = "Plugins-Vertica-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "Vertica",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Vertica.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Vertica.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<VerticaPelneRexException>();
        }
    }
}
