/*
 * Declares the org hierarchy explorer's user exception. Every constructor lets the UserException
 * base run, then sets the same four resource and code values. The static WithMessage overloads
 * create an instance and return it through AddMetadata, typed to this class.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions {
    public class OrgHierarchyExplorerUserException : UserException {
        public OrgHierarchyExplorerUserException() {
            base.ResourceFileName = "OrgHierarchyExplorer";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-OrgHierarchyExplorer-0000000";
        }

        /// <summary>
        /// The message goes to the base constructor, and the four values below are assigned
        /// afterwards, so they override any the base may have set.
        /// </summary>
        public OrgHierarchyExplorerUserException(string message) : base(message) {
            base.ResourceFileName = "OrgHierarchyExplorer";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-OrgHierarchyExplorer-0000000";
        }

        public OrgHierarchyExplorerUserException(string message, Exception inner) : base(message, inner) {
            base.ResourceFileName = "OrgHierarchyExplorer";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-OrgHierarchyExplorer-0000000";
        }

        [ExceptionDisplay("Client-OrgHierarchyExplorer-0000000", "0000000", "Client", "OrgHierarchyExplorer", "WithMessage", "OrgHierarchyExplorerUserException")]
        public static OrgHierarchyExplorerUserException WithMessage(string message) {
            return new OrgHierarchyExplorerUserException(message).AddMetadata<OrgHierarchyExplorerUserException>();
        }

        /// <summary>
        /// This overload keeps the given exception as inner and, unlike the one above, carries no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static OrgHierarchyExplorerUserException WithMessage(string message, System.Exception exception) {
            return new OrgHierarchyExplorerUserException(message, exception).AddMetadata<OrgHierarchyExplorerUserException>();
        }
    }
}
