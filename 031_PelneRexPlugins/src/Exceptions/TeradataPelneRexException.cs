/*
 * Builds exceptions that carry a message along with a resource file name, a resource group, a
 * resource key and an exception code. These come from the three constructors or from static
 * factories that read text from PelneRexExceptions.Teradata. The factories overwrite the
 * constructor defaults through an object initializer. Outside the invariant UI culture, they also
 * store the invariant-culture text as InvariantMessage, then return the result of
 * AddMetadata<T>(). OpenConnection and PerformBulkInsert treat their resource text as a format
 * template: string.Format inserts one caller argument into both the message and the invariant
 * message.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;
using System.Text;
namespace PelneRex.Plugins.Exceptions
{
    public class TeradataPelneRexException : PelneRexException
    {
        /// <summary>
        /// Stamps the group "Plugins", the file "Teradata", the key "DynamicMessage" and the code
        /// ending in 0000000. An instance built directly with new therefore still has all four
        /// values.
        /// </summary>
        public TeradataPelneRexException()
        {
            this.ResourceFileName = "Teradata";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Teradata-0000000";
        }

        public TeradataPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Teradata";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Teradata-0000000";
        }

        public TeradataPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Teradata";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Teradata-0000000";
        }

        [ExceptionDisplay("Plugins-Teradata-0000000", "0000000", "Plugins", "Teradata", "WithMessage", "TeradataPelneRexException")]
        public static TeradataPelneRexException WithMessage(string message)
        {
            // The message passes through unchanged, and the defaults set by the constructor stay
            // in place. The caller receives whatever AddMetadata returns.
            return new TeradataPelneRexException(message).AddMetadata<TeradataPelneRexException>();
        }

        public static TeradataPelneRexException WithMessage(string message, Exception exception)
        {
            return new TeradataPelneRexException(message, exception).AddMetadata<TeradataPelneRexException>();
        }

        [ExceptionDisplay("Plugins-Teradata-D5862FA1", "D5862FA1", "Plugins", "Teradata", "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "TeradataPelneRexException")]
        public static TeradataPelneRexException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            // The initializer runs after the constructor and replaces the default key and code.
            // The resulting code, "Plugins-Teradata-D5862FA1", is the group, the file and the
            // attribute's second argument joined by hyphens.
            var exception = new TeradataPelneRexException(PelneRexExceptions.Teradata.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON)
            {
                ExceptionCode = "Plugins-Teradata-D5862FA1",
                ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "Teradata",
                ResourceGroupName = "Plugins",
            };
            // InvariantMessage is filled only outside the invariant culture, and GetString here
            // uses the invariant culture rather than the checked Culture.
            if (!PelneRexExceptions.Teradata.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Teradata.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<TeradataPelneRexException>();
        }

        [ExceptionDisplay("Plugins-Teradata-22857481", "22857481", "Plugins", "Teradata", "NoAttributeKeyValueIsSpecified", "TeradataPelneRexException")]
        public static TeradataPelneRexException NoAttributeKeyValueIsSpecified()
        {
            var exception = new TeradataPelneRexException(PelneRexExceptions.Teradata.NoAttributeKeyValueIsSpecified)
            {
                ExceptionCode = "Plugins-Teradata-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "Teradata",
                ResourceGroupName = "Plugins",
            };
            // If Culture is the invariant UI culture, InvariantMessage is not assigned in this
            // method.
            if (!PelneRexExceptions.Teradata.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Teradata.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<TeradataPelneRexException>();
        }

        [ExceptionDisplay("Plugins-Teradata-13B37DBB", "13B37DBB", "Plugins", "Teradata", "NoMapColumnIsSpecified", "TeradataPelneRexException")]
        public static TeradataPelneRexException NoMapColumnIsSpecified()
        {
            var exception = new TeradataPelneRexException(PelneRexExceptions.Teradata.NoMapColumnIsSpecified)
            {
                ExceptionCode = "Plugins-Teradata-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "Teradata",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Teradata.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.Teradata.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<TeradataPelneRexException>();
        }

        [ExceptionDisplay("Plugins-Teradata-5C91D3F2", "5C91D3F2", "Plugins", "Teradata", "OpenConnection", "TeradataPelneRexException")]
        public static TeradataPelneRexException OpenConnection(Exception exception, object arg0)
        {
            // The resource text acts as a format template with arg0 as its only argument. With a
            // template such as "Cannot open {0}" and an arg0 of "db1", the message becomes "Cannot
            // open db1". A null arg0 is formatted as an empty string. If the template has no
            // placeholder, the argument is dropped. The caught exception goes to the base
            // constructor as the inner exception.
            var exception2 = new TeradataPelneRexException(string.Format(PelneRexExceptions.Teradata.OpenConnection, arg0), exception)
            {
                ExceptionCode = "Plugins-Teradata-5C91D3F2",
                ResourceKey = "OpenConnection",
                ResourceFileName = "Teradata",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Teradata.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both texts name the
                // same value. GetString returns null for a key it cannot find, and string.Format
                // then throws ArgumentNullException.
                exception2.InvariantMessage = string.Format(PelneRexExceptions.Teradata.ResourceManager.GetString("OpenConnection", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<TeradataPelneRexException>();
        }

        [ExceptionDisplay("Plugins-Teradata-30FC0B1E", "30FC0B1E", "Plugins", "Teradata", "PerformBulkInsert", "TeradataPelneRexException")]
        public static TeradataPelneRexException PerformBulkInsert(Exception exception, object arg0)
        {
            // Builds the message the same way OpenConnection does: one argument formatted into the
            // resource template, with the caught exception passed as the inner exception.
            var exception2 = new TeradataPelneRexException(string.Format(PelneRexExceptions.Teradata.PerformBulkInsert, arg0), exception)
            {
                ExceptionCode = "Plugins-Teradata-30FC0B1E",
                ResourceKey = "PerformBulkInsert",
                ResourceFileName = "Teradata",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Teradata.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(PelneRexExceptions.Teradata.ResourceManager.GetString("PerformBulkInsert", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs last, once the key, the code and any invariant text are already
            // set.
            return exception2.AddMetadata<TeradataPelneRexException>();
        }
    }
}
