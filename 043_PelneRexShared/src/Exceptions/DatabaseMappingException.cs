/*
 * Builds exceptions for database-mapping errors: unsupported rule definitions, bad or unknown
 * adapter types and unparsable JSON definitions. Constructors set defaults for the resource file,
 * the group, the DynamicMessage key and the zero-suffixed code. Static factories create an
 * instance, replace key and code through an object initializer for fixed resource messages, and
 * finish with AddMetadata. Only UnableToParseTheJSONDefinition takes arguments: it fills its
 * resource template with one value and keeps the triggering exception as the inner exception.
 * Whenever the resource culture is not invariant, each factory that uses a resource entry also
 * stores an invariant-culture copy of the same text.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;
#nullable enable
namespace PelneRex.Shared.Exceptions
{
    public class DatabaseMappingException : PelneRexException
    {
        public DatabaseMappingException()
        {
            ResourceFileName = "DatabaseMapping";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-DatabaseMapping-0000000";
        }

        public DatabaseMappingException(string message) : base(message)
        {
            ResourceFileName = "DatabaseMapping";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-DatabaseMapping-0000000";
        }

        public DatabaseMappingException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "DatabaseMapping";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-DatabaseMapping-0000000";
        }

        [ExceptionDisplay("Shared-DatabaseMapping-0000000", "0000000", "Shared", "DatabaseMapping", "WithMessage", "DatabaseMappingException")]
        public static DatabaseMappingException WithMessage(string message)
        {
            var ret = new DatabaseMappingException(message);
            // The result of AddMetadata is returned rather than ret itself, so whatever instance
            // that call yields is what the caller receives.
            return ret.AddMetadata();
        }

        public static DatabaseMappingException WithMessage(string message, System.Exception exception)
        {
            var ret = new DatabaseMappingException(message, exception);
            return ret.AddMetadata();
        }

        [ExceptionDisplay("Shared-DatabaseMapping-494BD35D", "494BD35D", "Shared", "DatabaseMapping", "DecisionRuleDefinitionDoesNotSupportContactRules", "DatabaseMappingException")]
        public static DatabaseMappingException DecisionRuleDefinitionDoesNotSupportContactRules()
        {
            // This factory takes no arguments, so the message is the resource text unchanged. The
            // initializer values override the constructor defaults because the constructor body
            // runs first.
            var ret = new DatabaseMappingException(PelneRexExceptions.DatabaseMapping.DecisionRuleDefinitionDoesNotSupportContactRules)
            {
                ExceptionCode = "Shared-DatabaseMapping-494BD35D",
                ResourceKey = "DecisionRuleDefinitionDoesNotSupportContactRules",
                ResourceFileName = "DatabaseMapping",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DatabaseMapping.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.DatabaseMapping.ResourceManager.GetString("DecisionRuleDefinitionDoesNotSupportContactRules", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata();
        }

        [ExceptionDisplay("Shared-DatabaseMapping-B2D99254", "B2D99254", "Shared", "DatabaseMapping", "InvalidDataAdapterType", "DatabaseMappingException")]
        public static DatabaseMappingException InvalidDataAdapterType()
        {
            // InvalidDataAdapterType and UnknownDatabaseAdapterType are separate entries with
            // separate codes, so each keeps its own localized text and its own ExceptionCode.
            var ret = new DatabaseMappingException(PelneRexExceptions.DatabaseMapping.InvalidDataAdapterType)
            {
                ExceptionCode = "Shared-DatabaseMapping-B2D99254",
                ResourceKey = "InvalidDataAdapterType",
                ResourceFileName = "DatabaseMapping",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DatabaseMapping.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.DatabaseMapping.ResourceManager.GetString("InvalidDataAdapterType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata();
        }

        [ExceptionDisplay("Shared-DatabaseMapping-B2739B0F", "B2739B0F", "Shared", "DatabaseMapping", "UnableToParseTheJSONDefinition", "DatabaseMappingException")]
        public static DatabaseMappingException UnableToParseTheJSONDefinition(System.Exception exception, System.Object arg0)
        {
            // The localized template is filled with arg0 before the base constructor receives it,
            // and exception becomes the inner exception. For example, with arg0 "rules.json" the
            // message is the template with its {0} placeholder replaced by rules.json. A null arg0
            // is formatted as an empty string.
            var ret = new DatabaseMappingException(string.Format(PelneRexExceptions.DatabaseMapping.UnableToParseTheJSONDefinition, arg0), exception)
            {
                ExceptionCode = "Shared-DatabaseMapping-B2739B0F",
                ResourceKey = "UnableToParseTheJSONDefinition",
                ResourceFileName = "DatabaseMapping",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DatabaseMapping.Culture))
            {
                // The invariant template is formatted with the same arg0, so Message and
                // InvariantMessage carry the same value in different cultures. The inner exception
                // is not repeated here because the constructor already set it.
                ret.InvariantMessage = string.Format(PelneRexExceptions.DatabaseMapping.ResourceManager.GetString("UnableToParseTheJSONDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ret.AddMetadata();
        }

        [ExceptionDisplay("Shared-DatabaseMapping-71EFD7B8", "71EFD7B8", "Shared", "DatabaseMapping", "UnknownDatabaseAdapterType", "DatabaseMappingException")]
        public static DatabaseMappingException UnknownDatabaseAdapterType()
        {
            // This follows the same steps as InvalidDataAdapterType, so any change to the pattern
            // must be repeated in every factory of this class.
            var ret = new DatabaseMappingException(PelneRexExceptions.DatabaseMapping.UnknownDatabaseAdapterType)
            {
                ExceptionCode = "Shared-DatabaseMapping-71EFD7B8",
                ResourceKey = "UnknownDatabaseAdapterType",
                ResourceFileName = "DatabaseMapping",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DatabaseMapping.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.DatabaseMapping.ResourceManager.GetString("UnknownDatabaseAdapterType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata();
        }
    }
}
