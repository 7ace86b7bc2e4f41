/*
 * Builds YouTube plugin user exceptions tagged with a resource file, group, key and code. The
 * constructors set a generic "DynamicMessage" identity whose code ends in 0000000, and
 * YouTubeTemplateIsNotProvided overrides it through an object initializer. That factory takes its
 * text from the UserExceptions.YouTube resource class and may add an invariant-culture copy before
 * AddMetadata returns the exception.
 */
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    public class YouTubeUserException : Shared.Exceptions.UserException
    {
        /// <summary>
        /// All three constructors set identical defaults, so an exception built directly rather
        /// than through the named factory reports the code Plugins-YouTube-0000000.
        /// </summary>
        public YouTubeUserException() : base()
        {
            base.ResourceFileName = "YouTube";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-YouTube-0000000";
        }
        public YouTubeUserException(string message) : base(message)
        {
            base.ResourceFileName = "YouTube";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-YouTube-0000000";
        }
        public YouTubeUserException(string message, global::System.Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "YouTube";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-YouTube-0000000";
        }
        [global::PelneRex.Shared.ExceptionDisplay(
         "Plugins-YouTube-0000000",
         "0000000",
         "Plugins",
         "YouTube",
         "WithMessage",
         "YouTubeUserException")]
        public static YouTubeUserException WithMessage(string message)
        {
            // The caller's text is used unchanged, so no InvariantMessage is set.
            var e = new YouTubeUserException(message);
            return e.AddMetadata();
        }
        public static YouTubeUserException WithMessage(string message, global::System.Exception exception)
        {
            var e = new YouTubeUserException(message, exception);
            return e.AddMetadata();
        }
        [global::PelneRex.Shared.ExceptionDisplay(
         "Plugins-YouTube-9E497279",
         "9E497279",
         "Plugins",
         "YouTube",
         "YouTubeTemplateIsNotProvided",
         "YouTubeUserException")]
        public static YouTubeUserException YouTubeTemplateIsNotProvided()
        {
            var message = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.YouTube.YouTubeTemplateIsNotProvided;
            // The code set here matches the first ExceptionDisplay argument above, and the key
            // matches the name passed to GetString below.
            var e = new YouTubeUserException(message) { ExceptionCode = "Plugins-YouTube-9E497279", ResourceKey = "YouTubeTemplateIsNotProvided", ResourceFileName = "YouTube", ResourceGroupName = "Plugins" };
            // A second copy from the invariant culture is stored only when Culture is not the
            // invariant UI culture, since otherwise both copies would be the same.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.YouTube.Culture))
            {
                e.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.YouTube.ResourceManager.GetString("YouTubeTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    }
}
