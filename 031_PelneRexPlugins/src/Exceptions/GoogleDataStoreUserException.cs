/*
 * Builds the user-facing exceptions raised when a query cannot be handed to the data store, such
 * as unsupported Or, Not, join or comparison operators. The constructors stamp a generic code and
 * the DynamicMessage key. Each named factory then overwrites them with its own code and resource
 * key, fills the message from the GoogleDataStore resources and returns the object through
 * AddMetadata. Factories taking arg0 insert it into the resource text with string.Format: once for
 * the current culture and, when that culture is not invariant, again for the invariant-culture
 * text.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    public class GoogleDataStoreUserException
        : UserException
    {
        /// <summary>
        /// The parameterless constructor relies on the base default message but still gets the
        /// free-text code and key, so an exception made this way reports the same code as
        /// WithMessage.
        /// </summary>
        public GoogleDataStoreUserException()
        {
            this.ResourceFileName = "GoogleDataStore";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleDataStore-0000000";
        }

        public GoogleDataStoreUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "GoogleDataStore";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleDataStore-0000000";
        }

        public GoogleDataStoreUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "GoogleDataStore";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleDataStore-0000000";
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-0000000", "0000000", "Plugins", "GoogleDataStore", "WithMessage", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException WithMessage(string message)
        {
            // No resource key is looked up for a caller-supplied message, so InvariantMessage is
            // not set and the DynamicMessage key from the constructor remains.
            return new GoogleDataStoreUserException(message).AddMetadata();
        }

        /// <summary>
        /// A general exception, mainly used for testing.
        /// </summary>
        public static GoogleDataStoreUserException WithMessage(string message, System.Exception exception)
        {
            // Same as the single-argument overload, except that the caught exception becomes
            // InnerException through the base constructor.
            return new GoogleDataStoreUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The '{0}' operator is not currently supported by the Google DataStore. Datetime comparison under Google Datastore only support '==' and '!='.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-87F81E65", "87F81E65", "Plugins", "GoogleDataStore", "DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore(object arg0)
        {
            // string.Format replaces {0} with arg0; for example, if the template begins The '{0}'
            // operator and arg0 is ">", the message begins The '>' operator. A null arg0 is
            // written as an empty string, and a template without {0} ignores it.
            var ex = new GoogleDataStoreUserException(string.Format(Globalization.UserExceptions.GoogleDataStore.DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore, arg0));
            // Repeats the first ExceptionDisplay argument above; the last eight characters also
            // appear alone as the attribute's second argument.
            ex.ExceptionCode = "Plugins-GoogleDataStore-87F81E65";
            ex.ResourceKey = "DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore";
            ex.ResourceFileName = "GoogleDataStore";
            ex.ResourceGroupName = "Plugins";
            // The invariant copy is built only when the resource culture differs from the
            // invariant one, because otherwise the Message formatted above already came from the
            // invariant resources.
            if (!Globalization.UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted into the invariant template too, so both texts name the same
                // operator and only the surrounding words differ by culture.
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleDataStore.ResourceManager.GetString("DatetimeOperatorIsNotCurrentlySupportedByGoogleDataStore", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Entity joins are not supported by the Google DataStore.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-17392420", "17392420", "Plugins", "GoogleDataStore", "EntityJoinsAreNotSupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException EntityJoinsAreNotSupportedByGoogleDataStore()
        {
            // No argument is needed here; the resource text is used unchanged as the message.
            var ex = new GoogleDataStoreUserException(Globalization.UserExceptions.GoogleDataStore.EntityJoinsAreNotSupportedByGoogleDataStore);
            ex.ExceptionCode = "Plugins-GoogleDataStore-17392420";
            ex.ResourceKey = "EntityJoinsAreNotSupportedByGoogleDataStore";
            ex.ResourceFileName = "GoogleDataStore";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDataStore.ResourceManager.GetString("EntityJoinsAreNotSupportedByGoogleDataStore", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Because AddMetadata's result is returned as this type, callers can throw the value
            // directly, as in throw
            // GoogleDataStoreUserException.EntityJoinsAreNotSupportedByGoogleDataStore().
            return ex.AddMetadata();
        }

        /// <summary>
        /// The 'Not' operator is not supported by the Google DataStore.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-140B2269", "140B2269", "Plugins", "GoogleDataStore", "NotOperatorIsNotSupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException NotOperatorIsNotSupportedByGoogleDataStore()
        {
            // Same shape as the join factory: fixed text, its own code and key, and an invariant
            // copy only for a non-invariant culture.
            var ex = new GoogleDataStoreUserException(Globalization.UserExceptions.GoogleDataStore.NotOperatorIsNotSupportedByGoogleDataStore);
            ex.ExceptionCode = "Plugins-GoogleDataStore-140B2269";
            ex.ResourceKey = "NotOperatorIsNotSupportedByGoogleDataStore";
            ex.ResourceFileName = "GoogleDataStore";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDataStore.ResourceManager.GetString("NotOperatorIsNotSupportedByGoogleDataStore", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The '{0}' operator is not currently supported by the Google DataStore. Numeric comparison under Google Datastore only support '{{&gt;}}', '{{&gt;=}}', '{{&lt;}}', '{{&lt;=}}', '{{==}}' and '{{!=}}'.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-E498734B", "E498734B", "Plugins", "GoogleDataStore", "NumericOperatorIsNotCurrentlySupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException NumericOperatorIsNotCurrentlySupportedByGoogleDataStore(object arg0)
        {
            // If the resource text matches the summary above, its doubled braces such as {{==}}
            // are string.Format escapes and come out as single braces like {==}, so only {0} is
            // replaced by arg0.
            var ex = new GoogleDataStoreUserException(string.Format(Globalization.UserExceptions.GoogleDataStore.NumericOperatorIsNotCurrentlySupportedByGoogleDataStore, arg0));
            ex.ExceptionCode = "Plugins-GoogleDataStore-E498734B";
            ex.ResourceKey = "NumericOperatorIsNotCurrentlySupportedByGoogleDataStore";
            ex.ResourceFileName = "GoogleDataStore";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                // The invariant template goes through the same string.Format call, so a stray
                // single brace or a placeholder above {0} in it makes string.Format throw
                // FormatException.
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleDataStore.ResourceManager.GetString("NumericOperatorIsNotCurrentlySupportedByGoogleDataStore", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The 'Or' operator is not supported by the Google DataStore.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-BB985DC5", "BB985DC5", "Plugins", "GoogleDataStore", "OrOperatorIsNotSupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException OrOperatorIsNotSupportedByGoogleDataStore()
        {
            // The Or factory mirrors the Not factory, differing only in code and resource key.
            var ex = new GoogleDataStoreUserException(Globalization.UserExceptions.GoogleDataStore.OrOperatorIsNotSupportedByGoogleDataStore);
            ex.ExceptionCode = "Plugins-GoogleDataStore-BB985DC5";
            ex.ResourceKey = "OrOperatorIsNotSupportedByGoogleDataStore";
            ex.ResourceFileName = "GoogleDataStore";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleDataStore.ResourceManager.GetString("OrOperatorIsNotSupportedByGoogleDataStore", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The '{0}' operator is not currently supported by the Google DataStore. String comparison under Google Datastore only support '==' and '!='.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleDataStore-B1740485", "B1740485", "Plugins", "GoogleDataStore", "StringOperatorIsNotCurrentlySupportedByGoogleDataStore", "GoogleDataStoreUserException")]
        public static GoogleDataStoreUserException StringOperatorIsNotCurrentlySupportedByGoogleDataStore(object arg0)
        {
            // String comparisons get their own factory and code, separate from the datetime and
            // numeric ones, though all three format arg0 the same way.
            var ex = new GoogleDataStoreUserException(string.Format(Globalization.UserExceptions.GoogleDataStore.StringOperatorIsNotCurrentlySupportedByGoogleDataStore, arg0));
            ex.ExceptionCode = "Plugins-GoogleDataStore-B1740485";
            ex.ResourceKey = "StringOperatorIsNotCurrentlySupportedByGoogleDataStore";
            ex.ResourceFileName = "GoogleDataStore";
            ex.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.GoogleDataStore.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleDataStore.ResourceManager.GetString("StringOperatorIsNotCurrentlySupportedByGoogleDataStore", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is called last, once the code, key, file, group and invariant text have
            // their final values.
            return ex.AddMetadata();
        }
    }
}
