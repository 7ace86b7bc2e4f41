/*
 * Exception type derived from UserException for the joins admin page. Each constructor stamps the
 * fixed tags JoinsAdminPage, Client, DynamicMessage and code Client-JoinsAdminPage-0000000. The
 * WithMessage factories are the routes that also pass the new instance through
 * ExceptionExtensions.AddMetadata.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
namespace PelneRex.Client.Exceptions
{
    public class JoinsAdminPageUserException : UserException
    {
        public JoinsAdminPageUserException() { this.ResourceFileName = "JoinsAdminPage"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-JoinsAdminPage-0000000"; }
        public JoinsAdminPageUserException(string message) : base(message) { this.ResourceFileName = "JoinsAdminPage"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-JoinsAdminPage-0000000"; }
        /// <summary>
        /// The inner exception goes to the base constructor, and the tag assignments follow it, so
        /// they hold whatever the base did.
        /// </summary>
        public JoinsAdminPageUserException(string message, System.Exception inner) : base(message, inner) { this.ResourceFileName = "JoinsAdminPage"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-JoinsAdminPage-0000000"; }
        [ExceptionDisplay("Client-JoinsAdminPage-0000000", "0000000", "Client", "JoinsAdminPage", "WithMessage", "JoinsAdminPageUserException")]
        public static JoinsAdminPageUserException WithMessage(string message) { return ExceptionExtensions.AddMetadata(new JoinsAdminPageUserException(message)); }
        /// <summary>
        /// Keeps exception as the inner exception. No InvariantMessage is set on this path, so only
        /// the caller's text is carried.
        /// </summary>
        public static JoinsAdminPageUserException WithMessage(string message, System.Exception exception) { return ExceptionExtensions.AddMetadata(new JoinsAdminPageUserException(message, exception)); }
    }
}
