/*
 * Defines the user-facing exception for the Snowflake plugin group and its factories. The
 * constructors fix the resource file, group, DynamicMessage key and generic code. The WithMessage
 * overloads keep those defaults for free text. The single named factory reads its message from
 * UserExceptions.Snowflake in the current culture and swaps in its own code and key. It adds an
 * invariant-culture copy when needed and finishes with AddMetadata, like the other factories.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class SnowflakeUserException : UserException {
        public SnowflakeUserException() {
            ResourceFileName = "Snowflake";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Snowflake-0000000";
        }
        public SnowflakeUserException(string message)
            : base(message) {
            ResourceFileName = "Snowflake";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Snowflake-0000000";
        }
        public SnowflakeUserException(string message, Exception inner)
            : base(message, inner) {
            ResourceFileName = "Snowflake";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Snowflake-0000000";
        }
        [ExceptionDisplay("Plugins-Snowflake-0000000","0000000","Plugins","Snowflake","WithMessage","SnowflakeUserException")]
        public static SnowflakeUserException WithMessage(string message)
        {
            // Caller text passes through unchanged under the generic code and DynamicMessage key.
            return new SnowflakeUserException(message).AddMetadata<SnowflakeUserException>();
        }
        public static SnowflakeUserException WithMessage(string message, Exception exception)
        {
            // Also forwards the causing exception to the base constructor; there is no
            // ExceptionDisplay attribute on this overload.
            return new SnowflakeUserException(message, exception).AddMetadata<SnowflakeUserException>();
        }
        [ExceptionDisplay("Plugins-Snowflake-68F4EA4C","68F4EA4C","Plugins","Snowflake","ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON","SnowflakeUserException")]
        public static SnowflakeUserException ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON() {
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Snowflake.ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON;
            // The initializer runs after the constructor, so the specific code and resource key
            // replace the generic ones.
            var user = new SnowflakeUserException(localized) { ExceptionCode = "Plugins-Snowflake-68F4EA4C", ResourceKey = "ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON", ResourceFileName = "Snowflake", ResourceGroupName = "Plugins" };
            // The second lookup is made only outside the invariant UI culture, using the same
            // resource key so that both texts match.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Snowflake.Culture.IsInvariantUICulture())
            {
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Snowflake.ResourceManager.GetString("ForSnowflakeMapAttributesMustBeBasedOnVariantColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SnowflakeUserException>();
        }
    }
}
