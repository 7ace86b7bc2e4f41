/*
 * Builds the exceptions that the MongoDB plugin code reports to users, with ResourceFileName
 * MongoDB and ResourceGroupName Plugins on every instance. The constructors assign the
 * DynamicMessage key and the code Plugins-MongoDB-0000000. Each named factory replaces these with
 * its own key and code in an object initializer and takes its text from
 * Globalization.UserExceptions.MongoDB. It adds an invariant-culture copy when that class's
 * Culture is not invariant, and returns the instance through AddMetadata<MongoDBUserException>().
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions {
    /// <summary>
    /// Apart from the resource class and the literals, the constructors and factories follow the
    /// same steps as MarigoldUserException.
    /// </summary>
    public class MongoDBUserException : UserException {

        /// <summary>
        /// The catch-all key and zero code set here are overwritten by every named factory below.
        /// </summary>
        public MongoDBUserException() {
            ResourceFileName = "MongoDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-MongoDB-0000000";
        }

        public MongoDBUserException(string message) : base(message) {
            ResourceFileName = "MongoDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-MongoDB-0000000";
        }

        public MongoDBUserException(string message, System.Exception inner) : base(message, inner) {
            ResourceFileName = "MongoDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-MongoDB-0000000";
        }

        /// <summary>
        /// Plugins, MongoDB and 0000000 joined by dashes give Plugins-MongoDB-0000000. This is the
        /// same value the constructors assign, since WithMessage sets no code of its own.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-0000000", "0000000", "Plugins", "MongoDB", "WithMessage", "MongoDBUserException")]
        public static MongoDBUserException WithMessage(string message) {
            return new MongoDBUserException(message).AddMetadata<MongoDBUserException>();
        }

        public static MongoDBUserException WithMessage(string message, System.Exception exception) {
            return new MongoDBUserException(message, exception).AddMetadata<MongoDBUserException>();
        }


        /// <summary>
        /// The attribute suffix 7F8482E and the ExceptionCode literal below are independent
        /// strings. They agree only as long as both are edited together.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-7F8482E", "7F8482E", "Plugins", "MongoDB", "AttributeAggregateJoinNotFound", "MongoDBUserException")]
        public static MongoDBUserException AttributeAggregateJoinNotFound() {
            // No argument is formatted in, so the resource text becomes Message as stored, braces
            // included, before the initializer replaces the default key and code.
            var exception = new MongoDBUserException(
                Globalization.UserExceptions.MongoDB.AttributeAggregateJoinNotFound
            ) {
                ExceptionCode = "Plugins-MongoDB-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "MongoDB",
                ResourceGroupName = "Plugins"
            };
            // When Culture counts as invariant, InvariantMessage is left unassigned here. A key
            // missing from the invariant resources also leaves it null, because GetString's result
            // is stored without formatting.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MongoDBUserException>();
        }


        /// <summary>
        /// The single argument fills the template's {0} slot in both texts, and a null arg0 formats
        /// as an empty string. Only one argument is supplied, so a {1} or higher in either template
        /// makes string.Format throw FormatException.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-1A551C2D", "1A551C2D", "Plugins", "MongoDB", "AttributeTypeDoesNotSupportGetingValues", "MongoDBUserException")]
        public static MongoDBUserException AttributeTypeDoesNotSupportGetingValues(object arg0) {
            var exception = new MongoDBUserException(
                string.Format(Globalization.UserExceptions.MongoDB.AttributeTypeDoesNotSupportGetingValues, arg0)
            ) {
                ExceptionCode = "Plugins-MongoDB-1A551C2D",
                ResourceKey = "AttributeTypeDoesNotSupportGetingValues",
                ResourceFileName = "MongoDB",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.Culture))
            {
                // Here the invariant text goes through string.Format, so a null result from
                // GetString for a missing key makes this call throw ArgumentNullException instead
                // of returning the exception.
                exception.InvariantMessage = string.Format(
                    global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }

            // AddMetadata<MongoDBUserException>() runs only after all properties are set, and its
            // return value is what the caller receives.
            return exception.AddMetadata<MongoDBUserException>();
        }


        [ExceptionDisplay("Plugins-MongoDB-48DCBCE", "48DCBCE", "Plugins", "MongoDB", "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", "MongoDBUserException")]
        public static MongoDBUserException MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations() {
            var exception = new MongoDBUserException(
                Globalization.UserExceptions.MongoDB.MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations
            ) {
                ExceptionCode = "Plugins-MongoDB-48DCBCE",
                ResourceKey = "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations",
                ResourceFileName = "MongoDB",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.ResourceManager.GetString("MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MongoDBUserException>();
        }


        [ExceptionDisplay("Plugins-MongoDB-FD126CA8", "FD126CA8", "Plugins", "MongoDB", "NThingSamplingRuleIsNotCurrentlySupported", "MongoDBUserException")]
        public static MongoDBUserException NThingSamplingRuleIsNotCurrentlySupported() {
            var exception = new MongoDBUserException(
                Globalization.UserExceptions.MongoDB.NThingSamplingRuleIsNotCurrentlySupported
            ) {
                ExceptionCode = "Plugins-MongoDB-FD126CA8",
                ResourceKey = "NThingSamplingRuleIsNotCurrentlySupported",
                ResourceFileName = "MongoDB",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.ResourceManager.GetString("NThingSamplingRuleIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MongoDBUserException>();
        }


        /// <summary>
        /// Of the resource-backed factories in this type, only
        /// AttributeTypeDoesNotSupportGetingValues takes an argument; the rest pass their resource
        /// text through unformatted.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-B7BE06B4", "B7BE06B4", "Plugins", "MongoDB", "ThisAttributeComparisonIsNotCurrentlySupported", "MongoDBUserException")]
        public static MongoDBUserException ThisAttributeComparisonIsNotCurrentlySupported() {
            var exception = new MongoDBUserException(
                Globalization.UserExceptions.MongoDB.ThisAttributeComparisonIsNotCurrentlySupported
            ) {
                ExceptionCode = "Plugins-MongoDB-B7BE06B4",
                ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "MongoDB",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MongoDB.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MongoDBUserException>();
        }

    }
}
