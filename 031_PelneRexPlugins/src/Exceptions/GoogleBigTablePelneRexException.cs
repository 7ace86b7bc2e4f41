/*
 * Builds PelneRexException instances for Google BigTable errors, following the same scheme as the
 * other plugin exception types. Constructors set a DynamicMessage identity with the 0000000 code.
 * WithMessage keeps that identity for caller text. The keyed factories override code and key, take
 * their message from the GoogleBigTable resource class, add invariant-culture text when that
 * class's culture is not invariant, and return the exception after AddMetadata so the caller can
 * throw it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Plugins.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ExceptionCode always starts with Plugins-GoogleBigTable-, and ResourceFileName is always
    /// GoogleBigTable. Only the suffix and the key vary between factories.
    /// </summary>
    public class GoogleBigTablePelneRexException : PelneRexException
    {
        /// <summary>
        /// Each constructor sets the same defaults. A directly constructed instance is therefore
        /// reported as a dynamic message under the 0000000 code.
        /// </summary>
        public GoogleBigTablePelneRexException()
        {
            ResourceFileName = "GoogleBigTable";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        public GoogleBigTablePelneRexException(string message) : base(message)
        {
            ResourceFileName = "GoogleBigTable";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        public GoogleBigTablePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "GoogleBigTable";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigTable-0000000";
        }

        /// <summary>
        /// This factory uses caller text with no resource entry. The constructor defaults stay in
        /// place, and no InvariantMessage is set.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleBigTable-0000000", "0000000", "Plugins", "GoogleBigTable", "WithMessage", "GoogleBigTablePelneRexException")]
        public static GoogleBigTablePelneRexException WithMessage(string message)
        {
            return new GoogleBigTablePelneRexException(message).AddMetadata<GoogleBigTablePelneRexException>();
        }

        public static GoogleBigTablePelneRexException WithMessage(string message, Exception exception)
        {
            return new GoogleBigTablePelneRexException(message, exception).AddMetadata<GoogleBigTablePelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigTable-64988C53", "64988C53", "Plugins", "GoogleBigTable", "AggregateAttributeTableRequiresAPrimaryKey", "GoogleBigTablePelneRexException")]
        public static GoogleBigTablePelneRexException AggregateAttributeTableRequiresAPrimaryKey()
        {
            // The initializer runs after the constructor and replaces its defaults. The suffix
            // 64988C53 must stay equal to the one in the attribute above.
            var ex = new GoogleBigTablePelneRexException(Globalization.PelneRexExceptions.GoogleBigTable.AggregateAttributeTableRequiresAPrimaryKey)
            { ExceptionCode = "Plugins-GoogleBigTable-64988C53", ResourceKey = "AggregateAttributeTableRequiresAPrimaryKey", ResourceFileName = "GoogleBigTable", ResourceGroupName = "Plugins" };
            // The invariant text is looked up only when the resource culture is not invariant. In
            // the invariant case, Message already holds it.
            if (!Globalization.PelneRexExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigTable.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigTablePelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigTable-BB2A0BC0", "BB2A0BC0", "Plugins", "GoogleBigTable", "NoPrimaryKeyIsDefinedForTable", "GoogleBigTablePelneRexException")]
        public static GoogleBigTablePelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            // The template's {0} receives arg0. For example,
            // NoPrimaryKeyIsDefinedForTable("orders") names orders in the message, and a null arg0
            // becomes an empty string.
            var ex = new GoogleBigTablePelneRexException(string.Format(Globalization.PelneRexExceptions.GoogleBigTable.NoPrimaryKeyIsDefinedForTable, arg0))
            { ExceptionCode = "Plugins-GoogleBigTable-BB2A0BC0", ResourceKey = "NoPrimaryKeyIsDefinedForTable", ResourceFileName = "GoogleBigTable", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                // The same arg0 formats the invariant template, so both messages refer to the same
                // table. A null template from GetString makes string.Format throw
                // ArgumentNullException.
                ex.InvariantMessage = string.Format(Globalization.PelneRexExceptions.GoogleBigTable.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<GoogleBigTablePelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigTable-ECE3BC1E", "ECE3BC1E", "Plugins", "GoogleBigTable", "NoResultsHaveBeenReturned", "GoogleBigTablePelneRexException")]
        public static GoogleBigTablePelneRexException NoResultsHaveBeenReturned()
        {
            // This factory has no arguments, so the message is fixed resource text with the suffix
            // ECE3BC1E.
            var ex = new GoogleBigTablePelneRexException(Globalization.PelneRexExceptions.GoogleBigTable.NoResultsHaveBeenReturned)
            { ExceptionCode = "Plugins-GoogleBigTable-ECE3BC1E", ResourceKey = "NoResultsHaveBeenReturned", ResourceFileName = "GoogleBigTable", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigTable.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigTable.ResourceManager.GetString("NoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigTablePelneRexException>();
        }

    }
}
