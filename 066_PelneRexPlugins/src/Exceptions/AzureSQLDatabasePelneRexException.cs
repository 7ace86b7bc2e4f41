/*
 * Supplies exceptions for the AzureSQLDatabase plugin. Constructors set the generic DynamicMessage
 * key and 0000000 code, and the WithMessage factories keep caller text as is. The three keyed
 * factories read text from the PelneRexExceptions.AzureSQLDatabase resources and replace the
 * defaults with their own code and key through an object initializer. They add an
 * invariant-culture message when the resource culture is not invariant and end with AddMetadata.
 * One of them also formats an argument into both messages.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class AzureSQLDatabasePelneRexException : PelneRexException
    {
        public AzureSQLDatabasePelneRexException()
        {
            ResourceFileName = "AzureSQLDatabase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLDatabase-0000000";
        }

        public AzureSQLDatabasePelneRexException(string message) : base(message)
        {
            ResourceFileName = "AzureSQLDatabase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLDatabase-0000000";
        }

        /// <summary>
        /// Passes inner to the base so the wrapped cause is kept; the body still sets the generic
        /// key and code.
        /// </summary>
        public AzureSQLDatabasePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureSQLDatabase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLDatabase-0000000";
        }

        [ExceptionDisplay("Plugins-AzureSQLDatabase-0000000", "0000000", "Plugins", "AzureSQLDatabase", "WithMessage", "AzureSQLDatabasePelneRexException")]
        public static AzureSQLDatabasePelneRexException WithMessage(string message)
        {
            return new AzureSQLDatabasePelneRexException(message).AddMetadata();
        }

        public static AzureSQLDatabasePelneRexException WithMessage(string message, Exception exception)
        {
            return new AzureSQLDatabasePelneRexException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzureSQLDatabase-74F066BE", "74F066BE", "Plugins", "AzureSQLDatabase", "AddressKeyAttributeIsRequired", "AzureSQLDatabasePelneRexException")]
        public static AzureSQLDatabasePelneRexException AddressKeyAttributeIsRequired(object arg0)
        {
            // arg0 fills the {0} placeholder, so with a resource shaped like "Attribute {0} is
            // required" and arg0 "CustomerId" the message reads "Attribute CustomerId is
            // required"; a null arg0 becomes an empty string.
            var message = string.Format(PelneRexExceptions.AzureSQLDatabase.AddressKeyAttributeIsRequired, arg0);
            var exception = new AzureSQLDatabasePelneRexException(message) { ExceptionCode = "Plugins-AzureSQLDatabase-74F066BE", ResourceKey = "AddressKeyAttributeIsRequired", ResourceFileName = "AzureSQLDatabase", ResourceGroupName = "Plugins" };
            // The same arg0 is formatted into the invariant text, so both messages refer to the
            // same attribute.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureSQLDatabase.Culture)) exception.InvariantMessage = string.Format(PelneRexExceptions.AzureSQLDatabase.ResourceManager.GetString("AddressKeyAttributeIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);

            return exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzureSQLDatabase-22857481", "22857481", "Plugins", "AzureSQLDatabase", "NoAttributeKeyValueIsSpecified", "AzureSQLDatabasePelneRexException")]
        public static AzureSQLDatabasePelneRexException NoAttributeKeyValueIsSpecified()
        {
            var message = PelneRexExceptions.AzureSQLDatabase.NoAttributeKeyValueIsSpecified;
            // Takes no argument and no inner exception, so the message is the resource text alone
            // under code 22857481.
            var exception = new AzureSQLDatabasePelneRexException(message) { ExceptionCode = "Plugins-AzureSQLDatabase-22857481", ResourceKey = "NoAttributeKeyValueIsSpecified", ResourceFileName = "AzureSQLDatabase", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureSQLDatabase.Culture)) exception.InvariantMessage = PelneRexExceptions.AzureSQLDatabase.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);

            return exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AzureSQLDatabase-13B37DBB", "13B37DBB", "Plugins", "AzureSQLDatabase", "NoMapColumnIsSpecified", "AzureSQLDatabasePelneRexException")]
        public static AzureSQLDatabasePelneRexException NoMapColumnIsSpecified()
        {
            var message = PelneRexExceptions.AzureSQLDatabase.NoMapColumnIsSpecified;
            // Same pattern as the factory above with code 13B37DBB; ResourceKey, the GetString key
            // and the attribute's key are three separate literals that must stay equal.
            var exception = new AzureSQLDatabasePelneRexException(message) { ExceptionCode = "Plugins-AzureSQLDatabase-13B37DBB", ResourceKey = "NoMapColumnIsSpecified", ResourceFileName = "AzureSQLDatabase", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.AzureSQLDatabase.Culture)) exception.InvariantMessage = PelneRexExceptions.AzureSQLDatabase.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);

            return exception.AddMetadata();
        }
    }
}
