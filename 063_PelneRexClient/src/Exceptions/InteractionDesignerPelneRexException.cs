/*
 * Builds the exceptions raised by the client's interaction designer module, each as an instance of
 * one class whose static factories fill in a fixed error code and resource identifiers. Each named
 * factory reads its text from the generated InteractionDesigner resource class and creates the
 * exception with that text, plus the caught exception as inner when one is passed. An object
 * initializer then overwrites the constructor's default code and key. When the resource class's
 * Culture is not the invariant UI culture, the factory also stores the invariant-culture text in
 * InvariantMessage, then passes the instance through AddMetadata and returns the result. The only
 * state the factories share is that resource class and its Culture setting.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Represents one of the PelneRex Cloud exceptions in Client, for <see cref="ExceptionModuleReference.InteractionDesigner" />.
    /// </summary>
    public class InteractionDesignerPelneRexException : PelneRexException
    {
        /// <inheritdoc />
        public InteractionDesignerPelneRexException()
        {
            // Each of the three constructors assigns the same four defaults, so an instance made
            // directly with new carries the generic code ending in 0000000 and the DynamicMessage
            // key. The named factories below replace these afterwards, while both WithMessage
            // overloads keep them.
            this.ResourceFileName = "InteractionDesigner";
            // ResourceFileName and ResourceGroupName together say where the text is kept: the
            // InteractionDesigner file in the Client group. These are the same names as the
            // resource class PelneRexExceptions.InteractionDesigner that every named factory
            // reads.
            this.ResourceGroupName = "Client";
            // DynamicMessage is not a key that any factory in this class reads, so an instance
            // that still carries it got its text from the caller rather than from a resource
            // entry.
            this.ResourceKey = "DynamicMessage";
            // The default code joins the group, the module and a suffix of seven zeros with
            // hyphens, the same Client-InteractionDesigner- prefix that every factory code below
            // uses.
            this.ExceptionCode = "Client-InteractionDesigner-0000000";
        }

        /// <inheritdoc />
        public InteractionDesignerPelneRexException(string? message) : base(message)
        {
            // The message goes to the base constructor first, and these four assignments run only
            // after it returns. Code running inside the base constructor therefore sees whatever
            // the base sets, not these defaults.
            this.ResourceFileName = "InteractionDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            // The defaults are repeated in each constructor body instead of being chained through
            // this(), so a change to any of them has to be made in all three constructors to keep
            // instances alike.
            this.ExceptionCode = "Client-InteractionDesigner-0000000";
        }

        /// <inheritdoc />
        public InteractionDesignerPelneRexException(string? message, Exception? inner) : base(message, inner)
        {
            // The inner exception and the message are both handed to the base constructor. The
            // same four defaults follow, so every construction path starts from the same code and
            // key before a factory overrides them.
            this.ResourceFileName = "InteractionDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-InteractionDesigner-0000000";
        }

        /// <summary>
        /// Create an Client exception in module InteractionDesigner with an exception message.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-0000000", "0000000", "Client", "InteractionDesigner", "WithMessage", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException WithMessage(string message)
        {
            // WithMessage keeps the constructor defaults, so the result carries code
            // Client-InteractionDesigner-0000000 and the DynamicMessage key. No InvariantMessage
            // is set here, because the caller's free text has no resource entry to look up in the
            // invariant culture.
            return new InteractionDesignerPelneRexException(message).AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Create an Client exception in module InteractionDesigner with an exception message and inner exception.
        /// </summary>
        public static InteractionDesignerPelneRexException WithMessage(string? message, Exception exception)
        {
            // Same as the one-argument overload, but with the caught exception forwarded as inner.
            // The message parameter is nullable and is passed on unchanged, so a null message
            // reaches the base constructor as null.
            return new InteractionDesignerPelneRexException(message, exception).AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// A provided or selected Interaction (workflow_activity) is not currently supported
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'ActivityIsNotCurrentlySupported'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-21F427A0", "21F427A0", "Client", "InteractionDesigner", "ActivityIsNotCurrentlySupported", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException ActivityIsNotCurrentlySupported()
        {
            // The resource property is read each time this factory runs, and this class keeps no
            // copy of the text, so the message reflects the resource class as it stands at the
            // moment of the call.
            var message = PelneRexExceptions.InteractionDesigner.ActivityIsNotCurrentlySupported;
            // The message-only constructor is used because this factory takes no caught exception.
            // Its body first sets the generic defaults, and the object initializer then replaces
            // the code and key, because initializer assignments run after the constructor returns.
            var ex = new InteractionDesignerPelneRexException(message)
            {
                ExceptionCode = "Client-InteractionDesigner-21F427A0",
                ResourceKey = "ActivityIsNotCurrentlySupported",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            // The check reads Culture from the resource class, not from the thread. When it
            // reports the invariant UI culture, this method leaves InvariantMessage as the base
            // left it.
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // GetString is passed CultureInfo.InvariantCulture and the key as a literal that
                // must equal the property name read above. If the invariant resources have no
                // entry under that name, ResourceManager.GetString returns null and
                // InvariantMessage becomes null.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("ActivityIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives the result of AddMetadata, returned as this class through its
            // type argument. Nothing is thrown here; the stack trace is filled in only when the
            // caller throws the returned instance.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Association provided is null
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'AssociationProvidedIsNull'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-AAB6B59B", "AAB6B59B", "Client", "InteractionDesigner", "AssociationProvidedIsNull", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException AssociationProvidedIsNull()
        {
            // Like ActivityIsNotCurrentlySupported, this factory takes no arguments, so every call
            // yields an exception with identical text, code and key. Only the culture check below
            // can make two results differ.
            var message = PelneRexExceptions.InteractionDesigner.AssociationProvidedIsNull;
            // ExceptionCode Client-InteractionDesigner-AAB6B59B must equal the first
            // ExceptionDisplay argument above the method, and AAB6B59B the second. Both are
            // separate literals, so editing one without the other leaves them out of step.
            var ex = new InteractionDesignerPelneRexException(message)
            {
                ExceptionCode = "Client-InteractionDesigner-AAB6B59B",
                ResourceKey = "AssociationProvidedIsNull",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            // With a non-invariant culture the instance ends up holding two texts: Message as read
            // above, and InvariantMessage from the invariant resources. With the invariant
            // culture, this method sets only Message.
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("AssociationProvidedIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new instance is created on every call and none is cached, so two throws of this
            // condition need two calls, and the instances share nothing but the strings they were
            // given.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Attached-object provided is not valid; must be IInteractionActivity, WorkflowAssociation, or OutboundEngagementActivity
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-5391D912", "5391D912", "Client", "InteractionDesigner", "AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity()
        {
            // The property name, the ResourceKey value, the GetString literal and the fifth
            // ExceptionDisplay argument all spell this same long key. The compiler checks only the
            // property name; the three string copies are unchecked, so a rename must touch all
            // four.
            var message = PelneRexExceptions.InteractionDesigner.AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity;
            // No caught exception is involved, so the message-only constructor applies. This
            // factory only builds the exception; it does not itself inspect the attached object
            // the key refers to.
            var ex = new InteractionDesignerPelneRexException(message)
            {
                ExceptionCode = "Client-InteractionDesigner-5391D912",
                ResourceKey = "AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            // The culture condition is evaluated anew on every call, so changing the resource
            // class's Culture at run time affects only exceptions built afterwards.
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // Of the four copies of the key, this literal alone decides whether
                // InvariantMessage gets text. A mistyped literal compiles cleanly and leaves
                // InvariantMessage null at run time, while Message still reads correctly.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("AttachedobjectProvidedIsNotValidMustBeIinteractionactivityWorkflowassociationOrOutboundengagementactivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Completion Activity provided to finish wizard command, is not supported
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'CompletionActivityProvidedToFinishwizardCommandIsNotSupported'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-CCAD0463", "CCAD0463", "Client", "InteractionDesigner", "CompletionActivityProvidedToFinishwizardCommandIsNotSupported", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException CompletionActivityProvidedToFinishwizardCommandIsNotSupported()
        {
            // The text is used exactly as read, with no string.Format call, so any braces in the
            // resource entry appear literally in Message.
            var message = PelneRexExceptions.InteractionDesigner.CompletionActivityProvidedToFinishwizardCommandIsNotSupported;
            // ExceptionCode Client-InteractionDesigner-CCAD0463 is written out in full rather than
            // assembled from group, module and suffix. Renaming the module would mean editing
            // every code literal in the class as well as the constructor defaults.
            var ex = new InteractionDesignerPelneRexException(message)
            {
                ExceptionCode = "Client-InteractionDesigner-CCAD0463",
                ResourceKey = "CompletionActivityProvidedToFinishwizardCommandIsNotSupported",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant lookup goes through ResourceManager directly rather than through
                // the generated property, because the property reads in the resource class's own
                // culture and cannot be asked for another one.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("CompletionActivityProvidedToFinishwizardCommandIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // This is the last parameterless factory before the long run of factories that wrap a
            // caught exception. The parameterless ones share the message-only construction path
            // seen here.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to add new channel to offer
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToAddNewChannelToOffer'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-CD906651", "CD906651", "Client", "InteractionDesigner", "FailedToAddNewChannelToOffer", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToAddNewChannelToOffer(Exception exception)
        {
            // This is the first factory that wraps a caught failure. Its text is a fixed resource
            // string used without formatting, so details of the cause are carried only by the
            // inner exception, not by Message.
            var message = PelneRexExceptions.InteractionDesigner.FailedToAddNewChannelToOffer;
            // The caught exception goes to the base constructor together with the text. The
            // parameter is not null-checked here, so whatever is passed, null included, reaches
            // the base unchanged before the initializer sets code CD906651.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-CD906651",
                ResourceKey = "FailedToAddNewChannelToOffer",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            // The condition is checked after construction, so the instance already holds its final
            // code and key when InvariantMessage is added.
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToAddNewChannelToOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Its code, CD906651, differs from the code of FailedToRemoveSelectedChannelFromOffer,
            // 5A0DB198, so adding and removing a channel can be told apart by code as well as by
            // text.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to add new trigger criteria to current trigger
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToAddNewTriggerCriteriaToCurrentTrigger'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-9D5DE0A4", "9D5DE0A4", "Client", "InteractionDesigner", "FailedToAddNewTriggerCriteriaToCurrentTrigger", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToAddNewTriggerCriteriaToCurrentTrigger(Exception exception)
        {
            // Same shape as the channel factory above; only the property, the code 9D5DE0A4 and
            // the key differ.
            var message = PelneRexExceptions.InteractionDesigner.FailedToAddNewTriggerCriteriaToCurrentTrigger;
            // The removal counterpart is FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger
            // with code 1EA18227. Adding and removing trigger criteria therefore never share a
            // code.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-9D5DE0A4",
                ResourceKey = "FailedToAddNewTriggerCriteriaToCurrentTrigger",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The lookup names the invariant culture explicitly, so the text stored here does
                // not depend on the resource class's Culture, even though whether the lookup
                // happens at all does.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToAddNewTriggerCriteriaToCurrentTrigger", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to add Segment Summary column
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToAddSegmentSummaryColumn'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-CACDE5FC", "CACDE5FC", "Client", "InteractionDesigner", "FailedToAddSegmentSummaryColumn", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToAddSegmentSummaryColumn(Exception exception)
        {
            // The resource property and the GetString literal read the same entry in two cultures.
            // If the two resource files differ in wording, Message and InvariantMessage differ
            // too.
            var message = PelneRexExceptions.InteractionDesigner.FailedToAddSegmentSummaryColumn;
            // Any code that runs during construction sees only the defaults. ResourceKey becomes
            // FailedToAddSegmentSummaryColumn only after the initializer, which runs once
            // construction has finished.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-CACDE5FC",
                ResourceKey = "FailedToAddSegmentSummaryColumn",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToAddSegmentSummaryColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The related FailedToUpdateSegmentSummaryGridColumnChooser uses code 1842F423, so the
            // two segment-summary failures share no code and must be searched for separately.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to apply any changes made to association's inputs
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToApplyAnyChangesMadeToAssociationInputs'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-8DB549A1", "8DB549A1", "Client", "InteractionDesigner", "FailedToApplyAnyChangesMadeToAssociationInputs", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToApplyAnyChangesMadeToAssociationInputs(Exception exception)
        {
            // The key is spelled FailedToApplyAnyChangesMadeToAssociationInputs. That exact
            // spelling, not the wording of the summary, is what both the property and the
            // GetString literal below refer to.
            var message = PelneRexExceptions.InteractionDesigner.FailedToApplyAnyChangesMadeToAssociationInputs;
            // ExceptionCode 8DB549A1 and the caught exception are set in one expression, so the
            // instance never leaves this method with the default 0000000 code.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-8DB549A1",
                ResourceKey = "FailedToApplyAnyChangesMadeToAssociationInputs",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // ResourceManager.GetString matches names case-sensitively by default, so the
                // literal must keep this exact casing as well as this spelling.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyAnyChangesMadeToAssociationInputs", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to apply any changes made to inputs
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToApplyAnyChangesMadeToInputs'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-DB278B8C", "DB278B8C", "Client", "InteractionDesigner", "FailedToApplyAnyChangesMadeToInputs", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToApplyAnyChangesMadeToInputs(Exception exception)
        {
            // FailedToApplyAnyChangesMadeToInputs and the association-input key above differ by
            // one word. GetString matches whole names only, so swapping the two literals would
            // fetch the wrong text without any error.
            var message = PelneRexExceptions.InteractionDesigner.FailedToApplyAnyChangesMadeToInputs;
            // The code DB278B8C identifies this general input failure, distinct from 8DB549A1 for
            // association inputs, so a log reader can tell which kind of input change failed.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-DB278B8C",
                ResourceKey = "FailedToApplyAnyChangesMadeToInputs",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // If this invariant lookup returns null, the instance still carries a valid
                // Message and code. Only the invariant copy is missing.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyAnyChangesMadeToInputs", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to apply any changes made to seeds
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToApplyAnyChangesMadeToSeeds'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-C3CC7D2D", "C3CC7D2D", "Client", "InteractionDesigner", "FailedToApplyAnyChangesMadeToSeeds", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToApplyAnyChangesMadeToSeeds(Exception exception)
        {
            // Three apply-changes factories in a row, for association inputs, inputs and seeds,
            // share one structure and differ only in property, code (8DB549A1, DB278B8C, C3CC7D2D)
            // and key.
            var message = PelneRexExceptions.InteractionDesigner.FailedToApplyAnyChangesMadeToSeeds;
            // The seeds failure wraps its cause as inner, like the other apply-changes factories.
            // The resource text alone does not say which seed change failed.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-C3CC7D2D",
                ResourceKey = "FailedToApplyAnyChangesMadeToSeeds",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The key literal matches the property FailedToApplyChangesMadeToSeeds. Keep both
                // in step with the fifth ExceptionDisplay argument above the method.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyAnyChangesMadeToSeeds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to apply changes made in Decision Activity configuration panel
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToApplyChangesMadeInDecisionActivityConfigurationPanel'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-5F624252", "5F624252", "Client", "InteractionDesigner", "FailedToApplyChangesMadeInDecisionActivityConfigurationPanel", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToApplyChangesMadeInDecisionActivityConfigurationPanel(Exception exception)
        {
            // The property is read before construction, and the text is fixed into the instance at
            // that point. Changes to the resource class after this call do not alter an exception
            // already built.
            var message = PelneRexExceptions.InteractionDesigner.FailedToApplyChangesMadeInDecisionActivityConfigurationPanel;
            // The initializer sets ExceptionCode to the value ending in 5F624252, the same suffix
            // as the second ExceptionDisplay argument, which the attribute and this line hold in
            // separate literals.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-5F624252",
                ResourceKey = "FailedToApplyChangesMadeInDecisionActivityConfigurationPanel",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            // IsInvariantUICulture is evaluated on every call, so switching the resource class's
            // Culture at run time changes whether later exceptions get an InvariantMessage.
            // Earlier instances keep what they were given.
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesMadeInDecisionActivityConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to apply changes to control activity configuration window
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToApplyChangesToControlActivityConfigurationWindow'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-EE28C0A4", "EE28C0A4", "Client", "InteractionDesigner", "FailedToApplyChangesToControlActivityConfigurationWindow", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToApplyChangesToControlActivityConfigurationWindow(Exception exception)
        {
            // The text for the control activity configuration window is read under key
            // FailedToApplyChangesToControlActivityConfigurationWindow, a name the property, the
            // initializer and the lookup below all repeat.
            var message = PelneRexExceptions.InteractionDesigner.FailedToApplyChangesToControlActivityConfigurationWindow;
            // Code EE28C0A4 sets this failure apart from the other panel and window apply-changes
            // failures in the class, each of which has its own suffix.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-EE28C0A4",
                ResourceKey = "FailedToApplyChangesToControlActivityConfigurationWindow",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToControlActivityConfigurationWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Each factory returns a fresh instance, so two failures of this kind give two
            // independent exceptions, each with its own inner exception.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to apply changes made to data project configuration panel
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToApplyChangesToDataProjectConfigurationPanel'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-88C72115", "88C72115", "Client", "InteractionDesigner", "FailedToApplyChangesToDataProjectConfigurationPanel", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToApplyChangesToDataProjectConfigurationPanel(Exception exception)
        {
            // The ExceptionDisplay attribute above names
            // FailedToApplyChangesToDataProjectConfigurationPanel as its fifth argument and
            // repeats code 88C72115 by hand. The attribute and the initializer must be kept equal.
            var message = PelneRexExceptions.InteractionDesigner.FailedToApplyChangesToDataProjectConfigurationPanel;
            // The caught exception is forwarded as inner, and the resource text becomes Message.
            // Callers that need the original error should read the inner exception, since Message
            // does not include it.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-88C72115",
                ResourceKey = "FailedToApplyChangesToDataProjectConfigurationPanel",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // As in every factory, a missing invariant entry gives null rather than an
                // exception here. ResourceManager.GetString reports absence by returning null.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToDataProjectConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to apply changes made to Engagement Group configuration panel
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToApplyChangesToEngagementGroupConfigurationPanel'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-9FB6F81C", "9FB6F81C", "Client", "InteractionDesigner", "FailedToApplyChangesToEngagementGroupConfigurationPanel", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToApplyChangesToEngagementGroupConfigurationPanel(Exception exception)
        {
            // The engagement group panel key,
            // FailedToApplyChangesToEngagementGroupConfigurationPanel, is read through the
            // generated property, so a missing property is caught at compile time, unlike a
            // mistyped literal.
            var message = PelneRexExceptions.InteractionDesigner.FailedToApplyChangesToEngagementGroupConfigurationPanel;
            // Code 9FB6F81C is the value callers see in ExceptionCode. The ResourceKey beside it
            // names the resource text but is not used here to derive the code.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-9FB6F81C",
                ResourceKey = "FailedToApplyChangesToEngagementGroupConfigurationPanel",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant text is stored only when the active culture differs, so code that
                // reads InvariantMessage has to allow for it not having been set by this factory.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToEngagementGroupConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to apply changes to Workflow Association Configuration panel
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToApplyChangesToWorkflowAssociationConfigurationPanel'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-230984DE", "230984DE", "Client", "InteractionDesigner", "FailedToApplyChangesToWorkflowAssociationConfigurationPanel", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToApplyChangesToWorkflowAssociationConfigurationPanel(Exception exception)
        {
            // Key FailedToApplyChangesToWorkflowAssociationConfigurationPanel closes the group of
            // apply-changes factories. Like the others, it takes one caught exception and no
            // format arguments.
            var message = PelneRexExceptions.InteractionDesigner.FailedToApplyChangesToWorkflowAssociationConfigurationPanel;
            // The initializer assigns ResourceFileName and ResourceGroupName the same values the
            // constructor already set. Only ExceptionCode 230984DE and the ResourceKey actually
            // change here.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-230984DE",
                ResourceKey = "FailedToApplyChangesToWorkflowAssociationConfigurationPanel",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToWorkflowAssociationConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every field is final, so whatever it records sees code
            // 230984DE and, when set, the invariant message.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to build mini toolbar for activity panel
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToBuildMiniToolbarForActivityPanel'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-B11210F4", "B11210F4", "Client", "InteractionDesigner", "FailedToBuildMiniToolbarForActivityPanel", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToBuildMiniToolbarForActivityPanel(Exception exception)
        {
            // The mini toolbar text is read once per call. A failure while reading the resource
            // property would surface from this line, before any exception object exists.
            var message = PelneRexExceptions.InteractionDesigner.FailedToBuildMiniToolbarForActivityPanel;
            // Code B11210F4 and the caught exception are attached together. The inner exception
            // carries the details of the toolbar failure that the fixed text does not.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-B11210F4",
                ResourceKey = "FailedToBuildMiniToolbarForActivityPanel",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToBuildMiniToolbarForActivityPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The same instance that received the invariant text is passed to AddMetadata, so the
            // metadata step sees InvariantMessage when it was set.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to check and start loading results for current LogSQL trace log tab
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-430B7A0B", "430B7A0B", "Client", "InteractionDesigner", "FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab(Exception exception)
        {
            // The key FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab is used
            // unchanged in four places. Its casing must match the resource entry exactly for the
            // invariant lookup.
            var message = PelneRexExceptions.InteractionDesigner.FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab;
            // Code 430B7A0B covers a combined check-and-start step, so the single inner exception
            // does not by itself show which of the two steps failed.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-430B7A0B",
                ResourceKey = "FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant lookup runs only for a non-invariant Culture. With the invariant
                // culture the two texts would be the same, so no second lookup is made.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to check if connection from this activity block to child block can be removed
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-2D5CA4DA", "2D5CA4DA", "Client", "InteractionDesigner", "FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved(Exception exception)
        {
            // Two keys nearby concern the connection from an activity block to a child block: this
            // check, code 2D5CA4DA, and the removal failure, code 19D84A2A.
            var message = PelneRexExceptions.InteractionDesigner.FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved;
            // The inner exception is whatever failed during the check. The factory does not
            // inspect it, so a null cause produces an exception with no inner exception beyond
            // what the base allows.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-2D5CA4DA",
                ResourceKey = "FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCheckIfConnectionFromThisActivityBlockToChildBlockCanBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers decide whether to throw or log the result. The factory only builds the
            // instance and runs AddMetadata.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to check whether this activity panel is connctd to provided designer element
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-D1CA82D5", "D1CA82D5", "Client", "InteractionDesigner", "FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement(Exception exception)
        {
            // The key is used exactly as spelled in all four places, and the resource entry is
            // found only under that spelling, so it must be kept as it stands.
            var message = PelneRexExceptions.InteractionDesigner.FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement;
            // Code D1CA82D5 pairs with FailedToLinkThisActivityPanelToProvidedDesignerElement,
            // code 21FA7BF8. Checking a connection and creating one are reported under different
            // codes.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-D1CA82D5",
                ResourceKey = "FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // This literal and the property above must name the same entry. Otherwise Message
                // and InvariantMessage come from two different resource strings.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCheckWhetherThisActivityPanelIsConnctedToProvidedDesignerElement", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to clear recurrence editor controls
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToClearRecurrenceEditorControls'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-47F09FEA", "47F09FEA", "Client", "InteractionDesigner", "FailedToClearRecurrenceEditorControls", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToClearRecurrenceEditorControls(Exception exception)
        {
            // The recurrence editor has two factories: clearing its controls here (code 47F09FEA)
            // and updating its properties from the controls (code E73392F4).
            var message = PelneRexExceptions.InteractionDesigner.FailedToClearRecurrenceEditorControls;
            // The caught exception is kept as inner, so the resource text can stay generic while
            // the cause keeps its own type and message.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-47F09FEA",
                ResourceKey = "FailedToClearRecurrenceEditorControls",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToClearRecurrenceEditorControls", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata's result is returned as this class, so catch blocks can target
            // InteractionDesignerPelneRexException directly and read its ExceptionCode.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to close Add Filter popup
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToCloseAddFilterPopup'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-1A00B565", "1A00B565", "Client", "InteractionDesigner", "FailedToCloseAddFilterPopup", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToCloseAddFilterPopup(Exception exception)
        {
            // The text for the Add Filter popup is a plain resource string; no argument identifies
            // which popup failed to close.
            var message = PelneRexExceptions.InteractionDesigner.FailedToCloseAddFilterPopup;
            // Code 1A00B565 is set in the initializer, replacing the default 0000000 before the
            // instance is visible to anything else.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-1A00B565",
                ResourceKey = "FailedToCloseAddFilterPopup",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCloseAddFilterPopup", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every named factory, this one returns a new instance each call, so setting
            // fields on one result never affects another.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to close offer configuration window
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToCloseOfferConfigurationWindow'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-993C8B8A", "993C8B8A", "Client", "InteractionDesigner", "FailedToCloseOfferConfigurationWindow", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToCloseOfferConfigurationWindow(Exception exception)
        {
            // The offer configuration window key sits beside the offer channel keys
            // FailedToAddNewChannelToOffer and FailedToRemoveSelectedChannelFromOffer, but has its
            // own code, 993C8B8A.
            var message = PelneRexExceptions.InteractionDesigner.FailedToCloseOfferConfigurationWindow;
            // Inner exception and code are set in one expression, so the instance never exists
            // with a cause but without its final code.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-993C8B8A",
                ResourceKey = "FailedToCloseOfferConfigurationWindow",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // For a non-invariant session this stores the invariant wording next to the
                // localized Message, giving both texts for the same failure.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCloseOfferConfigurationWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to convert row info list to category view models
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToConvertRowInfoListToCategoryViewModels'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-E8A643AF", "E8A643AF", "Client", "InteractionDesigner", "FailedToConvertRowInfoListToCategoryViewModels", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToConvertRowInfoListToCategoryViewModels(Exception exception)
        {
            // Key FailedToConvertRowInfoListToCategoryViewModels is read as fixed text. The list
            // contents that failed to convert are not part of the message.
            var message = PelneRexExceptions.InteractionDesigner.FailedToConvertRowInfoListToCategoryViewModels;
            // Code E8A643AF identifies the conversion failure; the inner exception holds the
            // original error thrown during conversion.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-E8A643AF",
                ResourceKey = "FailedToConvertRowInfoListToCategoryViewModels",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToConvertRowInfoListToCategoryViewModels", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned value is AddMetadata's result, not necessarily the local ex. Callers
            // should throw what this method returns.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to determine if column has been chosen
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToDetermineIfColumnHasBeenChosen'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-3DEC788E", "3DEC788E", "Client", "InteractionDesigner", "FailedToDetermineIfColumnHasBeenChosen", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToDetermineIfColumnHasBeenChosen(Exception exception)
        {
            // The text is used as read; no caller value such as a column name is inserted into it.
            var message = PelneRexExceptions.InteractionDesigner.FailedToDetermineIfColumnHasBeenChosen;
            // Code 3DEC788E replaces the default set by the constructor. ResourceKey
            // FailedToDetermineIfColumnHasBeenChosen names the entry the text came from.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-3DEC788E",
                ResourceKey = "FailedToDetermineIfColumnHasBeenChosen",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToDetermineIfColumnHasBeenChosen", System.Globalization.CultureInfo.InvariantCulture);
            }
            // This factory is also marked with ExceptionDisplay, whose first argument must stay
            // equal to the ExceptionCode set above.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to get folder id from configuration setting '{0}'
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToGetFolderIdFromConfigurationSetting'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-DD0DE069", "DD0DE069", "Client", "InteractionDesigner", "FailedToGetFolderIdFromConfigurationSetting", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToGetFolderIdFromConfigurationSetting(Exception exception, object arg0)
        {
            // string.Format fills the resource text's placeholder with arg0. With a template like
            // the summary's and arg0 "FolderKey", Message ends in setting 'FolderKey'. A null arg0
            // formats as an empty string, giving setting ''. A placeholder numbered {1} or higher
            // would throw FormatException, because only one argument is supplied.
            var message = string.Format(PelneRexExceptions.InteractionDesigner.FailedToGetFolderIdFromConfigurationSetting, arg0);
            // The formatted text, not the raw template, becomes Message, so the setting name is
            // fixed into the exception at creation time.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-DD0DE069",
                ResourceKey = "FailedToGetFolderIdFromConfigurationSetting",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            // The same culture check applies to the formatted factories. The only difference is
            // that the invariant text is formatted too.
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant template is formatted with the same arg0, so both texts name the
                // same setting. If GetString returns null here, string.Format throws
                // ArgumentNullException instead of leaving InvariantMessage null. Because no
                // format provider is passed, arg0 is formatted with the current culture in both
                // texts; a double 1234.5 under a comma-decimal culture appears as 1234,5 even in
                // InvariantMessage.
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToGetFolderIdFromConfigurationSetting", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The ExceptionCode ends in DD0DE069 whatever arg0 is, so every folder id read failure
            // shares one code however many settings are involved.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to handle change from one tab to next
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToHandleChangeFromOneTabToNext'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-881663D1", "881663D1", "Client", "InteractionDesigner", "FailedToHandleChangeFromOneTabToNext", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToHandleChangeFromOneTabToNext(Exception exception)
        {
            // Two tab-change factories follow each other: the change itself, code 881663D1, and
            // the post actions after it, code AE483CB5.
            var message = PelneRexExceptions.InteractionDesigner.FailedToHandleChangeFromOneTabToNext;
            // The caught exception goes in as inner. Message stays the fixed tab-change text
            // whatever went wrong.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-881663D1",
                ResourceKey = "FailedToHandleChangeFromOneTabToNext",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToHandleChangeFromOneTabToNext", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result is returned rather than thrown, so a caller may build it inside a catch
            // block and throw it from there.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to handle post actions after change in tab
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToHandlePostActionsAfterChangeInTab'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-AE483CB5", "AE483CB5", "Client", "InteractionDesigner", "FailedToHandlePostActionsAfterChangeInTab", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToHandlePostActionsAfterChangeInTab(Exception exception)
        {
            // Key FailedToHandlePostActionsAfterChangeInTab is distinct from the tab change key
            // above, so the two failures give different Message texts and codes.
            var message = PelneRexExceptions.InteractionDesigner.FailedToHandlePostActionsAfterChangeInTab;
            // Code AE483CB5 replaces the constructor default through the initializer, as in every
            // named factory.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-AE483CB5",
                ResourceKey = "FailedToHandlePostActionsAfterChangeInTab",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // A missing invariant entry under this key leaves InvariantMessage null while
                // Message stays set.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToHandlePostActionsAfterChangeInTab", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to initialize advanced tab
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToInitializeAdvancedTab'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-E9047221", "E9047221", "Client", "InteractionDesigner", "FailedToInitializeAdvancedTab", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToInitializeAdvancedTab(Exception exception)
        {
            // Several initialization factories follow, for the advanced tab, grid view settings,
            // input controls, the interaction report list, the seeds tab, the trigger combobox and
            // the workflow builder control. Each has its own key and code.
            var message = PelneRexExceptions.InteractionDesigner.FailedToInitializeAdvancedTab;
            // Code E9047221 marks the advanced tab failure. The inner exception holds the cause
            // thrown during initialization.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-E9047221",
                ResourceKey = "FailedToInitializeAdvancedTab",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeAdvancedTab", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees the final state of the instance, including InvariantMessage when
            // the culture check added it.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to initialize grid view settings
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToInitializeGridViewSettings'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-DBAEF240", "DBAEF240", "Client", "InteractionDesigner", "FailedToInitializeGridViewSettings", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToInitializeGridViewSettings(Exception exception)
        {
            // The grid view settings text is read from the resource property; no setting name is
            // inserted.
            var message = PelneRexExceptions.InteractionDesigner.FailedToInitializeGridViewSettings;
            // Code DBAEF240 is set alongside the caught exception, so both are present before any
            // further step runs.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-DBAEF240",
                ResourceKey = "FailedToInitializeGridViewSettings",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant text is stored only in a non-invariant session. In an invariant
                // session Message already comes from the same resource entry.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeGridViewSettings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to initialize input controls
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToInitializeInputControls'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-91A872FA", "91A872FA", "Client", "InteractionDesigner", "FailedToInitializeInputControls", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToInitializeInputControls(Exception exception)
        {
            // Key FailedToInitializeInputControls differs from
            // FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation further
            // down, and each keeps its own spelling in all four copies.
            var message = PelneRexExceptions.InteractionDesigner.FailedToInitializeInputControls;
            // Code 91A872FA applies to input control initialization in general; association input
            // controls have their own code, D442FAE1.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-91A872FA",
                ResourceKey = "FailedToInitializeInputControls",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeInputControls", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A fresh instance per call means two input-control failures never share state.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to initialize list of Interaction Reports
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToInitializeListOfInteractionReports'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-2985DEB2", "2985DEB2", "Client", "InteractionDesigner", "FailedToInitializeListOfInteractionReports", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToInitializeListOfInteractionReports(Exception exception)
        {
            // The list of Interaction Reports is named only in the fixed text. Which reports were
            // involved is not recorded by this factory.
            var message = PelneRexExceptions.InteractionDesigner.FailedToInitializeListOfInteractionReports;
            // Code 2985DEB2 and the caught exception are attached in the same object creation
            // expression.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-2985DEB2",
                ResourceKey = "FailedToInitializeListOfInteractionReports",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant lookup uses the literal
                // FailedToInitializeListOfInteractionReports, which must match the property name
                // read above.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeListOfInteractionReports", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to initialize seeds tab
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToInitializeSeedsTab'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-939BA92F", "939BA92F", "Client", "InteractionDesigner", "FailedToInitializeSeedsTab", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToInitializeSeedsTab(Exception exception)
        {
            // The seeds tab initialization key is separate from
            // FailedToApplyAnyChangesMadeToSeeds, so setting up the tab and applying seed changes
            // report different texts.
            var message = PelneRexExceptions.InteractionDesigner.FailedToInitializeSeedsTab;
            // Code 939BA92F replaces the default code; ResourceFileName and ResourceGroupName are
            // reassigned their constructor values.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-939BA92F",
                ResourceKey = "FailedToInitializeSeedsTab",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeSeedsTab", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned instance carries code 939BA92F and, in a non-invariant session, the
            // invariant copy of the text.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to initialize trigger combobox
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToInitializeTriggerCombobox'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-4B179AED", "4B179AED", "Client", "InteractionDesigner", "FailedToInitializeTriggerCombobox", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToInitializeTriggerCombobox(Exception exception)
        {
            // The trigger combobox failure sits beside the trigger criteria factories but has its
            // own key and code, 4B179AED.
            var message = PelneRexExceptions.InteractionDesigner.FailedToInitializeTriggerCombobox;
            // The caught exception is handed to the base constructor together with the text read
            // above.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-4B179AED",
                ResourceKey = "FailedToInitializeTriggerCombobox",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // GetString uses the invariant culture regardless of the resource class's Culture,
                // so InvariantMessage always holds the invariant wording when it is set.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeTriggerCombobox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to initialize Workflow Builder Control
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToInitializeWorkflowBuilderControl'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-C5E29335", "C5E29335", "Client", "InteractionDesigner", "FailedToInitializeWorkflowBuilderControl", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToInitializeWorkflowBuilderControl(Exception exception)
        {
            // The Workflow Builder Control text is used without formatting, so Message is
            // identical for every failure of this kind.
            var message = PelneRexExceptions.InteractionDesigner.FailedToInitializeWorkflowBuilderControl;
            // Code C5E29335 is the only per-instance identifier this factory adds. The cause's
            // details stay in the inner exception.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-C5E29335",
                ResourceKey = "FailedToInitializeWorkflowBuilderControl",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToInitializeWorkflowBuilderControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last so that it sees the completed exception.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to intialise association input controls for provided Workflow Association
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-D442FAE1", "D442FAE1", "Client", "InteractionDesigner", "FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation(Exception exception)
        {
            // Key FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation is used
            // exactly as spelled in all four places, and the resource entry is found only under
            // that spelling.
            var message = PelneRexExceptions.InteractionDesigner.FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation;
            // Code D442FAE1 belongs to association input controls, distinct from 91A872FA for
            // input controls in general.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-D442FAE1",
                ResourceKey = "FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // This literal repeats the key character for character. A change to the resource
                // entry's name must be made here too, or InvariantMessage becomes null.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToIntialiseAssociationInputControlsForProvidedWorkflowAssociation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to link this activity panel to provided designer element
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToLinkThisActivityPanelToProvidedDesignerElement'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-21FA7BF8", "21FA7BF8", "Client", "InteractionDesigner", "FailedToLinkThisActivityPanelToProvidedDesignerElement", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToLinkThisActivityPanelToProvidedDesignerElement(Exception exception)
        {
            // Linking an activity panel to a designer element and checking that link report under
            // different keys and codes: 21FA7BF8 here, D1CA82D5 for the check.
            var message = PelneRexExceptions.InteractionDesigner.FailedToLinkThisActivityPanelToProvidedDesignerElement;
            // The caught exception is attached as inner. Message is the fixed link failure text.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-21FA7BF8",
                ResourceKey = "FailedToLinkThisActivityPanelToProvidedDesignerElement",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToLinkThisActivityPanelToProvidedDesignerElement", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The factory returns the instance produced by AddMetadata, typed as this class.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to load selected file
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToLoadSelectedFile'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-DDE9069", "DDE9069", "Client", "InteractionDesigner", "FailedToLoadSelectedFile", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToLoadSelectedFile(Exception exception)
        {
            // The code suffix DDE9069 has seven characters where most codes here have eight. The
            // attribute repeats the same seven, so both are kept exactly as written.
            var message = PelneRexExceptions.InteractionDesigner.FailedToLoadSelectedFile;
            // The selected file is not named in the message; the caught exception is the only
            // place the file failure's details are kept.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-DDE9069",
                ResourceKey = "FailedToLoadSelectedFile",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant lookup key FailedToLoadSelectedFile matches the property name read
                // above.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToLoadSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to remove connection from this activity block to child block
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToRemoveConnectionFromThisActivityBlockToChildBlock'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-19D84A2A", "19D84A2A", "Client", "InteractionDesigner", "FailedToRemoveConnectionFromThisActivityBlockToChildBlock", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToRemoveConnectionFromThisActivityBlockToChildBlock(Exception exception)
        {
            // Removing a connection to a child block (code 19D84A2A) follows the earlier check of
            // whether it can be removed (code 2D5CA4DA). Each step reports under its own code.
            var message = PelneRexExceptions.InteractionDesigner.FailedToRemoveConnectionFromThisActivityBlockToChildBlock;
            // The cause of the removal failure travels as inner exception. The resource text is
            // the same for every removal failure.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-19D84A2A",
                ResourceKey = "FailedToRemoveConnectionFromThisActivityBlockToChildBlock",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveConnectionFromThisActivityBlockToChildBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new instance per call, passed through AddMetadata before being returned.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to remove selected channel from offer
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToRemoveSelectedChannelFromOffer'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-5A0DB198", "5A0DB198", "Client", "InteractionDesigner", "FailedToRemoveSelectedChannelFromOffer", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToRemoveSelectedChannelFromOffer(Exception exception)
        {
            // Removing a channel from an offer uses code 5A0DB198, distinct from CD906651 for
            // adding one.
            var message = PelneRexExceptions.InteractionDesigner.FailedToRemoveSelectedChannelFromOffer;
            // The caught exception goes to the base constructor with the text, before the
            // initializer sets the code and key.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-5A0DB198",
                ResourceKey = "FailedToRemoveSelectedChannelFromOffer",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // In a non-invariant session the invariant wording is stored next to the localized
                // Message.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveSelectedChannelFromOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to remove selected trigger criteria from current trigger
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-1EA18227", "1EA18227", "Client", "InteractionDesigner", "FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger(Exception exception)
        {
            // Trigger criteria removal uses code 1EA18227, the counterpart of 9D5DE0A4 for adding
            // criteria.
            var message = PelneRexExceptions.InteractionDesigner.FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger;
            // ResourceKey FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger names the entry
            // both texts come from.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-1EA18227",
                ResourceKey = "FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveSelectedTriggerCriteriaFromCurrentTrigger", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers get a fresh instance, so a repeated failure yields another exception rather
            // than reusing this one.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to retrieve Audience definitions from server
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToRetrieveAudienceDefinitionsFromServer'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-D45E7197", "D45E7197", "Client", "InteractionDesigner", "FailedToRetrieveAudienceDefinitionsFromServer", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToRetrieveAudienceDefinitionsFromServer(Exception exception)
        {
            // Three retrieval factories follow, for Audience definitions, System Channels and
            // System Seed groups. Each wraps the caught exception from a server request under its
            // own code.
            var message = PelneRexExceptions.InteractionDesigner.FailedToRetrieveAudienceDefinitionsFromServer;
            // Code D45E7197 marks the Audience definitions retrieval failure. The server's error,
            // if any, is in the inner exception.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-D45E7197",
                ResourceKey = "FailedToRetrieveAudienceDefinitionsFromServer",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The literal FailedToRetrieveAudienceDefinitionsFromServer must match the
                // property above for InvariantMessage to get text.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRetrieveAudienceDefinitionsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to retrieve System Channels from server
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToRetrieveSystemChannelsFromServer'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-6BBA300C", "6BBA300C", "Client", "InteractionDesigner", "FailedToRetrieveSystemChannelsFromServer", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToRetrieveSystemChannelsFromServer(Exception exception)
        {
            // The System Channels text is fixed; no server address or request detail is added to
            // it.
            var message = PelneRexExceptions.InteractionDesigner.FailedToRetrieveSystemChannelsFromServer;
            // Code 6BBA300C replaces the constructor default, and the caught exception is stored
            // through the base constructor.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-6BBA300C",
                ResourceKey = "FailedToRetrieveSystemChannelsFromServer",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // A null result from the invariant lookup leaves InvariantMessage null without
                // failing the factory.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRetrieveSystemChannelsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to retrieve System Seed groups from server
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToRetrieveSystemSeedGroupsFromServer'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-37D46FFF", "37D46FFF", "Client", "InteractionDesigner", "FailedToRetrieveSystemSeedGroupsFromServer", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToRetrieveSystemSeedGroupsFromServer(Exception exception)
        {
            // The System Seed groups retrieval uses code 37D46FFF, separate from the other two
            // retrieval codes.
            var message = PelneRexExceptions.InteractionDesigner.FailedToRetrieveSystemSeedGroupsFromServer;
            // As with the other retrieval factories, the caught exception is passed on unchanged.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-37D46FFF",
                ResourceKey = "FailedToRetrieveSystemSeedGroupsFromServer",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRetrieveSystemSeedGroupsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the instance with its final code 37D46FFF.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to run creation animation on interaction activity panel
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToRunCreationAnimationOnInteractionActivityPanel'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-220E6B4C", "220E6B4C", "Client", "InteractionDesigner", "FailedToRunCreationAnimationOnInteractionActivityPanel", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToRunCreationAnimationOnInteractionActivityPanel(Exception exception)
        {
            // The creation animation failure is reported with fixed text, and the animation's own
            // error is kept as the inner exception.
            var message = PelneRexExceptions.InteractionDesigner.FailedToRunCreationAnimationOnInteractionActivityPanel;
            // Code 220E6B4C identifies this failure among the activity panel factories, which each
            // carry their own code.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-220E6B4C",
                ResourceKey = "FailedToRunCreationAnimationOnInteractionActivityPanel",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant copy is looked up only when the resource class's Culture is not
                // the invariant UI culture.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRunCreationAnimationOnInteractionActivityPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to save last used folder settings
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToSaveLastUsedFolderSettings'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-7195F9C7", "7195F9C7", "Client", "InteractionDesigner", "FailedToSaveLastUsedFolderSettings", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToSaveLastUsedFolderSettings(Exception exception)
        {
            // Saving the last used folder settings has its own key, distinct from the folder id
            // get and set factories that take a setting name.
            var message = PelneRexExceptions.InteractionDesigner.FailedToSaveLastUsedFolderSettings;
            // Code 7195F9C7 is set together with the caught exception. No setting name is
            // recorded, unlike the two formatted folder factories.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-7195F9C7",
                ResourceKey = "FailedToSaveLastUsedFolderSettings",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSaveLastUsedFolderSettings", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result is returned, not thrown, as in every factory here.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to selected association provided
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToSelectedAssociationProvided'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-8BC23177", "8BC23177", "Client", "InteractionDesigner", "FailedToSelectedAssociationProvided", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToSelectedAssociationProvided(Exception exception)
        {
            // Key FailedToSelectedAssociationProvided is used exactly as spelled, and the
            // property, the ResourceKey value and the lookup literal must stay identical.
            var message = PelneRexExceptions.InteractionDesigner.FailedToSelectedAssociationProvided;
            // Code 8BC23177 and the caught exception are attached in one expression.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-8BC23177",
                ResourceKey = "FailedToSelectedAssociationProvided",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // A missing invariant entry under this key gives a null InvariantMessage and
                // leaves Message as read above.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSelectedAssociationProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to set configuration panel to one provided
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToSetConfigurationPanelToOneProvided'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-CE81F86", "CE81F86", "Client", "InteractionDesigner", "FailedToSetConfigurationPanelToOneProvided", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToSetConfigurationPanelToOneProvided(Exception exception)
        {
            // The code suffix CE81F86 has seven characters, and the attribute's second argument
            // repeats the same seven, so the two literals have to be kept identical.
            var message = PelneRexExceptions.InteractionDesigner.FailedToSetConfigurationPanelToOneProvided;
            // The configuration panel that failed to be set is not identified by this factory;
            // only the caught exception carries specifics.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-CE81F86",
                ResourceKey = "FailedToSetConfigurationPanelToOneProvided",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant text comes from the same key,
                // FailedToSetConfigurationPanelToOneProvided, read with
                // CultureInfo.InvariantCulture.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSetConfigurationPanelToOneProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to set folder id to configuration setting '{0}'
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToSetFolderIdToConfigurationSetting'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-604DD2C", "604DD2C", "Client", "InteractionDesigner", "FailedToSetFolderIdToConfigurationSetting", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToSetFolderIdToConfigurationSetting(Exception exception, object arg0)
        {
            // Like the get counterpart, the text is a template filled with arg0; for example, arg0
            // "FolderKey" yields a message ending in setting 'FolderKey'. The code suffix 604DD2C
            // has seven characters, and the attribute repeats the same seven.
            var message = string.Format(PelneRexExceptions.InteractionDesigner.FailedToSetFolderIdToConfigurationSetting, arg0);
            // The formatted text becomes Message, and the caught exception is attached as inner
            // before code 604DD2C is set.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-604DD2C",
                ResourceKey = "FailedToSetFolderIdToConfigurationSetting",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant template is formatted with the same arg0, using the current
                // culture because no format provider is passed. A null invariant template makes
                // string.Format throw ArgumentNullException here.
                ex.InvariantMessage = string.Format(PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSetFolderIdToConfigurationSetting", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Get and set failures for the folder id carry different codes, DD0DE069 and 604DD2C,
            // so the direction of the failed operation shows in the code.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to setup and show attribute list chooser
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToSetupAndShowAttributeListChooser'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-726B6EE4", "726B6EE4", "Client", "InteractionDesigner", "FailedToSetupAndShowAttributeListChooser", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToSetupAndShowAttributeListChooser(Exception exception)
        {
            // The attribute list chooser text is a fixed resource string, and the failed step is
            // not further identified.
            var message = PelneRexExceptions.InteractionDesigner.FailedToSetupAndShowAttributeListChooser;
            // Code 726B6EE4 is attached along with the caught exception from setting up or showing
            // the chooser.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-726B6EE4",
                ResourceKey = "FailedToSetupAndShowAttributeListChooser",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The literal FailedToSetupAndShowAttributeListChooser is the lookup name and must
                // stay equal to the property name.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToSetupAndShowAttributeListChooser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to start loading results for activity instance provided
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToStartLoadingResultsForActivityInstanceProvided'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-AC92EC32", "AC92EC32", "Client", "InteractionDesigner", "FailedToStartLoadingResultsForActivityInstanceProvided", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToStartLoadingResultsForActivityInstanceProvided(Exception exception)
        {
            // Starting to load results for an activity instance is separate from the LogSQL trace
            // tab loading above, which uses code 430B7A0B.
            var message = PelneRexExceptions.InteractionDesigner.FailedToStartLoadingResultsForActivityInstanceProvided;
            // Code AC92EC32 identifies this start-loading failure, and the caught exception
            // records its cause.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-AC92EC32",
                ResourceKey = "FailedToStartLoadingResultsForActivityInstanceProvided",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToStartLoadingResultsForActivityInstanceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata's result, typed as this class, is returned to the caller.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update activity panel image source based on current configuration
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-7D1AC181", "7D1AC181", "Client", "InteractionDesigner", "FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration(Exception exception)
        {
            // A long run of update factories starts here. Each wraps a caught exception under a
            // fixed text and its own code.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration;
            // Code 7D1AC181 marks the failure to update the activity panel image source.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-7D1AC181",
                ResourceKey = "FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant lookup uses the same long key as the property, character for
                // character.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateActivityPanelImageSourceBasedOnCurrentConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update Audience filters resolution level to match Selected Audiences default resolution level
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-EA1095CF", "EA1095CF", "Client", "InteractionDesigner", "FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel(Exception exception)
        {
            // Key
            // FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel
            // is the longest in this group. Its four copies must stay identical.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel;
            // Code EA1095CF is set with the caught exception. Which filters or levels were
            // involved is not part of the message.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-EA1095CF",
                ResourceKey = "FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // If the invariant resources lack this long key, InvariantMessage is null while
                // Message is still set.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateAudienceFiltersResolutionLevelToMatchSelectedAudiencesDefaultResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update contact rules tab
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateContactRulesTab'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-7248E7CF", "7248E7CF", "Client", "InteractionDesigner", "FailedToUpdateContactRulesTab", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateContactRulesTab(Exception exception)
        {
            // The contact rules tab text is fixed, and the caught exception carries the cause.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateContactRulesTab;
            // Code 7248E7CF replaces the constructor default through the initializer.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-7248E7CF",
                ResourceKey = "FailedToUpdateContactRulesTab",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // This invariant copy is stored only when the active Culture is not the invariant
                // UI culture.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateContactRulesTab", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update control from current properties
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateControlFromCurrentProperties'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-38A3430", "38A3430", "Client", "InteractionDesigner", "FailedToUpdateControlFromCurrentProperties", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateControlFromCurrentProperties(Exception exception)
        {
            // The code suffix 38A3430 has seven characters, and the attribute above repeats the
            // same seven, so both literals stay as written.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateControlFromCurrentProperties;
            // Updating a control from current properties (this factory) and from the current
            // trigger (next one) use separate codes, 38A3430 and 57F3E675.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-38A3430",
                ResourceKey = "FailedToUpdateControlFromCurrentProperties",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The literal FailedToUpdateControlFromCurrentProperties must match the property
                // name for the invariant lookup to find text.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateControlFromCurrentProperties", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update control from current trigger
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateControlFromCurrentTrigger'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-57F3E675", "57F3E675", "Client", "InteractionDesigner", "FailedToUpdateControlFromCurrentTrigger", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateControlFromCurrentTrigger(Exception exception)
        {
            // Three trigger-related update factories appear here. This one updates the control
            // from the trigger; the next one updates the trigger from the controls.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateControlFromCurrentTrigger;
            // Code 57F3E675 and the caught exception are attached together.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-57F3E675",
                ResourceKey = "FailedToUpdateControlFromCurrentTrigger",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateControlFromCurrentTrigger", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned instance is AddMetadata's result.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update current trigger based on current controls
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateCurrentTriggerBasedOnCurrentControls'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-29569F91", "29569F91", "Client", "InteractionDesigner", "FailedToUpdateCurrentTriggerBasedOnCurrentControls", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateCurrentTriggerBasedOnCurrentControls(Exception exception)
        {
            // Updating the trigger from the controls is the reverse direction of the factory above
            // and has its own code, 29569F91.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateCurrentTriggerBasedOnCurrentControls;
            // ResourceKey FailedToUpdateCurrentTriggerBasedOnCurrentControls names the entry both
            // Message and any InvariantMessage come from.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-29569F91",
                ResourceKey = "FailedToUpdateCurrentTriggerBasedOnCurrentControls",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant lookup uses CultureInfo.InvariantCulture regardless of the
                // resource class's Culture.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateCurrentTriggerBasedOnCurrentControls", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update header textblock for results window
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateHeaderTextblockForResultsWindow'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-E4B09B5F", "E4B09B5F", "Client", "InteractionDesigner", "FailedToUpdateHeaderTextblockForResultsWindow", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateHeaderTextblockForResultsWindow(Exception exception)
        {
            // The results window header text is read as fixed resource text, and no header value
            // is included.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateHeaderTextblockForResultsWindow;
            // Code E4B09B5F identifies the header update failure.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-E4B09B5F",
                ResourceKey = "FailedToUpdateHeaderTextblockForResultsWindow",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // A null from this lookup leaves InvariantMessage null and does not stop the
                // factory.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateHeaderTextblockForResultsWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update list of broadcast channels
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateListOfBroadcastChannels'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-DAF37E2D", "DAF37E2D", "Client", "InteractionDesigner", "FailedToUpdateListOfBroadcastChannels", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateListOfBroadcastChannels(Exception exception)
        {
            // Four channel and item list factories follow, for broadcast channels, channels for
            // selected offers, current channels and fulfillment items. Each has its own code.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateListOfBroadcastChannels;
            // Code DAF37E2D marks the broadcast channel list failure. The inner exception holds
            // the cause.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-DAF37E2D",
                ResourceKey = "FailedToUpdateListOfBroadcastChannels",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant text uses key FailedToUpdateListOfBroadcastChannels exactly as
                // spelled in the property.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateListOfBroadcastChannels", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update list of channels for selected offers
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateListOfChannelsForSelectedOffers'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-A235476F", "A235476F", "Client", "InteractionDesigner", "FailedToUpdateListOfChannelsForSelectedOffers", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateListOfChannelsForSelectedOffers(Exception exception)
        {
            // The selected-offers channel list uses code A235476F, separate from the offer channel
            // add and remove codes.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateListOfChannelsForSelectedOffers;
            // The caught exception and code are set in one object creation expression.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-A235476F",
                ResourceKey = "FailedToUpdateListOfChannelsForSelectedOffers",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateListOfChannelsForSelectedOffers", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result passes through AddMetadata before it is returned.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update list of current channels
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateListOfCurrentChannels'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-48FE0877", "48FE0877", "Client", "InteractionDesigner", "FailedToUpdateListOfCurrentChannels", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateListOfCurrentChannels(Exception exception)
        {
            // The current channels list failure uses code 48FE0877, distinct from the broadcast
            // and selected-offer lists.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateListOfCurrentChannels;
            // As elsewhere, the initializer overrides the default code set in the constructor.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-48FE0877",
                ResourceKey = "FailedToUpdateListOfCurrentChannels",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant copy is added only in a non-invariant session.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateListOfCurrentChannels", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update list of fulfillment items
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateListOfFulfillmentItems'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-7C581CB4", "7C581CB4", "Client", "InteractionDesigner", "FailedToUpdateListOfFulfillmentItems", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateListOfFulfillmentItems(Exception exception)
        {
            // Fulfillment item list updates report under code 7C581CB4 with fixed text.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateListOfFulfillmentItems;
            // The caught exception is passed to the base constructor with the text read above.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-7C581CB4",
                ResourceKey = "FailedToUpdateListOfFulfillmentItems",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The literal must equal FailedToUpdateListOfFulfillmentItems for the invariant
                // lookup to succeed.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateListOfFulfillmentItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update outputs tab
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateOutputsTab'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-8ABAF252", "8ABAF252", "Client", "InteractionDesigner", "FailedToUpdateOutputsTab", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateOutputsTab(Exception exception)
        {
            // The outputs tab update failure has its own key and code, 8ABAF252.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateOutputsTab;
            // The initializer sets ExceptionCode and ResourceKey after construction, replacing
            // 0000000 and DynamicMessage.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-8ABAF252",
                ResourceKey = "FailedToUpdateOutputsTab",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateOutputsTab", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new instance is returned for every call.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update plan results within workflow results window
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdatePlanResultsWithinWorkflowResultsWindow'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-7E415BD2", "7E415BD2", "Client", "InteractionDesigner", "FailedToUpdatePlanResultsWithinWorkflowResultsWindow", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdatePlanResultsWithinWorkflowResultsWindow(Exception exception)
        {
            // Plan results within the workflow results window (code 7E415BD2) and viewing plan
            // results of an Interaction (code FF41D68B) are reported separately.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdatePlanResultsWithinWorkflowResultsWindow;
            // The caught exception records why updating the plan results failed.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-7E415BD2",
                ResourceKey = "FailedToUpdatePlanResultsWithinWorkflowResultsWindow",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant lookup key matches the property name
                // FailedToUpdatePlanResultsWithinWorkflowResultsWindow.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdatePlanResultsWithinWorkflowResultsWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update preview image
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdatePreviewImage'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-504F3446", "504F3446", "Client", "InteractionDesigner", "FailedToUpdatePreviewImage", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdatePreviewImage(Exception exception)
        {
            // The preview image text is fixed, and no image identifier is added.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdatePreviewImage;
            // Code 504F3446 is attached along with the caught exception.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-504F3446",
                ResourceKey = "FailedToUpdatePreviewImage",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // In an invariant session this lookup is skipped and InvariantMessage is left as
                // the base left it.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdatePreviewImage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update recurrence editor properties based on current controls
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-E73392F4", "E73392F4", "Client", "InteractionDesigner", "FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls(Exception exception)
        {
            // Updating the recurrence editor properties from the controls is the counterpart of
            // clearing them, code 47F09FEA, and uses code E73392F4.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls;
            // The caught exception is stored through the base constructor, and the code then
            // replaces the default.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-E73392F4",
                ResourceKey = "FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees the final code E73392F4.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update results for selected Audience activity
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateResultsForSelectedAudienceActivity'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-363651C4", "363651C4", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedAudienceActivity", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateResultsForSelectedAudienceActivity(Exception exception)
        {
            // The selected Audience activity results failure uses code 363651C4, separate from
            // viewing results for an Audience instance, code B15576DC.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedAudienceActivity;
            // The caught exception travels with the new one as inner.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-363651C4",
                ResourceKey = "FailedToUpdateResultsForSelectedAudienceActivity",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The literal FailedToUpdateResultsForSelectedAudienceActivity must stay identical
                // to the property name.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update Segment Summary grid column chooser
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateSegmentSummaryGridColumnChooser'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-1842F423", "1842F423", "Client", "InteractionDesigner", "FailedToUpdateSegmentSummaryGridColumnChooser", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateSegmentSummaryGridColumnChooser(Exception exception)
        {
            // The segment summary grid column chooser failure shares a subject with
            // FailedToAddSegmentSummaryColumn but has its own code, 1842F423.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateSegmentSummaryGridColumnChooser;
            // Code 1842F423 and the caught exception are set together.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-1842F423",
                ResourceKey = "FailedToUpdateSegmentSummaryGridColumnChooser",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // A missing invariant entry gives a null InvariantMessage and leaves the rest of
                // the instance intact.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSegmentSummaryGridColumnChooser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update selected results panel
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateSelectedResultsPanel'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-A06C62D2", "A06C62D2", "Client", "InteractionDesigner", "FailedToUpdateSelectedResultsPanel", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateSelectedResultsPanel(Exception exception)
        {
            // The selected results panel update has fixed text and code A06C62D2.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateSelectedResultsPanel;
            // The initializer reassigns ResourceFileName and ResourceGroupName the values the
            // constructor already set; only the code and key change.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-A06C62D2",
                ResourceKey = "FailedToUpdateSelectedResultsPanel",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSelectedResultsPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives AddMetadata's result.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update sink label after connection has been added to this designer element
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-DE493348", "DE493348", "Client", "InteractionDesigner", "FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement(Exception exception)
        {
            // Two sink label factories follow. This one runs after a connection is added (code
            // DE493348), and the next covers the activity panel's own label (code 2D17B3D6).
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement;
            // The caught exception holds the cause of the sink label failure.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-DE493348",
                ResourceKey = "FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The literal
                // FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement is the
                // lookup name used for the invariant text.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update sink label for this activity panel
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateSinkLabelForThisActivityPanel'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-2D17B3D6", "2D17B3D6", "Client", "InteractionDesigner", "FailedToUpdateSinkLabelForThisActivityPanel", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateSinkLabelForThisActivityPanel(Exception exception)
        {
            // The activity panel's sink label failure uses code 2D17B3D6, separate from the
            // connection-triggered update above.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateSinkLabelForThisActivityPanel;
            // Code and inner exception are attached in one expression.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-2D17B3D6",
                ResourceKey = "FailedToUpdateSinkLabelForThisActivityPanel",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSinkLabelForThisActivityPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A fresh instance is returned, so the two sink label failures never share an
            // exception object.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update slots list
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateSlotsList'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-6CFA8B7C", "6CFA8B7C", "Client", "InteractionDesigner", "FailedToUpdateSlotsList", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateSlotsList(Exception exception)
        {
            // The slots list text is fixed, and which slots were involved is not recorded.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateSlotsList;
            // Code 6CFA8B7C replaces the constructor default.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-6CFA8B7C",
                ResourceKey = "FailedToUpdateSlotsList",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant lookup runs only for a non-invariant Culture.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSlotsList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to update view of selected values to show/hide raw value
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToUpdateViewOfSelectedValuesToShowhideRawValue'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-7BDB50B3", "7BDB50B3", "Client", "InteractionDesigner", "FailedToUpdateViewOfSelectedValuesToShowhideRawValue", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToUpdateViewOfSelectedValuesToShowhideRawValue(Exception exception)
        {
            // Key FailedToUpdateViewOfSelectedValuesToShowhideRawValue is used exactly as spelled
            // in all four places.
            var message = PelneRexExceptions.InteractionDesigner.FailedToUpdateViewOfSelectedValuesToShowhideRawValue;
            // Code 7BDB50B3 and the caught exception are set on creation.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-7BDB50B3",
                ResourceKey = "FailedToUpdateViewOfSelectedValuesToShowhideRawValue",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // If this lookup finds no entry, InvariantMessage is null.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateViewOfSelectedValuesToShowhideRawValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to view plan results of Interaction
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToViewPlanResultsOfInteraction'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-FF41D68B", "FF41D68B", "Client", "InteractionDesigner", "FailedToViewPlanResultsOfInteraction", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToViewPlanResultsOfInteraction(Exception exception)
        {
            // Several view-results factories follow, for plan results of an Interaction, an
            // activity, an Association, an Interaction and an Audience instance, plus a workflow
            // instance report. Each has its own code.
            var message = PelneRexExceptions.InteractionDesigner.FailedToViewPlanResultsOfInteraction;
            // Code FF41D68B marks the plan results view failure.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-FF41D68B",
                ResourceKey = "FailedToViewPlanResultsOfInteraction",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewPlanResultsOfInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result is returned rather than thrown.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to view results for activity
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToViewResultsForActivity'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-657DA7E1", "657DA7E1", "Client", "InteractionDesigner", "FailedToViewResultsForActivity", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToViewResultsForActivity(Exception exception)
        {
            // Viewing results for an activity uses code 657DA7E1, separate from the start-loading
            // failure, code AC92EC32.
            var message = PelneRexExceptions.InteractionDesigner.FailedToViewResultsForActivity;
            // The caught exception carries the cause of the view failure.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-657DA7E1",
                ResourceKey = "FailedToViewResultsForActivity",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The literal FailedToViewResultsForActivity must match the property name read
                // above.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewResultsForActivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to view results for Association in Interaction
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToViewResultsForAssociationInInteraction'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-18C479B6", "18C479B6", "Client", "InteractionDesigner", "FailedToViewResultsForAssociationInInteraction", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToViewResultsForAssociationInInteraction(Exception exception)
        {
            // The Association-in-Interaction view failure uses code 18C479B6.
            var message = PelneRexExceptions.InteractionDesigner.FailedToViewResultsForAssociationInInteraction;
            // As in the other view factories, the caught exception goes to the base constructor
            // with the text.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-18C479B6",
                ResourceKey = "FailedToViewResultsForAssociationInInteraction",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewResultsForAssociationInInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the instance with code 18C479B6.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to view results for Interaction
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToViewResultsForInteraction'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-3D1FDD5E", "3D1FDD5E", "Client", "InteractionDesigner", "FailedToViewResultsForInteraction", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToViewResultsForInteraction(Exception exception)
        {
            // Viewing results for an Interaction as a whole uses code 3D1FDD5E, distinct from the
            // Association and activity views.
            var message = PelneRexExceptions.InteractionDesigner.FailedToViewResultsForInteraction;
            // The initializer sets code and key once the base constructor has stored the message
            // and inner exception.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-3D1FDD5E",
                ResourceKey = "FailedToViewResultsForInteraction",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The invariant copy is stored only when the active Culture differs from the
                // invariant UI culture.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewResultsForInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to view results for provided Audience instance
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToViewResultsForProvidedAudienceInstance'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-B15576DC", "B15576DC", "Client", "InteractionDesigner", "FailedToViewResultsForProvidedAudienceInstance", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToViewResultsForProvidedAudienceInstance(Exception exception)
        {
            // Viewing results for an Audience instance uses code B15576DC, separate from 363651C4
            // for updating results of a selected Audience activity.
            var message = PelneRexExceptions.InteractionDesigner.FailedToViewResultsForProvidedAudienceInstance;
            // The caught exception is kept as inner, and Message is the fixed text.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-B15576DC",
                ResourceKey = "FailedToViewResultsForProvidedAudienceInstance",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The literal FailedToViewResultsForProvidedAudienceInstance is the lookup name
                // for the invariant text.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewResultsForProvidedAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Failed to view selected workflow instance report
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'FailedToViewSelectedWorkflowInstanceReport'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-321A3806", "321A3806", "Client", "InteractionDesigner", "FailedToViewSelectedWorkflowInstanceReport", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException FailedToViewSelectedWorkflowInstanceReport(Exception exception)
        {
            // The workflow instance report view failure uses code 321A3806.
            var message = PelneRexExceptions.InteractionDesigner.FailedToViewSelectedWorkflowInstanceReport;
            // Code and caught exception are attached together in the object creation expression.
            var ex = new InteractionDesignerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-InteractionDesigner-321A3806",
                ResourceKey = "FailedToViewSelectedWorkflowInstanceReport",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewSelectedWorkflowInstanceReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The last of the wrapping factories; the two that follow take no caught exception.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// IDataFlowActivity provided to view Audience instance has null workflow
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-1969AC4E", "1969AC4E", "Client", "InteractionDesigner", "IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow()
        {
            // This factory takes no arguments and reports a condition the caller detected itself,
            // so the message-only constructor is used below.
            var message = PelneRexExceptions.InteractionDesigner.IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow;
            // Without an inner exception, code 1969AC4E and the resource text are the only details
            // the exception carries.
            var ex = new InteractionDesignerPelneRexException(message)
            {
                ExceptionCode = "Client-InteractionDesigner-1969AC4E",
                ResourceKey = "IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // The literal IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow must
                // stay identical to the property and ResourceKey copies.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("IdataflowactivityProvidedToViewAudienceInstanceHasNullWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Nothing is thrown here; the caller throws the returned instance, which fills in the
            // stack trace at that point.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }

        /// <summary>
        /// Selected trigger type is not supported
        /// </summary>
        ///
        /// <remarks>
        /// Based on resource key 'SelectedTriggerTypeIsNotSupported'.
        /// </remarks>
        [ExceptionDisplay("Client-InteractionDesigner-C17EF7A8", "C17EF7A8", "Client", "InteractionDesigner", "SelectedTriggerTypeIsNotSupported", "InteractionDesignerPelneRexException")]
        public static InteractionDesignerPelneRexException SelectedTriggerTypeIsNotSupported()
        {
            // Like the other parameterless factories, every call yields the same text and code,
            // C17EF7A8; only the culture check can vary the result.
            var message = PelneRexExceptions.InteractionDesigner.SelectedTriggerTypeIsNotSupported;
            // The message-only constructor sets the defaults, and the initializer then replaces
            // them with code C17EF7A8 and key SelectedTriggerTypeIsNotSupported.
            var ex = new InteractionDesignerPelneRexException(message)
            {
                ExceptionCode = "Client-InteractionDesigner-C17EF7A8",
                ResourceKey = "SelectedTriggerTypeIsNotSupported",
                ResourceFileName = "InteractionDesigner",
                ResourceGroupName = "Client",
            };
            if (PelneRexExceptions.InteractionDesigner.Culture.IsInvariantUICulture() == false)
            {
                // A missing invariant entry under this key leaves InvariantMessage null while
                // Message stays set.
                ex.InvariantMessage = PelneRexExceptions.InteractionDesigner.ResourceManager.GetString("SelectedTriggerTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As with every factory, the caller receives AddMetadata's result, typed as
            // InteractionDesignerPelneRexException.
            return ex.AddMetadata<InteractionDesignerPelneRexException>();
        }
    }
}
