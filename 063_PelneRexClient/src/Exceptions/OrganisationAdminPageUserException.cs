/*
 * Supplies the organisation admin page's user exception, built like the two classes above. Each
 * constructor fixes the resource file, group, key and code on the UserException base. The
 * WithMessage factories construct an instance, pass it through AddMetadata and return it typed to
 * this class.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions {
    public class OrganisationAdminPageUserException : UserException {
        public OrganisationAdminPageUserException() {
            base.ResourceFileName = "OrganisationAdminPage";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-OrganisationAdminPage-0000000";
        }

        public OrganisationAdminPageUserException(string message) : base(message) {
            base.ResourceFileName = "OrganisationAdminPage";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-OrganisationAdminPage-0000000";
        }

        /// <summary>
        /// Passing inner through keeps the original failure attached, and the same four values as
        /// in the other constructors are set afterwards, so all three must be edited together.
        /// </summary>
        public OrganisationAdminPageUserException(string message, Exception inner) : base(message, inner) {
            base.ResourceFileName = "OrganisationAdminPage";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-OrganisationAdminPage-0000000";
        }

        /// <summary>
        /// The leading code argument matches ExceptionCode, and the trailing pair names this
        /// factory method and its class.
        /// </summary>
        [ExceptionDisplay("Client-OrganisationAdminPage-0000000", "0000000", "Client", "OrganisationAdminPage", "WithMessage", "OrganisationAdminPageUserException")]
        public static OrganisationAdminPageUserException WithMessage(string message) {
            return new OrganisationAdminPageUserException(message).AddMetadata<OrganisationAdminPageUserException>();
        }

        public static OrganisationAdminPageUserException WithMessage(string message, System.Exception exception) {
            return new OrganisationAdminPageUserException(message, exception).AddMetadata<OrganisationAdminPageUserException>();
        }
    }
}
