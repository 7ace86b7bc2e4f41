/*
 * Turns exceptions and service faults into user-facing text and into exception objects the client
 * can throw. GetErrorMessage picks a localized message by exception kind. GetException and
 * ConvertServiceFault rebuild a typed UserException when a fault carries an XML Details element
 * with "assm" and "type" attributes, and otherwise fall back to a PelneRexException with the fault
 * message. All rebuilding paths share CreateUserException, which finds the type by name and calls
 * a constructor with one string argument.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Linq;
using PelneRex.Client.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public class ExceptionHelper
    {
        public static bool LogWebAPICallsOnException { get; set; }

        public static bool LogAllWebAPICalls { get; set; }

        public static string GetErrorMessage(Exception ex)
        {
            string errorMsg;
            // Starts with the localized generic prefix plus a space; the branches below either
            // append to it or replace it.
            errorMsg = PelneRex.Client.Globalization.Shared.ErrorHasOccurred + " ";

            // A fault with its own ErrorMessage shows that text alone; without one, the fault's
            // Message is appended after the prefix.
            if (ex is FaultException<ServiceFault> faultException)
            {
                if (string.IsNullOrEmpty(faultException.Detail.ErrorMessage))
                {
                    errorMsg += faultException.Message;
                }
                else
                {
                    errorMsg = faultException.Detail.ErrorMessage;
                }
            }
            else if (ex is PermissionDeniedUserException)
            {
                // Tested before the general UserException branch, so if this type derives from
                // UserException it still gets the permission-denied label.
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    errorMsg = PelneRex.Client.Globalization.Shared.PermissionDenied + ": " + ex.Message;
                }
                else
                {
                    errorMsg = PelneRex.Client.Globalization.Shared.PermissionDenied;
                }
            }
            else if (ex is UserException)
            {
                errorMsg = ex.Message;
            }
            else
            {
                // Any other exception shows only the prefix and a pointer to the trace logs, not
                // its own message.
                errorMsg += PelneRex.Client.Globalization.Shared.PleaseReferToLocalTraceLogsForMoreDetails;
            }

            return errorMsg;
        }

        public static Exception GetException(Exception ex)
        {
            if (ex is FaultException<ServiceFault> fex)
            {
                if (string.IsNullOrEmpty(fex.Detail.ErrorMessage))
                {
                    return PelneRexException.WithMessage(fex.Message);
                }
                else if (fex.Detail.Details == null)
                {
                    return PelneRexException.WithMessage(fex.Detail.ErrorMessage);
                }
                else
                {
                    // The null-conditional reads give null when an attribute is absent instead of
                    // throwing here.
                    string assm = fex.Detail.Details.Attribute("assm")?.Value;
                    string typ = fex.Detail.Details.Attribute("type")?.Value;

                    UserException exception;
                    // Types in the executing assembly are resolved directly; any other assembly is
                    // loaded by the full name from the fault.
                    if (Assembly.GetExecutingAssembly().FullName == assm)
                    {
                        exception = CreateUserException(
                            Assembly.GetExecutingAssembly(),
                            typ,
                            fex.Detail.ErrorMessage);
                    }
                    else
                    {
                        exception = CreateUserException(
                            Assembly.Load(assm),
                            typ,
                            fex.Detail.ErrorMessage);
                    }

                    // Null means the named type was not found, so the plain message exception is
                    // used instead.
                    if (exception == null)
                    {
                        return PelneRexException.WithMessage(fex.Detail.ErrorMessage);
                    }

                    // The XML details are copied onto the rebuilt exception so callers can still
                    // read them.
                    exception.Details = fex.Detail.Details;

                    return exception;
                }
            }
            else if (ex is AggregateException)
            {
                // GetBaseException unwraps nested AggregateExceptions down to the innermost cause.
                return ex.GetBaseException();
            }
            else
            {
                return ex;
            }
        }

        /// <summary>
        /// Rebuilds an exception from a message string and a details XML string rather than from a
        /// fault object.
        /// </summary>
        public static Exception GetException(string message, string details)
        {
            // Removes both spellings of the user-exception prefix, wherever they appear in the
            // message.
            message = message.Replace("UserException:", string.Empty);
            message = message.Replace("User Exception:", string.Empty);

            // Unlike the fault overload, the attributes are read without null checks, so the XML
            // must contain both "assm" and "type".
            XElement xml = XElement.Parse(details);
            string assm = xml.Attribute("assm").Value;
            string typ = xml.Attribute("type").Value;

            var executingAssembly = Assembly.GetExecutingAssembly();
            UserException exception;
            if (executingAssembly.FullName == assm)
            {
                exception = CreateUserException(executingAssembly, typ, message);
            }
            else
            {
                exception = CreateUserException(Assembly.Load(assm), typ, message);
            }

            if (exception == null)
            {
                return PelneRexException.WithMessage(message);
            }

            exception.Details = xml;

            return exception;
        }

        /// <summary>
        /// Unlike GetException, an empty ErrorMessage is not replaced by any other message here.
        /// </summary>
        public static Exception ConvertServiceFault(ServiceFault serviceFault)
        {
            if (serviceFault.Details == null)
            {
                return PelneRexException.WithMessage(serviceFault.ErrorMessage);
            }
            else
            {
                string assm = serviceFault.Details.Attribute("assm").Value;
                string typ = serviceFault.Details.Attribute("type").Value;

                UserException exception;
                if (Assembly.GetExecutingAssembly().FullName == assm)
                {
                    exception = CreateUserException(
                        Assembly.GetExecutingAssembly(),
                        typ,
                        serviceFault.ErrorMessage);
                }
                else
                {
                    exception = CreateUserException(
                        Assembly.Load(assm),
                        typ,
                        serviceFault.ErrorMessage);
                }

                if (exception == null)
                {
                    return PelneRexException.WithMessage(serviceFault.ErrorMessage);
                }

                exception.Details = serviceFault.Details;

                return exception;
            }
        }

        private static UserException CreateUserException(Assembly assembly, string typeName, string message)
        {
            // Passing false and true means a missing type returns null instead of throwing, and
            // the name is matched ignoring case.
            Type type = assembly.GetType(typeName, false, true);
            if (type == null)
            {
                return null;
            }

            // A type that exists but does not derive from UserException is an error, not a
            // fallback case, so it throws.
            if (!typeof(UserException).IsAssignableFrom(type))
            {
                throw new InvalidCastException("Type '" + type.FullName + "' is not a " + typeof(UserException).FullName + ".");
            }

            // The one-element argument array makes CreateInstance choose a constructor that
            // accepts the message string.
            return (UserException)Activator.CreateInstance(
                type,
                BindingFlags.Default,
                null,
                new object[] { message },
                null,
                null);
        }
    }
}
