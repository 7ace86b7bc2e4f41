/*
 * Builds the Yellowbrick connector's errors, which derive from PelneRexException rather than
 * UserException. Their text comes from the PelneRexExceptions.Yellowbrick resource class.
 * Constructors set the catch-all key DynamicMessage and the code Plugins-Yellowbrick-0000000.
 * WithMessage keeps these, while the two named factories replace them after construction with
 * their own key and code. Both named factories add an invariant-culture message when the resource
 * culture is not invariant and return the result of AddMetadata. One takes no arguments, and the
 * other formats a single argument into its template.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Unlike the Actian and Amazon types earlier in this document, this type extends
    /// PelneRexException.
    /// </summary>
    public class YellowbrickPelneRexException : PelneRexException
    {
        /// <summary>
        /// Runs after base(), so these values override any resource details that PelneRexException
        /// sets.
        /// </summary>
        public YellowbrickPelneRexException() : base()
        {
            this.ResourceFileName = "Yellowbrick";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Yellowbrick-0000000";
        }

        public YellowbrickPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Yellowbrick";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Yellowbrick-0000000";
        }

        /// <summary>
        /// Keeps the cause as the inner exception, with the same catch-all resource details.
        /// </summary>
        public YellowbrickPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Yellowbrick";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Yellowbrick-0000000";
        }

        [ExceptionDisplay(
            "Plugins-Yellowbrick-0000000",
            "0000000",
            "Plugins",
            "Yellowbrick",
            "WithMessage",
            "YellowbrickPelneRexException")]
        public static YellowbrickPelneRexException WithMessage(string message)
        {
            // Caller text skips the resource lookup, so InvariantMessage stays unset.
            return new YellowbrickPelneRexException(message).AddMetadata<YellowbrickPelneRexException>();
        }

        public static YellowbrickPelneRexException WithMessage(string message, Exception exception)
        {
            return new YellowbrickPelneRexException(message, exception).AddMetadata<YellowbrickPelneRexException>();
        }
        [ExceptionDisplay(
            "Plugins-Yellowbrick-8AA53A14",
            "8AA53A14",
            "Plugins",
            "Yellowbrick",
            "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
            "YellowbrickPelneRexException")]
        public static YellowbrickPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            // This is fixed text from the resource class; no placeholders are filled.
            string message = PelneRexExceptions.Yellowbrick.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured;
            // The initializer replaces the constructor's catch-all code and key with this error's
            // own.
            YellowbrickPelneRexException exception = new YellowbrickPelneRexException(message)
            {
                ExceptionCode = "Plugins-Yellowbrick-8AA53A14",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "Yellowbrick",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Yellowbrick.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture resolves against the invariant resources,
                // not the current UI culture.
                exception.InvariantMessage = PelneRexExceptions.Yellowbrick.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<YellowbrickPelneRexException>();
        }
        [ExceptionDisplay(
            "Plugins-Yellowbrick-BB2A0BC0",
            "BB2A0BC0",
            "Plugins",
            "Yellowbrick",
            "NoPrimaryKeyIsDefinedForTable",
            "YellowbrickPelneRexException")]
        public static YellowbrickPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            // string.Format fills the template with arg0: arg0 = "sales" puts sales where the
            // template has {0}, and a null arg0 leaves that spot empty.
            string message = string.Format(PelneRexExceptions.Yellowbrick.NoPrimaryKeyIsDefinedForTable, arg0);
            YellowbrickPelneRexException exception = new YellowbrickPelneRexException(message)
            {
                ExceptionCode = "Plugins-Yellowbrick-BB2A0BC0",
                ResourceKey = "NoPrimaryKeyIsDefinedForTable",
                ResourceFileName = "Yellowbrick",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Yellowbrick.Culture.IsInvariantUICulture())
            {
                // Formats the same arg0 into the invariant template; if that key is missing,
                // GetString returns null and string.Format throws ArgumentNullException.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Yellowbrick.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The returned object is AddMetadata's result, typed as this class.
            return exception.AddMetadata<YellowbrickPelneRexException>();
        }
    }
}
