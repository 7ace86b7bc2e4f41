/*
 * Defines the client-access error category. Constructors tag exceptions with the "ClientAccess"
 * file and "Shared" group under the generic "DynamicMessage" key. WithMessage wraps free text, and
 * the single resource-backed factory builds its message from a formatted resource string, adding
 * an invariant-culture copy when the resource culture is not invariant.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    public class ClientAccessException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same defaults, so the code stays
        /// "Shared-ClientAccess-0000000" unless a factory's initializer replaces it.
        /// </summary>
        public ClientAccessException()
        {
            this.ResourceFileName = "ClientAccess";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ClientAccess-0000000";
        }

        public ClientAccessException(string message)
            : base(message)
        {
            this.ResourceFileName = "ClientAccess";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ClientAccess-0000000";
        }

        public ClientAccessException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "ClientAccess";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ClientAccess-0000000";
        }

        [ExceptionDisplay("Shared-ClientAccess-0000000", "0000000", "Shared", "ClientAccess", "WithMessage", "ClientAccessException")]
        new public static ClientAccessException WithMessage(string message)
        {
            // Hides the base factory so the result is typed as ClientAccessException; the text is
            // used as given.
            return new ClientAccessException(message).AddMetadata();
        }

        new public static ClientAccessException WithMessage(string message, Exception exception)
        {
            return new ClientAccessException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute values must mirror the code and key set in the initializer below.
        /// </summary>
        [ExceptionDisplay("Shared-ClientAccess-114B9AB1", "114B9AB1", "Shared", "ClientAccess", "UnableToParseVersion", "ClientAccessException")]
        public static ClientAccessException UnableToParseVersion(object arg0)
        {
            // arg0 is the text that failed to parse, inserted at {0}. For example, with a template
            // "Cannot parse {0}" and arg0 "1.x", the message is "Cannot parse 1.x".
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClientAccess.UnableToParseVersion, arg0);
            var exception = new ClientAccessException(EnglishMessage) { ExceptionCode = "Shared-ClientAccess-114B9AB1", ResourceKey = "UnableToParseVersion", ResourceFileName = "ClientAccess", ResourceGroupName = "Shared" };
            // The invariant copy is formatted with the same arg0, so both messages show the same
            // input.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClientAccess.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ClientAccess.ResourceManager.GetString("UnableToParseVersion", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata();
        }
    }
}
