/*
 * Builds DB2 plugin exceptions that carry an exception code, a resource file, a resource group and
 * a resource key beside the message. The constructors stamp generic defaults. The static factories
 * do the rest in order: read a localized message from the DB2 resource class, construct the
 * exception, overwrite its code and key with their own, and store an invariant-culture copy of the
 * text when the resource culture isn't invariant. Each result then passes through AddMetadata. The
 * ExceptionDisplay attribute on a factory repeats the code, suffix, group, file and method name
 * that its body assigns.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class DB2PelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors set the same defaults: key DynamicMessage and the generic code
        /// ending in 0000000, which fit free-text messages. Factories that use a resource entry
        /// replace the code and key after construction.
        /// </summary>
        public DB2PelneRexException()
        {
            ResourceFileName = "DB2";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DB2-0000000";
        }

        public DB2PelneRexException(string message) : base(message)
        {
            ResourceFileName = "DB2";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DB2-0000000";
        }

        public DB2PelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DB2";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DB2-0000000";
        }
        
        /// <summary>
        /// The attribute values match what the constructor sets, because this factory passes the
        /// caller's text straight through and changes no metadata. No InvariantMessage is assigned
        /// here, whatever the culture.
        /// </summary>
        [ExceptionDisplay("Plugins-DB2-0000000", "0000000", "Plugins", "DB2", "WithMessage", "DB2PelneRexException")]
        public static DB2PelneRexException WithMessage(string message)
        {
            return new DB2PelneRexException(message).AddMetadata<DB2PelneRexException>();
        }
        /// <summary>
        /// This overload keeps the caller's exception as the inner exception and otherwise behaves
        /// like the one above. It has no ExceptionDisplay attribute.
        /// </summary>
        public static DB2PelneRexException WithMessage(string message, Exception exception)
        {
            return new DB2PelneRexException(message, exception).AddMetadata<DB2PelneRexException>();
        }
        /// <summary>
        /// The attribute's first argument must equal the code assigned in the body. Its second
        /// argument is the part after "Plugins-DB2-". When editing, change both together.
        /// </summary>
        [ExceptionDisplay("Plugins-DB2-64988C53", "64988C53", "Plugins", "DB2", "AggregateAttributeTableRequiresAPrimaryKey", "DB2PelneRexException")]
        public static DB2PelneRexException AggregateAttributeTableRequiresAPrimaryKey()
        {
            // The displayed message is whatever the DB2 resource class returns for this entry. The
            // culture-independent text is fetched separately below.
            var message = PelneRexExceptions.DB2.AggregateAttributeTableRequiresAPrimaryKey;
            var exception = new DB2PelneRexException(message);
            {
                // These assignments run after the constructor, so they replace its DynamicMessage
                // key and generic code. The file and group repeat the values the constructor
                // already set.
                exception.ExceptionCode = "Plugins-DB2-64988C53";
                exception.ResourceKey = "AggregateAttributeTableRequiresAPrimaryKey";
                exception.ResourceFileName = "DB2";
                exception.ResourceGroupName = "Plugins";
            }
            // When the resource culture is the invariant UI culture, this branch is skipped and
            // InvariantMessage is not assigned by this method.
            if (!PelneRexExceptions.DB2.Culture.IsInvariantUICulture())
            {
                // GetString is given the invariant culture here, not the Culture property read
                // above.
                exception.InvariantMessage = PelneRexExceptions.DB2.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata<DB2PelneRexException> hands back the exception typed as this class, so
            // callers can throw the factory result directly.
            return exception.AddMetadata<DB2PelneRexException>();
        }
        [ExceptionDisplay("Plugins-DB2-22857481", "22857481", "Plugins", "DB2", "NoAttributeKeyValueIsSpecified", "DB2PelneRexException")]
        public static DB2PelneRexException NoAttributeKeyValueIsSpecified()
        {
            // This works like the factory above, with no format arguments, so the resource text is
            // used exactly as stored.
            var message = PelneRexExceptions.DB2.NoAttributeKeyValueIsSpecified;
            var exception = new DB2PelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DB2-22857481";
                exception.ResourceKey = "NoAttributeKeyValueIsSpecified";
                exception.ResourceFileName = "DB2";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DB2.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.DB2.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DB2PelneRexException>();
        }
        [ExceptionDisplay("Plugins-DB2-13B37DBB", "13B37DBB", "Plugins", "DB2", "NoMapColumnIsSpecified", "DB2PelneRexException")]
        public static DB2PelneRexException NoMapColumnIsSpecified()
        {
            var message = PelneRexExceptions.DB2.NoMapColumnIsSpecified;
            // The code and the key are set per factory. Here the key matches the resource entry
            // name used both for the message and for the invariant lookup.
            var exception = new DB2PelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DB2-13B37DBB";
                exception.ResourceKey = "NoMapColumnIsSpecified";
                exception.ResourceFileName = "DB2";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DB2.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.DB2.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DB2PelneRexException>();
        }        
    }
}
