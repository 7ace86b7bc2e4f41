/*
 * Builds user-facing exceptions for the ExactTarget plugin, each tagged with the Plugins group,
 * the ExactTarget resource file, a resource key and an exception code. The constructors set the
 * free-text defaults, and WithMessage keeps them. Each named factory overrides the code and key in
 * an object initializer and takes its message from the aliased resource class. It formats in one
 * argument where it accepts one, or attaches a caught exception as the inner exception where it
 * accepts that. It also adds an invariant-culture copy when the resource culture is not the
 * invariant UI culture. All paths finish in AddMetadata<ExactTargetUserException>().
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using ResourceKeys = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.ExactTarget;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Every constructor assigns the same four values, so an instance created with new that never
/// passes through a factory still reports code Plugins-ExactTarget-0000000 and key DynamicMessage.
/// </summary>
public class ExactTargetUserException : UserException
{
    public ExactTargetUserException()
    {
        ResourceFileName = "ExactTarget";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-ExactTarget-0000000";
    }

    public ExactTargetUserException(string message) : base(message)
    {
        ResourceFileName = "ExactTarget";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-ExactTarget-0000000";
    }

    /// <summary>
    /// inner becomes InnerException through the base constructor. FailedToAddPublicKeyFile and
    /// FailedToLoadDataExtensionFolder reach this overload with a resource message instead of
    /// caller text.
    /// </summary>
    public ExactTargetUserException(string message, System.Exception inner) : base(message, inner)
    {
        ResourceFileName = "ExactTarget";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-ExactTarget-0000000";
    }

    /// <summary>
    /// The first argument matches the default code set above; each attributed factory below pairs a
    /// full code with its trailing segment the same way.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-0000000", "0000000", "Plugins", "ExactTarget", "WithMessage", "ExactTargetUserException")]
    public static ExactTargetUserException WithMessage(string message)
    {

        return new ExactTargetUserException(message).AddMetadata<ExactTargetUserException>();
    }

    /// <summary>
    /// This overload has no ExceptionDisplay attribute and sets no InvariantMessage, so the message
    /// exists only in the caller's wording.
    /// </summary>
    public static ExactTargetUserException WithMessage(string message, System.Exception exception)
    {

        return new ExactTargetUserException(message, exception).AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-2ED99B90", "2ED99B90", "Plugins", "ExactTarget", "DataExtensionNotFound", "ExactTargetUserException")]
    public static ExactTargetUserException DataExtensionNotFound(object arg0)
    {
        // The initializer runs after the constructor, replacing Plugins-ExactTarget-0000000 with
        // Plugins-ExactTarget-2ED99B90 and DynamicMessage with DataExtensionNotFound. For arg0
        // "Contacts", any {0} placeholder in the resource text receives "Contacts"; a null arg0
        // becomes an empty string.
        var e = new ExactTargetUserException(string.Format(ResourceKeys.DataExtensionNotFound, arg0)) { ExceptionCode = "Plugins-ExactTarget-2ED99B90", ResourceKey = "DataExtensionNotFound", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            // The invariant copy is formatted with the same arg0, so the two messages differ only
            // in their template; a key missing from the invariant resources would give
            // string.Format a null format and throw.
            e.InvariantMessage = string.Format(ResourceKeys.ResourceManager.GetString("DataExtensionNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return e.AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-6DB57D35", "6DB57D35", "Plugins", "ExactTarget", "FailedToAddPublicKeyFile", "ExactTargetUserException")]
    public static ExactTargetUserException FailedToAddPublicKeyFile(System.Exception exception)
    {
        // The caught exception is passed as the inner exception rather than formatted into the
        // text, so its details stay on InnerException while Message is the fixed resource string.
        var e = new ExactTargetUserException(ResourceKeys.FailedToAddPublicKeyFile, exception) { ExceptionCode = "Plugins-ExactTarget-6DB57D35", ResourceKey = "FailedToAddPublicKeyFile", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("FailedToAddPublicKeyFile", System.Globalization.CultureInfo.InvariantCulture);
        }

        return e.AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-E4070125", "E4070125", "Plugins", "ExactTarget", "FailedToLoadDataExtensionFolder", "ExactTargetUserException")]
    public static ExactTargetUserException FailedToLoadDataExtensionFolder(System.Exception exception)
    {
        // Same inner-exception pattern as the public key factory, under code
        // Plugins-ExactTarget-E4070125.
        var e = new ExactTargetUserException(ResourceKeys.FailedToLoadDataExtensionFolder, exception) { ExceptionCode = "Plugins-ExactTarget-E4070125", ResourceKey = "FailedToLoadDataExtensionFolder", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("FailedToLoadDataExtensionFolder", System.Globalization.CultureInfo.InvariantCulture);
        }

        return e.AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-316BF74D", "316BF74D", "Plugins", "ExactTarget", "MessageLengthExceeded160Characters", "ExactTargetUserException")]
    public static ExactTargetUserException MessageLengthExceeded160Characters()
    {
        // This factory takes no arguments, so the message is the resource string used without
        // formatting.
        var e = new ExactTargetUserException(ResourceKeys.MessageLengthExceeded160Characters) { ExceptionCode = "Plugins-ExactTarget-316BF74D", ResourceKey = "MessageLengthExceeded160Characters", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("MessageLengthExceeded160Characters", System.Globalization.CultureInfo.InvariantCulture);
        }

        return e.AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-A67C9126", "A67C9126", "Plugins", "ExactTarget", "PleaseProvideAPIServiceAddress", "ExactTargetUserException")]
    public static ExactTargetUserException PleaseProvideAPIServiceAddress()
    {
        // Unformatted resource text again; code Plugins-ExactTarget-A67C9126 matches the
        // attribute.
        var e = new ExactTargetUserException(ResourceKeys.PleaseProvideAPIServiceAddress) { ExceptionCode = "Plugins-ExactTarget-A67C9126", ResourceKey = "PleaseProvideAPIServiceAddress", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("PleaseProvideAPIServiceAddress", System.Globalization.CultureInfo.InvariantCulture);
        }

        return e.AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-EED4372C", "EED4372C", "Plugins", "ExactTarget", "PleaseProvideServiceUsername", "ExactTargetUserException")]
    public static ExactTargetUserException PleaseProvideServiceUsername()
    {
        var e = new ExactTargetUserException(ResourceKeys.PleaseProvideServiceUsername) { ExceptionCode = "Plugins-ExactTarget-EED4372C", ResourceKey = "PleaseProvideServiceUsername", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("PleaseProvideServiceUsername", System.Globalization.CultureInfo.InvariantCulture);
        }

        return e.AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-4D877DE", "4D877DE", "Plugins", "ExactTarget", "PleaseProvideTheServicePassword", "ExactTargetUserException")]
    public static ExactTargetUserException PleaseProvideTheServicePassword()
    {
        // The code suffix here is one character shorter than the others, and the initializer and
        // the attribute use the identical string.
        var e = new ExactTargetUserException(ResourceKeys.PleaseProvideTheServicePassword) { ExceptionCode = "Plugins-ExactTarget-4D877DE", ResourceKey = "PleaseProvideTheServicePassword", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("PleaseProvideTheServicePassword", System.Globalization.CultureInfo.InvariantCulture);
        }

        return e.AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-6471DEBD", "6471DEBD", "Plugins", "ExactTarget", "PleaseSelectDataExtensionSubfolder", "ExactTargetUserException")]
    public static ExactTargetUserException PleaseSelectDataExtensionSubfolder()
    {
        // No argument, so the resource string is used verbatim in both cultures.
        var e = new ExactTargetUserException(ResourceKeys.PleaseSelectDataExtensionSubfolder) { ExceptionCode = "Plugins-ExactTarget-6471DEBD", ResourceKey = "PleaseSelectDataExtensionSubfolder", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("PleaseSelectDataExtensionSubfolder", System.Globalization.CultureInfo.InvariantCulture);
        }

        return e.AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-6A9BE1B1", "6A9BE1B1", "Plugins", "ExactTarget", "ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud", "ExactTargetUserException")]
    public static ExactTargetUserException ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud(object arg0)
    {
        // arg0 is formatted into both the localized and the invariant message, so the same passed
        // value appears in each, wherever that template places {0}.
        var e = new ExactTargetUserException(string.Format(ResourceKeys.ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud, arg0)) { ExceptionCode = "Plugins-ExactTarget-6A9BE1B1", ResourceKey = "ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = string.Format(ResourceKeys.ResourceManager.GetString("ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return e.AddMetadata<ExactTargetUserException>();
    }

    [ExceptionDisplay("Plugins-ExactTarget-9D5A10BD", "9D5A10BD", "Plugins", "ExactTarget", "SMSMessageFailedValidationTheLengthExceeded160Characters", "ExactTargetUserException")]
    public static ExactTargetUserException SMSMessageFailedValidationTheLengthExceeded160Characters()
    {
        // This factory is separate from MessageLengthExceeded160Characters, with its own key and
        // code Plugins-ExactTarget-9D5A10BD, so ExceptionCode tells the two apart even if their
        // texts read alike.
        var e = new ExactTargetUserException(ResourceKeys.SMSMessageFailedValidationTheLengthExceeded160Characters) { ExceptionCode = "Plugins-ExactTarget-9D5A10BD", ResourceKey = "SMSMessageFailedValidationTheLengthExceeded160Characters", ResourceFileName = "ExactTarget", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("SMSMessageFailedValidationTheLengthExceeded160Characters", System.Globalization.CultureInfo.InvariantCulture);
        }

        // The exception is returned rather than thrown, so the caller chooses where to throw it
        // and the stack trace is captured at that throw.
        return e.AddMetadata<ExactTargetUserException>();
    }
}
