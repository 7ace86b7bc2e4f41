/*
 * Builds the user exceptions that the Google DataStore plugin raises, with one static factory for
 * each message resource plus the generic WithMessage pair. Each factory follows the same order: it
 * reads or formats the localized text, creates the instance, overwrites the constructor defaults
 * with its own code and key, optionally adds the invariant text, and then calls AddMetadata. The
 * three factories that take arg0 format both the localized and the invariant template with that
 * same argument, so the two messages describe the same value. The argument-less factories use the
 * resource text as it is and never call string.Format.
 */
using System;
using System.Globalization;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class GoogleDataStoreUserException : UserException
    {
        /// <summary>
        /// With no message passed to the base, an instance still identifies itself through the
        /// generic DynamicMessage key and the 0000000 code.
        /// </summary>
        public GoogleDataStoreUserException()
        {
            ResourceFileName = "GoogleDataStore";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDataStore-0000000";
        }

        public GoogleDataStoreUserException(string message)
            : base(message)
        {
            ResourceFileName = "GoogleDataStore";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDataStore-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base constructor, so the failure that caused this one
        /// stays attached to it.
        /// </summary>
        public GoogleDataStoreUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GoogleDataStore";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleDataStore-0000000";
        }


        /// <summary>
        /// Only the single-argument WithMessage carries ExceptionDisplay; the overload below gets
        /// the same code and key through its constructor.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-0000000", "0000000", "Plugins", "GoogleDataStore", "WithMessage", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException WithMessage(string message)
        {
            // The caller's text is used as given, so the key stays DynamicMessage and no
            // InvariantMessage is set, since caller text has no resource entry to look up.
            return new GoogleDataStoreUserException(message).AddMetadata<GoogleDataStoreUserException>();
        }

        public static GoogleDataStoreUserException WithMessage(string message, Exception exception)
        {
            return new GoogleDataStoreUserException(message, exception).AddMetadata<GoogleDataStoreUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDataStore-87F81E65", "87F81E65", "Plugins", "GoogleDataStore", "DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore(object arg0)
        {
            // string.Format inserts arg0 wherever the localized template has {0}, and a null arg0
            // becomes an empty string. For example, with arg0 = "X" and a template "… {0} …", the
            // message reads "… X …".
            var message = string.Format(UserExceptions.GoogleDataStore.DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore, arg0);
            // These values overwrite the constructor defaults because the initializer runs after
            // the constructor; the ResourceKey matches the name used in the GetString call below.
            var exception = new GoogleDataStoreUserException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-87F81E65",
                ResourceKey = "DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins"
            };

            // The invariant copy is only built when the resource culture is not invariant;
            // otherwise InvariantMessage is left as the base sets it.
            if (!UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                // GetString returns null for a key it cannot find, and string.Format then throws
                // ArgumentNullException, so this key must exist in the invariant resources for the
                // factory to return at all.
                exception.InvariantMessage =
                    string.Format(UserExceptions.GoogleDataStore.ResourceManager.GetString("DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore", CultureInfo.InvariantCulture), arg0);
            }

            // AddMetadata runs after every property is set, and its result is what callers throw.
            return exception.AddMetadata<GoogleDataStoreUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDataStore-17392420", "17392420", "Plugins", "GoogleDataStore", "EntityJoinsAreNotSupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException EntityJoinsAreNotSupportedByGoogleDataStore()
        {
            // There is no argument, so the resource property text becomes the message without
            // formatting.
            var message = UserExceptions.GoogleDataStore.EntityJoinsAreNotSupportedByGoogleDataStore;
            var exception = new GoogleDataStoreUserException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-17392420",
                ResourceKey = "EntityJoinsAreNotSupportedByGoogleDataStore",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins"
            };

            // The culture check works as in the other factories; only the key and code differ.
            if (!UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage =
                    UserExceptions.GoogleDataStore.ResourceManager.GetString("EntityJoinsAreNotSupportedByGoogleDataStore", CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<GoogleDataStoreUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDataStore-140B2269", "140B2269", "Plugins", "GoogleDataStore", "NotOperatorIsNotSupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException NotOperatorIsNotSupportedByGoogleDataStore()
        {
            // This factory has the same shape as the joins factory above, with its own key and the
            // 140B2269 code.
            var message = UserExceptions.GoogleDataStore.NotOperatorIsNotSupportedByGoogleDataStore;
            var exception = new GoogleDataStoreUserException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-140B2269",
                ResourceKey = "NotOperatorIsNotSupportedByGoogleDataStore",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                // The invariant text is read unformatted, matching the unformatted localized
                // message.
                exception.InvariantMessage =
                    UserExceptions.GoogleDataStore.ResourceManager.GetString("NotOperatorIsNotSupportedByGoogleDataStore", CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<GoogleDataStoreUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDataStore-E498734B", "E498734B", "Plugins", "GoogleDataStore", "NumericOperatorIsNotCurrentlySupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException NumericOperatorIsNotCurrentlySupportedByGoogleDataStore(object arg0)
        {
            // The same arg0 is formatted here and again in the invariant branch, so a caller
            // passes the value once and both texts contain it.
            var message = string.Format(UserExceptions.GoogleDataStore.NumericOperatorIsNotCurrentlySupportedByGoogleDataStore, arg0);
            var exception = new GoogleDataStoreUserException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-E498734B",
                ResourceKey = "NumericOperatorIsNotCurrentlySupportedByGoogleDataStore",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                // The key must exist in the invariant resources; a missing key makes string.Format
                // throw instead of returning the exception.
                exception.InvariantMessage =
                    string.Format(UserExceptions.GoogleDataStore.ResourceManager.GetString("NumericOperatorIsNotCurrentlySupportedByGoogleDataStore", CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<GoogleDataStoreUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDataStore-BB985DC5", "BB985DC5", "Plugins", "GoogleDataStore", "OrOperatorIsNotSupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException OrOperatorIsNotSupportedByGoogleDataStore()
        {
            // This factory takes no argument, so both the message and the invariant text are plain
            // resource strings.
            var message = UserExceptions.GoogleDataStore.OrOperatorIsNotSupportedByGoogleDataStore;
            var exception = new GoogleDataStoreUserException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-BB985DC5",
                ResourceKey = "OrOperatorIsNotSupportedByGoogleDataStore",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage =
                    UserExceptions.GoogleDataStore.ResourceManager.GetString("OrOperatorIsNotSupportedByGoogleDataStore", CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<GoogleDataStoreUserException>();
        }

        [ExceptionDisplay("Plugins-GoogleDataStore-B1740485", "B1740485", "Plugins", "GoogleDataStore", "StringOperatorIsNotCurrentlySupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException StringOperatorIsNotCurrentlySupportedByGoogleDataStore(object arg0)
        {
            // The arg0 handling is the same as in the datetime and numeric factories: a null arg0
            // gives an empty insertion, not an error.
            var message = string.Format(UserExceptions.GoogleDataStore.StringOperatorIsNotCurrentlySupportedByGoogleDataStore, arg0);
            var exception = new GoogleDataStoreUserException(message)
            {
                ExceptionCode = "Plugins-GoogleDataStore-B1740485",
                ResourceKey = "StringOperatorIsNotCurrentlySupportedByGoogleDataStore",
                ResourceFileName = "GoogleDataStore",
                ResourceGroupName = "Plugins"
            };

            if (!UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                // The template comes from the invariant culture, but string.Format here runs with
                // the current culture, which applies to any culture-sensitive formatting of arg0.
                exception.InvariantMessage =
                    string.Format(UserExceptions.GoogleDataStore.ResourceManager.GetString("StringOperatorIsNotCurrentlySupportedByGoogleDataStore", CultureInfo.InvariantCulture), arg0);
            }

            // The returned instance carries the B1740485 code and the
            // StringOperatorIsNotCurrentlySupportedByGoogleDataStore key, both set in the
            // initializer above.
            return exception.AddMetadata<GoogleDataStoreUserException>();
        }
    }
}
