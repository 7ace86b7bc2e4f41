/*
 * Defines the client's dataflow designer exception type and a set of static factories that each
 * build one tagged instance of it. Each instance carries identifiers inherited from
 * PelneRexException: ResourceFileName and ResourceGroupName, fixed at "DataflowDesigner" and
 * "Client", plus a ResourceKey and an ExceptionCode. The constructors stamp the generic
 * "DynamicMessage" key and the code Client-DataflowDesigner-0000000, and the WithMessage factories
 * keep them. Each named factory instead reads its text from the
 * PelneRexExceptions.DataflowDesigner resources and overwrites key and code in an object
 * initializer. Every factory returns the result of AddMetadata, so instances built through a
 * factory have passed through that call, while those built by a bare constructor have not.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Client.Exceptions;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// Derives from PelneRexException and adds no fields of its own. Its only state is the identifying
/// properties it sets on the base, which the constructors and the factory initializers must be able
/// to assign.
/// </summary>
public class DataflowDesignerPelneRexException : PelneRexException
{
    /// <summary>
    /// Parameterless form: the message comes from whatever base() produces, and the body then
    /// stamps the generic identifiers. Unlike the factories, it does not call AddMetadata.
    /// </summary>
    public DataflowDesignerPelneRexException() : base()
    {
        // Assigned in the body, which runs after the base constructor, so these values replace
        // anything the base set. The three constructors repeat the same four assignments, so a
        // change to the defaults must be made in all of them.
        ResourceFileName = "DataflowDesigner";
        ResourceGroupName = "Client";
        // DynamicMessage is the key paired with caller-supplied text. The named factories replace
        // it with a key of their own.
        ResourceKey = "DynamicMessage";
        // Matches the first ExceptionDisplay argument on WithMessage(string), so an instance that
        // keeps this code is identified with that entry.
        ExceptionCode = "Client-DataflowDesigner-0000000";
    }

	/// <summary>
	/// Passes the caller's text to base(message) unchanged and then applies the same generic
	/// identifiers as the parameterless form.
	/// </summary>
	public DataflowDesignerPelneRexException(string message) : base(message)
    {
        // Same defaults as in the other constructors; a named factory's initializer later
        // overwrites ResourceKey and ExceptionCode and reassigns these two to the same values.
        ResourceFileName = "DataflowDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DataflowDesigner-0000000";
    }

	/// <summary>
	/// Keeps the caught exception as the inner exception through base(message, inner). Every named
	/// factory except CurrentBlockIsNotOfSupportedType goes through this overload.
	/// </summary>
	public DataflowDesignerPelneRexException(string message, Exception inner) : base(message, inner)
    {
        // Sets the same defaults as the other constructors, so wrapping an inner exception does
        // not change the reported code until a factory initializer replaces it.
        ResourceFileName = "DataflowDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DataflowDesigner-0000000";
    }

	/// <summary>
	/// The six arguments follow one layout across the class: the full code, its trailing part after
	/// the last hyphen, the group name, the file name, the factory method name and the class name.
	/// The first, third and fourth must equal the ExceptionCode, ResourceGroupName and
	/// ResourceFileName that the method produces.
	/// </summary>
	[ExceptionDisplay("Client-DataflowDesigner-0000000", "0000000", "Client", "DataflowDesigner", "WithMessage", "DataflowDesignerPelneRexException")]
	public static DataflowDesignerPelneRexException WithMessage(string message)
    {
        // Builds through the one-argument constructor, so the result keeps DynamicMessage and
        // Client-DataflowDesigner-0000000, and the caller's text becomes the message as given. It
        // returns what AddMetadata returns, which must therefore be of this class.
        return new DataflowDesignerPelneRexException(message).AddMetadata();
    }

	/// <summary>
	/// Overload that also records an inner exception. It leaves the generic key and code in place,
	/// just as the single-argument form does.
	/// </summary>
	public static DataflowDesignerPelneRexException WithMessage(string message, Exception exception)
	{
		// The inner exception is passed straight to the two-argument constructor. As in every
		// factory, the instance is handed to AddMetadata before being returned.
		return new DataflowDesignerPelneRexException(message, exception).AddMetadata();
	}

    /// <summary>
    /// Current block is not of supported type. This is an internal software error and is unexpected.
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-8DEB8AA6", "8DEB8AA6", "Client", "DataflowDesigner", "CurrentBlockIsNotOfSupportedType", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException CurrentBlockIsNotOfSupportedType()
    {
        // Uses the one-argument constructor, so the result has no inner exception; this is the
        // only named factory without an exception parameter. The initializer runs after the
        // constructor, replacing the DynamicMessage key and generic code with
        // CurrentBlockIsNotOfSupportedType and Client-DataflowDesigner-8DEB8AA6. InvariantMessage
        // is null when the resource class's Culture satisfies IsInvariantUICulture; otherwise it
        // holds the same resource looked up under CultureInfo.InvariantCulture.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.CurrentBlockIsNotOfSupportedType)
        {
            ExceptionCode = "Client-DataflowDesigner-8DEB8AA6",
            ResourceKey = "CurrentBlockIsNotOfSupportedType",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("CurrentBlockIsNotOfSupportedType", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to accept an object dropped onto the &apos;{0}&apos; step: {1}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-81FE8A15", "81FE8A15", "Client", "DataflowDesigner", "FailedToAcceptDroppedObject", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToAcceptDroppedObject(global::System.Exception exception)
    {
        // The caught exception becomes the inner exception. ResourceKey, the resource property
        // that supplies Message, and the GetString lookup key all use the same string,
        // FailedToAcceptDroppedObject. Renaming one without the others would make the key disagree
        // with the text actually shown.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToAcceptDroppedObject, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-81FE8A15",
            ResourceKey = "FailedToAcceptDroppedObject",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToAcceptDroppedObject", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to add an output connection from this process block to a sink block in the current graph: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-C4898BC6", "C4898BC6", "Client", "DataflowDesigner", "FailedToAddConnectionFromThisProcessBlockToSinkBlock", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToAddConnectionFromThisProcessBlockToSinkBlock(global::System.Exception exception)
    {
        // Traced for a caught exception ex, the result has the following values. Message is the
        // FailedToAddConnectionFromThisProcessBlockToSinkBlock resource text, the inner exception
        // is ex as passed to base(message, inner), and ExceptionCode is
        // Client-DataflowDesigner-C4898BC6, the same string as the first ExceptionDisplay argument
        // above.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToAddConnectionFromThisProcessBlockToSinkBlock, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-C4898BC6",
            ResourceKey = "FailedToAddConnectionFromThisProcessBlockToSinkBlock",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToAddConnectionFromThisProcessBlockToSinkBlock", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }


    /// <summary>
    /// Failed to check whether process blocks panel can accept a dropped decision. This is an internal software error and is unexpected: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-44B93A24", "44B93A24", "Client", "DataflowDesigner", "FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision(global::System.Exception exception)
    {
        // The trailing part of this code, 44B93A24, also appears as the second attribute argument,
        // so the two must change together. The codes in this class are all distinct from one
        // another, and a new factory keeps that rule by taking an unused suffix.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-44B93A24",
            ResourceKey = "FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to check whether process blocks panel can accept a dropped selection rule. This is an internal software error and is unexpected: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-1F3C37C9", "1F3C37C9", "Client", "DataflowDesigner", "FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule(global::System.Exception exception)
    {
        // Counterpart of the realtime decision factory above. The two results differ only in
        // message text, ResourceKey, code and the InvariantMessage lookup key; both wrap the
        // caller's exception as the inner exception.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-1F3C37C9",
            ResourceKey = "FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to clear the metadata editor. This is an internal software error and is unexpected: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-8F06E49D", "8F06E49D", "Client", "DataflowDesigner", "FailedToClearMetadataEditor", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToClearMetadataEditor(global::System.Exception exception)
    {
        // The invariant lookup calls ResourceManager.GetString with CultureInfo.InvariantCulture,
        // which resolves to the neutral resources. If no resource named
        // FailedToClearMetadataEditor can be found, GetString returns null, and InvariantMessage
        // ends up null just as it does in the invariant-culture case.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToClearMetadataEditor, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-8F06E49D",
            ResourceKey = "FailedToClearMetadataEditor",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToClearMetadataEditor", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to edit the selected data process bands. This is an internal software error and is unexpected: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-BE5C16C8", "BE5C16C8", "Client", "DataflowDesigner", "FailedToEditSelectedDataProcessBands", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToEditSelectedDataProcessBands(global::System.Exception exception)
    {
        // ResourceFileName and ResourceGroupName are reassigned here to the values the constructor
        // already set. Each factory thus states all of its identifiers in one place rather than
        // relying on the constructor's defaults.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToEditSelectedDataProcessBands, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-BE5C16C8",
            ResourceKey = "FailedToEditSelectedDataProcessBands",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToEditSelectedDataProcessBands", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to initialize the audience block builder to configure the &apos;{0}&apos; block: {1}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-FCA44801", "FCA44801", "Client", "DataflowDesigner", "FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided(global::System.Exception exception)
    {
        // PelneRexExceptions.DataflowDesigner.Culture is read at call time, not cached. A culture
        // set on the resource class later therefore changes, for exceptions built afterwards,
        // whether InvariantMessage is filled.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-FCA44801",
            ResourceKey = "FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to populate the list of available data process projects. This is an internal software error and is unexpected: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-B678940D", "B678940D", "Client", "DataflowDesigner", "FailedToPopulateListOfAvailableDataProcessProjects", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToPopulateListOfAvailableDataProcessProjects(global::System.Exception exception)
    {
        // Built like the other exception-taking factories, with code
        // Client-DataflowDesigner-B678940D and key
        // FailedToPopulateListOfAvailableDataProcessProjects. The object returned is the one
        // AddMetadata returns, not necessarily the instance created inside the braces.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToPopulateListOfAvailableDataProcessProjects, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-B678940D",
            ResourceKey = "FailedToPopulateListOfAvailableDataProcessProjects",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToPopulateListOfAvailableDataProcessProjects", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to remove the output connection from this process block to another block in the current graph: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-28767653", "28767653", "Client", "DataflowDesigner", "FailedToRemoveConnectionFromThisProcessBlockToSinkBlock", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToRemoveConnectionFromThisProcessBlockToSinkBlock(global::System.Exception exception)
    {
        // Removal counterpart of the add-connection factory. It has its own code,
        // Client-DataflowDesigner-28767653, so the two failures can be told apart by code even
        // though both wrap the underlying exception.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToRemoveConnectionFromThisProcessBlockToSinkBlock, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-28767653",
            ResourceKey = "FailedToRemoveConnectionFromThisProcessBlockToSinkBlock",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToRemoveConnectionFromThisProcessBlockToSinkBlock", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to remove a process block from the list: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-F3A0CF3C", "F3A0CF3C", "Client", "DataflowDesigner", "FailedToRemoveProcessBlock", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToRemoveProcessBlock(global::System.Exception exception)
    {
        // The exception parameter is typed with global::System.Exception, which resolves to the
        // framework type even if a nested namespace declares a type named Exception. The
        // constructors use the plain Exception from the using directive.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToRemoveProcessBlock, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-F3A0CF3C",
            ResourceKey = "FailedToRemoveProcessBlock",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToRemoveProcessBlock", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to run creation animation on the process block panel: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-155D2FA7", "155D2FA7", "Client", "DataflowDesigner", "FailedToRunCreationAnimationOnProcessBlockPanel", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToRunCreationAnimationOnProcessBlockPanel(global::System.Exception exception)
    {
        // Produces code Client-DataflowDesigner-155D2FA7 and key
        // FailedToRunCreationAnimationOnProcessBlockPanel. The caller's exception is kept as the
        // inner exception, so its stack trace stays reachable from the result.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToRunCreationAnimationOnProcessBlockPanel, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-155D2FA7",
            ResourceKey = "FailedToRunCreationAnimationOnProcessBlockPanel",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToRunCreationAnimationOnProcessBlockPanel", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to show the metadata editor to configure the placeholder attributes for the &apos;{0}&apos; block: {1}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-645A0407", "645A0407", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided(global::System.Exception exception)
    {
        // Holds the longest key in the class; the same string is repeated in the attribute, the
        // ResourceKey, the resource property and the GetString call. All four must match for the
        // recorded key to point at the text in Message.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-645A0407",
            ResourceKey = "FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to show the metadata editor to configure the placeholder attributes for the audience &apos;{0}&apos;: {1}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-BDA44835", "BDA44835", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided(global::System.Exception exception)
    {
        // Audience counterpart of the dataflow activity factory above, with code
        // Client-DataflowDesigner-BDA44835. Apart from key, text and code, the initializer is
        // identical to its neighbours.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-BDA44835",
            ResourceKey = "FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to show the metadata editor to configure properties: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-3169B48C", "3169B48C", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigureProvidedMetadata", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToShowMetadataEditorToConfigureProvidedMetadata(global::System.Exception exception)
    {
        // When the resource culture is not invariant, InvariantMessage and Message can carry
        // different text for the same failure. Message is in the resource class's culture, and
        // InvariantMessage is the same entry read under the invariant culture.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToShowMetadataEditorToConfigureProvidedMetadata, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-3169B48C",
            ResourceKey = "FailedToShowMetadataEditorToConfigureProvidedMetadata",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigureProvidedMetadata", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to update the header title: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-9467C67C", "9467C67C", "Client", "DataflowDesigner", "FailedToUpdateHeaderTitle", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToUpdateHeaderTitle(global::System.Exception exception)
    {
        // Traced for a caught exception ex, the result has the following values. Message is the
        // FailedToUpdateHeaderTitle resource text, the inner exception is ex, ResourceKey is
        // FailedToUpdateHeaderTitle and ExceptionCode is Client-DataflowDesigner-9467C67C.
        // ResourceFileName is DataflowDesigner and ResourceGroupName is Client.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToUpdateHeaderTitle, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-9467C67C",
            ResourceKey = "FailedToUpdateHeaderTitle",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateHeaderTitle", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to update the input tab for the current block: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-FE6781EB", "FE6781EB", "Client", "DataflowDesigner", "FailedToUpdateInputTabForCurrentBlock", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToUpdateInputTabForCurrentBlock(global::System.Exception exception)
    {
        // Input-tab variant of the tab update failures. Its code,
        // Client-DataflowDesigner-FE6781EB, is distinct from those of the two output-tab factories
        // below.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToUpdateInputTabForCurrentBlock, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-FE6781EB",
            ResourceKey = "FailedToUpdateInputTabForCurrentBlock",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateInputTabForCurrentBlock", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to update the metadata edit list: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-CD940FDA", "CD940FDA", "Client", "DataflowDesigner", "FailedToUpdateMetadataEditList", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToUpdateMetadataEditList(global::System.Exception exception)
    {
        // Sets key FailedToUpdateMetadataEditList and code Client-DataflowDesigner-CD940FDA. As in
        // every factory, the object initializer finishes before AddMetadata is called, so
        // AddMetadata sees the final code and key.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToUpdateMetadataEditList, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-CD940FDA",
            ResourceKey = "FailedToUpdateMetadataEditList",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateMetadataEditList", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to update the outputs tab for the current block: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-DBCF1329", "DBCF1329", "Client", "DataflowDesigner", "FailedToUpdateOutputsTabForCurrentBlock", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToUpdateOutputsTabForCurrentBlock(global::System.Exception exception)
    {
        // FailedToUpdateOutputsTabForCurrentBlock and FailedToUpdateOutputTabForCurrentBlock below
        // differ only by one letter in name. They have separate resource keys and separate codes
        // (DBCF1329 here), so choose the factory by its exact name.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToUpdateOutputsTabForCurrentBlock, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-DBCF1329",
            ResourceKey = "FailedToUpdateOutputsTabForCurrentBlock",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateOutputsTabForCurrentBlock", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to update the output tab for the current block: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-17050052", "17050052", "Client", "DataflowDesigner", "FailedToUpdateOutputTabForCurrentBlock", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToUpdateOutputTabForCurrentBlock(global::System.Exception exception)
    {
        // Singular "Output" form, with code Client-DataflowDesigner-17050052. Its resource entry
        // is looked up under its own key, independent of the plural form above.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToUpdateOutputTabForCurrentBlock, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-17050052",
            ResourceKey = "FailedToUpdateOutputTabForCurrentBlock",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateOutputTabForCurrentBlock", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to update sink label after connection has been added to this designer element: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-DE493348", "DE493348", "Client", "DataflowDesigner", "FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement(global::System.Exception exception)
    {
        // One of two sink label failures. This one is keyed
        // FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement with code
        // Client-DataflowDesigner-DE493348, and it wraps the caller's exception as the inner
        // exception.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-DE493348",
            ResourceKey = "FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to update the sink label for this process block panel: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-482F119D", "482F119D", "Client", "DataflowDesigner", "FailedToUpdateSinkLabelForThisProcessBlockPanel", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToUpdateSinkLabelForThisProcessBlockPanel(global::System.Exception exception)
    {
        // The other sink label failure, with code Client-DataflowDesigner-482F119D and its own
        // resource key. It is built through the same two-argument constructor and initializer
        // pattern as its neighbours.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToUpdateSinkLabelForThisProcessBlockPanel, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-482F119D",
            ResourceKey = "FailedToUpdateSinkLabelForThisProcessBlockPanel",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateSinkLabelForThisProcessBlockPanel", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }

    /// <summary>
    /// Failed to update the tabs on the process block builder for the data procesBlock provided: {0}
    /// </summary>
    [ExceptionDisplay("Client-DataflowDesigner-7D435071", "7D435071", "Client", "DataflowDesigner", "FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock", "DataflowDesignerPelneRexException")]
    [SuppressMessage("ReSharper", "ReplaceTypeWithLiteral")]
    public static DataflowDesignerPelneRexException FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock(global::System.Exception exception)
    {
        // The name, key and resource property keep the spelling "ProcesBlock" exactly. Because all
        // of them use it identically, the lookups stay in step; corrected spelling in only one of
        // them would break the match.
        return new DataflowDesignerPelneRexException(PelneRexExceptions.DataflowDesigner.FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock, exception)
        {
            ExceptionCode = "Client-DataflowDesigner-7D435071",
            ResourceKey = "FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock",
            ResourceFileName = "DataflowDesigner",
            ResourceGroupName = "Client",
            InvariantMessage = PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock", System.Globalization.CultureInfo.InvariantCulture),
        }.AddMetadata();
    }
}
