/*
 * Defines the wizard and setup-panel exception type. Its constructors preset the Wizard resource
 * file, the Client group, the DynamicMessage key and the generic Client-Wizard-0000000 code.
 * WithMessage keeps the caller's text under that generic code. Each named factory reads its
 * message from the Wizard resource class, overrides the code and key in an object initializer, and
 * adds invariant-culture text when that class's culture is not invariant. Two factories format an
 * object argument into the resource template; the other named factories wrap a caught exception.
 * All factories return the result of AddMetadata.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// <para>Exceptions loading, manipulating, or navigating in wizards / setup panels.</para>
///
/// <para>Client-Wizard</para>
/// </summary>
public class WizardPelneRexException : PelneRexException
{
    /// <summary>
    /// Runs after the base constructor and overwrites its tagging with the Wizard defaults. The
    /// other two constructors repeat these same four values.
    /// </summary>
    public WizardPelneRexException()
    : base()
    {
        ResourceFileName = "Wizard";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Wizard-0000000";
    }

    /// <summary>
    /// Uses the caller's text unchanged and sets no invariant copy, because no resource is
    /// involved.
    /// </summary>
    public WizardPelneRexException(string message)
    : base(message)
    {
        ResourceFileName = "Wizard";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Wizard-0000000";
    }

    /// <summary>
    /// Keeps inner as the inner exception alongside the same Wizard defaults.
    /// </summary>
    public WizardPelneRexException(string message, Exception inner)
    : base(message, inner)
    {
        ResourceFileName = "Wizard";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Wizard-0000000";
    }

    /// <summary>
    /// Client-Wizard-0000000
    /// </summary>
    [ExceptionDisplay("Client-Wizard-0000000", "0000000", "Client", "Wizard", "WithMessage", nameof(WizardPelneRexException))]
    public static WizardPelneRexException WithMessage(string message)
    {
        // Keeps the generic code and DynamicMessage key, then returns what AddMetadata gives back.
        return new WizardPelneRexException(message).AddMetadata();
    }

    /// <summary>
    /// Wraps a caught exception with caller text. This overload has no ExceptionDisplay attribute,
    /// unlike the single-argument one.
    /// </summary>
    public static WizardPelneRexException WithMessage(string message, Exception exception)
    {
        return new WizardPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    ///   Wizard activity panel {0} must be an absolute (app or avares) URI to be loaded!
    ///
    /// Client-Wizard-AC23A7E6
    /// </summary>
    [ExceptionDisplay("Client-Wizard-AC23A7E6", "AC23A7E6", "Client", "Wizard", "ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded", nameof(WizardPelneRexException))]
    public static WizardPelneRexException ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded(object arg0)
    {
        // string.Format fills {0} of the localized template with arg0. For example, arg0
        // "Panel.axaml" gives "Wizard activity panel Panel.axaml must be an absolute (app or
        // avares) URI to be loaded!". A null arg0 becomes an empty string. No inner exception is
        // attached.
        var ex = new WizardPelneRexException(string.Format(Globalization.PelneRexExceptions.Wizard.ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded, arg0)) {
            ExceptionCode = "Client-Wizard-AC23A7E6", ResourceKey = "ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded", ResourceFileName = "Wizard", ResourceGroupName = "Client"
        };
        // If the resource culture is already invariant, Message holds the neutral text and no
        // second formatting is done.
        if (!Globalization.PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
        {
            // arg0 is formatted separately into the invariant template, so both texts carry the
            // same value. No format provider is passed, so arg0 itself is rendered with the
            // current culture.
            ex.InvariantMessage = string.Format(Globalization.PelneRexExceptions.Wizard.ResourceManager.GetString("ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to add wizard activity provided
    ///
    /// Client-Wizard-FF040EF8
    /// </summary>
    [ExceptionDisplay("Client-Wizard-FF040EF8", "FF040EF8", "Client", "Wizard", "FailedToAddWizardActivityProvided", nameof(WizardPelneRexException))]
    public static WizardPelneRexException FailedToAddWizardActivityProvided(Exception exception)
    {
        // The message is a fixed resource string with no placeholders. The caught exception is
        // kept as the inner exception.
        var ex = new WizardPelneRexException(Globalization.PelneRexExceptions.Wizard.FailedToAddWizardActivityProvided, exception) {
            ExceptionCode = "Client-Wizard-FF040EF8", ResourceKey = "FailedToAddWizardActivityProvided", ResourceFileName = "Wizard", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToAddWizardActivityProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to continue to next activity in wizard
    ///
    /// Client-Wizard-B8C14652
    /// </summary>
    [ExceptionDisplay("Client-Wizard-B8C14652", "B8C14652", "Client", "Wizard", "FailedToContinueToNextActivityInWizard", nameof(WizardPelneRexException))]
    public static WizardPelneRexException FailedToContinueToNextActivityInWizard(Exception exception)
    {
        // Same steps with code Client-Wizard-B8C14652 and the matching resource key.
        var ex = new WizardPelneRexException(Globalization.PelneRexExceptions.Wizard.FailedToContinueToNextActivityInWizard, exception) {
            ExceptionCode = "Client-Wizard-B8C14652", ResourceKey = "FailedToContinueToNextActivityInWizard", ResourceFileName = "Wizard", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToContinueToNextActivityInWizard", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to determine if wizard chooser activity can complete
    ///
    /// Client-Wizard-6B6DAD06
    /// </summary>
    [ExceptionDisplay("Client-Wizard-6B6DAD06", "6B6DAD06", "Client", "Wizard", "FailedToDetermineIfWizardChooserActivityCanComplete", nameof(WizardPelneRexException))]
    public static WizardPelneRexException FailedToDetermineIfWizardChooserActivityCanComplete(Exception exception)
    {
        // The initializer's key, the invariant lookup key and the ExceptionDisplay name must all
        // read FailedToDetermineIfWizardChooserActivityCanComplete for the lookups to match.
        var ex = new WizardPelneRexException(Globalization.PelneRexExceptions.Wizard.FailedToDetermineIfWizardChooserActivityCanComplete, exception) {
            ExceptionCode = "Client-Wizard-6B6DAD06", ResourceKey = "FailedToDetermineIfWizardChooserActivityCanComplete", ResourceFileName = "Wizard", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToDetermineIfWizardChooserActivityCanComplete", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to go back to previous activity in workflow
    ///
    /// Client-Wizard-41673394
    /// </summary>
    [ExceptionDisplay("Client-Wizard-41673394", "41673394", "Client", "Wizard", "FailedToGoBackToPreviousActivityInWorkflow", nameof(WizardPelneRexException))]
    public static WizardPelneRexException FailedToGoBackToPreviousActivityInWorkflow(Exception exception)
    {
        // Same pattern. The suffix 41673394 appears both in ExceptionCode and as the second
        // ExceptionDisplay argument.
        var ex = new WizardPelneRexException(Globalization.PelneRexExceptions.Wizard.FailedToGoBackToPreviousActivityInWorkflow, exception) {
            ExceptionCode = "Client-Wizard-41673394", ResourceKey = "FailedToGoBackToPreviousActivityInWorkflow", ResourceFileName = "Wizard", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToGoBackToPreviousActivityInWorkflow", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   Failed to initialize workflow panel
    ///
    /// Client-Wizard-6D6F0565
    /// </summary>
    [ExceptionDisplay("Client-Wizard-6D6F0565", "6D6F0565", "Client", "Wizard", "FailedToInitializeWorkflowPanel", nameof(WizardPelneRexException))]
    public static WizardPelneRexException FailedToInitializeWorkflowPanel(Exception exception)
    {
        // Same pattern, wrapping the failure that was caught while the panel was being set up.
        var ex = new WizardPelneRexException(Globalization.PelneRexExceptions.Wizard.FailedToInitializeWorkflowPanel, exception) {
            ExceptionCode = "Client-Wizard-6D6F0565", ResourceKey = "FailedToInitializeWorkflowPanel", ResourceFileName = "Wizard", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = Globalization.PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToInitializeWorkflowPanel", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   No wizard activity panel could be loaded from XAML URI of {0}
    ///
    /// Client-Wizard-52F05DD8
    /// </summary>
    [ExceptionDisplay("Client-Wizard-52F05DD8", "52F05DD8", "Client", "Wizard", "NoWizardActivityPanelCouldBeLoadedFromXamlUri", nameof(WizardPelneRexException))]
    public static WizardPelneRexException NoWizardActivityPanelCouldBeLoadedFromXamlUri(object arg0)
    {
        // Same two formatting passes as ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded. A URI
        // value x yields "No wizard activity panel could be loaded from XAML URI of x", and no
        // inner exception is kept.
        var ex = new WizardPelneRexException(string.Format(Globalization.PelneRexExceptions.Wizard.NoWizardActivityPanelCouldBeLoadedFromXamlUri, arg0)) {
            ExceptionCode = "Client-Wizard-52F05DD8", ResourceKey = "NoWizardActivityPanelCouldBeLoadedFromXamlUri", ResourceFileName = "Wizard", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
        {
            // The invariant template gets the same arg0, so both message forms name the same URI.
            ex.InvariantMessage = string.Format(Globalization.PelneRexExceptions.Wizard.ResourceManager.GetString("NoWizardActivityPanelCouldBeLoadedFromXamlUri", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata();
    }
}
