/*
 * Builds localized exceptions for the SendGrid plugin, each carrying a fixed code, resource key,
 * resource file name and group alongside its message. Callers use the static factories rather than
 * the constructors. Each factory passes the resource text, formatted with any arguments, to a base
 * constructor. An object initializer then overwrites the constructor's default code and key, and
 * AddMetadata is called only on the finished object. When the culture test on the resource class
 * returns false, a second copy of the message is built from the invariant-culture resource and
 * stored in InvariantMessage; otherwise that property is left null.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Every instance is created with ResourceFileName "SendGrid" and ResourceGroupName "Plugins"; only
/// ExceptionCode, ResourceKey and the message differ between factories. Each code is
/// "Plugins-SendGrid-" followed by the suffix given as the second ExceptionDisplay argument, and a
/// new factory needs that same pairing in both its attribute and its initializer.
/// </summary>
public class SendGridPelneRexException : PelneRexException
{
    /// <summary>
    /// Parameterless form with no message. The defaults set here, key "DynamicMessage" and the code
    /// ending in seven zeros, stay on the instance unless an initializer replaces them, as every
    /// named factory below does.
    /// </summary>
    public SendGridPelneRexException()
    {
        // These four assignments are repeated verbatim in all three constructors. A change to the
        // default code or key has to be made in each of them, or instances will disagree depending
        // on which constructor built them.
        ResourceFileName = "SendGrid";

        ResourceGroupName = "Plugins";

        ResourceKey = "DynamicMessage";

        ExceptionCode = "Plugins-SendGrid-0000000";
    }

    /// <summary>
    /// Passes the message to the base unchanged; no resource lookup happens here, so the text stays
    /// in whatever language the caller wrote it. Named factories call this overload with resource
    /// text that is already formatted.
    /// </summary>
    public SendGridPelneRexException(string message) : base(message)
    {
        ResourceFileName = "SendGrid";

        ResourceGroupName = "Plugins";

        ResourceKey = "DynamicMessage";

        ExceptionCode = "Plugins-SendGrid-0000000";
    }

    /// <summary>
    /// Keeps the given exception as the inner exception through the base constructor. The message
    /// is not derived from the inner exception's text; the factories that take an exception pass
    /// resource text as the message.
    /// </summary>
    public SendGridPelneRexException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "SendGrid";

        ResourceGroupName = "Plugins";

        ResourceKey = "DynamicMessage";

        ExceptionCode = "Plugins-SendGrid-0000000";
    }

    /// <summary>
    /// Wraps caller-supplied text under the generic "DynamicMessage" key and the seven-zero code
    /// that the constructor already set, so no initializer is needed before AddMetadata. This
    /// factory sets no InvariantMessage, because the text does not come from a resource.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-0000000", "0000000", "Plugins", "SendGrid", "WithMessage", "SendGridPelneRexException")]
    public static SendGridPelneRexException WithMessage(string message)
    {
        return new SendGridPelneRexException(message)
            .AddMetadata();
    }

    /// <summary>
    /// Uses the same code and key as the one-argument WithMessage, with the exception kept as
    /// InnerException so its stack trace stays reachable from the wrapper.
    /// </summary>
    public static SendGridPelneRexException WithMessage(string message, Exception exception)
    {
        return new SendGridPelneRexException(message, exception)
            .AddMetadata();
    }

    /// <summary>
    /// This is the pattern for all one-argument factories. The message is the resource property's
    /// text with arg0 substituted by string.Format, and the invariant copy repeats the formatting
    /// on the invariant-culture string. A null arg0 formats as an empty string. A placeholder such
    /// as {1} beyond the single argument makes string.Format throw FormatException while the
    /// exception is being built. GetString returns null for an absent key, and the invariant
    /// string.Format then throws ArgumentNullException, so the key literal must match the resource
    /// entry exactly.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-5B4F11A3", "5B4F11A3", "Plugins", "SendGrid", "AlreadyExistsInFileHeaders", "SendGridPelneRexException")]
    public static SendGridPelneRexException AlreadyExistsInFileHeaders(object arg0) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.AlreadyExistsInFileHeaders, arg0))
    {
        ExceptionCode = "Plugins-SendGrid-5B4F11A3",
        ResourceKey = "AlreadyExistsInFileHeaders",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("AlreadyExistsInFileHeaders", System.Globalization.CultureInfo.InvariantCulture), arg0)
    }.AddMetadata();

    /// <summary>
    /// The initializer runs after the string-message constructor. ExceptionCode therefore goes from
    /// "Plugins-SendGrid-0000000" to "Plugins-SendGrid-2C6682F1", and ResourceKey from
    /// "DynamicMessage" to this factory's key, before AddMetadata sees the object.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-2C6682F1", "2C6682F1", "Plugins", "SendGrid", "AnInvalidUniformResourceIdentifierDetected", "SendGridPelneRexException")]
    public static SendGridPelneRexException AnInvalidUniformResourceIdentifierDetected(object arg0) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.AnInvalidUniformResourceIdentifierDetected, arg0))
    {
        ExceptionCode = "Plugins-SendGrid-2C6682F1",
        ResourceKey = "AnInvalidUniformResourceIdentifierDetected",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("AnInvalidUniformResourceIdentifierDetected", System.Globalization.CultureInfo.InvariantCulture), arg0)
    }.AddMetadata();

    /// <summary>
    /// This is the pattern for the no-argument factories. The message is the resource text as
    /// stored, with no string.Format call, so braces in that text are kept literally. An absent
    /// invariant entry simply leaves InvariantMessage null instead of throwing.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-CAA61AEE", "CAA61AEE", "Plugins", "SendGrid", "APIKeyNotFound", "SendGridPelneRexException")]
    public static SendGridPelneRexException APIKeyNotFound() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.APIKeyNotFound)
    {
        ExceptionCode = "Plugins-SendGrid-CAA61AEE",
        ResourceKey = "APIKeyNotFound",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("APIKeyNotFound", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// The invariant copy only swaps the template text. string.Format is called without a format
    /// provider, so a numeric or date arg0 is still rendered with the current culture's conventions
    /// in InvariantMessage as well as in Message.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-8CCEEF75", "8CCEEF75", "Plugins", "SendGrid", "AttemptedToAccessPathThatIsNotOnTheDisk", "SendGridPelneRexException")]
    public static SendGridPelneRexException AttemptedToAccessPathThatIsNotOnTheDisk(object arg0) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.AttemptedToAccessPathThatIsNotOnTheDisk, arg0))
    {
        ExceptionCode = "Plugins-SendGrid-8CCEEF75",
        ResourceKey = "AttemptedToAccessPathThatIsNotOnTheDisk",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("AttemptedToAccessPathThatIsNotOnTheDisk", System.Globalization.CultureInfo.InvariantCulture), arg0)
    }.AddMetadata();

    /// <summary>
    /// InvariantMessage is filled only when IsInvariantUICulture returns false for the resource
    /// class's Culture. A true result leaves it null, so anything reading InvariantMessage has to
    /// cope with null and use Message instead.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-C3175E03", "C3175E03", "Plugins", "SendGrid", "AttemptToOverwriteSetting", "SendGridPelneRexException")]
    public static SendGridPelneRexException AttemptToOverwriteSetting() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.AttemptToOverwriteSetting)
    {
        ExceptionCode = "Plugins-SendGrid-C3175E03",
        ResourceKey = "AttemptToOverwriteSetting",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("AttemptToOverwriteSetting", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// In the expression-bodied form, .AddMetadata() binds to the whole object-creation expression
    /// including its initializer. The metadata step therefore runs on the fully initialized
    /// instance, and its result is what the factory returns.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-E065D75D", "E065D75D", "Plugins", "SendGrid", "BadKeyPath", "SendGridPelneRexException")]
    public static SendGridPelneRexException BadKeyPath() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.BadKeyPath)
    {
        ExceptionCode = "Plugins-SendGrid-E065D75D",
        ResourceKey = "BadKeyPath",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("BadKeyPath", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// The localized text comes from the resource property, while the invariant text names
    /// CultureInfo.InvariantCulture explicitly. The two strings can differ only through the culture
    /// that the property resolves to.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-50DB5678", "50DB5678", "Plugins", "SendGrid", "CampaignGroupNotFound", "SendGridPelneRexException")]
    public static SendGridPelneRexException CampaignGroupNotFound() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.CampaignGroupNotFound)
    {
        ExceptionCode = "Plugins-SendGrid-50DB5678",
        ResourceKey = "CampaignGroupNotFound",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("CampaignGroupNotFound", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Apart from the two WithMessage overloads, each factory has its own code, so the code alone
    /// tells which factory built an instance. A copied factory needs a new suffix in both the
    /// attribute and the initializer.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-BE288E48", "BE288E48", "Plugins", "SendGrid", "CampaignRecipientsIsNotAvailable", "SendGridPelneRexException")]
    public static SendGridPelneRexException CampaignRecipientsIsNotAvailable() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.CampaignRecipientsIsNotAvailable)
    {
        ExceptionCode = "Plugins-SendGrid-BE288E48",
        ResourceKey = "CampaignRecipientsIsNotAvailable",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("CampaignRecipientsIsNotAvailable", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Each call builds a new instance and repeats both resource lookups; nothing is cached. The
    /// message therefore follows whatever culture is in effect at the moment of the call.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-B8018527", "B8018527", "Plugins", "SendGrid", "ClientIdNotFound", "SendGridPelneRexException")]
    public static SendGridPelneRexException ClientIdNotFound() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.ClientIdNotFound)
    {
        ExceptionCode = "Plugins-SendGrid-B8018527",
        ResourceKey = "ClientIdNotFound",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("ClientIdNotFound", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// This is the pattern for factories taking a System.Exception: the resource text is the
    /// message and the argument becomes InnerException via the two-parameter base constructor. The
    /// message does not include the inner exception's text, so the underlying cause is found only
    /// by reading InnerException.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-AAF54B18", "AAF54B18", "Plugins", "SendGrid", "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", "SendGridPelneRexException")]
    public static SendGridPelneRexException DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed, exception)
    {
        ExceptionCode = "Plugins-SendGrid-AAF54B18",
        ResourceKey = "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// In every named factory the ResourceKey literal, the GetString key, the resource property and
    /// the fifth ExceptionDisplay argument all equal the method name. Renaming one of them without
    /// the others breaks that correspondence.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-A3F61E11", "A3F61E11", "Plugins", "SendGrid", "EmailAddressIsRequired", "SendGridPelneRexException")]
    public static SendGridPelneRexException EmailAddressIsRequired() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.EmailAddressIsRequired)
    {
        ExceptionCode = "Plugins-SendGrid-A3F61E11",
        ResourceKey = "EmailAddressIsRequired",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("EmailAddressIsRequired", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// The ResourceFileName and ResourceGroupName assignments restate the constructor's values. The
    /// initializer sets them again, so each factory lists its full metadata in one place.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-F9DD7F92", "F9DD7F92", "Plugins", "SendGrid", "EmailBodyIsMissing", "SendGridPelneRexException")]
    public static SendGridPelneRexException EmailBodyIsMissing() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.EmailBodyIsMissing)
    {
        ExceptionCode = "Plugins-SendGrid-F9DD7F92",
        ResourceKey = "EmailBodyIsMissing",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("EmailBodyIsMissing", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Reports its condition without any argument, unlike
    /// SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved, which formats arg0 into its text
    /// under a different code.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-9DBDCA27", "9DBDCA27", "Plugins", "SendGrid", "EmailEventsSharedFolderWasNotProvided", "SendGridPelneRexException")]
    public static SendGridPelneRexException EmailEventsSharedFolderWasNotProvided() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.EmailEventsSharedFolderWasNotProvided)
    {
        ExceptionCode = "Plugins-SendGrid-9DBDCA27",
        ResourceKey = "EmailEventsSharedFolderWasNotProvided",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("EmailEventsSharedFolderWasNotProvided", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Two lookups happen per call: the resource property during construction, then GetString with
    /// the invariant culture inside the initializer. The second lookup is skipped entirely when the
    /// culture test returns true.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-4B6956FC", "4B6956FC", "Plugins", "SendGrid", "EmailSubjectLineIsMissing", "SendGridPelneRexException")]
    public static SendGridPelneRexException EmailSubjectLineIsMissing() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.EmailSubjectLineIsMissing)
    {
        ExceptionCode = "Plugins-SendGrid-4B6956FC",
        ResourceKey = "EmailSubjectLineIsMissing",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("EmailSubjectLineIsMissing", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// The localized and invariant templates are formatted separately, so each places arg0 wherever
    /// its own {0} appears. The word order around the argument may differ between the two strings.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-22DF7553", "22DF7553", "Plugins", "SendGrid", "ErrorCreatingEmailResultFolderWithArgs", "SendGridPelneRexException")]
    public static SendGridPelneRexException ErrorCreatingEmailResultFolderWithArgs(object arg0) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.ErrorCreatingEmailResultFolderWithArgs, arg0))
    {
        ExceptionCode = "Plugins-SendGrid-22DF7553",
        ResourceKey = "ErrorCreatingEmailResultFolderWithArgs",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("ErrorCreatingEmailResultFolderWithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0)
    }.AddMetadata();

    /// <summary>
    /// As with the other exception-taking factories, the cause is stored but not formatted. The
    /// same message text appears whatever inner exception type is passed.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-8EA8F8BB", "8EA8F8BB", "Plugins", "SendGrid", "FailedToCalculateMailMergeContentHashcode", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToCalculateMailMergeContentHashcode(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToCalculateMailMergeContentHashcode, exception)
    {
        ExceptionCode = "Plugins-SendGrid-8EA8F8BB",
        ResourceKey = "FailedToCalculateMailMergeContentHashcode",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToCalculateMailMergeContentHashcode", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// The key literal here is also the string GetString looks up, so it must stay spelled exactly
    /// like the resource property on the line above whenever either is renamed.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-5D1D5606", "5D1D5606", "Plugins", "SendGrid", "FailedToConvertRowToAMailMergeSRowFormat", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToConvertRowToAMailMergeSRowFormat(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToConvertRowToAMailMergeSRowFormat, exception)
    {
        ExceptionCode = "Plugins-SendGrid-5D1D5606",
        ResourceKey = "FailedToConvertRowToAMailMergeSRowFormat",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToConvertRowToAMailMergeSRowFormat", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// ExceptionDisplay repeats the full code, the bare suffix, the group, the file, the method
    /// name and the class name as literals; none of them are computed. Editing the code means
    /// editing both the attribute and the ExceptionCode assignment.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-2FD365CA", "2FD365CA", "Plugins", "SendGrid", "FailedToCreateANewChannelSendGridChannelObject", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToCreateANewChannelSendGridChannelObject(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToCreateANewChannelSendGridChannelObject, exception)
    {
        ExceptionCode = "Plugins-SendGrid-2FD365CA",
        ResourceKey = "FailedToCreateANewChannelSendGridChannelObject",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToCreateANewChannelSendGridChannelObject", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Returns SendGridPelneRexException rather than the base type. Callers can catch this class
    /// specifically, or the shared PelneRexException base for any plugin error.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-48D6782B", "48D6782B", "Plugins", "SendGrid", "FailedToCreateMailingList", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToCreateMailingList(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToCreateMailingList, exception)
    {
        ExceptionCode = "Plugins-SendGrid-48D6782B",
        ResourceKey = "FailedToCreateMailingList",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToCreateMailingList", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Building the exception performs only resource lookups and assignments; creating it does not
    /// throw it. The caller decides whether to throw, log or wrap the returned object.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-CA5594B3", "CA5594B3", "Plugins", "SendGrid", "FailedToCreateSmtpClient", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToCreateSmtpClient(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToCreateSmtpClient, exception)
    {
        ExceptionCode = "Plugins-SendGrid-CA5594B3",
        ResourceKey = "FailedToCreateSmtpClient",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToCreateSmtpClient", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// arg0 is typed object, so the call binds to the single-object string.Format overload. If an
    /// array is passed, the array's type name, not its elements, ends up in the text.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-C78751E7", "C78751E7", "Plugins", "SendGrid", "FailedToGenerateAUniqueFilenameFor", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToGenerateAUniqueFilenameFor(object arg0) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.FailedToGenerateAUniqueFilenameFor, arg0))
    {
        ExceptionCode = "Plugins-SendGrid-C78751E7",
        ResourceKey = "FailedToGenerateAUniqueFilenameFor",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToGenerateAUniqueFilenameFor", System.Globalization.CultureInfo.InvariantCulture), arg0)
    }.AddMetadata();

    /// <summary>
    /// No-argument sibling of the WithError factory below. This one has fixed text, while the other
    /// formats arg0 into its message under its own code and key.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-60B290CE", "60B290CE", "Plugins", "SendGrid", "FailedToLoadEventsExternalProviderRootFolders", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToLoadEventsExternalProviderRootFolders() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToLoadEventsExternalProviderRootFolders)
    {
        ExceptionCode = "Plugins-SendGrid-60B290CE",
        ResourceKey = "FailedToLoadEventsExternalProviderRootFolders",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToLoadEventsExternalProviderRootFolders", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Keeps the detail as formatted text rather than as an inner exception. If an Exception object
    /// is passed as arg0, only its ToString output is embedded, and the object itself is not kept
    /// on the instance.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-56B61040", "56B61040", "Plugins", "SendGrid", "FailedToLoadEventsExternalProviderRootFoldersWithError", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToLoadEventsExternalProviderRootFoldersWithError(object arg0) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.FailedToLoadEventsExternalProviderRootFoldersWithError, arg0))
    {
        ExceptionCode = "Plugins-SendGrid-56B61040",
        ResourceKey = "FailedToLoadEventsExternalProviderRootFoldersWithError",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToLoadEventsExternalProviderRootFoldersWithError", System.Globalization.CultureInfo.InvariantCulture), arg0)
    }.AddMetadata();

    /// <summary>
    /// Takes the cause but nothing else, so the message identifies no particular row. Any further
    /// detail can come only from the inner exception.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-7959E901", "7959E901", "Plugins", "SendGrid", "FailedToParseAssetContentOnAGivenRow", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToParseAssetContentOnAGivenRow(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToParseAssetContentOnAGivenRow, exception)
    {
        ExceptionCode = "Plugins-SendGrid-7959E901",
        ResourceKey = "FailedToParseAssetContentOnAGivenRow",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Has a separate code and key from FailedToParseAssetContentOnAGivenRow, so the two cases can
    /// be told apart by ExceptionCode even though both carry an inner exception.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-F202EF20", "F202EF20", "Plugins", "SendGrid", "FailedToReConstructAssetContentOnAGivenRow", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToReConstructAssetContentOnAGivenRow(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToReConstructAssetContentOnAGivenRow, exception)
    {
        ExceptionCode = "Plugins-SendGrid-F202EF20",
        ResourceKey = "FailedToReConstructAssetContentOnAGivenRow",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// The inner exception is handed to the base before the initializer runs, so it is already in
    /// place when AddMetadata is called.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-38EB8251", "38EB8251", "Plugins", "SendGrid", "FailedToReTagAllCustomFormattingFunctions", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToReTagAllCustomFormattingFunctions(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToReTagAllCustomFormattingFunctions, exception)
    {
        ExceptionCode = "Plugins-SendGrid-38EB8251",
        ResourceKey = "FailedToReTagAllCustomFormattingFunctions",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Unlike most factories here whose names start with Failed, this one takes no exception, so no
    /// cause is attached to the instance.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-95C5BD74", "95C5BD74", "Plugins", "SendGrid", "FailedToRetrieveEmailAddressesFromASuppressionList", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToRetrieveEmailAddressesFromASuppressionList() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToRetrieveEmailAddressesFromASuppressionList)
    {
        ExceptionCode = "Plugins-SendGrid-95C5BD74",
        ResourceKey = "FailedToRetrieveEmailAddressesFromASuppressionList",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToRetrieveEmailAddressesFromASuppressionList", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// ResourceKey and ExceptionCode stay the same in every culture while the message text changes,
    /// so those two values, not the wording, identify this case.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-AC4E0F57", "AC4E0F57", "Plugins", "SendGrid", "FailedToSearchCustomFormattingFunctions", "SendGridPelneRexException")]
    public static SendGridPelneRexException FailedToSearchCustomFormattingFunctions(System.Exception exception) => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FailedToSearchCustomFormattingFunctions, exception)
    {
        ExceptionCode = "Plugins-SendGrid-AC4E0F57",
        ResourceKey = "FailedToSearchCustomFormattingFunctions",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Fixed text with no argument. InvalidEmailResultFolderPathFormat further down has its own
    /// code, and neither factory records the value that was rejected.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-F8ED1D88", "F8ED1D88", "Plugins", "SendGrid", "FolderPathIsNotValid", "SendGridPelneRexException")]
    public static SendGridPelneRexException FolderPathIsNotValid() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.FolderPathIsNotValid)
    {
        ExceptionCode = "Plugins-SendGrid-F8ED1D88",
        ResourceKey = "FolderPathIsNotValid",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("FolderPathIsNotValid", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// This is the only factory taking both a cause and a format argument. Its parameter order is
    /// exception first, then arg0, which is the reverse of the base constructor's
    /// message-then-inner order. arg0 is formatted into both templates, and the exception becomes
    /// InnerException.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-FAC977A8", "FAC977A8", "Plugins", "SendGrid", "InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent", "SendGridPelneRexException")]
    public static SendGridPelneRexException InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent(System.Exception exception, object arg0) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent, arg0), exception)
    {
        ExceptionCode = "Plugins-SendGrid-FAC977A8",
        ResourceKey = "InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("InvalidContentDetectedWhenDeserializingUnsubscribeJSONContent", System.Globalization.CultureInfo.InvariantCulture), arg0)
    }.AddMetadata();

    /// <summary>
    /// Fixed resource text; the offending value is not recorded on the instance, so only the code
    /// and key describe the case.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-8FA52792", "8FA52792", "Plugins", "SendGrid", "InvalidEmailResultFolderPathFormat", "SendGridPelneRexException")]
    public static SendGridPelneRexException InvalidEmailResultFolderPathFormat() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.InvalidEmailResultFolderPathFormat)
    {
        ExceptionCode = "Plugins-SendGrid-8FA52792",
        ResourceKey = "InvalidEmailResultFolderPathFormat",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("InvalidEmailResultFolderPathFormat", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Culture belongs to the shared resource class and is read afresh on every call. Any change to
    /// it affects the language and the InvariantMessage of every later factory call in this class.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-DB11789D", "DB11789D", "Plugins", "SendGrid", "InvalidOrMissingHttpRequestBody", "SendGridPelneRexException")]
    public static SendGridPelneRexException InvalidOrMissingHttpRequestBody() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.InvalidOrMissingHttpRequestBody)
    {
        ExceptionCode = "Plugins-SendGrid-DB11789D",
        ResourceKey = "InvalidOrMissingHttpRequestBody",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("InvalidOrMissingHttpRequestBody", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// The value that was rejected is neither part of the message nor set as metadata here.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-F81F1A07", "F81F1A07", "Plugins", "SendGrid", "InvalidUsername", "SendGridPelneRexException")]
    public static SendGridPelneRexException InvalidUsername() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.InvalidUsername)
    {
        ExceptionCode = "Plugins-SendGrid-F81F1A07",
        ResourceKey = "InvalidUsername",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("InvalidUsername", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Despite the name, the factory only builds the object; whether sending stops depends on the
    /// caller throwing it.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-3B2CC900", "3B2CC900", "Plugins", "SendGrid", "MailMergeIdIsMissingSendingWillBeTerminated", "SendGridPelneRexException")]
    public static SendGridPelneRexException MailMergeIdIsMissingSendingWillBeTerminated() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.MailMergeIdIsMissingSendingWillBeTerminated)
    {
        ExceptionCode = "Plugins-SendGrid-3B2CC900",
        ResourceKey = "MailMergeIdIsMissingSendingWillBeTerminated",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("MailMergeIdIsMissingSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Formats arg0 into the message. An arg0 whose ToString returns null is rendered as an empty
    /// string, the same as a null arg0.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-20E7B4F3", "20E7B4F3", "Plugins", "SendGrid", "MailMergeOutputForContentIsEmpty", "SendGridPelneRexException")]
    public static SendGridPelneRexException MailMergeOutputForContentIsEmpty(object arg0) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.MailMergeOutputForContentIsEmpty, arg0))
    {
        ExceptionCode = "Plugins-SendGrid-20E7B4F3",
        ResourceKey = "MailMergeOutputForContentIsEmpty",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("MailMergeOutputForContentIsEmpty", System.Globalization.CultureInfo.InvariantCulture), arg0)
    }.AddMetadata();

    /// <summary>
    /// As with MailMergeIdIsMissingSendingWillBeTerminated, nothing here halts a send. It returns
    /// the instance for the caller to throw, and the two cases stay distinguishable by code.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-C1867C0", "C1867C0", "Plugins", "SendGrid", "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", "SendGridPelneRexException")]
    public static SendGridPelneRexException NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated)
    {
        ExceptionCode = "Plugins-SendGrid-C1867C0",
        ResourceKey = "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Has a separate code and key from TemplateForMailMergeCouldNotBeFound at the end of the
    /// class, so the two are reported under different identifiers.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-FE636FE8", "FE636FE8", "Plugins", "SendGrid", "NoTemplateHasBeenGeneratedForMailMerge", "SendGridPelneRexException")]
    public static SendGridPelneRexException NoTemplateHasBeenGeneratedForMailMerge() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.NoTemplateHasBeenGeneratedForMailMerge)
    {
        ExceptionCode = "Plugins-SendGrid-FE636FE8",
        ResourceKey = "NoTemplateHasBeenGeneratedForMailMerge",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Pairs with SomeOfTheEmailAddressesFoundInSeedsAreInvalid. Both take no argument, so neither
    /// message lists the addresses in question.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-AE4EA8EA", "AE4EA8EA", "Plugins", "SendGrid", "NoValidEmailAddressEsHaveBeenFoundInSeeds", "SendGridPelneRexException")]
    public static SendGridPelneRexException NoValidEmailAddressEsHaveBeenFoundInSeeds() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.NoValidEmailAddressEsHaveBeenFoundInSeeds)
    {
        ExceptionCode = "Plugins-SendGrid-AE4EA8EA",
        ResourceKey = "NoValidEmailAddressEsHaveBeenFoundInSeeds",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("NoValidEmailAddressEsHaveBeenFoundInSeeds", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// This is the only factory with two format arguments: arg0 fills {0} and arg1 fills {1} in
    /// each template. For example, with a template "{0} errors in {1}", arg0 = 3 and arg1 = "batch"
    /// give "3 errors in batch". A template referring to {2} throws FormatException, and one using
    /// only {0} drops arg1 without error.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-723F3C90", "723F3C90", "Plugins", "SendGrid", "OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles", "SendGridPelneRexException")]
    public static SendGridPelneRexException OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles(object arg0, object arg1) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles, arg0, arg1))
    {
        ExceptionCode = "Plugins-SendGrid-723F3C90",
        ResourceKey = "OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("OneOrMoreErrorsHaveBeenDetectedWhileGeneratingMailMergeFiles", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1)
    }.AddMetadata();

    /// <summary>
    /// A no-argument failure with fixed text and no inner exception, so nothing on the instance
    /// shows which step failed beyond its code.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-49A15A26", "49A15A26", "Plugins", "SendGrid", "ProcessFailed", "SendGridPelneRexException")]
    public static SendGridPelneRexException ProcessFailed() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.ProcessFailed)
    {
        ExceptionCode = "Plugins-SendGrid-49A15A26",
        ResourceKey = "ProcessFailed",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("ProcessFailed", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// No argument is passed in, unlike AlreadyExistsInFileHeaders, which formats its argument into
    /// the message.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-BAF593C3", "BAF593C3", "Plugins", "SendGrid", "RecipientsHeaderFileIsMissing", "SendGridPelneRexException")]
    public static SendGridPelneRexException RecipientsHeaderFileIsMissing() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.RecipientsHeaderFileIsMissing)
    {
        ExceptionCode = "Plugins-SendGrid-BAF593C3",
        ResourceKey = "RecipientsHeaderFileIsMissing",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("RecipientsHeaderFileIsMissing", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Takes no argument naming the absent parameters, so the text is identical on every call
    /// within one culture.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-6747EF73", "6747EF73", "Plugins", "SendGrid", "RequiredParametersToBuildMailingListAreMissing", "SendGridPelneRexException")]
    public static SendGridPelneRexException RequiredParametersToBuildMailingListAreMissing() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.RequiredParametersToBuildMailingListAreMissing)
    {
        ExceptionCode = "Plugins-SendGrid-6747EF73",
        ResourceKey = "RequiredParametersToBuildMailingListAreMissing",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("RequiredParametersToBuildMailingListAreMissing", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// SenderEmailAddressIsMissing and SenderNameIsMissing use separate codes, so a caller can tell
    /// the two cases apart by ExceptionCode.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-69EA9567", "69EA9567", "Plugins", "SendGrid", "SenderEmailAddressIsMissing", "SendGridPelneRexException")]
    public static SendGridPelneRexException SenderEmailAddressIsMissing() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.SenderEmailAddressIsMissing)
    {
        ExceptionCode = "Plugins-SendGrid-69EA9567",
        ResourceKey = "SenderEmailAddressIsMissing",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("SenderEmailAddressIsMissing", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Its code differs from SenderEmailAddressIsMissing's, although both keys sit in the same
    /// "SendGrid" resource file and "Plugins" group.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-766E30D0", "766E30D0", "Plugins", "SendGrid", "SenderNameIsMissing", "SendGridPelneRexException")]
    public static SendGridPelneRexException SenderNameIsMissing() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.SenderNameIsMissing)
    {
        ExceptionCode = "Plugins-SendGrid-766E30D0",
        ResourceKey = "SenderNameIsMissing",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("SenderNameIsMissing", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Distinct from FailedToCreateMailingList: this one carries no inner exception, while that one
    /// wraps the exception it is given.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-80F28B3B", "80F28B3B", "Plugins", "SendGrid", "SendingCouldNotBeExecutedNoMailingListHasBeenGenerated", "SendGridPelneRexException")]
    public static SendGridPelneRexException SendingCouldNotBeExecutedNoMailingListHasBeenGenerated() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.SendingCouldNotBeExecutedNoMailingListHasBeenGenerated)
    {
        ExceptionCode = "Plugins-SendGrid-80F28B3B",
        ResourceKey = "SendingCouldNotBeExecutedNoMailingListHasBeenGenerated",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("SendingCouldNotBeExecutedNoMailingListHasBeenGenerated", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Formats arg0 into both messages. If one template lacks {0}, the argument is ignored there
    /// without error, and the localized and invariant messages then differ in detail.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-811E2D60", "811E2D60", "Plugins", "SendGrid", "SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved", "SendGridPelneRexException")]
    public static SendGridPelneRexException SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved(object arg0) => new SendGridPelneRexException(string.Format(PelneRexExceptions.SendGrid.SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved, arg0))
    {
        ExceptionCode = "Plugins-SendGrid-811E2D60",
        ResourceKey = "SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : string.Format(PelneRexExceptions.SendGrid.ResourceManager.GetString("SharedFolder0DoesNotExistsSendGridEventsCannotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture), arg0)
    }.AddMetadata();

    /// <summary>
    /// A no-argument factory under its own code, separate from
    /// NoValidEmailAddressEsHaveBeenFoundInSeeds.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-56EA1B48", "56EA1B48", "Plugins", "SendGrid", "SomeOfTheEmailAddressesFoundInSeedsAreInvalid", "SendGridPelneRexException")]
    public static SendGridPelneRexException SomeOfTheEmailAddressesFoundInSeedsAreInvalid() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.SomeOfTheEmailAddressesFoundInSeedsAreInvalid)
    {
        ExceptionCode = "Plugins-SendGrid-56EA1B48",
        ResourceKey = "SomeOfTheEmailAddressesFoundInSeedsAreInvalid",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("SomeOfTheEmailAddressesFoundInSeedsAreInvalid", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Fixed text with no argument, so every call produces the same message within a given culture.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-510E6E2F", "510E6E2F", "Plugins", "SendGrid", "TemplateForMailMergeCouldNotBeFound", "SendGridPelneRexException")]
    public static SendGridPelneRexException TemplateForMailMergeCouldNotBeFound() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.TemplateForMailMergeCouldNotBeFound)
    {
        ExceptionCode = "Plugins-SendGrid-510E6E2F",
        ResourceKey = "TemplateForMailMergeCouldNotBeFound",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("TemplateForMailMergeCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// GetString matches keys case-sensitively by default, so this long literal must match the
    /// resource entry exactly, capitalization included, for the invariant lookup to find it.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-118C2CB7", "118C2CB7", "Plugins", "SendGrid", "TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration", "SendGridPelneRexException")]
    public static SendGridPelneRexException TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration)
    {
        ExceptionCode = "Plugins-SendGrid-118C2CB7",
        ResourceKey = "TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("TheSelectedEventsExternalContentProviderDoesnTHaveAnyValidJSONConfiguration", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Carries no inner exception, so no cause travels with the instance; only the code and key
    /// describe it.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-3E9E3ECE", "3E9E3ECE", "Plugins", "SendGrid", "UnableToGenerateSendGridEventsQueryTemplate", "SendGridPelneRexException")]
    public static SendGridPelneRexException UnableToGenerateSendGridEventsQueryTemplate() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.UnableToGenerateSendGridEventsQueryTemplate)
    {
        ExceptionCode = "Plugins-SendGrid-3E9E3ECE",
        ResourceKey = "UnableToGenerateSendGridEventsQueryTemplate",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("UnableToGenerateSendGridEventsQueryTemplate", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();

    /// <summary>
    /// Like every named factory above, it returns the result of AddMetadata, so whatever
    /// AddMetadata does to the object is included in what callers receive.
    /// </summary>
    [ExceptionDisplay("Plugins-SendGrid-F4FBE11F", "F4FBE11F", "Plugins", "SendGrid", "UserAccountNotFound", "SendGridPelneRexException")]
    public static SendGridPelneRexException UserAccountNotFound() => new SendGridPelneRexException(PelneRexExceptions.SendGrid.UserAccountNotFound)
    {
        ExceptionCode = "Plugins-SendGrid-F4FBE11F",
        ResourceKey = "UserAccountNotFound",
        ResourceFileName = "SendGrid",
        ResourceGroupName = "Plugins",

        InvariantMessage = PelneRexExceptions.SendGrid.Culture.IsInvariantUICulture()
            ? null
            : PelneRexExceptions.SendGrid.ResourceManager.GetString("UserAccountNotFound", System.Globalization.CultureInfo.InvariantCulture)
    }.AddMetadata();
}
