/*
 * Defines the user exception for the Databricks resource file, with free-text WithMessage
 * factories and eight factories whose text comes from the UserExceptions.Databricks resource
 * class. Each constructor first stamps key "DynamicMessage" and code "Plugins-Databricks-0000000".
 * Each resource-backed factory then overrides the code and key through an object initializer that
 * runs after the constructor. When the resource Culture is not invariant, it also stores the
 * invariant-culture text in InvariantMessage. Two factories format an argument into both texts
 * with string.Format.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;


namespace PelneRex.Plugins.Exceptions
{
    public class DatabricksUserException : UserException
    {
        /// <summary>
        /// The parameterless constructor passes no message to the base; only the four resource
        /// values are set.
        /// </summary>
        public DatabricksUserException()
        {
            ResourceFileName = "Databricks";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Databricks-0000000";
        }
        
        public DatabricksUserException(string message) : base(message)
        {
            ResourceFileName = "Databricks";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Databricks-0000000";
        }

        public DatabricksUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "Databricks";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Databricks-0000000";
        }

        /// <summary>
        /// The 0000000 code marks messages that have no resource entry, since ResourceKey stays
        /// DynamicMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-Databricks-0000000", "0000000", "Plugins", "Databricks", "WithMessage", "DatabricksUserException")]
        public static DatabricksUserException WithMessage(string message)
        {
            return new DatabricksUserException(message).AddMetadata();
        }

        public static DatabricksUserException WithMessage(string message, System.Exception exception)
        {
            return new DatabricksUserException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Plugins-Databricks-7F8482E", "7F8482E", "Plugins", "Databricks", "AttributeAggregateJoinNotFound", "DatabricksUserException")]
        public static DatabricksUserException AttributeAggregateJoinNotFound()
        {
            // The message is the current-culture resource text. The initializer then swaps the
            // defaults, for example code Plugins-Databricks-0000000 becomes
            // Plugins-Databricks-7F8482E.
            var exception = new DatabricksUserException(UserExceptions.Databricks.AttributeAggregateJoinNotFound)
            {
                ExceptionCode = "Plugins-Databricks-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            // The lookup with InvariantCulture runs only when this check fails, so
            // InvariantMessage is written only for a non-invariant Culture.
            if (!UserExceptions.Databricks.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Databricks.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-Databricks-478E9261", "478E9261", "Plugins", "Databricks", "AttributeTypeDoesNotSupportGettingValues", "DatabricksUserException")]
        public static DatabricksUserException AttributeTypeDoesNotSupportGettingValues(Object arg0)
        {
            // arg0 fills the {0} slot of the localized template; a null arg0 is formatted by
            // string.Format as an empty string.
            var exception = new DatabricksUserException(string.Format(UserExceptions.Databricks.AttributeTypeDoesNotSupportGettingValues, arg0))
            {
                ExceptionCode = "Plugins-Databricks-478E9261",
                ResourceKey = "AttributeTypeDoesNotSupportGettingValues",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.Databricks.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template so both texts name the
                // same value. If GetString returns null for this key, string.Format throws
                // ArgumentNullException instead of returning the exception.
                exception.InvariantMessage = string.Format(UserExceptions.Databricks.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-Databricks-D11F1EFE", "D11F1EFE", "Plugins", "Databricks", "HoursInDateComparisonIsNotSupported", "DatabricksUserException")]
        public static DatabricksUserException HoursInDateComparisonIsNotSupported()
        {
            // Same pattern as AttributeAggregateJoinNotFound: the constructor's defaults are
            // replaced by code Plugins-Databricks-D11F1EFE and the matching resource key.
            var exception = new DatabricksUserException(UserExceptions.Databricks.HoursInDateComparisonIsNotSupported)
            {
                ExceptionCode = "Plugins-Databricks-D11F1EFE",
                ResourceKey = "HoursInDateComparisonIsNotSupported",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.Databricks.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Databricks.ResourceManager.GetString("HoursInDateComparisonIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned value is the one AddMetadata gives back, not the local itself.
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-Databricks-DCE4431C", "DCE4431C", "Plugins", "Databricks", "MinutesInDateComparisonIsNotSupported", "DatabricksUserException")]
        public static DatabricksUserException MinutesInDateComparisonIsNotSupported()
        {
            // The resource name given to ResourceKey, GetString and the attribute is the same
            // string, so a rename must change all three together.
            var exception = new DatabricksUserException(UserExceptions.Databricks.MinutesInDateComparisonIsNotSupported)
            {
                ExceptionCode = "Plugins-Databricks-DCE4431C",
                ResourceKey = "MinutesInDateComparisonIsNotSupported",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.Databricks.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Databricks.ResourceManager.GetString("MinutesInDateComparisonIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-Databricks-353073B4", "353073B4", "Plugins", "Databricks", "SecondsInDateComparisonIsNotSupported", "DatabricksUserException")]
        public static DatabricksUserException SecondsInDateComparisonIsNotSupported()
        {
            // The code suffix 353073B4 appears both here and in the attribute above; the two must
            // match for the attribute to describe this factory.
            var exception = new DatabricksUserException(UserExceptions.Databricks.SecondsInDateComparisonIsNotSupported)
            {
                ExceptionCode = "Plugins-Databricks-353073B4",
                ResourceKey = "SecondsInDateComparisonIsNotSupported",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.Databricks.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Databricks.ResourceManager.GetString("SecondsInDateComparisonIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-Databricks-2F4D81CF", "2F4D81CF", "Plugins", "Databricks", "TableRequiresPrimaryKeyToBeConfigured", "DatabricksUserException")]
        public static DatabricksUserException TableRequiresPrimaryKeyToBeConfigured(Object arg0)
        {
            // arg0 is formatted into the localized template before construction, so Message
            // already holds the substituted text.
            var exception = new DatabricksUserException(string.Format(UserExceptions.Databricks.TableRequiresPrimaryKeyToBeConfigured, arg0))
            {
                ExceptionCode = "Plugins-Databricks-2F4D81CF",
                ResourceKey = "TableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.Databricks.Culture.IsInvariantUICulture())
            {
                // Formatting the invariant template with the same arg0 keeps InvariantMessage
                // parallel to Message.
                exception.InvariantMessage = string.Format(UserExceptions.Databricks.ResourceManager.GetString("TableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-Databricks-84B6B47A", "84B6B47A", "Plugins", "Databricks", "ThisAggregationAttributeComparisonIsNotCurrentlySupported", "DatabricksUserException")]
        public static DatabricksUserException ThisAggregationAttributeComparisonIsNotCurrentlySupported()
        {
            // The initializer overrides code and key after the constructor body runs;
            // ResourceFileName and ResourceGroupName are reassigned to the values the constructor
            // already set.
            var exception = new DatabricksUserException(UserExceptions.Databricks.ThisAggregationAttributeComparisonIsNotCurrentlySupported)
            {
                ExceptionCode = "Plugins-Databricks-84B6B47A",
                ResourceKey = "ThisAggregationAttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.Databricks.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Databricks.ResourceManager.GetString("ThisAggregationAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-Databricks-B7BE06B4", "B7BE06B4", "Plugins", "Databricks", "ThisAttributeComparisonIsNotCurrentlySupported", "DatabricksUserException")]
        public static DatabricksUserException ThisAttributeComparisonIsNotCurrentlySupported()
        {
            // The last factory follows the same three steps: construct with the localized text,
            // override code and key, and add the invariant text only when the Culture is not
            // invariant.
            var exception = new DatabricksUserException(UserExceptions.Databricks.ThisAttributeComparisonIsNotCurrentlySupported)
            {
                ExceptionCode = "Plugins-Databricks-B7BE06B4",
                ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "Databricks",
                ResourceGroupName = "Plugins"
            };
            if (!UserExceptions.Databricks.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.Databricks.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
