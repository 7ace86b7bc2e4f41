/*
 * Creates PlanningException instances tagged with codes and keys from the Planning resource set of
 * the Shared group. The constructors and WithMessage keep the generic DynamicMessage key and the
 * code ending in 0000000. The two named factories each read their own entry, set their own code
 * and key, and store invariant-culture text in InvariantMessage when the resource culture is not
 * invariant. Each factory returns the result of AddMetadata.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions
{
    public class PlanningException : PelneRexException
    {
        /// <summary>
        /// Every constructor repeats the same four identifiers, so a change to the Planning file
        /// name or the default code must be made in all three.
        /// </summary>
        public PlanningException()
        {
            this.ResourceFileName = "Planning";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Planning-0000000";
        }
        public PlanningException(string message) : base(message)
        {
            this.ResourceFileName = "Planning";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Planning-0000000";
        }
        public PlanningException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Planning";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Planning-0000000";
        }
        /// <summary>
        /// The attribute strings repeat the code and the method name literally, so they must be
        /// edited together with the body.
        /// </summary>
        [ExceptionDisplay("Shared-Planning-0000000", "0000000", "Shared", "Planning", "WithMessage", "PlanningException")]
        public static PlanningException WithMessage(string message)
        {
            return new PlanningException(message).AddMetadata();
        }
        public static PlanningException WithMessage(string message, Exception exception)
        {
            return new PlanningException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Shared-Planning-54609640", "54609640", "Shared", "Planning", "CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse", "PlanningException")]
        public static PlanningException CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse(object arg0)
        {
            // arg0 fills {0} of the Planning pattern, using current-culture formatting. A null
            // value appears as an empty string.
            var message = string.Format(PelneRexExceptions.Planning.CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse, arg0);
            var exception = new PlanningException(message);
            exception.ExceptionCode = "Shared-Planning-54609640";
            exception.ResourceKey = "CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse";
            exception.ResourceFileName = "Planning";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.Planning.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant pattern. If GetString finds no such key,
                // string.Format throws ArgumentNullException.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Planning.ResourceManager.GetString("CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-Planning-32210157", "32210157", "Shared", "Planning", "GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition", "PlanningException")]
        public static PlanningException GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition()
        {
            // This is fixed text with no string.Format call, so braces in the entry are kept
            // literally.
            var message = PelneRexExceptions.Planning.GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition;
            var exception = new PlanningException(message);
            exception.ExceptionCode = "Shared-Planning-32210157";
            exception.ResourceKey = "GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition";
            exception.ResourceFileName = "Planning";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.Planning.Culture.IsInvariantUICulture())
            {
                // When this key is missing, InvariantMessage becomes null rather than throwing.
                exception.InvariantMessage = PelneRexExceptions.Planning.ResourceManager.GetString("GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
