/*
 * Defines the exception thrown by the Reddit plugin. Constructors stamp the Reddit resource file,
 * the Plugins group, the key DynamicMessage and the code Plugins-Reddit-0000000. The one keyed
 * factory replaces the code and key in an object initializer, which runs after the constructor
 * body. It also stores the invariant-culture message unless the resource culture counts as
 * invariant. Every factory returns the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class RedditPelneRexException : PelneRexException
    {
        public RedditPelneRexException()
        {
            this.ResourceFileName = "Reddit";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Reddit-0000000";
        }

        public RedditPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Reddit";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Reddit-0000000";
        }

        public RedditPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Reddit";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Reddit-0000000";
        }

        /// <summary>
        /// The caller's text becomes the message, and the default code stays.
        /// </summary>
        [ExceptionDisplay("Plugins-Reddit-0000000", "0000000", "Plugins", "Reddit", "WithMessage", "RedditPelneRexException")]
        public static RedditPelneRexException WithMessage(string message)
        {
            return new RedditPelneRexException(message).AddMetadata();
        }

        public static RedditPelneRexException WithMessage(string message, Exception exception)
        {
            return new RedditPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the resource text is used unformatted. The attribute code must
        /// equal the ExceptionCode set in the initializer.
        /// </summary>
        [ExceptionDisplay("Plugins-Reddit-AA91667A", "AA91667A", "Plugins", "Reddit", "FailedToRetrieveTheAuthenticationURL", "RedditPelneRexException")]
        public static RedditPelneRexException FailedToRetrieveTheAuthenticationURL()
        {
            var message = PelneRexExceptions.Reddit.FailedToRetrieveTheAuthenticationURL;
            // InvariantMessage is null when IsInvariantUICulture is true. Otherwise the key is
            // read again with CultureInfo.InvariantCulture.
            return new RedditPelneRexException(message)
            {
                ExceptionCode = "Plugins-Reddit-AA91667A",
                ResourceKey = "FailedToRetrieveTheAuthenticationURL",
                ResourceFileName = "Reddit",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.Reddit.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Reddit.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURL", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }
    }
}
