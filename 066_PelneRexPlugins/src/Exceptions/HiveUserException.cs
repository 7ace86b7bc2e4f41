/*
 * Builds the user-facing exceptions for the Hive plugin. The constructors give each instance the
 * generic "DynamicMessage" key and the "-0000000" code. Each named factory reads its text from
 * UserExceptions.Hive, overwrites the file, group, key and code in an object initializer, and
 * stores an invariant-culture copy of the text when the resource culture is not judged invariant.
 * Every factory returns the result of AddMetadata, called last.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// For each named factory, the ExceptionDisplay attribute repeats the code, group, file and key
    /// set in its initializer, so an edit to one needs the same edit to the other.
    /// </summary>
    public class HiveUserException : UserException
    {
        public HiveUserException()
        {
            this.ResourceFileName = "Hive";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Hive-0000000";
        }

        /// <summary>
        /// The defaults are set after base(message), and an initializer in a factory runs after
        /// this body and replaces them.
        /// </summary>
        public HiveUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Hive";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Hive-0000000";
        }

        /// <summary>
        /// Chains the caught exception as the inner cause while applying the same defaults.
        /// </summary>
        public HiveUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Hive";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Hive-0000000";
        }

        /// <summary>
        /// The caller's text is used as the message directly. No resource text or InvariantMessage
        /// is set, and the default key and code remain.
        /// </summary>
        [ExceptionDisplay("Plugins-Hive-0000000", "0000000", "Plugins", "Hive", "WithMessage", "HiveUserException")]
        public static HiveUserException WithMessage(string message)
        {
            var exception = new HiveUserException(message);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument overload with an inner exception added, and has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static HiveUserException WithMessage(string message, Exception exception)
        {
            var ex = new HiveUserException(message, exception);
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Plugins-Hive-7F8482E", "7F8482E", "Plugins", "Hive", "AttributeAggregateJoinNotFound", "HiveUserException")]
        public static HiveUserException AttributeAggregateJoinNotFound()
        {
            // The typed property returns the text for the resource class's current culture
            // setting.
            var raw = UserExceptions.Hive.AttributeAggregateJoinNotFound;
            // Assigning ExceptionCode and ResourceKey here overrides the "DynamicMessage" defaults
            // from the constructor.
            var userException = new HiveUserException(raw)
            {
                ExceptionCode = "Plugins-Hive-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "Hive",
                ResourceGroupName = "Plugins"
            };
            // When IsInvariantUICulture returns true, InvariantMessage stays unassigned by this
            // method.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Hive.Culture))
            {
                // GetString gives null for a key missing from the invariant resources, and
                // InvariantMessage would be null then.
                userException.InvariantMessage = UserExceptions.Hive.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Hive-F8ACB44", "F8ACB44", "Plugins", "Hive", "CannotOutputDataSampleToSameTableAsTheResolutionTable", "HiveUserException")]
        public static HiveUserException CannotOutputDataSampleToSameTableAsTheResolutionTable()
        {
            // Uses the same lookup, tagging and invariant-copy steps, under its own key and code.
            var raw = UserExceptions.Hive.CannotOutputDataSampleToSameTableAsTheResolutionTable;
            var userException = new HiveUserException(raw)
            {
                ExceptionCode = "Plugins-Hive-F8ACB44",
                ResourceKey = "CannotOutputDataSampleToSameTableAsTheResolutionTable",
                ResourceFileName = "Hive",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Hive.Culture))
            {
                userException.InvariantMessage = UserExceptions.Hive.ResourceManager.GetString("CannotOutputDataSampleToSameTableAsTheResolutionTable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Hive-5E6050DB", "5E6050DB", "Plugins", "Hive", "QueryGeneratedInTheContextOfExcludeIsNotYetSupportedInHive", "HiveUserException")]
        public static HiveUserException QueryGeneratedInTheContextOfExcludeIsNotYetSupportedInHive()
        {
            // Uses the same steps again. The resource key, the method name and the display key are
            // one long identical string that must match exactly.
            var raw = UserExceptions.Hive.QueryGeneratedInTheContextOfExcludeIsNotYetSupportedInHive;
            var userException = new HiveUserException(raw)
            {
                ExceptionCode = "Plugins-Hive-5E6050DB",
                ResourceKey = "QueryGeneratedInTheContextOfExcludeIsNotYetSupportedInHive",
                ResourceFileName = "Hive",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Hive.Culture))
            {
                userException.InvariantMessage = UserExceptions.Hive.ResourceManager.GetString("QueryGeneratedInTheContextOfExcludeIsNotYetSupportedInHive", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Hive-B7BE06B4", "B7BE06B4", "Plugins", "Hive", "ThisAttributeComparisonIsNotCurrentlySupported", "HiveUserException")]
        public static HiveUserException ThisAttributeComparisonIsNotCurrentlySupported()
        {
            // Follows the same build pattern, with its own key and code.
            var raw = UserExceptions.Hive.ThisAttributeComparisonIsNotCurrentlySupported;
            var userException = new HiveUserException(raw)
            {
                ExceptionCode = "Plugins-Hive-B7BE06B4",
                ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "Hive",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Hive.Culture))
            {
                // GetString runs in the invariant culture here.
                userException.InvariantMessage = UserExceptions.Hive.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the fully tagged instance, and its result is what the caller
            // throws.
            return userException.AddMetadata();
        }

    }
}
