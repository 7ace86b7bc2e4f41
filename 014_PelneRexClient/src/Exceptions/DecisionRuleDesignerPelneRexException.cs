/*
 * Defines the exception raised for failures in the decision rule designer client area. Besides its
 * message, each exception carries a resource file, a resource group, a resource key and an
 * exception code. The constructors set a generic "DynamicMessage" key and a code ending in
 * 0000000. The failure-specific static factories wrap an inner exception, take their message from
 * PelneRexExceptions.DecisionRuleDesigner, and overwrite the code and key through an object
 * initializer. When that resource class's Culture is not invariant, they also store the
 * invariant-culture text, then return the result of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Extends PelneRexException; the four resource and code properties set throughout tell
    /// consumers which resource entry and which code describe a given instance.
    /// </summary>
    public class DecisionRuleDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Each constructor repeats the same four assignments because each chains to a different
        /// base constructor instead of to this(), so a new default must be changed in all three.
        /// </summary>
        public DecisionRuleDesignerPelneRexException()
        {
            ResourceFileName = "DecisionRuleDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DecisionRuleDesigner-0000000";
        }

        /// <summary>
        /// The message passed here is used as it stands; the key stays "DynamicMessage" and the
        /// code stays the 0000000 default.
        /// </summary>
        public DecisionRuleDesignerPelneRexException(string message) : base(message)
        {
            ResourceFileName = "DecisionRuleDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DecisionRuleDesigner-0000000";
        }

        /// <summary>
        /// Same defaults as the other constructors, with the inner exception kept by the base
        /// class.
        /// </summary>
        public DecisionRuleDesignerPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "DecisionRuleDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DecisionRuleDesigner-0000000";
        }

        /// <summary>
        /// The attribute's arguments are the full code, its suffix, the group, the file, the
        /// factory name and the type name, matching the values the code assigns; renaming a factory
        /// or changing a code means editing both places.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-0000000", "0000000", "Client", "DecisionRuleDesigner", "WithMessage", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException WithMessage(string message)
        {
            // AddMetadata is generic over this type, so the factory can return a
            // DecisionRuleDesignerPelneRexException without a cast.
            return new DecisionRuleDesignerPelneRexException(message).AddMetadata<DecisionRuleDesignerPelneRexException>();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute but yields the same 0000000 code as the
        /// single-argument version, with the inner exception attached.
        /// </summary>
        public static DecisionRuleDesignerPelneRexException WithMessage(string message, System.Exception exception)
        {
            return new DecisionRuleDesignerPelneRexException(message, exception).AddMetadata<DecisionRuleDesignerPelneRexException>();
        }

        [ExceptionDisplay("Client-DecisionRuleDesigner-D307CE62", "D307CE62", "Client", "DecisionRuleDesigner", "FailedToExpandAllItemsWithCurrentDecisionRulePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToExpandAllItemsWithCurrentDecisionRulePanel(System.Exception exception)
        {
            // The message comes from the resource property read in the designer's current Culture;
            // the initializer runs after the constructor body, so its code and key replace the
            // "DynamicMessage" and 0000000 defaults. For example,
            // "Client-DecisionRuleDesigner-D307CE62" is the group, file and attribute suffix
            // joined with hyphens.
            var ex = new DecisionRuleDesignerPelneRexException(
                PelneRexExceptions.DecisionRuleDesigner.FailedToExpandAllItemsWithCurrentDecisionRulePanel,
                exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-D307CE62",
                ResourceKey = "FailedToExpandAllItemsWithCurrentDecisionRulePanel",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client",
            };
            // When Culture is already invariant, the message above is the invariant text, so
            // InvariantMessage is left unassigned. The trailing ! only silences the nullable
            // warning: if the key were absent from the resources, GetString would return null and
            // that null would be stored.
            if (!PelneRexExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture argument reads the neutral resource entry,
                // not the designer's Culture. It must be called with exactly the
                // ResourceKey set above so both messages describe the same entry.
                ex.InvariantMessage = PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToExpandAllItemsWithCurrentDecisionRulePanel", System.Globalization.CultureInfo.InvariantCulture) !;
            }
            // Called only after every property, including InvariantMessage, has been assigned.
            return ex.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }

        /// <summary>
        /// Same construction as the factory above, for a change in the attached rule on the
        /// attribute list panel; its code suffix BD974EE6 appears in both the attribute and
        /// ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-BD974EE6", "BD974EE6", "Client", "DecisionRuleDesigner", "FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel(System.Exception exception)
        {
            var ex = new DecisionRuleDesignerPelneRexException(
                PelneRexExceptions.DecisionRuleDesigner.FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel,
                exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-BD974EE6",
                ResourceKey = "FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
            {
                // The literal passed to GetString must equal ResourceKey and the resource
                // property's name character for character, or the invariant text would belong to a
                // different entry.
                ex.InvariantMessage = PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel", System.Globalization.CultureInfo.InvariantCulture) !;
            }
            return ex.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }

        /// <summary>
        /// The lowercase "rule" and "decisionrule" in this name are part of the resource key and
        /// the literal below, so they must stay as written for the lookup to match.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-5CF61143", "5CF61143", "Client", "DecisionRuleDesigner", "FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel(System.Exception exception)
        {
            var ex = new DecisionRuleDesignerPelneRexException(
                PelneRexExceptions.DecisionRuleDesigner.FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel,
                exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-5CF61143",
                ResourceKey = "FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel", System.Globalization.CultureInfo.InvariantCulture) !;
            }
            return ex.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }

        /// <summary>
        /// The suffix here is the seven characters 45EE380; the attribute and ExceptionCode must
        /// carry the identical string.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-45EE380", "45EE380", "Client", "DecisionRuleDesigner", "FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel(System.Exception exception)
        {
            var ex = new DecisionRuleDesignerPelneRexException(
                PelneRexExceptions.DecisionRuleDesigner.FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel,
                exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-45EE380",
                ResourceKey = "FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
            {
                // Reads the invariant entry for the same key used in the initializer above.
                ex.InvariantMessage = PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel", System.Globalization.CultureInfo.InvariantCulture) !;
            }
            return ex.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure while removing a panel; apart from names and code, the steps match the
        /// other factories.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-6E7C9F5", "6E7C9F5", "Client", "DecisionRuleDesigner", "FailedToRemoveThePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToRemoveThePanel(System.Exception exception)
        {
            var ex = new DecisionRuleDesignerPelneRexException(
                PelneRexExceptions.DecisionRuleDesigner.FailedToRemoveThePanel,
                exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-6E7C9F5",
                ResourceKey = "FailedToRemoveThePanel",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client",
            };
            // Same culture check as the other factories, so InvariantMessage stays unassigned
            // under an invariant culture.
            if (!PelneRexExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRemoveThePanel", System.Globalization.CultureInfo.InvariantCulture) !;
            }
            return ex.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure while removing a process block, with code 8CC9FF91 set in the attribute
        /// and in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-8CC9FF91", "8CC9FF91", "Client", "DecisionRuleDesigner", "FailedToRemoveTheProcessBlock", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToRemoveTheProcessBlock(System.Exception exception)
        {
            var ex = new DecisionRuleDesignerPelneRexException(
                PelneRexExceptions.DecisionRuleDesigner.FailedToRemoveTheProcessBlock,
                exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-8CC9FF91",
                ResourceKey = "FailedToRemoveTheProcessBlock",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRemoveTheProcessBlock", System.Globalization.CultureInfo.InvariantCulture) !;
            }
            return ex.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure of the panel's creation animation; it is the last factory and follows
        /// the same order of message, initializer, invariant text and then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-D5531EBD", "D5531EBD", "Client", "DecisionRuleDesigner", "FailedToRunTheCreationAnimationOnThePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToRunTheCreationAnimationOnThePanel(System.Exception exception)
        {
            var ex = new DecisionRuleDesignerPelneRexException(
                PelneRexExceptions.DecisionRuleDesigner.FailedToRunTheCreationAnimationOnThePanel,
                exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-D5531EBD",
                ResourceKey = "FailedToRunTheCreationAnimationOnThePanel",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRunTheCreationAnimationOnThePanel", System.Globalization.CultureInfo.InvariantCulture) !;
            }
            // As in every factory, the returned value is what AddMetadata gives back, not the
            // local ex directly.
            return ex.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
    }
}
