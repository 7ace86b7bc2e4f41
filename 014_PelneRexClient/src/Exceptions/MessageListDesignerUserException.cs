/*
 * Builds user-facing exceptions for the message list designer. The WithMessage factories wrap
 * caller text under the DynamicMessage key and the default code. Every other factory takes its
 * text from the MessageListDesigner resource class and overrides the code and key through an
 * object initializer. It stores an invariant-culture copy of the text when the resource culture is
 * not invariant, and returns what AddMetadata gives back. Factories that take an Exception forward
 * it as the inner exception, and the parameterless ones supply none.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public class MessageListDesignerUserException : UserException
{
    /// <summary>
    /// The constructors only stamp defaults. The named factories below rely on running their
    /// initializers after these bodies: the initializers replace ExceptionCode and ResourceKey and
    /// reassign the file and group to the same values.
    /// </summary>
    public MessageListDesignerUserException()
    {
        ResourceFileName = "MessageListDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-MessageListDesigner-0000000";
    }

    public MessageListDesignerUserException(string message)
        : base(message)
    {
        ResourceFileName = "MessageListDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-MessageListDesigner-0000000";
    }
    
    public MessageListDesignerUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "MessageListDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-MessageListDesigner-0000000";
    }

    /// <summary>
    /// WithMessage keeps ResourceKey as DynamicMessage, so the text is whatever the caller passes
    /// and no invariant copy is looked up.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-0000000", "0000000", "Client", "MessageListDesigner", "WithMessage", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException WithMessage(string message)
        => new MessageListDesignerUserException(message).AddMetadata();
    /// <summary>
    /// This overload has no attribute of its own. It differs only in passing the caught exception
    /// to the two-argument constructor.
    /// </summary>
    public static MessageListDesignerUserException WithMessage(string message, Exception exception)
        => new MessageListDesignerUserException(message, exception).AddMetadata();

    /// <summary>
    /// This factory is parameterless: the exception is built from resource text alone through the
    /// one-argument constructor, so no inner exception is supplied.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-87EE05E0", "87EE05E0", "Client", "MessageListDesigner", "ExternalFolderMustBeSelected", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException ExternalFolderMustBeSelected()
    {
        // Reading the ExternalFolderMustBeSelected property yields the text for the resource
        // class's current culture. The initializer then overrides the constructor's key and code,
        // leaving ExceptionCode as Client-MessageListDesigner-87EE05E0.
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.ExternalFolderMustBeSelected) { ExceptionCode = "Client-MessageListDesigner-87EE05E0", ResourceKey = "ExternalFolderMustBeSelected", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        // GetString is asked for the same key under InvariantCulture. ResourceManager returns null
        // for a key it cannot find, so a key that does not match the resource entry would leave
        // InvariantMessage null.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("ExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// The caught exception goes to the two-argument constructor, and from there to the base as the
    /// inner exception.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-5F4E09C9", "5F4E09C9", "Client", "MessageListDesigner", "FailedToAddNewMessageToCurrentMessageList", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException FailedToAddNewMessageToCurrentMessageList(Exception exception)
    {
        // The key string in the initializer and in GetString below must match the property read
        // here. Otherwise the stored key and the invariant text would point at a different entry
        // from the one in the message.
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.FailedToAddNewMessageToCurrentMessageList, exception) { ExceptionCode = "Client-MessageListDesigner-5F4E09C9", ResourceKey = "FailedToAddNewMessageToCurrentMessageList", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToAddNewMessageToCurrentMessageList", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// As in the factories above, the ExceptionCode suffix is the same eight characters given as
    /// the attribute's second argument.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-C526FF28", "C526FF28", "Client", "MessageListDesigner", "FailedToAddSelectedEngagementGroupFilter", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException FailedToAddSelectedEngagementGroupFilter(Exception exception)
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.FailedToAddSelectedEngagementGroupFilter, exception) { ExceptionCode = "Client-MessageListDesigner-C526FF28", ResourceKey = "FailedToAddSelectedEngagementGroupFilter", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToAddSelectedEngagementGroupFilter", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    [ExceptionDisplay("Client-MessageListDesigner-8CE9E2CC", "8CE9E2CC", "Client", "MessageListDesigner", "FailedToChooseExternalFolder", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException FailedToChooseExternalFolder(Exception exception)
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.FailedToChooseExternalFolder, exception) { ExceptionCode = "Client-MessageListDesigner-8CE9E2CC", ResourceKey = "FailedToChooseExternalFolder", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToChooseExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// The attribute's code and the initializer's ExceptionCode are written out separately, so
    /// editing one without the other leaves them disagreeing.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-8F5BF6B1", "8F5BF6B1", "Client", "MessageListDesigner", "FailedToConfigureOfferChannelsForSelectedMessage", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException FailedToConfigureOfferChannelsForSelectedMessage(Exception exception)
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.FailedToConfigureOfferChannelsForSelectedMessage, exception) { ExceptionCode = "Client-MessageListDesigner-8F5BF6B1", ResourceKey = "FailedToConfigureOfferChannelsForSelectedMessage", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToConfigureOfferChannelsForSelectedMessage", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// The initializer reassigns the resource file and group to the values the constructor already
    /// set, so those two properties end up unchanged.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-419410E4", "419410E4", "Client", "MessageListDesigner", "FailedToRemoveSelectedGroupFromListOfEngagementGroups", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException FailedToRemoveSelectedGroupFromListOfEngagementGroups(Exception exception)
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.FailedToRemoveSelectedGroupFromListOfEngagementGroups, exception) { ExceptionCode = "Client-MessageListDesigner-419410E4", ResourceKey = "FailedToRemoveSelectedGroupFromListOfEngagementGroups", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("FailedToRemoveSelectedGroupFromListOfEngagementGroups", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// This factory and ExternalFolderMustBeSelected both take no arguments, but they have distinct
    /// codes and keys and each reads its own resource entry. Callers choose one by name.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-40FF396D", "40FF396D", "Client", "MessageListDesigner", "PleaseSelectExternalFolder", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException PleaseSelectExternalFolder()
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.PleaseSelectExternalFolder) { ExceptionCode = "Client-MessageListDesigner-40FF396D", ResourceKey = "PleaseSelectExternalFolder", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("PleaseSelectExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// There is no inner exception here. The result carries only the code, the key and the
    /// localized text, plus the invariant copy when the culture check passes.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-DA53BA97", "DA53BA97", "Client", "MessageListDesigner", "ScriptGeneratedIsEmpty", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException ScriptGeneratedIsEmpty()
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.ScriptGeneratedIsEmpty) { ExceptionCode = "Client-MessageListDesigner-DA53BA97", ResourceKey = "ScriptGeneratedIsEmpty", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("ScriptGeneratedIsEmpty", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// This factory has its own key and code. As elsewhere, what the caller receives is
    /// AddMetadata's return value.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-2442CA4A", "2442CA4A", "Client", "MessageListDesigner", "ScriptsCouldNotBeGenerated", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException ScriptsCouldNotBeGenerated()
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.ScriptsCouldNotBeGenerated) { ExceptionCode = "Client-MessageListDesigner-2442CA4A", ResourceKey = "ScriptsCouldNotBeGenerated", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("ScriptsCouldNotBeGenerated", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// This suffix is seven characters rather than eight. The attribute's second argument and the
    /// ExceptionCode in the initializer use the same seven, so they still agree.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-76C320D", "76C320D", "Client", "MessageListDesigner", "TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList()
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList) { ExceptionCode = "Client-MessageListDesigner-76C320D", ResourceKey = "TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("TypeOfMessageOnClipboardCannotBePastedIntoThisMessageList", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// The three clipboard factories share one shape and differ only in key and code.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-550A9525", "550A9525", "Client", "MessageListDesigner", "TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage()
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage) { ExceptionCode = "Client-MessageListDesigner-550A9525", ResourceKey = "TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("TypeOfMessageRuleOnClipboardCannotBePastedIntoThisMessage", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    [ExceptionDisplay("Client-MessageListDesigner-A2352ED2", "A2352ED2", "Client", "MessageListDesigner", "TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup()
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup) { ExceptionCode = "Client-MessageListDesigner-A2352ED2", ResourceKey = "TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("TypeOfMessageRuleOnClipboardCannotBePastedIntoThisRulesGroup", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    /// <summary>
    /// This is the longest key in the class. It is spelled out in the attribute, the property read,
    /// ResourceKey and GetString, so renaming it means changing all four along with the resource
    /// entry.
    /// </summary>
    [ExceptionDisplay("Client-MessageListDesigner-3CB13649", "3CB13649", "Client", "MessageListDesigner", "WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", nameof(MessageListDesignerUserException))]
    public static MessageListDesignerUserException WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts()
    {
        var userException = new MessageListDesignerUserException(UserExceptions.MessageListDesigner.WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts) { ExceptionCode = "Client-MessageListDesigner-3CB13649", ResourceKey = "WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", ResourceFileName = "MessageListDesigner", ResourceGroupName = "Client" };
        // Under an invariant culture the property read above already returns the neutral text,
        // which is why InvariantMessage is only filled in the other case.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.MessageListDesigner.Culture))
            userException.InvariantMessage = UserExceptions.MessageListDesigner.ResourceManager.GetString("WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }
}
