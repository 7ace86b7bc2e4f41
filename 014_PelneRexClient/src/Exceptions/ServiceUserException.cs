/*
 * Defines a UserException subtype whose instances carry a message, an exception code and the
 * resource file, group and key that identify the message. Constructors establish a generic
 * DynamicMessage key and a code ending in 0000000, which the WithMessage factories keep for
 * caller-supplied text. Each named factory instead takes its message from the Service resource
 * class and overwrites the code and resource fields in an object initializer. It also stores the
 * invariant-culture text when the resource culture is not invariant, and returns the result of
 * AddMetadata. Of the named factories, only FailedToValidateLoginSettings and the long server
 * factory accept an exception to wrap.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public class ServiceUserException : UserException
    {
		/// <summary>
		/// These assignments give each instance a usable code and resource key even when it is
		/// created directly rather than through a factory. Keep the three constructors identical
		/// when editing.
		/// </summary>
		public ServiceUserException() : base()
        {
            this.ResourceFileName = "Service";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Service-0000000";
        }
		public ServiceUserException(String message) : base(message)
        {
            this.ResourceFileName = "Service";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Service-0000000";
        }
		public ServiceUserException(String message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Service";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Service-0000000";
        }

		/// <summary>
		/// The first argument duplicates the ExceptionCode literal below, and the second is the
		/// part after the last dash. If one is changed without the other, the attribute and the
		/// thrown instance will report different codes.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-0000000", "0000000", "Client", "Service", "WithMessage", "ServiceUserException")]
		public static ServiceUserException WithMessage(string message)
        {
            // No resource entry backs a caller's text, so the code stays Client-Service-0000000
            // and no InvariantMessage is computed; the message appears exactly as passed.
            return new ServiceUserException(message)
                .AddMetadata();
        }
        
        /// <summary>
        /// Overload that also wraps a caught exception as the inner exception. Like the
        /// single-argument form, it leaves the constructor defaults unchanged before calling
        /// AddMetadata.
        /// </summary>
        public static ServiceUserException WithMessage(string message, Exception exception)
        {
            return new ServiceUserException(message, exception)
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-69AD9893", "69AD9893", "Client", "Service", "CurrentLoginSessionCouldNotBeRefreshed", "ServiceUserException")]
		public static ServiceUserException CurrentLoginSessionCouldNotBeRefreshed()
        {
            // The message comes from the Service resource property of the same name. The
            // initializer then swaps the default code Client-Service-0000000 for
            // Client-Service-69AD9893 and sets the resource key to match that property.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.CurrentLoginSessionCouldNotBeRefreshed)
            {
                ExceptionCode = "Client-Service-69AD9893",
                ResourceKey = "CurrentLoginSessionCouldNotBeRefreshed",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            // The invariant copy is only needed when the resource culture differs from the
            // invariant UI culture. When they are the same, Message already holds that text, so
            // the extra lookup is skipped.
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("CurrentLoginSessionCouldNotBeRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-BACD0158", "BACD0158", "Client", "Service", "FailedToValidateLoginSettings", "ServiceUserException")]
		public static ServiceUserException FailedToValidateLoginSettings(Exception exception)
        {
            // The caught exception is handed to the base constructor as the inner exception, so
            // the underlying cause stays reachable from the error raised to the user.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.FailedToValidateLoginSettings, exception)
            {
                ExceptionCode = "Client-Service-BACD0158",
                ResourceKey = "FailedToValidateLoginSettings",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                // GetString is called with CultureInfo.InvariantCulture, so this string comes from
                // the neutral resources whatever the current UI culture is. The key literal must
                // match ResourceKey above.
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("FailedToValidateLoginSettings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-95B42494", "95B42494", "Client", "Service", "LoginSettingsAreCurrentlyBlank", "ServiceUserException")]
		public static ServiceUserException LoginSettingsAreCurrentlyBlank()
        {
            // Takes no inner exception; the condition is reported purely through the localized
            // text and the code Client-Service-95B42494.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.LoginSettingsAreCurrentlyBlank)
            {
                ExceptionCode = "Client-Service-95B42494",
                ResourceKey = "LoginSettingsAreCurrentlyBlank",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("LoginSettingsAreCurrentlyBlank", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-196ECC21", "196ECC21", "Client", "Service", "OneOrMoreLoginSettingsAreEmpty", "ServiceUserException")]
		public static ServiceUserException OneOrMoreLoginSettingsAreEmpty()
        {
            // Same construction steps as the other parameterless factories. Only the code, the
            // resource key and the resource property used for the message differ.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.OneOrMoreLoginSettingsAreEmpty)
            {
                ExceptionCode = "Client-Service-196ECC21",
                ResourceKey = "OneOrMoreLoginSettingsAreEmpty",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("OneOrMoreLoginSettingsAreEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-DA5E2176", "DA5E2176", "Client", "Service", "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseContactYourSystemAdministrator", "ServiceUserException")]
		public static ServiceUserException ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseContactYourSystemAdministrator(Exception exception)
        {
            // One of the two named factories that wraps an inner exception. The very long
            // identifier is used in four places, as the factory name, the resource property,
            // ResourceKey and the GetString key, and all four must stay identical for the lookups
            // to agree.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseContactYourSystemAdministrator, exception)
            {
                ExceptionCode = "Client-Service-DA5E2176",
                ResourceKey = "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseContactYourSystemAdministrator",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same long key as ResourceKey, so a rename on
                // either side must be mirrored in the other.
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseContactYourSystemAdministrator", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-5FCF86A8", "5FCF86A8", "Client", "Service", "SignInWasCanceledByUser", "ServiceUserException")]
		public static ServiceUserException SignInWasCanceledByUser()
        {
            // Builds the exception from localized text alone. The initializer overrides the
            // constructor defaults with code Client-Service-5FCF86A8 and the matching resource
            // key.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.SignInWasCanceledByUser)
            {
                ExceptionCode = "Client-Service-5FCF86A8",
                ResourceKey = "SignInWasCanceledByUser",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("SignInWasCanceledByUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-9041E6A7", "9041E6A7", "Client", "Service", "SignInWasCanceledByUserOrAccessWasDenied", "ServiceUserException")]
		public static ServiceUserException SignInWasCanceledByUserOrAccessWasDenied()
        {
            // A separate factory with its own code and resource entry, so callers can tell this
            // case apart from SignInWasCanceledByUser by ExceptionCode.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.SignInWasCanceledByUserOrAccessWasDenied)
            {
                ExceptionCode = "Client-Service-9041E6A7",
                ResourceKey = "SignInWasCanceledByUserOrAccessWasDenied",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("SignInWasCanceledByUserOrAccessWasDenied", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-DC6BD436", "DC6BD436", "Client", "Service", "UnableToAuthenticateUser", "ServiceUserException")]
		public static ServiceUserException UnableToAuthenticateUser()
        {
            // Parameterless, like most factories here. Nothing is wrapped, so the thrown object
            // has no inner exception unless something is attached later.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.UnableToAuthenticateUser)
            {
                ExceptionCode = "Client-Service-DC6BD436",
                ResourceKey = "UnableToAuthenticateUser",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("UnableToAuthenticateUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		/// <summary>
		/// Here the attribute's second argument is the segment after the last dash of the code
		/// literal, the same as in the other attributes. It must match the ExceptionCode assigned
		/// below.
		/// </summary>
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-30D5B47", "30D5B47", "Client", "Service", "UsernameOrPasswordIsIncorrect", "ServiceUserException")]
		public static ServiceUserException UsernameOrPasswordIsIncorrect()
        {
            // The constructor assigns the generic defaults first; the initializer then replaces
            // all four, so the returned object reports Client-Service-30D5B47 with resource key
            // UsernameOrPasswordIsIncorrect.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.UsernameOrPasswordIsIncorrect)
            {
                ExceptionCode = "Client-Service-30D5B47",
                ResourceKey = "UsernameOrPasswordIsIncorrect",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("UsernameOrPasswordIsIncorrect", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-A5BBAA92", "A5BBAA92", "Client", "Service", "YourAccountHasNotBeenApprovedToLogin", "ServiceUserException")]
		public static ServiceUserException YourAccountHasNotBeenApprovedToLogin()
        {
            // The message text depends on the culture of the Service resource class, while
            // InvariantMessage, set below when needed, gives the same message from the invariant
            // resources.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.YourAccountHasNotBeenApprovedToLogin)
            {
                ExceptionCode = "Client-Service-A5BBAA92",
                ResourceKey = "YourAccountHasNotBeenApprovedToLogin",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("YourAccountHasNotBeenApprovedToLogin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    
		[global::PelneRex.Shared.ExceptionDisplay("Client-Service-36E25728", "36E25728", "Client", "Service", "YourAccountIsCurrentlyLockedOut", "ServiceUserException")]
		public static ServiceUserException YourAccountIsCurrentlyLockedOut()
        {
            // Final named factory. Like the others, it returns the result of AddMetadata rather
            // than the local variable directly.
            var userException = new ServiceUserException(Client.Exceptions.Globalization.UserExceptions.Service.YourAccountIsCurrentlyLockedOut)
            {
                ExceptionCode = "Client-Service-36E25728",
                ResourceKey = "YourAccountIsCurrentlyLockedOut",
                ResourceFileName = "Service",
                ResourceGroupName = "Client"
            };
            if (!Client.Exceptions.Globalization.UserExceptions.Service.Culture.IsInvariantUICulture())
            {
                // The invariant copy uses the same key as ResourceKey, so both texts describe the
                // same resource entry.
                userException.InvariantMessage = Client.Exceptions.Globalization.UserExceptions.Service.ResourceManager.GetString("YourAccountIsCurrentlyLockedOut", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException
                .AddMetadata();
        }
    }
}
