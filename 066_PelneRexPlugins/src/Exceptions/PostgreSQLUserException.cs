/*
 * Builds the exceptions raised by the PostgreSQL plugin, each tagged with an exception code,
 * resource key, resource file name and resource group that point into the PostgreSQL resource
 * file. The constructors and WithMessage set the key "DynamicMessage" and the suffix "0000000" for
 * caller-supplied text. The named factories instead read localized text from
 * UserExceptions.PostgreSQL and overwrite those fields through an object initializer. They add the
 * invariant-culture text when the resource culture is not invariant.
 * AttributeTypeDoesNotSupportGetingValues is the only factory that formats its text with an
 * argument. Each factory returns the result of AddMetadata.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The resource fields set here are inherited from UserException. The named factories below
    /// replace the values the constructors assign.
    /// </summary>
    public class PostgreSQLUserException : UserException
    {
        /// <summary>
        /// Construct a new PostgreSQLUserException exception.
        /// </summary>
        public PostgreSQLUserException()
            : base()
        {
            // These defaults remain on any instance built without a named factory, including those
            // from WithMessage.
            this.ResourceFileName = "PostgreSQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PostgreSQL-0000000";
        }

        /// <summary>
        /// Construct a new PostgreSQLUserException exception with the specified message.
        /// </summary>
        public PostgreSQLUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "PostgreSQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PostgreSQL-0000000";
        }

        /// <summary>
        /// Construct a new PostgreSQLUserException exception with the specified message and an inner exception.
        /// </summary>
        public PostgreSQLUserException(string message, Exception inner)
            : base(message, inner)
        {
            // The inner exception goes through the base constructor. The four fields repeat the
            // defaults of the other constructors and must be kept in step with them.
            this.ResourceFileName = "PostgreSQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PostgreSQL-0000000";
        }

        /// <summary>
        /// The attribute's code and key repeat the constructor defaults, so the attribute and the
        /// constructors must agree.
        /// </summary>
        [ExceptionDisplay("Plugins-PostgreSQL-0000000", "0000000", "Plugins", "PostgreSQL", "WithMessage", "PostgreSQLUserException")]
        public static new PostgreSQLUserException WithMessage(string message)
        {
            return new PostgreSQLUserException(message).AddMetadata<PostgreSQLUserException>();
        }

        /// <summary>
        /// Construct a new PostgreSQLUserException exception with a specified inner exception.
        /// </summary>
        public static PostgreSQLUserException WithMessage(string message, Exception exception)
        {
            // This overload wraps the given exception as the inner exception and keeps the default
            // code and key.
            return new PostgreSQLUserException(message, exception).AddMetadata<PostgreSQLUserException>();
        }

        /// <summary>
        /// The suffix "7F8482E" here has seven characters, one fewer than most codes in this file.
        /// </summary>
        [ExceptionDisplay("Plugins-PostgreSQL-7F8482E", "7F8482E", "Plugins", "PostgreSQL", "AttributeAggregateJoinNotFound", "PostgreSQLUserException")]
        public static PostgreSQLUserException AttributeAggregateJoinNotFound()
        {
            var message = UserExceptions.PostgreSQL.AttributeAggregateJoinNotFound;
            var e = new PostgreSQLUserException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
            };
            // On an invariant resource culture the localized text is already the invariant text,
            // so InvariantMessage is not assigned.
            if (!UserExceptions.PostgreSQL.Culture.IsInvariantUICulture())
            {
                // System.Globalization is written out in full because this file has no using
                // directive for it.
                e.InvariantMessage = UserExceptions.PostgreSQL.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PostgreSQLUserException>();
        }

        [ExceptionDisplay("Plugins-PostgreSQL-6DB5E31C", "6DB5E31C", "Plugins", "PostgreSQL", "AttributeComparisonIsNotCurrentlySupported", "PostgreSQLUserException")]
        public static PostgreSQLUserException AttributeComparisonIsNotCurrentlySupported()
        {
            var message = UserExceptions.PostgreSQL.AttributeComparisonIsNotCurrentlySupported;
            var e = new PostgreSQLUserException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-6DB5E31C",
                ResourceKey = "AttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.PostgreSQL.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PostgreSQL.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PostgreSQLUserException>();
        }

        [ExceptionDisplay("Plugins-PostgreSQL-1A551C2D", "1A551C2D", "Plugins", "PostgreSQL", "AttributeTypeDoesNotSupportGetingValues", "PostgreSQLUserException")]
        public static PostgreSQLUserException AttributeTypeDoesNotSupportGetingValues(object arg0)
        {
            // string.Format puts arg0 into the localized template, formatting it with the current
            // culture. A null arg0 becomes an empty string. A template with a placeholder above
            // {0} throws FormatException here, before any exception object exists.
            var message = string.Format(UserExceptions.PostgreSQL.AttributeTypeDoesNotSupportGetingValues, arg0);
            var e = new PostgreSQLUserException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-1A551C2D",
                ResourceKey = "AttributeTypeDoesNotSupportGetingValues",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.PostgreSQL.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so both messages name
                // the same value. For instance, if each template holds {0} and arg0 is "Map", both
                // get "Map" while their surrounding words stay in their own language.
                e.InvariantMessage = string.Format(UserExceptions.PostgreSQL.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<PostgreSQLUserException>();
        }

        [ExceptionDisplay("Plugins-PostgreSQL-D563C17A", "D563C17A", "Plugins", "PostgreSQL", "DatePartIsNotSupported", "PostgreSQLUserException")]
        public static PostgreSQLUserException DatePartIsNotSupported()
        {
            var message = UserExceptions.PostgreSQL.DatePartIsNotSupported;
            var e = new PostgreSQLUserException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-D563C17A",
                ResourceKey = "DatePartIsNotSupported",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.PostgreSQL.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PostgreSQL.ResourceManager.GetString("DatePartIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PostgreSQLUserException>();
        }

        /// <summary>
        /// This factory is parameterless and uses the plain resource text. Its code and key follow
        /// the same pattern as the factories above.
        /// </summary>
        [ExceptionDisplay("Plugins-PostgreSQL-E76811E3", "E76811E3", "Plugins", "PostgreSQL", "PostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "PostgreSQLUserException")]
        public static PostgreSQLUserException PostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            var message = UserExceptions.PostgreSQL.PostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
            var e = new PostgreSQLUserException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-E76811E3",
                ResourceKey = "PostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.PostgreSQL.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PostgreSQL.ResourceManager.GetString("PostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PostgreSQLUserException>();
        }

        /// <summary>
        /// This is the last named factory. It takes no argument, so its message is the stored
        /// resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-PostgreSQL-E64C8116", "E64C8116", "Plugins", "PostgreSQL", "ResolutionLevelIsMissing", "PostgreSQLUserException")]
        public static PostgreSQLUserException ResolutionLevelIsMissing()
        {
            var message = UserExceptions.PostgreSQL.ResolutionLevelIsMissing;
            var e = new PostgreSQLUserException(message)
            {
                ExceptionCode = "Plugins-PostgreSQL-E64C8116",
                ResourceKey = "ResolutionLevelIsMissing",
                ResourceFileName = "PostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.PostgreSQL.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PostgreSQL.ResourceManager.GetString("ResolutionLevelIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PostgreSQLUserException>();
        }

    }
}
