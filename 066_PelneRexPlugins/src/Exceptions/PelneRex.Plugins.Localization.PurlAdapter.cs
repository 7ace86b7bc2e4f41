/*
 * Defines the exception thrown by the PurlAdapter plugin. Constructors give each instance the
 * PurlAdapter resource file, the Plugins group, the key DynamicMessage and the code
 * Plugins-PurlAdapter-0000000. Both keyed factories wrap a caught exception: they pass it to the
 * two-argument constructor as the inner exception and then override the code and key in an object
 * initializer. Every factory returns the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class PurlAdapterPelneRexException : PelneRexException
    {
        public PurlAdapterPelneRexException()
        {
            this.ResourceFileName = "PurlAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PurlAdapter-0000000";
        }

        public PurlAdapterPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "PurlAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PurlAdapter-0000000";
        }

        public PurlAdapterPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "PurlAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PurlAdapter-0000000";
        }

        /// <summary>
        /// The caller's text is used as the message, and the default code stays in place.
        /// </summary>
        [ExceptionDisplay("Plugins-PurlAdapter-0000000", "0000000", "Plugins", "PurlAdapter", "WithMessage", "PurlAdapterPelneRexException")]
        public static PurlAdapterPelneRexException WithMessage(string message)
        {
            return new PurlAdapterPelneRexException(message).AddMetadata();
        }

        public static PurlAdapterPelneRexException WithMessage(string message, Exception exception)
        {
            return new PurlAdapterPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The exception argument becomes InnerException, so the underlying error stays reachable
        /// from the thrown one. Passing null leaves no inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-PurlAdapter-B31215E4", "B31215E4", "Plugins", "PurlAdapter", "FailedToCreateANewPURLAdapterObject", "PurlAdapterPelneRexException")]
        public static PurlAdapterPelneRexException FailedToCreateANewPURLAdapterObject(Exception exception)
        {
            var message = PelneRexExceptions.PurlAdapter.FailedToCreateANewPURLAdapterObject;
            // The message is read for the current resource culture. InvariantMessage stays null
            // when that culture counts as invariant, and is otherwise looked up again with
            // CultureInfo.InvariantCulture.
            return new PurlAdapterPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-PurlAdapter-B31215E4",
                ResourceKey = "FailedToCreateANewPURLAdapterObject",
                ResourceFileName = "PurlAdapter",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.PurlAdapter.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.PurlAdapter.ResourceManager.GetString("FailedToCreateANewPURLAdapterObject", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }

        /// <summary>
        /// Same pattern as FailedToCreateANewPURLAdapterObject. Keep the attribute code equal to
        /// the ExceptionCode assigned below, and the key equal to a PurlAdapter resource entry.
        /// </summary>
        [ExceptionDisplay("Plugins-PurlAdapter-FCFCF602", "FCFCF602", "Plugins", "PurlAdapter", "FailedToGetAUniqueParameterName", "PurlAdapterPelneRexException")]
        public static PurlAdapterPelneRexException FailedToGetAUniqueParameterName(Exception exception)
        {
            var message = PelneRexExceptions.PurlAdapter.FailedToGetAUniqueParameterName;
            return new PurlAdapterPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-PurlAdapter-FCFCF602",
                ResourceKey = "FailedToGetAUniqueParameterName",
                ResourceFileName = "PurlAdapter",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.PurlAdapter.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.PurlAdapter.ResourceManager.GetString("FailedToGetAUniqueParameterName", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }
    }
}
