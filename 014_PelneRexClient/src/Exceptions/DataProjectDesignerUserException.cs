/*
 * Builds the data project designer's user-facing exceptions. The constructors set the shared
 * defaults: ResourceFileName "DataProjectDesigner", group "Client", ResourceKey "DynamicMessage"
 * and the 0000000 code, and the two WithMessage overloads keep these for caller-written text. Each
 * keyed factory reads its message from the matching property of UserExceptions.DataProjectDesigner
 * and replaces the code and key in an object initializer. When the resource class's Culture is not
 * the invariant UI culture, it also stores the same key's invariant text as InvariantMessage. It
 * then returns the result of AddMetadata. The ExceptionDisplay attributes, on all but the
 * two-argument WithMessage, repeat the method's code, suffix, group, file, method name and class.
 */
namespace PelneRex.Client.Exceptions;

using System;
using System.Globalization;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// User exception raised by the data project designer.
/// </summary>
public class DataProjectDesignerUserException : UserException
{
    /// <summary>
    /// Creates a new instance of the DataProjectDesignerUserException class.
    /// </summary>
    public DataProjectDesignerUserException()
    {
        // These four values are the defaults. Every keyed factory below replaces ExceptionCode and
        // ResourceKey and sets the same file and group again, while the WithMessage overloads
        // leave all four as set here.
        ResourceFileName = "DataProjectDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DataProjectDesigner-0000000";
    }

    /// <summary>
    /// Creates a new instance of the DataProjectDesignerUserException class.
    /// </summary>
    public DataProjectDesignerUserException(string message)
        : base(message)
    {
        // The same defaults are set after base(message) has stored the text. The message is used
        // exactly as passed, with no resource lookup and no InvariantMessage.
        ResourceFileName = "DataProjectDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DataProjectDesigner-0000000";
    }

    /// <summary>
    /// Creates a new instance of the DataProjectDesignerUserException class.
    /// </summary>
    public DataProjectDesignerUserException(string message, Exception inner)
        : base(message, inner)
    {
        // base(message, inner) keeps inner as the wrapped cause. The resource properties get the
        // same defaults, so both message-taking constructors give caller-written text the one
        // 0000000 code.
        ResourceFileName = "DataProjectDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DataProjectDesigner-0000000";
    }

    /// <summary>
    /// [Client-DataProjectDesigner-0000000] WithMessage
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-0000000", "0000000", "Client", "DataProjectDesigner", "WithMessage", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException WithMessage(string message)
    {
        // The caller's text goes straight through, so the displayed message is whatever was passed
        // and this method sets no invariant copy. AddMetadata runs on the built instance and its
        // return value is what the caller gets.
        return new DataProjectDesignerUserException(message).AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-0000000] WithMessage
    /// </summary>
    public static DataProjectDesignerUserException WithMessage(string message, Exception exception)
    {
        // This works like the one-argument overload but also records exception as the inner
        // exception. It has no ExceptionDisplay attribute of its own.
        return new DataProjectDesignerUserException(message, exception).AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-B89DE6D0] CurrentDataProjectHasNotBeenInitializedToPreviewFile
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-B89DE6D0", "B89DE6D0", "Client", "DataProjectDesigner", "CurrentDataProjectHasNotBeenInitializedToPreviewFile", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException CurrentDataProjectHasNotBeenInitializedToPreviewFile()
    {
        // The message is the resource property read at call time, so it is in whatever culture the
        // resource class currently resolves. The object initializer runs after the constructor, so
        // its code and key replace the constructor's DynamicMessage and 0000000 defaults.
        var result = new DataProjectDesignerUserException(UserExceptions.DataProjectDesigner.CurrentDataProjectHasNotBeenInitializedToPreviewFile)
        {
            ExceptionCode = "Client-DataProjectDesigner-B89DE6D0",
            ResourceKey = "CurrentDataProjectHasNotBeenInitializedToPreviewFile",
            ResourceFileName = "DataProjectDesigner",
            ResourceGroupName = "Client",
        };
        // A second copy is looked up only when the resource culture is not the invariant UI
        // culture. Otherwise this method leaves InvariantMessage at whatever the constructors and
        // base class leave it.
        if (!UserExceptions.DataProjectDesigner.Culture.IsInvariantUICulture())
        {
            // GetString is called with the invariant culture, which resolves the key against the
            // invariant resources.
            result.InvariantMessage = UserExceptions.DataProjectDesigner.ResourceManager.GetString("CurrentDataProjectHasNotBeenInitializedToPreviewFile", CultureInfo.InvariantCulture);
        }

        // AddMetadata is called after the code, key and InvariantMessage are all set, so any of
        // them it reads are the final values rather than the constructor defaults.
        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-B8A4D008] FailedToAddNewJoinKeyPair
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-B8A4D008", "B8A4D008", "Client", "DataProjectDesigner", "FailedToAddNewJoinKeyPair", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException FailedToAddNewJoinKeyPair(Exception exception)
    {
        // Unlike the parameterless factories, this one passes the caught exception to the
        // constructor as inner. The cause therefore stays attached while the message shown is the
        // resource text.
        var result = new DataProjectDesignerUserException(UserExceptions.DataProjectDesigner.FailedToAddNewJoinKeyPair, exception)
        {
            ExceptionCode = "Client-DataProjectDesigner-B8A4D008",
            ResourceKey = "FailedToAddNewJoinKeyPair",
            ResourceFileName = "DataProjectDesigner",
            ResourceGroupName = "Client",
        };
        // Take a resource culture set to a specific UI culture: the user-facing Message holds that
        // culture's text, and InvariantMessage gets the invariant-culture text stored under the
        // same key.
        if (!UserExceptions.DataProjectDesigner.Culture.IsInvariantUICulture())
        {
            // The key string here must match the resource property used in the constructor call
            // above, or Message and InvariantMessage would come from different resource entries.
            result.InvariantMessage = UserExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToAddNewJoinKeyPair", CultureInfo.InvariantCulture);
        }

        // The returned value is thrown by the caller; building it has no other side effect in this
        // method beyond what AddMetadata does.
        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-6961A43] FailedToRemoveSelectedJoinKeyPairs
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-6961A43", "6961A43", "Client", "DataProjectDesigner", "FailedToRemoveSelectedJoinKeyPairs", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException FailedToRemoveSelectedJoinKeyPairs(Exception exception)
    {
        // This has the same shape as FailedToAddNewJoinKeyPair: resource text, the caught
        // exception as inner, and its own code and key.
        var result = new DataProjectDesignerUserException(UserExceptions.DataProjectDesigner.FailedToRemoveSelectedJoinKeyPairs, exception)
        {
            ExceptionCode = "Client-DataProjectDesigner-6961A43",
            ResourceKey = "FailedToRemoveSelectedJoinKeyPairs",
            ResourceFileName = "DataProjectDesigner",
            ResourceGroupName = "Client",
        };
        // The culture test and invariant lookup follow the same rule as in the other keyed
        // factories.
        if (!UserExceptions.DataProjectDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToRemoveSelectedJoinKeyPairs", CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-CE58B5D4] FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-CE58B5D4", "CE58B5D4", "Client", "DataProjectDesigner", "FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated()
    {
        // No inner exception is taken here. This factory and the ones that follow report a
        // condition the caller detected without wrapping another failure.
        var result = new DataProjectDesignerUserException(UserExceptions.DataProjectDesigner.FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated)
        {
            ExceptionCode = "Client-DataProjectDesigner-CE58B5D4",
            ResourceKey = "FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated",
            ResourceFileName = "DataProjectDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DataProjectDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DataProjectDesigner.ResourceManager.GetString("FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated", CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-D664890E] FileToAnalyzeIsEmptyOrCouldNotBeFound
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-D664890E", "D664890E", "Client", "DataProjectDesigner", "FileToAnalyzeIsEmptyOrCouldNotBeFound", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException FileToAnalyzeIsEmptyOrCouldNotBeFound()
    {
        // The construction matches FileToPreviewIsEmptyOrCouldNotBeFound below, but with a
        // separate resource key and code, so handlers can tell the analyze case from the preview
        // case by ExceptionCode alone.
        var result = new DataProjectDesignerUserException(UserExceptions.DataProjectDesigner.FileToAnalyzeIsEmptyOrCouldNotBeFound)
        {
            ExceptionCode = "Client-DataProjectDesigner-D664890E",
            ResourceKey = "FileToAnalyzeIsEmptyOrCouldNotBeFound",
            ResourceFileName = "DataProjectDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DataProjectDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DataProjectDesigner.ResourceManager.GetString("FileToAnalyzeIsEmptyOrCouldNotBeFound", CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-ADEC843E] FileToPreviewIsEmptyOrCouldNotBeFound
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-ADEC843E", "ADEC843E", "Client", "DataProjectDesigner", "FileToPreviewIsEmptyOrCouldNotBeFound", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException FileToPreviewIsEmptyOrCouldNotBeFound()
    {
        var result = new DataProjectDesignerUserException(UserExceptions.DataProjectDesigner.FileToPreviewIsEmptyOrCouldNotBeFound)
        {
            ExceptionCode = "Client-DataProjectDesigner-ADEC843E",
            ResourceKey = "FileToPreviewIsEmptyOrCouldNotBeFound",
            ResourceFileName = "DataProjectDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DataProjectDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DataProjectDesigner.ResourceManager.GetString("FileToPreviewIsEmptyOrCouldNotBeFound", CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-D100ED91] NoFileNameIsAvailableForDataProjectProjectToPreview
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-D100ED91", "D100ED91", "Client", "DataProjectDesigner", "NoFileNameIsAvailableForDataProjectProjectToPreview", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException NoFileNameIsAvailableForDataProjectProjectToPreview()
    {
        // The resource key is used exactly as written in three places: the property read here,
        // ResourceKey, and the GetString call below. All three must stay identical.
        var result = new DataProjectDesignerUserException(UserExceptions.DataProjectDesigner.NoFileNameIsAvailableForDataProjectProjectToPreview)
        {
            ExceptionCode = "Client-DataProjectDesigner-D100ED91",
            ResourceKey = "NoFileNameIsAvailableForDataProjectProjectToPreview",
            ResourceFileName = "DataProjectDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DataProjectDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DataProjectDesigner.ResourceManager.GetString("NoFileNameIsAvailableForDataProjectProjectToPreview", CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-7328C2B5] PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-7328C2B5", "7328C2B5", "Client", "DataProjectDesigner", "PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate()
    {
        // No date is compared in this method. It only builds the exception, and any check of the
        // expiry date against the current date happens before it is called.
        var result = new DataProjectDesignerUserException(UserExceptions.DataProjectDesigner.PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate)
        {
            ExceptionCode = "Client-DataProjectDesigner-7328C2B5",
            ResourceKey = "PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate",
            ResourceFileName = "DataProjectDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DataProjectDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DataProjectDesigner.ResourceManager.GetString("PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate", CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DataProjectDesigner-1FA173C7] SelectAwsEcp
    /// </summary>
    [ExceptionDisplay("Client-DataProjectDesigner-1FA173C7", "1FA173C7", "Client", "DataProjectDesigner", "SelectAwsEcp", "DataProjectDesignerUserException")]
    public static DataProjectDesignerUserException SelectAwsEcp()
    {
        // The message is whatever the resource property named SelectAwsEcp returns in the current
        // resource culture.
        var result = new DataProjectDesignerUserException(UserExceptions.DataProjectDesigner.SelectAwsEcp)
        {
            ExceptionCode = "Client-DataProjectDesigner-1FA173C7",
            ResourceKey = "SelectAwsEcp",
            ResourceFileName = "DataProjectDesigner",
            ResourceGroupName = "Client",
        };
        // When the culture is already invariant, only Message is set, and it already holds the
        // invariant text.
        if (!UserExceptions.DataProjectDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DataProjectDesigner.ResourceManager.GetString("SelectAwsEcp", CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }
}
