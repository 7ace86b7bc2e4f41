/*
 * Defines the exception thrown by the Presto plugin. Its constructors stamp the Presto resource
 * file, the Plugins group, the key DynamicMessage and the code Plugins-Presto-0000000. The static
 * factories build an instance, optionally override those values, and finish it through
 * AddMetadata. The one keyed factory sets its own code and key in an object initializer, which
 * runs after the constructor body. It also records the message in the invariant culture whenever
 * the resource culture does not count as invariant.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class PrestoPelneRexException : PelneRexException
    {
        public PrestoPelneRexException()
        {
            this.ResourceFileName = "Presto";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Presto-0000000";
        }

        public PrestoPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Presto";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Presto-0000000";
        }

        public PrestoPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Presto";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Presto-0000000";
        }

        /// <summary>
        /// Keeps the constructor defaults and uses the caller's text unchanged as the message, so
        /// nothing is looked up in the resources.
        /// </summary>
        [ExceptionDisplay("Plugins-Presto-0000000", "0000000", "Plugins", "Presto", "WithMessage", "PrestoPelneRexException")]
        public static PrestoPelneRexException WithMessage(string message)
        {
            return new PrestoPelneRexException(message).AddMetadata();
        }

        public static PrestoPelneRexException WithMessage(string message, Exception exception)
        {
            return new PrestoPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute code and the initializer's ExceptionCode must match, and the key must
        /// exist in the Presto resources.
        /// </summary>
        [ExceptionDisplay("Plugins-Presto-474CB7BE", "474CB7BE", "Plugins", "Presto", "ThereAreNoResultsHaveBeenReturned", "PrestoPelneRexException")]
        public static PrestoPelneRexException ThereAreNoResultsHaveBeenReturned()
        {
            var message = PelneRexExceptions.Presto.ThereAreNoResultsHaveBeenReturned;
            // InvariantMessage is left null when IsInvariantUICulture is true. Otherwise the key
            // is fetched again with CultureInfo.InvariantCulture.
            return new PrestoPelneRexException(message)
            {
                ExceptionCode = "Plugins-Presto-474CB7BE",
                ResourceKey = "ThereAreNoResultsHaveBeenReturned",
                ResourceFileName = "Presto",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.Presto.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Presto.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }
    }
}
