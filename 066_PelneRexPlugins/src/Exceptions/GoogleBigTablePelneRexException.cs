/*
 * Builds GoogleBigTable exceptions and tags each one with an error code plus the resource group,
 * file and key for its message. The constructors set the generic DynamicMessage key and the code
 * ending in 0000000, and the WithMessage factories keep those defaults for caller-supplied text.
 * The named factories take their text from PelneRexExceptions.GoogleBigTable and overwrite the
 * tags in an object initializer. They add a culture-neutral message when the resource culture is
 * not invariant, then return the result of AddMetadata.
 */
using System;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// This class is an exception related to GoogleBigTable
    /// </summary>
    public class GoogleBigTablePelneRexException : PelneRexException
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GoogleBigTablePelneRexException()
        {
            // These defaults survive only on the WithMessage paths, because the named factories
            // overwrite all four.
            ResourceFileName = "GoogleBigTable";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        /// <summary>
        /// For rethrowing the exception with custome message
        /// </summary>
        /// <param name="message">the custom message</param>
        public GoogleBigTablePelneRexException(string message) : base(message)
        {
            // The message reaches the base constructor unchecked, so null or empty text is passed
            // through.
            ResourceFileName = "GoogleBigTable";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        /// <summary>
        /// For rethrowing the exception with custom message and the inner exception as well.
        /// </summary>
        /// <param name="message">the custom message</param>
        /// <param name="inner">The inner inner exception</param>
        public GoogleBigTablePelneRexException(string message, Exception inner) : base(message, inner)
        {
            // The inner exception goes to the base constructor with the message, so the wrapped
            // failure stays reachable.
            ResourceFileName = "GoogleBigTable";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        /// <summary>
        /// Return the exception with custom message
        /// </summary>
        /// <param name="message">the custom message</param>
        [ExceptionDisplay("Plugins-GoogleBigTable-0000000", "0000000", "Plugins", "GoogleBigTable", "WithMessage", "GoogleBigTablePelneRexException")]
        public static GoogleBigTablePelneRexException WithMessage(string message)
        {
            // No resource lookup happens here, so ResourceKey remains DynamicMessage and the code
            // keeps its 0000000 suffix.
            var exception = new GoogleBigTablePelneRexException(message);
            return exception.AddMetadata<GoogleBigTablePelneRexException>();
        }

        /// <summary>
        /// Return the exception with custom message and the inner exception as well.
        /// </summary>
        /// <param name="message">the custom message</param>
        /// <param name="exception">The inner inner exception</param>
        public static GoogleBigTablePelneRexException WithMessage(string message, Exception exception)
        {
            var ex = new GoogleBigTablePelneRexException(message, exception);
            return ex.AddMetadata<GoogleBigTablePelneRexException>();
        }

        /// <summary>
        /// The attribute's code, suffix, file and method name restate the values set in the
        /// initializer below. When a code or key changes, both places need the same edit.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleBigTable-64988C53", "64988C53", "Plugins", "GoogleBigTable", "AggregateAttributeTableRequiresAPrimaryKey", "GoogleBigTablePelneRexException")]
        public static GoogleBigTablePelneRexException AggregateAttributeTableRequiresAPrimaryKey()
        {
            string defaultMessage = PelneRexExceptions.GoogleBigTable.AggregateAttributeTableRequiresAPrimaryKey;
            // Initializer assignments run after the constructor body and replace its defaults.
            var ret = new GoogleBigTablePelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleBigTable-64988C53",
                ResourceKey = "AggregateAttributeTableRequiresAPrimaryKey",
                ResourceFileName = "GoogleBigTable",
                ResourceGroupName = "Plugins"
            };
            // When IsInvariantUICulture returns true for the resource Culture, this method does
            // not assign InvariantMessage.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigTable.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.GoogleBigTable.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<GoogleBigTablePelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigTable-BB2A0BC0", "BB2A0BC0", "Plugins", "GoogleBigTable", "NoPrimaryKeyIsDefinedForTable", "GoogleBigTablePelneRexException")]
        public static GoogleBigTablePelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            // arg0 fills {0} in the template. For instance, arg0 "orders" is placed where {0}
            // appears, and a null arg0 formats as an empty string.
            string defaultMessage = string.Format(PelneRexExceptions.GoogleBigTable.NoPrimaryKeyIsDefinedForTable, arg0);
            var ret = new GoogleBigTablePelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleBigTable-BB2A0BC0",
                ResourceKey = "NoPrimaryKeyIsDefinedForTable",
                ResourceFileName = "GoogleBigTable",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigTable.Culture))
            {
                // The neutral template receives the same arg0, so both messages name the same
                // table. A missing key makes GetString return null, and string.Format then throws
                // ArgumentNullException.
                ret.InvariantMessage = string.Format(PelneRexExceptions.GoogleBigTable.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ret.AddMetadata<GoogleBigTablePelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigTable-ECE3BC1E", "ECE3BC1E", "Plugins", "GoogleBigTable", "NoResultsHaveBeenReturned", "GoogleBigTablePelneRexException")]
        public static GoogleBigTablePelneRexException NoResultsHaveBeenReturned()
        {
            // This is plain resource text with no arguments.
            string defaultMessage = PelneRexExceptions.GoogleBigTable.NoResultsHaveBeenReturned;
            var ret = new GoogleBigTablePelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleBigTable-ECE3BC1E",
                ResourceKey = "NoResultsHaveBeenReturned",
                ResourceFileName = "GoogleBigTable",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigTable.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.GoogleBigTable.ResourceManager.GetString("NoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives AddMetadata's return value rather than ret itself.
            return ret.AddMetadata<GoogleBigTablePelneRexException>();
        }
    }
}
