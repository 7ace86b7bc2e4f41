/*
 * Builds the OfferDesigner exceptions of the client, each tagged with a resource file, resource
 * group, resource key and exception code, which it keeps on the base PelneRexException. The
 * constructors give every instance the generic DynamicMessage key and the
 * Client-OfferDesigner-0000000 code, and WithMessage wraps caller-supplied text under those
 * defaults. Each named factory instead takes its message from the PelneRexExceptions.OfferDesigner
 * resources in the culture currently set there and overrides the key and code. When that culture
 * is not invariant, it also stores an invariant-culture copy of the text, and it calls AddMetadata
 * last before handing the exception back to be thrown.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions;

using System;

/// <summary>
/// Represents an exception thrown by the application.
/// </summary>
public class OfferDesignerPelneRexException : PelneRexException
{
    /// <summary>
    /// Represents an exception thrown by the application.
    /// </summary>
    public OfferDesignerPelneRexException()
    {
        // These defaults are shared with the other two constructors. DynamicMessage and the
        // 0000000 code mark an exception whose text is not tied to a named resource entry.
        // Factories that use a specific entry overwrite ResourceKey and ExceptionCode in an object
        // initializer, which runs after this body, so these values survive only for plain
        // construction or WithMessage.
        this.ResourceFileName = "OfferDesigner";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-OfferDesigner-0000000";
    }

    /// <summary>
    /// Represents an exception thrown by the application.
    /// </summary>
    /// <param name="message">The initial error message.</param>
    public OfferDesignerPelneRexException(string message) : base(message)
    {
        // Sets the same defaults as the parameterless constructor and passes the message to the
        // base class. The parameterless factories lower down use this overload, so they pass no
        // inner exception along.
        this.ResourceFileName = "OfferDesigner";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-OfferDesigner-0000000";
    }
    /// <summary>
    /// Represents an exception thrown by the application.
    /// </summary>
    /// <param name="message">The initial error message.</param>
    /// <param name="exception">The base exception.</param>
    public OfferDesignerPelneRexException(string message, Exception? exception) : base(message, exception)
    {
        // Sets the same defaults again. The inner exception is typed nullable here, so factories
        // that accept Exception? can forward a null cause straight to the base constructor without
        // a check of their own.
        this.ResourceFileName = "OfferDesigner";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-OfferDesigner-0000000";
    }

    /// <summary>
    /// Constructs this exception with the specified message.
    /// </summary>
    /// <param name="message">The message for this exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-0000000", "0000000", "Client", "OfferDesigner", "WithMessage", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException WithMessage(string message)
    {
        // The message is used as given, with no resource lookup and no InvariantMessage. The
        // result keeps the DynamicMessage key and the Client-OfferDesigner-0000000 code set by the
        // constructor, the same code named as the first argument of the attribute above.
        return new OfferDesignerPelneRexException(message).AddMetadata();
    }

    /// <summary>
    /// Constructs this exception with the specified message.
    /// </summary>
    /// <param name="message">The message for this exception.</param>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    public static OfferDesignerPelneRexException WithMessage(string message, Exception exception)
    {
        // Works like the one-argument overload, but also hands the caller's exception to the base
        // constructor alongside the message. No ExceptionDisplay attribute is attached to this
        // overload.
        return new OfferDesignerPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedApplyContentLayoutFromUserSettings) Failed to apply content layout from user settings
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-D5D87D36", "D5D87D36", "Client", "OfferDesigner", "FailedApplyContentLayoutFromUserSettings", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedApplyContentLayoutFromUserSettings(Exception? exception)
    {
        // The message comes from the resource property, resolved in the culture currently set on
        // the resource class. The initializer runs after the constructor body, so ExceptionCode
        // and ResourceKey replace the DynamicMessage defaults; the file and group values equal the
        // defaults. ResourceKey must match the resource property name exactly, because the same
        // string is used for the invariant lookup below. The code suffix D5D87D36 matches the
        // second ExceptionDisplay argument.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedApplyContentLayoutFromUserSettings, exception) { ExceptionCode = "Client-OfferDesigner-D5D87D36", ResourceKey = "FailedApplyContentLayoutFromUserSettings", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        // When the resource culture is the invariant UI culture, the message above already holds
        // the invariant text. In that case the second lookup is skipped and InvariantMessage is
        // left as the base class leaves it.
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            // Looks the same key up again with CultureInfo.InvariantCulture, so a copy of the
            // neutral-resource text is kept beside the localized Message.
            // ResourceManager.GetString returns null if no resource with that name exists.
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedApplyContentLayoutFromUserSettings", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata is called only after the code, key and invariant text are all set, and its
        // result is what the caller receives and throws.
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters) Failed to get preview text from current source content and preview parameters
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-55CE97E5", "55CE97E5", "Client", "OfferDesigner", "FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters(Exception? exception)
    {
        // Follows the same three steps as the factory above: localized message plus forwarded
        // cause, then code Client-OfferDesigner-55CE97E5 with the matching key, then the invariant
        // copy. Passing null for exception is accepted by the nullable parameter.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters, exception) { ExceptionCode = "Client-OfferDesigner-55CE97E5", ResourceKey = "FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToHandleBroadcastedParameters) Failed to handle broadcasted parameters
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-C9D560F6", "C9D560F6", "Client", "OfferDesigner", "FailedToHandleBroadcastedParameters", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToHandleBroadcastedParameters(Exception? exception)
    {
        // The code, the ResourceKey and the string given to GetString must stay identical to the
        // ExceptionDisplay arguments. Changing one of them alone would leave the stored code, key
        // and invariant text out of step with each other.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToHandleBroadcastedParameters, exception) { ExceptionCode = "Client-OfferDesigner-C9D560F6", ResourceKey = "FailedToHandleBroadcastedParameters", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToHandleBroadcastedParameters", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Returning the AddMetadata result, rather than e itself, keeps this factory consistent
        // with every other one in the class.
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToRefreshPreviewParameters) Failed to refresh preview parameters
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-1DA8A165", "1DA8A165", "Client", "OfferDesigner", "FailedToRefreshPreviewParameters", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToRefreshPreviewParameters(Exception? exception)
    {
        // The caller's exception is handed to the base constructor with the resource message. The
        // suffix 1DA8A165 is the same in ExceptionCode and in the attribute's second argument.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToRefreshPreviewParameters, exception) { ExceptionCode = "Client-OfferDesigner-1DA8A165", ResourceKey = "FailedToRefreshPreviewParameters", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToRefreshPreviewParameters", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToRemoveSelectedAttributesFromDirectMailTemplate) Failed to remove selected attributes from direct mail template
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-8EDDC7D2", "8EDDC7D2", "Client", "OfferDesigner", "FailedToRemoveSelectedAttributesFromDirectMailTemplate", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToRemoveSelectedAttributesFromDirectMailTemplate(Exception? exception)
    {
        // Uses the same construction as the factories above; only the resource name and the code
        // suffix 8EDDC7D2 differ from its neighbours.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToRemoveSelectedAttributesFromDirectMailTemplate, exception) { ExceptionCode = "Client-OfferDesigner-8EDDC7D2", ResourceKey = "FailedToRemoveSelectedAttributesFromDirectMailTemplate", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToRemoveSelectedAttributesFromDirectMailTemplate", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate) Failed to remove selected attributes from realtime cache offer template
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-7017F981", "7017F981", "Client", "OfferDesigner", "FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate(Exception? exception)
    {
        // Counterpart of the direct mail factory above for the realtime cache offer template. It
        // has its own resource entry and code 7017F981, so the two failures can be told apart by
        // ExceptionCode alone.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate, exception) { ExceptionCode = "Client-OfferDesigner-7017F981", ResourceKey = "FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToRetrieveCurrentlyViewedTextContent) Failed to retrieve currently viewed text content
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-6CD31E98", "6CD31E98", "Client", "OfferDesigner", "FailedToRetrieveCurrentlyViewedTextContent", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToRetrieveCurrentlyViewedTextContent(Exception? exception)
    {
        // Builds the exception the same way: the localized message with the cause, then code
        // 6CD31E98, then the key for this entry.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToRetrieveCurrentlyViewedTextContent, exception) { ExceptionCode = "Client-OfferDesigner-6CD31E98", ResourceKey = "FailedToRetrieveCurrentlyViewedTextContent", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToRetrieveCurrentlyViewedTextContent", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToSetPreviewParameterValuesOnPreviewParametersEditor) Failed to set preview parameter values on preview parameters editor
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-8C486999", "8C486999", "Client", "OfferDesigner", "FailedToSetPreviewParameterValuesOnPreviewParametersEditor", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToSetPreviewParameterValuesOnPreviewParametersEditor(Exception? exception)
    {
        // Builds the exception the same way, with code 8C486999. The long resource name appears
        // four times in this method and in the attribute, and all copies must match.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToSetPreviewParameterValuesOnPreviewParametersEditor, exception) { ExceptionCode = "Client-OfferDesigner-8C486999", ResourceKey = "FailedToSetPreviewParameterValuesOnPreviewParametersEditor", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToSetPreviewParameterValuesOnPreviewParametersEditor", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The metadata step comes after the culture check in every factory, so any
        // InvariantMessage set above is already present when AddMetadata runs.
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToStartDelayedPreview) Failed to start delayed preview
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-CBE281CC", "CBE281CC", "Client", "OfferDesigner", "FailedToStartDelayedPreview", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToStartDelayedPreview(Exception? exception)
    {
        // Builds the exception the same way, with code CBE281CC and its own resource entry,
        // forwarding the optional cause.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToStartDelayedPreview, exception) { ExceptionCode = "Client-OfferDesigner-CBE281CC", ResourceKey = "FailedToStartDelayedPreview", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToStartDelayedPreview", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate) Failed to update email offer options based on whether this file is template
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-B5A3D8CE", "B5A3D8CE", "Client", "OfferDesigner", "FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate(Exception? exception)
    {
        // Uses the same pattern with code B5A3D8CE. The key keeps the resource name's wording
        // exactly, because GetString below looks it up by that literal.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate, exception) { ExceptionCode = "Client-OfferDesigner-B5A3D8CE", ResourceKey = "FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToUpdateEmailPreview) Failed to update email preview
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-A1310B2F", "A1310B2F", "Client", "OfferDesigner", "FailedToUpdateEmailPreview", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToUpdateEmailPreview(Exception? exception)
    {
        // Builds the exception for the email body preview with code A1310B2F, forwarding the given
        // cause to the base constructor.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToUpdateEmailPreview, exception) { ExceptionCode = "Client-OfferDesigner-A1310B2F", ResourceKey = "FailedToUpdateEmailPreview", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToUpdateEmailPreview", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToUpdateEmailSubjectLinePreview) Failed to update email subject line preview
    /// </summary>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-D042CB99", "D042CB99", "Client", "OfferDesigner", "FailedToUpdateEmailSubjectLinePreview", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToUpdateEmailSubjectLinePreview()
    {
        // Takes no inner exception here: the message-only constructor is used, so only the
        // resource message, code D042CB99 and key are attached. This differs from the email
        // preview factory just above, which forwards a cause.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToUpdateEmailSubjectLinePreview) { ExceptionCode = "Client-OfferDesigner-D042CB99", ResourceKey = "FailedToUpdateEmailSubjectLinePreview", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToUpdateEmailSubjectLinePreview", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.FailedToUpdateSmsPreview) Failed to update SMS preview
    /// </summary>
    /// <param name="exception">An inner exception.</param>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-B308F7F4", "B308F7F4", "Client", "OfferDesigner", "FailedToUpdateSmsPreview", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException FailedToUpdateSmsPreview(Exception? exception)
    {
        // The SMS preview variant takes an inner exception again, like the email body preview
        // factory and unlike the subject line one, and uses code B308F7F4.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.FailedToUpdateSmsPreview, exception) { ExceptionCode = "Client-OfferDesigner-B308F7F4", ResourceKey = "FailedToUpdateSmsPreview", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToUpdateSmsPreview", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.NoContentInsertInformationCouldBeFoundToInsertSocialButton) No content insert information could be found to insert social button
    /// </summary>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-E9B36848", "E9B36848", "Client", "OfferDesigner", "NoContentInsertInformationCouldBeFoundToInsertSocialButton", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException NoContentInsertInformationCouldBeFoundToInsertSocialButton()
    {
        // Accepts no parameters, like the subject line factory, so the exception carries only the
        // resource message and code E9B36848 without any cause.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.NoContentInsertInformationCouldBeFoundToInsertSocialButton) { ExceptionCode = "Client-OfferDesigner-E9B36848", ResourceKey = "NoContentInsertInformationCouldBeFoundToInsertSocialButton", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        // This is the same invariant-culture guard as the other factories; skipping it when the
        // culture is invariant avoids a second identical lookup.
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("NoContentInsertInformationCouldBeFoundToInsertSocialButton", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent) No content insert information was provided to be embedded into current item text content, or current item is not text content
    /// </summary>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-76994B92", "76994B92", "Client", "OfferDesigner", "NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent()
    {
        // The resource key is the full long method name. Because the same literal appears in the
        // attribute, the key, the message property and the GetString call, all four must be kept
        // in step if the entry is renamed.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent) { ExceptionCode = "Client-OfferDesigner-76994B92", ResourceKey = "NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }

    /// <summary>
    /// (OfferDesigner.OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots) Offer template needs to be webtemplate to add web content slots
    /// </summary>
    /// <returns>The constructed exception.</returns>
    [ExceptionDisplay("Client-OfferDesigner-53F22BDD", "53F22BDD", "Client", "OfferDesigner", "OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots", "OfferDesignerPelneRexException")]
    public static OfferDesignerPelneRexException OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots()
    {
        // Like the other parameterless factories, this one uses the message-only constructor. As
        // everywhere, the invariant copy is fetched only when the resource culture is not
        // invariant, before AddMetadata runs.
        var e = new OfferDesignerPelneRexException(PelneRexExceptions.OfferDesigner.OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots) { ExceptionCode = "Client-OfferDesigner-53F22BDD", ResourceKey = "OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots", ResourceFileName = "OfferDesigner", ResourceGroupName = "Client" };
        if (!PelneRexExceptions.OfferDesigner.Culture.IsInvariantUICulture())
        {
            // The lookup uses the same key as ResourceKey, so the stored invariant text and the
            // key always name the same resource entry.
            e.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots", System.Globalization.CultureInfo.InvariantCulture);
        }
        return e.AddMetadata();
    }


}
