/*
 * Builds the exceptions that the interaction designer client code throws. Each static factory
 * creates an InteractionDesignerPelneRexException whose message text comes from the
 * InteractionDesigner resource class. It stamps the instance with a fixed exception code, resource
 * key, resource file name and resource group, and returns whatever AddMetadata gives back for that
 * instance. When IsInvariantUICulture reports false for that resource class's Culture, a factory
 * reads the same key again under CultureInfo.InvariantCulture and stores it in InvariantMessage,
 * so the exception carries a localized text and an invariant text. Factories that take an
 * Exception pass it to the base constructor as the inner exception, and the two folder-id
 * factories format their text with one caller-supplied argument. The public constructors and the
 * WithMessage overloads use the caller's own text instead, with the key DynamicMessage and the
 * code ending in 0000000.
 */
using PelneRex.Client.Exceptions.Globalization;
using System;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Uses four resource coordinates inherited from PelneRexException: ResourceFileName,
    /// ResourceGroupName, ResourceKey and ExceptionCode. All three constructors here assign all
    /// four, so an instance built any way carries a code. Each static factory then overwrites
    /// ResourceKey and ExceptionCode with the values for its own message. Callers receive the value
    /// returned by AddMetadata, not a bare constructed object.
    /// </summary>
    public class InteractionDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// The base parameterless constructor runs first, and the resource coordinates are assigned
        /// after it, so this body replaces whatever the base put into these four properties. The
        /// file name stays InteractionDesigner and the group stays Client for every instance. Only
        /// the key and the code are changed later, by the factories' object initializers.
        /// </summary>
        public InteractionDesignerPelneRexException()
        {
            this.ResourceFileName = "InteractionDesigner";
			this.ResourceGroupName = "Client";
			// DynamicMessage and the code ending in 0000000 survive only on instances built
			// through a constructor or through WithMessage. A factory's object initializer runs
			// after this body and replaces both; for example ActivityIsNotCurrentlySupported
			// leaves the key ActivityIsNotCurrentlySupported and the code
			// Client-InteractionDesigner-21F427A0.
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Client-InteractionDesigner-0000000";
        }

        /// <summary>
        /// Hands message to the base constructor, then sets the same four coordinates as the
        /// parameterless constructor. The resource-based factories that have nothing to wrap come
        /// through here, passing the resource text as message. The one-argument WithMessage passes
        /// the caller's raw text.
        /// </summary>
        public InteractionDesignerPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "InteractionDesigner";
			this.ResourceGroupName = "Client";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Client-InteractionDesigner-0000000";
        }
        
        /// <summary>
        /// Sets the same coordinates as the other constructors and forwards inner to the base
        /// constructor, so the wrapped failure stays attached to the new exception. Every factory
        /// below that accepts an Exception parameter, and the two-argument WithMessage, constructs
        /// through this overload.
        /// </summary>
        public InteractionDesignerPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "InteractionDesigner";
			this.ResourceGroupName = "Client";
			this.ResourceKey = "DynamicMessage";
			this.ExceptionCode = "Client-InteractionDesigner-0000000";
        }

        #region Generated

        /// <summary>
        /// Builds an exception from a caller-written message instead of a resource entry, so no
        /// invariant look-up is made and InvariantMessage is not assigned here. The instance keeps
        /// ResourceKey DynamicMessage and ExceptionCode Client-InteractionDesigner-0000000 from the
        /// constructor. For example, WithMessage("Row 3 is empty") passes exactly that text to the
        /// base constructor, whatever the UI culture is.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-0000000", "0000000", "Client", "InteractionDesigner", "WithMessage", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException WithMessage(string message)
		{
			return new InteractionDesignerPelneRexException(message).AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Two-argument form of WithMessage. The caller's text is used verbatim and exception is
		/// forwarded as the inner exception, under the same DynamicMessage key and 0000000 code as
		/// the one-argument form. Nothing here checks exception for null; it is passed on as
		/// received.
		/// </summary>
		public static InteractionDesignerPelneRexException WithMessage(string message, Exception exception)
		{
			return new InteractionDesignerPelneRexException(message, exception).AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Creates the exception for an unsupported activity and wraps no inner exception, because
		/// none is asked for. The resource property is read once, while the constructor argument is
		/// evaluated, and that string becomes the message. Switching the resource class's culture
		/// later does not rewrite an exception that has already been built. The condition named by
		/// the method is not tested here; the caller decides when to throw the result.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-21F427A0", "21F427A0", "Client", "InteractionDesigner", "ActivityIsNotCurrentlySupported", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException ActivityIsNotCurrentlySupported()
		{
            // The object initializer runs after the constructor body, so its ExceptionCode and
            // ResourceKey replace the constructor's Client-InteractionDesigner-0000000 and
            // DynamicMessage. The file and group values repeat what the constructor already set,
            // so those two properties end up unchanged.
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.ActivityIsNotCurrentlySupported) { ExceptionCode = "Client-InteractionDesigner-21F427A0", ResourceKey = "ActivityIsNotCurrentlySupported", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            // An invariant copy is fetched only when IsInvariantUICulture returns false for the
            // resource class's Culture. In that case ResourceManager.GetString reads the same key
            // with CultureInfo.InvariantCulture. Otherwise InvariantMessage is left as the base
            // class leaves it, and only one resource read happens.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("ActivityIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata is called last, after every property has its final value, so whatever it
            // records sees the final code and key. The generic argument fixes the returned type as
            // InteractionDesignerPelneRexException, and that return value, not the local result,
            // is what the caller gets.
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Parameterless factory with no inner exception. A call builds ExceptionCode
		/// Client-InteractionDesigner-AAB6B59B and ResourceKey AssociationProvidedIsNull, and takes
		/// its message from the resource property of the same name. The null test suggested by the
		/// name is not performed here; the code that detects the null association throws what this
		/// returns.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-AAB6B59B", "AAB6B59B", "Client", "InteractionDesigner", "AssociationProvidedIsNull", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException AssociationProvidedIsNull()
		{
            // Uses the one-argument constructor, so the instance has no inner exception. The
            // initializer then replaces the DynamicMessage key set by that constructor with
            // AssociationProvidedIsNull.
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.AssociationProvidedIsNull) { ExceptionCode = "Client-InteractionDesigner-AAB6B59B", ResourceKey = "AssociationProvidedIsNull", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("AssociationProvidedIsNull", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Another parameterless factory. The long identifier is used unchanged as method name,
		/// resource property, ResourceKey, attribute name and GetString key, so all of them must be
		/// spelled identically for the invariant look-up to hit the same entry. If the key were
		/// absent from the invariant resources, ResourceManager.GetString would return null, and
		/// InvariantMessage would then be null.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-5391D912", "5391D912", "Client", "InteractionDesigner", "AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity()
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity) { ExceptionCode = "Client-InteractionDesigner-5391D912", ResourceKey = "AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            // When the resource class is already on the invariant UI culture, this second look-up
            // is skipped entirely. Message alone then carries the text.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Takes no arguments and wraps no inner exception. The attribute's first argument,
		/// Client-InteractionDesigner-CCAD0463, is the same string the initializer assigns to
		/// ExceptionCode. Its second argument is the part after the Client-InteractionDesigner-
		/// prefix, and the fifth is the method name, which also serves as the key.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-CCAD0463", "CCAD0463", "Client", "InteractionDesigner", "CompletionActivityProvidedToFinishwizardCommandIsNotSupported", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException CompletionActivityProvidedToFinishwizardCommandIsNotSupported()
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.CompletionActivityProvidedToFinishwizardCommandIsNotSupported) { ExceptionCode = "Client-InteractionDesigner-CCAD0463", ResourceKey = "CompletionActivityProvidedToFinishwizardCommandIsNotSupported", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("CompletionActivityProvidedToFinishwizardCommandIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// First of the wrapping factories. exception goes to the two-argument constructor and so
		/// is kept as the inner exception, while the message comes from the resources, not from
		/// exception.Message. For example, FailedToAddNewChannelToOffer(ex) returns an exception
		/// with code Client-InteractionDesigner-CD906651, key FailedToAddNewChannelToOffer and ex
		/// handed to the base as inner.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-CD906651", "CD906651", "Client", "InteractionDesigner", "FailedToAddNewChannelToOffer", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToAddNewChannelToOffer(Exception exception)
		{
            // The caught exception is the second constructor argument, and the resource text is
            // the first. The initializer values then overwrite the constructor's defaults exactly
            // as in the parameterless factories.
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToAddNewChannelToOffer, exception) { ExceptionCode = "Client-InteractionDesigner-CD906651", ResourceKey = "FailedToAddNewChannelToOffer", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToAddNewChannelToOffer", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Wraps a failure raised while adding trigger criteria to the current trigger. Nothing in
		/// this method checks exception for null: it is forwarded as given, and the localized and
		/// invariant texts and the code Client-InteractionDesigner-9D5DE0A4 are set either way.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-9D5DE0A4", "9D5DE0A4", "Client", "InteractionDesigner", "FailedToAddNewTriggerCriteriaToCurrentTrigger", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToAddNewTriggerCriteriaToCurrentTrigger(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToAddNewTriggerCriteriaToCurrentTrigger, exception) { ExceptionCode = "Client-InteractionDesigner-9D5DE0A4", ResourceKey = "FailedToAddNewTriggerCriteriaToCurrentTrigger", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToAddNewTriggerCriteriaToCurrentTrigger", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Builds code Client-InteractionDesigner-CACDE5FC. The key string
		/// FailedToAddSegmentSummaryColumn is written in the attribute, in the initializer and in
		/// the GetString call, and it is also the name of the resource property. Renaming the
		/// method or the resource entry means changing every one of these places, or the invariant
		/// look-up and the attribute stop matching the resource.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-CACDE5FC", "CACDE5FC", "Client", "InteractionDesigner", "FailedToAddSegmentSummaryColumn", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToAddSegmentSummaryColumn(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToAddSegmentSummaryColumn, exception) { ExceptionCode = "Client-InteractionDesigner-CACDE5FC", ResourceKey = "FailedToAddSegmentSummaryColumn", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToAddSegmentSummaryColumn", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Wraps a failure to apply association input changes. When the resource class is on a
		/// non-invariant culture, the exception ends up with two texts for the key
		/// FailedToApplyAnyChangesMadeToAssociationInputs: the localized one as the message and the
		/// invariant one in InvariantMessage. Its code is Client-InteractionDesigner-8DB549A1.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-8DB549A1", "8DB549A1", "Client", "InteractionDesigner", "FailedToApplyAnyChangesMadeToAssociationInputs", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToApplyAnyChangesMadeToAssociationInputs(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToApplyAnyChangesMadeToAssociationInputs, exception) { ExceptionCode = "Client-InteractionDesigner-8DB549A1", ResourceKey = "FailedToApplyAnyChangesMadeToAssociationInputs", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyAnyChangesMadeToAssociationInputs", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Sibling of the association-inputs factory above, with its own key and code,
		/// Client-InteractionDesigner-DB278B8C. The two differ only in the resource entry they read
		/// and the code they assign, so ExceptionCode or ResourceKey is enough to tell them apart
		/// after they are caught.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-DB278B8C", "DB278B8C", "Client", "InteractionDesigner", "FailedToApplyAnyChangesMadeToInputs", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToApplyAnyChangesMadeToInputs(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToApplyAnyChangesMadeToInputs, exception) { ExceptionCode = "Client-InteractionDesigner-DB278B8C", ResourceKey = "FailedToApplyAnyChangesMadeToInputs", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyAnyChangesMadeToInputs", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Seeds variant of the apply-changes group, code Client-InteractionDesigner-C3CC7D2D.
		/// Between these factories only the resource text, key and code change. The construction
		/// order, culture check and AddMetadata call are identical, so a change to that shared
		/// pattern has to be repeated in each method of the region.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-C3CC7D2D", "C3CC7D2D", "Client", "InteractionDesigner", "FailedToApplyAnyChangesMadeToSeeds", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToApplyAnyChangesMadeToSeeds(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToApplyAnyChangesMadeToSeeds, exception) { ExceptionCode = "Client-InteractionDesigner-C3CC7D2D", ResourceKey = "FailedToApplyAnyChangesMadeToSeeds", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyAnyChangesMadeToSeeds", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Shows both branches of the culture test. If IsInvariantUICulture returns true for the
		/// resource class's Culture, InvariantMessage is never assigned, and only the message from
		/// FailedToApplyChangesMadeInDecisionActivityConfigurationPanel is set. If it returns
		/// false, GetString is called a second time with InvariantCulture. The code is
		/// Client-InteractionDesigner-5F624252.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-5F624252", "5F624252", "Client", "InteractionDesigner", "FailedToApplyChangesMadeInDecisionActivityConfigurationPanel", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToApplyChangesMadeInDecisionActivityConfigurationPanel(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToApplyChangesMadeInDecisionActivityConfigurationPanel, exception) { ExceptionCode = "Client-InteractionDesigner-5F624252", ResourceKey = "FailedToApplyChangesMadeInDecisionActivityConfigurationPanel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesMadeInDecisionActivityConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Wraps a failure in the control activity configuration window under code
		/// Client-InteractionDesigner-EE28C0A4. The inner exception is passed as received, so its
		/// own message and stack trace stay reachable through the new exception, beneath the fixed
		/// resource text.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-EE28C0A4", "EE28C0A4", "Client", "InteractionDesigner", "FailedToApplyChangesToControlActivityConfigurationWindow", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToApplyChangesToControlActivityConfigurationWindow(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToApplyChangesToControlActivityConfigurationWindow, exception) { ExceptionCode = "Client-InteractionDesigner-EE28C0A4", ResourceKey = "FailedToApplyChangesToControlActivityConfigurationWindow", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToControlActivityConfigurationWindow", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Data project configuration panel variant, code Client-InteractionDesigner-88C72115. The
		/// initializer re-assigns ResourceFileName InteractionDesigner and ResourceGroupName Client
		/// with the same values the constructor gave. Only ExceptionCode and ResourceKey actually
		/// change value here.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-88C72115", "88C72115", "Client", "InteractionDesigner", "FailedToApplyChangesToDataProjectConfigurationPanel", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToApplyChangesToDataProjectConfigurationPanel(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToApplyChangesToDataProjectConfigurationPanel, exception) { ExceptionCode = "Client-InteractionDesigner-88C72115", ResourceKey = "FailedToApplyChangesToDataProjectConfigurationPanel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToDataProjectConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Engagement group panel variant, code Client-InteractionDesigner-9FB6F81C. The resource
		/// property is read while the constructor arguments are evaluated, before the constructor
		/// body runs. The object initializer, the culture check and AddMetadata follow in that
		/// order.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-9FB6F81C", "9FB6F81C", "Client", "InteractionDesigner", "FailedToApplyChangesToEngagementGroupConfigurationPanel", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToApplyChangesToEngagementGroupConfigurationPanel(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToApplyChangesToEngagementGroupConfigurationPanel, exception) { ExceptionCode = "Client-InteractionDesigner-9FB6F81C", ResourceKey = "FailedToApplyChangesToEngagementGroupConfigurationPanel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToEngagementGroupConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Workflow association panel variant, with code Client-InteractionDesigner-230984DE and
		/// key FailedToApplyChangesToWorkflowAssociationConfigurationPanel. Like the other wrapping
		/// factories it accepts any Exception as the inner exception, whatever its type, including
		/// another InteractionDesignerPelneRexException.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-230984DE", "230984DE", "Client", "InteractionDesigner", "FailedToApplyChangesToWorkflowAssociationConfigurationPanel", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToApplyChangesToWorkflowAssociationConfigurationPanel(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToApplyChangesToWorkflowAssociationConfigurationPanel, exception) { ExceptionCode = "Client-InteractionDesigner-230984DE", ResourceKey = "FailedToApplyChangesToWorkflowAssociationConfigurationPanel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToWorkflowAssociationConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Mini toolbar failure, code Client-InteractionDesigner-B11210F4. The local result is
		/// never exposed; callers throw or log the value returned from AddMetadata, and nothing
		/// else here keeps a reference to the instance built.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-B11210F4", "B11210F4", "Client", "InteractionDesigner", "FailedToBuildMiniToolbarForActivityPanel", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToBuildMiniToolbarForActivityPanel(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToBuildMiniToolbarForActivityPanel, exception) { ExceptionCode = "Client-InteractionDesigner-B11210F4", ResourceKey = "FailedToBuildMiniToolbarForActivityPanel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToBuildMiniToolbarForActivityPanel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Wraps the failure named FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab
		/// under code Client-InteractionDesigner-430B7A0B. The identifier is copied verbatim into
		/// ResourceKey and into the GetString call. Case and spelling there must match the resource
		/// entry exactly, because ResourceManager looks keys up case-sensitively unless told
		/// otherwise.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-430B7A0B", "430B7A0B", "Client", "InteractionDesigner", "FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab, exception) { ExceptionCode = "Client-InteractionDesigner-430B7A0B", ResourceKey = "FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure of the connection-removal check between an activity block and a child block,
		/// code Client-InteractionDesigner-2D5CA4DA.
		/// FailedToRemoveConnectionFromThisActivityBlockToChildBlock, further down, reports the
		/// removal itself under a different code, so the two situations stay distinguishable.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-2D5CA4DA", "2D5CA4DA", "Client", "InteractionDesigner", "FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved, exception) { ExceptionCode = "Client-InteractionDesigner-2D5CA4DA", ResourceKey = "FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Wraps a failure from the connection test between an activity panel and a designer
		/// element, code Client-InteractionDesigner-D1CA82D5. The message and InvariantMessage are
		/// separate look-ups of one key. A resource file that translates the text therefore changes
		/// the message but leaves InvariantMessage as the invariant wording.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-D1CA82D5", "D1CA82D5", "Client", "InteractionDesigner", "FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement, exception) { ExceptionCode = "Client-InteractionDesigner-D1CA82D5", ResourceKey = "FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure clearing the recurrence editor controls, code
		/// Client-InteractionDesigner-47F09FEA.
		/// FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls, later in the region,
		/// covers the recurrence editor as well, but under its own key and code.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-47F09FEA", "47F09FEA", "Client", "InteractionDesigner", "FailedToClearRecurrenceEditorControls", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToClearRecurrenceEditorControls(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToClearRecurrenceEditorControls, exception) { ExceptionCode = "Client-InteractionDesigner-47F09FEA", ResourceKey = "FailedToClearRecurrenceEditorControls", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToClearRecurrenceEditorControls", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure closing the add-filter popup. For example, with an InvalidOperationException e
		/// as argument, the call returns an exception whose ExceptionCode is
		/// Client-InteractionDesigner-1A00B565 and whose ResourceKey is
		/// FailedToCloseAddFilterPopup, with e handed to the base constructor as its inner
		/// exception.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-1A00B565", "1A00B565", "Client", "InteractionDesigner", "FailedToCloseAddFilterPopup", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToCloseAddFilterPopup(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToCloseAddFilterPopup, exception) { ExceptionCode = "Client-InteractionDesigner-1A00B565", ResourceKey = "FailedToCloseAddFilterPopup", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCloseAddFilterPopup", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure closing the offer configuration window, code
		/// Client-InteractionDesigner-993C8B8A. Inside namespace PelneRex.Client.Exceptions, a bare
		/// Globalization resolves to PelneRex.Client.Exceptions.Globalization. That is why the
		/// resource class is reached as Globalization.PelneRexExceptions while CultureInfo has to
		/// be written as System.Globalization.CultureInfo.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-993C8B8A", "993C8B8A", "Client", "InteractionDesigner", "FailedToCloseOfferConfigurationWindow", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToCloseOfferConfigurationWindow(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToCloseOfferConfigurationWindow, exception) { ExceptionCode = "Client-InteractionDesigner-993C8B8A", ResourceKey = "FailedToCloseOfferConfigurationWindow", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            // System.Globalization is written out in full because a shorter Globalization prefix
            // here would bind to the client's own Globalization namespace rather than to the
            // framework one.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCloseOfferConfigurationWindow", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Wraps a failure converting row info into category view models, code
		/// Client-InteractionDesigner-E8A643AF. Nothing is read from the inner exception: its type
		/// and message do not influence which resource text or code is chosen.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-E8A643AF", "E8A643AF", "Client", "InteractionDesigner", "FailedToConvertRowInfoListToCategoryViewModels", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToConvertRowInfoListToCategoryViewModels(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToConvertRowInfoListToCategoryViewModels, exception) { ExceptionCode = "Client-InteractionDesigner-E8A643AF", ResourceKey = "FailedToConvertRowInfoListToCategoryViewModels", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToConvertRowInfoListToCategoryViewModels", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure determining whether a column has been chosen, with code
		/// Client-InteractionDesigner-3DEC788E and key FailedToDetermineIfColumnHasBeenChosen. In
		/// the attribute, the fifth argument equals the method name and ResourceKey, and the sixth
		/// names this exception type.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-3DEC788E", "3DEC788E", "Client", "InteractionDesigner", "FailedToDetermineIfColumnHasBeenChosen", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToDetermineIfColumnHasBeenChosen(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToDetermineIfColumnHasBeenChosen, exception) { ExceptionCode = "Client-InteractionDesigner-3DEC788E", ResourceKey = "FailedToDetermineIfColumnHasBeenChosen", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToDetermineIfColumnHasBeenChosen", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// One of the two factories whose resource text is used as a format template: arg0 fills
		/// its placeholder through string.Format before the text reaches the constructor. If the
		/// text were "Setting {0} failed" and arg0 were "LastFolder", the message would read
		/// "Setting LastFolder failed". A null arg0 is rendered as an empty string, and a template
		/// that refers to an index above 0 makes string.Format throw FormatException.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-DD0DE069", "DD0DE069", "Client", "InteractionDesigner", "FailedToGetFolderIdFromConfigurationSetting", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToGetFolderIdFromConfigurationSetting(Exception exception, object arg0)
		{
            // string.Format without a format provider renders arg0 with the current culture. The
            // invariant text on the next branch is rendered the same way, so only the template
            // wording differs between Message and InvariantMessage.
            var result = new InteractionDesignerPelneRexException(string.Format(Globalization.PelneRexExceptions.InteractionDesigner.FailedToGetFolderIdFromConfigurationSetting, arg0), exception) { ExceptionCode = "Client-InteractionDesigner-DD0DE069", ResourceKey = "FailedToGetFolderIdFromConfigurationSetting", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            // GetString feeds string.Format directly here. If the key were missing from the
            // invariant resources, the null template would make string.Format throw
            // ArgumentNullException, whereas in the non-format factories InvariantMessage would
            // simply be null.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToGetFolderIdFromConfigurationSetting", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure handling a change from one tab to the next, code
		/// Client-InteractionDesigner-881663D1. FailedToHandlePostActionsAfterChangeInTab, next,
		/// has a different key and code, so a failure during the change and one in the post-change
		/// actions produce distinct codes.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-881663D1", "881663D1", "Client", "InteractionDesigner", "FailedToHandleChangeFromOneTabToNext", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToHandleChangeFromOneTabToNext(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToHandleChangeFromOneTabToNext, exception) { ExceptionCode = "Client-InteractionDesigner-881663D1", ResourceKey = "FailedToHandleChangeFromOneTabToNext", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToHandleChangeFromOneTabToNext", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure in the actions after a tab change, code Client-InteractionDesigner-AE483CB5. On
		/// an invariant UI culture the caller gets only the message, because InvariantMessage is
		/// set solely inside the conditional branch below. Code that reads InvariantMessage has to
		/// allow for it being left at the base default.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-AE483CB5", "AE483CB5", "Client", "InteractionDesigner", "FailedToHandlePostActionsAfterChangeInTab", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToHandlePostActionsAfterChangeInTab(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToHandlePostActionsAfterChangeInTab, exception) { ExceptionCode = "Client-InteractionDesigner-AE483CB5", ResourceKey = "FailedToHandlePostActionsAfterChangeInTab", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToHandlePostActionsAfterChangeInTab", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Advanced tab initialization failure, code Client-InteractionDesigner-E9047221. It starts
		/// a run of FailedToInitialize factories that differ from each other only in key, code and
		/// resource text.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-E9047221", "E9047221", "Client", "InteractionDesigner", "FailedToInitializeAdvancedTab", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToInitializeAdvancedTab(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToInitializeAdvancedTab, exception) { ExceptionCode = "Client-InteractionDesigner-E9047221", ResourceKey = "FailedToInitializeAdvancedTab", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeAdvancedTab", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Auto replay on error tab initialization failure. The suffix ECE5FC0 appears in the
		/// attribute's second argument and at the end of ExceptionCode
		/// Client-InteractionDesigner-ECE5FC0, and the two have to be changed together to stay in
		/// agreement.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-ECE5FC0", "ECE5FC0", "Client", "InteractionDesigner", "FailedToInitializeAutoReplayOnErrorTab", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToInitializeAutoReplayOnErrorTab(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToInitializeAutoReplayOnErrorTab, exception) { ExceptionCode = "Client-InteractionDesigner-ECE5FC0", ResourceKey = "FailedToInitializeAutoReplayOnErrorTab", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeAutoReplayOnErrorTab", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Grid view settings initialization failure, code Client-InteractionDesigner-DBAEF240. The
		/// exception argument is required by the signature but never inspected; it is forwarded as
		/// the inner exception exactly as received.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-DBAEF240", "DBAEF240", "Client", "InteractionDesigner", "FailedToInitializeGridViewSettings", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToInitializeGridViewSettings(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToInitializeGridViewSettings, exception) { ExceptionCode = "Client-InteractionDesigner-DBAEF240", ResourceKey = "FailedToInitializeGridViewSettings", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeGridViewSettings", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Input control initialization failure. In a non-invariant culture the message gets the
		/// localized FailedToInitializeInputControls text and InvariantMessage gets the invariant
		/// text of the same key, while ExceptionCode becomes Client-InteractionDesigner-91A872FA.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-91A872FA", "91A872FA", "Client", "InteractionDesigner", "FailedToInitializeInputControls", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToInitializeInputControls(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToInitializeInputControls, exception) { ExceptionCode = "Client-InteractionDesigner-91A872FA", ResourceKey = "FailedToInitializeInputControls", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeInputControls", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure initializing the list of interaction reports, code
		/// Client-InteractionDesigner-2985DEB2. Each call constructs a fresh instance with new
		/// before AddMetadata, so two separate failures reported through this factory start from
		/// two distinct objects.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-2985DEB2", "2985DEB2", "Client", "InteractionDesigner", "FailedToInitializeListOfInteractionReports", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToInitializeListOfInteractionReports(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToInitializeListOfInteractionReports, exception) { ExceptionCode = "Client-InteractionDesigner-2985DEB2", ResourceKey = "FailedToInitializeListOfInteractionReports", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeListOfInteractionReports", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Seeds tab initialization failure, code Client-InteractionDesigner-939BA92F. It is
		/// separate from FailedToApplyAnyChangesMadeToSeeds, which has its own key and the code
		/// Client-InteractionDesigner-C3CC7D2D.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-939BA92F", "939BA92F", "Client", "InteractionDesigner", "FailedToInitializeSeedsTab", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToInitializeSeedsTab(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToInitializeSeedsTab, exception) { ExceptionCode = "Client-InteractionDesigner-939BA92F", ResourceKey = "FailedToInitializeSeedsTab", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeSeedsTab", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Trigger combobox initialization failure, code Client-InteractionDesigner-4B179AED.
		/// Several trigger-related factories follow later: update of the control from the trigger,
		/// update of the trigger from the controls, criteria add and remove, and the unsupported
		/// trigger type. Each has its own key and code.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-4B179AED", "4B179AED", "Client", "InteractionDesigner", "FailedToInitializeTriggerCombobox", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToInitializeTriggerCombobox(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToInitializeTriggerCombobox, exception) { ExceptionCode = "Client-InteractionDesigner-4B179AED", ResourceKey = "FailedToInitializeTriggerCombobox", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeTriggerCombobox", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Workflow builder control initialization failure, code
		/// Client-InteractionDesigner-C5E29335. The key FailedToInitializeWorkflowBuilderControl is
		/// read twice at most: once through the resource property for the message, and once through
		/// ResourceManager with InvariantCulture when the culture test says the class is not
		/// invariant.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-C5E29335", "C5E29335", "Client", "InteractionDesigner", "FailedToInitializeWorkflowBuilderControl", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToInitializeWorkflowBuilderControl(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToInitializeWorkflowBuilderControl, exception) { ExceptionCode = "Client-InteractionDesigner-C5E29335", ResourceKey = "FailedToInitializeWorkflowBuilderControl", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeWorkflowBuilderControl", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Wraps a failure setting up association input controls for a provided workflow
		/// association, under code Client-InteractionDesigner-D442FAE1. The identifier is used
		/// unchanged in the attribute, in ResourceKey and in GetString, and the resource entry has
		/// to carry exactly the same name.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-D442FAE1", "D442FAE1", "Client", "InteractionDesigner", "FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation, exception) { ExceptionCode = "Client-InteractionDesigner-D442FAE1", ResourceKey = "FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure linking an activity panel to a designer element, code
		/// Client-InteractionDesigner-21FA7BF8. It is the companion of the connection test factory
		/// above, which reports under Client-InteractionDesigner-D1CA82D5.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-21FA7BF8", "21FA7BF8", "Client", "InteractionDesigner", "FailedToLinkThisActivityPanelToProvidedDesignerElement", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToLinkThisActivityPanelToProvidedDesignerElement(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToLinkThisActivityPanelToProvidedDesignerElement, exception) { ExceptionCode = "Client-InteractionDesigner-21FA7BF8", ResourceKey = "FailedToLinkThisActivityPanelToProvidedDesignerElement", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToLinkThisActivityPanelToProvidedDesignerElement", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure loading a selected file, code Client-InteractionDesigner-DDE9069. No detail
		/// about the file, such as its path, is added to the text. The message is the fixed
		/// resource entry, and any specifics are left to the inner exception.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-DDE9069", "DDE9069", "Client", "InteractionDesigner", "FailedToLoadSelectedFile", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToLoadSelectedFile(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToLoadSelectedFile, exception) { ExceptionCode = "Client-InteractionDesigner-DDE9069", ResourceKey = "FailedToLoadSelectedFile", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToLoadSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure removing the connection from an activity block to a child block, code
		/// Client-InteractionDesigner-19D84A2A. The related check factory uses
		/// Client-InteractionDesigner-2D5CA4DA, so the check and the removal report different
		/// codes.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-19D84A2A", "19D84A2A", "Client", "InteractionDesigner", "FailedToRemoveConnectionFromThisActivityBlockToChildBlock", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToRemoveConnectionFromThisActivityBlockToChildBlock(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToRemoveConnectionFromThisActivityBlockToChildBlock, exception) { ExceptionCode = "Client-InteractionDesigner-19D84A2A", ResourceKey = "FailedToRemoveConnectionFromThisActivityBlockToChildBlock", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveConnectionFromThisActivityBlockToChildBlock", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Channel removal failure, the counterpart of FailedToAddNewChannelToOffer. Add and remove
		/// read separate resource entries and carry separate codes, with suffixes CD906651 and
		/// 5A0DB198, so the two stay distinguishable by ExceptionCode.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-5A0DB198", "5A0DB198", "Client", "InteractionDesigner", "FailedToRemoveSelectedChannelFromOffer", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToRemoveSelectedChannelFromOffer(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToRemoveSelectedChannelFromOffer, exception) { ExceptionCode = "Client-InteractionDesigner-5A0DB198", ResourceKey = "FailedToRemoveSelectedChannelFromOffer", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveSelectedChannelFromOffer", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure removing selected trigger criteria, code Client-InteractionDesigner-1EA18227. It
		/// is paired with the add factory, whose code ends in 9D5DE0A4; both wrap the caught
		/// exception in the same way.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-1EA18227", "1EA18227", "Client", "InteractionDesigner", "FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger, exception) { ExceptionCode = "Client-InteractionDesigner-1EA18227", ResourceKey = "FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Wraps a failure retrieving audience definitions, code
		/// Client-InteractionDesigner-D45E7197. The inner exception carries whatever the retrieval
		/// raised, while the message stays the fixed FailedToRetrieveAudienceDefinitionsFromServer
		/// text in every case.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-D45E7197", "D45E7197", "Client", "InteractionDesigner", "FailedToRetrieveAudienceDefinitionsFromServer", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToRetrieveAudienceDefinitionsFromServer(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToRetrieveAudienceDefinitionsFromServer, exception) { ExceptionCode = "Client-InteractionDesigner-D45E7197", ResourceKey = "FailedToRetrieveAudienceDefinitionsFromServer", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRetrieveAudienceDefinitionsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure retrieving system channels, code Client-InteractionDesigner-6BBA300C. When the
		/// resource class is on the invariant UI culture, the GetString call in the branch is
		/// skipped, so one resource read happens per call instead of two.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-6BBA300C", "6BBA300C", "Client", "InteractionDesigner", "FailedToRetrieveSystemChannelsFromServer", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToRetrieveSystemChannelsFromServer(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToRetrieveSystemChannelsFromServer, exception) { ExceptionCode = "Client-InteractionDesigner-6BBA300C", ResourceKey = "FailedToRetrieveSystemChannelsFromServer", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRetrieveSystemChannelsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure retrieving system seed groups, code Client-InteractionDesigner-37D46FFF. It is
		/// built exactly like the two retrieval factories above; only the key, the code and the
		/// resource text change.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-37D46FFF", "37D46FFF", "Client", "InteractionDesigner", "FailedToRetrieveSystemSeedGroupsFromServer", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToRetrieveSystemSeedGroupsFromServer(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToRetrieveSystemSeedGroupsFromServer, exception) { ExceptionCode = "Client-InteractionDesigner-37D46FFF", ResourceKey = "FailedToRetrieveSystemSeedGroupsFromServer", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRetrieveSystemSeedGroupsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure running the creation animation on an interaction activity panel, code
		/// Client-InteractionDesigner-220E6B4C. The method contains no throw statement: it returns
		/// the exception, and the caller chooses whether to throw it or only log it.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-220E6B4C", "220E6B4C", "Client", "InteractionDesigner", "FailedToRunCreationAnimationOnInteractionActivityPanel", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToRunCreationAnimationOnInteractionActivityPanel(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToRunCreationAnimationOnInteractionActivityPanel, exception) { ExceptionCode = "Client-InteractionDesigner-220E6B4C", ResourceKey = "FailedToRunCreationAnimationOnInteractionActivityPanel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRunCreationAnimationOnInteractionActivityPanel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure saving the last used folder settings, code Client-InteractionDesigner-7195F9C7.
		/// Unlike the folder-id factories it takes no format argument, so its resource text is used
		/// as is and any braces in it are left uninterpreted.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-7195F9C7", "7195F9C7", "Client", "InteractionDesigner", "FailedToSaveLastUsedFolderSettings", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToSaveLastUsedFolderSettings(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToSaveLastUsedFolderSettings, exception) { ExceptionCode = "Client-InteractionDesigner-7195F9C7", ResourceKey = "FailedToSaveLastUsedFolderSettings", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSaveLastUsedFolderSettings", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Wraps the failure named FailedToSelectedAssociationProvided, code
		/// Client-InteractionDesigner-8BC23177. The identifier is used as written for the method,
		/// the key, the resource property and the attribute.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-8BC23177", "8BC23177", "Client", "InteractionDesigner", "FailedToSelectedAssociationProvided", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToSelectedAssociationProvided(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToSelectedAssociationProvided, exception) { ExceptionCode = "Client-InteractionDesigner-8BC23177", ResourceKey = "FailedToSelectedAssociationProvided", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSelectedAssociationProvided", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure setting the configuration panel to the one provided, code
		/// Client-InteractionDesigner-CE81F86. The suffix CE81F86 is repeated in the attribute's
		/// second argument and is the only part of the code that differs from the other factories.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-CE81F86", "CE81F86", "Client", "InteractionDesigner", "FailedToSetConfigurationPanelToOneProvided", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToSetConfigurationPanelToOneProvided(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToSetConfigurationPanelToOneProvided, exception) { ExceptionCode = "Client-InteractionDesigner-CE81F86", ResourceKey = "FailedToSetConfigurationPanelToOneProvided", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSetConfigurationPanelToOneProvided", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Second format-template factory, mirroring FailedToGetFolderIdFromConfigurationSetting:
		/// arg0 is inserted into both the localized and the invariant template. For example, arg0 =
		/// 1234.5 renders as 1234.5 under an English current culture and as 1234,5 under a German
		/// one, and that same rendering goes into InvariantMessage. The code is
		/// Client-InteractionDesigner-604DD2C.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-604DD2C", "604DD2C", "Client", "InteractionDesigner", "FailedToSetFolderIdToConfigurationSetting", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToSetFolderIdToConfigurationSetting(Exception exception, object arg0)
		{
            // The formatted string, not the raw template, reaches the constructor. The initializer
            // still records the unformatted key FailedToSetFolderIdToConfigurationSetting, so the
            // resource entry can be found again without arg0.
            var result = new InteractionDesignerPelneRexException(string.Format(Globalization.PelneRexExceptions.InteractionDesigner.FailedToSetFolderIdToConfigurationSetting, arg0), exception) { ExceptionCode = "Client-InteractionDesigner-604DD2C", ResourceKey = "FailedToSetFolderIdToConfigurationSetting", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            // Both string.Format calls receive the same arg0 object. The two texts therefore
            // differ only in their template wording, and a null arg0 leaves an empty gap in both.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = string.Format(Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSetFolderIdToConfigurationSetting", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure setting up and showing the attribute list chooser, code
		/// Client-InteractionDesigner-726B6EE4. The localized text is in place as soon as the
		/// constructor returns, ExceptionCode and ResourceKey are assigned just after, and all of
		/// them are set before AddMetadata runs.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-726B6EE4", "726B6EE4", "Client", "InteractionDesigner", "FailedToSetupAndShowAttributeListChooser", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToSetupAndShowAttributeListChooser(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToSetupAndShowAttributeListChooser, exception) { ExceptionCode = "Client-InteractionDesigner-726B6EE4", ResourceKey = "FailedToSetupAndShowAttributeListChooser", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSetupAndShowAttributeListChooser", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure starting to load results for a provided activity instance, code
		/// Client-InteractionDesigner-AC92EC32. The logsql trace log tab factory reports its own
		/// loading step under a different code, Client-InteractionDesigner-430B7A0B.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-AC92EC32", "AC92EC32", "Client", "InteractionDesigner", "FailedToStartLoadingResultsForActivityInstanceProvided", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToStartLoadingResultsForActivityInstanceProvided(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToStartLoadingResultsForActivityInstanceProvided, exception) { ExceptionCode = "Client-InteractionDesigner-AC92EC32", ResourceKey = "FailedToStartLoadingResultsForActivityInstanceProvided", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToStartLoadingResultsForActivityInstanceProvided", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating an activity panel's image source from its current configuration, code
		/// Client-InteractionDesigner-7D1AC181. It opens a long run of FailedToUpdate factories,
		/// each built the same way with its own key and code.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-7D1AC181", "7D1AC181", "Client", "InteractionDesigner", "FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration, exception) { ExceptionCode = "Client-InteractionDesigner-7D1AC181", ResourceKey = "FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the audience filters' resolution level to match the selected audience's
		/// default, code Client-InteractionDesigner-EA1095CF. The long key must match a resource
		/// entry of exactly that name, or the property and GetString calls cannot resolve it.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-EA1095CF", "EA1095CF", "Client", "InteractionDesigner", "FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel, exception) { ExceptionCode = "Client-InteractionDesigner-EA1095CF", ResourceKey = "FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Contact rules tab update failure, code Client-InteractionDesigner-7248E7CF. Calling
		/// FailedToUpdateContactRulesTab(null) still returns an exception with its code, key and
		/// messages set; only the inner exception is whatever the base makes of null.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-7248E7CF", "7248E7CF", "Client", "InteractionDesigner", "FailedToUpdateContactRulesTab", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateContactRulesTab(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateContactRulesTab, exception) { ExceptionCode = "Client-InteractionDesigner-7248E7CF", ResourceKey = "FailedToUpdateContactRulesTab", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateContactRulesTab", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating a control from the current properties, code
		/// Client-InteractionDesigner-38A3430. The suffix 38A3430 also appears in the attribute,
		/// and both places have to agree.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-38A3430", "38A3430", "Client", "InteractionDesigner", "FailedToUpdateControlFromCurrentProperties", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateControlFromCurrentProperties(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateControlFromCurrentProperties, exception) { ExceptionCode = "Client-InteractionDesigner-38A3430", ResourceKey = "FailedToUpdateControlFromCurrentProperties", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateControlFromCurrentProperties", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the control from the current trigger, code
		/// Client-InteractionDesigner-57F3E675. FailedToUpdateCurrentTriggerBasedOnCurrentControls,
		/// next, has the opposite direction in its name and its own code,
		/// Client-InteractionDesigner-29569F91.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-57F3E675", "57F3E675", "Client", "InteractionDesigner", "FailedToUpdateControlFromCurrentTrigger", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateControlFromCurrentTrigger(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateControlFromCurrentTrigger, exception) { ExceptionCode = "Client-InteractionDesigner-57F3E675", ResourceKey = "FailedToUpdateControlFromCurrentTrigger", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateControlFromCurrentTrigger", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the current trigger from the current controls. The invariant text is
		/// stored only in InvariantMessage. The message keeps the text returned by the resource
		/// property, so a handler that needs the invariant wording must read InvariantMessage
		/// explicitly.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-29569F91", "29569F91", "Client", "InteractionDesigner", "FailedToUpdateCurrentTriggerBasedOnCurrentControls", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateCurrentTriggerBasedOnCurrentControls(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateCurrentTriggerBasedOnCurrentControls, exception) { ExceptionCode = "Client-InteractionDesigner-29569F91", ResourceKey = "FailedToUpdateCurrentTriggerBasedOnCurrentControls", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateCurrentTriggerBasedOnCurrentControls", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the header text block of a results window, code
		/// Client-InteractionDesigner-E4B09B5F. It is one of several results-related factories, for
		/// plan results, the selected results panel and the view-results cases, that differ only in
		/// key and code.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-E4B09B5F", "E4B09B5F", "Client", "InteractionDesigner", "FailedToUpdateHeaderTextblockForResultsWindow", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateHeaderTextblockForResultsWindow(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateHeaderTextblockForResultsWindow, exception) { ExceptionCode = "Client-InteractionDesigner-E4B09B5F", ResourceKey = "FailedToUpdateHeaderTextblockForResultsWindow", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateHeaderTextblockForResultsWindow", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the list of broadcast channels, code
		/// Client-InteractionDesigner-DAF37E2D. It is the first of three channel-list factories,
		/// each with a separate key so the list involved can be told from the code alone.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-DAF37E2D", "DAF37E2D", "Client", "InteractionDesigner", "FailedToUpdateListOfBroadcastChannels", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateListOfBroadcastChannels(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateListOfBroadcastChannels, exception) { ExceptionCode = "Client-InteractionDesigner-DAF37E2D", ResourceKey = "FailedToUpdateListOfBroadcastChannels", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateListOfBroadcastChannels", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the list of channels for selected offers, code
		/// Client-InteractionDesigner-A235476F. Apart from key and code it is the same as the
		/// broadcast-channel factory before it, including the optional invariant look-up.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-A235476F", "A235476F", "Client", "InteractionDesigner", "FailedToUpdateListOfChannelsForSelectedOffers", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateListOfChannelsForSelectedOffers(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateListOfChannelsForSelectedOffers, exception) { ExceptionCode = "Client-InteractionDesigner-A235476F", ResourceKey = "FailedToUpdateListOfChannelsForSelectedOffers", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateListOfChannelsForSelectedOffers", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the list of current channels, code Client-InteractionDesigner-48FE0877.
		/// It is the third channel-list factory; the inner exception keeps the specifics that the
		/// fixed text leaves out.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-48FE0877", "48FE0877", "Client", "InteractionDesigner", "FailedToUpdateListOfCurrentChannels", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateListOfCurrentChannels(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateListOfCurrentChannels, exception) { ExceptionCode = "Client-InteractionDesigner-48FE0877", ResourceKey = "FailedToUpdateListOfCurrentChannels", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateListOfCurrentChannels", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the list of fulfillment items, code
		/// Client-InteractionDesigner-7C581CB4. The key FailedToUpdateListOfFulfillmentItems
		/// appears in the attribute, in the initializer and in the GetString call.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-7C581CB4", "7C581CB4", "Client", "InteractionDesigner", "FailedToUpdateListOfFulfillmentItems", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateListOfFulfillmentItems(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateListOfFulfillmentItems, exception) { ExceptionCode = "Client-InteractionDesigner-7C581CB4", ResourceKey = "FailedToUpdateListOfFulfillmentItems", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateListOfFulfillmentItems", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Outputs tab update failure, code Client-InteractionDesigner-8ABAF252.
		/// FailedToUpdateContactRulesTab covers another tab under its own code, so the tab involved
		/// is told by ExceptionCode.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-8ABAF252", "8ABAF252", "Client", "InteractionDesigner", "FailedToUpdateOutputsTab", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateOutputsTab(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateOutputsTab, exception) { ExceptionCode = "Client-InteractionDesigner-8ABAF252", ResourceKey = "FailedToUpdateOutputsTab", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateOutputsTab", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating plan results within the workflow results window, code
		/// Client-InteractionDesigner-7E415BD2. FailedToViewPlanResultsOfInteraction, further down,
		/// has the code Client-InteractionDesigner-FF41D68B, which separates updating plan results
		/// from viewing them.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-7E415BD2", "7E415BD2", "Client", "InteractionDesigner", "FailedToUpdatePlanResultsWithinWorkflowResultsWindow", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdatePlanResultsWithinWorkflowResultsWindow(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdatePlanResultsWithinWorkflowResultsWindow, exception) { ExceptionCode = "Client-InteractionDesigner-7E415BD2", ResourceKey = "FailedToUpdatePlanResultsWithinWorkflowResultsWindow", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdatePlanResultsWithinWorkflowResultsWindow", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Preview image update failure, code Client-InteractionDesigner-504F3446. The message
		/// never includes image details; the inner exception is the only carrier of what went wrong
		/// while updating.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-504F3446", "504F3446", "Client", "InteractionDesigner", "FailedToUpdatePreviewImage", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdatePreviewImage(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdatePreviewImage, exception) { ExceptionCode = "Client-InteractionDesigner-504F3446", ResourceKey = "FailedToUpdatePreviewImage", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdatePreviewImage", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the recurrence editor properties from the current controls, code
		/// Client-InteractionDesigner-E73392F4. It is distinct from
		/// FailedToClearRecurrenceEditorControls, whose code ends in 47F09FEA.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-E73392F4", "E73392F4", "Client", "InteractionDesigner", "FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls, exception) { ExceptionCode = "Client-InteractionDesigner-E73392F4", ResourceKey = "FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating results for the selected audience activity, code
		/// Client-InteractionDesigner-363651C4. The only runtime branch is the culture test; the
		/// returned exception is otherwise the same on every call.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-363651C4", "363651C4", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedAudienceActivity", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateResultsForSelectedAudienceActivity(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedAudienceActivity, exception) { ExceptionCode = "Client-InteractionDesigner-363651C4", ResourceKey = "FailedToUpdateResultsForSelectedAudienceActivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the segment summary grid column chooser, code
		/// Client-InteractionDesigner-1842F423. FailedToAddSegmentSummaryColumn, earlier, reports
		/// adding a column under Client-InteractionDesigner-CACDE5FC.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-1842F423", "1842F423", "Client", "InteractionDesigner", "FailedToUpdateSegmentSummaryGridColumnChooser", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateSegmentSummaryGridColumnChooser(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateSegmentSummaryGridColumnChooser, exception) { ExceptionCode = "Client-InteractionDesigner-1842F423", ResourceKey = "FailedToUpdateSegmentSummaryGridColumnChooser", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSegmentSummaryGridColumnChooser", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the selected results panel, code Client-InteractionDesigner-A06C62D2.
		/// For example, with an inner exception e on a non-invariant culture, the result holds the
		/// localized text, the invariant text, this code and e.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-A06C62D2", "A06C62D2", "Client", "InteractionDesigner", "FailedToUpdateSelectedResultsPanel", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateSelectedResultsPanel(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateSelectedResultsPanel, exception) { ExceptionCode = "Client-InteractionDesigner-A06C62D2", ResourceKey = "FailedToUpdateSelectedResultsPanel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSelectedResultsPanel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the sink label after a connection has been added to this designer
		/// element, code Client-InteractionDesigner-DE493348. The panel-level sink label factory
		/// that follows has its own code.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-DE493348", "DE493348", "Client", "InteractionDesigner", "FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement, exception) { ExceptionCode = "Client-InteractionDesigner-DE493348", ResourceKey = "FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the sink label for this activity panel, code
		/// Client-InteractionDesigner-2D17B3D6. It is kept apart from the connection-added case
		/// above by key and code only; its construction is the same.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-2D17B3D6", "2D17B3D6", "Client", "InteractionDesigner", "FailedToUpdateSinkLabelForThisActivityPanel", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateSinkLabelForThisActivityPanel(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateSinkLabelForThisActivityPanel, exception) { ExceptionCode = "Client-InteractionDesigner-2D17B3D6", ResourceKey = "FailedToUpdateSinkLabelForThisActivityPanel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSinkLabelForThisActivityPanel", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Slots list update failure, code Client-InteractionDesigner-6CFA8B7C. The key
		/// FailedToUpdateSlotsList has to exist in the InteractionDesigner resources for both the
		/// message and the invariant text.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-6CFA8B7C", "6CFA8B7C", "Client", "InteractionDesigner", "FailedToUpdateSlotsList", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateSlotsList(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateSlotsList, exception) { ExceptionCode = "Client-InteractionDesigner-6CFA8B7C", ResourceKey = "FailedToUpdateSlotsList", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSlotsList", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure updating the view of selected values to show or hide the raw value, code
		/// Client-InteractionDesigner-7BDB50B3. The identifier keeps the spelling Showhide as
		/// written, and that exact string is the resource key.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-7BDB50B3", "7BDB50B3", "Client", "InteractionDesigner", "FailedToUpdateViewOfSelectedValuesToShowhideRawValue", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToUpdateViewOfSelectedValuesToShowhideRawValue(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToUpdateViewOfSelectedValuesToShowhideRawValue, exception) { ExceptionCode = "Client-InteractionDesigner-7BDB50B3", ResourceKey = "FailedToUpdateViewOfSelectedValuesToShowhideRawValue", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateViewOfSelectedValuesToShowhideRawValue", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure viewing the plan results of an interaction, code
		/// Client-InteractionDesigner-FF41D68B. It is the first of the FailedToView factories,
		/// which differ by what is being viewed and by code.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-FF41D68B", "FF41D68B", "Client", "InteractionDesigner", "FailedToViewPlanResultsOfInteraction", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToViewPlanResultsOfInteraction(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToViewPlanResultsOfInteraction, exception) { ExceptionCode = "Client-InteractionDesigner-FF41D68B", ResourceKey = "FailedToViewPlanResultsOfInteraction", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewPlanResultsOfInteraction", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure viewing the results for an activity, code Client-InteractionDesigner-657DA7E1.
		/// The message text is picked only by this method, never by the kind of inner exception
		/// passed in.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-657DA7E1", "657DA7E1", "Client", "InteractionDesigner", "FailedToViewResultsForActivity", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToViewResultsForActivity(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToViewResultsForActivity, exception) { ExceptionCode = "Client-InteractionDesigner-657DA7E1", ResourceKey = "FailedToViewResultsForActivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewResultsForActivity", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure viewing results for an association in an interaction, code
		/// Client-InteractionDesigner-18C479B6. The result for a whole interaction is reported by
		/// the next factory under its own code.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-18C479B6", "18C479B6", "Client", "InteractionDesigner", "FailedToViewResultsForAssociationInInteraction", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToViewResultsForAssociationInInteraction(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToViewResultsForAssociationInInteraction, exception) { ExceptionCode = "Client-InteractionDesigner-18C479B6", ResourceKey = "FailedToViewResultsForAssociationInInteraction", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewResultsForAssociationInInteraction", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure viewing the results for an interaction, code
		/// Client-InteractionDesigner-3D1FDD5E. The initializer still overwrites DynamicMessage and
		/// the 0000000 code before the culture check runs.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-3D1FDD5E", "3D1FDD5E", "Client", "InteractionDesigner", "FailedToViewResultsForInteraction", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToViewResultsForInteraction(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToViewResultsForInteraction, exception) { ExceptionCode = "Client-InteractionDesigner-3D1FDD5E", ResourceKey = "FailedToViewResultsForInteraction", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewResultsForInteraction", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure viewing results for a provided audience instance, code
		/// Client-InteractionDesigner-B15576DC.
		/// IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow, below, reports a related
		/// condition without wrapping an exception.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-B15576DC", "B15576DC", "Client", "InteractionDesigner", "FailedToViewResultsForProvidedAudienceInstance", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToViewResultsForProvidedAudienceInstance(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToViewResultsForProvidedAudienceInstance, exception) { ExceptionCode = "Client-InteractionDesigner-B15576DC", ResourceKey = "FailedToViewResultsForProvidedAudienceInstance", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewResultsForProvidedAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Failure viewing the selected workflow instance report, code
		/// Client-InteractionDesigner-321A3806. It is the last of the wrapping factories; those
		/// after it take no arguments.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-321A3806", "321A3806", "Client", "InteractionDesigner", "FailedToViewSelectedWorkflowInstanceReport", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException FailedToViewSelectedWorkflowInstanceReport(Exception exception)
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.FailedToViewSelectedWorkflowInstanceReport, exception) { ExceptionCode = "Client-InteractionDesigner-321A3806", ResourceKey = "FailedToViewSelectedWorkflowInstanceReport", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewSelectedWorkflowInstanceReport", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Parameterless factory with code Client-InteractionDesigner-1969AC4E. The null workflow
		/// named in the identifier is not detected here. Code that finds the condition throws what
		/// this returns, and no inner exception is attached.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-1969AC4E", "1969AC4E", "Client", "InteractionDesigner", "IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow()
		{
            // Uses the one-argument constructor like the other parameterless factories, so the
            // only text is the resource entry and InnerException stays unset.
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow) { ExceptionCode = "Client-InteractionDesigner-1969AC4E", ResourceKey = "IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}
		
		
		/// <summary>
		/// Parameterless factory for an unsupported trigger type, code
		/// Client-InteractionDesigner-C17EF7A8. Like ActivityIsNotCurrentlySupported it has no
		/// exception to wrap, so it builds through the single-argument constructor.
		/// </summary>
		[ExceptionDisplay("Client-InteractionDesigner-C17EF7A8", "C17EF7A8", "Client", "InteractionDesigner", "SelectedTriggerTypeIsNotSupported", "InteractionDesignerPelneRexException")]
		public static InteractionDesignerPelneRexException SelectedTriggerTypeIsNotSupported()
		{
            var result = new InteractionDesignerPelneRexException(Globalization.PelneRexExceptions.InteractionDesigner.SelectedTriggerTypeIsNotSupported) { ExceptionCode = "Client-InteractionDesigner-C17EF7A8", ResourceKey = "SelectedTriggerTypeIsNotSupported", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };
            // The same culture test as in every factory here: on a non-invariant culture, the
            // SelectedTriggerTypeIsNotSupported entry is read a second time with InvariantCulture
            // for InvariantMessage.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.InteractionDesigner.Culture))
                result.InvariantMessage = Globalization.PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("SelectedTriggerTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata receives an instance whose code, key, file, group and messages are
            // already final, and its return value ends the factory.
            return result.AddMetadata<InteractionDesignerPelneRexException>();
		}

        #endregion
    }
}
