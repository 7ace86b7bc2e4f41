/*
 * Defines the Acoustic plugin's exception type and a set of static factories, one per error case,
 * that each build a ready-to-throw instance. Each factory takes the case's template from the
 * Acoustic resources, running string.Format on it when the factory takes arguments. It then sets
 * ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName through an object
 * initializer. When the resource culture is not invariant, it also stores an invariant-culture
 * copy of the message. Finally it calls AddMetadata and returns the result. The three constructors
 * set default codes, so an instance created directly still carries the generic DynamicMessage key
 * and the 0000000 code.
 */
namespace PelneRex.Plugins.Exceptions;

using System;
using System.Collections.Generic;
using System.Text;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// Application level exception for program
/// </summary>
public class AcousticPelneRexException : PelneRexException
{
    /// <summary>
    /// acoustic Id related to the exception triggered
    /// </summary>
    public long? AcousticErrorId { get; set; }

    /// <summary>
    /// Instantiates a new instance of a class
    /// </summary>
    public AcousticPelneRexException()
        : base()
    {
        // These are the defaults shared by the constructors: the generic DynamicMessage key and
        // the code that also appears on the WithMessage attribute. Every factory below replaces
        // ExceptionCode and ResourceKey afterwards, which works because an object initializer runs
        // after the constructor body has finished.
        ResourceFileName = "Acoustic";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Acoustic-0000000";
    }

    /// <summary>
    /// Instantiates a new instance of a class
    /// </summary>
    public AcousticPelneRexException(string message)
        : base(message)
    {
        // This sets the same defaults as the parameterless constructor. This constructor does no
        // resource lookup itself, so the caller's text goes straight to the base constructor with
        // no formatting applied.
        ResourceFileName = "Acoustic";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Acoustic-0000000";
    }

    /// <summary>
    /// Instantiates a new instance of a class
    /// </summary>
    public AcousticPelneRexException(string message, Exception inner) : base(message, inner)
    {
        // This sets the same defaults again. The factories that accept an Exception use this
        // overload, so the cause is handed to the base constructor together with the message.
        ResourceFileName = "Acoustic";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Acoustic-0000000";
    }

    /// <inheritdoc cref="IPelneRexException.WithMessage(string)" />
    [ExceptionDisplay("Plugins-Acoustic-0000000", "0000000", "Plugins", "Acoustic", "WithMessage", "AcousticPelneRexException")]
    public new static AcousticPelneRexException WithMessage(string message)
    {
        // The new modifier hides the inherited WithMessage, so calling it through this type yields
        // the Acoustic type. Because nothing overrides the constructor's default code here, the
        // attribute's code must stay equal to the one assigned in the constructors.
        return new AcousticPelneRexException(message).AddMetadata<AcousticPelneRexException>();
    }

    /// <inheritdoc cref="IPelneRexException.WithMessage(string, Exception)" />
    public new static AcousticPelneRexException WithMessage(string message, Exception exception)
    {
        // This does the same as the single-argument overload but passes exception on as the cause.
        // Unlike its sibling, it carries no ExceptionDisplay attribute.
        return new AcousticPelneRexException(message, exception).AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// {0} {1}
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-AD7D30A2", "AD7D30A2", "Plugins", "Acoustic", "ErrorCodeAndHTTPRequestReturnsInvalidResponse", "AcousticPelneRexException")]
    public static AcousticPelneRexException ErrorCodeAndHTTPRequestReturnsInvalidResponse(
        object arg0,
        object arg1)
    {
        // The localized template is formatted with both arguments, and string.Format renders a
        // null argument as empty text. For example, if the template has the form {0} {1}, then
        // arguments 404 and Not Found yield "404 Not Found". The initializer then swaps the
        // constructor's DynamicMessage key and default code for this case's values, which must
        // match the first and fifth ExceptionDisplay arguments.
        var result = new AcousticPelneRexException(string.Format(PelneRexExceptions.Acoustic.ErrorCodeAndHTTPRequestReturnsInvalidResponse, arg0, arg1))
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-AD7D30A2",
            ResourceKey = "ErrorCodeAndHTTPRequestReturnsInvalidResponse",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        // Message can only differ from the invariant text when the Acoustic resources are on a
        // non-invariant culture, so only then is a second copy built. Otherwise InvariantMessage
        // is not assigned by this factory.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            // ResourceManager.GetString resolves the template through the invariant culture, not
            // the Culture property.
            result.InvariantMessage = string.Format(PelneRexExceptions.Acoustic.ResourceManager.GetString("ErrorCodeAndHTTPRequestReturnsInvalidResponse", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        // AddMetadata runs last, after the codes and InvariantMessage are in place, so it receives
        // the completed instance. Every factory in this class keeps that same order.
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// {0}
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-8530E219", "8530E219", "Plugins", "Acoustic", "ErrorExecutingExportJob", "AcousticPelneRexException")]
    public static AcousticPelneRexException ErrorExecutingExportJob(
        object arg0)
    {
        // This is the single-argument form of the same pattern. arg0 is inserted into the
        // localized template before construction, so Message is in the resource culture while the
        // codes stay culture-neutral.
        var result = new AcousticPelneRexException(string.Format(PelneRexExceptions.Acoustic.ErrorExecutingExportJob, arg0))
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-8530E219",
            ResourceKey = "ErrorExecutingExportJob",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        // This is the same culture check as above. Keeping it per factory means a factory that is
        // called while the invariant culture is active skips the second lookup.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            // GetString returns null when the invariant resources lack this key, and string.Format
            // then throws ArgumentNullException. The key therefore has to exist in the neutral
            // resources as well as in the localized ones.
            result.InvariantMessage = string.Format(PelneRexExceptions.Acoustic.ResourceManager.GetString("ErrorExecutingExportJob", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // The call is typed to this class, so the caller gets back an AcousticPelneRexException
        // with its case-specific code rather than the base type.
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// export job {0}, has been cancelled.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-E79AF86", "E79AF86", "Plugins", "Acoustic", "ExportJobHasBeenCancelled", "AcousticPelneRexException")]
    public static AcousticPelneRexException ExportJobHasBeenCancelled(
        object arg0)
    {
        // arg0 goes through string.Format in both the localized and the invariant branch, so a
        // value such as 42 appears identically in Message and InvariantMessage.
        var result = new AcousticPelneRexException(string.Format(PelneRexExceptions.Acoustic.ExportJobHasBeenCancelled, arg0))
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-E79AF86",
            ResourceKey = "ExportJobHasBeenCancelled",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        // When the culture is invariant, the localized Message already is the invariant text,
        // which is why nothing more is stored.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.Acoustic.ResourceManager.GetString("ExportJobHasBeenCancelled", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to calculate Mail Merge Content Hashcode
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-8EA8F8BB", "8EA8F8BB", "Plugins", "Acoustic", "FailedToCalculateMailMergeContentHashcode", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToCalculateMailMergeContentHashcode()
    {
        // Parameterless cases pass the resource string straight to the constructor without
        // string.Format, so any braces in the text stay literal instead of being read as
        // placeholders.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToCalculateMailMergeContentHashcode)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-8EA8F8BB",
            ResourceKey = "FailedToCalculateMailMergeContentHashcode",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            // Because this line does not call string.Format, a key missing from the invariant
            // resources does not throw here; the null from GetString simply becomes
            // InvariantMessage.
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToCalculateMailMergeContentHashcode", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to convert row to a mail merge row format
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-252E335F", "252E335F", "Plugins", "Acoustic", "FailedToConvertRowToAMailMergeRowFormat", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToConvertRowToAMailMergeRowFormat()
    {
        // ExceptionCode, ResourceKey and the attribute's first and fifth arguments all identify
        // this one case and are written out literally. Renaming the resource key therefore means
        // changing every one of these places and the resource file together.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToConvertRowToAMailMergeRowFormat)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-252E335F",
            ResourceKey = "FailedToConvertRowToAMailMergeRowFormat",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToConvertRowToAMailMergeRowFormat", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to convert row to a mail merge S row format
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-5D1D5606", "5D1D5606", "Plugins", "Acoustic", "FailedToConvertRowToAMailMergeSRowFormat", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToConvertRowToAMailMergeSRowFormat()
    {
        // This differs from the previous factory only in its resource key and code. Each code is
        // bound to exactly one key, so the two must not be merged or swapped.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToConvertRowToAMailMergeSRowFormat)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-5D1D5606",
            ResourceKey = "FailedToConvertRowToAMailMergeSRowFormat",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToConvertRowToAMailMergeSRowFormat", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to create the new mailing list
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-48D6782B", "48D6782B", "Plugins", "Acoustic", "FailedToCreateMailingList", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToCreateMailingList(Exception exception)
    {
        // The cause is attached through the two-argument constructor. The message has no
        // placeholders, so details of the cause are not inserted into the text and stay reachable
        // only as the inner exception.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToCreateMailingList, exception)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-48D6782B",
            ResourceKey = "FailedToCreateMailingList",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            // The invariant copy holds only the resource text; nothing from the inner exception is
            // folded into it.
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToCreateMailingList", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to delete remote files, Error message [0.].
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-AA5A592E", "AA5A592E", "Plugins", "Acoustic", "FailedToDeleteRemoteFiles", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToDeleteRemoteFiles()
    {
        // No arguments are taken and string.Format is not called, so whatever the resource text
        // contains appears in Message unchanged.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToDeleteRemoteFiles)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-AA5A592E",
            ResourceKey = "FailedToDeleteRemoteFiles",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToDeleteRemoteFiles", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Like the other factories, this one returns the instance instead of throwing it, so the
        // caller decides where the throw happens and what stack trace it records.
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to parse asset content on a given row.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-7959E901", "7959E901", "Plugins", "Acoustic", "FailedToParseAssetContentOnAGivenRow", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToParseAssetContentOnAGivenRow()
    {
        // This is the same parameterless pattern. No row index or content is passed, so the
        // message is identical for every row that fails.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToParseAssetContentOnAGivenRow)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-7959E901",
            ResourceKey = "FailedToParseAssetContentOnAGivenRow",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to re construct asset content on a given row.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-F202EF20", "F202EF20", "Plugins", "Acoustic", "FailedToReConstructAssetContentOnAGivenRow", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToReConstructAssetContentOnAGivenRow()
    {
        // This code and key are separate from the parsing case above, so a failure to rebuild
        // content can be told apart from a failure to read it by ExceptionCode alone.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToReConstructAssetContentOnAGivenRow)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-F202EF20",
            ResourceKey = "FailedToReConstructAssetContentOnAGivenRow",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to Re-Tag All Custom Formatting Functions
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-38EB8251", "38EB8251", "Plugins", "Acoustic", "FailedToReTagAllCustomFormattingFunctions", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToReTagAllCustomFormattingFunctions(Exception exception)
    {
        // Like FailedToCreateMailingList, this factory keeps the original failure attached as the
        // cause handed to the base constructor, while the text comes only from the resource.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToReTagAllCustomFormattingFunctions, exception)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-38EB8251",
            ResourceKey = "FailedToReTagAllCustomFormattingFunctions",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to search custom formatting functions.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-AC4E0F57", "AC4E0F57", "Plugins", "Acoustic", "FailedToSearchCustomFormattingFunctions", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToSearchCustomFormattingFunctions(Exception exception)
    {
        // The caller's exception becomes the cause. Passing null is not checked here and would
        // simply produce an instance with no cause.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToSearchCustomFormattingFunctions, exception)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-AC4E0F57",
            ResourceKey = "FailedToSearchCustomFormattingFunctions",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to transfer file into ftp; all tries were terminated.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-D4E3A33", "D4E3A33", "Plugins", "Acoustic", "FailedToTransferFileIntoFTP", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToTransferFileIntoFTP()
    {
        // Nothing about the transfer is passed in, such as a file name or an attempt count, so the
        // message is fixed text.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.FailedToTransferFileIntoFTP)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-D4E3A33",
            ResourceKey = "FailedToTransferFileIntoFTP",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToTransferFileIntoFTP", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Failed to unzip file {0}, because the file is no longer available.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-21B901E4", "21B901E4", "Plugins", "Acoustic", "FailedToUnzipFileBecauseTheFileIsNoLongerAvailable", "AcousticPelneRexException")]
    public static AcousticPelneRexException FailedToUnzipFileBecauseTheFileIsNoLongerAvailable(
        object arg0)
    {
        // The file name, or any object passed, fills the placeholder through its ToString. Passing
        // null leaves an empty gap in the text rather than raising an error.
        var result = new AcousticPelneRexException(string.Format(PelneRexExceptions.Acoustic.FailedToUnzipFileBecauseTheFileIsNoLongerAvailable, arg0))
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-21B901E4",
            ResourceKey = "FailedToUnzipFileBecauseTheFileIsNoLongerAvailable",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            // The same arg0 is used as in the localized message, so both copies name the same
            // file.
            result.InvariantMessage = string.Format(PelneRexExceptions.Acoustic.ResourceManager.GetString("FailedToUnzipFileBecauseTheFileIsNoLongerAvailable", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// HTTP Request returns invalid response [{0}].
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-2F05292", "2F05292", "Plugins", "Acoustic", "HTTPRequestReturnsInvalidResponse", "AcousticPelneRexException")]
    public static AcousticPelneRexException HTTPRequestReturnsInvalidResponse(
        object arg0)
    {
        // The response detail is placed into the template. If the template keeps the bracketed
        // form shown in the summary, an argument of 500 gives text ending in [500].
        var result = new AcousticPelneRexException(string.Format(PelneRexExceptions.Acoustic.HTTPRequestReturnsInvalidResponse, arg0))
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-2F05292",
            ResourceKey = "HTTPRequestReturnsInvalidResponse",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            // The invariant template must contain the same number of placeholders, or fewer. A
            // template that refers to {1} with only arg0 supplied makes string.Format throw
            // FormatException.
            result.InvariantMessage = string.Format(PelneRexExceptions.Acoustic.ResourceManager.GetString("HTTPRequestReturnsInvalidResponse", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// No template has been generated for mail merge, this should be done while export template personalisation configuration.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-FE636FE8", "FE636FE8", "Plugins", "Acoustic", "NoTemplateHasBeenGeneratedForMailMerge", "AcousticPelneRexException")]
    public static AcousticPelneRexException NoTemplateHasBeenGeneratedForMailMerge()
    {
        // This takes no arguments, so the message cannot name which export or template was
        // involved.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.NoTemplateHasBeenGeneratedForMailMerge)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-FE636FE8",
            ResourceKey = "NoTemplateHasBeenGeneratedForMailMerge",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Not expected HTTP response body.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-323CC2D4", "323CC2D4", "Plugins", "Acoustic", "NotExpectedHTTPResponseBody", "AcousticPelneRexException")]
    public static AcousticPelneRexException NotExpectedHTTPResponseBody()
    {
        // The response body itself is not passed in, so the message carries only the fixed
        // resource text.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.NotExpectedHTTPResponseBody)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-323CC2D4",
            ResourceKey = "NotExpectedHTTPResponseBody",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("NotExpectedHTTPResponseBody", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// No valid E-Mail address(es) have been found in seeds.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-AE4EA8EA", "AE4EA8EA", "Plugins", "Acoustic", "NoValidEmailAddressEsHaveBeenFoundInSeeds", "AcousticPelneRexException")]
    public static AcousticPelneRexException NoValidEmailAddressEsHaveBeenFoundInSeeds()
    {
        // This code is separate from the partly-invalid case further below, so having no valid
        // address at all and having some invalid ones can be distinguished by ExceptionCode.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.NoValidEmailAddressEsHaveBeenFoundInSeeds)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-AE4EA8EA",
            ResourceKey = "NoValidEmailAddressEsHaveBeenFoundInSeeds",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("NoValidEmailAddressEsHaveBeenFoundInSeeds", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Got null when calling to List&lt;Template&gt; DynamicContentService.SearchPersonalizationTemplates(SecurityToken, object[], TemplateSearchOptions).
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-F80E526E", "F80E526E", "Plugins", "Acoustic", "PersonalizationTemplatesNotFound", "AcousticPelneRexException")]
    public static AcousticPelneRexException PersonalizationTemplatesNotFound()
    {
        // This is a fixed-text case with no cause attached. A caller that holds a related
        // exception has to log it separately, since this factory cannot chain one.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.PersonalizationTemplatesNotFound)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-F80E526E",
            ResourceKey = "PersonalizationTemplatesNotFound",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("PersonalizationTemplatesNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Some of the E-Mail address(es) found in seeds are invalid;; [..].
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-56EA1B48", "56EA1B48", "Plugins", "Acoustic", "SomeOfTheEmailAddressesFoundInSeedsAreInvalid", "AcousticPelneRexException")]
    public static AcousticPelneRexException SomeOfTheEmailAddressesFoundInSeedsAreInvalid()
    {
        // The invalid addresses are not passed in, so the bracketed part of the stored text is
        // never filled by this factory.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.SomeOfTheEmailAddressesFoundInSeedsAreInvalid)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-56EA1B48",
            ResourceKey = "SomeOfTheEmailAddressesFoundInSeedsAreInvalid",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("SomeOfTheEmailAddressesFoundInSeedsAreInvalid", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Unable to save XML files, external content provider is not configured.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-C0059935", "C0059935", "Plugins", "Acoustic", "UnableToSaveXMLFilesExternalContentProviderIsNotConfigured", "AcousticPelneRexException")]
    public static AcousticPelneRexException UnableToSaveXMLFilesExternalContentProviderIsNotConfigured()
    {
        // This case has its own code and key, separate from the not-found case that follows, so
        // the two conditions can be told apart by ExceptionCode alone.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.UnableToSaveXMLFilesExternalContentProviderIsNotConfigured)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-C0059935",
            ResourceKey = "UnableToSaveXMLFilesExternalContentProviderIsNotConfigured",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("UnableToSaveXMLFilesExternalContentProviderIsNotConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// Unable to save XML files, external content provider not found.
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-7697F2B5", "7697F2B5", "Plugins", "Acoustic", "UnableToSaveXMLFilesExternalContentProviderNotFound", "AcousticPelneRexException")]
    public static AcousticPelneRexException UnableToSaveXMLFilesExternalContentProviderNotFound()
    {
        // This is the counterpart of the previous factory, with the same resource file and group
        // but a different key and code.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.UnableToSaveXMLFilesExternalContentProviderNotFound)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-7697F2B5",
            ResourceKey = "UnableToSaveXMLFilesExternalContentProviderNotFound",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("UnableToSaveXMLFilesExternalContentProviderNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<AcousticPelneRexException>();
    }

    /// <summary>
    /// XML files external folder is not configured (Missing: \'XmlFilesExternalFolder\').
    /// </summary>
    [ExceptionDisplay("Plugins-Acoustic-32FE4496", "32FE4496", "Plugins", "Acoustic", "XMLFilesExternalFolderIsNotConfigured", "AcousticPelneRexException")]
    public static AcousticPelneRexException XMLFilesExternalFolderIsNotConfigured()
    {
        // This takes no arguments, so every call produces the same Message and InvariantMessage
        // for a given culture.
        var result = new AcousticPelneRexException(PelneRexExceptions.Acoustic.XMLFilesExternalFolderIsNotConfigured)
        {
            // Add full resource information.
            ExceptionCode = "Plugins-Acoustic-32FE4496",
            ResourceKey = "XMLFilesExternalFolderIsNotConfigured",
            ResourceFileName = "Acoustic",
            ResourceGroupName = "Plugins",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Acoustic.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Acoustic.ResourceManager.GetString("XMLFilesExternalFolderIsNotConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        // As with every factory in this class, the caller receives the instance and must throw it;
        // nothing here throws.
        return result.AddMetadata<AcousticPelneRexException>();
    }
}
