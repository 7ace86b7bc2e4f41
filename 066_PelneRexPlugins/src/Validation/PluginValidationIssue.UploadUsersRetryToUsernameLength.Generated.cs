/*
 * Builds `ValidationIssue` objects for plugin checks, with one static factory per issue. Each
 * factory reads a localized text from the Globalization resource class and stamps it with a fixed
 * validation code, resource key, resource file name and group name. Two factories take one
 * argument and pass it through `string.Format` into placeholder {0`}`; the others use the resource
 * text as it stands. When the resource class's `Culture` is not the invariant UI culture, each
 * factory also looks up the same key in the invariant culture and stores it as `InvariantMessage`.
 * The factories share no state, can be called in any order, and each call returns a new object.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    
    public static partial class PluginValidationIssue
    {
        
        /// <summary>
        /// Factory for the upload retry lower-bound issue. In order, the attribute's five strings
        /// are the full validation code, its trailing id, the group, the resource file and the
        /// resource key. They mirror the assignments in the body, so a change on one side needs the
        /// same change on the other, or the attribute and the returned issue will carry different
        /// values.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CE328470", "CE328470", "Plugins", "ValidationIssue", "UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo")]
        public static ValidationIssue UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo(object arg0)
        {
            // `arg0` fills the {0} placeholder of the localized template, and `string.Format`
            // renders a null `arg0` as an empty string. No format provider is passed, so a numeric
            // `arg0` is formatted with the current culture; for example, 1.5 can appear as 1,5. A
            // template that uses an index above {0} throws `FormatException`, because only one
            // argument is supplied.
            string formattedMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo, arg0);
            // The unqualified name resolves to the issue type imported from
            // `PelneRex.Shared.Validation`. The resource class has the same simple name, so every
            // reference to it in this file is written out with its full Globalization path to keep
            // the two apart.
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            // The code joins the group name, the resource file name and the id with hyphens:
            // Plugins, ValidationIssue and CE328470 give Plugins-ValidationIssue-CE328470.
            result.ValidationCode = "Plugins-ValidationIssue-CE328470";
            // Three strings must stay identical: this key, the resource property the message was
            // read from, and the key passed to the invariant lookup below. Renaming the resource
            // entry means updating all three.
            result.ResourceKey = "UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            // The invariant lookup is skipped when the resource class's `Culture` already counts
            // as the invariant UI culture, since `Message` would then hold the same text. In that
            // case `InvariantMessage` is not assigned here and keeps whatever value a new
            // `ValidationIssue` starts with.
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                // The invariant template is formatted with the same `arg0`, so the two messages
                // differ only in language. If the key were absent from the invariant resources,
                // `GetString` would return null and `string.Format` would throw
                // `ArgumentNullException`.
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UploadUsersMaximumReTryMustBeGreaterThanOrEqualTo", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The returned issue holds the text in the resource class's culture and, only when
            // that culture is not invariant, the invariant text as well.
            return result;
        }
        
        /// <summary>
        /// Factory with no argument. The resource text is used verbatim without `string.Format`, so
        /// any braces in it appear literally instead of being read as placeholders.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-292D1751", "292D1751", "Plugins", "ValidationIssue", "UrbanAirshipNoPushNotificationHasBeenProvided")]
        public static ValidationIssue UrbanAirshipNoPushNotificationHasBeenProvided()
        {
            // Reads the strongly typed resource property directly. This property and the key
            // string in the invariant lookup below name the same entry and must be renamed
            // together.
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrbanAirshipNoPushNotificationHasBeenProvided;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-292D1751";
            result.ResourceKey = "UrbanAirshipNoPushNotificationHasBeenProvided";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            // The condition is evaluated on every call and never cached, so whether
            // `InvariantMessage` is filled follows the resource class's `Culture` at the moment of
            // the call.
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                // `GetString` is called with `InvariantCulture`, so the lookup reads the neutral
                // resources instead of any culture-specific ones chosen for `Message`.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrbanAirshipNoPushNotificationHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Built the same way as the previous factory; only the resource property, key and code
        /// differ. The issue carries no data about the request being checked, only the fixed
        /// resource text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BACACF5A", "BACACF5A", "Plugins", "ValidationIssue", "UrbanAirshipNoTargetedDeviceHasBeenProvided")]
        public static ValidationIssue UrbanAirshipNoTargetedDeviceHasBeenProvided()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrbanAirshipNoTargetedDeviceHasBeenProvided;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            // The id BACACF5A appears twice in this method, once in the attribute and once here
            // inside the full code, and both copies must match.
            result.ValidationCode = "Plugins-ValidationIssue-BACACF5A";
            result.ResourceKey = "UrbanAirshipNoTargetedDeviceHasBeenProvided";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrbanAirshipNoTargetedDeviceHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// No length or limit is passed in, so the text comes from the resource alone and cannot
        /// show the actual count. A factory that needs a value, such as the first one in this
        /// class, takes `arg0` and formats it into the template.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6C3A4E92", "6C3A4E92", "Plugins", "ValidationIssue", "UrbanAirshipNotificationExceedsMaxCharacters")]
        public static ValidationIssue UrbanAirshipNotificationExceedsMaxCharacters()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrbanAirshipNotificationExceedsMaxCharacters;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-6C3A4E92";
            result.ResourceKey = "UrbanAirshipNotificationExceedsMaxCharacters";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrbanAirshipNotificationExceedsMaxCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// No placeholder name is passed in, so the issue cannot say which placeholder is missing;
        /// only the fixed resource text is carried.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-76BE94E5", "76BE94E5", "Plugins", "ValidationIssue", "UrbanAirshipPlaceholderMissing")]
        public static ValidationIssue UrbanAirshipPlaceholderMissing()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrbanAirshipPlaceholderMissing;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-76BE94E5";
            result.ResourceKey = "UrbanAirshipPlaceholderMissing";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrbanAirshipPlaceholderMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The issue carries fixed resource text only. No key value is passed in, so none can reach
        /// `Message` or `InvariantMessage`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F76A4E3D", "F76A4E3D", "Plugins", "ValidationIssue", "UrbanAirshipPleaseProvideAppKey")]
        public static ValidationIssue UrbanAirshipPleaseProvideAppKey()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrbanAirshipPleaseProvideAppKey;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-F76A4E3D";
            result.ResourceKey = "UrbanAirshipPleaseProvideAppKey";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrbanAirshipPleaseProvideAppKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Like the app key factory, this takes no input, so no secret value can appear in either
        /// message text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BD8533A4", "BD8533A4", "Plugins", "ValidationIssue", "UrbanAirshipPleaseProvideAppMasterSecret")]
        public static ValidationIssue UrbanAirshipPleaseProvideAppMasterSecret()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrbanAirshipPleaseProvideAppMasterSecret;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-BD8533A4";
            result.ResourceKey = "UrbanAirshipPleaseProvideAppMasterSecret";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrbanAirshipPleaseProvideAppMasterSecret", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// No URL is passed in, so the rejected base URL does not appear in the returned issue;
        /// callers that need it must report it separately.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-626668CB", "626668CB", "Plugins", "ValidationIssue", "UrbanAirshipPleaseProvideValidBaseURL")]
        public static ValidationIssue UrbanAirshipPleaseProvideValidBaseURL()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrbanAirshipPleaseProvideValidBaseURL;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-626668CB";
            result.ResourceKey = "UrbanAirshipPleaseProvideValidBaseURL";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrbanAirshipPleaseProvideValidBaseURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// This factory and the next one differ only in resource property, key and code, so each
        /// keeps its own distinct code and the two can be told apart without reading the message
        /// text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7EF29E34", "7EF29E34", "Plugins", "ValidationIssue", "UrbanAirshipWindowsDeviceNotSupportedUsingChannelID")]
        public static ValidationIssue UrbanAirshipWindowsDeviceNotSupportedUsingChannelID()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrbanAirshipWindowsDeviceNotSupportedUsingChannelID;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-7EF29E34";
            result.ResourceKey = "UrbanAirshipWindowsDeviceNotSupportedUsingChannelID";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrbanAirshipWindowsDeviceNotSupportedUsingChannelID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Companion to the channel-ID factory above. Its code, 91687860 under the
        /// Plugins-ValidationIssue prefix, must stay distinct from that one's.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-91687860", "91687860", "Plugins", "ValidationIssue", "UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser")]
        public static ValidationIssue UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-91687860";
            result.ResourceKey = "UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The method name, the resource property and the key all use the same spelling, so the key
        /// lookup succeeds only while the three match exactly, including case.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CA74D550", "CA74D550", "Plugins", "ValidationIssue", "URLINotWellFormed")]
        public static ValidationIssue URLINotWellFormed()
        {
            // Reads the resource in the resource class's culture; no URL value is formatted in.
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.URLINotWellFormed;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-CA74D550";
            result.ResourceKey = "URLINotWellFormed";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("URLINotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Parameterless factory in a group of missing-URL issues that ends with the share variant.
        /// Each has its own key and code but is built the same way.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EBABB676", "EBABB676", "Plugins", "ValidationIssue", "UrlOfPostToEmbedIsMissing")]
        public static ValidationIssue UrlOfPostToEmbedIsMissing()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrlOfPostToEmbedIsMissing;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-EBABB676";
            result.ResourceKey = "UrlOfPostToEmbedIsMissing";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrlOfPostToEmbedIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Another parameterless factory. Which attribute or database triggered the issue is not
        /// recorded in the returned object.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E4BEB951", "E4BEB951", "Plugins", "ValidationIssue", "URLParameterAttributeCannotBelongToAnAuxiliaryDatabase")]
        public static ValidationIssue URLParameterAttributeCannotBelongToAnAuxiliaryDatabase()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.URLParameterAttributeCannotBelongToAnAuxiliaryDatabase;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-E4BEB951";
            result.ResourceKey = "URLParameterAttributeCannotBelongToAnAuxiliaryDatabase";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("URLParameterAttributeCannotBelongToAnAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Reports a repeated attribute without naming it. The name-based duplicate factory further
        /// down takes an argument to show the repeated name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5E3EBC88", "5E3EBC88", "Plugins", "ValidationIssue", "URLParameterAttributeIsUsedMoreThanOnce")]
        public static ValidationIssue URLParameterAttributeIsUsedMoreThanOnce()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.URLParameterAttributeIsUsedMoreThanOnce;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-5E3EBC88";
            result.ResourceKey = "URLParameterAttributeIsUsedMoreThanOnce";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("URLParameterAttributeIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// No attribute type is passed in, so the message cannot show which type was rejected.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D2B6DB1C", "D2B6DB1C", "Plugins", "ValidationIssue", "URLParameterIsConfiguredWithAnInvalidAttributeType")]
        public static ValidationIssue URLParameterIsConfiguredWithAnInvalidAttributeType()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.URLParameterIsConfiguredWithAnInvalidAttributeType;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-D2B6DB1C";
            result.ResourceKey = "URLParameterIsConfiguredWithAnInvalidAttributeType";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("URLParameterIsConfiguredWithAnInvalidAttributeType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The returned issue carries no reference to the parameter it describes; callers attach
        /// their own context if they need it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AF5CF103", "AF5CF103", "Plugins", "ValidationIssue", "URLParameterIsMissingName")]
        public static ValidationIssue URLParameterIsMissingName()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.URLParameterIsMissingName;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-AF5CF103";
            result.ResourceKey = "URLParameterIsMissingName";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("URLParameterIsMissingName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The second of the two formatting factories: `arg0` fills {0} in both the localized and
        /// the invariant template. The null and `FormatException` rules of the first factory apply
        /// here as well.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FE8F911D", "FE8F911D", "Plugins", "ValidationIssue", "URLParameterNameIsUsedMoreThanOnce")]
        public static ValidationIssue URLParameterNameIsUsedMoreThanOnce(object arg0)
        {
            string formattedMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.URLParameterNameIsUsedMoreThanOnce, arg0);
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-FE8F911D";
            result.ResourceKey = "URLParameterNameIsUsedMoreThanOnce";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                // Both texts must receive the same `arg0`, or the localized and invariant messages
                // would describe different values.
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("URLParameterNameIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        
        /// <summary>
        /// The 100 in the name is only part of the key. No length is checked or passed here, so the
        /// limit the user sees comes entirely from the resource text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CEC8276", "CEC8276", "Plugins", "ValidationIssue", "URLParameterNamesCanBeAMaximumOf100Characters")]
        public static ValidationIssue URLParameterNamesCanBeAMaximumOf100Characters()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.URLParameterNamesCanBeAMaximumOf100Characters;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            // The id here is shorter than most others in this class; codes are compared as whole
            // strings, so the length of the id does not matter.
            result.ValidationCode = "Plugins-ValidationIssue-CEC8276";
            result.ResourceKey = "URLParameterNamesCanBeAMaximumOf100Characters";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("URLParameterNamesCanBeAMaximumOf100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The name is used as it stands. The characters the rule forbids are spelled out only in
        /// the resource text and are not checked here.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1FDEE185", "1FDEE185", "Plugins", "ValidationIssue", "URLParameterNamesCannotContainOrSpaces")]
        public static ValidationIssue URLParameterNamesCannotContainOrSpaces()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.URLParameterNamesCannotContainOrSpaces;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-1FDEE185";
            result.ResourceKey = "URLParameterNamesCannotContainOrSpaces";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("URLParameterNamesCannotContainOrSpaces", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Parameterless member of the missing-URL group; built like the embed-post factory, with
        /// its own key and code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3040632", "3040632", "Plugins", "ValidationIssue", "UrlToCommentOnIsMissing")]
        public static ValidationIssue UrlToCommentOnIsMissing()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrlToCommentOnIsMissing;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-3040632";
            result.ResourceKey = "UrlToCommentOnIsMissing";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrlToCommentOnIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Its code is Plugins-ValidationIssue followed by E82E629, composed the same way as every
        /// other code in this class.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E82E629", "E82E629", "Plugins", "ValidationIssue", "URLToLikeIsMissing")]
        public static ValidationIssue URLToLikeIsMissing()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.URLToLikeIsMissing;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-E82E629";
            result.ResourceKey = "URLToLikeIsMissing";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("URLToLikeIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Same construction as the other missing-URL factories; only the key, the code and the
        /// resource property differ.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B3B70DD8", "B3B70DD8", "Plugins", "ValidationIssue", "UrlToSendIsMissing")]
        public static ValidationIssue UrlToSendIsMissing()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrlToSendIsMissing;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-B3B70DD8";
            result.ResourceKey = "UrlToSendIsMissing";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrlToSendIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Last of the missing-URL factories. Its code ends in 305FCF and must match the
        /// attribute's second argument.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-305FCF", "305FCF", "Plugins", "ValidationIssue", "UrlToShareIsMissing")]
        public static ValidationIssue UrlToShareIsMissing()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UrlToShareIsMissing;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-305FCF";
            result.ResourceKey = "UrlToShareIsMissing";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UrlToShareIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// Reports an absent username. There is no argument, so the empty value itself is not
        /// recorded in the issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-17F47621", "17F47621", "Plugins", "ValidationIssue", "UsernameIsMandatoryField")]
        public static ValidationIssue UsernameIsMandatoryField()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UsernameIsMandatoryField;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-17F47621";
            result.ResourceKey = "UsernameIsMandatoryField";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UsernameIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// No username is passed in, so the rejected address does not appear in either message
        /// text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-39A60D0F", "39A60D0F", "Plugins", "ValidationIssue", "UserNameMustBeAValidEmailAddress")]
        public static ValidationIssue UserNameMustBeAValidEmailAddress()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UserNameMustBeAValidEmailAddress;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-39A60D0F";
            result.ResourceKey = "UserNameMustBeAValidEmailAddress";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UserNameMustBeAValidEmailAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The 100-character limit lives only in the key name and the resource text. If the allowed
        /// length changes, both must be updated by hand, and a new key also needs a new resource
        /// entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C58A4B80", "C58A4B80", "Plugins", "ValidationIssue", "UsernameShouldBeNoMoreThan100Characters")]
        public static ValidationIssue UsernameShouldBeNoMoreThan100Characters()
        {
            string formattedMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UsernameShouldBeNoMoreThan100Characters;
            ValidationIssue result = new ValidationIssue();
            result.Message = formattedMessage;
            result.ValidationCode = "Plugins-ValidationIssue-C58A4B80";
            result.ResourceKey = "UsernameShouldBeNoMoreThan100Characters";
            result.ResourceFileName = "ValidationIssue";
            result.ResourceGroupName = "Plugins";
            if ((!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()))
            {
                // This is the final factory in the class; like all the others, it leaves
                // `InvariantMessage` unassigned when the resource culture is invariant.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UsernameShouldBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
    }
}
