/*
 * Builds typed, user-facing exceptions for configuration problems. Their text comes from the
 * Configuration resource class, and they carry the same four identifying properties as the other
 * user exceptions. Each named factory formats current-culture text, overwrites the defaults set by
 * the constructor, adds the invariant text when the resource culture is not invariant, and returns
 * the result of AddMetadata. Two of the factories take one argument that fills a placeholder in
 * the resource text.
 */
#nullable disable

using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization;
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Every constructor sets the same Configuration defaults. A directly built instance can be
    /// told apart from a factory-built one by its DynamicMessage key and generic code.
    /// </summary>
    public class ConfigurationUserException : UserException
    {
		public ConfigurationUserException()
            : base()
        {
            this.ResourceFileName = "Configuration";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Configuration-0000000";
        }

        public ConfigurationUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Configuration";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Configuration-0000000";
        }

        public ConfigurationUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Configuration";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Configuration-0000000";
        }

        [ExceptionDisplay("Shared-Configuration-0000000", "0000000", "Shared", "Configuration", "WithMessage", "ConfigurationUserException")]
        public static new ConfigurationUserException WithMessage(string message)
        {
            return new ConfigurationUserException(message).AddMetadata<ConfigurationUserException>();
        }

        /// <summary>
        /// Keeps exception as the inner cause. Unlike the one-argument form, this overload has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static new ConfigurationUserException WithMessage(string message, Exception exception)
        {
            return new ConfigurationUserException(message, exception).AddMetadata<ConfigurationUserException>();
        }

        [ExceptionDisplay("Shared-Configuration-73A61F00", "73A61F00", "Shared", "Configuration", "ConfigParameterNotFound", "ConfigurationUserException")]
        public static ConfigurationUserException ConfigParameterNotFound(Object arg0)
        {
            // string.Format places arg0 where the resource text has its {0} placeholder. For
            // example, arg0 = "SmtpHost" yields the localized sentence with SmtpHost in that
            // position. A null arg0 becomes an empty string.
            var exception = new ConfigurationUserException(string.Format(UserExceptions.Configuration.ConfigParameterNotFound, arg0));
            exception.ExceptionCode = "Shared-Configuration-73A61F00";
            exception.ResourceKey = "ConfigParameterNotFound";
            exception.ResourceFileName = "Configuration";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.Configuration.Culture.IsInvariantUICulture())
            {
                // The lookup is by key name in the invariant culture. Renaming the resource entry
                // breaks this at runtime, not at build time.
                exception.InvariantMessage = string.Format(UserExceptions.Configuration.ResourceManager.GetString("ConfigParameterNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<ConfigurationUserException>();
        }

        [ExceptionDisplay("Shared-Configuration-EF38C48", "EF38C48", "Shared", "Configuration", "ConfigurationParameterNotFound", "ConfigurationUserException")]
        public static ConfigurationUserException ConfigurationParameterNotFound(Object arg0)
        {
            var exception = new ConfigurationUserException(string.Format(UserExceptions.Configuration.ConfigurationParameterNotFound, arg0));
            exception.ExceptionCode = "Shared-Configuration-EF38C48";
            exception.ResourceKey = "ConfigurationParameterNotFound";
            exception.ResourceFileName = "Configuration";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.Configuration.Culture.IsInvariantUICulture())
            {
                // The same arg0 is used as for Message. A null result from GetString makes
                // string.Format throw ArgumentNullException.
                exception.InvariantMessage = string.Format(UserExceptions.Configuration.ResourceManager.GetString("ConfigurationParameterNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<ConfigurationUserException>();
        }

        [ExceptionDisplay("Shared-Configuration-9C6F756D", "9C6F756D", "Shared", "Configuration", "EncryptionHasNotBeenProperlyConfiguredOnThisServer", "ConfigurationUserException")]
        public static ConfigurationUserException EncryptionHasNotBeenProperlyConfiguredOnThisServer()
        {
            // This factory takes no arguments, so the resource text is used as is.
            var exception = new ConfigurationUserException(UserExceptions.Configuration.EncryptionHasNotBeenProperlyConfiguredOnThisServer);
            exception.ExceptionCode = "Shared-Configuration-9C6F756D";
            exception.ResourceKey = "EncryptionHasNotBeenProperlyConfiguredOnThisServer";
            exception.ResourceFileName = "Configuration";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.Configuration.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Configuration.ResourceManager.GetString("EncryptionHasNotBeenProperlyConfiguredOnThisServer", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ConfigurationUserException>();
        }

        [ExceptionDisplay("Shared-Configuration-8C9FB056", "8C9FB056", "Shared", "Configuration", "GlobalFileOutputDirectoryHasNotBeenConfigured", "ConfigurationUserException")]
        public static ConfigurationUserException GlobalFileOutputDirectoryHasNotBeenConfigured()
        {
            // Same steps as the encryption factory above. Only the resource entry, key and code
            // differ.
            var exception = new ConfigurationUserException(UserExceptions.Configuration.GlobalFileOutputDirectoryHasNotBeenConfigured);
            exception.ExceptionCode = "Shared-Configuration-8C9FB056";
            exception.ResourceKey = "GlobalFileOutputDirectoryHasNotBeenConfigured";
            exception.ResourceFileName = "Configuration";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.Configuration.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Configuration.ResourceManager.GetString("GlobalFileOutputDirectoryHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Returned through AddMetadata after every property is set, as in the other factories
            // in this class.
            return exception.AddMetadata<ConfigurationUserException>();
        }
    }
}
