/*
 * Builds the plugin's outbound-delivery exceptions, each carrying a stable error code, a resource
 * key and a message localised from the PelneRexExceptions.OutboundDelivery resources. The
 * constructors first give every instance the generic "DynamicMessage" key and the "0000000" code.
 * Each static factory then overwrites these through an object initializer with its own key and
 * code. When the resource culture is not invariant, the factory also stores the invariant-culture
 * text in InvariantMessage. Every factory finishes with AddMetadata and returns the instance to
 * its caller, who then throws it.
 */
namespace PelneRex.Plugins.Exceptions;

using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// Callers get instances through the static factories rather than `new`, because only the factories
/// fill in the specific ResourceKey, ExceptionCode and InvariantMessage. Each factory's
/// ExceptionDisplay attribute repeats the same code, code suffix, group, file, method name and
/// class name that the factory assigns. Keep the attribute and the initializer in step when editing
/// either one.
/// </summary>
public class OutboundDeliveryPelneRexException : PelneRexException
{
    /// <summary>
    /// The three constructors assign the same four defaults, so a change to any default must be
    /// made in all three. Otherwise the message-free and message-bearing instances end up with
    /// different codes or resource locations.
    /// </summary>
    public OutboundDeliveryPelneRexException()
    {
        // These defaults only survive on instances built directly or through WithMessage. Each
        // named factory overwrites them, because its object initializer runs after this
        // constructor body has finished.
        this.ResourceFileName = "OutboundDelivery";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-OutboundDelivery-0000000";
    }
    /// <summary>
    /// The message is handed to the base class unchanged and is not looked up in any resource. That
    /// is why this overload pairs with the "DynamicMessage" key rather than a named entry.
    /// </summary>
    public OutboundDeliveryPelneRexException(string message) : base(message)
    {
        this.ResourceFileName = "OutboundDelivery";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-OutboundDelivery-0000000";
    }
    /// <summary>
    /// This overload is the same as the single-message one, but it also keeps the caught exception
    /// as the inner exception. Factories that wrap a failure use it so the original stack trace
    /// stays reachable.
    /// </summary>
    public OutboundDeliveryPelneRexException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "OutboundDelivery";
        this.ResourceGroupName = "Plugins";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-OutboundDelivery-0000000";
    }

    /// <summary>
    /// The caller supplies the message text, so the generic "0000000" code and "DynamicMessage" key
    /// stay in place. No InvariantMessage is computed: there is no resource entry to read an
    /// invariant text from.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-0000000", "0000000", "Plugins", "OutboundDelivery", "WithMessage", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException WithMessage(string message)
    {
        // AddMetadata is called with the concrete type as its generic argument, and its result is
        // returned directly. Every factory in the class ends with this same step.
        return new OutboundDeliveryPelneRexException(message).AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This overload takes the same path as the one above, keeping the caller's exception as the
    /// inner exception. It ends up with the same "0000000" code and "DynamicMessage" key, because
    /// the constructor defaults are not overwritten.
    /// </summary>
    public static OutboundDeliveryPelneRexException WithMessage(string message, Exception exception)
    {
        return new OutboundDeliveryPelneRexException(message, exception).AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This is the pattern every named factory follows. It reads the localised text, replaces the
    /// defaults with its own code and key, and copies the invariant-culture text when needed. The
    /// code is always "Plugins-OutboundDelivery-" plus the suffix given as the attribute's second
    /// argument.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-B8018527", "B8018527", "Plugins", "OutboundDelivery", "ClientIdNotFound", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException ClientIdNotFound()
    {
        // The message comes from the resource property, which resolves against the resource
        // class's Culture. The initializer then replaces the constructor's defaults. Here
        // ExceptionCode changes from "Plugins-OutboundDelivery-0000000" to
        // "Plugins-OutboundDelivery-B8018527", and ResourceKey changes from "DynamicMessage" to
        // "ClientIdNotFound".
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.ClientIdNotFound) { ExceptionCode = "Plugins-OutboundDelivery-B8018527", ResourceKey = "ClientIdNotFound", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        // When IsInvariantUICulture reports the culture as invariant, the message already holds
        // the invariant text. In that case this branch is skipped and InvariantMessage is left at
        // whatever value the base class gives it.
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            // The key passed to GetString must match the resource property used for Message, so
            // both texts describe the same entry. If the key is misspelt, GetString returns null
            // and InvariantMessage becomes null without any error.
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("ClientIdNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }

        // The instance is not thrown here; the caller decides when to throw it.
        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This is the first factory whose message takes an argument. arg0 is inserted by string.Format
    /// into both the localised and the invariant template, so the two texts stay parallel.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-E2E794F3", "E2E794F3", "Plugins", "OutboundDelivery", "ExternalContentConnectorWithIdNotFound", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException ExternalContentConnectorWithIdNotFound(object arg0)
    {
        // string.Format turns a null arg0 into an empty string. If the resource text has no {0}
        // placeholder, the argument is silently dropped; if it refers to {1} or higher,
        // string.Format throws FormatException when the factory is called.
        var ex = new OutboundDeliveryPelneRexException(string.Format(PelneRexExceptions.OutboundDelivery.ExternalContentConnectorWithIdNotFound, arg0)) { ExceptionCode = "Plugins-OutboundDelivery-E2E794F3", ResourceKey = "ExternalContentConnectorWithIdNotFound", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            // Here, unlike in the argument-free factories, a missing invariant entry makes
            // GetString return null. string.Format then throws ArgumentNullException, so the
            // factory fails instead of returning an exception.
            ex.InvariantMessage = string.Format(PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("ExternalContentConnectorWithIdNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory wraps a caught exception. Its inner exception comes through the two-argument
    /// constructor, and its message is a fixed resource text that does not include the inner
    /// exception's message.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-B6B7F0E2", "B6B7F0E2", "Plugins", "OutboundDelivery", "FailedToBuildPrimaryContentForTemplate", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToBuildPrimaryContentForTemplate(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToBuildPrimaryContentForTemplate, exception) { ExceptionCode = "Plugins-OutboundDelivery-B6B7F0E2", ResourceKey = "FailedToBuildPrimaryContentForTemplate", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToBuildPrimaryContentForTemplate", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the same wrapping pattern: only the resource key and the code suffix
    /// differ from the neighbouring factories.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-8EA8F8BB", "8EA8F8BB", "Plugins", "OutboundDelivery", "FailedToCalculateMailMergeContentHashcode", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToCalculateMailMergeContentHashcode(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToCalculateMailMergeContentHashcode, exception) { ExceptionCode = "Plugins-OutboundDelivery-8EA8F8BB", ResourceKey = "FailedToCalculateMailMergeContentHashcode", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToCalculateMailMergeContentHashcode", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// The caller's exception becomes InnerException. The resource message supplied here is the
    /// text a user reads, whatever the inner failure was.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-13A5A516", "13A5A516", "Plugins", "OutboundDelivery", "FailedToCombineRowAndAssetData", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToCombineRowAndAssetData(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToCombineRowAndAssetData, exception) { ExceptionCode = "Plugins-OutboundDelivery-13A5A516", ResourceKey = "FailedToCombineRowAndAssetData", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToCombineRowAndAssetData", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// The key keeps the resource entry's spelling exactly, including "AMailMergeSRowFormat".
    /// Renaming it would break the lookups in both the property access and the GetString call.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-5D1D5606", "5D1D5606", "Plugins", "OutboundDelivery", "FailedToConvertRowToAMailMergeSRowFormat", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToConvertRowToAMailMergeSRowFormat(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToConvertRowToAMailMergeSRowFormat, exception) { ExceptionCode = "Plugins-OutboundDelivery-5D1D5606", ResourceKey = "FailedToConvertRowToAMailMergeSRowFormat", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToConvertRowToAMailMergeSRowFormat", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the wrapping pattern. Both its code suffix and its resource key must
    /// stay unique within this resource file for lookups by key to find this entry.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-7AD3E590", "7AD3E590", "Plugins", "OutboundDelivery", "FailedToCreateANewChannelOutboundDeliveryChannelObject", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToCreateANewChannelOutboundDeliveryChannelObject(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToCreateANewChannelOutboundDeliveryChannelObject, exception) { ExceptionCode = "Plugins-OutboundDelivery-7AD3E590", ResourceKey = "FailedToCreateANewChannelOutboundDeliveryChannelObject", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToCreateANewChannelOutboundDeliveryChannelObject", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// Like the other wrapping factories, it passes the caught exception straight through. A null
    /// argument simply gives an exception with no inner exception.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-516202C9", "516202C9", "Plugins", "OutboundDelivery", "FailedToCreateTemplateContent", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToCreateTemplateContent(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToCreateTemplateContent, exception) { ExceptionCode = "Plugins-OutboundDelivery-516202C9", ResourceKey = "FailedToCreateTemplateContent", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToCreateTemplateContent", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the wrapping pattern: fixed message, caller's exception as inner, and
    /// its own code and key replacing the defaults.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-CD07861B", "CD07861B", "Plugins", "OutboundDelivery", "FailedToGetTheRowContentAssets", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToGetTheRowContentAssets(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToGetTheRowContentAssets, exception) { ExceptionCode = "Plugins-OutboundDelivery-CD07861B", ResourceKey = "FailedToGetTheRowContentAssets", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToGetTheRowContentAssets", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// The long key must match the generated resource property name character for character. The
    /// same string appears four times: in the attribute, the property access, the initializer and
    /// the GetString call.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-A3F484D5", "A3F484D5", "Plugins", "OutboundDelivery", "FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage, exception) { ExceptionCode = "Plugins-OutboundDelivery-A3F484D5", ResourceKey = "FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory takes no inner exception, so the single-argument constructor is used and
    /// InnerException stays null. Its sibling FailedToLoadRootFoldersException covers the case with
    /// a caught failure.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-FA8F9989", "FA8F9989", "Plugins", "OutboundDelivery", "FailedToLoadRootFolders", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToLoadRootFolders()
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToLoadRootFolders) { ExceptionCode = "Plugins-OutboundDelivery-FA8F9989", ResourceKey = "FailedToLoadRootFolders", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// Unlike FailedToLoadRootFolders, this factory keeps the caught exception. It uses its own
    /// resource key and code, so the two cases can be told apart by ExceptionCode alone.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-F34A3E78", "F34A3E78", "Plugins", "OutboundDelivery", "FailedToLoadRootFoldersException", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToLoadRootFoldersException(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToLoadRootFoldersException, exception) { ExceptionCode = "Plugins-OutboundDelivery-F34A3E78", ResourceKey = "FailedToLoadRootFoldersException", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToLoadRootFoldersException", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the wrapping pattern for failures while parsing a row's asset content.
    /// Its code and key are distinct from those of the reconstruction factory below.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-7959E901", "7959E901", "Plugins", "OutboundDelivery", "FailedToParseAssetContentOnAGivenRow", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToParseAssetContentOnAGivenRow(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToParseAssetContentOnAGivenRow, exception) { ExceptionCode = "Plugins-OutboundDelivery-7959E901", ResourceKey = "FailedToParseAssetContentOnAGivenRow", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// Parsing and reconstruction failures have separate codes, so choose the factory that matches
    /// the step that failed. Otherwise the ExceptionCode in logs points to the wrong step.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-F202EF20", "F202EF20", "Plugins", "OutboundDelivery", "FailedToReConstructAssetContentOnAGivenRow", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToReConstructAssetContentOnAGivenRow(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToReConstructAssetContentOnAGivenRow, exception) { ExceptionCode = "Plugins-OutboundDelivery-F202EF20", ResourceKey = "FailedToReConstructAssetContentOnAGivenRow", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the wrapping pattern: fixed resource message, caller's exception as
    /// inner, and the invariant text added only when the culture is not invariant.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-9D4ED402", "9D4ED402", "Plugins", "OutboundDelivery", "FailedToRemoveSelectedAttributes", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToRemoveSelectedAttributes(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToRemoveSelectedAttributes, exception) { ExceptionCode = "Plugins-OutboundDelivery-9D4ED402", ResourceKey = "FailedToRemoveSelectedAttributes", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToRemoveSelectedAttributes", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// The key's casing ("ReTag") must match the resource entry exactly. ResourceManager lookups
    /// are case-sensitive by default.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-38EB8251", "38EB8251", "Plugins", "OutboundDelivery", "FailedToReTagAllCustomFormattingFunctions", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToReTagAllCustomFormattingFunctions(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToReTagAllCustomFormattingFunctions, exception) { ExceptionCode = "Plugins-OutboundDelivery-38EB8251", ResourceKey = "FailedToReTagAllCustomFormattingFunctions", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This is a wrapping factory like the one above. Its code and key refer to the search step
    /// rather than the re-tag step.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-AC4E0F57", "AC4E0F57", "Plugins", "OutboundDelivery", "FailedToSearchCustomFormattingFunctions", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToSearchCustomFormattingFunctions(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToSearchCustomFormattingFunctions, exception) { ExceptionCode = "Plugins-OutboundDelivery-AC4E0F57", ResourceKey = "FailedToSearchCustomFormattingFunctions", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the wrapping pattern for attribute format failures. Like every factory,
    /// it returns the instance without throwing it.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-38BFA3A4", "38BFA3A4", "Plugins", "OutboundDelivery", "FailedToSetAttributesFormat", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToSetAttributesFormat(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToSetAttributesFormat, exception) { ExceptionCode = "Plugins-OutboundDelivery-38BFA3A4", ResourceKey = "FailedToSetAttributesFormat", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToSetAttributesFormat", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the wrapping pattern. Its key differs from FailedToSetAttributesFormat,
    /// so each failure keeps its own localised text and code.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-94712671", "94712671", "Plugins", "OutboundDelivery", "FailedToSetTheFormattingFunctions", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToSetTheFormattingFunctions(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToSetTheFormattingFunctions, exception) { ExceptionCode = "Plugins-OutboundDelivery-94712671", ResourceKey = "FailedToSetTheFormattingFunctions", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToSetTheFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the wrapping pattern. The inner exception keeps the detail of the
    /// preview failure, while the message stays a fixed resource text.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-88723B12", "88723B12", "Plugins", "OutboundDelivery", "FailedToUpdateThePreview", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException FailedToUpdateThePreview(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToUpdateThePreview, exception) { ExceptionCode = "Plugins-OutboundDelivery-88723B12", ResourceKey = "FailedToUpdateThePreview", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("FailedToUpdateThePreview", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory has a single format argument and no inner exception. arg0 is written into the
    /// localised message and, when the culture is not invariant, into the invariant one.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-20E7B4F3", "20E7B4F3", "Plugins", "OutboundDelivery", "MailMergeOutputForContentIsEmpty", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException MailMergeOutputForContentIsEmpty(object arg0)
    {
        var ex = new OutboundDeliveryPelneRexException(string.Format(PelneRexExceptions.OutboundDelivery.MailMergeOutputForContentIsEmpty, arg0)) { ExceptionCode = "Plugins-OutboundDelivery-20E7B4F3", ResourceKey = "MailMergeOutputForContentIsEmpty", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            // The invariant text is formatted separately from the localised text. Both calls must
            // pass the same arguments so the two messages carry the same value.
            ex.InvariantMessage = string.Format(PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("MailMergeOutputForContentIsEmpty", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory has no arguments and no inner exception, so Message is exactly the resource
    /// text for the current resource culture.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-2B84424B", "2B84424B", "Plugins", "OutboundDelivery", "NoExternalContentConnectorsHaveBeenConfigured", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException NoExternalContentConnectorsHaveBeenConfigured()
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.NoExternalContentConnectorsHaveBeenConfigured) { ExceptionCode = "Plugins-OutboundDelivery-2B84424B", ResourceKey = "NoExternalContentConnectorsHaveBeenConfigured", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("NoExternalContentConnectorsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the same argument-free pattern as the one above, with its own code and
    /// key.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-FE636FE8", "FE636FE8", "Plugins", "OutboundDelivery", "NoTemplateHasBeenGeneratedForMailMerge", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException NoTemplateHasBeenGeneratedForMailMerge()
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.NoTemplateHasBeenGeneratedForMailMerge) { ExceptionCode = "Plugins-OutboundDelivery-FE636FE8", ResourceKey = "NoTemplateHasBeenGeneratedForMailMerge", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory takes no arguments, so the message cannot say which file was involved. A caller
    /// that needs that detail must put it somewhere other than this message.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-FEF87D8B", "FEF87D8B", "Plugins", "OutboundDelivery", "SaveFile", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException SaveFile()
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.SaveFile) { ExceptionCode = "Plugins-OutboundDelivery-FEF87D8B", ResourceKey = "SaveFile", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("SaveFile", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory and the one below have nearly identical keys ("Match" and "MatchWith"). Each
    /// keeps its own code and resource entry, so callers pick one of them on purpose.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-927FE1B4", "927FE1B4", "Plugins", "OutboundDelivery", "TemplateContentDoesnTMatchThePreviousValue", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException TemplateContentDoesnTMatchThePreviousValue()
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.TemplateContentDoesnTMatchThePreviousValue) { ExceptionCode = "Plugins-OutboundDelivery-927FE1B4", ResourceKey = "TemplateContentDoesnTMatchThePreviousValue", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("TemplateContentDoesnTMatchThePreviousValue", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This is a separate entry from TemplateContentDoesnTMatchThePreviousValue. Swapping the two
    /// factories changes the reported code even if the texts read alike.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-3B0D936C", "3B0D936C", "Plugins", "OutboundDelivery", "TemplateContentDoesnTMatchWithThePreviousValue", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException TemplateContentDoesnTMatchWithThePreviousValue()
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.TemplateContentDoesnTMatchWithThePreviousValue) { ExceptionCode = "Plugins-OutboundDelivery-3B0D936C", ResourceKey = "TemplateContentDoesnTMatchWithThePreviousValue", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("TemplateContentDoesnTMatchWithThePreviousValue", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory follows the wrapping pattern. The compilation failure is kept as
    /// InnerException, so its details stay available to whoever catches this exception.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-F42C7C07", "F42C7C07", "Plugins", "OutboundDelivery", "TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed(Exception exception)
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed, exception) { ExceptionCode = "Plugins-OutboundDelivery-F42C7C07", ResourceKey = "TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This factory takes no arguments and follows the same path as the other argument-free
    /// factories.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-663529A4", "663529A4", "Plugins", "OutboundDelivery", "TheTemplateForMailMergeCouldNotBeFound", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException TheTemplateForMailMergeCouldNotBeFound()
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.TheTemplateForMailMergeCouldNotBeFound) { ExceptionCode = "Plugins-OutboundDelivery-663529A4", ResourceKey = "TheTemplateForMailMergeCouldNotBeFound", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("TheTemplateForMailMergeCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// arg0 fills the first format placeholder of the resource text. For example, a resource text
    /// of "Encoding {0}" and arg0 "x" would give "Encoding x".
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-85EB0833", "85EB0833", "Plugins", "OutboundDelivery", "UnableToFindCustomEncoding", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException UnableToFindCustomEncoding(object arg0)
    {
        var ex = new OutboundDeliveryPelneRexException(string.Format(PelneRexExceptions.OutboundDelivery.UnableToFindCustomEncoding, arg0)) { ExceptionCode = "Plugins-OutboundDelivery-85EB0833", ResourceKey = "UnableToFindCustomEncoding", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = string.Format(PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("UnableToFindCustomEncoding", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// This is the only factory that takes two format arguments: arg0 and arg1 are used in that
    /// order in both texts. For example, a resource text of "{0}/{1}" with "a" and 3 would give
    /// "a/3".
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-F5B0708E", "F5B0708E", "Plugins", "OutboundDelivery", "UnableToLoadCustomEncoding", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException UnableToLoadCustomEncoding(object arg0, object arg1)
    {
        var ex = new OutboundDeliveryPelneRexException(string.Format(PelneRexExceptions.OutboundDelivery.UnableToLoadCustomEncoding, arg0, arg1)) { ExceptionCode = "Plugins-OutboundDelivery-F5B0708E", ResourceKey = "UnableToLoadCustomEncoding", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            // The invariant call must pass arg0 and arg1 in the same order as the localised call.
            // Otherwise the values land in different positions in the two messages.
            ex.InvariantMessage = string.Format(PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("UnableToLoadCustomEncoding", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }

        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }

    /// <summary>
    /// The key and method name keep the resource's "Defintion" spelling. Correcting it in only one
    /// place would break the lookup by key.
    /// </summary>
    [ExceptionDisplay("Plugins-OutboundDelivery-673D5241", "673D5241", "Plugins", "OutboundDelivery", "UnexpectedAudienceDefintionType", "OutboundDeliveryPelneRexException")]
    public static OutboundDeliveryPelneRexException UnexpectedAudienceDefintionType()
    {
        var ex = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.UnexpectedAudienceDefintionType) { ExceptionCode = "Plugins-OutboundDelivery-673D5241", ResourceKey = "UnexpectedAudienceDefintionType", ResourceFileName = "OutboundDelivery", ResourceGroupName = "Plugins" };
        if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager.GetString("UnexpectedAudienceDefintionType", System.Globalization.CultureInfo.InvariantCulture);
        }

        // This final factory ends like every other one, returning the configured instance from
        // AddMetadata for the caller to throw.
        return ex.AddMetadata<OutboundDeliveryPelneRexException>();
    }
}
