/*
 * Defines a UserException subtype with one factory per known failure plus two WithMessage
 * factories for free text. Constructors set a generic DynamicMessage key and a code ending in
 * 0000000. The named factories replace those values through an object initializer with a specific
 * code and resource key, and read their message text from the SelectionRuleDesigner resource
 * class. Every factory finishes by calling AddMetadata and returns its result, so the value that
 * comes back from the fluent call is the one to throw.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class SelectionRuleDesignerUserException : UserException
    {
		/// <summary>
		/// Every construction path gets these defaults. They stand for an exception whose text is
		/// not tied to a specific resource entry, and the named factories below override them
		/// afterwards.
		/// </summary>
		public SelectionRuleDesignerUserException() : base()
        {
            this.ResourceFileName = "SelectionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SelectionRuleDesigner-0000000";
        }
		public SelectionRuleDesignerUserException(String message) : base(message)
        {
            this.ResourceFileName = "SelectionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SelectionRuleDesigner-0000000";
        }
		public SelectionRuleDesignerUserException(String message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "SelectionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-SelectionRuleDesigner-0000000";
        }

		/// <summary>
		/// The attribute arguments restate the exception code, its suffix, the resource group and
		/// file, the factory name and the class name. They are plain literals, so they must be kept
		/// in step with the values assigned in the method body by hand.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Client-SelectionRuleDesigner-0000000", "0000000", "Client", "SelectionRuleDesigner", "WithMessage", "SelectionRuleDesignerUserException")]
		public static SelectionRuleDesignerUserException WithMessage(string message)
        {
            // Free text needs no resource lookup, so the constructor defaults stay in place:
            // ResourceKey remains DynamicMessage, ExceptionCode keeps the 0000000 suffix, and
            // InvariantMessage is not assigned here.
            return new SelectionRuleDesignerUserException(message)
                .AddMetadata();
        }
        
        public static SelectionRuleDesignerUserException WithMessage(string message, Exception exception)
        {
            return new SelectionRuleDesignerUserException(message, exception)
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-SelectionRuleDesigner-9B8324D5", "9B8324D5", "Client", "SelectionRuleDesigner", "CannotDropSelectionRuleOntoItself", "SelectionRuleDesignerUserException")]
		public static SelectionRuleDesignerUserException CannotDropSelectionRuleOntoItself()
        {
            // The object initializer runs after the constructor body, so its four values replace
            // the defaults. For example, ExceptionCode goes from
            // Client-SelectionRuleDesigner-0000000 to Client-SelectionRuleDesigner-9B8324D5, and
            // ResourceKey goes from DynamicMessage to CannotDropSelectionRuleOntoItself.
            var userException = new SelectionRuleDesignerUserException(Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.CannotDropSelectionRuleOntoItself)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-9B8324D5",
                ResourceKey = "CannotDropSelectionRuleOntoItself",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            // When the resource class is set to a culture other than the invariant UI culture,
            // Message holds localized text. The invariant-culture string for the same key is then
            // fetched and stored in InvariantMessage. Otherwise that property is left as the base
            // class set it.
            if (!Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.ResourceManager.GetString("CannotDropSelectionRuleOntoItself", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-SelectionRuleDesigner-A1D5613D", "A1D5613D", "Client", "SelectionRuleDesigner", "FailedToEmbedSelectionRule", "SelectionRuleDesignerUserException")]
		public static SelectionRuleDesignerUserException FailedToEmbedSelectionRule(Exception exception)
        {
            // Same pattern as the factory above, except that the caught exception goes to the base
            // constructor as the inner exception, so its details stay attached to the thrown
            // object.
            var userException = new SelectionRuleDesignerUserException(Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.FailedToEmbedSelectionRule, exception)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-A1D5613D",
                ResourceKey = "FailedToEmbedSelectionRule",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must match both ResourceKey and the resource
                // property used for Message. A different key would yield other invariant text, or
                // null if the entry is absent.
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.ResourceManager.GetString("FailedToEmbedSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-SelectionRuleDesigner-8D2B2410", "8D2B2410", "Client", "SelectionRuleDesigner", "ThereAreNoWarningMessagesToDisplay", "SelectionRuleDesignerUserException")]
		public static SelectionRuleDesignerUserException ThereAreNoWarningMessagesToDisplay()
        {
            // Takes no arguments and wraps nothing; only the localized resource text becomes the
            // message.
            var userException = new SelectionRuleDesignerUserException(Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.ThereAreNoWarningMessagesToDisplay)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-8D2B2410",
                ResourceKey = "ThereAreNoWarningMessagesToDisplay",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.ResourceManager.GetString("ThereAreNoWarningMessagesToDisplay", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-SelectionRuleDesigner-43335E55", "43335E55", "Client", "SelectionRuleDesigner", "ThisRuleCannotBeAddedToThisSelectionRule", "SelectionRuleDesignerUserException")]
		public static SelectionRuleDesignerUserException ThisRuleCannotBeAddedToThisSelectionRule()
        {
            // Follows the same four-step pattern: build with localized text, override code and
            // resource fields, add invariant text when needed, then return through AddMetadata.
            var userException = new SelectionRuleDesignerUserException(Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.ThisRuleCannotBeAddedToThisSelectionRule)
            {
                ExceptionCode = "Client-SelectionRuleDesigner-43335E55",
                ResourceKey = "ThisRuleCannotBeAddedToThisSelectionRule",
                ResourceFileName = "SelectionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.SelectionRuleDesigner.ResourceManager.GetString("ThisRuleCannotBeAddedToThisSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    }
}
