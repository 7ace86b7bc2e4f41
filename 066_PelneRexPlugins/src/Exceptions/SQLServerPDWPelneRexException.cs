/*
 * The exception type for the SQLServerPDW plugin, built on PelneRexException. Every constructor
 * stamps the same resource file, group, key and fallback code, so an instance made from a raw
 * message carries the "DynamicMessage" key and code Plugins-SQLServerPDW-0000000. The static
 * factories create an instance, may overwrite those fields for a catalogued error, and return what
 * AddMetadata gives back.
 */
using PelneRex.Shared.Exceptions;
namespace PelneRex.Plugins.Exceptions
{
    using global::PelneRex.Shared;
    using global::PelneRex.Shared.Exceptions;
    using global::System;

    public class SQLServerPDWPelneRexException : PelneRexException
    {
        public SQLServerPDWPelneRexException()
        {
            // A constructor body runs before any object initializer, so these four values are only
            // defaults. A factory such as ResolutionKeyIsMissing can replace them afterwards.
            ResourceFileName = "SQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SQLServerPDW-0000000";
        }

        public SQLServerPDWPelneRexException(
            string message) : base(message)
        {
            ResourceFileName = "SQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SQLServerPDW-0000000";
        }

        public SQLServerPDWPelneRexException(
            string message,
            Exception inner) : base(message, inner)
        {
            ResourceFileName = "SQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SQLServerPDW-0000000";
        }
        [ExceptionDisplay("Plugins-SQLServerPDW-0000000", "0000000", "Plugins", "SQLServerPDW", "WithMessage", "SQLServerPDWPelneRexException")]
        public static SQLServerPDWPelneRexException WithMessage(
            string message)
        {
            // The constructor defaults are kept here, so the code stays
            // Plugins-SQLServerPDW-0000000, the same code as the first argument of the attribute
            // above.
            return new SQLServerPDWPelneRexException(message).AddMetadata();
        }


        public static SQLServerPDWPelneRexException WithMessage(
            string message,
            Exception exception)
        {
            return new SQLServerPDWPelneRexException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Plugins-SQLServerPDW-C06FA60B", "C06FA60B", "Plugins", "SQLServerPDW", "ResolutionKeyIsMissing", "SQLServerPDWPelneRexException")]
        public static SQLServerPDWPelneRexException ResolutionKeyIsMissing()
        {
            string message = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SQLServerPDW.ResolutionKeyIsMissing;
            // The initializer runs after the constructor body, so ExceptionCode changes from
            // Plugins-SQLServerPDW-0000000 to Plugins-SQLServerPDW-C06FA60B. That value has to
            // stay equal to the code in the attribute above.
            var ex = new SQLServerPDWPelneRexException(message) { ExceptionCode = "Plugins-SQLServerPDW-C06FA60B", ResourceKey = "ResolutionKeyIsMissing", ResourceFileName = "SQLServerPDW", ResourceGroupName = "Plugins" };
            // The message above comes from the resource class's current Culture. When this check
            // rejects that culture, the same key is looked up again in InvariantCulture and stored
            // in InvariantMessage.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SQLServerPDW.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.SQLServerPDW.ResourceManager.GetString("ResolutionKeyIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
