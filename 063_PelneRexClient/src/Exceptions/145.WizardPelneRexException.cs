using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Linq;
using System.Resources;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// An exception class for displaying errors and warnings related to the Client-Wizard error group.
    /// </summary>
    public class WizardPelneRexException : PelneRexException
    {
        /// <summary>
        /// Constructs a new instance of <see cref="WizardPelneRexException"/>.
        /// </summary>
        public WizardPelneRexException()
        {
            // Wizard exceptions report under resource file "Wizard" in group "Client"; together
            // with the key these select the translation entry.
            ResourceFileName = "Wizard";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Wizard-0000000";
        }

        /// <summary>
        /// Constructs a new instance of <see cref="WizardPelneRexException"/> with the specified message.
        /// </summary>
        /// <param name="message">The exception message to show to the end user. Use caution when using this message as this exception is localized.</param>
        public WizardPelneRexException(string message) : base(message)
        {
            // Same defaults as the parameterless constructor, so an exception built straight from
            // a message still carries the group's dynamic code.
            ResourceFileName = "Wizard";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Wizard-0000000";
        }

        /// <summary>
        /// Constructs a new instance of <see cref="WizardPelneRexException"/> with the specified message and wrapping an existing exception.
        /// </summary>
        /// <param name="message">The exception message to show to the end user. Use caution when using this message as this exception is localized.</param>
        /// <param name="inner">An existing exception to wrap.</param>
        public WizardPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // Every constructor repeats the defaults because none of them chains to another.
            ResourceFileName = "Wizard";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Wizard-0000000";
        }

        /// <summary>
        /// Provides a dynamic error message to the end user.
        /// </summary>
        /// <param name="message">The message to show the end user.</param>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wizard-0000000",
            "0000000",
            "Client",
            "Wizard",
            "WithMessage",
            "WizardPelneRexException")]
        public static WizardPelneRexException WithMessage(string message)
        {
            // No culture check is made here; the caller's string is used as-is and
            // InvariantMessage stays unset.
            return new WizardPelneRexException(
                message
        ).AddMetadata<WizardPelneRexException>();
        }

        /// <summary>
        /// Provides a dynamic error message to the end user and wraps an existing exception.
        /// </summary>
        /// <param name="message">The message to show the end user.</param>
        /// <param name="exception">An existing exception to wrap.</param>
        public static WizardPelneRexException WithMessage(string message, Exception exception)
        {
            // Mirrors the one-argument overload but keeps the cause as InnerException.
            return new WizardPelneRexException(
                message, exception
        ).AddMetadata<WizardPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "The activity panel for the current workflow activity is not an absolute URI: {name}"
        /// </summary>
        /// <param name="name">This variable is provided to your exception in the Exception Documentator. It can be specified in the notes of your exception.</param>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wizard-AC23A7E6",
            "AC23A7E6",
            "Client",
            "Wizard",
            "ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded",
            "WizardPelneRexException")]
        public static WizardPelneRexException ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded(object name)
        {
            // The name is formatted into the localized template; a null name formats as an empty
            // string, so the message still builds.
            var resource = string.Format(PelneRexExceptions.Wizard.ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded, name);
            // This factory takes no inner exception, so the only detail carried is the formatted
            // name.
            var exception = new WizardPelneRexException(resource)
            {
                ExceptionCode = "Client-Wizard-AC23A7E6",
                ResourceKey = "ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded",
                ResourceFileName = "Wizard",
                ResourceGroupName = "Client"
            };
            // Only in a non-invariant UI culture is a second English copy built from the same
            // name.
            if (!PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
            {
                // The same argument is formatted into both templates so the translated and English
                // messages describe the same value. For example, with name "Panel1" both end with
                // ": Panel1".
                exception.InvariantMessage = string.Format(PelneRexExceptions.Wizard.ResourceManager.GetString("ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded", System.Globalization.CultureInfo.InvariantCulture), name);
            }
            return exception.AddMetadata<WizardPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "Couldn't add wizard activity {context}."
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wizard-FF040EF8",
            "FF040EF8",
            "Client",
            "Wizard",
            "FailedToAddWizardActivityProvided",
            "WizardPelneRexException")]
        public static WizardPelneRexException FailedToAddWizardActivityProvided(Exception exception)
        {
            // The English text has a {context} placeholder that is never filled here, since only
            // the inner exception is taken.
            var resource = PelneRexExceptions.Wizard.FailedToAddWizardActivityProvided;
            var exception2 = new WizardPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wizard-FF040EF8",
                ResourceKey = "FailedToAddWizardActivityProvided",
                ResourceFileName = "Wizard",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToAddWizardActivityProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WizardPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "Could not continue to the next activity in the wizard. {stack}: {message}"
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wizard-B8C14652",
            "B8C14652",
            "Client",
            "Wizard",
            "FailedToContinueToNextActivityInWizard",
            "WizardPelneRexException")]
        public static WizardPelneRexException FailedToContinueToNextActivityInWizard(Exception exception)
        {
            // {stack} and {message} in this text are not formatted either; the cause's details are
            // kept only through InnerException.
            var resource = PelneRexExceptions.Wizard.FailedToContinueToNextActivityInWizard;
            var exception2 = new WizardPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wizard-B8C14652",
                ResourceKey = "FailedToContinueToNextActivityInWizard",
                ResourceFileName = "Wizard",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToContinueToNextActivityInWizard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WizardPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "Wasn't able to determine if the wizard chooser activity can complete. {stack}: {message}"
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wizard-6B6DAD06",
            "6B6DAD06",
            "Client",
            "Wizard",
            "FailedToDetermineIfWizardChooserActivityCanComplete",
            "WizardPelneRexException")]
        public static WizardPelneRexException FailedToDetermineIfWizardChooserActivityCanComplete(Exception exception)
        {
            // The resource property and the GetString key must name the same entry, or the two
            // copies of the message diverge.
            var resource = PelneRexExceptions.Wizard.FailedToDetermineIfWizardChooserActivityCanComplete;
            var exception2 = new WizardPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wizard-6B6DAD06",
                ResourceKey = "FailedToDetermineIfWizardChooserActivityCanComplete",
                ResourceFileName = "Wizard",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToDetermineIfWizardChooserActivityCanComplete", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WizardPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "Couldn't go back to previous activity in workflow. {message}"
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wizard-41673394",
            "41673394",
            "Client",
            "Wizard",
            "FailedToGoBackToPreviousActivityInWorkflow",
            "WizardPelneRexException")]
        public static WizardPelneRexException FailedToGoBackToPreviousActivityInWorkflow(Exception exception)
        {
            // Unlike the Wiki group, the Wizard file also imports System.Linq, although no factory
            // here uses it.
            var resource = PelneRexExceptions.Wizard.FailedToGoBackToPreviousActivityInWorkflow;
            var exception2 = new WizardPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wizard-41673394",
                ResourceKey = "FailedToGoBackToPreviousActivityInWorkflow",
                ResourceFileName = "Wizard",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToGoBackToPreviousActivityInWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WizardPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "Couldn't initialize workflow panel: {stack}: {message}"
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wizard-6D6F0565",
            "6D6F0565",
            "Client",
            "Wizard",
            "FailedToInitializeWorkflowPanel",
            "WizardPelneRexException")]
        public static WizardPelneRexException FailedToInitializeWorkflowPanel(Exception exception)
        {
            // Built the same way as the other wrapping factories: localized text, fixed code,
            // optional English copy, then metadata.
            var resource = PelneRexExceptions.Wizard.FailedToInitializeWorkflowPanel;
            var exception2 = new WizardPelneRexException(resource, exception)
            {
                ExceptionCode = "Client-Wizard-6D6F0565",
                ResourceKey = "FailedToInitializeWorkflowPanel",
                ResourceFileName = "Wizard",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.Wizard.ResourceManager.GetString("FailedToInitializeWorkflowPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<WizardPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "No wizard activity panel could be loaded from the Xaml URI path provided: {name}"
        /// </summary>
        /// <param name="name">This variable is provided to your exception in the Exception Documentator. It can be specified in the notes of your exception.</param>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-Wizard-52F05DD8",
            "52F05DD8",
            "Client",
            "Wizard",
            "NoWizardActivityPanelCouldBeLoadedFromXamlUri",
            "WizardPelneRexException")]
        public static WizardPelneRexException NoWizardActivityPanelCouldBeLoadedFromXamlUri(object name)
        {
            // A template with more placeholders than the one argument would make string.Format
            // throw FormatException while the exception is being built.
            var resource = string.Format(PelneRexExceptions.Wizard.NoWizardActivityPanelCouldBeLoadedFromXamlUri, name);
            var exception = new WizardPelneRexException(resource)
            {
                ExceptionCode = "Client-Wizard-52F05DD8",
                ResourceKey = "NoWizardActivityPanelCouldBeLoadedFromXamlUri",
                ResourceFileName = "Wizard",
                ResourceGroupName = "Client"
            };
            // The invariant template is formatted separately, as the translated template may order
            // or word the placeholder differently.
            if (!PelneRexExceptions.Wizard.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.Wizard.ResourceManager.GetString("NoWizardActivityPanelCouldBeLoadedFromXamlUri", System.Globalization.CultureInfo.InvariantCulture), name);
            }
            return exception.AddMetadata<WizardPelneRexException>();
        }
    }
}
