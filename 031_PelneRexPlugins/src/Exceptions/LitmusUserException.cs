/*
 * Creates LitmusUserException instances that pair a message with the Litmus resource file, the
 * Plugins group, a resource key and an exception code. The constructors and the WithMessage
 * overloads use the generic DynamicMessage key and zero-suffixed code. The two named factories
 * read fixed text from the Litmus resources and replace the key and code. They add an
 * invariant-culture copy of the text when needed, then call AddMetadata last. Neither named
 * factory takes arguments, so their messages are fixed for each culture.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class LitmusUserException : UserException
    {
        /// <summary>
        /// These are the defaults that the named factories later overwrite through object
        /// initializers.
        /// </summary>
        public LitmusUserException()
        {
            ResourceFileName = "Litmus";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Litmus-0000000";
        }

        public LitmusUserException(string message) : base(message)
        {
            ResourceFileName = "Litmus";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Litmus-0000000";
        }

        public LitmusUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "Litmus";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Litmus-0000000";
        }

        [ExceptionDisplay("Plugins-Litmus-0000000", "0000000", "Plugins", "Litmus", nameof(WithMessage), "LitmusUserException")]
        public static LitmusUserException WithMessage(string message)
        {
            // AddMetadata runs after construction, so the generic key and code are already in
            // place.
            return new LitmusUserException(message).AddMetadata<LitmusUserException>();
        }

        public static LitmusUserException WithMessage(string message, System.Exception exception)
        {
            return new LitmusUserException(message, exception).AddMetadata<LitmusUserException>();
        }

        [ExceptionDisplay("Plugins-Litmus-E7115975", "E7115975", "Plugins", "Litmus", nameof(NoLitmusCredentialsHaveBeenConfigured), "LitmusUserException")]
        public static LitmusUserException NoLitmusCredentialsHaveBeenConfigured()
        {
            // The initializer replaces the constructor's key and code; this code must stay
            // identical to the one in the ExceptionDisplay attribute above.
            var ex = new LitmusUserException(UserExceptions.Litmus.NoLitmusCredentialsHaveBeenConfigured)
            {
                ExceptionCode = "Plugins-Litmus-E7115975",
                ResourceKey = nameof(UserExceptions.Litmus.NoLitmusCredentialsHaveBeenConfigured),
                ResourceFileName = "Litmus",
                ResourceGroupName = "Plugins",
            };
            // For a non-invariant resource culture the invariant text is stored as well, so both
            // versions travel with the exception.
            if (!UserExceptions.Litmus.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Litmus.ResourceManager.GetString(nameof(UserExceptions.Litmus.NoLitmusCredentialsHaveBeenConfigured), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<LitmusUserException>();
        }

        [ExceptionDisplay("Plugins-Litmus-EC71CC53", "EC71CC53", "Plugins", "Litmus", nameof(UnableToCreateALitmusEmailTest), "LitmusUserException")]
        public static LitmusUserException UnableToCreateALitmusEmailTest()
        {
            // Same sequence as NoLitmusCredentialsHaveBeenConfigured, with its own code.
            // ResourceKey comes from nameof, so renaming the resource property keeps the key and
            // the text in step.
            var ex = new LitmusUserException(UserExceptions.Litmus.UnableToCreateALitmusEmailTest)
            {
                ExceptionCode = "Plugins-Litmus-EC71CC53",
                ResourceKey = nameof(UserExceptions.Litmus.UnableToCreateALitmusEmailTest),
                ResourceFileName = "Litmus",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.Litmus.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Litmus.ResourceManager.GetString(nameof(UserExceptions.Litmus.UnableToCreateALitmusEmailTest), System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return ex.AddMetadata<LitmusUserException>();
        }
    }
}
