/*
 * Defines the exception type that the Salesforce plugin code reports to users, plus static
 * factories that build configured instances of it. All three constructors set the same resource
 * file, group, key and generic code. The named factories read localized text from the generated
 * UserExceptions.Salesforce resource class and replace the code and key through an object
 * initializer. When the UI culture is not invariant, they also store an invariant-culture copy of
 * the text, and then they finish with AddMetadata. Each ExceptionDisplay attribute repeats its
 * factory's full code, short code, group, file, name and class.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class SalesforceUserException : UserException {
        public SalesforceUserException() {
            ResourceFileName = "Salesforce";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            // The generic code and DynamicMessage key stay on instances built by a constructor or
            // by WithMessage; the named factories overwrite both.
            ExceptionCode = "Plugins-Salesforce-0000000";
        }
        public SalesforceUserException(string message)
            : base(message) {
            ResourceFileName = "Salesforce";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Salesforce-0000000";
        }
        public SalesforceUserException(string message, Exception inner)
            : base(message, inner) {
            ResourceFileName = "Salesforce";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Salesforce-0000000";
        }
        [ExceptionDisplay("Plugins-Salesforce-0000000","0000000","Plugins","Salesforce","WithMessage","SalesforceUserException")]
        public static SalesforceUserException WithMessage(string message)
        {
            // Caller text is used as given, with no resource lookup and no InvariantMessage set
            // here, so its language is whatever the caller supplied.
            return new SalesforceUserException(message).AddMetadata<SalesforceUserException>();
        }
        public static SalesforceUserException WithMessage(string message, Exception exception)
        {
            // Matches the one-argument form but also passes the causing exception to the base
            // constructor; unlike the overload above, it has no ExceptionDisplay attribute.
            return new SalesforceUserException(message, exception).AddMetadata<SalesforceUserException>();
        }
        [ExceptionDisplay("Plugins-Salesforce-A1B651CE","A1B651CE","Plugins","Salesforce","SalesforceChannelIsRequiredForThisAction","SalesforceUserException")]
        public static SalesforceUserException SalesforceChannelIsRequiredForThisAction() {
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Salesforce.SalesforceChannelIsRequiredForThisAction;
            // Object initializers run after the constructor body, so these values replace the
            // generic code and DynamicMessage key set there.
            var user = new SalesforceUserException(localized) { ExceptionCode = "Plugins-Salesforce-A1B651CE", ResourceKey = "SalesforceChannelIsRequiredForThisAction", ResourceFileName = "Salesforce", ResourceGroupName = "Plugins" };
            // Under the invariant UI culture the localized text already is the invariant copy, so
            // InvariantMessage is left as the base class leaves it.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture resolves against the invariant resources
                // here, giving the invariant-language copy.
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Salesforce.ResourceManager.GetString("SalesforceChannelIsRequiredForThisAction", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SalesforceUserException>();
        }
        [ExceptionDisplay("Plugins-Salesforce-F967A84E","F967A84E","Plugins","Salesforce","TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID","SalesforceUserException")]
        public static SalesforceUserException TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID() {
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Salesforce.TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID;
            // Same sequence as the factory above: culture-dependent resource text, then the
            // specific code and key, then the invariant copy.
            var user = new SalesforceUserException(localized) { ExceptionCode = "Plugins-Salesforce-F967A84E", ResourceKey = "TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID", ResourceFileName = "Salesforce", ResourceGroupName = "Plugins" };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Salesforce.ResourceManager.GetString("TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SalesforceUserException>();
        }
    }
}
