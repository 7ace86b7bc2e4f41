/*
 * Builds Oracle database adapter errors of the UserException kind in the same way as
 * OneDriveUserException. Constructors apply the generic DynamicMessage key and 0000000 code, and
 * static factories replace them in an object initializer with a specific key and code. Text comes
 * from UserExceptions.OracleDatabaseAdapter. An InvariantMessage is added only when that class's
 * Culture is not the invariant UI culture, and each factory ends with AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class OracleDatabaseAdapterUserException : UserException
    {
        /// <summary>
        /// The base constructor runs first. These assignments then set the generic tags, which
        /// WithMessage keeps and each specific factory overwrites.
        /// </summary>
        public OracleDatabaseAdapterUserException() : base()
        {
            this.ResourceFileName = "OracleDatabaseAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000";
        }

        public OracleDatabaseAdapterUserException(string message) : base(message)
        {
            this.ResourceFileName = "OracleDatabaseAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000";
        }

        /// <summary>
        /// Wraps a cause under the generic 0000000 code and the DynamicMessage key.
        /// </summary>
        public OracleDatabaseAdapterUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "OracleDatabaseAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000";
        }

        /// <summary>
        /// Uses the caller's text as is, so no invariant lookup is made and the key stays
        /// DynamicMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-0000000", "0000000", "Plugins", "OracleDatabaseAdapter", nameof(WithMessage), "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException WithMessage(string message)
        {
            return new OracleDatabaseAdapterUserException(message).AddMetadata();
        }

        /// <summary>
        /// This overload carries a cause and has no display attribute. Its tags stay at the
        /// constructor defaults.
        /// </summary>
        public static OracleDatabaseAdapterUserException WithMessage(string message, Exception exception)
        {
            return new OracleDatabaseAdapterUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Takes no cause, so the instance has no inner exception and only the resource text
        /// describes the problem.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-7F8482E", "7F8482E", "Plugins", "OracleDatabaseAdapter", nameof(AttributeAggregateJoinNotFound), "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException AttributeAggregateJoinNotFound()
        {
            string message = UserExceptions.OracleDatabaseAdapter.AttributeAggregateJoinNotFound;
            var ex = new OracleDatabaseAdapterUserException(message)
            {
                ExceptionCode = "Plugins-OracleDatabaseAdapter-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "OracleDatabaseAdapter",
                ResourceGroupName = "Plugins"
            };
            // Skipped under the invariant UI culture, where InvariantMessage is not set here.
            if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("AttributeAggregateJoinNotFound", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Has the same no-cause shape as AttributeAggregateJoinNotFound, with its own key and
        /// code.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-6DB5E31C", "6DB5E31C", "Plugins", "OracleDatabaseAdapter", nameof(AttributeComparisonIsNotCurrentlySupported), "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException AttributeComparisonIsNotCurrentlySupported()
        {
            string message = UserExceptions.OracleDatabaseAdapter.AttributeComparisonIsNotCurrentlySupported;
            var ex = new OracleDatabaseAdapterUserException(message)
            {
                ExceptionCode = "Plugins-OracleDatabaseAdapter-6DB5E31C",
                ResourceKey = "AttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "OracleDatabaseAdapter",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the only specific factory in this file that wraps a caught exception, which
        /// becomes the inner exception of the result.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-9F38E0BC", "9F38E0BC", "Plugins", "OracleDatabaseAdapter", nameof(BulkInsertHasFailed), "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException BulkInsertHasFailed(Exception exception)
        {
            string message = UserExceptions.OracleDatabaseAdapter.BulkInsertHasFailed;
            var ex = new OracleDatabaseAdapterUserException(message, exception)
            {
                ExceptionCode = "Plugins-OracleDatabaseAdapter-9F38E0BC",
                ResourceKey = "BulkInsertHasFailed",
                ResourceFileName = "OracleDatabaseAdapter",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture())
            {
                // The key string passed here matches the ResourceKey set in the initializer above.
                ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("BulkInsertHasFailed", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// A no-cause factory under key DatePartIsNotSupported.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-D563C17A", "D563C17A", "Plugins", "OracleDatabaseAdapter", nameof(DatePartIsNotSupported), "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException DatePartIsNotSupported()
        {
            string message = UserExceptions.OracleDatabaseAdapter.DatePartIsNotSupported;
            var ex = new OracleDatabaseAdapterUserException(message)
            {
                ExceptionCode = "Plugins-OracleDatabaseAdapter-D563C17A",
                ResourceKey = "DatePartIsNotSupported",
                ResourceFileName = "OracleDatabaseAdapter",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("DatePartIsNotSupported", CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// A no-cause factory. Its key, code and resource property all share the same long name.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-D5862FA1", "D5862FA1", "Plugins", "OracleDatabaseAdapter", nameof(MapAttributesMustBeBasedOnStringColumnsContainingValidJSON), "OracleDatabaseAdapterUserException")]
        public static OracleDatabaseAdapterUserException MapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            string message = UserExceptions.OracleDatabaseAdapter.MapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
            var ex = new OracleDatabaseAdapterUserException(message)
            {
                ExceptionCode = "Plugins-OracleDatabaseAdapter-D5862FA1",
                ResourceKey = "MapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "OracleDatabaseAdapter",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.OracleDatabaseAdapter.ResourceManager.GetString("MapAttributesMustBeBasedOnStringColumnsContainingValidJSON", CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after the initializer and any invariant message are in
            // place.
            return ex.AddMetadata();
        }
    }
}
