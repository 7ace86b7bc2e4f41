/*
 * Exception type derived from UserException for the managed lists admin page, with no
 * failure-specific factories. All instances carry resource file ManagedListsAdminPage, group
 * Client, key DynamicMessage and code Client-ManagedListsAdminPage-0000000. The caller supplies
 * the message text through a constructor or a WithMessage factory, and the factories also route
 * the instance through ExceptionExtensions.AddMetadata.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
namespace PelneRex.Client.Exceptions
{
    public class ManagedListsAdminPageUserException : UserException
    {
        /// <summary>
        /// This overload passes nothing to the base, so the message is whatever the base
        /// constructor provides. The four tags are assigned afterwards.
        /// </summary>
        public ManagedListsAdminPageUserException() { this.ResourceFileName = "ManagedListsAdminPage"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-ManagedListsAdminPage-0000000"; }
        public ManagedListsAdminPageUserException(string message) : base(message) { this.ResourceFileName = "ManagedListsAdminPage"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-ManagedListsAdminPage-0000000"; }
        public ManagedListsAdminPageUserException(string message, System.Exception inner) : base(message, inner) { this.ResourceFileName = "ManagedListsAdminPage"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-ManagedListsAdminPage-0000000"; }
        [ExceptionDisplay("Client-ManagedListsAdminPage-0000000", "0000000", "Client", "ManagedListsAdminPage", "WithMessage", "ManagedListsAdminPageUserException")]
        public static ManagedListsAdminPageUserException WithMessage(string message) { return ExceptionExtensions.AddMetadata(new ManagedListsAdminPageUserException(message)); }
        /// <summary>
        /// Returns the AddMetadata result rather than the constructed instance directly, and no
        /// InvariantMessage is computed for caller text.
        /// </summary>
        public static ManagedListsAdminPageUserException WithMessage(string message, System.Exception exception) { return ExceptionExtensions.AddMetadata(new ManagedListsAdminPageUserException(message, exception)); }
    }
}
