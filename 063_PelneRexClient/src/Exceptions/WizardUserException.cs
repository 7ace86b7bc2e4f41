using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Client.Exceptions;

/// <summary>
/// Wizard screen errors. Same layout as the Wiki class; only the file name "Wizard" and the codes
/// differ.
/// </summary>
public class WizardUserException : UserException
{
    /// <summary>
    /// Consider this construct to be DEPRECATED, and migrate all exceptions to use
    /// the globalization factories instead.
    /// </summary>
    public WizardUserException() : base()
    {
        this.ResourceFileName = "Wizard";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Wizard-0000000";
    }

    /// <summary>
    /// Consider this construct to be DEPRECATED, and migrate all exceptions to use
    /// the globalization factories instead.
    /// </summary>
    /// <param name="message">The message.</param>
    public WizardUserException(string message) : base(message)
    {
        this.ResourceFileName = "Wizard";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Wizard-0000000";
    }

    /// <summary>
    /// Consider this construct to be DEPRECATED, and migrate all exceptions to use
    /// the globalization factories instead.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="inner">The inner exception.</param>
    public WizardUserException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "Wizard";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Wizard-0000000";
    }

    /// <summary>
    /// Free-text Wizard errors share this one placeholder code and carry no invariant copy.
    /// </summary>
    [ExceptionDisplay("Client-Wizard-0000000", "0000000", "Client", "Wizard", "WithMessage", "WizardUserException")]
    public static WizardUserException WithMessage(string message)
    {
        return (new WizardUserException(message)).AddMetadata<WizardUserException>();
    }

    /// <summary>
    /// Constructs an exception of type 'WizardUserException' with the given message
    /// and attaches the given inner exception.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="exception">The inner exception.</param>
    public static WizardUserException WithMessage(string message, Exception exception)
    {
        // This overload keeps the inner exception; the factories below do not take one.
        return (new WizardUserException(message, exception)).AddMetadata<WizardUserException>();
    }

    [ExceptionDisplay("Client-Wizard-2F1DF8BD", "2F1DF8BD", "Client", "Wizard", "ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction", "WizardUserException")]
    public static WizardUserException ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction()
    {
        string message = UserExceptions.Wizard.ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction;
        // These Wizard factories take no inner exception, so the result has no cause attached.
        var ex = new WizardUserException(message);
        // Code and resource key replace the constructor placeholders and must match the
        // ExceptionDisplay attribute.
        ex.ExceptionCode = "Client-Wizard-2F1DF8BD";
        ex.ResourceKey = "ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction";
        ex.ResourceFileName = "Wizard";
        ex.ResourceGroupName = "Client";
        // As in the Wiki factories, the second copy of the text is stored only when a custom
        // Culture is set.
        if (!UserExceptions.Wizard.Culture.IsInvariantUICulture())
        {
            // This lookup uses the invariant culture, while the message above used Culture; the
            // two can differ.
            ex.InvariantMessage = UserExceptions.Wizard.ResourceManager.GetString("ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<WizardUserException>();
    }

    [ExceptionDisplay("Client-Wizard-AA3B349B", "AA3B349B", "Client", "Wizard", "SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed", "WizardUserException")]
    public static WizardUserException SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed()
    {
        string message = UserExceptions.Wizard.SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed;
        var ex = new WizardUserException(message);
        ex.ExceptionCode = "Client-Wizard-AA3B349B";
        ex.ResourceKey = "SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed";
        ex.ResourceFileName = "Wizard";
        ex.ResourceGroupName = "Client";
        if (!UserExceptions.Wizard.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Wizard.ResourceManager.GetString("SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<WizardUserException>();
    }
}
