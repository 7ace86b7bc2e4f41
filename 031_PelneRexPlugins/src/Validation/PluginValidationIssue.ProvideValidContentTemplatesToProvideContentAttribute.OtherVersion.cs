/*
 * Builds localized validation issues for plugin settings. Each static factory method returns a
 * fresh ValidationIssue. Its Message is text from the ValidationIssue resource class, and its
 * ValidationCode, ResourceKey, ResourceFileName and ResourceGroupName are fixed strings that are
 * also repeated in the method's ValidationIssueDisplay attribute. When the resource class's
 * Culture is not the invariant UI culture, the same key is also looked up under the invariant
 * culture and stored as InvariantMessage; otherwise InvariantMessage stays null. The methods keep
 * no state beyond reading the resource class's Culture and ResourceManager on each call, so they
 * can be called in any order. The two methods that take an argument pass it through string.Format
 * for both texts.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation;

public static partial class PluginValidationIssue
{
    /// <summary>
    /// The full code is the group, file and short code joined by dashes: "Plugins" + "-" +
    /// "ValidationIssue" + "-" + "32CFF230" gives "Plugins-ValidationIssue-32CFF230". Every piece
    /// is written out as a literal, so editing one copy means editing both the attribute and the
    /// initializer below.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-32CFF230", "32CFF230", "Plugins", "ValidationIssue", "PleaseProvideAValidContentTemplatesSharedFolderPath")]
    public static ValidationIssue PleaseProvideAValidContentTemplatesSharedFolderPath() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidContentTemplatesSharedFolderPath,
            ValidationCode = "Plugins-ValidationIssue-32CFF230",
            ResourceKey = "PleaseProvideAValidContentTemplatesSharedFolderPath",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidContentTemplatesSharedFolderPath", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The resource key appears three times: as the attribute's last argument, as ResourceKey, and
    /// as the literal passed to GetString. The Message property also has the same name. If these
    /// drift apart, Message and InvariantMessage would be read from different resource entries.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-138BB633", "138BB633", "Plugins", "ValidationIssue", "PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted")]
    public static ValidationIssue PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted,
            ValidationCode = "Plugins-ValidationIssue-138BB633",
            ResourceKey = "PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// InvariantMessage is set to null when IsInvariantUICulture reports true for the resource
    /// Culture, and the second GetString call is skipped. Under any other culture, both texts are
    /// filled from the same key.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CE1C99C6", "CE1C99C6", "Plugins", "ValidationIssue", "PleaseProvideAValidEmailAddress")]
    public static ValidationIssue PleaseProvideAValidEmailAddress() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidEmailAddress,
            ValidationCode = "Plugins-ValidationIssue-CE1C99C6",
            ResourceKey = "PleaseProvideAValidEmailAddress",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidEmailAddress", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// Each call builds a separate ValidationIssue through the object initializer. Two issues
    /// returned for the same setting are therefore distinct objects, even though their code and
    /// resource fields are identical.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-5F9521A7", "5F9521A7", "Plugins", "ValidationIssue", "PleaseProvideAValidEmailUnsubscribeAddress")]
    public static ValidationIssue PleaseProvideAValidEmailUnsubscribeAddress() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidEmailUnsubscribeAddress,
            ValidationCode = "Plugins-ValidationIssue-5F9521A7",
            ResourceKey = "PleaseProvideAValidEmailUnsubscribeAddress",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidEmailUnsubscribeAddress", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The resource Culture is read at call time rather than cached. Changing it between two calls
    /// changes whether the next issue carries an InvariantMessage, while the strings in issues
    /// already built are not recomputed.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CCBA0FC5", "CCBA0FC5", "Plugins", "ValidationIssue", "PleaseProvideAValidHostURL")]
    public static ValidationIssue PleaseProvideAValidHostURL() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidHostURL,
            ValidationCode = "Plugins-ValidationIssue-CCBA0FC5",
            ResourceKey = "PleaseProvideAValidHostURL",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidHostURL", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// Message comes from the strongly typed resource property, while InvariantMessage goes
    /// directly to ResourceManager.GetString with CultureInfo.InvariantCulture. Both address the
    /// entry named PleaseProvideAValidRedirectUri, so only the culture differs between the two
    /// texts.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-CFD1143C", "CFD1143C", "Plugins", "ValidationIssue", "PleaseProvideAValidRedirectUri")]
    public static ValidationIssue PleaseProvideAValidRedirectUri() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidRedirectUri,
            ValidationCode = "Plugins-ValidationIssue-CFD1143C",
            ResourceKey = "PleaseProvideAValidRedirectUri",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidRedirectUri", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// ResourceManager.GetString returns null when no entry for the key is found for the requested
    /// culture. InvariantMessage can therefore be null even under a non-invariant culture if the
    /// invariant resources lack this key.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-D96B9FF0", "D96B9FF0", "Plugins", "ValidationIssue", "PleaseProvideAValidReportDestination")]
    public static ValidationIssue PleaseProvideAValidReportDestination() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidReportDestination,
            ValidationCode = "Plugins-ValidationIssue-D96B9FF0",
            ResourceKey = "PleaseProvideAValidReportDestination",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidReportDestination", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The attribute repeats the code, short code, group, file and key as constructor arguments.
    /// These identifiers can then be read from the method's metadata by reflection without invoking
    /// it and without any resource lookup.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-D2A1ED14", "D2A1ED14", "Plugins", "ValidationIssue", "PleaseProvideAValidSOAPAPIURL")]
    public static ValidationIssue PleaseProvideAValidSOAPAPIURL() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidSOAPAPIURL,
            ValidationCode = "Plugins-ValidationIssue-D2A1ED14",
            ResourceKey = "PleaseProvideAValidSOAPAPIURL",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidSOAPAPIURL", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The attribute and the initializer are independent copies, and nothing here reads the
    /// attribute. Changing only the attribute's code therefore leaves the ValidationCode of the
    /// returned issue unchanged.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-DCD43ABD", "DCD43ABD", "Plugins", "ValidationIssue", "PleaseProvideAValidTwoLetterCountryCode")]
    public static ValidationIssue PleaseProvideAValidTwoLetterCountryCode() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidTwoLetterCountryCode,
            ValidationCode = "Plugins-ValidationIssue-DCD43ABD",
            ResourceKey = "PleaseProvideAValidTwoLetterCountryCode",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidTwoLetterCountryCode", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// Splitting ValidationCode at its dashes gives "Plugins", "ValidationIssue" and "1B6305C9".
    /// These are the same values passed as the attribute's third, fourth and second arguments, and
    /// the first two match ResourceGroupName and ResourceFileName.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-1B6305C9", "1B6305C9", "Plugins", "ValidationIssue", "PleaseProvideAValidWebApiUrl")]
    public static ValidationIssue PleaseProvideAValidWebApiUrl() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidWebApiUrl,
            ValidationCode = "Plugins-ValidationIssue-1B6305C9",
            ResourceKey = "PleaseProvideAValidWebApiUrl",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidWebApiUrl", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// Because the method takes no argument, its text is fixed per culture. Message is whatever the
    /// resource property returns for the current resource culture, and the invariant lookup of the
    /// same entry supplies InvariantMessage when that culture is not invariant.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-FE15B02", "FE15B02", "Plugins", "ValidationIssue", "PleaseProvideAValidWebUnsubscribeURL")]
    public static ValidationIssue PleaseProvideAValidWebUnsubscribeURL() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidWebUnsubscribeURL,
            ValidationCode = "Plugins-ValidationIssue-FE15B02",
            ResourceKey = "PleaseProvideAValidWebUnsubscribeURL",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidWebUnsubscribeURL", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The conditional evaluates IsInvariantUICulture first and reaches GetString only on its false
    /// branch. Under an invariant resource culture, each call therefore does one resource lookup
    /// instead of two.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-454655CA", "454655CA", "Plugins", "ValidationIssue", "PleaseProvideAwsEndUserMessagingApplication")]
    public static ValidationIssue PleaseProvideAwsEndUserMessagingApplication() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAwsEndUserMessagingApplication,
            ValidationCode = "Plugins-ValidationIssue-454655CA",
            ResourceKey = "PleaseProvideAwsEndUserMessagingApplication",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAwsEndUserMessagingApplication", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The properties are assigned in an object initializer after construction. ValidationIssue
    /// must therefore offer an accessible parameterless constructor and settable or init-only
    /// Message, ValidationCode, ResourceKey, ResourceFileName, ResourceGroupName and
    /// InvariantMessage for this factory to compile.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-59349C86", "59349C86", "Plugins", "ValidationIssue", "PleaseProvideBaseURI")]
    public static ValidationIssue PleaseProvideBaseURI() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideBaseURI,
            ValidationCode = "Plugins-ValidationIssue-59349C86",
            ResourceKey = "PleaseProvideBaseURI",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideBaseURI", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The global:: prefix makes the resource class path resolve from the root namespace. This
    /// keeps it apart from the ValidationIssue type returned here, even though both share that
    /// simple name.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-25C8B714", "25C8B714", "Plugins", "ValidationIssue", "PleaseProvideBlobServiceEndpoint")]
    public static ValidationIssue PleaseProvideBlobServiceEndpoint() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideBlobServiceEndpoint,
            ValidationCode = "Plugins-ValidationIssue-25C8B714",
            ResourceKey = "PleaseProvideBlobServiceEndpoint",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideBlobServiceEndpoint", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The ResourceKey literal, the GetString literal and the attribute's last argument each spell
    /// PleaseProvideBMMarketingCloudHostServerURL in full. They are plain strings, so a misspelling
    /// in one is not caught by the compiler, unlike the Message property name.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-88D4AC81", "88D4AC81", "Plugins", "ValidationIssue", "PleaseProvideBMMarketingCloudHostServerURL")]
    public static ValidationIssue PleaseProvideBMMarketingCloudHostServerURL() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideBMMarketingCloudHostServerURL,
            ValidationCode = "Plugins-ValidationIssue-88D4AC81",
            ResourceKey = "PleaseProvideBMMarketingCloudHostServerURL",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideBMMarketingCloudHostServerURL", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// Both texts run through string.Format with the single argument, so any {0} in the resource
    /// text is replaced by arg0. A null arg0 is formatted as an empty string, and a placeholder
    /// such as {1} throws FormatException because only one argument is supplied.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-7234AEE0", "7234AEE0", "Plugins", "ValidationIssue", "PleaseProvideCampaignName")]
    public static ValidationIssue PleaseProvideCampaignName(object arg0) =>
        new()
        {
            Message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideCampaignName, arg0),
            ValidationCode = "Plugins-ValidationIssue-7234AEE0",
            ResourceKey = "PleaseProvideCampaignName",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideCampaignName", System.Globalization.CultureInfo.InvariantCulture), arg0),
        };
    /// <summary>
    /// InvariantMessage also calls string.Format without a format provider, so arg0 is formatted
    /// under the current culture even there. With arg0 = 1234.5 and a current culture that uses a
    /// decimal comma, both texts show "1234,5" at a {0}. A missing invariant entry makes GetString
    /// return null, which string.Format rejects with ArgumentNullException.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-E09787BF", "E09787BF", "Plugins", "ValidationIssue", "PleaseProvideCampaignStatus")]
    public static ValidationIssue PleaseProvideCampaignStatus(object arg0) =>
        new()
        {
            Message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideCampaignStatus, arg0),
            ValidationCode = "Plugins-ValidationIssue-E09787BF",
            ResourceKey = "PleaseProvideCampaignStatus",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideCampaignStatus", System.Globalization.CultureInfo.InvariantCulture), arg0),
        };
    /// <summary>
    /// This method only builds the issue; it counts no category names itself. Any comparison
    /// against the number in the key is done by the code that decides to return this issue.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-41CC1B97", "41CC1B97", "Plugins", "ValidationIssue", "PleaseProvideCategoryNamesNotMoreThan10")]
    public static ValidationIssue PleaseProvideCategoryNamesNotMoreThan10() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideCategoryNamesNotMoreThan10,
            ValidationCode = "Plugins-ValidationIssue-41CC1B97",
            ResourceKey = "PleaseProvideCategoryNamesNotMoreThan10",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideCategoryNamesNotMoreThan10", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// Message is exactly the resource value with nothing added around it. The wording shown for
    /// this issue is therefore changed in the resource entry, not in this method.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-3D63FB43", "3D63FB43", "Plugins", "ValidationIssue", "PleaseProvideCDNEndpoint")]
    public static ValidationIssue PleaseProvideCDNEndpoint() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideCDNEndpoint,
            ValidationCode = "Plugins-ValidationIssue-3D63FB43",
            ResourceKey = "PleaseProvideCDNEndpoint",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideCDNEndpoint", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// ResourceFileName "ValidationIssue" matches the simple name of the resource class used for
    /// Message. ResourceGroupName "Plugins" matches the Plugins segment of that class's namespace,
    /// so the two strings mirror where the text is read from.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-8376E32E", "8376E32E", "Plugins", "ValidationIssue", "PleaseProvideClickTrackingDomain")]
    public static ValidationIssue PleaseProvideClickTrackingDomain() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideClickTrackingDomain,
            ValidationCode = "Plugins-ValidationIssue-8376E32E",
            ResourceKey = "PleaseProvideClickTrackingDomain",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideClickTrackingDomain", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// ValidationCode, ResourceKey, ResourceFileName and ResourceGroupName are compile-time
    /// constants. Only Message and InvariantMessage can differ between calls, depending on the
    /// resource culture at the time.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-B0C27EA9", "B0C27EA9", "Plugins", "ValidationIssue", "PleaseProvideClientID")]
    public static ValidationIssue PleaseProvideClientID() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideClientID,
            ValidationCode = "Plugins-ValidationIssue-B0C27EA9",
            ResourceKey = "PleaseProvideClientID",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideClientID", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The method takes no parameter, so neither text can contain the rejected value itself. The
    /// issue carries only the fixed resource message and its identifiers.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-571670FA", "571670FA", "Plugins", "ValidationIssue", "PleaseProvideClientSecret")]
    public static ValidationIssue PleaseProvideClientSecret() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideClientSecret,
            ValidationCode = "Plugins-ValidationIssue-571670FA",
            ResourceKey = "PleaseProvideClientSecret",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideClientSecret", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// This issue differs from the ClientSecret one in key and code alone. The two keys are
    /// separate resource entries, so their texts come from different entries and do not affect each
    /// other.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-6BB8C391", "6BB8C391", "Plugins", "ValidationIssue", "PleaseProvideClientSecretKey")]
    public static ValidationIssue PleaseProvideClientSecretKey() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideClientSecretKey,
            ValidationCode = "Plugins-ValidationIssue-6BB8C391",
            ResourceKey = "PleaseProvideClientSecretKey",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideClientSecretKey", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// IsInvariantUICulture receives the resource class's Culture property as its input. The choice
    /// between filling and nulling InvariantMessage follows whatever culture that property holds
    /// when the call is made.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-370FEFE4", "370FEFE4", "Plugins", "ValidationIssue", "PleaseProvideConnectionString")]
    public static ValidationIssue PleaseProvideConnectionString() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideConnectionString,
            ValidationCode = "Plugins-ValidationIssue-370FEFE4",
            ResourceKey = "PleaseProvideConnectionString",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideConnectionString", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// The short code "56640E0" is seven characters long, like "FE15B02" above, so short codes in
    /// this class do not share one fixed width. The same literal is kept in the attribute and at
    /// the end of ValidationCode.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-56640E0", "56640E0", "Plugins", "ValidationIssue", "PleaseProvideConsumerKey")]
    public static ValidationIssue PleaseProvideConsumerKey() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideConsumerKey,
            ValidationCode = "Plugins-ValidationIssue-56640E0",
            ResourceKey = "PleaseProvideConsumerKey",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideConsumerKey", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// Nothing is cached: each call reads the resource property again and, outside the invariant
    /// culture, the ResourceManager as well. Repeated failures for this setting repeat those
    /// lookups each time.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F2DDB6A9", "F2DDB6A9", "Plugins", "ValidationIssue", "PleaseProvideConsumerSecret")]
    public static ValidationIssue PleaseProvideConsumerSecret() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideConsumerSecret,
            ValidationCode = "Plugins-ValidationIssue-F2DDB6A9",
            ResourceKey = "PleaseProvideConsumerSecret",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideConsumerSecret", System.Globalization.CultureInfo.InvariantCulture),
        };
    /// <summary>
    /// This method sets no property naming the offending setting or field, only the code, the
    /// resource coordinates and the texts. A caller that needs to tie the issue to a specific input
    /// has to record that itself.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-99D9BA4E", "99D9BA4E", "Plugins", "ValidationIssue", "PleaseProvideContentAttribute")]
    public static ValidationIssue PleaseProvideContentAttribute() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideContentAttribute,
            ValidationCode = "Plugins-ValidationIssue-99D9BA4E",
            ResourceKey = "PleaseProvideContentAttribute",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideContentAttribute", System.Globalization.CultureInfo.InvariantCulture),
        };
}
