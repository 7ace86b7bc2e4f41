/*
 * Defines the Netezza plugin's exception type, whose constructors set free-text defaults and whose
 * factories attach a resource-based message and code. The one named factory reads its text from
 * PelneRexExceptions.Netezza and adds an invariant copy under a non-invariant culture. It then
 * overwrites the default code and key before calling AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Instances carry file name "Netezza" and group "Plugins". The code suffix 0000000 marks free
    /// text.
    /// </summary>
    public class NetezzaPelneRexException : PelneRexException
    {
        public NetezzaPelneRexException()
            : base()
        {
            ResourceFileName = "Netezza";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Netezza-0000000";
        }

        public NetezzaPelneRexException(string message) : base(message)
        {
                ResourceFileName = "Netezza";
                ResourceGroupName = "Plugins";
                ResourceKey = "DynamicMessage";
                ExceptionCode = "Plugins-Netezza-0000000";
        }

        public NetezzaPelneRexException(string message, Exception inner) : base(message, inner)
        {
                ResourceFileName = "Netezza";
                ResourceGroupName = "Plugins";
                ResourceKey = "DynamicMessage";
                ExceptionCode = "Plugins-Netezza-0000000";
        }

        [ExceptionDisplay("Plugins-Netezza-0000000", "0000000", "Plugins", "Netezza", "WithMessage", "NetezzaPelneRexException")]
        public static NetezzaPelneRexException WithMessage(string message)
        {
            return new NetezzaPelneRexException(message)
                .AddMetadata<NetezzaPelneRexException>();
        }

        /// <summary>
        /// This overload keeps exception as the inner exception and has no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static NetezzaPelneRexException WithMessage(string message, Exception exception)
        {
            return new NetezzaPelneRexException(message, exception)
                .AddMetadata<NetezzaPelneRexException>();
        }

        /// <summary>
        /// The method name, resource key and attribute name all use the same spelling, so they must
        /// change together.
        /// </summary>
        [ExceptionDisplay("Plugins-Netezza-C9D40CF1", "C9D40CF1", "Plugins", "Netezza", "DatabaseFieldTypeIsMisisng", "NetezzaPelneRexException")]
        public static NetezzaPelneRexException DatabaseFieldTypeIsMisisng()
        {
            var message = PelneRexExceptions.Netezza.DatabaseFieldTypeIsMisisng;
            var e = new NetezzaPelneRexException(message);
            // The invariant copy is only fetched when the Netezza resource culture is not
            // invariant.
            if(!PelneRexExceptions.Netezza.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Netezza.ResourceManager.GetString("DatabaseFieldTypeIsMisisng", System.Globalization.CultureInfo.InvariantCulture);
            }
            // These assignments replace the constructor's defaults, so they must follow
            // construction.
            e.ExceptionCode = "Plugins-Netezza-C9D40CF1";
            e.ResourceKey = "DatabaseFieldTypeIsMisisng";
            e.ResourceFileName = "Netezza";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<NetezzaPelneRexException>();
        }

    }

}
