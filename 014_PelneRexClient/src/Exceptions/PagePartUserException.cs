/*
 * Builds PagePartUserException instances, each tagged with an error code, a resource key, a
 * resource file name and a resource group. The three constructors forward the message, and
 * optionally an inner exception, to UserException and set defaults suited to a caller-supplied
 * message. The static factories each create an instance, overwrite those four values with their
 * own, and fill InvariantMessage with a second, invariant-culture lookup when the resource class's
 * Culture is not the invariant UI culture. Every factory returns the result of AddMetadata on the
 * new instance. The ExceptionDisplay attribute on every factory but the two-argument WithMessage
 * repeats the code, its suffix, the group, the file, the method name and the class name that the
 * body assigns.
 */
namespace PelneRex.Client.Exceptions;

using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// Carries page-part errors as a UserException. Every construction path leaves ResourceFileName as
/// "PagePart" and ResourceGroupName as "Client", so instances differ only in ExceptionCode,
/// ResourceKey, the message, the inner exception and InvariantMessage.
/// </summary>
public class PagePartUserException : UserException
{
    /// <summary>
    /// Parameterless constructor: no message reaches UserException. It still sets the same four
    /// defaults as the other two constructors, so every instance starts with the DynamicMessage key
    /// and code Client-PagePart-0000000.
    /// </summary>
    public PagePartUserException()
    {
        // These assignments run after the base constructor has finished, so they override anything
        // UserException sets for the same properties. The factories below assign them again
        // afterwards, which in turn replaces these defaults.
        ResourceFileName = "PagePart";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-PagePart-0000000";
    }
    
    /// <summary>
    /// Passes message to UserException and keeps the DynamicMessage key and the default code.
    /// WithMessage relies on this, because it assigns nothing further after construction.
    /// </summary>
    public PagePartUserException(string message)
        : base(message)
    {
        ResourceFileName = "PagePart";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-PagePart-0000000";
    }
    
    /// <summary>
    /// Same defaults as the message-only constructor. base(message, inner) also hands inner to
    /// UserException, so the original failure travels with this instance.
    /// </summary>
    public PagePartUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "PagePart";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-PagePart-0000000";
    }

    /// <summary>
    /// Wraps a caller-supplied message without any resource lookup. No InvariantMessage is filled
    /// in, and the constructor defaults DynamicMessage and Client-PagePart-0000000 stay in place,
    /// matching this attribute's values.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-0000000", "0000000", "Client", "PagePart", "WithMessage", "PagePartUserException")]
    public static PagePartUserException WithMessage(string message)
    {
        // AddMetadata runs on the new instance and its result is returned directly, so the caller
        // never gets the instance before that step.
        return new PagePartUserException(message).AddMetadata();
    }
    
    /// <summary>
    /// Overload that also takes an inner exception. Unlike the one-argument form it carries no
    /// ExceptionDisplay attribute, although it produces the same code and key.
    /// </summary>
    public static PagePartUserException WithMessage(string message, Exception exception)
    {
        return new PagePartUserException(message, exception).AddMetadata();
    }
    
    /// <summary>
    /// Shows the pattern the resource-backed factories share: build from the localized resource
    /// text, overwrite the four constructor defaults with this entry's code and key, add an
    /// invariant-culture copy when the resource culture isn't invariant, then return AddMetadata's
    /// result. This factory takes no inner exception, so InnerException is left unset.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-4B07A27F", "4B07A27F", "Client", "PagePart", "ChosenFileCannotBeUsed", "PagePartUserException")]
    public static PagePartUserException ChosenFileCannotBeUsed()
    {
        // The strongly typed resource property supplies the text for the resource class's current
        // culture setting, and that text becomes the message passed to the constructor.
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ChosenFileCannotBeUsed);
        // The code is "Client-PagePart-" followed by the attribute's second argument. ResourceKey
        // equals both the method name and the name passed to GetString below. All of these must be
        // changed together, or the display metadata and the lookup drift apart.
        ex.ExceptionCode = "Client-PagePart-4B07A27F";
        ex.ResourceKey = "ChosenFileCannotBeUsed";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        // When Culture is the invariant UI culture, the localized text already is the invariant
        // text. The second lookup is then skipped and InvariantMessage is not assigned here.
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            // GetString with CultureInfo.InvariantCulture reads the neutral resources whatever the
            // UI culture is. A missing key makes it return null, so this string must match the
            // resource name exactly.
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("ChosenFileCannotBeUsed", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        // All properties are assigned before AddMetadata is called, so whatever it does sees the
        // final code, key and InvariantMessage.
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Parameterless, like ChosenFileCannotBeUsed. The factory inspects no report or URL, so the
    /// caller must already have found the URL missing or unusable before throwing.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-1BAA054B", "1BAA054B", "Client", "PagePart", "ChosenReportDoesNotHaveValidUrlToView", "PagePartUserException")]
    public static PagePartUserException ChosenReportDoesNotHaveValidUrlToView()
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ChosenReportDoesNotHaveValidUrlToView);
        ex.ExceptionCode = "Client-PagePart-1BAA054B";
        ex.ResourceKey = "ChosenReportDoesNotHaveValidUrlToView";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("ChosenReportDoesNotHaveValidUrlToView", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// First factory that takes a caught exception. Passing it through the two-argument constructor
    /// keeps the original failure and its stack trace reachable through InnerException, while the
    /// message holds the FailedToApplyConfiguration resource text.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-E453F63C", "E453F63C", "Client", "PagePart", "FailedToApplyConfiguration", "PagePartUserException")]
    public static PagePartUserException FailedToApplyConfiguration(Exception exception)
    {
        // The exception has to be handed over here, during construction, because
        // Exception.InnerException is read-only and can be set only through a constructor.
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToApplyConfiguration, exception);
        ex.ExceptionCode = "Client-PagePart-E453F63C";
        ex.ResourceKey = "FailedToApplyConfiguration";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToApplyConfiguration", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Differs from FailedToApplyConfiguration only in its code and resource entry. The body does
    /// nothing else differently, so which of the two a caller throws is the only thing that tells
    /// the report page-part case apart.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-3772A07C", "3772A07C", "Client", "PagePart", "FailedToApplyReportPagepartConfiguration", "PagePartUserException")]
    public static PagePartUserException FailedToApplyReportPagepartConfiguration(Exception exception)
    {
        // The global:: prefix makes the resource class resolve from the root namespace, so a
        // nested type or namespace also called PelneRex cannot capture the name.
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToApplyReportPagepartConfiguration, exception);
        ex.ExceptionCode = "Client-PagePart-3772A07C";
        ex.ResourceKey = "FailedToApplyReportPagepartConfiguration";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToApplyReportPagepartConfiguration", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure in calling up the add-file-attachments dialog. Only the fixed resource entry
    /// supplies the text, so details of the cause are found only through InnerException.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-12B88592", "12B88592", "Client", "PagePart", "FailedToCallUpAddFileAttachmentsDialog", "PagePartUserException")]
    public static PagePartUserException FailedToCallUpAddFileAttachmentsDialog(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToCallUpAddFileAttachmentsDialog, exception);
        ex.ExceptionCode = "Client-PagePart-12B88592";
        ex.ResourceKey = "FailedToCallUpAddFileAttachmentsDialog";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToCallUpAddFileAttachmentsDialog", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Use when clearing a recipient threw; the caught exception is kept as InnerException.
    /// Renaming this method without renaming ResourceKey and the GetString key leaves the
    /// attribute's method name out of step with the body.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-DD02B856", "DD02B856", "Client", "PagePart", "FailedToClearRecipientForThisPulse", "PagePartUserException")]
    public static PagePartUserException FailedToClearRecipientForThisPulse(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToClearRecipientForThisPulse, exception);
        ex.ExceptionCode = "Client-PagePart-DD02B856";
        ex.ResourceKey = "FailedToClearRecipientForThisPulse";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToClearRecipientForThisPulse", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// The only inputs are the caught exception and the fixed entry name, so nothing about the
    /// widget being cloned ends up in the message.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-359DAF77", "359DAF77", "Client", "PagePart", "FailedToCloneTheSelectedWidget", "PagePartUserException")]
    public static PagePartUserException FailedToCloneTheSelectedWidget(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToCloneTheSelectedWidget, exception);
        ex.ExceptionCode = "Client-PagePart-359DAF77";
        ex.ResourceKey = "FailedToCloneTheSelectedWidget";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToCloneTheSelectedWidget", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Because the message is the resource text, any detail from the server failure appears only
    /// through the inner exception, not in the message itself.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-3A401E4A", "3A401E4A", "Client", "PagePart", "FailedToDeleteSelectedPulseFromServer", "PagePartUserException")]
    public static PagePartUserException FailedToDeleteSelectedPulseFromServer(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToDeleteSelectedPulseFromServer, exception);
        ex.ExceptionCode = "Client-PagePart-3A401E4A";
        ex.ResourceKey = "FailedToDeleteSelectedPulseFromServer";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToDeleteSelectedPulseFromServer", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Paired with FailedToSetCurrentFeedUrlTextboxValue. The two differ only in resource entry and
    /// code, so the one thrown tells a get failure from a set failure.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-7E667ACD", "7E667ACD", "Client", "PagePart", "FailedToGetCurrentFeedUrlTextboxValue", "PagePartUserException")]
    public static PagePartUserException FailedToGetCurrentFeedUrlTextboxValue(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToGetCurrentFeedUrlTextboxValue, exception);
        ex.ExceptionCode = "Client-PagePart-7E667ACD";
        ex.ResourceKey = "FailedToGetCurrentFeedUrlTextboxValue";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToGetCurrentFeedUrlTextboxValue", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// The only factory with a format argument: arg0 fills the {0} placeholder of both the
    /// localized and the invariant template, so both texts name the same item. For example, a
    /// template "Item {0}" with arg0 = 42 yields "Item 42" in each.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-27489521", "27489521", "Client", "PagePart", "FailedToHandleDashboardContextChangeForItem", "PagePartUserException")]
    public static PagePartUserException FailedToHandleDashboardContextChangeForItem(Exception exception, object arg0)
    {
        // string.Format formats arg0 with the current culture, and a null arg0 becomes an empty
        // string. A template with a placeholder above {0} would throw FormatException here, before
        // any property is set.
        var ex = new PagePartUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToHandleDashboardContextChangeForItem, arg0), exception);
        ex.ExceptionCode = "Client-PagePart-27489521";
        ex.ResourceKey = "FailedToHandleDashboardContextChangeForItem";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            // The invariant template is formatted with the same arg0, again under the current
            // culture because no provider is passed. If GetString returned null for a missing key,
            // string.Format would throw ArgumentNullException rather than leave InvariantMessage
            // empty.
            ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToHandleDashboardContextChangeForItem", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Counterpart of the item-level factory above. It takes no format argument, so its message is
    /// the entry text unchanged.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-A2DBB95B", "A2DBB95B", "Client", "PagePart", "FailedToHandleDashboardContextChangeForNewContext", "PagePartUserException")]
    public static PagePartUserException FailedToHandleDashboardContextChangeForNewContext(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToHandleDashboardContextChangeForNewContext, exception);
        ex.ExceptionCode = "Client-PagePart-A2DBB95B";
        ex.ResourceKey = "FailedToHandleDashboardContextChangeForNewContext";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToHandleDashboardContextChangeForNewContext", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// General initialization failure. The more specific FailedToInitializeConfigurationPanel and
    /// FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded carry their own codes, so a
    /// caller that picks this one loses that distinction in ExceptionCode.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-7778CE48", "7778CE48", "Client", "PagePart", "FailedToInitialize", "PagePartUserException")]
    public static PagePartUserException FailedToInitialize(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToInitialize, exception);
        ex.ExceptionCode = "Client-PagePart-7778CE48";
        ex.ResourceKey = "FailedToInitialize";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToInitialize", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure while setting up the configuration panel. Like every factory that takes an
    /// exception, it hands it to the constructor so the original stays reachable.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-87D29D9C", "87D29D9C", "Client", "PagePart", "FailedToInitializeConfigurationPanel", "PagePartUserException")]
    public static PagePartUserException FailedToInitializeConfigurationPanel(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToInitializeConfigurationPanel, exception);
        ex.ExceptionCode = "Client-PagePart-87D29D9C";
        ex.ResourceKey = "FailedToInitializeConfigurationPanel";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToInitializeConfigurationPanel", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// The long method name is also the resource key. When editing it, keep the attribute's fifth
    /// argument, ResourceKey and the GetString key identical.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-840A4807", "840A4807", "Client", "PagePart", "FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded", "PagePartUserException")]
    public static PagePartUserException FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded, exception);
        ex.ExceptionCode = "Client-PagePart-840A4807";
        ex.ResourceKey = "FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Covers a failure in loading a chosen widget and adding it to the dashboard. The exception
    /// passed in becomes InnerException, and the text comes only from the resource entry.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-99DFE39E", "99DFE39E", "Client", "PagePart", "FailedToLoadTheChosenWidgetAndAddItToTheDashboard", "PagePartUserException")]
    public static PagePartUserException FailedToLoadTheChosenWidgetAndAddItToTheDashboard(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToLoadTheChosenWidgetAndAddItToTheDashboard, exception);
        ex.ExceptionCode = "Client-PagePart-99DFE39E";
        ex.ResourceKey = "FailedToLoadTheChosenWidgetAndAddItToTheDashboard";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToLoadTheChosenWidgetAndAddItToTheDashboard", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Wraps a failure while loading possible recipients. No recipient data goes into the message,
    /// only the fixed entry text.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-5EC57D25", "5EC57D25", "Client", "PagePart", "FailedToLoadUpListOfPossibleRecipients", "PagePartUserException")]
    public static PagePartUserException FailedToLoadUpListOfPossibleRecipients(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToLoadUpListOfPossibleRecipients, exception);
        ex.ExceptionCode = "Client-PagePart-5EC57D25";
        ex.ResourceKey = "FailedToLoadUpListOfPossibleRecipients";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToLoadUpListOfPossibleRecipients", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Here the suffix in the attribute and in ExceptionCode has seven characters, as does the
    /// constructor default, while most codes here have eight. Anything that splits or compares
    /// codes must take them as given and not assume a fixed width.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-894D279", "894D279", "Client", "PagePart", "FailedToOpenAttachment", "PagePartUserException")]
    public static PagePartUserException FailedToOpenAttachment(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToOpenAttachment, exception);
        ex.ExceptionCode = "Client-PagePart-894D279";
        ex.ResourceKey = "FailedToOpenAttachment";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToOpenAttachment", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Distinct from FailedToApplyConfiguration by code and entry: one is for opening, the other
    /// for applying. A caller reading ExceptionCode can therefore tell which step failed.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-5BD3ED68", "5BD3ED68", "Client", "PagePart", "FailedToOpenConfiguration", "PagePartUserException")]
    public static PagePartUserException FailedToOpenConfiguration(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToOpenConfiguration, exception);
        ex.ExceptionCode = "Client-PagePart-5BD3ED68";
        ex.ResourceKey = "FailedToOpenConfiguration";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToOpenConfiguration", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to open the latest version of the selected file. The parameterless
    /// ChosenFileCannotBeUsed is the factory to use when there is no caught exception to attach.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-30052B8B", "30052B8B", "Client", "PagePart", "FailedToOpenLatestVersionOfSelectedFile", "PagePartUserException")]
    public static PagePartUserException FailedToOpenLatestVersionOfSelectedFile(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToOpenLatestVersionOfSelectedFile, exception);
        ex.ExceptionCode = "Client-PagePart-30052B8B";
        ex.ResourceKey = "FailedToOpenLatestVersionOfSelectedFile";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToOpenLatestVersionOfSelectedFile", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to open the selected interaction. It is built exactly like its neighbours,
    /// so any edit to the shared pattern has to be repeated here too.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-84022E0F", "84022E0F", "Client", "PagePart", "FailedToOpenSelectedInteraction", "PagePartUserException")]
    public static PagePartUserException FailedToOpenSelectedInteraction(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToOpenSelectedInteraction, exception);
        ex.ExceptionCode = "Client-PagePart-84022E0F";
        ex.ResourceKey = "FailedToOpenSelectedInteraction";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToOpenSelectedInteraction", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// One of several pulse factories (post, reply, delete, retrieve, stop refreshing, view). Each
    /// has its own code, so the failed operation can be read from ExceptionCode alone.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-E0546069", "E0546069", "Client", "PagePart", "FailedToPostNewPulseToServer", "PagePartUserException")]
    public static PagePartUserException FailedToPostNewPulseToServer(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToPostNewPulseToServer, exception);
        ex.ExceptionCode = "Client-PagePart-E0546069";
        ex.ResourceKey = "FailedToPostNewPulseToServer";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToPostNewPulseToServer", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a chart refresh failure that follows a configuration change. The exception argument
    /// carries the cause, and the message does not say which configuration changed.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-3291D479", "3291D479", "Client", "PagePart", "FailedToRefreshChartAfterConfigurationHasChanged", "PagePartUserException")]
    public static PagePartUserException FailedToRefreshChartAfterConfigurationHasChanged(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRefreshChartAfterConfigurationHasChanged, exception);
        ex.ExceptionCode = "Client-PagePart-3291D479";
        ex.ResourceKey = "FailedToRefreshChartAfterConfigurationHasChanged";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshChartAfterConfigurationHasChanged", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Paired with FailedToRefreshFeedForTaskPane. Both wrap a feed refresh failure and differ only
    /// in code and entry.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-ACA5CEE9", "ACA5CEE9", "Client", "PagePart", "FailedToRefreshFeedForCategoryItem", "PagePartUserException")]
    public static PagePartUserException FailedToRefreshFeedForCategoryItem(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRefreshFeedForCategoryItem, exception);
        ex.ExceptionCode = "Client-PagePart-ACA5CEE9";
        ex.ResourceKey = "FailedToRefreshFeedForCategoryItem";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshFeedForCategoryItem", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// This code suffix also has seven characters, like the one for FailedToOpenAttachment and the
    /// constructor default.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-E63AFCB", "E63AFCB", "Client", "PagePart", "FailedToRefreshFeedForTaskPane", "PagePartUserException")]
    public static PagePartUserException FailedToRefreshFeedForTaskPane(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRefreshFeedForTaskPane, exception);
        ex.ExceptionCode = "Client-PagePart-E63AFCB";
        ex.ResourceKey = "FailedToRefreshFeedForTaskPane";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshFeedForTaskPane", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to refresh the file list in the file approval dashboard part.
    /// FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded is the separate factory for a
    /// failure during that part's setup.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-4FEA86D6", "4FEA86D6", "Client", "PagePart", "FailedToRefreshListOfFilesInFileApprovalDashboardPart", "PagePartUserException")]
    public static PagePartUserException FailedToRefreshListOfFilesInFileApprovalDashboardPart(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRefreshListOfFilesInFileApprovalDashboardPart, exception);
        ex.ExceptionCode = "Client-PagePart-4FEA86D6";
        ex.ResourceKey = "FailedToRefreshListOfFilesInFileApprovalDashboardPart";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshListOfFilesInFileApprovalDashboardPart", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Paired with FailedToRetrieveMoreMessages: refreshing messages and fetching more each have
    /// their own code.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-9DD12711", "9DD12711", "Client", "PagePart", "FailedToRefreshMessages", "PagePartUserException")]
    public static PagePartUserException FailedToRefreshMessages(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRefreshMessages, exception);
        ex.ExceptionCode = "Client-PagePart-9DD12711";
        ex.ResourceKey = "FailedToRefreshMessages";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshMessages", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to refresh summary details. InvariantMessage is set only when Culture is not
    /// the invariant UI culture, so code reading it must allow for this factory leaving it
    /// unassigned.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-B5E88F4F", "B5E88F4F", "Client", "PagePart", "FailedToRefreshSummaryDetails", "PagePartUserException")]
    public static PagePartUserException FailedToRefreshSummaryDetails(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRefreshSummaryDetails, exception);
        ex.ExceptionCode = "Client-PagePart-B5E88F4F";
        ex.ResourceKey = "FailedToRefreshSummaryDetails";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshSummaryDetails", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// The widget factories (load, refresh, remove, save, clone, share) all take the caught
    /// exception. None of them takes the widget, so none stores anything that identifies it.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-9FF7A36D", "9FF7A36D", "Client", "PagePart", "FailedToRefreshWidget", "PagePartUserException")]
    public static PagePartUserException FailedToRefreshWidget(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRefreshWidget, exception);
        ex.ExceptionCode = "Client-PagePart-9FF7A36D";
        ex.ResourceKey = "FailedToRefreshWidget";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshWidget", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to remove a widget. The message is the fixed entry text, and the cause is
    /// available only through InnerException.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-F5A0CFD2", "F5A0CFD2", "Client", "PagePart", "FailedToRemoveWidget", "PagePartUserException")]
    public static PagePartUserException FailedToRemoveWidget(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRemoveWidget, exception);
        ex.ExceptionCode = "Client-PagePart-F5A0CFD2";
        ex.ResourceKey = "FailedToRemoveWidget";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRemoveWidget", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to reply to the selected pulse. Message and code are fixed values, so two
    /// replies that fail for different reasons differ only in their inner exceptions.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-66C990CF", "66C990CF", "Client", "PagePart", "FailedToReplyToSelectedPulse", "PagePartUserException")]
    public static PagePartUserException FailedToReplyToSelectedPulse(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToReplyToSelectedPulse, exception);
        ex.ExceptionCode = "Client-PagePart-66C990CF";
        ex.ResourceKey = "FailedToReplyToSelectedPulse";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToReplyToSelectedPulse", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to fetch the latest pulses. FailedToStopRefreshingPulses and
    /// FailedToViewPulsesProvided cover the neighbouring pulse operations with their own codes.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-9A5BA825", "9A5BA825", "Client", "PagePart", "FailedToRetrieveLatestPulses", "PagePartUserException")]
    public static PagePartUserException FailedToRetrieveLatestPulses(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRetrieveLatestPulses, exception);
        ex.ExceptionCode = "Client-PagePart-9A5BA825";
        ex.ResourceKey = "FailedToRetrieveLatestPulses";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRetrieveLatestPulses", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to fetch more messages. It is distinct from FailedToRefreshMessages only by
    /// code and entry.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-DA388B93", "DA388B93", "Client", "PagePart", "FailedToRetrieveMoreMessages", "PagePartUserException")]
    public static PagePartUserException FailedToRetrieveMoreMessages(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToRetrieveMoreMessages, exception);
        ex.ExceptionCode = "Client-PagePart-DA388B93";
        ex.ResourceKey = "FailedToRetrieveMoreMessages";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToRetrieveMoreMessages", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to save a widget. As with the other widget factories, the exception argument
    /// becomes InnerException and the text comes from the resource entry alone.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-E8A98D72", "E8A98D72", "Client", "PagePart", "FailedToSaveTheWidget", "PagePartUserException")]
    public static PagePartUserException FailedToSaveTheWidget(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToSaveTheWidget, exception);
        ex.ExceptionCode = "Client-PagePart-E8A98D72";
        ex.ResourceKey = "FailedToSaveTheWidget";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToSaveTheWidget", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure while searching for recently created items. The search terms are not passed
    /// in, so they appear nowhere in the resulting exception.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-7A4946E5", "7A4946E5", "Client", "PagePart", "FailedToSearchForRecentlyCreatedItems", "PagePartUserException")]
    public static PagePartUserException FailedToSearchForRecentlyCreatedItems(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToSearchForRecentlyCreatedItems, exception);
        ex.ExceptionCode = "Client-PagePart-7A4946E5";
        ex.ResourceKey = "FailedToSearchForRecentlyCreatedItems";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToSearchForRecentlyCreatedItems", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// The set-side partner of FailedToGetCurrentFeedUrlTextboxValue, with its own code and entry.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-D29029C1", "D29029C1", "Client", "PagePart", "FailedToSetCurrentFeedUrlTextboxValue", "PagePartUserException")]
    public static PagePartUserException FailedToSetCurrentFeedUrlTextboxValue(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToSetCurrentFeedUrlTextboxValue, exception);
        ex.ExceptionCode = "Client-PagePart-D29029C1";
        ex.ResourceKey = "FailedToSetCurrentFeedUrlTextboxValue";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToSetCurrentFeedUrlTextboxValue", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Wraps a failure to share the selected widget. It follows the same construct, assign,
    /// invariant-lookup and AddMetadata order as every other resource-backed factory.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-3A615F35", "3A615F35", "Client", "PagePart", "FailedToShareTheSelectedWidget", "PagePartUserException")]
    public static PagePartUserException FailedToShareTheSelectedWidget(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToShareTheSelectedWidget, exception);
        ex.ExceptionCode = "Client-PagePart-3A615F35";
        ex.ResourceKey = "FailedToShareTheSelectedWidget";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToShareTheSelectedWidget", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Wraps a failure to stop refreshing pulses. Its entry and code keep this failure separate
    /// from a failed retrieval of the latest pulses.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-C4BC57E1", "C4BC57E1", "Client", "PagePart", "FailedToStopRefreshingPulses", "PagePartUserException")]
    public static PagePartUserException FailedToStopRefreshingPulses(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToStopRefreshingPulses, exception);
        ex.ExceptionCode = "Client-PagePart-C4BC57E1";
        ex.ResourceKey = "FailedToStopRefreshingPulses";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToStopRefreshingPulses", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Wraps a failure to view the pulses provided. The pulses themselves are not passed in and are
    /// not recorded on the exception.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-7D03FE1E", "7D03FE1E", "Client", "PagePart", "FailedToViewPulsesProvided", "PagePartUserException")]
    public static PagePartUserException FailedToViewPulsesProvided(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.FailedToViewPulsesProvided, exception);
        ex.ExceptionCode = "Client-PagePart-7D03FE1E";
        ex.ResourceKey = "FailedToViewPulsesProvided";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("FailedToViewPulsesProvided", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Builds the exception only. The limit of 10 in the name is not checked here, so the caller
    /// must count the items and decide to throw. It takes no inner exception, which leaves
    /// InnerException unset.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-67E093A5", "67E093A5", "Client", "PagePart", "MaximumOf10ItemsCanBeViewedAtOneTime", "PagePartUserException")]
    public static PagePartUserException MaximumOf10ItemsCanBeViewedAtOneTime()
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.MaximumOf10ItemsCanBeViewedAtOneTime);
        ex.ExceptionCode = "Client-PagePart-67E093A5";
        ex.ResourceKey = "MaximumOf10ItemsCanBeViewedAtOneTime";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("MaximumOf10ItemsCanBeViewedAtOneTime", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Like the 10-item factory: the limit of 5 in the name is not enforced here, and no inner
    /// exception is attached. The caller decides when the limit has been exceeded.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-A5D94B66", "A5D94B66", "Client", "PagePart", "MaximumOf5TasksCanBeViewedAsKeyTasks", "PagePartUserException")]
    public static PagePartUserException MaximumOf5TasksCanBeViewedAsKeyTasks()
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.MaximumOf5TasksCanBeViewedAsKeyTasks);
        ex.ExceptionCode = "Client-PagePart-A5D94B66";
        ex.ResourceKey = "MaximumOf5TasksCanBeViewedAsKeyTasks";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("MaximumOf5TasksCanBeViewedAsKeyTasks", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    /// Parameterless. It reports that no organization definition was found without recording which
    /// lookup was made, so that context has to be kept by the caller.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-1B722CA8", "1B722CA8", "Client", "PagePart", "NoOrganizationDefinitionWasFound", "PagePartUserException")]
    public static PagePartUserException NoOrganizationDefinitionWasFound()
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.NoOrganizationDefinitionWasFound);
        ex.ExceptionCode = "Client-PagePart-1B722CA8";
        ex.ResourceKey = "NoOrganizationDefinitionWasFound";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("NoOrganizationDefinitionWasFound", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Parameterless, unlike the FailedToRefresh factories, which all take the caught exception.
    /// This one leaves InnerException unset.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-D0EAA58C", "D0EAA58C", "Client", "PagePart", "RefreshFailed", "PagePartUserException")]
    public static PagePartUserException RefreshFailed()
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.RefreshFailed);
        ex.ExceptionCode = "Client-PagePart-D0EAA58C";
        ex.ResourceKey = "RefreshFailed";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("RefreshFailed", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Parameterless. Nothing about the article is put into the message, only the entry text for
    /// the current culture and, where it applies, its invariant copy.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-1D554F4F", "1D554F4F", "Client", "PagePart", "SelectedArticleDoesntHaveLinkToNavigateTo", "PagePartUserException")]
    public static PagePartUserException SelectedArticleDoesntHaveLinkToNavigateTo()
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.SelectedArticleDoesntHaveLinkToNavigateTo);
        ex.ExceptionCode = "Client-PagePart-1D554F4F";
        ex.ResourceKey = "SelectedArticleDoesntHaveLinkToNavigateTo";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("SelectedArticleDoesntHaveLinkToNavigateTo", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Takes an exception argument, which becomes InnerException. The text is the
    /// SelectedViewModelHasEmptyFilestorageitem entry with no details of the view model added.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-F6C0C90E", "F6C0C90E", "Client", "PagePart", "SelectedViewModelHasEmptyFilestorageitem", "PagePartUserException")]
    public static PagePartUserException SelectedViewModelHasEmptyFilestorageitem(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.SelectedViewModelHasEmptyFilestorageitem, exception);
        ex.ExceptionCode = "Client-PagePart-F6C0C90E";
        ex.ResourceKey = "SelectedViewModelHasEmptyFilestorageitem";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("SelectedViewModelHasEmptyFilestorageitem", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
    
    /// <summary>
    /// Wraps the exception raised while handling a URL. The URL itself is neither put into the
    /// message nor stored by this factory.
    /// </summary>
    [ExceptionDisplay("Client-PagePart-C27D60FA", "C27D60FA", "Client", "PagePart", "UrlSpecifiedIsNotValid", "PagePartUserException")]
    public static PagePartUserException UrlSpecifiedIsNotValid(Exception exception)
    {
        var ex = new PagePartUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.UrlSpecifiedIsNotValid, exception);
        ex.ExceptionCode = "Client-PagePart-C27D60FA";
        ex.ResourceKey = "UrlSpecifiedIsNotValid";
        ex.ResourceFileName = "PagePart";
        ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.PagePart.ResourceManager.GetString("UrlSpecifiedIsNotValid", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
}
