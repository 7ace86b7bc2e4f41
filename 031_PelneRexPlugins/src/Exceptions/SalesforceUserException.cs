/*
 * Builds Salesforce user exceptions whose text comes either from the caller or from the Salesforce
 * resource class. Each constructor tags the instance with the Salesforce resource file, the
 * Plugins group, the DynamicMessage key and the zero code. The named factories overwrite the code
 * and key, read the localized text, add an invariant-culture copy when needed, and pass the result
 * through AddMetadata. Factories return the exception instead of throwing it, so a caller writes
 * throw SalesforceUserException.X().
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using static PelneRex.Plugins.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class SalesforceUserException : UserException
    {
        /// <summary>
        /// All three constructors set the same defaults. An exception built directly from free text
        /// therefore reports code Plugins-Salesforce-0000000 and key DynamicMessage, and the
        /// constructors differ only in what they forward to UserException.
        /// </summary>
        public SalesforceUserException()
        {
            ResourceFileName = "Salesforce";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Salesforce-0000000";
        }

        public SalesforceUserException(string message) : base(message)
        {
            ResourceFileName = "Salesforce";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Salesforce-0000000";
        }

        public SalesforceUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Salesforce";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Salesforce-0000000";
        }

        /// <summary>
        /// The code given to the attribute matches the default ExceptionCode that the
        /// single-argument constructor assigns.
        /// </summary>
        [Shared.ExceptionDisplay("Plugins-Salesforce-0000000", "0000000", "Plugins", "Salesforce", "WithMessage", "SalesforceUserException")]
        public static SalesforceUserException WithMessage(string message)
        {
            return new SalesforceUserException(message).AddMetadata<SalesforceUserException>();
        }

        /// <summary>
        /// Keeps exception as the inner exception and, unlike the one-argument overload, carries no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static SalesforceUserException WithMessage(string message, Exception exception)
        {
            return new SalesforceUserException(message, exception).AddMetadata<SalesforceUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-Salesforce-A1B651CE", "A1B651CE", "Plugins", "Salesforce", "SalesforceChannelIsRequiredForThisAction", "SalesforceUserException")]
        public static SalesforceUserException SalesforceChannelIsRequiredForThisAction()
        {
            // The object initializer runs after the constructor body, so these values replace the
            // DynamicMessage defaults. The message is the resource property read in the resource
            // class's culture.
            var ex = new SalesforceUserException(Salesforce.SalesforceChannelIsRequiredForThisAction)
            {
                ExceptionCode = "Plugins-Salesforce-A1B651CE",
                ResourceKey = "SalesforceChannelIsRequiredForThisAction",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            // When that culture is not invariant, the same key is read again with
            // CultureInfo.InvariantCulture so InvariantMessage carries the invariant text.
            // Otherwise the property is left untouched.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Salesforce.Culture))
            {
                ex.InvariantMessage = Salesforce.ResourceManager.GetString("SalesforceChannelIsRequiredForThisAction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<SalesforceUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-Salesforce-F967A84E", "F967A84E", "Plugins", "Salesforce", "TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID", "SalesforceUserException")]
        public static SalesforceUserException TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID()
        {
            var ex = new SalesforceUserException(Salesforce.TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID)
            {
                ExceptionCode = "Plugins-Salesforce-F967A84E",
                ResourceKey = "TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Salesforce.Culture))
            {
                ex.InvariantMessage = Salesforce.ResourceManager.GetString("TheCurrentDataWarehouseDoesNotSupportIncrementingRPContactID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<SalesforceUserException>();
        }
    }
}
