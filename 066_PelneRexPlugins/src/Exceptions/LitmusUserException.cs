/*
 * Produces Litmus-specific UserException instances tagged with group Plugins, file Litmus, a
 * resource key and an exception code. Any direct construction gets the generic DynamicMessage key
 * and code Plugins-Litmus-0000000, and the WithMessage factories keep those tags for
 * caller-supplied text. The two parameterless factories switch to their own resource entry and
 * code. Under a non-invariant resource culture they also fill InvariantMessage before returning
 * the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Resources;

namespace PelneRex.Plugins.Exceptions
{
    public class LitmusUserException : UserException
    {
        public LitmusUserException()
            : base()
        {
            this.ResourceFileName = "Litmus";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Litmus-0000000";
        }

        public LitmusUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Litmus";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Litmus-0000000";
        }

        public LitmusUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Litmus";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Litmus-0000000";
        }

        [ExceptionDisplay("Plugins-Litmus-0000000", "0000000", "Plugins", "Litmus", "WithMessage", "LitmusUserException")]
        public static LitmusUserException WithMessage(string message)
        {
            return new LitmusUserException(message).AddMetadata();
        }

        /// <summary>
        /// Unlike the one-argument overload, this forwards exception to the base constructor
        /// together with the message rather than dropping it.
        /// </summary>
        public static LitmusUserException WithMessage(string message, Exception exception)
        {
            return new LitmusUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-Litmus-E7115975", "E7115975", "Plugins", "Litmus", "NoLitmusCredentialsHaveBeenConfigured", "LitmusUserException")]
        public static LitmusUserException NoLitmusCredentialsHaveBeenConfigured()
        {
            // There are no format arguments here, so the resource text is used as read, with no
            // string.Format step.
            var invariantMessage = UserExceptions.Litmus.NoLitmusCredentialsHaveBeenConfigured;

            // The ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName set here must
            // match the ExceptionDisplay arguments above; for example, code
            // Plugins-Litmus-E7115975 is group, file and identifier joined by dashes.
            var ex = new LitmusUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-Litmus-E7115975",
                ResourceKey = "NoLitmusCredentialsHaveBeenConfigured",
                ResourceFileName = "Litmus",
                ResourceGroupName = "Plugins",
            };

            // ResourceManager.GetString with CultureInfo.InvariantCulture fetches the neutral text
            // for the key. The key string has to match the property read above, or the lookup
            // returns a different entry or null.
            if (!UserExceptions.Litmus.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Litmus.ResourceManager.GetString("NoLitmusCredentialsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Litmus-EC71CC53", "EC71CC53", "Plugins", "Litmus", "UnableToCreateALitmusEmailTest", "LitmusUserException")]
        public static LitmusUserException UnableToCreateALitmusEmailTest()
        {
            var invariantMessage = UserExceptions.Litmus.UnableToCreateALitmusEmailTest;

            // This uses the same tagging as the credentials factory, differing only in its key and
            // in code Plugins-Litmus-EC71CC53.
            var ex = new LitmusUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-Litmus-EC71CC53",
                ResourceKey = "UnableToCreateALitmusEmailTest",
                ResourceFileName = "Litmus",
                ResourceGroupName = "Plugins",
            };

            if (!UserExceptions.Litmus.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Litmus.ResourceManager.GetString("UnableToCreateALitmusEmailTest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
