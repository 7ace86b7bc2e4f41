/*
 * Defines the client's HomePage exception type with a generic fallback. Every constructor tags the
 * instance with the Client group, the HomePage resource file, the DynamicMessage key and code
 * Client-HomePage-0000000, so a message supplied by the caller is reported under that one shared
 * code. The WithMessage factories build the exception and pass it through AddMetadata before
 * returning it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class HomePagePelneRexException : PelneRexException
    {
        /// <summary>
        /// The four assignments are repeated in each constructor because none chains to another, so
        /// a change to the code or key has to be made in all three.
        /// </summary>
        public HomePagePelneRexException()
        {
            this.ResourceFileName = "HomePage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-HomePage-0000000";
        }

        public HomePagePelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "HomePage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-HomePage-0000000";
        }

        public HomePagePelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "HomePage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-HomePage-0000000";
        }

        [ExceptionDisplay(
            "Client-HomePage-0000000",
            "0000000",
            "Client",
            "HomePage",
            "WithMessage",
            "HomePagePelneRexException")]
        public static HomePagePelneRexException WithMessage(string message)
        {
            return new HomePagePelneRexException(message).AddMetadata<HomePagePelneRexException>();
        }

        /// <summary>
        /// Works like the one-argument factory, but also passes the caught exception to the base
        /// constructor along with the message.
        /// </summary>
        public static HomePagePelneRexException WithMessage(string message, Exception exception)
        {
            return new HomePagePelneRexException(message, exception).AddMetadata<HomePagePelneRexException>();
        }

    }
}
