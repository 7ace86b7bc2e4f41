using PelneRex.Plugins.Exceptions;
using System;
using System.Net;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// Authenticator class for bulk data load library using username, password and server combination.
    /// </summary>
    public abstract class BulkDataLoadAuthenticatorBase: IBulkAuthenticator
    {
        protected abstract IBulkAuthenticatorStrategy GetStrategy(string serverAddress);

        protected BulkDataLoadAuthenticatorBase(bool traceEnabled)
        {
            TraceEnabled = traceEnabled;
        }

        public bool TraceEnabled { get; }

        public static T Create<T>(bool traceEnabled) where T : IBulkAuthenticator
        {
            // T needs a public constructor taking a single bool, or Activator throws at run time.
            return (T)Activator.CreateInstance(typeof(T), new object[]{traceEnabled});
        }

        /// <summary>
        /// Executes a Login request to Salesforce and returns the result.
        /// </summary>
        /// <param name="user">The user for which to authenticate.</param>
        /// <param name="serverAddress">The server to authenticate against.</param>
        /// <returns>If successfull, key information about the user.</returns>
        public LoginInfo Authenticate(UserCredentials user, string serverAddress)
        {
            // Only WebException is translated; any other exception from the strategy passes
            // through unchanged.
            try
            {
                return GetStrategy(serverAddress).Authenticate(user);
            }
            catch (WebException exception)
            {
                // A null result means no login fault could be read from the failed response.
                LoginFault loginFault = ExceptionHelper.GetServerFault<LoginFault>(exception);

                if (loginFault == null)
                {
                    // Falls back to the transport message under a fixed error code, so web
                    // failures always surface as the plugin's exception type.
                    SalesforcePelneRexException webFault = SalesforcePelneRexException.WithMessage(exception.Message);
                    webFault.SalesforceErrorCode = "BulkDataLoadException";
                    throw webFault;
                }

                // Keeps the service's own fault message and code for the caller.
                SalesforcePelneRexException loginException = SalesforcePelneRexException.WithMessage(loginFault.ExceptionMessage);
                loginException.SalesforceErrorCode = loginFault.ExceptionCode.ToString();
                throw loginException;
            }
        }
    }
}
