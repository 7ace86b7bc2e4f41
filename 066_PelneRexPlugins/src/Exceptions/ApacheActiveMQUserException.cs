/*
 * Provides the exception type for the ApacheActiveMQ area, with caller-supplied messages only.
 * Each constructor stamps file ApacheActiveMQ, group Plugins, key DynamicMessage and code
 * Plugins-ApacheActiveMQ-0000000. The two WithMessage factories build an instance and pass it
 * through AddMetadata before returning it. No factory reads a resource, so no localized or
 * invariant text is looked up here.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class ApacheActiveMQUserException : UserException
    {
        public ApacheActiveMQUserException() : base()
        {
            this.ResourceFileName = "ApacheActiveMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheActiveMQ-0000000";
        }

        public ApacheActiveMQUserException(string message) : base(message)
        {
            this.ResourceFileName = "ApacheActiveMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheActiveMQ-0000000";
        }

        public ApacheActiveMQUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "ApacheActiveMQ";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ApacheActiveMQ-0000000";
        }

        [ExceptionDisplay("Plugins-ApacheActiveMQ-0000000", "0000000", "Plugins", "ApacheActiveMQ", "WithMessage", "ApacheActiveMQUserException")]
        public static ApacheActiveMQUserException WithMessage(string message)
        {
            // The ExceptionDisplay attribute above mirrors the constructor defaults; keep its
            // code, group and file in step with them if either changes.
            return new ApacheActiveMQUserException(message).AddMetadata<ApacheActiveMQUserException>();
        }

        public static ApacheActiveMQUserException WithMessage(string message, System.Exception exception)
        {
            return new ApacheActiveMQUserException(message, exception).AddMetadata<ApacheActiveMQUserException>();
        }
    }
}
