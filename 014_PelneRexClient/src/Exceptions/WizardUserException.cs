/*
 * Builds WizardUserException instances in the same way, with resource file "Wizard", group
 * "Client", default key "DynamicMessage" and default code "Client-Wizard-0000000", which every
 * constructor sets. WithMessage keeps those defaults. Each named factory replaces the key and code
 * in an object initializer, stores the invariant-culture text when Wizard.Culture is not
 * invariant, and returns the result of AddMetadata. Unlike the Wiki factories, the named ones here
 * take no inner exception.
 */
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class WizardUserException : UserException
    {
        /// <summary>
        /// The defaults are assigned first so that direct construction still yields a code and key,
        /// and the factory initializers replace them afterwards.
        /// </summary>
        public WizardUserException() 
        {
            this.ResourceFileName = "Wizard";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Wizard-0000000";
        }

        public WizardUserException(string message) : base(message)
        {
            this.ResourceFileName = "Wizard";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Wizard-0000000";
        }

        public WizardUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Wizard";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Wizard-0000000";
        }

        [ExceptionDisplay("Client-Wizard-0000000", "0000000", "Client", "Wizard", "WithMessage", "WizardUserException")]
        public static new WizardUserException WithMessage(string message)
        {
            return new WizardUserException(message).AddMetadata<WizardUserException>();
        }
        /// <summary>
        /// This hides the inherited overload, so callers get a WizardUserException back, with the
        /// caught exception kept as InnerException.
        /// </summary>
        public static new WizardUserException WithMessage(string message, Exception exception)
        {
            return new WizardUserException(message, exception)
                .AddMetadata<WizardUserException>();
        }
        /// <summary>
        /// This factory uses the one-argument constructor, so InnerException stays unset, and the
        /// code in the attribute must match the ExceptionCode in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Wizard-2F1DF8BD", "2F1DF8BD", "Client", "Wizard", "ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction", "WizardUserException")]
        public static WizardUserException ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction()
        {
            var exception_with_code = new WizardUserException(Wizard.ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction)
            { ExceptionCode = "Client-Wizard-2F1DF8BD", ResourceKey = "ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction", ResourceFileName = "Wizard", ResourceGroupName = "Client" };
            // The invariant text is read with the same key as the Wizard property, so renaming a
            // resource entry means changing every copy of the key string together.
            if (!Wizard.Culture.IsInvariantUICulture())
            {
                exception_with_code.InvariantMessage = Wizard.ResourceManager.GetString("ErrorOccurredWhileSavingAudienceRequiredToExecuteThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_with_code.AddMetadata<WizardUserException>();
        }
        [ExceptionDisplay("Client-Wizard-AA3B349B", "AA3B349B", "Client", "Wizard", "SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed", "WizardUserException")]
        public static WizardUserException SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed()
        {
            // This takes the same steps as the factory above, with its own key and code.
            var exception_with_code = new WizardUserException(Wizard.SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed)
            { ExceptionCode = "Client-Wizard-AA3B349B", ResourceKey = "SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed", ResourceFileName = "Wizard", ResourceGroupName = "Client" };
            if (!Wizard.Culture.IsInvariantUICulture())
            {
                exception_with_code.InvariantMessage = Wizard.ResourceManager.GetString("SelectionRuleChosenResolvesToAuxiliaryDatabaseAndCannotBeUsed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception_with_code.AddMetadata<WizardUserException>();
        }
    }
}
