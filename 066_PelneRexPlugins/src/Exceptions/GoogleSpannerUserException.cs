/*
 * Builds the user-facing exceptions for the GoogleSpanner plugin, each tagged with a resource
 * file, a resource group, a resource key and an exception code. The three constructors give an
 * instance the generic "DynamicMessage" key and the "-0000000" code. Each named factory reads its
 * text from the typed UserExceptions.GoogleSpanner resource class and overwrites those four tags
 * in an object initializer. When that class's Culture is not judged invariant, the factory also
 * stores an invariant-culture copy of the text. Every factory passes its instance through
 * AddMetadata last and returns that call's result, which is what callers throw.
 */
using System;
using System.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// On each named factory the ExceptionDisplay values repeat the code, group, file and key set
    /// in its initializer, so an edit to one has to be matched in the other.
    /// </summary>
    public class GoogleSpannerUserException : UserException
    {
        /// <summary>
        /// The message is left to the base class, and only the default tags are set.
        /// </summary>
        public GoogleSpannerUserException()
        {
            this.ResourceFileName = "GoogleSpanner";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleSpanner-0000000";
        }

        /// <summary>
        /// These defaults are assigned after base(message) runs. A factory's object initializer
        /// runs after this body, so its key and code replace these.
        /// </summary>
        public GoogleSpannerUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "GoogleSpanner";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleSpanner-0000000";
        }

        /// <summary>
        /// Keeps the caught exception as the inner cause and applies the same default tags.
        /// </summary>
        public GoogleSpannerUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "GoogleSpanner";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-GoogleSpanner-0000000";
        }

        /// <summary>
        /// The caller's text becomes the message unchanged, with no resource lookup and no
        /// InvariantMessage. The tags stay at "DynamicMessage" and the "-0000000" code.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleSpanner-0000000", "0000000", "Plugins", "GoogleSpanner", "WithMessage", "GoogleSpannerUserException")]
        public static GoogleSpannerUserException WithMessage(string message)
        {
            var exception = new GoogleSpannerUserException(message);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument form but chains the given exception as the inner one. It
        /// carries no ExceptionDisplay attribute.
        /// </summary>
        public static GoogleSpannerUserException WithMessage(string message, Exception exception)
        {
            var ex = new GoogleSpannerUserException(message, exception);
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Plugins-GoogleSpanner-7F8482E", "7F8482E", "Plugins", "GoogleSpanner", "AttributeAggregateJoinNotFound", "GoogleSpannerUserException")]
        public static GoogleSpannerUserException AttributeAggregateJoinNotFound()
        {
            // The typed property resolves the text for whatever culture the resource class is
            // currently set to.
            var raw = UserExceptions.GoogleSpanner.AttributeAggregateJoinNotFound;
            // The initializer replaces the constructor's "DynamicMessage" key and generic code
            // with this message's own.
            var userException = new GoogleSpannerUserException(raw)
            {
                ExceptionCode = "Plugins-GoogleSpanner-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins"
            };
            // When IsInvariantUICulture returns true for the resource class's Culture, this method
            // leaves InvariantMessage unset.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.GoogleSpanner.Culture))
            {
                // This GetString call passes the invariant culture, so the lookup does not fall
                // back on the current UI culture. That is unlike the typed property used for raw.
                userException.InvariantMessage = UserExceptions.GoogleSpanner.ResourceManager.GetString("AttributeAggregateJoinNotFound", CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after both messages and all four tags are in place.
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-6DB5E31C", "6DB5E31C", "Plugins", "GoogleSpanner", "AttributeComparisonIsNotCurrentlySupported", "GoogleSpannerUserException")]
        public static GoogleSpannerUserException AttributeComparisonIsNotCurrentlySupported()
        {
            // Follows the same lookup, tagging and invariant-copy steps as
            // AttributeAggregateJoinNotFound, using its own key and code.
            var raw = UserExceptions.GoogleSpanner.AttributeComparisonIsNotCurrentlySupported;
            var userException = new GoogleSpannerUserException(raw)
            {
                ExceptionCode = "Plugins-GoogleSpanner-6DB5E31C",
                ResourceKey = "AttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.GoogleSpanner.Culture))
            {
                // ResourceManager.GetString returns null when the key is absent, and
                // InvariantMessage would then be null.
                userException.InvariantMessage = UserExceptions.GoogleSpanner.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-478E9261", "478E9261", "Plugins", "GoogleSpanner", "AttributeTypeDoesNotSupportGettingValues", "GoogleSpannerUserException")]
        public static GoogleSpannerUserException AttributeTypeDoesNotSupportGettingValues(object arg0)
        {
            // Here the resource text is a format template that takes one argument.
            var raw = UserExceptions.GoogleSpanner.AttributeTypeDoesNotSupportGettingValues;
            // string.Format fills {0} with arg0 using the current culture, and a null arg0 becomes
            // an empty string. For example, a template "A {0} B" with arg0 "Geo" gives "A Geo B".
            // A template that uses an index above {0} throws FormatException.
            var userException = new GoogleSpannerUserException(string.Format(raw, arg0))
            {
                ExceptionCode = "Plugins-GoogleSpanner-478E9261",
                ResourceKey = "AttributeTypeDoesNotSupportGettingValues",
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.GoogleSpanner.Culture))
            {
                // The invariant template is filled without a format provider, so arg0 is still
                // rendered in the current culture. For example, a double 1.5 can appear as "1,5".
                // A null template from GetString makes string.Format throw ArgumentNullException.
                userException.InvariantMessage = string.Format(UserExceptions.GoogleSpanner.ResourceManager.GetString("AttributeTypeDoesNotSupportGettingValues", CultureInfo.InvariantCulture), arg0);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-ED753363", "ED753363", "Plugins", "GoogleSpanner", "CannotOutputDataSampleToSameTable", "GoogleSpannerUserException")]
        public static GoogleSpannerUserException CannotOutputDataSampleToSameTable()
        {
            // Uses the same build steps as the other argument-free factories, under its own key.
            var raw = UserExceptions.GoogleSpanner.CannotOutputDataSampleToSameTable;
            var userException = new GoogleSpannerUserException(raw)
            {
                ExceptionCode = "Plugins-GoogleSpanner-ED753363",
                ResourceKey = "CannotOutputDataSampleToSameTable",
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.GoogleSpanner.Culture))
            {
                userException.InvariantMessage = UserExceptions.GoogleSpanner.ResourceManager.GetString("CannotOutputDataSampleToSameTable", CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-E106FE2B", "E106FE2B", "Plugins", "GoogleSpanner", "UnknownDatePart", "GoogleSpannerUserException")]
        public static GoogleSpannerUserException UnknownDatePart()
        {
            // Uses the same build steps as the other argument-free factories. Only the key and the
            // code differ.
            var raw = UserExceptions.GoogleSpanner.UnknownDatePart;
            var userException = new GoogleSpannerUserException(raw)
            {
                ExceptionCode = "Plugins-GoogleSpanner-E106FE2B",
                ResourceKey = "UnknownDatePart",
                ResourceFileName = "GoogleSpanner",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.GoogleSpanner.Culture))
            {
                userException.InvariantMessage = UserExceptions.GoogleSpanner.ResourceManager.GetString("UnknownDatePart", CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

    }
}
