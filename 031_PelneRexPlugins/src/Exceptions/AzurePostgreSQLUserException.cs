namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// A user exception is an exception that is designed to be caught and handled by
    /// the system and either shown to the user or used internally to apply fallback
    /// logic when handling a library call.
    /// </summary>
    public class AzurePostgreSQLUserException : UserException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AzurePostgreSQLUserException()
            : base()
        {
            // The base constructor runs first, and these assignments then fix this connector's
            // resource identity.
            this.ResourceFileName = "AzurePostgreSQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // This is the generic free-text code. Each named factory below overwrites it.
            this.ExceptionCode = "Plugins-AzurePostgreSQL-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzurePostgreSQLUserException(string message)
            : base(message)
        {
            // The caller's message is kept unchanged. Only the metadata fields are set.
            this.ResourceFileName = "AzurePostgreSQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzurePostgreSQL-0000000";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AzurePostgreSQLUserException(string message, Exception inner)
            : base(message, inner)
        {
            // The inner exception is handed to the base so the cause stays linked.
            this.ResourceFileName = "AzurePostgreSQL";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AzurePostgreSQL-0000000";
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-0000000", "0000000", "Plugins", "AzurePostgreSQL", "WithMessage", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException WithMessage(string message)
        {
            // AddMetadata runs once all fields are final, and it returns the concrete type.
            return new AzurePostgreSQLUserException(message).AddMetadata<AzurePostgreSQLUserException>();
        }

        /// <summary>
        /// Generates a user exception with the specified parameters.
        /// </summary>
        public static AzurePostgreSQLUserException WithMessage(string message, Exception exception)
        {
            // Unlike the single-argument form, this overload has no ExceptionDisplay attribute.
            return new AzurePostgreSQLUserException(message, exception).AddMetadata<AzurePostgreSQLUserException>();
        }

        /// <summary>
        /// Use an attribute aggregate join in order to configure build of attributes into a separate table.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-7F8482E", "7F8482E", "Plugins", "AzurePostgreSQL", "AttributeAggregateJoinNotFound", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException AttributeAggregateJoinNotFound()
        {
            // The initializer runs after the constructor, so the code and key replace the
            // defaults.
            var ex = new AzurePostgreSQLUserException(UserExceptions.AzurePostgreSQL.AttributeAggregateJoinNotFound)
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            // Message already holds the invariant text when the culture is invariant, so nothing
            // more is stored.
            if (!UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AzurePostgreSQLUserException>();
        }

        /// <summary>
        /// Attribute type &apos;{0}&apos; does not support the ability to retrieve attribute values.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-478E9261", "478E9261", "Plugins", "AzurePostgreSQL", "AttributeTypeDoesNotSupportGettingValues", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException AttributeTypeDoesNotSupportGettingValues(global::System.Object arg0)
        {
            // arg0 fills the {0} in the template. A null arg0 formats as an empty string.
            var ex = new AzurePostgreSQLUserException(string.Format(UserExceptions.AzurePostgreSQL.AttributeTypeDoesNotSupportGettingValues, arg0))
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-478E9261",
                ResourceKey = "AttributeTypeDoesNotSupportGettingValues",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant template. GetString returning null for a
                // missing key would make string.Format throw.
                ex.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<AzurePostgreSQLUserException>();
        }

        /// <summary>
        /// Map attributes must be based on string columns containing valid JSON.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-3AC09D58", "3AC09D58", "Plugins", "AzurePostgreSQL", "AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            // The resource key here carries the connector prefix, and it must match the key string
            // used in the invariant lookup below.
            var ex = new AzurePostgreSQLUserException(UserExceptions.AzurePostgreSQL.AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON)
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-3AC09D58",
                ResourceKey = "AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is only needed when the shown text was localized.
            if (!UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("AzurePostgreSQLMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AzurePostgreSQLUserException>();
        }

        /// <summary>
        /// Date part is not supported in this expression.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-D563C17A", "D563C17A", "Plugins", "AzurePostgreSQL", "DatePartIsNotSupported", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException DatePartIsNotSupported()
        {
            // This method has no arguments, so the resource text is used as is.
            var ex = new AzurePostgreSQLUserException(UserExceptions.AzurePostgreSQL.DatePartIsNotSupported)
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-D563C17A",
                ResourceKey = "DatePartIsNotSupported",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                // The key must equal the ResourceKey above so both copies come from one entry.
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("DatePartIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AzurePostgreSQLUserException>();
        }

        /// <summary>
        /// This attribute comparison is not currently supported in attribute to build conversion to PostgreSQL. This is typically because there's a multi-table attribute that involves more than two tables, causing the build system not to be able to process it on a single table.
        /// </summary>
        [ExceptionDisplay("Plugins-AzurePostgreSQL-B7BE06B4", "B7BE06B4", "Plugins", "AzurePostgreSQL", "ThisAttributeComparisonIsNotCurrentlySupported", "AzurePostgreSQLUserException")]
        public static AzurePostgreSQLUserException ThisAttributeComparisonIsNotCurrentlySupported()
        {
            // This is a fixed message with no placeholders and no inner exception.
            var ex = new AzurePostgreSQLUserException(UserExceptions.AzurePostgreSQL.ThisAttributeComparisonIsNotCurrentlySupported)
            {
                ExceptionCode = "Plugins-AzurePostgreSQL-B7BE06B4",
                ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "AzurePostgreSQL",
                ResourceGroupName = "Plugins",
            };
            // Skipped for the invariant culture, where Message is already invariant.
            if (!UserExceptions.AzurePostgreSQL.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AzurePostgreSQL.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AzurePostgreSQLUserException>();
        }
    }
}
