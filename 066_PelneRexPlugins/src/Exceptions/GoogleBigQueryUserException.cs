/*
 * Defines the user-facing exceptions raised by the Google BigQuery plug-in, mostly for query
 * shapes and attribute comparisons it rejects. All instances start from the constructors' shared
 * tags: resource file "GoogleBigQuery", group "Plugins", key "DynamicMessage" and a default code.
 * Named factories build their message from a GoogleBigQuery resource entry, stamp their own code
 * and key, copy in the invariant-culture text when the resource culture is not invariant, and
 * finish with AddMetadata. Factories that take arg0 format it into the resource template; the
 * others use the template unchanged.
 */
namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Shared;

    /// <summary>
    /// Represents an exception within the Google BigQuery plug-in that has a message which should be presented to the user.
    /// </summary>
    public class GoogleBigQueryUserException : Shared.Exceptions.UserException
    {
        /// <summary>
        /// Each constructor sets the four tags after the base call. A caller that uses any
        /// constructor directly therefore gets the default code and the DynamicMessage key unless
        /// they are overwritten afterwards, as the named factories do.
        /// </summary>
        public GoogleBigQueryUserException() : base()
        {
            this.ResourceFileName = "GoogleBigQuery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        public GoogleBigQueryUserException(string message) : base(message)
        {
            this.ResourceFileName = "GoogleBigQuery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        public GoogleBigQueryUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "GoogleBigQuery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-0000000", "0000000", "Plugins", "GoogleBigQuery", "WithMessage", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException WithMessage(string message)
        {
            // This factory is for messages not held in resources. The text passes through
            // untouched, and this method sets no InvariantMessage.
            return new GoogleBigQueryUserException(message).AddMetadata<GoogleBigQueryUserException>();
        }

        public static GoogleBigQueryUserException WithMessage(string message, Exception exception)
        {
            // This overload matches the one-argument form but keeps the given exception as
            // InnerException.
            return new GoogleBigQueryUserException(message, exception).AddMetadata<GoogleBigQueryUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-18B30C0E", "18B30C0E", "Plugins", "GoogleBigQuery", "AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported(object arg0)
        {
            // arg0 is typed object and goes through string.Format, which calls its ToString. A
            // null arg0 formats as an empty string rather than throwing.
            var messageInUICulture = string.Format(Globalization.UserExceptions.GoogleBigQuery.AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported, arg0);
            // ResourceKey gets the same name used for the resource property and for the GetString
            // lookup, so the key recorded on the exception points back to the text that is shown.
            var ex = new GoogleBigQueryUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigQuery-18B30C0E", ResourceKey = "AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // The invariant template is fetched directly from ResourceManager with
                // CultureInfo.InvariantCulture, bypassing Culture. It is formatted with the same
                // arg0, so InvariantMessage carries the same value as the UI message.
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleBigQuery.ResourceManager.GetString("AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Every factory returns the exception instead of throwing it, so throwing is left to
            // the caller and the stack trace starts at the caller's throw.
            return ex.AddMetadata<GoogleBigQueryUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-1A551C2D", "1A551C2D", "Plugins", "GoogleBigQuery", "AttributeTypeDoesNotSupportGetingValues", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException AttributeTypeDoesNotSupportGetingValues(object arg0)
        {
            var messageInUICulture = string.Format(Globalization.UserExceptions.GoogleBigQuery.AttributeTypeDoesNotSupportGetingValues, arg0);
            var ex = new GoogleBigQueryUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigQuery-1A551C2D", ResourceKey = "AttributeTypeDoesNotSupportGetingValues", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleBigQuery.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<GoogleBigQueryUserException>();
        }

        /// <summary>
        /// The attribute repeats, in order, the full code, its short suffix, the group, the
        /// resource file, the method name and the class name. Its first argument equals the
        /// ExceptionCode set in the initializer below.
        /// </summary>
        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-B6316861", "B6316861", "Plugins", "GoogleBigQuery", "GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery(object arg0)
        {
            // The four operator factories share one shape: arg0 fills the template in both
            // cultures, and each has its own code and ResourceKey, so the rejected comparison
            // operator can be told apart.
            var messageInUICulture = string.Format(Globalization.UserExceptions.GoogleBigQuery.GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery, arg0);
            var ex = new GoogleBigQueryUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigQuery-B6316861", ResourceKey = "GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleBigQuery.ResourceManager.GetString("GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<GoogleBigQueryUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-128247FA", "128247FA", "Plugins", "GoogleBigQuery", "GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery(object arg0)
        {
            // This is the greater-than-or-equal counterpart; only the code, the key and the
            // resource entry differ from the greater-than factory.
            var messageInUICulture = string.Format(Globalization.UserExceptions.GoogleBigQuery.GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery, arg0);
            var ex = new GoogleBigQueryUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigQuery-128247FA", ResourceKey = "GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleBigQuery.ResourceManager.GetString("GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<GoogleBigQueryUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-D66869F4", "D66869F4", "Plugins", "GoogleBigQuery", "LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery(object arg0)
        {
            // This is the less-than counterpart, with its own code and resource entry and the same
            // arg0 formatting in both cultures.
            var messageInUICulture = string.Format(Globalization.UserExceptions.GoogleBigQuery.LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery, arg0);
            var ex = new GoogleBigQueryUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigQuery-D66869F4", ResourceKey = "LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleBigQuery.ResourceManager.GetString("LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<GoogleBigQueryUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-1DC1F866", "1DC1F866", "Plugins", "GoogleBigQuery", "LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery(object arg0)
        {
            // This is the less-than-or-equal counterpart; its code and key must stay paired with
            // the LessThanOrEqualTo resource entry read here.
            var messageInUICulture = string.Format(Globalization.UserExceptions.GoogleBigQuery.LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery, arg0);
            var ex = new GoogleBigQueryUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigQuery-1DC1F866", ResourceKey = "LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(Globalization.UserExceptions.GoogleBigQuery.ResourceManager.GetString("LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<GoogleBigQueryUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-46C1CA23", "46C1CA23", "Plugins", "GoogleBigQuery", "NthingIsNotNotSupportedWithGoggleBigQuery", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException NthingIsNotNotSupportedWithGoggleBigQuery()
        {
            // Takes no argument, so the resource text is used as is. Since string.Format is not
            // called, any braces in the template stay literal.
            var messageInUICulture = Globalization.UserExceptions.GoogleBigQuery.NthingIsNotNotSupportedWithGoggleBigQuery;
            var ex = new GoogleBigQueryUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigQuery-46C1CA23", ResourceKey = "NthingIsNotNotSupportedWithGoggleBigQuery", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // This is assigned only in a non-invariant resource culture. The key string must
                // match the resource property read above for both messages to come from the same
                // entry.
                ex.InvariantMessage = Globalization.UserExceptions.GoogleBigQuery.ResourceManager.GetString("NthingIsNotNotSupportedWithGoggleBigQuery", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigQueryUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-E0BF8EA0", "E0BF8EA0", "Plugins", "GoogleBigQuery", "TheQueryIsNotSupportedInGoogleBigQuery", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException TheQueryIsNotSupportedInGoogleBigQuery()
        {
            // This factory has no argument and no inner exception; the message is the resource
            // entry verbatim.
            var messageInUICulture = Globalization.UserExceptions.GoogleBigQuery.TheQueryIsNotSupportedInGoogleBigQuery;
            var ex = new GoogleBigQueryUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigQuery-E0BF8EA0", ResourceKey = "TheQueryIsNotSupportedInGoogleBigQuery", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleBigQuery.ResourceManager.GetString("TheQueryIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every named factory here, it calls AddMetadata last, on the fully populated
            // instance, after the code, the key and InvariantMessage are set.
            return ex.AddMetadata<GoogleBigQueryUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-GoogleBigQuery-B7BE06B4", "B7BE06B4", "Plugins", "GoogleBigQuery", "ThisAttributeComparisonIsNotCurrentlySupported", "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException ThisAttributeComparisonIsNotCurrentlySupported()
        {
            // This factory follows the same no-argument flow, with its own code and resource
            // entry.
            var messageInUICulture = Globalization.UserExceptions.GoogleBigQuery.ThisAttributeComparisonIsNotCurrentlySupported;
            var ex = new GoogleBigQueryUserException(messageInUICulture) { ExceptionCode = "Plugins-GoogleBigQuery-B7BE06B4", ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.UserExceptions.GoogleBigQuery.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigQueryUserException>();
        }
    }
}
