/*
 * Defines the Shared-group validation exception with the same shape as the other UserException
 * subtypes. The constructors assign the Validation file, the Shared group, the DynamicMessage key
 * and the generic 0000000 code. WithMessage wraps caller text under that code.
 * DataProjectConfigurationIsNotValid builds its message from the Validation resource class, and
 * every factory returns the instance after AddMetadata.
 */
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    public class ValidationUserException : UserException
    {
        /// <summary>
        /// These defaults hold unless a factory's object initializer replaces ResourceKey and
        /// ExceptionCode after construction.
        /// </summary>
        public ValidationUserException()
        {
            ResourceFileName = "Validation";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Validation-0000000";
        }
        public ValidationUserException(string message)
            : base(message)
        {
            ResourceFileName = "Validation";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Validation-0000000";
        }
        public ValidationUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Validation";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Validation-0000000";
        }
        /// <summary>
        /// "Shared", "Validation" and "0000000" join with hyphens into "Shared-Validation-0000000",
        /// which matches the code the constructors assign.
        /// </summary>
        [ExceptionDisplay("Shared-Validation-0000000", "0000000", "Shared", "Validation", "WithMessage", "ValidationUserException")]
        public static ValidationUserException WithMessage(string message)
        {
            return new ValidationUserException(message).AddMetadata<ValidationUserException>();
        }
        /// <summary>
        /// Passes the caught exception to the base constructor together with the message.
        /// </summary>
        public static ValidationUserException WithMessage(string message, Exception exception)
        {
            return new ValidationUserException(message, exception).AddMetadata<ValidationUserException>();
        }
        [ExceptionDisplay("Shared-Validation-942C2E9E", "942C2E9E", "Shared", "Validation", "DataProjectConfigurationIsNotValid", "ValidationUserException")]
        public static ValidationUserException DataProjectConfigurationIsNotValid()
        {
            // The initializer runs after the constructor and overrides the generic code, so the
            // instance reports "Shared-Validation-942C2E9E" under the
            // DataProjectConfigurationIsNotValid key.
            var exception = new ValidationUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Validation.DataProjectConfigurationIsNotValid) { ExceptionCode = "Shared-Validation-942C2E9E", ResourceKey = "DataProjectConfigurationIsNotValid", ResourceFileName = "Validation", ResourceGroupName = "Shared" };
            // The invariant-culture text is fetched only when Validation.Culture is not invariant.
            // The name passed to GetString is the same string as ResourceKey above.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.UserExceptions.Validation.Culture))
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.Validation.ResourceManager.GetString("DataProjectConfigurationIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<ValidationUserException>();
        }
    }
}
