/*
 * Builds typed exceptions for the ExactTarget plugin area. Each one carries a message, an error
 * code, a resource key, and a resource file and group name. The three constructors set a default
 * code and the "DynamicMessage" key for text the caller supplies. Each static factory instead
 * reads a localized template from PelneRexExceptions.ExactTarget, fills any placeholders with
 * string.Format, and replaces the defaults through an object initializer. When the resource
 * culture is not the invariant UI culture, an invariant-culture rendering of the same template
 * goes into InvariantMessage. Every factory passes the built instance through AddMetadata and
 * returns the result of that call.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Extends PelneRexException and sets its ResourceFileName, ResourceGroupName, ResourceKey,
/// ExceptionCode and InvariantMessage properties. Every instance built here uses file "ExactTarget"
/// and group "Plugins"; only the key, the code and the message differ between factories. Each
/// ExceptionDisplay attribute repeats the code, its suffix, the group, the file, the factory name
/// and the class name, so a renamed factory or a changed code must be edited in both places.
/// </summary>
public class ExactTargetPelneRexException : PelneRexException
{
    /// <summary>
    /// The base constructor runs before this body, so these four assignments replace any defaults
    /// PelneRexException sets for the same properties. No message is passed, so Message is whatever
    /// the base parameterless constructor gives.
    /// </summary>
    public ExactTargetPelneRexException()
        : base()
    {
        ResourceFileName = "ExactTarget";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-ExactTarget-0000000";
    }

    /// <summary>
    /// The text is used exactly as passed. The key "DynamicMessage" does not name one of this
    /// class's templates, and no InvariantMessage is computed, so the same string serves every
    /// culture.
    /// </summary>
    public ExactTargetPelneRexException(string message)
        : base(message)
    {
        ResourceFileName = "ExactTarget";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-ExactTarget-0000000";
    }

    /// <summary>
    /// Same defaults as the single-argument constructor; the base call also keeps the inner
    /// exception, so the original failure and its stack trace stay reachable through
    /// InnerException.
    /// </summary>
    public ExactTargetPelneRexException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "ExactTarget";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-ExactTarget-0000000";
    }

    /// <summary>
    /// The attribute's full code "Plugins-ExactTarget-0000000" matches the code the constructors
    /// assign, and its suffix "0000000" is the part after the last dash. AddMetadata is called only
    /// after the constructor has set the code and key, so it receives an instance whose properties
    /// this class will not change again.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-0000000", "0000000", "Plugins", "ExactTarget", "WithMessage", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException WithMessage(string message) => new ExactTargetPelneRexException(message).AddMetadata();

    /// <summary>
    /// Gives the same code, key and untranslated message as the single-argument version, plus an
    /// inner exception. It has no ExceptionDisplay attribute of its own.
    /// </summary>
    public static ExactTargetPelneRexException WithMessage(string message, Exception exception) => new ExactTargetPelneRexException(message, exception).AddMetadata();

    /// <summary>
    /// For factories like this one, the fifth attribute argument is the factory's own name, and it
    /// also serves as the resource key and the name of the property read from
    /// PelneRexExceptions.ExactTarget. A new entry must keep all three spellings equal to the
    /// resource name.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-F72DF352", "F72DF352", "Plugins", "ExactTarget", "AttributeParameterIsNotSupportedInDatabaseQueries", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException AttributeParameterIsNotSupportedInDatabaseQueries()
    {
        // The localized text comes from the strongly typed resource property, which honours
        // PelneRexExceptions.ExactTarget.Culture when that is set.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.AttributeParameterIsNotSupportedInDatabaseQueries)
        {
            ExceptionCode = "Plugins-ExactTarget-F72DF352",
            ResourceKey = "AttributeParameterIsNotSupportedInDatabaseQueries",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        // When the resource culture is already the invariant UI culture, Message was read in that
        // culture. The second lookup would add nothing, so it is skipped and InvariantMessage is
        // not assigned here.
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // ResourceManager.GetString reads the invariant culture, not the resource class's
            // Culture; both lookups must use the same key as ResourceKey above.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("AttributeParameterIsNotSupportedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs last, after InvariantMessage may have been filled. The instance it gets
        // already has its final code, key, file, group and both forms of the message, where they
        // differ.
        return result.AddMetadata();
    }

    /// <summary>
    /// Takes no arguments, so the message is the resource text verbatim. The attribute's code and
    /// the ExceptionCode in the initializer below must stay identical for this entry to be listed
    /// under the right code.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-69D931FD", "69D931FD", "Plugins", "ExactTarget", "DataExtensionWasNotCreated", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException DataExtensionWasNotCreated()
    {
        // Object initializers run after the constructor body. The constructor's "DynamicMessage"
        // key and "Plugins-ExactTarget-0000000" code are therefore overwritten with this entry's
        // values before AddMetadata or any caller reads them.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.DataExtensionWasNotCreated)
        {
            ExceptionCode = "Plugins-ExactTarget-69D931FD",
            ResourceKey = "DataExtensionWasNotCreated",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        // The culture checked is the resource class's own Culture property, not the thread's UI
        // culture. The invariant copy is made only when that property names a non-invariant
        // culture.
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // ResourceManager.GetString returns null when neither the invariant culture nor its
            // fallback resources hold the key. In that case InvariantMessage becomes null rather
            // than a copy of Message.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("DataExtensionWasNotCreated", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata's return value is what the caller gets, so whatever that call does to the
        // instance is part of what this factory hands out.
        return result.AddMetadata();
    }

    /// <summary>
    /// Takes one placeholder value, arg0, which fills index {0} of the template. It is typed
    /// object, so any value can be passed and is rendered through its string form.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-E7FA1B7C", "E7FA1B7C", "Plugins", "ExactTarget", "EmailNameWithPreviousExecutionsCannotBeUsed", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException EmailNameWithPreviousExecutionsCannotBeUsed(object arg0)
    {
        // string.Format replaces {0} with arg0's string form; a null arg0 becomes an empty string.
        // If the template were "Name {0} is in use" and arg0 were "Welcome", Message would read
        // "Name Welcome is in use".
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.EmailNameWithPreviousExecutionsCannotBeUsed, arg0))
        {
            ExceptionCode = "Plugins-ExactTarget-E7FA1B7C",
            ResourceKey = "EmailNameWithPreviousExecutionsCannotBeUsed",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The invariant template gets the same arg0. The string.Format overload without a
            // provider formats the argument with the current culture, so a number or date in arg0
            // follows the thread culture even in InvariantMessage. If GetString returns null here,
            // string.Format throws ArgumentNullException and no exception object is returned.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("EmailNameWithPreviousExecutionsCannotBeUsed", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // Both Message and InvariantMessage have been filled in from the same arg0 by this point,
        // so the two differ only in template language.
        return result.AddMetadata();
    }

    /// <summary>
    /// No placeholders; this and the other parameterless factories differ only in key, code and
    /// resource property.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-32BED36", "32BED36", "Plugins", "ExactTarget", "EmailTemplateImageNotFound", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException EmailTemplateImageNotFound()
    {
        // The resource property is read at call time, so changing
        // PelneRexExceptions.ExactTarget.Culture beforehand changes the language of Message.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.EmailTemplateImageNotFound)
        {
            ExceptionCode = "Plugins-ExactTarget-32BED36",
            ResourceKey = "EmailTemplateImageNotFound",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // No string.Format here, because the template has no arguments. Braces in the
            // invariant text are therefore stored as they are, not treated as placeholders.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("EmailTemplateImageNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Message comes straight from the EncryptedDataIsNotValid resource. Nothing about the failing
    /// data is passed in, so callers that need it must log it separately.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-BD99CEB", "BD99CEB", "Plugins", "ExactTarget", "EncryptedDataIsNotValid", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException EncryptedDataIsNotValid()
    {
        // The key written into ResourceKey must equal the property name read here, so later
        // lookups by key find the same template.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.EncryptedDataIsNotValid)
        {
            ExceptionCode = "Plugins-ExactTarget-BD99CEB",
            ResourceKey = "EncryptedDataIsNotValid",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The invariant lookup uses the literal key string rather than the property. Renaming
            // the resource entry means updating this string, the property access, ResourceKey and
            // the attribute together.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("EncryptedDataIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Takes two values for placeholders {0} and {1}, in that order; swapping the arguments at a
    /// call site swaps them in the text.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-27B23959", "27B23959", "Plugins", "ExactTarget", "ErrorImportingData", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException ErrorImportingData(object arg0, object arg1)
    {
        // With a hypothetical template "Import {0} failed: {1}", arg0 = 12 and arg1 = "timeout",
        // Message would be "Import 12 failed: timeout". A template that used {2} would make
        // string.Format throw FormatException, because only two values are supplied.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.ErrorImportingData, arg0, arg1))
        {
            ExceptionCode = "Plugins-ExactTarget-27B23959",
            ResourceKey = "ErrorImportingData",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Formats the invariant template with the same two arguments, so both messages name
            // the same values.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ErrorImportingData", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Two placeholder values, handled exactly as in ErrorImportingData but under a different key
    /// and code.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-BC7A1DDD", "BC7A1DDD", "Plugins", "ExactTarget", "ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned(object arg0, object arg1)
    {
        // The localized template decides where arg0 and arg1 appear; a translation may reorder {0}
        // and {1} without any change to this call.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned, arg0, arg1))
        {
            ExceptionCode = "Plugins-ExactTarget-BC7A1DDD",
            ResourceKey = "ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // If the invariant template uses fewer placeholders than the localized one, the extra
            // arguments are ignored; string.Format only fails on an index with no matching
            // argument.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Two values; their meaning is set only by the resource template, since this factory gives
    /// them no names.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-F5295A0C", "F5295A0C", "Plugins", "ExactTarget", "ExactTargetCheckingEventType", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException ExactTargetCheckingEventType(object arg0, object arg1)
    {
        // Message is built eagerly here, so any ToString calls on arg0 and arg1 happen when the
        // exception is created, not when it is logged.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.ExactTargetCheckingEventType, arg0, arg1))
        {
            ExceptionCode = "Plugins-ExactTarget-F5295A0C",
            ResourceKey = "ExactTargetCheckingEventType",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The arguments are formatted again for the invariant copy, so ToString runs a second
            // time on each argument when the culture is not invariant.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ExactTargetCheckingEventType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// The only factory here with five placeholder values, {0} through {4}; call sites must pass
    /// them in the order the template expects.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-7AA11219", "7AA11219", "Plugins", "ExactTarget", "ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode(object arg0, object arg1, object arg2, object arg3, object arg4)
    {
        // Every index from {0} to {4} has a matching argument. A template referring to {5} would
        // throw FormatException while this exception is being created.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode, arg0, arg1, arg2, arg3, arg4))
        {
            ExceptionCode = "Plugins-ExactTarget-7AA11219",
            ResourceKey = "ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Uses the same five arguments in the same order for the invariant rendering, keeping
            // both messages in step.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2, arg3, arg4);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Three placeholder values, {0}, {1} and {2}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-1CEA580A", "1CEA580A", "Plugins", "ExactTarget", "ExactTargetErrorWithIDAndStatus", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException ExactTargetErrorWithIDAndStatus(object arg0, object arg1, object arg2)
    {
        // With a hypothetical template "Error {0}: {1} ({2})" and arguments 7, "Failed", "OK",
        // Message would be "Error 7: Failed (OK)".
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.ExactTargetErrorWithIDAndStatus, arg0, arg1, arg2))
        {
            ExceptionCode = "Plugins-ExactTarget-1CEA580A",
            ResourceKey = "ExactTargetErrorWithIDAndStatus",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The three arguments are formatted once more against the invariant template.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ExactTargetErrorWithIDAndStatus", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Wraps a lower-level exception. The message is the fixed resource text, and the cause travels
    /// only as InnerException, not inside the text.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-CEB006FB", "CEB006FB", "Plugins", "ExactTarget", "FailedToCreateANewChannelEmailDataTransferChannelObject", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException FailedToCreateANewChannelEmailDataTransferChannelObject(System.Exception exception)
    {
        // The two-argument constructor forwards exception to the base as the inner exception. A
        // null exception yields an instance with no InnerException.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.FailedToCreateANewChannelEmailDataTransferChannelObject, exception)
        {
            ExceptionCode = "Plugins-ExactTarget-CEB006FB",
            ResourceKey = "FailedToCreateANewChannelEmailDataTransferChannelObject",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // InvariantMessage holds just the resource text; details of the inner exception are
            // reached through InnerException, not through either message.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("FailedToCreateANewChannelEmailDataTransferChannelObject", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata sees the inner exception already attached, because the constructor set it
        // before the initializer ran.
        return result.AddMetadata();
    }

    /// <summary>
    /// Same inner-exception pattern as the previous factory, under its own key and code.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-B488B11A", "B488B11A", "Plugins", "ExactTarget", "FailedToCreateANewChannelExactTargetEmailChannelObject", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException FailedToCreateANewChannelExactTargetEmailChannelObject(System.Exception exception)
    {
        // The caught exception is passed through untouched, so its type and stack trace survive
        // for logging.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.FailedToCreateANewChannelExactTargetEmailChannelObject, exception)
        {
            ExceptionCode = "Plugins-ExactTarget-B488B11A",
            ResourceKey = "FailedToCreateANewChannelExactTargetEmailChannelObject",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Plain lookup with no formatting, since the template takes no arguments.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("FailedToCreateANewChannelExactTargetEmailChannelObject", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Inner-exception factory; the cause goes to InnerException and the text is fixed.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-C9119446", "C9119446", "Plugins", "ExactTarget", "FailedToCreateANewExactTargetSMSChannelObject", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException FailedToCreateANewExactTargetSMSChannelObject(System.Exception exception)
    {
        // Message and InnerException are set together by the base constructor, before the
        // initializer assigns the code and key.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.FailedToCreateANewExactTargetSMSChannelObject, exception)
        {
            ExceptionCode = "Plugins-ExactTarget-C9119446",
            ResourceKey = "FailedToCreateANewExactTargetSMSChannelObject",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Only the resource text is copied in the invariant culture; the inner exception's
            // message is not translated.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("FailedToCreateANewExactTargetSMSChannelObject", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Inner-exception factory whose key is the longest in the class; the attribute, ResourceKey
    /// and both lookups all use that full name.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-BBF29EE8", "BBF29EE8", "Plugins", "ExactTarget", "FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials(System.Exception exception)
    {
        // The caught exception becomes InnerException, so the original error stays next to this
        // fixed message.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials, exception)
        {
            ExceptionCode = "Plugins-ExactTarget-BBF29EE8",
            ResourceKey = "FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The literal key must match the resource entry character for character. A mismatch
            // makes GetString return null and leaves InvariantMessage null.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("FailedToImportEmailStatesViaDataManagementFileImportJobVerifyIfDataManagementServerIsRunningAndProvidedAValidCredentials", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments. The file's path is not part of the message, so callers must record it
    /// elsewhere if it is needed.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-96A11C2B", "96A11C2B", "Plugins", "ExactTarget", "FileToDecryptNotFound", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException FileToDecryptNotFound()
    {
        // Reads the FileToDecryptNotFound template in the resource class's current Culture.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.FileToDecryptNotFound)
        {
            ExceptionCode = "Plugins-ExactTarget-96A11C2B",
            ResourceKey = "FileToDecryptNotFound",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant copy of the same template, made only for non-invariant cultures.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("FileToDecryptNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Mirrors FileToDecryptNotFound with its own key and code. The two must not share a code, or
    /// their attribute entries would collide.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-728A9BD", "728A9BD", "Plugins", "ExactTarget", "FileToEncryptNotFound", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException FileToEncryptNotFound()
    {
        // Message is the localized resource text with no substitution.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.FileToEncryptNotFound)
        {
            ExceptionCode = "Plugins-ExactTarget-728A9BD",
            ResourceKey = "FileToEncryptNotFound",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Gives the invariant text; null if the key has no invariant entry.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("FileToEncryptNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; the template text alone describes the condition.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-D2455D8A", "D2455D8A", "Plugins", "ExactTarget", "ImportTaskIdWasNotGenerated", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException ImportTaskIdWasNotGenerated()
    {
        // The initializer sets all four resource properties, so none of the constructor's defaults
        // survive.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.ImportTaskIdWasNotGenerated)
        {
            ExceptionCode = "Plugins-ExactTarget-D2455D8A",
            ResourceKey = "ImportTaskIdWasNotGenerated",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Skipped entirely under the invariant culture, leaving InvariantMessage as the base
            // class leaves it.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("ImportTaskIdWasNotGenerated", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Two placeholder values for {0} and {1}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-5FF30D1A", "5FF30D1A", "Plugins", "ExactTarget", "ImportTimedOut", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException ImportTimedOut(object arg0, object arg1)
    {
        // If arg0 and arg1 were 30 and "minutes" and the template were "Stopped after {0} {1}",
        // Message would be "Stopped after 30 minutes".
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.ImportTimedOut, arg0, arg1))
        {
            ExceptionCode = "Plugins-ExactTarget-5FF30D1A",
            ResourceKey = "ImportTimedOut",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The invariant copy formats the same two values, with number formatting still
            // following the current thread culture.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("ImportTimedOut", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; a fixed message.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-1C7F1AB3", "1C7F1AB3", "Plugins", "ExactTarget", "NeitherEmailAddressNorSubscriberKeyIsConfigured", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException NeitherEmailAddressNorSubscriberKeyIsConfigured()
    {
        // Reads the NeitherEmailAddressNorSubscriberKeyIsConfigured template from the resource
        // class.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.NeitherEmailAddressNorSubscriberKeyIsConfigured)
        {
            ExceptionCode = "Plugins-ExactTarget-1C7F1AB3",
            ResourceKey = "NeitherEmailAddressNorSubscriberKeyIsConfigured",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Same key as ResourceKey, looked up in the invariant culture.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("NeitherEmailAddressNorSubscriberKeyIsConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; fixed text under its own key and code.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-5507B6C8", "5507B6C8", "Plugins", "ExactTarget", "NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud()
    {
        // Message comes from the resource property, whose culture may differ from the thread's UI
        // culture.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud)
        {
            ExceptionCode = "Plugins-ExactTarget-5507B6C8",
            ResourceKey = "NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant form of the same template, used when the localized one is in another
            // language.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// One placeholder value for {0}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-95F4DC4D", "95F4DC4D", "Plugins", "ExactTarget", "NoEmailSendResultsFound", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException NoEmailSendResultsFound(object arg0)
    {
        // A null arg0 becomes an empty string in Message rather than causing an error.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.NoEmailSendResultsFound, arg0))
        {
            ExceptionCode = "Plugins-ExactTarget-95F4DC4D",
            ResourceKey = "NoEmailSendResultsFound",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The invariant template receives the same arg0.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoEmailSendResultsFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; the message does not say which key ring was searched.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-379F7FA8", "379F7FA8", "Plugins", "ExactTarget", "NoEncryptionKeyFoundInPublicKeyRing", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException NoEncryptionKeyFoundInPublicKeyRing()
    {
        // Fixed localized text under the NoEncryptionKeyFoundInPublicKeyRing key.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.NoEncryptionKeyFoundInPublicKeyRing)
        {
            ExceptionCode = "Plugins-ExactTarget-379F7FA8",
            ResourceKey = "NoEncryptionKeyFoundInPublicKeyRing",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Literal key lookup in the invariant culture; keep it in step with ResourceKey above.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoEncryptionKeyFoundInPublicKeyRing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Two placeholder values, {0} then {1}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-89FDA9EA", "89FDA9EA", "Plugins", "ExactTarget", "NoImportResultsFound", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException NoImportResultsFound(object arg0, object arg1)
    {
        // Passing the arguments in the other order swaps them in the text, since the template
        // alone places them.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.NoImportResultsFound, arg0, arg1))
        {
            ExceptionCode = "Plugins-ExactTarget-89FDA9EA",
            ResourceKey = "NoImportResultsFound",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Formats the invariant template with the same two arguments.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoImportResultsFound", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; fixed text.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-242F61D2", "242F61D2", "Plugins", "ExactTarget", "NoImportSummaryRetrievedFromSalesforceMarketingCloud", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException NoImportSummaryRetrievedFromSalesforceMarketingCloud()
    {
        // All resource properties are set here so the instance is fully identified before
        // AddMetadata.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.NoImportSummaryRetrievedFromSalesforceMarketingCloud)
        {
            ExceptionCode = "Plugins-ExactTarget-242F61D2",
            ResourceKey = "NoImportSummaryRetrievedFromSalesforceMarketingCloud",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant lookup of the same key, only for non-invariant resource cultures.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoImportSummaryRetrievedFromSalesforceMarketingCloud", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; the message names no key identifier.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-5F6DED8F", "5F6DED8F", "Plugins", "ExactTarget", "NoPrivateKeyFoundInSecretKey", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException NoPrivateKeyFoundInSecretKey()
    {
        // Reads the NoPrivateKeyFoundInSecretKey template.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.NoPrivateKeyFoundInSecretKey)
        {
            ExceptionCode = "Plugins-ExactTarget-5F6DED8F",
            ResourceKey = "NoPrivateKeyFoundInSecretKey",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Copy of the template in the invariant culture.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoPrivateKeyFoundInSecretKey", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// One placeholder value for {0}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-DCDE3D34", "DCDE3D34", "Plugins", "ExactTarget", "NoRecordsWereImportedSuccessfullyToTheDataExtension", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException NoRecordsWereImportedSuccessfullyToTheDataExtension(object arg0)
    {
        // If arg0 were "Subscribers" and the template were "Nothing imported into {0}", Message
        // would be "Nothing imported into Subscribers".
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.NoRecordsWereImportedSuccessfullyToTheDataExtension, arg0))
        {
            ExceptionCode = "Plugins-ExactTarget-DCDE3D34",
            ResourceKey = "NoRecordsWereImportedSuccessfullyToTheDataExtension",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The same arg0 goes into the invariant rendering.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("NoRecordsWereImportedSuccessfullyToTheDataExtension", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; raised without any detail beyond the fixed text.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-F4944F7D", "F4944F7D", "Plugins", "ExactTarget", "PrivateKeyWasNotProvided", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException PrivateKeyWasNotProvided()
    {
        // Fixed localized text, distinct from NoPrivateKeyFoundInSecretKey by key and code.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.PrivateKeyWasNotProvided)
        {
            ExceptionCode = "Plugins-ExactTarget-F4944F7D",
            ResourceKey = "PrivateKeyWasNotProvided",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant copy under the same literal key.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("PrivateKeyWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Two placeholder values, {0} and {1}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-F97A249D", "F97A249D", "Plugins", "ExactTarget", "RetrieveErrorFor", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException RetrieveErrorFor(object arg0, object arg1)
    {
        // Both values are rendered when the exception is built, so later changes to the objects do
        // not change Message.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.RetrieveErrorFor, arg0, arg1))
        {
            ExceptionCode = "Plugins-ExactTarget-F97A249D",
            ResourceKey = "RetrieveErrorFor",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The invariant rendering uses the same two arguments.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("RetrieveErrorFor", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// One placeholder value, {0}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-9A504D20", "9A504D20", "Plugins", "ExactTarget", "SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState(object arg0)
    {
        // The value is inserted wherever the localized template puts {0}, which may differ by
        // language.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState, arg0))
        {
            ExceptionCode = "Plugins-ExactTarget-9A504D20",
            ResourceKey = "SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Same arg0 for the invariant copy.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("SalesforceMarketingCloudRetrievingSendMetricsFinishedWithAnErrorState", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// One placeholder value, {0}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-B2BE2225", "B2BE2225", "Plugins", "ExactTarget", "SendClassificationNotFound", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException SendClassificationNotFound(object arg0)
    {
        // A null arg0 renders as an empty string, leaving a gap in the sentence rather than
        // failing.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.SendClassificationNotFound, arg0))
        {
            ExceptionCode = "Plugins-ExactTarget-B2BE2225",
            ResourceKey = "SendClassificationNotFound",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The invariant template is formatted with the same value.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("SendClassificationNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// One placeholder value, {0}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-FD80C2AE", "FD80C2AE", "Plugins", "ExactTarget", "SendLogDataExtensionIsNotValid", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException SendLogDataExtensionIsNotValid(object arg0)
    {
        // Formats the SendLogDataExtensionIsNotValid template with arg0.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.SendLogDataExtensionIsNotValid, arg0))
        {
            ExceptionCode = "Plugins-ExactTarget-FD80C2AE",
            ResourceKey = "SendLogDataExtensionIsNotValid",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant rendering with the same arg0. It throws ArgumentNullException if the
            // invariant entry is missing, because string.Format rejects a null format string.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("SendLogDataExtensionIsNotValid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// One placeholder value; a separate entry from SendLogDataExtensionIsNotValid with its own
    /// code.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-AB04FFA", "AB04FFA", "Plugins", "ExactTarget", "SendLogDataExtensionTemplateNotFound", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException SendLogDataExtensionTemplateNotFound(object arg0)
    {
        // Fills {0} of the template-not-found text with arg0.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.SendLogDataExtensionTemplateNotFound, arg0))
        {
            ExceptionCode = "Plugins-ExactTarget-AB04FFA",
            ResourceKey = "SendLogDataExtensionTemplateNotFound",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The same arg0 fills the invariant template.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("SendLogDataExtensionTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; fixed timeout text.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-77CE9F25", "77CE9F25", "Plugins", "ExactTarget", "SMSActivityTimedOutAwaitingNotificationOfCompletion", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException SMSActivityTimedOutAwaitingNotificationOfCompletion()
    {
        // Reads the SMSActivityTimedOutAwaitingNotificationOfCompletion template.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.SMSActivityTimedOutAwaitingNotificationOfCompletion)
        {
            ExceptionCode = "Plugins-ExactTarget-77CE9F25",
            ResourceKey = "SMSActivityTimedOutAwaitingNotificationOfCompletion",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant copy of the same key.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("SMSActivityTimedOutAwaitingNotificationOfCompletion", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; the text does not list the individual send errors.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-15039D28", "15039D28", "Plugins", "ExactTarget", "SMSSendFinishedWithErrors", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException SMSSendFinishedWithErrors()
    {
        // Fixed localized message under the SMSSendFinishedWithErrors key.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.SMSSendFinishedWithErrors)
        {
            ExceptionCode = "Plugins-ExactTarget-15039D28",
            ResourceKey = "SMSSendFinishedWithErrors",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant lookup by the same literal key.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("SMSSendFinishedWithErrors", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; the counterpart of SMSSendFinishedWithErrors with its own code.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-5860ADD5", "5860ADD5", "Plugins", "ExactTarget", "TestSendFinishedWithErrors", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException TestSendFinishedWithErrors()
    {
        // Reads the TestSendFinishedWithErrors template.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.TestSendFinishedWithErrors)
        {
            ExceptionCode = "Plugins-ExactTarget-5860ADD5",
            ResourceKey = "TestSendFinishedWithErrors",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant copy of the template.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("TestSendFinishedWithErrors", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; fixed timeout text.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-8384EBDF", "8384EBDF", "Plugins", "ExactTarget", "TestSendTimedOutAwaitingNotificationOfCompletion", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException TestSendTimedOutAwaitingNotificationOfCompletion()
    {
        // Reads the TestSendTimedOutAwaitingNotificationOfCompletion template in the resource
        // culture.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.TestSendTimedOutAwaitingNotificationOfCompletion)
        {
            ExceptionCode = "Plugins-ExactTarget-8384EBDF",
            ResourceKey = "TestSendTimedOutAwaitingNotificationOfCompletion",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant version, set only when the cultures differ.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("TestSendTimedOutAwaitingNotificationOfCompletion", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Inner-exception factory: fixed text, with the cause kept in InnerException.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-9DEEAEE2", "9DEEAEE2", "Plugins", "ExactTarget", "ThereWasAProblemWithThePrivateKeyRing", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException ThereWasAProblemWithThePrivateKeyRing(System.Exception exception)
    {
        // The caught exception is passed to the base constructor as the inner exception.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.ThereWasAProblemWithThePrivateKeyRing, exception)
        {
            ExceptionCode = "Plugins-ExactTarget-9DEEAEE2",
            ResourceKey = "ThereWasAProblemWithThePrivateKeyRing",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The invariant text is the resource entry alone; the inner exception's message is
            // untouched.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("ThereWasAProblemWithThePrivateKeyRing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// The public-ring counterpart of the previous factory, with its own key and code.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-DC73786C", "DC73786C", "Plugins", "ExactTarget", "ThereWasAProblemWithThePublicKeyRing", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException ThereWasAProblemWithThePublicKeyRing(System.Exception exception)
    {
        // Keeps the given exception as InnerException next to the fixed message.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.ThereWasAProblemWithThePublicKeyRing, exception)
        {
            ExceptionCode = "Plugins-ExactTarget-DC73786C",
            ResourceKey = "ThereWasAProblemWithThePublicKeyRing",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant lookup of the public-ring key.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("ThereWasAProblemWithThePublicKeyRing", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; fixed timeout text.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-7669ED63", "7669ED63", "Plugins", "ExactTarget", "TimedoutWaitingForImagesToUpload", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException TimedoutWaitingForImagesToUpload()
    {
        // Reads the TimedoutWaitingForImagesToUpload template; the key keeps the spelling
        // "Timedout" used in the resource name.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.TimedoutWaitingForImagesToUpload)
        {
            ExceptionCode = "Plugins-ExactTarget-7669ED63",
            ResourceKey = "TimedoutWaitingForImagesToUpload",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The literal key must keep that exact spelling for GetString to find the entry.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("TimedoutWaitingForImagesToUpload", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// One placeholder value, {0}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-3515B12C", "3515B12C", "Plugins", "ExactTarget", "TimeoutHasOccurredWhenPollingRetrieveRequest", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException TimeoutHasOccurredWhenPollingRetrieveRequest(object arg0)
    {
        // With a hypothetical template "Polling {0} timed out" and arg0 = "Request-5", Message
        // would be "Polling Request-5 timed out".
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.TimeoutHasOccurredWhenPollingRetrieveRequest, arg0))
        {
            ExceptionCode = "Plugins-ExactTarget-3515B12C",
            ResourceKey = "TimeoutHasOccurredWhenPollingRetrieveRequest",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The invariant template receives the same arg0.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("TimeoutHasOccurredWhenPollingRetrieveRequest", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// Two placeholder values, {0} and {1}.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-87135097", "87135097", "Plugins", "ExactTarget", "UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus(object arg0, object arg1)
    {
        // Both arguments are formatted into the localized template in the order given.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus, arg0, arg1))
        {
            ExceptionCode = "Plugins-ExactTarget-87135097",
            ResourceKey = "UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // The invariant rendering uses the same pair.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("UnableToGetResultOfStartingUnsubscriberDataExtractRequestIDAndStatus", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; fixed timeout text.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-72652D05", "72652D05", "Plugins", "ExactTarget", "UnsubscribeImportTimedOut", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException UnsubscribeImportTimedOut()
    {
        // Reads the UnsubscribeImportTimedOut template.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.UnsubscribeImportTimedOut)
        {
            ExceptionCode = "Plugins-ExactTarget-72652D05",
            ResourceKey = "UnsubscribeImportTimedOut",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant copy by the same literal key.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("UnsubscribeImportTimedOut", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// No arguments; the text gives no detail about which rows failed.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-5A5B31A7", "5A5B31A7", "Plugins", "ExactTarget", "UnsubscribeImportWithErrors", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException UnsubscribeImportWithErrors()
    {
        // Fixed localized message under the UnsubscribeImportWithErrors key.
        var result = new ExactTargetPelneRexException(PelneRexExceptions.ExactTarget.UnsubscribeImportWithErrors)
        {
            ExceptionCode = "Plugins-ExactTarget-5A5B31A7",
            ResourceKey = "UnsubscribeImportWithErrors",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Invariant lookup of that key.
            result.InvariantMessage = PelneRexExceptions.ExactTarget.ResourceManager.GetString("UnsubscribeImportWithErrors", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }

    /// <summary>
    /// One placeholder value, {0}; the last factory in the class.
    /// </summary>
    [ExceptionDisplay("Plugins-ExactTarget-1FCD8288", "1FCD8288", "Plugins", "ExactTarget", "WaitingHasTimedoutWasNotFound", "ExactTargetPelneRexException")]
    public static ExactTargetPelneRexException WaitingHasTimedoutWasNotFound(object arg0)
    {
        // Fills {0} of the WaitingHasTimedoutWasNotFound template with arg0; null becomes an empty
        // string.
        var result = new ExactTargetPelneRexException(string.Format(PelneRexExceptions.ExactTarget.WaitingHasTimedoutWasNotFound, arg0))
        {
            ExceptionCode = "Plugins-ExactTarget-1FCD8288",
            ResourceKey = "WaitingHasTimedoutWasNotFound",
            ResourceFileName = "ExactTarget",
            ResourceGroupName = "Plugins"
        };
        if (!PelneRexExceptions.ExactTarget.Culture.IsInvariantUICulture())
        {
            // Formats the invariant template with the same arg0, following the same rules as every
            // other one-argument factory here.
            result.InvariantMessage = string.Format(PelneRexExceptions.ExactTarget.ResourceManager.GetString("WaitingHasTimedoutWasNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // Returns the instance after AddMetadata, like every other factory in this class.
        return result.AddMetadata();
    }
}
