/*
 * Builds Snowflake user exceptions from free text or from keys in the Snowflake resource class.
 * Constructors set default tags (Snowflake file, Plugins group, DynamicMessage key, zero code).
 * Named factories override the code and key and add an invariant-culture message when the resource
 * culture is not invariant. Every factory returns its instance after AddMetadata and does not
 * throw it.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using static PelneRex.Plugins.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class SnowflakeUserException : UserException
    {
        /// <summary>
        /// The three constructors set identical defaults and differ only in whether a message and
        /// an inner exception reach UserException.
        /// </summary>
        public SnowflakeUserException()
        {
            ResourceFileName = "Snowflake";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Snowflake-0000000";
        }

        public SnowflakeUserException(string message) : base(message)
        {
            ResourceFileName = "Snowflake";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Snowflake-0000000";
        }

        public SnowflakeUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Snowflake";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Snowflake-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-Snowflake-0000000", "0000000", "Plugins", "Snowflake", "WithMessage", "SnowflakeUserException")]
        public static SnowflakeUserException WithMessage(string message)
        {
            return new SnowflakeUserException(message).AddMetadata<SnowflakeUserException>();
        }

        /// <summary>
        /// Keeps exception as the inner exception. This overload carries no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static SnowflakeUserException WithMessage(string message, Exception exception)
        {
            return new SnowflakeUserException(message, exception).AddMetadata<SnowflakeUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-Snowflake-AA51750C", "AA51750C", "Plugins", "Snowflake", "ForSnowflakeMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "SnowflakeUserException")]
        public static SnowflakeUserException ForSnowflakeMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            // The initializer runs after the constructor, so code AA51750C and this key replace
            // the DynamicMessage defaults.
            var ex = new SnowflakeUserException(Snowflake.ForSnowflakeMapAttributesMustBeBasedOnStringColumnsContainingValidJSON)
            {
                ExceptionCode = "Plugins-Snowflake-AA51750C",
                ResourceKey = "ForSnowflakeMapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "Snowflake",
                ResourceGroupName = "Plugins"
            };
            // Only a non-invariant resource culture triggers the second lookup with
            // CultureInfo.InvariantCulture into InvariantMessage.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Snowflake.Culture))
            {
                ex.InvariantMessage = Snowflake.ResourceManager.GetString("ForSnowflakeMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<SnowflakeUserException>();
        }

        [ExceptionDisplay("Plugins-Snowflake-68F4EA4C","68F4EA4C","Plugins","Snowflake","ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON","SnowflakeUserException")]
        public static SnowflakeUserException ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON() {
            // Reads the localized text through the fully qualified resource class, which is the
            // same class the static using import exposes as Snowflake.
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Snowflake.ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON;
            var user = new SnowflakeUserException(localized) { ExceptionCode = "Plugins-Snowflake-68F4EA4C", ResourceKey = "ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON", ResourceFileName = "Snowflake", ResourceGroupName = "Plugins" };
            // Calls IsInvariantUICulture in extension-method form on Culture, where the other
            // factories call ExceptionExtensions statically. The branch sets InvariantMessage only
            // for a non-invariant culture.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Snowflake.ResourceManager.GetString("ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SnowflakeUserException>();
        }
    }
}
