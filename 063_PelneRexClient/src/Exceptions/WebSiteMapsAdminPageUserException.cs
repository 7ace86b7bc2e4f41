/*
 * Supplies the exception type for the web site maps admin page. Whichever constructor runs,
 * ResourceKey is DynamicMessage and the code is Client-WebSiteMapsAdminPage-0000000, so the
 * message text, not the resource entry, tells one instance from another. WithMessage wraps
 * construction and returns what AddMetadata yields for the new instance.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public class WebSiteMapsAdminPageUserException : UserException
    {
        /// <summary>
        /// No base constructor is named here, so UserException's parameterless one runs and no
        /// message is passed in.
        /// </summary>
        public WebSiteMapsAdminPageUserException()
        {
            ResourceFileName = "WebSiteMapsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-WebSiteMapsAdminPage-0000000";
        }

        public WebSiteMapsAdminPageUserException(string message) : base(message)
        {
            ResourceFileName = "WebSiteMapsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-WebSiteMapsAdminPage-0000000";
        }

        public WebSiteMapsAdminPageUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "WebSiteMapsAdminPage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-WebSiteMapsAdminPage-0000000";
        }

        [ExceptionDisplay("Client-WebSiteMapsAdminPage-0000000", "0000000", "Client", "WebSiteMapsAdminPage", "WithMessage", "WebSiteMapsAdminPageUserException")]
        public static WebSiteMapsAdminPageUserException WithMessage(string message)
        {
            return new WebSiteMapsAdminPageUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the overload above, but the exception being wrapped is kept as the inner
        /// exception.
        /// </summary>
        public static WebSiteMapsAdminPageUserException WithMessage(string message, System.Exception exception)
        {
            return new WebSiteMapsAdminPageUserException(message, exception).AddMetadata();
        }
    }
}
