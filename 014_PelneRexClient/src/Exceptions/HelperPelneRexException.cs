/*
 * Builds the client helper exceptions: each static factory creates a HelperPelneRexException whose
 * Message is the localized text read from the PelneRexExceptions.Helper property of the same name,
 * filled through string.Format when the factory takes arguments. The factory then stamps a fixed
 * exception code, resource key, resource file name and group onto the instance. When that resource
 * class's Culture is not the invariant UI culture, the same key is read again from its
 * ResourceManager under CultureInfo.InvariantCulture and stored as InvariantMessage, so a
 * culture-neutral copy travels with the exception. Every factory hands the finished instance to
 * AddMetadata<HelperPelneRexException>() and returns what that call gives back. The three
 * constructors only set generic defaults, which the factories' object initializers overwrite
 * afterwards.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions;

/// <summary>
/// Declares no fields or properties of its own: ResourceFileName, ResourceGroupName, ResourceKey,
/// ExceptionCode and InvariantMessage are all inherited from PelneRexException, and every instance
/// built here is tagged with file Helper in group Client.
/// </summary>
public class HelperPelneRexException : PelneRexException
{
    /// <summary>
    /// Leaves Message to the base type's parameterless constructor and sets only the generic tags,
    /// key DynamicMessage and code Client-Helper-0000000, the same pair the WithMessage factories
    /// keep.
    /// </summary>
    public HelperPelneRexException()
    {
        // The same four assignments appear in all three constructors, so a change to the default
        // tags has to be made in each one, or instances built through different overloads will
        // carry different defaults.
        this.ResourceFileName = "Helper";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Helper-0000000";
    }

    /// <summary>
    /// Passes the caller's text to the base constructor unchanged. The no-argument factories call
    /// this overload and then replace the four tags through an object initializer, which runs after
    /// this body, so a factory's code such as Client-Helper-7B7D3D48 ends up replacing
    /// Client-Helper-0000000.
    /// </summary>
    public HelperPelneRexException(string message) : base(message)
    {
        this.ResourceFileName = "Helper";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Helper-0000000";
    }

    /// <summary>
    /// Used by every factory that wraps a caught exception; inner is forwarded to the base
    /// constructor as is, with no null check here, and the tags set below are again only defaults
    /// for the factory's initializer to replace.
    /// </summary>
    public HelperPelneRexException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "Helper";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Helper-0000000";
    }

    /// <summary>
    /// The six attribute arguments restate what the factory produces: the full code, its part after
    /// Client-Helper-, the group, the file, the method name and the class name. This factory takes
    /// the caller's text as Message and does no ResourceManager lookup, so InvariantMessage is
    /// never assigned on this path and the DynamicMessage key stays in place.
    /// </summary>
    [ExceptionDisplay("Client-Helper-0000000", "0000000", "Client", "Helper", "WithMessage", "HelperPelneRexException")]
    public static HelperPelneRexException WithMessage(string message)
    {
        // The caller receives the value that AddMetadata returns, not the local instance directly;
        // the type argument is given explicitly in this call and in every other factory here.
        return new HelperPelneRexException(message).AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Works like the one-argument overload but forwards exception as the inner exception. It has
    /// no ExceptionDisplay attribute of its own and ends up with the same Client-Helper-0000000
    /// code and DynamicMessage key as the overload above.
    /// </summary>
    public static HelperPelneRexException WithMessage(string message, Exception exception)
    {
        return new HelperPelneRexException(message, exception).AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Takes one format argument and no inner exception. If arg0 is null, string.Format substitutes
    /// an empty string instead of throwing. A placeholder beyond {0} in the localized text would
    /// throw FormatException, because only one argument is supplied.
    /// </summary>
    [ExceptionDisplay("Client-Helper-1A296A71", "1A296A71", "Client", "Helper", "AssemblyForThePluginCouldNotBeLoaded", "HelperPelneRexException")]
    public static HelperPelneRexException AssemblyForThePluginCouldNotBeLoaded( object arg0)
    {
        // The initializer runs after the constructor body, so these four values replace the
        // DynamicMessage defaults. ResourceKey must stay equal to the property read from
        // PelneRexExceptions.Helper and to the name passed to GetString below; otherwise the
        // stored key would name a different text from the one in Message.
        var exception = new HelperPelneRexException(string.Format(PelneRexExceptions.Helper.AssemblyForThePluginCouldNotBeLoaded, arg0))
        {
            ExceptionCode = "Client-Helper-1A296A71",
            ResourceKey = "AssemblyForThePluginCouldNotBeLoaded",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        // The test reads PelneRexExceptions.Helper.Culture, not the thread's CurrentUICulture, so
        // it follows whatever culture that resource class is set to. When the test fails,
        // InvariantMessage keeps whatever value the base type gives it.
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            // ResourceManager.GetString(name) with the invariant culture resolves against the
            // invariant resources, not the current UI culture of the thread. If the resource key
            // were absent, GetString would return null and string.Format would throw
            // ArgumentNullException, so the key string must match the resource name exactly.
            exception.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("AssemblyForThePluginCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Takes no arguments and wraps nothing: Message is the localized ExcelFileNotFound text with
    /// no formatting, and the single-argument constructor is used, so no inner exception is passed
    /// on.
    /// </summary>
    [ExceptionDisplay("Client-Helper-7B7D3D48", "7B7D3D48", "Client", "Helper", "ExcelFileNotFound", "HelperPelneRexException")]
    public static HelperPelneRexException ExcelFileNotFound()
    {
        var exception = new HelperPelneRexException(PelneRexExceptions.Helper.ExcelFileNotFound)
        {
            ExceptionCode = "Client-Helper-7B7D3D48",
            ResourceKey = "ExcelFileNotFound",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            // There is no string.Format on this path, so a missing invariant entry does not throw
            // here: ResourceManager.GetString returns null for an unknown name, and
            // InvariantMessage would simply be null.
            exception.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("ExcelFileNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Same argument-free shape as ExcelFileNotFound. The code Client-Helper-F0CC6911 in the first
    /// attribute argument must match the ExceptionCode assigned below, and its suffix must match
    /// the second argument, so all three change together.
    /// </summary>
    [ExceptionDisplay("Client-Helper-F0CC6911", "F0CC6911", "Client", "Helper", "ExpressionDidNotProvidePropertyName", "HelperPelneRexException")]
    public static HelperPelneRexException ExpressionDidNotProvidePropertyName()
    {
        var exception = new HelperPelneRexException(PelneRexExceptions.Helper.ExpressionDidNotProvidePropertyName)
        {
            ExceptionCode = "Client-Helper-F0CC6911",
            ResourceKey = "ExpressionDidNotProvidePropertyName",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("ExpressionDidNotProvidePropertyName", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The parameter is already named exception, so the new instance is held in exception_ to avoid
    /// the clash. The caught exception goes to the two-argument constructor as the inner exception,
    /// while Message stays the plain localized text.
    /// </summary>
    [ExceptionDisplay("Client-Helper-5438CCAF", "5438CCAF", "Client", "Helper", "FailedToApplySortingToTheSourceObjectProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToApplySortingToTheSourceObjectProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToApplySortingToTheSourceObjectProvided, exception)
        {
            ExceptionCode = "Client-Helper-5438CCAF",
            ResourceKey = "FailedToApplySortingToTheSourceObjectProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            // The invariant copy is the raw resource text only; the inner exception's own message
            // is not merged into Message or into InvariantMessage anywhere in this factory.
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToApplySortingToTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// A wrapping factory with no placeholders. The localized text is used without string.Format,
    /// so any brace sequence in it appears literally instead of being read as a placeholder, unlike
    /// in the factories that take arg0.
    /// </summary>
    [ExceptionDisplay("Client-Helper-8705605B", "8705605B", "Client", "Helper", "FailedToBindTheDatatableToTheResultsGridview", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToBindTheDatatableToTheResultsGridview( Exception exception)
    {
        // A null exception argument is not rejected here; it is handed straight to the base
        // constructor as the inner exception.
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToBindTheDatatableToTheResultsGridview, exception)
        {
            ExceptionCode = "Client-Helper-8705605B",
            ResourceKey = "FailedToBindTheDatatableToTheResultsGridview",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToBindTheDatatableToTheResultsGridview", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The code is Client-Helper-4FBD9C3A and the key is
    /// FailedToBindTheSearchResultsToResultsGridview. The attribute's third and fourth arguments
    /// repeat the group Client and the file Helper assigned in the initializer below.
    /// </summary>
    [ExceptionDisplay("Client-Helper-4FBD9C3A", "4FBD9C3A", "Client", "Helper", "FailedToBindTheSearchResultsToResultsGridview", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToBindTheSearchResultsToResultsGridview( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToBindTheSearchResultsToResultsGridview, exception)
        {
            ExceptionCode = "Client-Helper-4FBD9C3A",
            ResourceKey = "FailedToBindTheSearchResultsToResultsGridview",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToBindTheSearchResultsToResultsGridview", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Renaming this resource means editing at least four strings that must agree: the property
    /// read for Message, the ResourceKey value, the GetString argument and the attribute's
    /// method-name argument, along with the method name itself.
    /// </summary>
    [ExceptionDisplay("Client-Helper-646BE8D3", "646BE8D3", "Client", "Helper", "FailedToBuildTheProcessBlockCollection", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToBuildTheProcessBlockCollection( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToBuildTheProcessBlockCollection, exception)
        {
            ExceptionCode = "Client-Helper-646BE8D3",
            ResourceKey = "FailedToBuildTheProcessBlockCollection",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToBuildTheProcessBlockCollection", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Same wrapping shape as the factories above it. The localized Message comes from the property
    /// getter, while the invariant text comes from an explicit GetString call with
    /// CultureInfo.InvariantCulture, so the two messages can differ only when the resource class's
    /// culture is not invariant.
    /// </summary>
    [ExceptionDisplay("Client-Helper-B403768D", "B403768D", "Client", "Helper", "FailedToBuildTheSearchStringUsingTheParameters", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToBuildTheSearchStringUsingTheParameters( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToBuildTheSearchStringUsingTheParameters, exception)
        {
            ExceptionCode = "Client-Helper-B403768D",
            ResourceKey = "FailedToBuildTheSearchStringUsingTheParameters",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        // When Culture counts as the invariant UI culture, the localized Message already comes
        // from that culture, and this second lookup is skipped.
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToBuildTheSearchStringUsingTheParameters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps a failure under key FailedToCheckForAvailablePlugInUpdates. Its sibling
    /// FailedToDownloadPlugInUpdates further down uses a separate code, 41588EF7, so callers can
    /// tell the check step from the download step by ExceptionCode alone.
    /// </summary>
    [ExceptionDisplay("Client-Helper-3AA0C727", "3AA0C727", "Client", "Helper", "FailedToCheckForAvailablePlugInUpdates", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToCheckForAvailablePlugInUpdates( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToCheckForAvailablePlugInUpdates, exception)
        {
            ExceptionCode = "Client-Helper-3AA0C727",
            ResourceKey = "FailedToCheckForAvailablePlugInUpdates",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToCheckForAvailablePlugInUpdates", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception with code Client-Helper-B300C391. Nothing here depends on the
    /// kind of the inner exception, so any Exception subtype is accepted and passed through
    /// unchanged.
    /// </summary>
    [ExceptionDisplay("Client-Helper-B300C391", "B300C391", "Client", "Helper", "FailedToClearTheSelectionFromTheTree", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToClearTheSelectionFromTheTree( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToClearTheSelectionFromTheTree, exception)
        {
            ExceptionCode = "Client-Helper-B300C391",
            ResourceKey = "FailedToClearTheSelectionFromTheTree",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToClearTheSelectionFromTheTree", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Like every wrapping factory, this one puts the inner exception first in the constructor
    /// call, after the message, because that is the parameter order of the (string, Exception)
    /// constructor.
    /// </summary>
    [ExceptionDisplay("Client-Helper-7BBB01F6", "7BBB01F6", "Client", "Helper", "FailedToClearTheSessionWorkspaceSettings", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToClearTheSessionWorkspaceSettings( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToClearTheSessionWorkspaceSettings, exception)
        {
            ExceptionCode = "Client-Helper-7BBB01F6",
            ResourceKey = "FailedToClearTheSessionWorkspaceSettings",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToClearTheSessionWorkspaceSettings", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Message is the localized FailedToConvertTheBitmapSourceProvidedToAnImage text. The
    /// ExceptionCode, the key, the attribute and the method name all line up on that one
    /// identifier, following the pattern the rest of the class uses.
    /// </summary>
    [ExceptionDisplay("Client-Helper-E21683F8", "E21683F8", "Client", "Helper", "FailedToConvertTheBitmapSourceProvidedToAnImage", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToConvertTheBitmapSourceProvidedToAnImage( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToConvertTheBitmapSourceProvidedToAnImage, exception)
        {
            ExceptionCode = "Client-Helper-E21683F8",
            ResourceKey = "FailedToConvertTheBitmapSourceProvidedToAnImage",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToConvertTheBitmapSourceProvidedToAnImage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The code suffix here is 449707F, and it appears both in the attribute's first two arguments
    /// and in the ExceptionCode below. Whatever the suffix, the three occurrences must stay
    /// identical.
    /// </summary>
    [ExceptionDisplay("Client-Helper-449707F", "449707F", "Client", "Helper", "FailedToCopyTheProvidedUIElementToTheClipboard", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToCopyTheProvidedUIElementToTheClipboard( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToCopyTheProvidedUIElementToTheClipboard, exception)
        {
            ExceptionCode = "Client-Helper-449707F",
            ResourceKey = "FailedToCopyTheProvidedUIElementToTheClipboard",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToCopyTheProvidedUIElementToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception with code Client-Helper-526F66EB. Because no argument is
    /// formatted into the text, the localized and invariant messages are exactly the two resource
    /// entries for this key.
    /// </summary>
    [ExceptionDisplay("Client-Helper-526F66EB", "526F66EB", "Client", "Helper", "FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade, exception)
        {
            ExceptionCode = "Client-Helper-526F66EB",
            ResourceKey = "FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Same wrapping pattern, key FailedToCreateTheThumbnailFromTheImageProvided. Each
    /// resource-backed factory in this class has a code that no other factory here uses; only the
    /// two WithMessage overloads share a code.
    /// </summary>
    [ExceptionDisplay("Client-Helper-958D86BC", "958D86BC", "Client", "Helper", "FailedToCreateTheThumbnailFromTheImageProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToCreateTheThumbnailFromTheImageProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToCreateTheThumbnailFromTheImageProvided, exception)
        {
            ExceptionCode = "Client-Helper-958D86BC",
            ResourceKey = "FailedToCreateTheThumbnailFromTheImageProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToCreateTheThumbnailFromTheImageProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The download counterpart of FailedToCheckForAvailablePlugInUpdates, with its own code
    /// 41588EF7. Both messages come from the FailedToDownloadPlugInUpdates entry.
    /// </summary>
    [ExceptionDisplay("Client-Helper-41588EF7", "41588EF7", "Client", "Helper", "FailedToDownloadPlugInUpdates", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToDownloadPlugInUpdates( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToDownloadPlugInUpdates, exception)
        {
            ExceptionCode = "Client-Helper-41588EF7",
            ResourceKey = "FailedToDownloadPlugInUpdates",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToDownloadPlugInUpdates", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The first of the export factories. Each export factory, this one and the following ones, has
    /// its own key and code, even though they all share the same wrapping shape.
    /// </summary>
    [ExceptionDisplay("Client-Helper-E9820EF0", "E9820EF0", "Client", "Helper", "FailedToExportTheAuditLogItems", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToExportTheAuditLogItems( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToExportTheAuditLogItems, exception)
        {
            ExceptionCode = "Client-Helper-E9820EF0",
            ResourceKey = "FailedToExportTheAuditLogItems",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheAuditLogItems", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// An export factory keyed FailedToExportTheDataflowStatusSummaryItems, with code 9C1A6DBD. It
    /// takes an inner exception and no format arguments.
    /// </summary>
    [ExceptionDisplay("Client-Helper-9C1A6DBD", "9C1A6DBD", "Client", "Helper", "FailedToExportTheDataflowStatusSummaryItems", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToExportTheDataflowStatusSummaryItems( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToExportTheDataflowStatusSummaryItems, exception)
        {
            ExceptionCode = "Client-Helper-9C1A6DBD",
            ResourceKey = "FailedToExportTheDataflowStatusSummaryItems",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheDataflowStatusSummaryItems", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Keyed FailedToExportTheHealthMonitorDetails. The recursive variant further down,
    /// FailedToRecursivelyExportTheHealthMonitorDetails, uses the separate code 7F32B37C, so the
    /// two paths stay distinguishable.
    /// </summary>
    [ExceptionDisplay("Client-Helper-8AB86E27", "8AB86E27", "Client", "Helper", "FailedToExportTheHealthMonitorDetails", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToExportTheHealthMonitorDetails( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToExportTheHealthMonitorDetails, exception)
        {
            ExceptionCode = "Client-Helper-8AB86E27",
            ResourceKey = "FailedToExportTheHealthMonitorDetails",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheHealthMonitorDetails", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// An export factory for key FailedToExportTheHouseKeepingLogItemItems. The key is used exactly
    /// as written in the resource name, the GetString argument and the attribute.
    /// </summary>
    [ExceptionDisplay("Client-Helper-EFCDD04D", "EFCDD04D", "Client", "Helper", "FailedToExportTheHouseKeepingLogItemItems", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToExportTheHouseKeepingLogItemItems( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToExportTheHouseKeepingLogItemItems, exception)
        {
            ExceptionCode = "Client-Helper-EFCDD04D",
            ResourceKey = "FailedToExportTheHouseKeepingLogItemItems",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheHouseKeepingLogItemItems", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// An export factory with code B8317180. Like its siblings, it leaves InvariantMessage unset
    /// when the resource culture is invariant.
    /// </summary>
    [ExceptionDisplay("Client-Helper-B8317180", "B8317180", "Client", "Helper", "FailedToExportTheLogItemItems", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToExportTheLogItemItems( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToExportTheLogItemItems, exception)
        {
            ExceptionCode = "Client-Helper-B8317180",
            ResourceKey = "FailedToExportTheLogItemItems",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheLogItemItems", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// An export factory keyed FailedToExportTheSQLTraceLogItems, with code 1E25DCE0. Only the text
    /// differs from the other export factories; the construction steps are the same.
    /// </summary>
    [ExceptionDisplay("Client-Helper-1E25DCE0", "1E25DCE0", "Client", "Helper", "FailedToExportTheSQLTraceLogItems", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToExportTheSQLTraceLogItems( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToExportTheSQLTraceLogItems, exception)
        {
            ExceptionCode = "Client-Helper-1E25DCE0",
            ResourceKey = "FailedToExportTheSQLTraceLogItems",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheSQLTraceLogItems", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The last export factory in this group, keyed FailedToExportTheWorkflowInfoItems.
    /// </summary>
    [ExceptionDisplay("Client-Helper-6626B38E", "6626B38E", "Client", "Helper", "FailedToExportTheWorkflowInfoItems", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToExportTheWorkflowInfoItems( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToExportTheWorkflowInfoItems, exception)
        {
            ExceptionCode = "Client-Helper-6626B38E",
            ResourceKey = "FailedToExportTheWorkflowInfoItems",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheWorkflowInfoItems", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception under key
    /// FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided. The localized text is taken
    /// without formatting.
    /// </summary>
    [ExceptionDisplay("Client-Helper-CF1CC14D", "CF1CC14D", "Client", "Helper", "FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided, exception)
        {
            ExceptionCode = "Client-Helper-CF1CC14D",
            ResourceKey = "FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception with code D9BC6DEE. No detail from the storage item is put into
    /// the message, because the factory takes no format argument.
    /// </summary>
    [ExceptionDisplay("Client-Helper-D9BC6DEE", "D9BC6DEE", "Client", "Helper", "FailedToGetTheAssetDetailsForTheStorageItemProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToGetTheAssetDetailsForTheStorageItemProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToGetTheAssetDetailsForTheStorageItemProvided, exception)
        {
            ExceptionCode = "Client-Helper-D9BC6DEE",
            ResourceKey = "FailedToGetTheAssetDetailsForTheStorageItemProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheAssetDetailsForTheStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Keyed FailedToGetTheDetailsForTheFolderViewModelProvided. Like the other wrapping factories,
    /// it attaches metadata only after the optional invariant message is set.
    /// </summary>
    [ExceptionDisplay("Client-Helper-FE5B9FE0", "FE5B9FE0", "Client", "Helper", "FailedToGetTheDetailsForTheFolderViewModelProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToGetTheDetailsForTheFolderViewModelProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToGetTheDetailsForTheFolderViewModelProvided, exception)
        {
            ExceptionCode = "Client-Helper-FE5B9FE0",
            ResourceKey = "FailedToGetTheDetailsForTheFolderViewModelProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheDetailsForTheFolderViewModelProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The key FailedToGetTheDetailsForTheSerailizorObjectProvided is used with exactly this
    /// spelling in all four places, since GetString matches the resource name by the string given.
    /// </summary>
    [ExceptionDisplay("Client-Helper-9FDF985B", "9FDF985B", "Client", "Helper", "FailedToGetTheDetailsForTheSerailizorObjectProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToGetTheDetailsForTheSerailizorObjectProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToGetTheDetailsForTheSerailizorObjectProvided, exception)
        {
            ExceptionCode = "Client-Helper-9FDF985B",
            ResourceKey = "FailedToGetTheDetailsForTheSerailizorObjectProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheDetailsForTheSerailizorObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception with code CDF428C1. Its counterpart
    /// FailedToRetrieveTheMemoryStreamFromTheImageProvided further down uses code 239A8DCD.
    /// </summary>
    [ExceptionDisplay("Client-Helper-CDF428C1", "CDF428C1", "Client", "Helper", "FailedToGetTheImageFromTheMemoryStreamProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToGetTheImageFromTheMemoryStreamProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToGetTheImageFromTheMemoryStreamProvided, exception)
        {
            ExceptionCode = "Client-Helper-CDF428C1",
            ResourceKey = "FailedToGetTheImageFromTheMemoryStreamProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheImageFromTheMemoryStreamProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception under key FailedToGetTheListOfStringValuesAsLines. The message
    /// carries no values from the list, because none are passed in.
    /// </summary>
    [ExceptionDisplay("Client-Helper-AB87FFF6", "AB87FFF6", "Client", "Helper", "FailedToGetTheListOfStringValuesAsLines", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToGetTheListOfStringValuesAsLines( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToGetTheListOfStringValuesAsLines, exception)
        {
            ExceptionCode = "Client-Helper-AB87FFF6",
            ResourceKey = "FailedToGetTheListOfStringValuesAsLines",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheListOfStringValuesAsLines", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// One of the few factories that both wrap and format: exception comes first and arg0 second.
    /// arg0 fills {0} in both messages. A null arg0 gives an empty substitution, and the inner
    /// exception is passed on separately.
    /// </summary>
    [ExceptionDisplay("Client-Helper-E0161F76", "E0161F76", "Client", "Helper", "FailedToGetValueFromTheTargetUsingThePropertyName", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToGetValueFromTheTargetUsingThePropertyName( Exception exception, object arg0)
    {
        // string.Format without a provider formats arg0 with the thread's current culture, so
        // numbers or dates passed as arg0 follow that culture's conventions in the localized
        // message.
        var exception_ = new HelperPelneRexException(string.Format(PelneRexExceptions.Helper.FailedToGetValueFromTheTargetUsingThePropertyName, arg0), exception)
        {
            ExceptionCode = "Client-Helper-E0161F76",
            ResourceKey = "FailedToGetValueFromTheTargetUsingThePropertyName",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            // Only the template comes from the invariant resources; arg0 is still formatted with
            // the current culture. A double 1.5 under a culture using comma decimals would
            // therefore read 1,5 in both Message and InvariantMessage.
            exception_.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetValueFromTheTargetUsingThePropertyName", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception under key FailedToLoadAnAttachAndImageToTheImageContentFile, code
    /// C720F5F2, without formatting.
    /// </summary>
    [ExceptionDisplay("Client-Helper-C720F5F2", "C720F5F2", "Client", "Helper", "FailedToLoadAnAttachAndImageToTheImageContentFile", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToLoadAnAttachAndImageToTheImageContentFile( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToLoadAnAttachAndImageToTheImageContentFile, exception)
        {
            ExceptionCode = "Client-Helper-C720F5F2",
            ResourceKey = "FailedToLoadAnAttachAndImageToTheImageContentFile",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadAnAttachAndImageToTheImageContentFile", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// A sibling of the image attach factory above, for the digital content file, with its own code
    /// 9B822386 and resource entry.
    /// </summary>
    [ExceptionDisplay("Client-Helper-9B822386", "9B822386", "Client", "Helper", "FailedToLoadAndAttachAFileToTheDigitalContentFile", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToLoadAndAttachAFileToTheDigitalContentFile( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToLoadAndAttachAFileToTheDigitalContentFile, exception)
        {
            ExceptionCode = "Client-Helper-9B822386",
            ResourceKey = "FailedToLoadAndAttachAFileToTheDigitalContentFile",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadAndAttachAFileToTheDigitalContentFile", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception under key
    /// FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList. The key keeps the capital S
    /// exactly as the resource name does.
    /// </summary>
    [ExceptionDisplay("Client-Helper-D384696F", "D384696F", "Client", "Helper", "FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList, exception)
        {
            ExceptionCode = "Client-Helper-D384696F",
            ResourceKey = "FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Formats arg0 into the text and wraps the caught exception. For example, if the resource text
    /// were "Part {0}" and arg0 were "X", Message would read "Part X", with the inner exception
    /// kept separately.
    /// </summary>
    [ExceptionDisplay("Client-Helper-6BB4BC94", "6BB4BC94", "Client", "Helper", "FailedToLoadThePagePartFromPluginType", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToLoadThePagePartFromPluginType( Exception exception, object arg0)
    {
        var exception_ = new HelperPelneRexException(string.Format(PelneRexExceptions.Helper.FailedToLoadThePagePartFromPluginType, arg0), exception)
        {
            ExceptionCode = "Client-Helper-6BB4BC94",
            ResourceKey = "FailedToLoadThePagePartFromPluginType",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            // Same pattern as the other formatting factories: if the invariant entry were missing,
            // GetString would return null and string.Format would throw while the exception is
            // still being built.
            exception_.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadThePagePartFromPluginType", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Formats arg0 into the message and wraps the caught exception. The parameter order
    /// (exception, arg0) matches FailedToLoadThePagePartFromPluginType and
    /// FailedToGetValueFromTheTargetUsingThePropertyName.
    /// </summary>
    [ExceptionDisplay("Client-Helper-2AB4C3EE", "2AB4C3EE", "Client", "Helper", "FailedToLoadTheSpecifiedPlugin", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToLoadTheSpecifiedPlugin( Exception exception, object arg0)
    {
        var exception_ = new HelperPelneRexException(string.Format(PelneRexExceptions.Helper.FailedToLoadTheSpecifiedPlugin, arg0), exception)
        {
            ExceptionCode = "Client-Helper-2AB4C3EE",
            ResourceKey = "FailedToLoadTheSpecifiedPlugin",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            // arg0 is substituted into the invariant template exactly as it was into the localized
            // one, so both messages carry the same argument text.
            exception_.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadTheSpecifiedPlugin", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The recursive export factory, with code 7F32B37C, separate from
    /// FailedToExportTheHealthMonitorDetails.
    /// </summary>
    [ExceptionDisplay("Client-Helper-7F32B37C", "7F32B37C", "Client", "Helper", "FailedToRecursivelyExportTheHealthMonitorDetails", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToRecursivelyExportTheHealthMonitorDetails( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToRecursivelyExportTheHealthMonitorDetails, exception)
        {
            ExceptionCode = "Client-Helper-7F32B37C",
            ResourceKey = "FailedToRecursivelyExportTheHealthMonitorDetails",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRecursivelyExportTheHealthMonitorDetails", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception under key FailedToRepositionTheDesignerElementsOnTheCanvas, with
    /// no formatted detail.
    /// </summary>
    [ExceptionDisplay("Client-Helper-56733CBB", "56733CBB", "Client", "Helper", "FailedToRepositionTheDesignerElementsOnTheCanvas", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToRepositionTheDesignerElementsOnTheCanvas( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToRepositionTheDesignerElementsOnTheCanvas, exception)
        {
            ExceptionCode = "Client-Helper-56733CBB",
            ResourceKey = "FailedToRepositionTheDesignerElementsOnTheCanvas",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRepositionTheDesignerElementsOnTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception with code 57462DFD. Message is the plain localized text for this
    /// key.
    /// </summary>
    [ExceptionDisplay("Client-Helper-57462DFD", "57462DFD", "Client", "Helper", "FailedToRetrieveTheActivityInputMetaForTheActivityProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToRetrieveTheActivityInputMetaForTheActivityProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToRetrieveTheActivityInputMetaForTheActivityProvided, exception)
        {
            ExceptionCode = "Client-Helper-57462DFD",
            ResourceKey = "FailedToRetrieveTheActivityInputMetaForTheActivityProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheActivityInputMetaForTheActivityProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Keyed FailedToRetrieveTheAssociationSActivitiesAsAFlatList, with code 81835FE8. The key is
    /// used exactly as spelled in all of its occurrences.
    /// </summary>
    [ExceptionDisplay("Client-Helper-81835FE8", "81835FE8", "Client", "Helper", "FailedToRetrieveTheAssociationSActivitiesAsAFlatList", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToRetrieveTheAssociationSActivitiesAsAFlatList( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToRetrieveTheAssociationSActivitiesAsAFlatList, exception)
        {
            ExceptionCode = "Client-Helper-81835FE8",
            ResourceKey = "FailedToRetrieveTheAssociationSActivitiesAsAFlatList",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheAssociationSActivitiesAsAFlatList", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception under key
    /// FailedToRetrieveTheCollectionOfObjectsFromTheInteraction, code 79EF9DBF.
    /// </summary>
    [ExceptionDisplay("Client-Helper-79EF9DBF", "79EF9DBF", "Client", "Helper", "FailedToRetrieveTheCollectionOfObjectsFromTheInteraction", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToRetrieveTheCollectionOfObjectsFromTheInteraction( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToRetrieveTheCollectionOfObjectsFromTheInteraction, exception)
        {
            ExceptionCode = "Client-Helper-79EF9DBF",
            ResourceKey = "FailedToRetrieveTheCollectionOfObjectsFromTheInteraction",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheCollectionOfObjectsFromTheInteraction", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The counterpart of FailedToGetTheImageFromTheMemoryStreamProvided, for the opposite
    /// direction, with its own code 239A8DCD.
    /// </summary>
    [ExceptionDisplay("Client-Helper-239A8DCD", "239A8DCD", "Client", "Helper", "FailedToRetrieveTheMemoryStreamFromTheImageProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToRetrieveTheMemoryStreamFromTheImageProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToRetrieveTheMemoryStreamFromTheImageProvided, exception)
        {
            ExceptionCode = "Client-Helper-239A8DCD",
            ResourceKey = "FailedToRetrieveTheMemoryStreamFromTheImageProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheMemoryStreamFromTheImageProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception with code 7D0ED967 and no format arguments.
    /// </summary>
    [ExceptionDisplay("Client-Helper-7D0ED967", "7D0ED967", "Client", "Helper", "FailedToRetrieveTheObjectFromTheElement", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToRetrieveTheObjectFromTheElement( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToRetrieveTheObjectFromTheElement, exception)
        {
            ExceptionCode = "Client-Helper-7D0ED967",
            ResourceKey = "FailedToRetrieveTheObjectFromTheElement",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheObjectFromTheElement", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception under key FailedToReverseTheContentsOfTheString. The string being
    /// reversed is not put into the message.
    /// </summary>
    [ExceptionDisplay("Client-Helper-B448F976", "B448F976", "Client", "Helper", "FailedToReverseTheContentsOfTheString", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToReverseTheContentsOfTheString( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToReverseTheContentsOfTheString, exception)
        {
            ExceptionCode = "Client-Helper-B448F976",
            ResourceKey = "FailedToReverseTheContentsOfTheString",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToReverseTheContentsOfTheString", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The first of the selection factories: first item here, then first visible tab, any item,
    /// last item and row. Each one has its own key and code, so a caller can tell which selection
    /// failed.
    /// </summary>
    [ExceptionDisplay("Client-Helper-1A591789", "1A591789", "Client", "Helper", "FailedToSelectTheFirstItemWithinTheSourceObjectProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToSelectTheFirstItemWithinTheSourceObjectProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToSelectTheFirstItemWithinTheSourceObjectProvided, exception)
        {
            ExceptionCode = "Client-Helper-1A591789",
            ResourceKey = "FailedToSelectTheFirstItemWithinTheSourceObjectProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheFirstItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// A selection factory with code AEB73FDB. It wraps the caught exception and formats nothing.
    /// </summary>
    [ExceptionDisplay("Client-Helper-AEB73FDB", "AEB73FDB", "Client", "Helper", "FailedToSelectTheFirstVisibleTabInTheTabControlProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToSelectTheFirstVisibleTabInTheTabControlProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToSelectTheFirstVisibleTabInTheTabControlProvided, exception)
        {
            ExceptionCode = "Client-Helper-AEB73FDB",
            ResourceKey = "FailedToSelectTheFirstVisibleTabInTheTabControlProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheFirstVisibleTabInTheTabControlProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// A selection factory with code 887661FB, keyed
    /// FailedToSelectTheItemWithinTheSourceObjectProvided.
    /// </summary>
    [ExceptionDisplay("Client-Helper-887661FB", "887661FB", "Client", "Helper", "FailedToSelectTheItemWithinTheSourceObjectProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToSelectTheItemWithinTheSourceObjectProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToSelectTheItemWithinTheSourceObjectProvided, exception)
        {
            ExceptionCode = "Client-Helper-887661FB",
            ResourceKey = "FailedToSelectTheItemWithinTheSourceObjectProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// A selection factory for the last item, with code D4982A05, separate from the first-item code
    /// 1A591789.
    /// </summary>
    [ExceptionDisplay("Client-Helper-D4982A05", "D4982A05", "Client", "Helper", "FailedToSelectTheLastItemWithinTheSourceObjectProvided", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToSelectTheLastItemWithinTheSourceObjectProvided( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToSelectTheLastItemWithinTheSourceObjectProvided, exception)
        {
            ExceptionCode = "Client-Helper-D4982A05",
            ResourceKey = "FailedToSelectTheLastItemWithinTheSourceObjectProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheLastItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The last selection factory, keyed FailedToSelectTheRowWhereTheSourceProvidedIsAnItem.
    /// </summary>
    [ExceptionDisplay("Client-Helper-BFA7E2A1", "BFA7E2A1", "Client", "Helper", "FailedToSelectTheRowWhereTheSourceProvidedIsAnItem", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToSelectTheRowWhereTheSourceProvidedIsAnItem( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToSelectTheRowWhereTheSourceProvidedIsAnItem, exception)
        {
            ExceptionCode = "Client-Helper-BFA7E2A1",
            ResourceKey = "FailedToSelectTheRowWhereTheSourceProvidedIsAnItem",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheRowWhereTheSourceProvidedIsAnItem", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception under key FailedToUpdateTheDetailsForTheLoadedAttribute, code
    /// EC551043.
    /// </summary>
    [ExceptionDisplay("Client-Helper-EC551043", "EC551043", "Client", "Helper", "FailedToUpdateTheDetailsForTheLoadedAttribute", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToUpdateTheDetailsForTheLoadedAttribute( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToUpdateTheDetailsForTheLoadedAttribute, exception)
        {
            ExceptionCode = "Client-Helper-EC551043",
            ResourceKey = "FailedToUpdateTheDetailsForTheLoadedAttribute",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToUpdateTheDetailsForTheLoadedAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception with code 8EA1A243. Message is the plain localized tooltip-update
    /// text.
    /// </summary>
    [ExceptionDisplay("Client-Helper-8EA1A243", "8EA1A243", "Client", "Helper", "FailedToUpdateTheDetailsForTheSearchResultItemTooltip", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToUpdateTheDetailsForTheSearchResultItemTooltip( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToUpdateTheDetailsForTheSearchResultItemTooltip, exception)
        {
            ExceptionCode = "Client-Helper-8EA1A243",
            ResourceKey = "FailedToUpdateTheDetailsForTheSearchResultItemTooltip",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToUpdateTheDetailsForTheSearchResultItemTooltip", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception under key FailedToUpdateTheSearchOptionsFromTheSearchText, with
    /// no formatting of the search text itself.
    /// </summary>
    [ExceptionDisplay("Client-Helper-874BD900", "874BD900", "Client", "Helper", "FailedToUpdateTheSearchOptionsFromTheSearchText", "HelperPelneRexException")]
    public static HelperPelneRexException FailedToUpdateTheSearchOptionsFromTheSearchText( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.FailedToUpdateTheSearchOptionsFromTheSearchText, exception)
        {
            ExceptionCode = "Client-Helper-874BD900",
            ResourceKey = "FailedToUpdateTheSearchOptionsFromTheSearchText",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToUpdateTheSearchOptionsFromTheSearchText", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The first of a run of argument-free factories. With no parameter named exception, the local
    /// can simply be called exception, and the single-argument constructor means no inner exception
    /// is passed on.
    /// </summary>
    [ExceptionDisplay("Client-Helper-8575A56E", "8575A56E", "Client", "Helper", "InstallerDownloadWasNotSuccessful", "HelperPelneRexException")]
    public static HelperPelneRexException InstallerDownloadWasNotSuccessful()
    {
        var exception = new HelperPelneRexException(PelneRexExceptions.Helper.InstallerDownloadWasNotSuccessful)
        {
            ExceptionCode = "Client-Helper-8575A56E",
            ResourceKey = "InstallerDownloadWasNotSuccessful",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            // A missing invariant entry only leaves InvariantMessage null here, because the
            // GetString result is assigned directly.
            exception.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("InstallerDownloadWasNotSuccessful", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// An argument-free factory with code CF823E4C. The message names no installer, because nothing
    /// is passed in to fill it.
    /// </summary>
    [ExceptionDisplay("Client-Helper-CF823E4C", "CF823E4C", "Client", "Helper", "InstallerNotFoundInInstalledList", "HelperPelneRexException")]
    public static HelperPelneRexException InstallerNotFoundInInstalledList()
    {
        var exception = new HelperPelneRexException(PelneRexExceptions.Helper.InstallerNotFoundInInstalledList)
        {
            ExceptionCode = "Client-Helper-CF823E4C",
            ResourceKey = "InstallerNotFoundInInstalledList",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("InstallerNotFoundInInstalledList", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// An argument-free factory keyed NoAssembliesWereFoundToUpdate, with code 39D3F898.
    /// </summary>
    [ExceptionDisplay("Client-Helper-39D3F898", "39D3F898", "Client", "Helper", "NoAssembliesWereFoundToUpdate", "HelperPelneRexException")]
    public static HelperPelneRexException NoAssembliesWereFoundToUpdate()
    {
        var exception = new HelperPelneRexException(PelneRexExceptions.Helper.NoAssembliesWereFoundToUpdate)
        {
            ExceptionCode = "Client-Helper-39D3F898",
            ResourceKey = "NoAssembliesWereFoundToUpdate",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("NoAssembliesWereFoundToUpdate", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// An argument-free factory with code 7BC8CB30. The requested and provided types are not put
    /// into the message, because the factory takes no arguments.
    /// </summary>
    [ExceptionDisplay("Client-Helper-7BC8CB30", "7BC8CB30", "Client", "Helper", "PluginRequestedDoesNotMatchTheTypeProvided", "HelperPelneRexException")]
    public static HelperPelneRexException PluginRequestedDoesNotMatchTheTypeProvided()
    {
        var exception = new HelperPelneRexException(PelneRexExceptions.Helper.PluginRequestedDoesNotMatchTheTypeProvided)
        {
            ExceptionCode = "Client-Helper-7BC8CB30",
            ResourceKey = "PluginRequestedDoesNotMatchTheTypeProvided",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("PluginRequestedDoesNotMatchTheTypeProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Takes two format arguments and no inner exception, so it uses the single-argument
    /// constructor. arg0 fills {0} and arg1 fills {1}; a template referring to {2} would throw
    /// FormatException.
    /// </summary>
    [ExceptionDisplay("Client-Helper-B7EEBF57", "B7EEBF57", "Client", "Helper", "TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist", "HelperPelneRexException")]
    public static HelperPelneRexException TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist( object arg0, object arg1)
    {
        var exception = new HelperPelneRexException(string.Format(PelneRexExceptions.Helper.TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist, arg0, arg1))
        {
            ExceptionCode = "Client-Helper-B7EEBF57",
            ResourceKey = "TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            // Both arguments are formatted into the invariant template in the same order as in the
            // localized one, and with the current culture, as in the other formatting factories.
            exception.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// An argument-free factory with code 9EC69BCC. Its sibling below,
    /// TheCurrentApplicationDoesNotSupportIClientPageHost, uses the separate code 4B00E346.
    /// </summary>
    [ExceptionDisplay("Client-Helper-9EC69BCC", "9EC69BCC", "Client", "Helper", "TheClientPageHostCouldNotBeFound", "HelperPelneRexException")]
    public static HelperPelneRexException TheClientPageHostCouldNotBeFound()
    {
        var exception = new HelperPelneRexException(PelneRexExceptions.Helper.TheClientPageHostCouldNotBeFound)
        {
            ExceptionCode = "Client-Helper-9EC69BCC",
            ResourceKey = "TheClientPageHostCouldNotBeFound",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("TheClientPageHostCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// An argument-free factory keyed TheCurrentApplicationDoesNotSupportIClientPageHost, with no
    /// inner exception.
    /// </summary>
    [ExceptionDisplay("Client-Helper-4B00E346", "4B00E346", "Client", "Helper", "TheCurrentApplicationDoesNotSupportIClientPageHost", "HelperPelneRexException")]
    public static HelperPelneRexException TheCurrentApplicationDoesNotSupportIClientPageHost()
    {
        var exception = new HelperPelneRexException(PelneRexExceptions.Helper.TheCurrentApplicationDoesNotSupportIClientPageHost)
        {
            ExceptionCode = "Client-Helper-4B00E346",
            ResourceKey = "TheCurrentApplicationDoesNotSupportIClientPageHost",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("TheCurrentApplicationDoesNotSupportIClientPageHost", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception and formats arg0 into the text. A message code that is null or
    /// empty is covered by the next factory, which takes no argument to format.
    /// </summary>
    [ExceptionDisplay("Client-Helper-A43664EB", "A43664EB", "Client", "Helper", "UnableToTranslateMessage", "HelperPelneRexException")]
    public static HelperPelneRexException UnableToTranslateMessage( Exception exception, object arg0)
    {
        var exception_ = new HelperPelneRexException(string.Format(PelneRexExceptions.Helper.UnableToTranslateMessage, arg0), exception)
        {
            ExceptionCode = "Client-Helper-A43664EB",
            ResourceKey = "UnableToTranslateMessage",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            // If arg0 is null, it formats as an empty string in both messages, while the separate
            // UnableToTranslateMessageCodeWasNullOrEmpty factory has its own key and code for that
            // case.
            exception_.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("UnableToTranslateMessage", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// Wraps the caught exception and formats nothing: the missing code has no value to insert, so
    /// Message is the plain localized text.
    /// </summary>
    [ExceptionDisplay("Client-Helper-191E21FE", "191E21FE", "Client", "Helper", "UnableToTranslateMessageCodeWasNullOrEmpty", "HelperPelneRexException")]
    public static HelperPelneRexException UnableToTranslateMessageCodeWasNullOrEmpty( Exception exception)
    {
        var exception_ = new HelperPelneRexException(PelneRexExceptions.Helper.UnableToTranslateMessageCodeWasNullOrEmpty, exception)
        {
            ExceptionCode = "Client-Helper-191E21FE",
            ResourceKey = "UnableToTranslateMessageCodeWasNullOrEmpty",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception_.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("UnableToTranslateMessageCodeWasNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception_.AddMetadata<HelperPelneRexException>();
    }

    /// <summary>
    /// The last argument-free factory, with code C3C1669C. It follows the same steps as the others:
    /// construct, tag, set the optional invariant copy, then attach metadata.
    /// </summary>
    [ExceptionDisplay("Client-Helper-C3C1669C", "C3C1669C", "Client", "Helper", "WindowMustBeShownBeforeExtendingGlass", "HelperPelneRexException")]
    public static HelperPelneRexException WindowMustBeShownBeforeExtendingGlass()
    {
        var exception = new HelperPelneRexException(PelneRexExceptions.Helper.WindowMustBeShownBeforeExtendingGlass)
        {
            ExceptionCode = "Client-Helper-C3C1669C",
            ResourceKey = "WindowMustBeShownBeforeExtendingGlass",
            ResourceFileName = "Helper",
            ResourceGroupName = "Client"
        };
        if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("WindowMustBeShownBeforeExtendingGlass", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata<HelperPelneRexException>();
    }
}
