/*
 * Builds ValidationIssue objects for the plugin area, with one static factory per message, each
 * pairing a localized text with a fixed code and resource identity. Every factory reads its text
 * through the Globalization.ValidationIssue resource class and fills Message, ValidationCode,
 * ResourceKey, ResourceFileName and ResourceGroupName. When IsInvariantUICulture reports false for
 * that class's Culture, it also fetches the same key in the invariant culture into
 * InvariantMessage. Factories that take an object argument run both templates through
 * string.Format with it, and the others use the text unchanged. The methods share no state, can be
 * called in any order and each returns a new instance, while the attribute on each one restates
 * the code and key its body uses.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;

    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute's arguments repeat the full validation code, its suffix, the group name,
        /// the resource file name and the key that the body writes into the issue. Editing one side
        /// without the other leaves the display metadata and the returned issue describing
        /// different entries.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5731E0C1", "5731E0C1", "Plugins", "ValidationIssue", "UsernameShouldBeNoMoreThan50InLength")]
        public static ValidationIssue UsernameShouldBeNoMoreThan50InLength()
        {
            // The text is taken as the resource class exposes it, with no formatting step, because
            // this factory has no argument to substitute.
            var message = Globalization.ValidationIssue.UsernameShouldBeNoMoreThan50InLength;
            // The code string is the group, the file name and the suffix joined by hyphens
            // ("Plugins" + "ValidationIssue" + "5731E0C1"). ResourceKey must equal the key passed
            // to GetString below, or Message and InvariantMessage would come from different
            // entries.
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-5731E0C1", ResourceKey = "UsernameShouldBeNoMoreThan50InLength", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            // InvariantMessage is filled only when this check is false. Otherwise it keeps
            // whatever value a new ValidationIssue starts with, so code reading it must cope with
            // both outcomes.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The same key is looked up explicitly in CultureInfo.InvariantCulture.
                // ResourceManager.GetString returns null when no entry is found, and in this
                // argument-free form that null is stored as is rather than raising an error.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("UsernameShouldBeNoMoreThan50InLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            // A fresh object is returned on every call, so a caller changing its properties does
            // not affect issues produced by other calls.
            return validationIssue;
        }

        /// <summary>
        /// The suffix "5F752BB0" and the key appear in the attribute, the initializer and the
        /// GetString call, and all of them must stay identical.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5F752BB0", "5F752BB0", "Plugins", "ValidationIssue", "UsernameShouldNotBeMoreThan100Characters")]
        public static ValidationIssue UsernameShouldNotBeMoreThan100Characters()
        {
            // This entry has its own code, separate from the 50-character username entries in this
            // group, even though the key names are worded alike.
            var message = Globalization.ValidationIssue.UsernameShouldNotBeMoreThan100Characters;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-5F752BB0", ResourceKey = "UsernameShouldNotBeMoreThan100Characters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("UsernameShouldNotBeMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// This is a distinct entry from UsernameShouldBeNoMoreThan50InLength, with code D12... no,
        /// with code D26F5E30. Choosing between the two factories decides which resource text and
        /// code the caller reports.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D26F5E30", "D26F5E30", "Plugins", "ValidationIssue", "UsernameShouldNotBeMoreThan50Characters")]
        public static ValidationIssue UsernameShouldNotBeMoreThan50Characters()
        {
            // The text is read unformatted, so any braces in the resource are passed through
            // literally instead of being treated as placeholders.
            var message = Globalization.ValidationIssue.UsernameShouldNotBeMoreThan50Characters;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-D26F5E30", ResourceKey = "UsernameShouldNotBeMoreThan50Characters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("UsernameShouldNotBeMoreThan50Characters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The key "UsersTag" is used unchanged as the method name, the attribute key and the
        /// ResourceKey.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A81E2DBA", "A81E2DBA", "Plugins", "ValidationIssue", "UsersTag")]
        public static ValidationIssue UsersTag()
        {
            // The argument-free read means the message depends only on the resource class's
            // culture setting at the time of the call.
            var message = Globalization.ValidationIssue.UsersTag;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-A81E2DBA", ResourceKey = "UsersTag", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant lookup uses the same literal key as ResourceKey. Renaming one
                // without the other makes InvariantMessage null or unrelated to Message.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("UsersTag", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// This is the first factory in the group that takes an argument, and the caller's value
        /// flows into both the localized and the invariant text.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-760341B4", "760341B4", "Plugins", "ValidationIssue", "UTMParameterPleaseProvideValueForTheUTMParameter")]
        public static ValidationIssue UTMParameterPleaseProvideValueForTheUTMParameter(object arg0)
        {
            // The string.Format(string, object) overload replaces {0} with arg0. For example, a
            // template "Value for {0}" with arg0 "utm_source" yields "Value for utm_source". A
            // null arg0 is rendered as an empty string, and a template with {1} or higher throws
            // FormatException because only one argument is supplied.
            var message = string.Format(Globalization.ValidationIssue.UTMParameterPleaseProvideValueForTheUTMParameter, arg0);
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-760341B4", ResourceKey = "UTMParameterPleaseProvideValueForTheUTMParameter", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The same arg0 is formatted into the invariant template. Because string.Format
                // without a provider uses the current culture, a numeric arg0 of 1234.5 under a
                // comma-decimal culture shows as "1234,5" in both messages. If GetString finds no
                // invariant entry, string.Format receives a null format and throws
                // ArgumentNullException.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("UTMParameterPleaseProvideValueForTheUTMParameter", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8E4B7B16", "8E4B7B16", "Plugins", "ValidationIssue", "UTMParameterTheUTMValueMustBeAlphanumericCharacters")]
        public static ValidationIssue UTMParameterTheUTMValueMustBeAlphanumericCharacters(object arg0)
        {
            // arg0 is typed object, so any value is accepted and turned into text by its own
            // ToString, or by IFormattable with the current culture.
            var message = string.Format(Globalization.ValidationIssue.UTMParameterTheUTMValueMustBeAlphanumericCharacters, arg0);
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-8E4B7B16", ResourceKey = "UTMParameterTheUTMValueMustBeAlphanumericCharacters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Formatting the invariant template happens only inside the culture check, so a
                // template problem in the invariant resource surfaces only when the current
                // resource culture is not invariant.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("UTMParameterTheUTMValueMustBeAlphanumericCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-63B638FA", "63B638FA", "Plugins", "ValidationIssue", "UTMParameterUTMValueShouldNotBeNoMoreThan128CharactersInLength")]
        public static ValidationIssue UTMParameterUTMValueShouldNotBeNoMoreThan128CharactersInLength(object arg0)
        {
            // The single argument is substituted wherever the template writes {0}; it can appear
            // several times and is rendered the same way each time.
            var message = string.Format(Globalization.ValidationIssue.UTMParameterUTMValueShouldNotBeNoMoreThan128CharactersInLength, arg0);
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-63B638FA", ResourceKey = "UTMParameterUTMValueShouldNotBeNoMoreThan128CharactersInLength", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Both templates receive the identical arg0 object, so the two messages can differ
                // only in wording, not in the substituted value.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("UTMParameterUTMValueShouldNotBeNoMoreThan128CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        /// <summary>
        /// A caller-supplied value is substituted into the message; the factory does not check it,
        /// and null or empty values are allowed through.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-52B43244", "52B43244", "Plugins", "ValidationIssue", "VideoCarouselAdIsNotAllowedForSelectedObjective")]
        public static ValidationIssue VideoCarouselAdIsNotAllowedForSelectedObjective(object arg0)
        {
            // Formatting happens once when the issue is built, so later changes to a mutable arg0
            // do not alter the stored Message.
            var message = string.Format(Globalization.ValidationIssue.VideoCarouselAdIsNotAllowedForSelectedObjective, arg0);
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-52B43244", ResourceKey = "VideoCarouselAdIsNotAllowedForSelectedObjective", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The resource name passed here must stay equal to ResourceKey in the initializer
                // above, as in every factory in this class.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("VideoCarouselAdIsNotAllowedForSelectedObjective", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        /// <summary>
        /// The code suffix "15242F28" is carried both in the attribute's second argument and at the
        /// end of ValidationCode.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-15242F28", "15242F28", "Plugins", "ValidationIssue", "VideoForUploadIsRequired")]
        public static ValidationIssue VideoForUploadIsRequired(object arg0)
        {
            // If the localized template contains no {0}, arg0 is silently ignored and the text is
            // returned unchanged.
            var message = string.Format(Globalization.ValidationIssue.VideoForUploadIsRequired, arg0);
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-15242F28", ResourceKey = "VideoForUploadIsRequired", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant template is formatted independently, so it may place {0} in a
                // different position from the localized one.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("VideoForUploadIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        /// <summary>
        /// This factory pairs with VideoForUploadIsRequired as a separate entry with its own key
        /// and code, and both take one argument.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A6EA7CD8", "A6EA7CD8", "Plugins", "ValidationIssue", "VideoIsRequired")]
        public static ValidationIssue VideoIsRequired(object arg0)
        {
            // Passing an array as arg0 still binds to the single-object overload, so the array
            // itself, not its elements, is formatted into {0}.
            var message = string.Format(Globalization.ValidationIssue.VideoIsRequired, arg0);
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-A6EA7CD8", ResourceKey = "VideoIsRequired", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant template goes through the same formatting rules as the localized
                // one, including FormatException on placeholders beyond {0}.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("VideoIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        /// <summary>
        /// The method name and key keep the resource's own spelling "WaitingAuthorizationPIN"
        /// unchanged.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-73A7FCEF", "73A7FCEF", "Plugins", "ValidationIssue", "WaitingAuthorizationPIN")]
        public static ValidationIssue WaitingAuthorizationPIN()
        {
            // The text comes back unformatted, as in every factory without an argument.
            var message = Globalization.ValidationIssue.WaitingAuthorizationPIN;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-73A7FCEF", ResourceKey = "WaitingAuthorizationPIN", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // When the invariant lookup finds nothing, InvariantMessage becomes null while
                // Message still holds the localized text.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WaitingAuthorizationPIN", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The code suffix here is only six characters, "50E571", and ValidationCode must use
        /// exactly that string to match the attribute.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-50E571", "50E571", "Plugins", "ValidationIssue", "WebApiUrlFormatIsNotValid")]
        public static ValidationIssue WebApiUrlFormatIsNotValid()
        {
            // Like the other argument-free factories, this returns the resource text exactly as
            // stored.
            var message = Globalization.ValidationIssue.WebApiUrlFormatIsNotValid;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-50E571", ResourceKey = "WebApiUrlFormatIsNotValid", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WebApiUrlFormatIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The number in the key is part of the resource name only; nothing in this method checks
        /// or uses a length.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D12C33B6", "D12C33B6", "Plugins", "ValidationIssue", "WebApiUrlShouldBeNoMoreThan100InLength")]
        public static ValidationIssue WebApiUrlShouldBeNoMoreThan100InLength()
        {
            // The message is read at call time, so a change to the resource class's Culture
            // between calls changes the text of later issues.
            var message = Globalization.ValidationIssue.WebApiUrlShouldBeNoMoreThan100InLength;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-D12C33B6", ResourceKey = "WebApiUrlShouldBeNoMoreThan100InLength", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WebApiUrlShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The key keeps its mixed casing "WebPropertyID" in the method name, the attribute and
        /// ResourceKey alike.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-AB13EF28", "AB13EF28", "Plugins", "ValidationIssue", "WebPropertyIDValueMustBeNumericCharacters")]
        public static ValidationIssue WebPropertyIDValueMustBeNumericCharacters()
        {
            var message = Globalization.ValidationIssue.WebPropertyIDValueMustBeNumericCharacters;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-AB13EF28", ResourceKey = "WebPropertyIDValueMustBeNumericCharacters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WebPropertyIDValueMustBeNumericCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The attribute and initializer both use "Plugins-ValidationIssue-44F12B85" as the full
        /// code.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-44F12B85", "44F12B85", "Plugins", "ValidationIssue", "WebServiceAddressIsAMandatoryField")]
        public static ValidationIssue WebServiceAddressIsAMandatoryField()
        {
            var message = Globalization.ValidationIssue.WebServiceAddressIsAMandatoryField;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-44F12B85", ResourceKey = "WebServiceAddressIsAMandatoryField", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WebServiceAddressIsAMandatoryField", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The key "WebServiceURLIsNotWellFormed" is a separate entry from the web service length
        /// entry that follows.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F982C75E", "F982C75E", "Plugins", "ValidationIssue", "WebServiceURLIsNotWellFormed")]
        public static ValidationIssue WebServiceURLIsNotWellFormed()
        {
            var message = Globalization.ValidationIssue.WebServiceURLIsNotWellFormed;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-F982C75E", ResourceKey = "WebServiceURLIsNotWellFormed", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WebServiceURLIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// As with the other length-named keys, the figure in the name is not enforced or used by
        /// this code.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9CB6A821", "9CB6A821", "Plugins", "ValidationIssue", "WebServiceURLMustBeNoMoreThan1000CharactersInLength")]
        public static ValidationIssue WebServiceURLMustBeNoMoreThan1000CharactersInLength()
        {
            var message = Globalization.ValidationIssue.WebServiceURLMustBeNoMoreThan1000CharactersInLength;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-9CB6A821", ResourceKey = "WebServiceURLMustBeNoMoreThan1000CharactersInLength", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WebServiceURLMustBeNoMoreThan1000CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The resource name is used as written, and the factory passes the stored text through
        /// without inspecting it.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C725B4A7", "C725B4A7", "Plugins", "ValidationIssue", "WebSiteURLCannotContainOrSpaces")]
        public static ValidationIssue WebSiteURLCannotContainOrSpaces()
        {
            var message = Globalization.ValidationIssue.WebSiteURLCannotContainOrSpaces;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-C725B4A7", ResourceKey = "WebSiteURLCannotContainOrSpaces", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WebSiteURLCannotContainOrSpaces", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// This entry has its own code, "71281275", separate from the web service URL length entry
        /// above.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-71281275", "71281275", "Plugins", "ValidationIssue", "WebSiteURLShouldBeNoMoreThan1000CharactersInLength")]
        public static ValidationIssue WebSiteURLShouldBeNoMoreThan1000CharactersInLength()
        {
            var message = Globalization.ValidationIssue.WebSiteURLShouldBeNoMoreThan1000CharactersInLength;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-71281275", ResourceKey = "WebSiteURLShouldBeNoMoreThan1000CharactersInLength", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WebSiteURLShouldBeNoMoreThan1000CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The suffix "9B2FBD6" has seven characters and is copied verbatim into ValidationCode.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9B2FBD6", "9B2FBD6", "Plugins", "ValidationIssue", "WidthMustBeBetween280To500Only")]
        public static ValidationIssue WidthMustBeBetween280To500Only()
        {
            var message = Globalization.ValidationIssue.WidthMustBeBetween280To500Only;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-9B2FBD6", ResourceKey = "WidthMustBeBetween280To500Only", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WidthMustBeBetween280To500Only", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The range in the name is only part of the key; this factory does no validation and only
        /// builds the issue.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-4CBA443A", "4CBA443A", "Plugins", "ValidationIssue", "WidthMustBeBetween350To700Only")]
        public static ValidationIssue WidthMustBeBetween350To700Only()
        {
            var message = Globalization.ValidationIssue.WidthMustBeBetween350To700Only;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-4CBA443A", ResourceKey = "WidthMustBeBetween350To700Only", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WidthMustBeBetween350To700Only", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// This factory takes no argument, so the returned text cannot name the offending value.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-6996EB40", "6996EB40", "Plugins", "ValidationIssue", "WidthOnlyAllowsNumbers")]
        public static ValidationIssue WidthOnlyAllowsNumbers()
        {
            var message = Globalization.ValidationIssue.WidthOnlyAllowsNumbers;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-6996EB40", ResourceKey = "WidthOnlyAllowsNumbers", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("WidthOnlyAllowsNumbers", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// This key is the longest in the group, and it is repeated verbatim in four places that
        /// must stay in sync.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A50D9B5F", "A50D9B5F", "Plugins", "ValidationIssue", "WorkflowActivityContainsDuplicateAttributesWhichIsNotSupportedWithCurrentExportSettings")]
        public static ValidationIssue WorkflowActivityContainsDuplicateAttributesWhichIsNotSupportedWithCurrentExportSettings(object arg0)
        {
            // arg0 is substituted into {0} of the localized template, and a null value becomes
            // empty text in the result.
            var message = string.Format(Globalization.ValidationIssue.WorkflowActivityContainsDuplicateAttributesWhichIsNotSupportedWithCurrentExportSettings, arg0);
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-A50D9B5F", ResourceKey = "WorkflowActivityContainsDuplicateAttributesWhichIsNotSupportedWithCurrentExportSettings", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant copy receives the same arg0, formatted with the current culture
                // rather than the invariant one.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("WorkflowActivityContainsDuplicateAttributesWhichIsNotSupportedWithCurrentExportSettings", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-4AB61E89", "4AB61E89", "Plugins", "ValidationIssue", "XMLDocumentIsInvalid")]
        public static ValidationIssue XMLDocumentIsInvalid(object arg0)
        {
            // Any object may be passed, and its ToString result is what appears in the message.
            var message = string.Format(Globalization.ValidationIssue.XMLDocumentIsInvalid, arg0);
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-4AB61E89", ResourceKey = "XMLDocumentIsInvalid", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // A missing invariant entry would make this string.Format call throw, which
                // differs from the argument-free factories that store null.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("XMLDocumentIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2541C206", "2541C206", "Plugins", "ValidationIssue", "YouNeedToSetYourBidToAutomaticForChosenObjective")]
        public static ValidationIssue YouNeedToSetYourBidToAutomaticForChosenObjective(object arg0)
        {
            // The formatting is the same as in the other one-argument factories: a single {0}
            // placeholder is filled from arg0.
            var message = string.Format(Globalization.ValidationIssue.YouNeedToSetYourBidToAutomaticForChosenObjective, arg0);
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-2541C206", ResourceKey = "YouNeedToSetYourBidToAutomaticForChosenObjective", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("YouNeedToSetYourBidToAutomaticForChosenObjective", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        /// <summary>
        /// This is the last factory in the class, and like the rest it carries a code, "50821E38",
        /// that appears in both the attribute and ValidationCode.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-50821E38", "50821E38", "Plugins", "ValidationIssue", "YouTubeChannelRequiresAuthorizationToAccessYouTubeAccount")]
        public static ValidationIssue YouTubeChannelRequiresAuthorizationToAccessYouTubeAccount()
        {
            var message = Globalization.ValidationIssue.YouTubeChannelRequiresAuthorizationToAccessYouTubeAccount;
            var validationIssue = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-50821E38", ResourceKey = "YouTubeChannelRequiresAuthorizationToAccessYouTubeAccount", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant lookup mirrors ResourceKey exactly, so a renamed resource entry
                // must be updated in the attribute, the initializer and here together.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("YouTubeChannelRequiresAuthorizationToAccessYouTubeAccount", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }
    }
}
