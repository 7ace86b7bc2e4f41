/*
 * Gives the web analytics admin page its own UserException type. The three constructors differ
 * only in which base constructor receives the message and inner exception, and each then assigns
 * one fixed resource file, group, key and code, so any instance resolves to the same resource
 * entry.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public class WebAnalyticsAdminPageUserException : UserException
    {
        public WebAnalyticsAdminPageUserException()
        {
            ResourceFileName = "WebAnalyticsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            // The code joins the group, the file name and the seven-digit number, and matches the
            // first argument of the ExceptionDisplay attribute below.
            ExceptionCode = "Client-WebAnalyticsAdminPage-0000000";
        }

        public WebAnalyticsAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "WebAnalyticsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-WebAnalyticsAdminPage-0000000";
        }

        public WebAnalyticsAdminPageUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "WebAnalyticsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-WebAnalyticsAdminPage-0000000";
        }

        [ExceptionDisplay("Client-WebAnalyticsAdminPage-0000000", "0000000", "Client", "WebAnalyticsAdminPage", "WithMessage", "WebAnalyticsAdminPageUserException")]
        public static WebAnalyticsAdminPageUserException WithMessage(string message)
        {
            return new WebAnalyticsAdminPageUserException(message).AddMetadata();
        }

        /// <summary>
        /// This factory hands the caught exception to the base as the inner exception and, unlike
        /// the overload above, has no ExceptionDisplay attribute.
        /// </summary>
        public static WebAnalyticsAdminPageUserException WithMessage(string message, System.Exception exception)
        {
            return new WebAnalyticsAdminPageUserException(message, exception).AddMetadata();
        }
    }
}
