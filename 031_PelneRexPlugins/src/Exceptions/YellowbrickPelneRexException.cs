/*
 * Builds the errors raised by the Yellowbrick plugin, tagging each with a resource file, group,
 * key and exception code. The constructors set the generic DynamicMessage key and the 0000000
 * code. The two named factories overwrite those values in an object initializer and draw their
 * text from the PelneRexExceptions.Yellowbrick resources. When that resource culture is not
 * invariant, each factory also stores an invariant-culture copy of the message in
 * InvariantMessage. Every factory, including WithMessage, returns its instance through
 * AddMetadata, so callers receive the concrete type.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class YellowbrickPelneRexException : PelneRexException
    {
        public YellowbrickPelneRexException()
        {
            ResourceFileName = "Yellowbrick";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Yellowbrick-0000000";
        }

        public YellowbrickPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Yellowbrick";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Yellowbrick-0000000";
        }

        public YellowbrickPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Yellowbrick";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Yellowbrick-0000000";
        }

        [ExceptionDisplay("Plugins-Yellowbrick-0000000", "0000000", "Plugins", "Yellowbrick", "WithMessage", "YellowbrickPelneRexException")]
        public static new YellowbrickPelneRexException WithMessage(string message) => new YellowbrickPelneRexException(message).AddMetadata<YellowbrickPelneRexException>();

        public new static YellowbrickPelneRexException WithMessage(string message, Exception exception) => new YellowbrickPelneRexException(message, exception).AddMetadata<YellowbrickPelneRexException>();

        /// <summary>
        /// Takes no arguments, so both the localized message and the invariant message are raw
        /// resource strings. The code and key set here replace the generic values from the
        /// constructor.
        /// </summary>
        [ExceptionDisplay("Plugins-Yellowbrick-8AA53A14", "8AA53A14", "Plugins", "Yellowbrick", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "YellowbrickPelneRexException")]
        public static YellowbrickPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            YellowbrickPelneRexException result = new YellowbrickPelneRexException(PelneRexExceptions.Yellowbrick.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured)
            {
                ExceptionCode = "Plugins-Yellowbrick-8AA53A14",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "Yellowbrick",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Yellowbrick.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Yellowbrick.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<YellowbrickPelneRexException>();
        }

        [ExceptionDisplay("Plugins-Yellowbrick-BB2A0BC0", "BB2A0BC0", "Plugins", "Yellowbrick", "NoPrimaryKeyIsDefinedForTable", "YellowbrickPelneRexException")]
        public static YellowbrickPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            // arg0 fills the {0} slot of the template, for example a table name. A null arg0
            // leaves that slot empty. Only one argument is supplied, so a template that names {1}
            // makes string.Format throw FormatException.
            YellowbrickPelneRexException result = new YellowbrickPelneRexException(string.Format(PelneRexExceptions.Yellowbrick.NoPrimaryKeyIsDefinedForTable, arg0))
            {
                ExceptionCode = "Plugins-Yellowbrick-BB2A0BC0",
                ResourceKey = "NoPrimaryKeyIsDefinedForTable",
                ResourceFileName = "Yellowbrick",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.Yellowbrick.Culture.IsInvariantUICulture())
            {
                // The invariant template receives the same arg0, which is still formatted with the
                // thread's current culture because no format provider is passed.
                result.InvariantMessage = string.Format(PelneRexExceptions.Yellowbrick.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs last, on the fully populated instance, as in every other factory in
            // this class.
            return result.AddMetadata<YellowbrickPelneRexException>();
        }
    }
}
