using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// An exception thrown by the PurlAdapter plugin.
    /// </summary>
    public class PurlAdapterPelneRexException : global::PelneRex.Shared.Exceptions.PelneRexException
    {
        /// <summary>
        /// Create an exception without a message.
        /// </summary>
        public PurlAdapterPelneRexException() 
        {
            // The PurlAdapter type uses the same pattern as the PostgreSQL one, with its own
            // resource file name and a generic code ending in 0000000.
            base.ResourceFileName = "PurlAdapter";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-PurlAdapter-0000000";
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public PurlAdapterPelneRexException(string message) : base(message)
        {
            // Message comes from the caller as given and is not looked up in resources, which is
            // why ResourceKey stays DynamicMessage.
            base.ResourceFileName = "PurlAdapter";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-PurlAdapter-0000000";
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception, if any.</param>
        public PurlAdapterPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            // The caller's inner exception is kept as InnerException; no code specific to that
            // failure is assigned.
            base.ResourceFileName = "PurlAdapter";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-PurlAdapter-0000000";
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-PurlAdapter-0000000", "0000000", "Plugins", "PurlAdapter", "WithMessage", "PurlAdapterPelneRexException")]
        public static PurlAdapterPelneRexException WithMessage(string message)
        {
            // Only this overload carries the ExceptionDisplay attribute, so it is the one listed
            // for the generic code.
            return new PurlAdapterPelneRexException(message).AddMetadata<PurlAdapterPelneRexException>();
        }
        /// <summary>
        /// Create an exception with the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The inner exception, if any.</param>
        public static PurlAdapterPelneRexException WithMessage(string message, System.Exception exception)
        {
            // The two-argument overload attaches the cause while keeping the same generic code as
            // the single-argument one.
            return new PurlAdapterPelneRexException(message, exception).AddMetadata<PurlAdapterPelneRexException>();
        }
        /// <summary>
        /// Create the exception raised when a new PURL adapter object could not be created.
        /// </summary>
        /// <param name="exception">The inner exception.</param>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-PurlAdapter-B31215E4", "B31215E4", "Plugins", "PurlAdapter", "FailedToCreateANewPURLAdapterObject", "PurlAdapterPelneRexException")]
        public static PurlAdapterPelneRexException FailedToCreateANewPURLAdapterObject(System.Exception exception)
        {
            // The inner exception is passed on so that the underlying construction failure stays
            // reachable from this error.
            var ret = new PurlAdapterPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PurlAdapter.FailedToCreateANewPURLAdapterObject, exception);
            // This code string is also written into the ExceptionDisplay attribute above; change
            // both together.
            ret.ExceptionCode = "Plugins-PurlAdapter-B31215E4";
            ret.ResourceKey = "FailedToCreateANewPURLAdapterObject";
            ret.ResourceFileName = "PurlAdapter";
            ret.ResourceGroupName = "Plugins";
            if(global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PurlAdapter.Culture))
            {
            }
            else
            {
                // The resource key string must match the property used for Message, or the two
                // texts will describe different errors.
                ret.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PurlAdapter.ResourceManager.GetString("FailedToCreateANewPURLAdapterObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return ret.AddMetadata<PurlAdapterPelneRexException>();
        }
        /// <summary>
        /// Create the exception raised when a unique parameter name could not be obtained.
        /// </summary>
        /// <param name="exception">The inner exception.</param>
        [global::PelneRex.Shared.ExceptionDisplay("Plugins-PurlAdapter-FCFCF602", "FCFCF602", "Plugins", "PurlAdapter", "FailedToGetAUniqueParameterName", "PurlAdapterPelneRexException")]
        public static PurlAdapterPelneRexException FailedToGetAUniqueParameterName(System.Exception exception)
        {
            // The inner exception passes through unchanged; this factory adds no details of its
            // own to the message.
            var ret = new PurlAdapterPelneRexException(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PurlAdapter.FailedToGetAUniqueParameterName, exception);
            ret.ExceptionCode = "Plugins-PurlAdapter-FCFCF602";
            ret.ResourceKey = "FailedToGetAUniqueParameterName";
            ret.ResourceFileName = "PurlAdapter";
            ret.ResourceGroupName = "Plugins";
            if(global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PurlAdapter.Culture))
            {
            }
            else
            {
                // This text is fetched only when the resource culture is not the invariant one, so
                // InvariantMessage can be null.
                ret.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PurlAdapter.ResourceManager.GetString("FailedToGetAUniqueParameterName", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return ret.AddMetadata<PurlAdapterPelneRexException>();
        }
    }
}
