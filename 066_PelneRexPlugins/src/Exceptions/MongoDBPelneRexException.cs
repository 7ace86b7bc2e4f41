/*
 * Defines the MongoDB plugin's exception type and the static factories that build it with a
 * localized message, a fixed exception code and the resource coordinates of that message. Each
 * named factory reads a string from the PelneRexExceptions.MongoDB resource class, formats it with
 * its argument if it takes one, and constructs the exception. It then stores an invariant-culture
 * copy when the resource culture is not invariant, overwrites the constructor's default code and
 * resource key, and passes the object through AddMetadata. The constructors only set defaults for
 * the free-text DynamicMessage case that WithMessage uses.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every instance carries ResourceFileName "MongoDB" and ResourceGroupName "Plugins". Its
    /// ExceptionCode is "Plugins-MongoDB-" followed by a per-message suffix, and the suffix 0000000
    /// is used for free-text messages.
    /// </summary>
    public class MongoDBPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same defaults after the base constructor runs. An
        /// instance created directly, without a named factory, therefore reports the DynamicMessage
        /// key and the 0000000 code.
        /// </summary>
        public MongoDBPelneRexException()
            : base()
        {
            ResourceFileName = "MongoDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-MongoDB-0000000";
        }

        /// <summary>
        /// The message text is used as given. No resource lookup happens here, so InvariantMessage
        /// is not assigned.
        /// </summary>
        public MongoDBPelneRexException(string message) : base(message)
        {
                ResourceFileName = "MongoDB";
                ResourceGroupName = "Plugins";
                ResourceKey = "DynamicMessage";
                ExceptionCode = "Plugins-MongoDB-0000000";
        }

        /// <summary>
        /// The base constructor keeps inner as the inner exception. The defaults match the other
        /// two constructors.
        /// </summary>
        public MongoDBPelneRexException(string message, Exception inner) : base(message, inner)
        {
                ResourceFileName = "MongoDB";
                ResourceGroupName = "Plugins";
                ResourceKey = "DynamicMessage";
                ExceptionCode = "Plugins-MongoDB-0000000";
        }

        /// <summary>
        /// The attribute's first argument repeats the code the constructor sets, and its second
        /// argument is that code's suffix. Free text has no resource entry of its own, so the key
        /// stays DynamicMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-0000000", "0000000", "Plugins", "MongoDB", "WithMessage", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException WithMessage(string message)
        {
            return new MongoDBPelneRexException(message)
                .AddMetadata<MongoDBPelneRexException>();
        }

        /// <summary>
        /// Same as the one-argument overload but wraps exception as the inner exception. Only the
        /// one-argument overload carries an ExceptionDisplay attribute.
        /// </summary>
        public static MongoDBPelneRexException WithMessage(string message, Exception exception)
        {
            return new MongoDBPelneRexException(message, exception)
                .AddMetadata<MongoDBPelneRexException>();
        }

        /// <summary>
        /// The attribute's code string matches the ExceptionCode assigned in the body, and its
        /// method-name argument matches the ResourceKey used for the lookup. Renaming the method,
        /// the key or the code means updating both places by hand.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-1FD202BB", "1FD202BB", "Plugins", "MongoDB", "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured()
        {
            // This is the localized text for the resource class's current culture, and it becomes
            // Exception.Message.
            var message = PelneRexExceptions.MongoDB.AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured;
            var e = new MongoDBPelneRexException(message);
            // The invariant copy is fetched only when the resource culture is not invariant.
            // Otherwise Message already holds the invariant text, and InvariantMessage is left
            // unassigned here.
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resource entry
                // stored under the same key as the localized text.
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            // These assignments must come after construction, because the constructor has just set
            // ExceptionCode to the 0000000 default and ResourceKey to DynamicMessage. Moving them
            // earlier would leave the defaults in place.
            e.ExceptionCode = "Plugins-MongoDB-1FD202BB";
            e.ResourceKey = "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured";
            // The file and group names repeat the values the constructor already set.
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            // AddMetadata runs last, after every property is set, and its result is what the
            // factory returns.
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        /// <summary>
        /// Takes one value, which is inserted into the template's {0} placeholder.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-D3D73300", "D3D73300", "Plugins", "MongoDB", "CollectionWasNotFound", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException CollectionWasNotFound(object arg0)
        {
            // Example: with arg0 = "orders", string.Format replaces {0} in the localized template
            // with "orders". Because arg0 is an object, its ToString() text is what appears, and a
            // null arg0 is formatted as an empty string.
            var message = string.Format(PelneRexExceptions.MongoDB.CollectionWasNotFound, arg0);
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                // The same argument is formatted into the invariant template, so both messages
                // name the same value.
                e.InvariantMessage = string.Format(PelneRexExceptions.MongoDB.ResourceManager.GetString("CollectionWasNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            e.ExceptionCode = "Plugins-MongoDB-D3D73300";
            e.ResourceKey = "CollectionWasNotFound";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MongoDB-E4B20129", "E4B20129", "Plugins", "MongoDB", "ConnectionStringWasNotSet", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException ConnectionStringWasNotSet()
        {
            // Parameterless factories use the resource text unformatted, so any braces in it reach
            // Message as written.
            var message = PelneRexExceptions.MongoDB.ConnectionStringWasNotSet;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("ConnectionStringWasNotSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-MongoDB-E4B20129";
            e.ResourceKey = "ConnectionStringWasNotSet";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        /// <summary>
        /// This is the second factory that takes an argument. It formats arg0 into both the
        /// localized and the invariant templates, in the same way as CollectionWasNotFound.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-BC24C9CD", "BC24C9CD", "Plugins", "MongoDB", "DecisionAttributeIsNotSupported", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException DecisionAttributeIsNotSupported(object arg0)
        {
            // A template without {0} ignores arg0, and string.Format still succeeds.
            var message = string.Format(PelneRexExceptions.MongoDB.DecisionAttributeIsNotSupported, arg0);
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(PelneRexExceptions.MongoDB.ResourceManager.GetString("DecisionAttributeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            e.ExceptionCode = "Plugins-MongoDB-BC24C9CD";
            e.ResourceKey = "DecisionAttributeIsNotSupported";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MongoDB-6FF9DAB5", "6FF9DAB5", "Plugins", "MongoDB", "DeleteIsNotPermittedWithoutAFilter", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException DeleteIsNotPermittedWithoutAFilter()
        {
            // The steps here match AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured; only
            // the key and the code suffix differ.
            var message = PelneRexExceptions.MongoDB.DeleteIsNotPermittedWithoutAFilter;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("DeleteIsNotPermittedWithoutAFilter", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-MongoDB-6FF9DAB5";
            e.ResourceKey = "DeleteIsNotPermittedWithoutAFilter";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MongoDB-58C5B164", "58C5B164", "Plugins", "MongoDB", "InvalidContextType", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException InvalidContextType()
        {
            var message = PelneRexExceptions.MongoDB.InvalidContextType;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("InvalidContextType", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-MongoDB-58C5B164";
            e.ResourceKey = "InvalidContextType";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MongoDB-CFAC048A", "CFAC048A", "Plugins", "MongoDB", "MongoDBDatabaseIsNotSet", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException MongoDBDatabaseIsNotSet()
        {
            // The resource key passed to GetString must equal the property name read on the line
            // above, or the two messages would describe different entries.
            var message = PelneRexExceptions.MongoDB.MongoDBDatabaseIsNotSet;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("MongoDBDatabaseIsNotSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-MongoDB-CFAC048A";
            e.ResourceKey = "MongoDBDatabaseIsNotSet";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MongoDB-24ECE294", "24ECE294", "Plugins", "MongoDB", "MongodbOperationFailed", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException MongodbOperationFailed()
        {
            // The lookup key here is MongodbOperationFailed, spelled as the method name, which
            // differs in case from the MongoDB prefix used elsewhere.
            var message = PelneRexExceptions.MongoDB.MongodbOperationFailed;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("MongodbOperationFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-MongoDB-24ECE294";
            e.ResourceKey = "MongodbOperationFailed";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MongoDB-48DCBCE", "48DCBCE", "Plugins", "MongoDB", "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations()
        {
            var message = PelneRexExceptions.MongoDB.MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", System.Globalization.CultureInfo.InvariantCulture);
            }
            // This code suffix is seven characters long. The attribute above repeats it character
            // for character, and the two must stay identical.
            e.ExceptionCode = "Plugins-MongoDB-48DCBCE";
            e.ResourceKey = "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MongoDB-AF64AB27", "AF64AB27", "Plugins", "MongoDB", "OdbcCommandWasNotSet", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException OdbcCommandWasNotSet()
        {
            var message = PelneRexExceptions.MongoDB.OdbcCommandWasNotSet;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("OdbcCommandWasNotSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-MongoDB-AF64AB27";
            e.ResourceKey = "OdbcCommandWasNotSet";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MongoDB-474CB7BE", "474CB7BE", "Plugins", "MongoDB", "ThereAreNoResultsHaveBeenReturned", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException ThereAreNoResultsHaveBeenReturned()
        {
            // Like the other factories, this one builds the invariant text only under a
            // non-invariant culture and assigns the code afterwards.
            var message = PelneRexExceptions.MongoDB.ThereAreNoResultsHaveBeenReturned;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-MongoDB-474CB7BE";
            e.ResourceKey = "ThereAreNoResultsHaveBeenReturned";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        [ExceptionDisplay("Plugins-MongoDB-9617C9B7", "9617C9B7", "Plugins", "MongoDB", "UnexpectedDatabaseConnector", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException UnexpectedDatabaseConnector()
        {
            var message = PelneRexExceptions.MongoDB.UnexpectedDatabaseConnector;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("UnexpectedDatabaseConnector", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-MongoDB-9617C9B7";
            e.ResourceKey = "UnexpectedDatabaseConnector";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

        /// <summary>
        /// Last factory. Its ExceptionDisplay code and the ExceptionCode in the body are kept
        /// identical by hand, as in every factory in this class.
        /// </summary>
        [ExceptionDisplay("Plugins-MongoDB-2AEA1B47", "2AEA1B47", "Plugins", "MongoDB", "UnexpectedDecisionRuleType", "MongoDBPelneRexException")]
        public static MongoDBPelneRexException UnexpectedDecisionRuleType()
        {
            var message = PelneRexExceptions.MongoDB.UnexpectedDecisionRuleType;
            var e = new MongoDBPelneRexException(message);
            if(!PelneRexExceptions.MongoDB.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.MongoDB.ResourceManager.GetString("UnexpectedDecisionRuleType", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-MongoDB-2AEA1B47";
            e.ResourceKey = "UnexpectedDecisionRuleType";
            e.ResourceFileName = "MongoDB";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MongoDBPelneRexException>();
        }

    }

}
