/*
 * Builds the user-facing exceptions raised by the channels admin page. Each one carries a
 * localized message along with the resource coordinates and error code needed to look that text up
 * again. Every static factory creates an instance through one of the three constructors. Those
 * constructors stamp the page's default resource file, group, key and code, and an object
 * initializer then overwrites the code and key with the factory's own values. When the resource
 * class's Culture is not the invariant UI culture, the factory also fetches the invariant-culture
 * text for the same key into InvariantMessage, so the localized and invariant wording travel
 * together. Each factory calls AddMetadata last, and the ExceptionDisplay attribute on a factory
 * repeats the code, key and names that the factory sets at run time.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions;

/// <summary>
/// Specialization of UserException for one page that adds no fields of its own. It only sets
/// inherited resource and code properties, so everything it carries is readable through the base
/// type.
/// </summary>
public class ChannelsAdminPageUserException : UserException
{
    /// <summary>
    /// The parameterless form leaves the message to the base default. The four assignments make
    /// even a bare instance point at the page's DynamicMessage entry with the 0000000 code suffix.
    /// </summary>
    public ChannelsAdminPageUserException()
    {
        // WithMessage relies on these defaults, since it sets no code or key itself. Factories
        // that use an object initializer override them, because the initializer runs after this
        // constructor body.
        this.ResourceFileName = "ChannelsAdminPage";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-ChannelsAdminPage-0000000";
    }

    /// <summary>
    /// Passes already-resolved text to the base. The factories hand in either the localized
    /// resource string or its formatted result, never the key itself.
    /// </summary>
    public ChannelsAdminPageUserException(string message) : base(message)
    {
        this.ResourceFileName = "ChannelsAdminPage";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-ChannelsAdminPage-0000000";
    }

    /// <summary>
    /// Keeps the caught exception as InnerException through the base constructor. Every factory
    /// that takes an Exception parameter routes through here, so the original failure stays
    /// attached beneath the user message.
    /// </summary>
    public ChannelsAdminPageUserException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "ChannelsAdminPage";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-ChannelsAdminPage-0000000";
    }

    /// <summary>
    /// The attribute arguments carry the full code, the code suffix, the group, the file, the
    /// member name and the exception type name. The new modifier hides a static WithMessage on the
    /// base, so callers going through this type get this type back. The message is used verbatim,
    /// with no resource lookup and no InvariantMessage, and the code stays at the constructor
    /// default.
    /// </summary>
    [ExceptionDisplay("Client-ChannelsAdminPage-0000000", "0000000", "Client", "ChannelsAdminPage", "WithMessage", "ChannelsAdminPageUserException")]
    public static new ChannelsAdminPageUserException WithMessage(string message) => new ChannelsAdminPageUserException(message).AddMetadata<ChannelsAdminPageUserException>();

    /// <summary>
    /// Same as the one-argument form but keeps the given exception as the inner one. It also leaves
    /// code and key at the constructor defaults and sets no InvariantMessage.
    /// </summary>
    public static new ChannelsAdminPageUserException WithMessage(string message, Exception exception) => new ChannelsAdminPageUserException(message, exception).AddMetadata<ChannelsAdminPageUserException>();

    /// <summary>
    /// The code is the page prefix joined with the suffix in the second argument. It must equal the
    /// ExceptionCode assigned in the initializer below, or the displayed code and the raised code
    /// will disagree.
    /// </summary>
    [ExceptionDisplay("Client-ChannelsAdminPage-630AF73F", "630AF73F", "Client", "ChannelsAdminPage", "ChannelDoesNotSupportReSubscriptions", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException ChannelDoesNotSupportReSubscriptions()
    {
        // Reading the resource property returns the text for
        // UserExceptions.ChannelsAdminPage.Culture, or for the current UI culture when that is
        // unset. The initializer then replaces the constructor's DynamicMessage key and default
        // code with this entry's own.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ChannelDoesNotSupportReSubscriptions) { ExceptionCode = "Client-ChannelsAdminPage-630AF73F", ResourceKey = "ChannelDoesNotSupportReSubscriptions", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        // The invariant text is looked up only when the culture check says the message above is
        // not already invariant. Otherwise InvariantMessage is left unset here, because Message
        // already holds the invariant wording.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            // GetString with InvariantCulture reads the neutral resource for the same key, so the
            // exception also carries a language-independent form of the message. The key string
            // must match the resource name exactly.
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ChannelDoesNotSupportReSubscriptions", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata is called only after every property is set. Its generic argument keeps the
        // returned value typed as this class.
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-4AF3FDE7", "4AF3FDE7", "Client", "ChannelsAdminPage", "ChannelDoesNotSupportTestingConnectivity", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException ChannelDoesNotSupportTestingConnectivity()
    {
        // Follows the same build-and-localize sequence as the previous factory, with its own key
        // and code. Each parameterless factory below repeats it, with the key string appearing in
        // three places: the resource property, the initializer and the invariant lookup.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ChannelDoesNotSupportTestingConnectivity) { ExceptionCode = "Client-ChannelsAdminPage-4AF3FDE7", ResourceKey = "ChannelDoesNotSupportTestingConnectivity", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ChannelDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-BE164896", "BE164896", "Client", "ChannelsAdminPage", "ChannelTypeIsNotCurrentlySupported", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException ChannelTypeIsNotCurrentlySupported()
    {
        // ResourceKey, ResourceFileName and ResourceGroupName together name the entry this message
        // came from. The key here must name the same entry as the property read on this line, or a
        // later lookup by those three values would find different text.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ChannelTypeIsNotCurrentlySupported) { ExceptionCode = "Client-ChannelsAdminPage-BE164896", ResourceKey = "ChannelTypeIsNotCurrentlySupported", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ChannelTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    /// <summary>
    /// This suffix has seven hex digits rather than eight. It is used exactly as written in both
    /// the attribute and the ExceptionCode, so code matching must not assume a fixed width.
    /// </summary>
    [ExceptionDisplay("Client-ChannelsAdminPage-74E31AC", "74E31AC", "Client", "ChannelsAdminPage", "ChooseChannelToTestConnectivity", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException ChooseChannelToTestConnectivity()
    {
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ChooseChannelToTestConnectivity) { ExceptionCode = "Client-ChannelsAdminPage-74E31AC", ResourceKey = "ChooseChannelToTestConnectivity", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ChooseChannelToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-87EE05E0", "87EE05E0", "Client", "ChannelsAdminPage", "ExternalFolderMustBeSelected", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException ExternalFolderMustBeSelected()
    {
        // This is a separate entry and code from PleaseSelectAnExternalFolder further down.
        // Choosing one factory or the other changes both the text shown and the code raised.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.ExternalFolderMustBeSelected) { ExceptionCode = "Client-ChannelsAdminPage-87EE05E0", ResourceKey = "ExternalFolderMustBeSelected", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("ExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-5D86885E", "5D86885E", "Client", "ChannelsAdminPage", "FailedToChooseAnIconForSelectedProject", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException FailedToChooseAnIconForSelectedProject(Exception exception)
    {
        // The first factory that takes a caught exception. The exception goes to the two-argument
        // constructor and becomes InnerException, while the user message still comes only from the
        // resource, never from the inner exception's text.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToChooseAnIconForSelectedProject, exception) { ExceptionCode = "Client-ChannelsAdminPage-5D86885E", ResourceKey = "FailedToChooseAnIconForSelectedProject", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToChooseAnIconForSelectedProject", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-244031D9", "244031D9", "Client", "ChannelsAdminPage", "FailedToCloneSelectedChannel", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException FailedToCloneSelectedChannel(Exception exception)
    {
        // Wraps the given exception the same way. A null exception passes through unchanged and
        // gives an instance with no inner exception.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToCloneSelectedChannel, exception) { ExceptionCode = "Client-ChannelsAdminPage-244031D9", ResourceKey = "FailedToCloneSelectedChannel", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToCloneSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-4B2D6219", "4B2D6219", "Client", "ChannelsAdminPage", "FailedToCopyContactsToClipboard", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException FailedToCopyContactsToClipboard(Exception exception)
    {
        // Same wrapping pattern as the two factories above. Only the key and code differ, and the
        // inner exception is kept as given.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToCopyContactsToClipboard, exception) { ExceptionCode = "Client-ChannelsAdminPage-4B2D6219", ResourceKey = "FailedToCopyContactsToClipboard", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToCopyContactsToClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-67366408", "67366408", "Client", "ChannelsAdminPage", "FailedToCreateJobToReSubscribeTheChosen", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException FailedToCreateJobToReSubscribeTheChosen(object arg0)
    {
        // The localized template is filled with arg0 through string.Format under the current
        // culture. For a template containing {0} and arg0 = 42, the message gets 42 in that slot.
        // A template with an index beyond {0} makes string.Format throw FormatException before any
        // exception object exists.
        var result = new ChannelsAdminPageUserException(string.Format(UserExceptions.ChannelsAdminPage.FailedToCreateJobToReSubscribeTheChosen, arg0)) { ExceptionCode = "Client-ChannelsAdminPage-67366408", ResourceKey = "FailedToCreateJobToReSubscribeTheChosen", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            // The invariant copy formats the neutral template with the same arg0, so both messages
            // carry the identical value. If the neutral entry were absent, GetString would return
            // null and string.Format would throw ArgumentNullException here.
            result.InvariantMessage = string.Format(UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToCreateJobToReSubscribeTheChosen", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-3CDC2C96", "3CDC2C96", "Client", "ChannelsAdminPage", "FailedToCreateTheJobToReSubscribeChosenContactKeys", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException FailedToCreateTheJobToReSubscribeChosenContactKeys(Exception exception)
    {
        // Unlike the arg0 factory above, this one formats nothing. It only keeps the caught
        // exception as the inner one beneath the fixed resource text.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToCreateTheJobToReSubscribeChosenContactKeys, exception) { ExceptionCode = "Client-ChannelsAdminPage-3CDC2C96", ResourceKey = "FailedToCreateTheJobToReSubscribeChosenContactKeys", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToCreateTheJobToReSubscribeChosenContactKeys", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-AC047D16", "AC047D16", "Client", "ChannelsAdminPage", "FailedToPasteClipboardAsSelectedValues", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException FailedToPasteClipboardAsSelectedValues(Exception exception)
    {
        // The caught exception becomes the inner one. The message itself does not include any of
        // the exception's text.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToPasteClipboardAsSelectedValues, exception) { ExceptionCode = "Client-ChannelsAdminPage-AC047D16", ResourceKey = "FailedToPasteClipboardAsSelectedValues", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToPasteClipboardAsSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-BBB8703C", "BBB8703C", "Client", "ChannelsAdminPage", "FailedToShowBrowserForAuthentication", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException FailedToShowBrowserForAuthentication(Exception exception)
    {
        // Same sequence as the other wrapping factories. The exception argument is never
        // inspected, only stored.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToShowBrowserForAuthentication, exception) { ExceptionCode = "Client-ChannelsAdminPage-BBB8703C", ResourceKey = "FailedToShowBrowserForAuthentication", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToShowBrowserForAuthentication", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-E8F29D51", "E8F29D51", "Client", "ChannelsAdminPage", "FailedToShowTheReSubscribeDialog", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException FailedToShowTheReSubscribeDialog(Exception exception)
    {
        // Keeps the exception beneath a fixed localized message. The invariant lookup below uses
        // the same key string.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToShowTheReSubscribeDialog, exception) { ExceptionCode = "Client-ChannelsAdminPage-E8F29D51", ResourceKey = "FailedToShowTheReSubscribeDialog", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToShowTheReSubscribeDialog", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-22F34FA8", "22F34FA8", "Client", "ChannelsAdminPage", "FailedToStartConnectivityTestForSelectedChannel", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException FailedToStartConnectivityTestForSelectedChannel(Exception exception)
    {
        // The last factory that wraps an exception. Those remaining below take either nothing or a
        // single format argument.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.FailedToStartConnectivityTestForSelectedChannel, exception) { ExceptionCode = "Client-ChannelsAdminPage-22F34FA8", ResourceKey = "FailedToStartConnectivityTestForSelectedChannel", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-1ADB8123", "1ADB8123", "Client", "ChannelsAdminPage", "NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated()
    {
        // Fixed-text factory with no inner exception. It changes only the key and code relative to
        // the shared pattern.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated) { ExceptionCode = "Client-ChannelsAdminPage-1ADB8123", ResourceKey = "NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("NoChannelDesignerCouldBeFoundForChosenChannelTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-8AD97F3", "8AD97F3", "Client", "ChannelsAdminPage", "PleaseMakeSureContactKeysProvidedAreNotBlank", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException PleaseMakeSureContactKeysProvidedAreNotBlank()
    {
        // Produces fixed text with no placeholder. PleaseMakeSureProvidedAreNotBlank below is the
        // variant that inserts a caller-supplied value.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.PleaseMakeSureContactKeysProvidedAreNotBlank) { ExceptionCode = "Client-ChannelsAdminPage-8AD97F3", ResourceKey = "PleaseMakeSureContactKeysProvidedAreNotBlank", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("PleaseMakeSureContactKeysProvidedAreNotBlank", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-2CFA4D07", "2CFA4D07", "Client", "ChannelsAdminPage", "PleaseMakeSureProvidedAreNotBlank", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException PleaseMakeSureProvidedAreNotBlank(object arg0)
    {
        // arg0 is typed object, so any value can be passed and string.Format renders it through
        // ToString. A null arg0 is rendered as an empty string rather than throwing.
        var result = new ChannelsAdminPageUserException(string.Format(UserExceptions.ChannelsAdminPage.PleaseMakeSureProvidedAreNotBlank, arg0)) { ExceptionCode = "Client-ChannelsAdminPage-2CFA4D07", ResourceKey = "PleaseMakeSureProvidedAreNotBlank", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            // Formats the neutral template with the same arg0, so the localized and invariant
            // messages show the same inserted value.
            result.InvariantMessage = string.Format(UserExceptions.ChannelsAdminPage.ResourceManager.GetString("PleaseMakeSureProvidedAreNotBlank", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-98E6ACA8", "98E6ACA8", "Client", "ChannelsAdminPage", "PleaseSelectAnExternalFolder", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException PleaseSelectAnExternalFolder()
    {
        // Fixed-text factory with the same structure as ExternalFolderMustBeSelected above, but
        // with a different key and code.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.PleaseSelectAnExternalFolder) { ExceptionCode = "Client-ChannelsAdminPage-98E6ACA8", ResourceKey = "PleaseSelectAnExternalFolder", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("PleaseSelectAnExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }

    [ExceptionDisplay("Client-ChannelsAdminPage-9232D5D1", "9232D5D1", "Client", "ChannelsAdminPage", "SelectedChannelTypeCouldNotBeCreated", "ChannelsAdminPageUserException")]
    public static ChannelsAdminPageUserException SelectedChannelTypeCouldNotBeCreated()
    {
        // The last factory follows the same sequence: localized text, overridden code and key, an
        // optional invariant copy, then AddMetadata.
        var result = new ChannelsAdminPageUserException(UserExceptions.ChannelsAdminPage.SelectedChannelTypeCouldNotBeCreated) { ExceptionCode = "Client-ChannelsAdminPage-9232D5D1", ResourceKey = "SelectedChannelTypeCouldNotBeCreated", ResourceFileName = "ChannelsAdminPage", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ChannelsAdminPage.Culture))
        {
            result.InvariantMessage = UserExceptions.ChannelsAdminPage.ResourceManager.GetString("SelectedChannelTypeCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata<ChannelsAdminPageUserException>();
    }
}
