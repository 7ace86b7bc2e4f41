/*
 * Builds exceptions for the Teradata plugin. The constructors and WithMessage keep
 * "DynamicMessage" and "-0000000" for free-text errors. OpenConnection and PerformBulkInsert each
 * take the exception behind the failure plus one value. They format that value into a template
 * from PelneRexExceptions.Teradata and replace the generic key and code with their own. Outside
 * the invariant culture they also store the invariant-culture text, and every factory returns the
 * result of AddMetadata.
 */
using System;
using PelneRex.Shared;
using System.Text;
using PelneRex.Shared.Exceptions;

using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class TeradataPelneRexException : PelneRexException
    {
        public TeradataPelneRexException()
        {
            this.ResourceFileName = "Teradata";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Teradata-0000000";
        }

        public TeradataPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Teradata";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Teradata-0000000";
        }

        public TeradataPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Teradata";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Teradata-0000000";
        }

        [ExceptionDisplay("Plugins-Teradata-0000000", "0000000", "Plugins", "Teradata", "WithMessage", "TeradataPelneRexException")]
        public static TeradataPelneRexException WithMessage(string message)
        {
            return new TeradataPelneRexException(message)
                .AddMetadata();
        }
        public static TeradataPelneRexException WithMessage(string message, Exception exception)
        {
            return new TeradataPelneRexException(message, exception)
                .AddMetadata();
        }

        /// <summary>
        /// The causing exception is the first parameter and becomes the inner exception through the
        /// two-argument constructor. arg0 fills {0} in the template.
        /// </summary>
        [ExceptionDisplay("Plugins-Teradata-5C91D3F2", "5C91D3F2", "Plugins", "Teradata", "OpenConnection", "TeradataPelneRexException")]
        public static TeradataPelneRexException OpenConnection(Exception exception, object arg0)
        {
            var message = String.Format(PelneRexExceptions.Teradata.OpenConnection, arg0);
            // The initializer overwrites the constructor's key and code but leaves the inner
            // exception the constructor received untouched.
            var ex = new TeradataPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Teradata-5C91D3F2",
                ResourceKey = "OpenConnection",
                ResourceFileName = "Teradata",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Teradata.Culture.IsInvariantUICulture())
            {
                // A null arg0 formats as an empty string, so the text still builds. A null
                // template from GetString would instead throw ArgumentNullException.
                ex.InvariantMessage = String.Format(PelneRexExceptions.Teradata.ResourceManager.GetString("OpenConnection", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same steps as OpenConnection with key "PerformBulkInsert". The wrapped exception is
        /// whatever the caller passes, and a null one leaves no inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Teradata-30FC0B1E", "30FC0B1E", "Plugins", "Teradata", "PerformBulkInsert", "TeradataPelneRexException")]
        public static TeradataPelneRexException PerformBulkInsert(Exception exception, object arg0)
        {
            var message = String.Format(PelneRexExceptions.Teradata.PerformBulkInsert, arg0);
            var ex = new TeradataPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Teradata-30FC0B1E",
                ResourceKey = "PerformBulkInsert",
                ResourceFileName = "Teradata",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Teradata.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = String.Format(PelneRexExceptions.Teradata.ResourceManager.GetString("PerformBulkInsert", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
    }
}
