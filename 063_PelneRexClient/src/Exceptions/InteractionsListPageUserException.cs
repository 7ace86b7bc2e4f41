/*
 * Exception type derived from UserException for the interactions list page. Every instance carries
 * resource file InteractionsListPage, group Client, key DynamicMessage and code
 * Client-InteractionsListPage-0000000. The WithMessage factories build an instance from caller
 * text and return whatever ExceptionExtensions.AddMetadata gives back for it.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
namespace PelneRex.Client.Exceptions
{
    public class InteractionsListPageUserException : UserException
    {
        /// <summary>
        /// The tags are set in the constructor body, which runs after the base constructor, so they
        /// replace any values the base assigns. This overload passes no message to the base.
        /// </summary>
        public InteractionsListPageUserException() { this.ResourceFileName = "InteractionsListPage"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-InteractionsListPage-0000000"; }
        public InteractionsListPageUserException(string message) : base(message) { this.ResourceFileName = "InteractionsListPage"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-InteractionsListPage-0000000"; }
        public InteractionsListPageUserException(string message, System.Exception inner) : base(message, inner) { this.ResourceFileName = "InteractionsListPage"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-InteractionsListPage-0000000"; }
        /// <summary>
        /// The first argument repeats the ExceptionCode the constructors set, and the second is
        /// that code's last segment.
        /// </summary>
        [ExceptionDisplay("Client-InteractionsListPage-0000000", "0000000", "Client", "InteractionsListPage", "WithMessage", "InteractionsListPageUserException")]
        public static InteractionsListPageUserException WithMessage(string message) { return ExceptionExtensions.AddMetadata(new InteractionsListPageUserException(message)); }
        public static InteractionsListPageUserException WithMessage(string message, System.Exception exception) { return ExceptionExtensions.AddMetadata(new InteractionsListPageUserException(message, exception)); }
    }
}
