/*
 * Builds the exceptions raised by the decision rule designer, each carrying a message plus an
 * exception code and the resource key, file and group the message belongs to. Callers use the
 * static factories rather than the constructors. A failure factory reads a localized message from
 * the resource class and keeps the caught exception as the inner one. It then overwrites the
 * constructor's default code and key, adds a neutral-culture copy of the message when the resource
 * culture is not invariant, and finally passes the instance through AddMetadata. The two
 * WithMessage factories skip the resource lookup and keep the constructor defaults.
 */
using PelneRex.Client.Exceptions.Globalization;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    
    public class DecisionRuleDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// The three constructors set identical defaults, so an instance made without a factory is
        /// labelled with the DynamicMessage key and the 0000000 code.
        /// </summary>
        public DecisionRuleDesignerPelneRexException()
        {
            // These four values are the defaults every factory starts from; the failure factories
            // replace the code and key afterwards, while the file and group are reassigned the
            // same values.
            this.ResourceFileName = "DecisionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-DecisionRuleDesigner-0000000";
        }
        
        /// <summary>
        /// Only WithMessage(string) calls this overload; every resource-backed factory uses the
        /// two-argument one below.
        /// </summary>
        public DecisionRuleDesignerPelneRexException(string message) : 
                base(message)
        {
            this.ResourceFileName = "DecisionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-DecisionRuleDesigner-0000000";
        }
        
        /// <summary>
        /// Every failure factory goes through this overload, handing the caught exception to the
        /// base constructor together with the looked-up message.
        /// </summary>
        public DecisionRuleDesignerPelneRexException(string message, Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "DecisionRuleDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-DecisionRuleDesigner-0000000";
        }
        
        /// <summary>
        /// The attribute repeats the code, its suffix, group, file and type set on the instance;
        /// its fifth argument names the factory, WithMessage, which differs from the DynamicMessage
        /// key the instance actually carries.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-0000000", "0000000", "Client", "DecisionRuleDesigner", "WithMessage", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException WithMessage(string message)
        {
            // The caller's text is used as is, so no InvariantMessage is set, and the code and key
            // stay at the constructor defaults.
            return (new DecisionRuleDesignerPelneRexException(message)).AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
        
        /// <summary>
        /// Same result as the overload above, but the given exception is also passed on as the
        /// inner one; this overload carries no ExceptionDisplay attribute.
        /// </summary>
        public static DecisionRuleDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return (new DecisionRuleDesignerPelneRexException(message, exception)).AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
        
        /// <summary>
        /// The attribute's first argument equals the ExceptionCode assigned below, its second is
        /// the part after the Client-DecisionRuleDesigner- prefix, here D307CE62, and its fifth
        /// matches both the ResourceKey and the method name.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-D307CE62", "D307CE62", "Client", "DecisionRuleDesigner", "FailedToExpandAllItemsWithCurrentDecisionRulePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToExpandAllItemsWithCurrentDecisionRulePanel(Exception exception)
        {
            string message;
            // The message comes from the resource class's property named like the key, so its text
            // follows whatever culture that class resolves.
            message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.FailedToExpandAllItemsWithCurrentDecisionRulePanel;
            DecisionRuleDesignerPelneRexException retException = new DecisionRuleDesignerPelneRexException(message, exception);
            // These assignments run after the constructor, overwriting its DynamicMessage key and
            // 0000000 code; the file and group end up with the same values the constructor gave
            // them.
            retException.ExceptionCode = "Client-DecisionRuleDesigner-D307CE62";
            retException.ResourceKey = "FailedToExpandAllItemsWithCurrentDecisionRulePanel";
            retException.ResourceFileName = "DecisionRuleDesigner";
            retException.ResourceGroupName = "Client";
            // The neutral copy is fetched only when the resource class's Culture is not the
            // invariant one; otherwise InvariantMessage is left unset.
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.Culture) == false))
            {
                // GetString is called with the invariant culture, so it reads the neutral entry
                // rather than the current UI culture's or the resource class's Culture's.
                retException.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToExpandAllItemsWithCurrentDecisionRulePanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after code, key, file, group and invariant message are in
            // place, and its return value is what the caller receives.
            return retException.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
        
        /// <summary>
        /// Same steps as the factory above with suffix BD974EE6; the key appears as a property
        /// access, a ResourceKey string and a GetString argument, so renaming the resource entry
        /// means changing all three together.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-BD974EE6", "BD974EE6", "Client", "DecisionRuleDesigner", "FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel(Exception exception)
        {
            string message;
            message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel;
            DecisionRuleDesignerPelneRexException retException = new DecisionRuleDesignerPelneRexException(message, exception);
            retException.ExceptionCode = "Client-DecisionRuleDesigner-BD974EE6";
            retException.ResourceKey = "FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel";
            retException.ResourceFileName = "DecisionRuleDesigner";
            retException.ResourceGroupName = "Client";
            // The culture check reads the resource class's Culture each time, so a change to that
            // setting between calls changes whether InvariantMessage is filled.
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.Culture) == false))
            {
                retException.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToHandleChangeInAttachedRuleOnAttributeListDecisionRulePanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return retException.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
        
        /// <summary>
        /// The key spells Attachedrule and Databasedecisionrule with lower-case inner words; the
        /// property, ResourceKey, GetString argument and attribute all use this same spelling,
        /// which the lookup by string depends on.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-5CF61143", "5CF61143", "Client", "DecisionRuleDesigner", "FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel(Exception exception)
        {
            string message;
            message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel;
            DecisionRuleDesignerPelneRexException retException = new DecisionRuleDesignerPelneRexException(message, exception);
            // The code is built as group, file and suffix joined by hyphens, matching the
            // attribute's first three arguments for this factory.
            retException.ExceptionCode = "Client-DecisionRuleDesigner-5CF61143";
            retException.ResourceKey = "FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel";
            retException.ResourceFileName = "DecisionRuleDesigner";
            retException.ResourceGroupName = "Client";
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.Culture) == false))
            {
                retException.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return retException.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
        
        /// <summary>
        /// The suffix here is 45EE380, and the attribute and the ExceptionCode assignment below
        /// carry the same string.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-45EE380", "45EE380", "Client", "DecisionRuleDesigner", "FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel(Exception exception)
        {
            string message;
            message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel;
            DecisionRuleDesignerPelneRexException retException = new DecisionRuleDesignerPelneRexException(message, exception);
            retException.ExceptionCode = "Client-DecisionRuleDesigner-45EE380";
            retException.ResourceKey = "FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel";
            retException.ResourceFileName = "DecisionRuleDesigner";
            retException.ResourceGroupName = "Client";
            // As in the other factories, the invariant text is looked up by the literal key rather
            // than through the property, since the property does not take a culture argument.
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.Culture) == false))
            {
                retException.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToHandleChangeInAttachedruleOnDocumentdatabasedecisionrulepanelPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return retException.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
        
        /// <summary>
        /// Removing a panel has its own code, 6E7C9F5, separate from the process-block removal
        /// factory below, so the two failures can be told apart by ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-6E7C9F5", "6E7C9F5", "Client", "DecisionRuleDesigner", "FailedToRemoveThePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToRemoveThePanel(Exception exception)
        {
            string message;
            message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.FailedToRemoveThePanel;
            DecisionRuleDesignerPelneRexException retException = new DecisionRuleDesignerPelneRexException(message, exception);
            // Only the code and key differ from the other factories; the file and group lines
            // repeat the same constant values in each.
            retException.ExceptionCode = "Client-DecisionRuleDesigner-6E7C9F5";
            retException.ResourceKey = "FailedToRemoveThePanel";
            retException.ResourceFileName = "DecisionRuleDesigner";
            retException.ResourceGroupName = "Client";
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.Culture) == false))
            {
                retException.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRemoveThePanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return retException.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
        
        /// <summary>
        /// Suffix 8CC9FF91 identifies a failed process-block removal; the structure is otherwise
        /// identical to the panel factories.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-8CC9FF91", "8CC9FF91", "Client", "DecisionRuleDesigner", "FailedToRemoveTheProcessBlock", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToRemoveTheProcessBlock(Exception exception)
        {
            string message;
            message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.FailedToRemoveTheProcessBlock;
            DecisionRuleDesignerPelneRexException retException = new DecisionRuleDesignerPelneRexException(message, exception);
            retException.ExceptionCode = "Client-DecisionRuleDesigner-8CC9FF91";
            retException.ResourceKey = "FailedToRemoveTheProcessBlock";
            retException.ResourceFileName = "DecisionRuleDesigner";
            retException.ResourceGroupName = "Client";
            // When the resource culture is invariant, InvariantMessage keeps whatever the base
            // type gives it, since it is never assigned here.
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.Culture) == false))
            {
                retException.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRemoveTheProcessBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return retException.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
        
        /// <summary>
        /// Like every failure factory here, this one takes only the caught exception and adds no
        /// arguments to the message, so the text is fixed for its key.
        /// </summary>
        [ExceptionDisplay("Client-DecisionRuleDesigner-D5531EBD", "D5531EBD", "Client", "DecisionRuleDesigner", "FailedToRunTheCreationAnimationOnThePanel", "DecisionRuleDesignerPelneRexException")]
        public static DecisionRuleDesignerPelneRexException FailedToRunTheCreationAnimationOnThePanel(Exception exception)
        {
            string message;
            message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.FailedToRunTheCreationAnimationOnThePanel;
            DecisionRuleDesignerPelneRexException retException = new DecisionRuleDesignerPelneRexException(message, exception);
            retException.ExceptionCode = "Client-DecisionRuleDesigner-D5531EBD";
            retException.ResourceKey = "FailedToRunTheCreationAnimationOnThePanel";
            retException.ResourceFileName = "DecisionRuleDesigner";
            retException.ResourceGroupName = "Client";
            if ((ExceptionExtensions.IsInvariantUICulture(Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.Culture) == false))
            {
                // GetString receives the invariant culture explicitly, so the result does not
                // depend on the thread's UI culture.
                retException.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRunTheCreationAnimationOnThePanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The generic argument names this class, so AddMetadata hands back a
            // DecisionRuleDesignerPelneRexException rather than the base type.
            return retException.AddMetadata<DecisionRuleDesignerPelneRexException>();
        }
    }
}
