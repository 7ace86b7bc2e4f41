/*
 * Builds UserException instances for the GoogleBigQuery resource file in the Plugins group. The
 * three constructors give every instance the "DynamicMessage" key and the all-zero code, and
 * WithMessage keeps them. Each keyed factory reads its localized text from
 * UserExceptions.GoogleBigQuery, fills a {0} slot with arg0 where it takes one, and sets the code
 * and key to the values in its ExceptionDisplay attribute. When the resource Culture fails
 * IsInvariantUICulture, it also records the invariant-culture text in InvariantMessage. Each
 * factory returns what AddMetadata gives back, and the factories share no state beyond the static
 * resource class they all read.
 */
using UserExceptions = PelneRex.Plugins.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Declares no fields of its own. All state lives in the inherited UserException properties
    /// that the constructors and factories assign.
    /// </summary>
    public class GoogleBigQueryUserException : UserException
    {
        /// <summary>
        /// The defaults pair the GoogleBigQuery file with key "DynamicMessage" and code
        /// Plugins-GoogleBigQuery-0000000.
        /// </summary>
        public GoogleBigQueryUserException()
        {
            this.ResourceFileName = "GoogleBigQuery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        /// <summary>
        /// Used by WithMessage and by every keyed factory without an inner exception. The base
        /// receives text that is already formatted.
        /// </summary>
        public GoogleBigQueryUserException(string message) : base(message)
        {
            this.ResourceFileName = "GoogleBigQuery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        /// <summary>
        /// Keeps inner as InnerException through the base. The defaults below are the same as in
        /// the other two constructors.
        /// </summary>
        public GoogleBigQueryUserException(string message, Exception inner) : base(
                message,
                inner)
        {
            this.ResourceFileName = "GoogleBigQuery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-0000000",
            hashCode: "0000000",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "WithMessage",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException WithMessage(string message)
        {
            // Does no resource lookup and sets no InvariantMessage, so the caller's text is the
            // only message stored.
            return (new GoogleBigQueryUserException(message)).AddMetadata();
        }

        public static GoogleBigQueryUserException WithMessage(
                string message,
                Exception exception)
        {
            // The two-argument form sets the same defaults and keeps exception as the inner
            // exception, so the cause stays with the returned error.
            return (new GoogleBigQueryUserException(
                message,
                exception)).AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-18B30C0E",
            hashCode: "18B30C0E",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported(object arg0)
        {
            // The message is formatted before construction, so the constructor never sees the raw
            // template. string.Format(string, object) uses the current culture for a
            // culture-sensitive arg0 such as a number or date.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(
                string.Format(
                    UserExceptions.GoogleBigQuery.AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported,
                    arg0));
            // The same literal appears as the attribute's exceptionCode, and its suffix equals the
            // attribute's hashCode. A change must update all three places.
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-18B30C0E";
            // This key names the same entry as the resource property above and the GetString
            // literal below. If the three differ, Message and InvariantMessage come from different
            // entries.
            googleBigQueryUserException.ResourceKey = "AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported";
            // These two assignments repeat what the constructor already set, so the values hold
            // even if the constructor defaults change.
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            // Skipped when Culture passes IsInvariantUICulture. In that case InvariantMessage
            // keeps whatever the base left there.
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // The invariant template uses the invariant culture only for the lookup.
                // Formatting arg0 still uses the current culture, so a number arg0 may render
                // differently from a fully invariant format.
                googleBigQueryUserException.InvariantMessage = string.Format(UserExceptions.GoogleBigQuery.ResourceManager.GetString("AttributeColumnCannotBeUsedInThisContextAsItHoldsAListOfComplexTypesOfRecordsThatIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is called once all fields are final, and its result is what the caller
            // throws.
            return googleBigQueryUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-1A551C2D",
            hashCode: "1A551C2D",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "AttributeTypeDoesNotSupportGetingValues",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException AttributeTypeDoesNotSupportGetingValues(object arg0)
        {
            // Same shape as the factory above: format the template with arg0, then set the code,
            // key, file and group.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(
                string.Format(
                    UserExceptions.GoogleBigQuery.AttributeTypeDoesNotSupportGetingValues,
                    arg0));
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-1A551C2D";
            googleBigQueryUserException.ResourceKey = "AttributeTypeDoesNotSupportGetingValues";
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // GetString returns null when no entry matches the key. string.Format then throws
                // ArgumentNullException before AddMetadata runs.
                googleBigQueryUserException.InvariantMessage = string.Format(UserExceptions.GoogleBigQuery.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return googleBigQueryUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-C726982D",
            hashCode: "C726982D",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "ForGoogleBigQueryMapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException ForGoogleBigQueryMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            // Takes no argument, so the message is the resource property's text as it stands. With
            // no formatting step, any braces in it are left untouched.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(UserExceptions.GoogleBigQuery.ForGoogleBigQueryMapAttributesMustBeBasedOnStringColumnsContainingValidJSON);
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-C726982D";
            googleBigQueryUserException.ResourceKey = "ForGoogleBigQueryMapAttributesMustBeBasedOnStringColumnsContainingValidJSON";
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // The plain GetString result is stored without Format, matching the unformatted
                // Message above.
                googleBigQueryUserException.InvariantMessage = UserExceptions.GoogleBigQuery.ResourceManager.GetString("ForGoogleBigQueryMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return googleBigQueryUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-B6316861",
            hashCode: "B6316861",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery(object arg0)
        {
            // This factory and the next three share one shape and differ only in template, code
            // and key. In each, arg0 fills the template's {0} slot.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(
                string.Format(
                    UserExceptions.GoogleBigQuery.GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery,
                    arg0));
            // The code and key are fixed per method and never depend on arg0.
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-B6316861";
            googleBigQueryUserException.ResourceKey = "GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery";
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // Message and InvariantMessage are built from one key and one argument, so they
                // describe the same arg0.
                googleBigQueryUserException.InvariantMessage = string.Format(UserExceptions.GoogleBigQuery.ResourceManager.GetString("GreaterThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return googleBigQueryUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-128247FA",
            hashCode: "128247FA",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery(object arg0)
        {
            // Follows the same steps as the GreaterThan factory, with its own template, code
            // 128247FA and key.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(
                string.Format(
                    UserExceptions.GoogleBigQuery.GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery,
                    arg0));
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-128247FA";
            googleBigQueryUserException.ResourceKey = "GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery";
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                googleBigQueryUserException.InvariantMessage = string.Format(UserExceptions.GoogleBigQuery.ResourceManager.GetString("GreaterThanOrEqualOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return googleBigQueryUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-D66869F4",
            hashCode: "D66869F4",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery(object arg0)
        {
            // arg0 is typed object, so a value such as an enum is boxed and rendered through its
            // own formatting.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(
                string.Format(
                    UserExceptions.GoogleBigQuery.LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery,
                    arg0));
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-D66869F4";
            googleBigQueryUserException.ResourceKey = "LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery";
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                googleBigQueryUserException.InvariantMessage = string.Format(UserExceptions.GoogleBigQuery.ResourceManager.GetString("LessThanOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return googleBigQueryUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-1DC1F866",
            hashCode: "1DC1F866",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery(object arg0)
        {
            // This key ends in "OrEqualTo", unlike the GreaterThanOrEqual key. Each key must match
            // its resource name exactly.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(
                string.Format(
                    UserExceptions.GoogleBigQuery.LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery,
                    arg0));
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-1DC1F866";
            googleBigQueryUserException.ResourceKey = "LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery";
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString is case-sensitive unless IgnoreCase is set, so this
                // literal must match the resource name character for character.
                googleBigQueryUserException.InvariantMessage = string.Format(UserExceptions.GoogleBigQuery.ResourceManager.GetString("LessThanOrEqualToOperatorUsingAttributeColumnOfTypeIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return googleBigQueryUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-46C1CA23",
            hashCode: "46C1CA23",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "NthingIsNotNotSupportedWithGoggleBigQuery",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException NthingIsNotNotSupportedWithGoggleBigQuery()
        {
            // Renaming this resource entry means changing the property reference, the ResourceKey
            // and the GetString literal together.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(UserExceptions.GoogleBigQuery.NthingIsNotNotSupportedWithGoggleBigQuery);
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-46C1CA23";
            googleBigQueryUserException.ResourceKey = "NthingIsNotNotSupportedWithGoggleBigQuery";
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                googleBigQueryUserException.InvariantMessage = UserExceptions.GoogleBigQuery.ResourceManager.GetString("NthingIsNotNotSupportedWithGoggleBigQuery", System.Globalization.CultureInfo.InvariantCulture);
            }
            return googleBigQueryUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-E0BF8EA0",
            hashCode: "E0BF8EA0",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "TheQueryIsNotSupportedInGoogleBigQuery",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException TheQueryIsNotSupportedInGoogleBigQuery()
        {
            // Takes no argument, so neither message has a value filled in.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(UserExceptions.GoogleBigQuery.TheQueryIsNotSupportedInGoogleBigQuery);
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-E0BF8EA0";
            googleBigQueryUserException.ResourceKey = "TheQueryIsNotSupportedInGoogleBigQuery";
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // This branch is skipped when Culture passes IsInvariantUICulture, and
                // InvariantMessage is then not assigned here.
                googleBigQueryUserException.InvariantMessage = UserExceptions.GoogleBigQuery.ResourceManager.GetString("TheQueryIsNotSupportedInGoogleBigQuery", System.Globalization.CultureInfo.InvariantCulture);
            }
            return googleBigQueryUserException.AddMetadata();
        }

        [ExceptionDisplay(
            exceptionCode: "Plugins-GoogleBigQuery-B7BE06B4",
            hashCode: "B7BE06B4",
            area: "Plugins",
            group: "GoogleBigQuery",
            key: "ThisAttributeComparisonIsNotCurrentlySupported",
            "GoogleBigQueryUserException")]
        public static GoogleBigQueryUserException ThisAttributeComparisonIsNotCurrentlySupported()
        {
            // Same pattern as TheQueryIsNotSupportedInGoogleBigQuery, with its own code B7BE06B4
            // and key.
            GoogleBigQueryUserException googleBigQueryUserException = new GoogleBigQueryUserException(UserExceptions.GoogleBigQuery.ThisAttributeComparisonIsNotCurrentlySupported);
            googleBigQueryUserException.ExceptionCode = "Plugins-GoogleBigQuery-B7BE06B4";
            googleBigQueryUserException.ResourceKey = "ThisAttributeComparisonIsNotCurrentlySupported";
            googleBigQueryUserException.ResourceFileName = "GoogleBigQuery";
            googleBigQueryUserException.ResourceGroupName = "Plugins";
            if (!UserExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                googleBigQueryUserException.InvariantMessage = UserExceptions.GoogleBigQuery.ResourceManager.GetString("ThisAttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is again the last call, after InvariantMessage may have been set.
            return googleBigQueryUserException.AddMetadata();
        }

    }
}
