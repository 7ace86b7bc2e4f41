/*
 * Builds InteractionDesignerUserException objects that carry a localized message together with an
 * exception code, a resource key, a resource file name and a resource group name. Each named
 * factory reads its text from the UserExceptions.InteractionDesigner resource class and sets those
 * four properties in an object initializer, which overrides the generic defaults the constructors
 * assign. When that class's Culture is not reported as the invariant UI culture, the factory also
 * stores the invariant-culture text for the same key in InvariantMessage. AddMetadata is the last
 * call in every factory. The factories only build and return the exception, so throwing it is left
 * to the caller.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// All three constructors assign the same generic values: file "InteractionDesigner", group
    /// "Client", key "DynamicMessage" and the zero-suffixed code. The named factories replace the
    /// key and code afterwards. An instance created directly through a constructor therefore always
    /// reports the generic code and the DynamicMessage key.
    /// </summary>
    public class InteractionDesignerUserException :
        UserException
    {
        /// <summary>
        /// No message is passed on, so the base is built by its parameterless constructor. Only the
        /// four default properties identify the error, and InvariantMessage is not touched here.
        /// </summary>
        public InteractionDesignerUserException()
        {
            this.ResourceFileName = "InteractionDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-InteractionDesigner-0000000";
        }

        /// <summary>
        /// The caller's text goes straight to the base as the message, without any resource lookup.
        /// The wording is therefore used exactly as supplied, whatever culture is active, and no
        /// invariant copy is produced.
        /// </summary>
        public InteractionDesignerUserException(string message) : base(message)
        {
            this.ResourceFileName = "InteractionDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-InteractionDesigner-0000000";
        }

        /// <summary>
        /// Assigns the same defaults as the other constructors and forwards the caught exception to
        /// the base as the inner exception. The original failure stays reachable from the new
        /// object.
        /// </summary>
        public InteractionDesignerUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "InteractionDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-InteractionDesigner-0000000";
        }

        /// <summary>
        /// Free-text path: it keeps the constructor's DynamicMessage key and zero-suffixed code, so
        /// every message built this way shares one code. Unlike the resource-backed factories
        /// below, it never sets InvariantMessage. The attribute's first argument equals the code
        /// the constructor assigns; if either changes, the two must be changed together to stay in
        /// step.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-0000000", "0000000", "Client", "InteractionDesigner", "WithMessage", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException WithMessage(string message)
        {
            return new InteractionDesignerUserException(message).AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This overload also attaches a caught exception as the inner exception, and it carries no
        /// ExceptionDisplay attribute. Otherwise it produces the same DynamicMessage key and
        /// zero-suffixed code as the single-argument WithMessage, and it goes through AddMetadata
        /// in the same way.
        /// </summary>
        public static InteractionDesignerUserException WithMessage(string message, Exception exception)
        {
            return new InteractionDesignerUserException(message, exception).AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments and wraps no inner exception. The attribute's first argument
        /// repeats the ExceptionCode set in the body, and its second is that code's last segment.
        /// The third and fourth match ResourceGroupName and ResourceFileName, and the fifth is the
        /// method name, which here is also the resource key. If one of these is edited without the
        /// others, the attribute describes a code that the instance no longer carries.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-21F427A0", "21F427A0", "Client", "InteractionDesigner", "ActivityIsNotCurrentlySupported", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException ActivityIsNotCurrentlySupported() 
        {
            // The message is read from a property of UserExceptions.InteractionDesigner, so its
            // wording is whatever that resource class supplies for its current culture at the time
            // of the call. The string is handed to the base constructor as the message.
            var text = UserExceptions.InteractionDesigner.ActivityIsNotCurrentlySupported;
            // An object initializer runs after the constructor body. ExceptionCode and ResourceKey
            // here therefore replace the constructor's DynamicMessage defaults, while
            // ResourceFileName and ResourceGroupName are set again to the values the constructor
            // already gave them.
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-21F427A0", ResourceKey = "ActivityIsNotCurrentlySupported", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            // The invariant lookup happens only when the resource class's Culture is not reported
            // as the invariant UI culture. When the check fails, InvariantMessage keeps whatever
            // value the base type leaves in it, and Message is the only text set.
            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture returns the
                // neutral-resource string for the named key. If no resource has that name it
                // returns null, so a key literal that differs from the resource name would leave
                // InvariantMessage null without any error being raised.
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("ActivityIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Because AddMetadata is generic over this type, the result stays typed as
            // InteractionDesignerUserException and can be returned without a cast. It is called
            // after every property, InvariantMessage included, has been assigned, so it works on a
            // fully populated instance.
            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This follows the same pattern as ActivityIsNotCurrentlySupported, with no inner
        /// exception. The property read, the ResourceKey value and the GetString key all use the
        /// name ActivityMustBeConnectedToWorkflowToViewResults. The code string appears both in the
        /// attribute and in the initializer, so renaming or recoding touches several literals that
        /// must agree.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-16790DA4", "16790DA4", "Client", "InteractionDesigner", "ActivityMustBeConnectedToWorkflowToViewResults", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException ActivityMustBeConnectedToWorkflowToViewResults() 
        {
            var text = UserExceptions.InteractionDesigner.ActivityMustBeConnectedToWorkflowToViewResults;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-16790DA4", ResourceKey = "ActivityMustBeConnectedToWorkflowToViewResults", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("ActivityMustBeConnectedToWorkflowToViewResults", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory for the ChosenFileIsNotSupported resource. The localized
        /// text becomes the message. The invariant copy is fetched by the same key only when the
        /// resource class's culture is not the invariant one. The code literal is shared with the
        /// attribute above and must stay identical.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-70830D93", "70830D93", "Client", "InteractionDesigner", "ChosenFileIsNotSupported", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException ChosenFileIsNotSupported() 
        {
            var text = UserExceptions.InteractionDesigner.ChosenFileIsNotSupported;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-70830D93", ResourceKey = "ChosenFileIsNotSupported", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("ChosenFileIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes the caught exception and passes it, together with the localized text, to the
        /// two-argument constructor, so InnerException keeps the original failure.
        /// FailedToAddSelectedValuesToList serves as property name, resource key and invariant
        /// lookup key. The initializer replaces the default code with the one named in the
        /// attribute.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-50E75D2D", "50E75D2D", "Client", "InteractionDesigner", "FailedToAddSelectedValuesToList", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToAddSelectedValuesToList(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToAddSelectedValuesToList;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-50E75D2D", ResourceKey = "FailedToAddSelectedValuesToList", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToAddSelectedValuesToList", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No exception parameter is taken here, even though the neighbouring Failed… factories
        /// accept one, so the result carries no inner exception. Its text and invariant copy come
        /// from the FailedToApplyChangesToBlockConfiguration resource entry. The code is set both
        /// here and in the attribute.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-82DF349B", "82DF349B", "Client", "InteractionDesigner", "FailedToApplyChangesToBlockConfiguration", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToApplyChangesToBlockConfiguration() 
        {
            var text = UserExceptions.InteractionDesigner.FailedToApplyChangesToBlockConfiguration;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-82DF349B", ResourceKey = "FailedToApplyChangesToBlockConfiguration", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToApplyChangesToBlockConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The caller's exception is attached as the inner exception through the (message, inner)
        /// constructor. The message text comes from FailedToCallUpDynamicContentResultsDialog in
        /// the current resource culture. An invariant-culture copy under the same key is added
        /// unless that culture is the invariant one.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-62BC30BD", "62BC30BD", "Client", "InteractionDesigner", "FailedToCallUpDynamicContentResultsDialog", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToCallUpDynamicContentResultsDialog(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToCallUpDynamicContentResultsDialog;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-62BC30BD", ResourceKey = "FailedToCallUpDynamicContentResultsDialog", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCallUpDynamicContentResultsDialog", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This wraps the supplied exception as the inner exception. The resource key and the
        /// GetString key are both FailedToCallUpWorkflowResultsWindow, and the attribute's second
        /// argument is the trailing segment of the code assigned in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-B5435FC8", "B5435FC8", "Client", "InteractionDesigner", "FailedToCallUpWorkflowResultsWindow", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToCallUpWorkflowResultsWindow(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToCallUpWorkflowResultsWindow;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-B5435FC8", ResourceKey = "FailedToCallUpWorkflowResultsWindow", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCallUpWorkflowResultsWindow", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The exception argument becomes InnerException; the method neither inspects nor modifies
        /// it. The text is read from FailedToCancelWizard. As in every resource-backed factory
        /// here, AddMetadata runs only after InvariantMessage has had its chance to be filled.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-7B718071", "7B718071", "Client", "InteractionDesigner", "FailedToCancelWizard", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToCancelWizard(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToCancelWizard;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-7B718071", ResourceKey = "FailedToCancelWizard", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCancelWizard", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This attaches the caught exception and uses the FailedToCopyHelperTextToClipboard
        /// resource for both the localized message and the invariant copy. The group and file names
        /// set in the initializer equal the third and fourth attribute arguments.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-2262DDFD", "2262DDFD", "Client", "InteractionDesigner", "FailedToCopyHelperTextToClipboard", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToCopyHelperTextToClipboard(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToCopyHelperTextToClipboard;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-2262DDFD", ResourceKey = "FailedToCopyHelperTextToClipboard", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCopyHelperTextToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The inner exception is taken from the caller. The message and the invariant text are
        /// looked up under FailedToCopySegmentSummaryGridToClipboard. The code written in the
        /// initializer overrides the zero-suffixed default from the constructor and matches the
        /// attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-54B72431", "54B72431", "Client", "InteractionDesigner", "FailedToCopySegmentSummaryGridToClipboard", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToCopySegmentSummaryGridToClipboard(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToCopySegmentSummaryGridToClipboard;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-54B72431", ResourceKey = "FailedToCopySegmentSummaryGridToClipboard", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCopySegmentSummaryGridToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This wraps a caught exception. The key FailedToCopySqlTraceLogToClipboard is written
        /// three times: in the property access, in ResourceKey and in the GetString call. All three
        /// must name the same resource for the message and the invariant copy to correspond.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-93535E2D", "93535E2D", "Client", "InteractionDesigner", "FailedToCopySqlTraceLogToClipboard", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToCopySqlTraceLogToClipboard(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToCopySqlTraceLogToClipboard;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-93535E2D", ResourceKey = "FailedToCopySqlTraceLogToClipboard", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCopySqlTraceLogToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The supplied exception is preserved as the inner exception. The text comes from
        /// FailedToCreateJobToGenerateWaterfallReport, and the invariant lookup uses the same name
        /// only when the current resource culture is not invariant.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-618A7403", "618A7403", "Client", "InteractionDesigner", "FailedToCreateJobToGenerateWaterfallReport", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToCreateJobToGenerateWaterfallReport(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToCreateJobToGenerateWaterfallReport;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-618A7403", ResourceKey = "FailedToCreateJobToGenerateWaterfallReport", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCreateJobToGenerateWaterfallReport", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This forwards the caller's exception as the inner exception. The resource key
        /// FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance is also the
        /// attribute's fifth argument. The code set here replaces the constructor's DynamicMessage
        /// code before AddMetadata runs.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-7464255C", "7464255C", "Client", "InteractionDesigner", "FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-7464255C", ResourceKey = "FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The inner exception comes from the parameter, and the message comes from
        /// FailedToFinishWizardAndCreateInteraction. If the resource class's culture is invariant,
        /// the lookup is skipped and only the message is set from this entry.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-7F60FC6D", "7F60FC6D", "Client", "InteractionDesigner", "FailedToFinishWizardAndCreateInteraction", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToFinishWizardAndCreateInteraction(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToFinishWizardAndCreateInteraction;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-7F60FC6D", ResourceKey = "FailedToFinishWizardAndCreateInteraction", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToFinishWizardAndCreateInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This wraps the caught exception. Text and invariant copy are read from
        /// FailedToLoadChosenOfferIntoNewActivity. The initializer sets file and group to the
        /// values the constructor already assigned, so only the code and key actually change.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-F00B49B7", "F00B49B7", "Client", "InteractionDesigner", "FailedToLoadChosenOfferIntoNewActivity", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToLoadChosenOfferIntoNewActivity(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToLoadChosenOfferIntoNewActivity;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-F00B49B7", ResourceKey = "FailedToLoadChosenOfferIntoNewActivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToLoadChosenOfferIntoNewActivity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The exception argument is forwarded as the inner exception. The resource key
        /// FailedToLoadChosenSubscriptionGroupIntoNewActivity drives both lookups. The code literal
        /// is identical in the attribute and the initializer and is used verbatim in both places.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-8C34B57", "8C34B57", "Client", "InteractionDesigner", "FailedToLoadChosenSubscriptionGroupIntoNewActivity", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToLoadChosenSubscriptionGroupIntoNewActivity(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToLoadChosenSubscriptionGroupIntoNewActivity;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-8C34B57", ResourceKey = "FailedToLoadChosenSubscriptionGroupIntoNewActivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToLoadChosenSubscriptionGroupIntoNewActivity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This attaches the caller's exception and uses FailedToRefreshListOfInstances for the
        /// localized and invariant texts. Because the initializer runs after the constructor, the
        /// code reported is the one set here rather than the zero-suffixed default.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-EF3769F4", "EF3769F4", "Client", "InteractionDesigner", "FailedToRefreshListOfInstances", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToRefreshListOfInstances(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToRefreshListOfInstances;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-EF3769F4", ResourceKey = "FailedToRefreshListOfInstances", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRefreshListOfInstances", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The inner exception is preserved. The message comes from
        /// FailedToRefreshResultsForCurrentWorkflowActivity, and the invariant lookup under that
        /// key runs only for a non-invariant resource culture. The code here must stay equal to the
        /// attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-54F1E9F", "54F1E9F", "Client", "InteractionDesigner", "FailedToRefreshResultsForCurrentWorkflowActivity", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToRefreshResultsForCurrentWorkflowActivity(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToRefreshResultsForCurrentWorkflowActivity;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-54F1E9F", ResourceKey = "FailedToRefreshResultsForCurrentWorkflowActivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRefreshResultsForCurrentWorkflowActivity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This wraps the supplied exception.
        /// FailedToRemoveSelectedActivitiesFromCurrentInteraction is used as property, resource key
        /// and GetString name, so the message and InvariantMessage come from the same resource
        /// entry in two cultures.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-C8D80799", "C8D80799", "Client", "InteractionDesigner", "FailedToRemoveSelectedActivitiesFromCurrentInteraction", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToRemoveSelectedActivitiesFromCurrentInteraction(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToRemoveSelectedActivitiesFromCurrentInteraction;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-C8D80799", ResourceKey = "FailedToRemoveSelectedActivitiesFromCurrentInteraction", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveSelectedActivitiesFromCurrentInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The caller's exception becomes InnerException. The text is read from
        /// FailedToRemoveSelectedValuesFromList. AddMetadata is applied last, after the optional
        /// invariant copy has been stored.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-3751A0FF", "3751A0FF", "Client", "InteractionDesigner", "FailedToRemoveSelectedValuesFromList", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToRemoveSelectedValuesFromList(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToRemoveSelectedValuesFromList;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-3751A0FF", ResourceKey = "FailedToRemoveSelectedValuesFromList", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRemoveSelectedValuesFromList", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This attaches the caught exception as the inner exception and reads
        /// FailedToRollbackSelectedWorkflowInstance for the message. When the resource culture is
        /// not invariant, the neutral-resource text for that key is stored as InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-FBA0AECD", "FBA0AECD", "Client", "InteractionDesigner", "FailedToRollbackSelectedWorkflowInstance", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToRollbackSelectedWorkflowInstance(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToRollbackSelectedWorkflowInstance;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-FBA0AECD", ResourceKey = "FailedToRollbackSelectedWorkflowInstance", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToRollbackSelectedWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The inner exception is taken from the parameter. The key
        /// FailedToUpdateResultsForSelectedAudienceActivity selects the text. The attribute's last
        /// argument names this class, matching the type the method builds and returns.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-363651C4", "363651C4", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedAudienceActivity", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToUpdateResultsForSelectedAudienceActivity(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedAudienceActivity;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-363651C4", ResourceKey = "FailedToUpdateResultsForSelectedAudienceActivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This wraps the caught exception. The resource entry
        /// FailedToUpdateResultsForSelectedBroadcastActivity supplies the message and, for a
        /// non-invariant culture, the invariant copy. The code in the initializer must match the
        /// attribute.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-E006EC1F", "E006EC1F", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedBroadcastActivity", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToUpdateResultsForSelectedBroadcastActivity(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedBroadcastActivity;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-E006EC1F", ResourceKey = "FailedToUpdateResultsForSelectedBroadcastActivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedBroadcastActivity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The supplied exception is kept as InnerException. The text comes from
        /// FailedToUpdateResultsForSelectedFulfillmentActivity. The code and key set here override
        /// the constructor defaults because the initializer runs after the constructor body.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-C213A05E", "C213A05E", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedFulfillmentActivity", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToUpdateResultsForSelectedFulfillmentActivity(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedFulfillmentActivity;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-C213A05E", ResourceKey = "FailedToUpdateResultsForSelectedFulfillmentActivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedFulfillmentActivity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This forwards the caller's exception as the inner exception.
        /// FailedToUpdateResultsForSelectedTranspromoActivity is the key for the localized message
        /// and for the invariant lookup, and it is also the ResourceKey stored on the instance.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-3FC6C5BD", "3FC6C5BD", "Client", "InteractionDesigner", "FailedToUpdateResultsForSelectedTranspromoActivity", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToUpdateResultsForSelectedTranspromoActivity(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToUpdateResultsForSelectedTranspromoActivity;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-3FC6C5BD", ResourceKey = "FailedToUpdateResultsForSelectedTranspromoActivity", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateResultsForSelectedTranspromoActivity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// The inner exception comes from the argument. The message comes from
        /// FailedToUpdateSegmentSummaryListView, and the invariant copy under that name is added
        /// only when the resource class's culture is not invariant.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-F9E91181", "F9E91181", "Client", "InteractionDesigner", "FailedToUpdateSegmentSummaryListView", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToUpdateSegmentSummaryListView(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToUpdateSegmentSummaryListView;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-F9E91181", ResourceKey = "FailedToUpdateSegmentSummaryListView", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToUpdateSegmentSummaryListView", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This wraps the caught exception. It reads FailedToViewCurrentAudienceInstance for its
        /// text. After the optional invariant lookup, the instance passes through AddMetadata and
        /// is returned typed as this class.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-CD6E4F39", "CD6E4F39", "Client", "InteractionDesigner", "FailedToViewCurrentAudienceInstance", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToViewCurrentAudienceInstance(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToViewCurrentAudienceInstance;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-CD6E4F39", ResourceKey = "FailedToViewCurrentAudienceInstance", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewCurrentAudienceInstance", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is the last factory here that takes an exception; it is forwarded as the inner
        /// exception. The resource key FailedToViewCurrentWorkflowInstance feeds both the message
        /// and InvariantMessage, and the code matches the attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-AD172D26", "AD172D26", "Client", "InteractionDesigner", "FailedToViewCurrentWorkflowInstance", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FailedToViewCurrentWorkflowInstance(Exception exception) 
        {
            var text = UserExceptions.InteractionDesigner.FailedToViewCurrentWorkflowInstance;
            var result = new InteractionDesignerUserException(text, exception) { ExceptionCode = "Client-InteractionDesigner-AD172D26", ResourceKey = "FailedToViewCurrentWorkflowInstance", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FailedToViewCurrentWorkflowInstance", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments, so there is no inner exception. The text comes from
        /// FulfillmentDefinitionHasNotBeenConfiguredForThisChannel. The code assigned here replaces
        /// the constructor default and is the same literal as in the attribute above.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-C6B553BC", "C6B553BC", "Client", "InteractionDesigner", "FulfillmentDefinitionHasNotBeenConfiguredForThisChannel", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException FulfillmentDefinitionHasNotBeenConfiguredForThisChannel() 
        {
            var text = UserExceptions.InteractionDesigner.FulfillmentDefinitionHasNotBeenConfiguredForThisChannel;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-C6B553BC", ResourceKey = "FulfillmentDefinitionHasNotBeenConfiguredForThisChannel", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("FulfillmentDefinitionHasNotBeenConfiguredForThisChannel", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory. The message is read from
        /// NoInteractionIsAvailableToShowResults, and the same key is stored as ResourceKey and
        /// used for the invariant-culture lookup when the resource culture is not invariant.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-EEDC0018", "EEDC0018", "Client", "InteractionDesigner", "NoInteractionIsAvailableToShowResults", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException NoInteractionIsAvailableToShowResults() 
        {
            var text = UserExceptions.InteractionDesigner.NoInteractionIsAvailableToShowResults;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-EEDC0018", ResourceKey = "NoInteractionIsAvailableToShowResults", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("NoInteractionIsAvailableToShowResults", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is attached. The text and invariant copy come from
        /// NoInteractionReportsAreAvailable. Group and file are reassigned to the values the
        /// constructor already set, so only the code and key differ from a directly constructed
        /// instance.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-EDF7762D", "EDF7762D", "Client", "InteractionDesigner", "NoInteractionReportsAreAvailable", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException NoInteractionReportsAreAvailable() 
        {
            var text = UserExceptions.InteractionDesigner.NoInteractionReportsAreAvailable;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-EDF7762D", ResourceKey = "NoInteractionReportsAreAvailable", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("NoInteractionReportsAreAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory for NoWorkflowInstanceHasBeenSelected. The code literal
        /// here and in the attribute are identical and are used verbatim. AddMetadata runs after
        /// the optional invariant message is set.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-331E0A6", "331E0A6", "Client", "InteractionDesigner", "NoWorkflowInstanceHasBeenSelected", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException NoWorkflowInstanceHasBeenSelected() 
        {
            var text = UserExceptions.InteractionDesigner.NoWorkflowInstanceHasBeenSelected;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-331E0A6", ResourceKey = "NoWorkflowInstanceHasBeenSelected", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("NoWorkflowInstanceHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. The long key
        /// OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere
        /// is written in the property access, the ResourceKey, the GetString call and the
        /// attribute. All four must agree for the message, InvariantMessage and attribute to
        /// describe the same entry.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-4598B5A3", "4598B5A3", "Client", "InteractionDesigner", "OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere() 
        {
            var text = UserExceptions.InteractionDesigner.OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-4598B5A3", ResourceKey = "OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("OnlyWorkflowInstancesGeneratedFromRecurringTriggersThatCreateNewInstancesPerWaveCanBeRolledBackFromHere", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is involved. The text comes from
        /// OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported, and the
        /// invariant lookup uses the same name only when the resource class's culture is not
        /// invariant.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-9722ABA0", "9722ABA0", "Client", "InteractionDesigner", "OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported() 
        {
            var text = UserExceptions.InteractionDesigner.OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-9722ABA0", ResourceKey = "OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory. The message is read from
        /// PleaseChooseAtLeastOneChannelBeforeContinuing. The initializer sets the code shown in
        /// the attribute, replacing the DynamicMessage default before AddMetadata sees the
        /// instance.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-8A8B3B7F", "8A8B3B7F", "Client", "InteractionDesigner", "PleaseChooseAtLeastOneChannelBeforeContinuing", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseAtLeastOneChannelBeforeContinuing() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseAtLeastOneChannelBeforeContinuing;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-8A8B3B7F", ResourceKey = "PleaseChooseAtLeastOneChannelBeforeContinuing", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseAtLeastOneChannelBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No arguments are taken. The resource PleaseChooseAtLeastOneValueBeforeContinuing
        /// supplies the localized message and, under a non-invariant culture, its invariant
        /// counterpart stored in InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-7B04B7A3", "7B04B7A3", "Client", "InteractionDesigner", "PleaseChooseAtLeastOneValueBeforeContinuing", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseAtLeastOneValueBeforeContinuing() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseAtLeastOneValueBeforeContinuing;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-7B04B7A3", ResourceKey = "PleaseChooseAtLeastOneValueBeforeContinuing", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseAtLeastOneValueBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This has no inner exception. The key PleaseChooseAttributeBeforeContinuing is used for
        /// the text, for ResourceKey and for the invariant lookup. The code must equal the
        /// attribute's first argument.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-82997052", "82997052", "Client", "InteractionDesigner", "PleaseChooseAttributeBeforeContinuing", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseAttributeBeforeContinuing() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseAttributeBeforeContinuing;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-82997052", ResourceKey = "PleaseChooseAttributeBeforeContinuing", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseAttributeBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory reading PleaseChooseAudienceBeforeContinuing. If the
        /// resource culture is invariant, the GetString call is skipped and InvariantMessage keeps
        /// whatever the base type leaves in it.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-5779A612", "5779A612", "Client", "InteractionDesigner", "PleaseChooseAudienceBeforeContinuing", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseAudienceBeforeContinuing() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseAudienceBeforeContinuing;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-5779A612", ResourceKey = "PleaseChooseAudienceBeforeContinuing", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseAudienceBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No arguments are taken. The text and invariant copy come from
        /// PleaseChooseFolderForAudienceToBeCreated. The attribute's second argument is the last
        /// segment of the code set in the initializer.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-315130EE", "315130EE", "Client", "InteractionDesigner", "PleaseChooseFolderForAudienceToBeCreated", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseFolderForAudienceToBeCreated() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseFolderForAudienceToBeCreated;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-315130EE", ResourceKey = "PleaseChooseFolderForAudienceToBeCreated", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseFolderForAudienceToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory for the PleaseChooseFolderForInteractionToBeSaved entry.
        /// The code assigned here overrides the constructor's zero-suffixed code and matches the
        /// attribute literal.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-263BED8D", "263BED8D", "Client", "InteractionDesigner", "PleaseChooseFolderForInteractionToBeSaved", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseFolderForInteractionToBeSaved() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseFolderForInteractionToBeSaved;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-263BED8D", ResourceKey = "PleaseChooseFolderForInteractionToBeSaved", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseFolderForInteractionToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is attached. The message is read from
        /// PleaseChooseFolderForSelectionRuleToBeCreated, and the same key drives the
        /// invariant-culture lookup when the current resource culture is not invariant.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-A6ECE108", "A6ECE108", "Client", "InteractionDesigner", "PleaseChooseFolderForSelectionRuleToBeCreated", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseFolderForSelectionRuleToBeCreated() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseFolderForSelectionRuleToBeCreated;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-A6ECE108", ResourceKey = "PleaseChooseFolderForSelectionRuleToBeCreated", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseFolderForSelectionRuleToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. PleaseChooseOfferBeforeContinuing is the property read, the
        /// stored ResourceKey and the GetString name. AddMetadata is applied last and its typed
        /// result is returned.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-EEB9694C", "EEB9694C", "Client", "InteractionDesigner", "PleaseChooseOfferBeforeContinuing", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseOfferBeforeContinuing() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseOfferBeforeContinuing;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-EEB9694C", ResourceKey = "PleaseChooseOfferBeforeContinuing", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseOfferBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory. The text comes from
        /// PleaseChooseSelectionRuleBeforeContinuing. The initializer reassigns file and group to
        /// their existing values and replaces the code and key.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-2D0BF932", "2D0BF932", "Client", "InteractionDesigner", "PleaseChooseSelectionRuleBeforeContinuing", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseSelectionRuleBeforeContinuing() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseSelectionRuleBeforeContinuing;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-2D0BF932", ResourceKey = "PleaseChooseSelectionRuleBeforeContinuing", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseSelectionRuleBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is involved. The message comes from
        /// PleaseChooseValidDatetimeForScheduledTrigger, and the invariant copy under that key is
        /// added only when the resource class's culture is not invariant.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-19E89EB6", "19E89EB6", "Client", "InteractionDesigner", "PleaseChooseValidDatetimeForScheduledTrigger", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseValidDatetimeForScheduledTrigger() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseValidDatetimeForScheduledTrigger;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-19E89EB6", ResourceKey = "PleaseChooseValidDatetimeForScheduledTrigger", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseValidDatetimeForScheduledTrigger", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. The resource PleaseChooseValidRecurrencePattern supplies both
        /// texts. The code literal here and in the attribute must stay identical.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-635F52ED", "635F52ED", "Client", "InteractionDesigner", "PleaseChooseValidRecurrencePattern", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseChooseValidRecurrencePattern() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseChooseValidRecurrencePattern;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-635F52ED", ResourceKey = "PleaseChooseValidRecurrencePattern", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseChooseValidRecurrencePattern", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory for
        /// PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder. The key is repeated
        /// in four places, and the code set here replaces the DynamicMessage default before
        /// AddMetadata runs.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-2306DB7D", "2306DB7D", "Client", "InteractionDesigner", "PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-2306DB7D", ResourceKey = "PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseConfigureAtLeastOneResolutionLevelBeforeUsingWorkflowBuilder", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is attached. The text comes from
        /// PleaseEnterDateAndTimeToScheduleWorkflow. If the resource culture is invariant, only the
        /// message is set and the invariant lookup is skipped.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-9C234015", "9C234015", "Client", "InteractionDesigner", "PleaseEnterDateAndTimeToScheduleWorkflow", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterDateAndTimeToScheduleWorkflow() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterDateAndTimeToScheduleWorkflow;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-9C234015", ResourceKey = "PleaseEnterDateAndTimeToScheduleWorkflow", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterDateAndTimeToScheduleWorkflow", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. It reads PleaseEnterNameForAudienceToBeCreated for the message
        /// and for the invariant copy, and the initializer sets the code given in the attribute.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-43025EA", "43025EA", "Client", "InteractionDesigner", "PleaseEnterNameForAudienceToBeCreated", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterNameForAudienceToBeCreated() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterNameForAudienceToBeCreated;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-43025EA", ResourceKey = "PleaseEnterNameForAudienceToBeCreated", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterNameForAudienceToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory. PleaseEnterNameForInteractionToBeSaved is used as
        /// property, ResourceKey and GetString name. AddMetadata runs after the optional invariant
        /// message has been assigned.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-DEA82C61", "DEA82C61", "Client", "InteractionDesigner", "PleaseEnterNameForInteractionToBeSaved", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterNameForInteractionToBeSaved() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterNameForInteractionToBeSaved;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-DEA82C61", ResourceKey = "PleaseEnterNameForInteractionToBeSaved", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterNameForInteractionToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is involved. The text comes from
        /// PleaseEnterNameForSelectionRuleToBeCreated. The attribute's fifth argument matches the
        /// resource key set here.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-AE4DD6C0", "AE4DD6C0", "Client", "InteractionDesigner", "PleaseEnterNameForSelectionRuleToBeCreated", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterNameForSelectionRuleToBeCreated() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterNameForSelectionRuleToBeCreated;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-AE4DD6C0", ResourceKey = "PleaseEnterNameForSelectionRuleToBeCreated", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterNameForSelectionRuleToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. The message is read from
        /// PleaseEnterNameOfNewWorkflowBeforeContinuing, and the invariant-culture string for that
        /// key is added when the resource class's culture is not invariant.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-766A501A", "766A501A", "Client", "InteractionDesigner", "PleaseEnterNameOfNewWorkflowBeforeContinuing", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterNameOfNewWorkflowBeforeContinuing() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterNameOfNewWorkflowBeforeContinuing;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-766A501A", ResourceKey = "PleaseEnterNameOfNewWorkflowBeforeContinuing", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterNameOfNewWorkflowBeforeContinuing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory for PleaseEnterValidValueForDayFrequency. Like the other
        /// PleaseEnterValidValueFor… factories, it only builds the exception and checks no input
        /// value itself.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-150F8AB8", "150F8AB8", "Client", "InteractionDesigner", "PleaseEnterValidValueForDayFrequency", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForDayFrequency() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForDayFrequency;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-150F8AB8", ResourceKey = "PleaseEnterValidValueForDayFrequency", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForDayFrequency", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is attached. The text and invariant copy come from
        /// PleaseEnterValidValueForDayOfMonth. The code set here must equal the attribute's first
        /// argument.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-ADC10469", "ADC10469", "Client", "InteractionDesigner", "PleaseEnterValidValueForDayOfMonth", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForDayOfMonth() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForDayOfMonth;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-ADC10469", ResourceKey = "PleaseEnterValidValueForDayOfMonth", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForDayOfMonth", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments and reads PleaseEnterValidValueForEndHour. The initializer
        /// overrides the constructor's generic code and key, and AddMetadata is applied to the
        /// finished instance.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-985B8B9B", "985B8B9B", "Client", "InteractionDesigner", "PleaseEnterValidValueForEndHour", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForEndHour() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForEndHour;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-985B8B9B", ResourceKey = "PleaseEnterValidValueForEndHour", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForEndHour", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory. PleaseEnterValidValueForEndMinute is the key for the
        /// message, for ResourceKey and for the invariant lookup, which runs only under a
        /// non-invariant resource culture.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-15DC2D05", "15DC2D05", "Client", "InteractionDesigner", "PleaseEnterValidValueForEndMinute", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForEndMinute() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForEndMinute;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-15DC2D05", ResourceKey = "PleaseEnterValidValueForEndMinute", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForEndMinute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is involved. The text comes from
        /// PleaseEnterValidValueForExecutionHour. The code literal is shared with the attribute
        /// above and is used verbatim in both places.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-5DBBAEB0", "5DBBAEB0", "Client", "InteractionDesigner", "PleaseEnterValidValueForExecutionHour", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForExecutionHour() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForExecutionHour;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-5DBBAEB0", ResourceKey = "PleaseEnterValidValueForExecutionHour", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForExecutionHour", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. The resource PleaseEnterValidValueForExecutionMinute supplies
        /// the localized and invariant texts. File and group are reassigned to the values the
        /// constructor already gave them.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-97177ADE", "97177ADE", "Client", "InteractionDesigner", "PleaseEnterValidValueForExecutionMinute", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForExecutionMinute() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForExecutionMinute;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-97177ADE", ResourceKey = "PleaseEnterValidValueForExecutionMinute", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForExecutionMinute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory reading PleaseEnterValidValueForFrequencyAmount. If the
        /// culture check reports the invariant culture, InvariantMessage is not assigned here.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-35101AC6", "35101AC6", "Client", "InteractionDesigner", "PleaseEnterValidValueForFrequencyAmount", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForFrequencyAmount() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForFrequencyAmount;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-35101AC6", ResourceKey = "PleaseEnterValidValueForFrequencyAmount", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForFrequencyAmount", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is attached. The message comes from
        /// PleaseEnterValidValueForMonthFrequency, and the code in the initializer replaces the
        /// DynamicMessage default and matches the attribute.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-939215C0", "939215C0", "Client", "InteractionDesigner", "PleaseEnterValidValueForMonthFrequency", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForMonthFrequency() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForMonthFrequency;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-939215C0", ResourceKey = "PleaseEnterValidValueForMonthFrequency", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForMonthFrequency", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. PleaseEnterValidValueForStartHour drives the property read,
        /// ResourceKey and GetString. AddMetadata runs last and returns the instance typed as this
        /// class.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-5A727C32", "5A727C32", "Client", "InteractionDesigner", "PleaseEnterValidValueForStartHour", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForStartHour() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForStartHour;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-5A727C32", ResourceKey = "PleaseEnterValidValueForStartHour", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForStartHour", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory. The text and invariant copy come from
        /// PleaseEnterValidValueForStartMinute, and the invariant lookup happens only when the
        /// resource class's culture is not invariant.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-4B4DE754", "4B4DE754", "Client", "InteractionDesigner", "PleaseEnterValidValueForStartMinute", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForStartMinute() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForStartMinute;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-4B4DE754", ResourceKey = "PleaseEnterValidValueForStartMinute", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForStartMinute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is involved. The message is read from
        /// PleaseEnterValidValueForWeekFrequency. The attribute's second argument repeats the
        /// trailing segment of the code set here.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-D902B04A", "D902B04A", "Client", "InteractionDesigner", "PleaseEnterValidValueForWeekFrequency", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValidValueForWeekFrequency() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValidValueForWeekFrequency;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-D902B04A", ResourceKey = "PleaseEnterValidValueForWeekFrequency", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValidValueForWeekFrequency", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. It reads PleaseEnterValueForAmountOfEventsToEndAfter for both
        /// texts, and the code literal, identical to the attribute's, overrides the constructor
        /// default.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-475198E", "475198E", "Client", "InteractionDesigner", "PleaseEnterValueForAmountOfEventsToEndAfter", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValueForAmountOfEventsToEndAfter() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValueForAmountOfEventsToEndAfter;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-475198E", ResourceKey = "PleaseEnterValueForAmountOfEventsToEndAfter", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValueForAmountOfEventsToEndAfter", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory for PleaseEnterValueForEndDate. The key is written in
        /// the property access, the ResourceKey and the GetString call, and all three must name the
        /// same resource.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-2071D8BD", "2071D8BD", "Client", "InteractionDesigner", "PleaseEnterValueForEndDate", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValueForEndDate() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValueForEndDate;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-2071D8BD", ResourceKey = "PleaseEnterValueForEndDate", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValueForEndDate", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is attached. The text comes from PleaseEnterValueForStartDate, and
        /// the invariant copy is added only under a non-invariant resource culture before
        /// AddMetadata runs.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-CACCB5A", "CACCB5A", "Client", "InteractionDesigner", "PleaseEnterValueForStartDate", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseEnterValueForStartDate() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseEnterValueForStartDate;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-CACCB5A", ResourceKey = "PleaseEnterValueForStartDate", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseEnterValueForStartDate", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. PleaseSaveThisInteractionBeforeViewingResults supplies the
        /// message, and the code assigned here is the same literal as in the attribute above.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-63BACFED", "63BACFED", "Client", "InteractionDesigner", "PleaseSaveThisInteractionBeforeViewingResults", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseSaveThisInteractionBeforeViewingResults() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseSaveThisInteractionBeforeViewingResults;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-63BACFED", ResourceKey = "PleaseSaveThisInteractionBeforeViewingResults", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseSaveThisInteractionBeforeViewingResults", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory reading PleaseSelectHowWorkflowInstancesAreCreated. The
        /// initializer replaces the constructor's code and key, and the file and group are set
        /// again to unchanged values.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-E2BC0805", "E2BC0805", "Client", "InteractionDesigner", "PleaseSelectHowWorkflowInstancesAreCreated", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException PleaseSelectHowWorkflowInstancesAreCreated() 
        {
            var text = UserExceptions.InteractionDesigner.PleaseSelectHowWorkflowInstancesAreCreated;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-E2BC0805", ResourceKey = "PleaseSelectHowWorkflowInstancesAreCreated", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("PleaseSelectHowWorkflowInstancesAreCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is involved. The message and invariant text come from
        /// SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries, and that key also appears
        /// as the attribute's fifth argument.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-70868485", "70868485", "Client", "InteractionDesigner", "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries() 
        {
            var text = UserExceptions.InteractionDesigner.SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-70868485", ResourceKey = "SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. It reads SelectedReportCouldNotBeLoaded and, unlike most
        /// Failed… factories, accepts no exception, so the result carries no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-39906F3", "39906F3", "Client", "InteractionDesigner", "SelectedReportCouldNotBeLoaded", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException SelectedReportCouldNotBeLoaded() 
        {
            var text = UserExceptions.InteractionDesigner.SelectedReportCouldNotBeLoaded;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-39906F3", ResourceKey = "SelectedReportCouldNotBeLoaded", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedReportCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory. SelectedWorkflowInstanceHasNotYetBeenCreated is used
        /// for the message, ResourceKey and the invariant lookup, and its code differs from the two
        /// longer variants that follow.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-6115C790", "6115C790", "Client", "InteractionDesigner", "SelectedWorkflowInstanceHasNotYetBeenCreated", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException SelectedWorkflowInstanceHasNotYetBeenCreated() 
        {
            var text = UserExceptions.InteractionDesigner.SelectedWorkflowInstanceHasNotYetBeenCreated;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-6115C790", ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreated", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is attached. The text comes from
        /// SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack, a separate resource
        /// entry with its own code, so callers pick among the three HasNotYetBeenCreated variants
        /// by method.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-2503393A", "2503393A", "Client", "InteractionDesigner", "SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack() 
        {
            var text = UserExceptions.InteractionDesigner.SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-2503393A", ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This takes no arguments. It reads
        /// SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed, and its code must stay
        /// equal to the attribute literal and distinct from the other two variants.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-7F1C6669", "7F1C6669", "Client", "InteractionDesigner", "SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed() 
        {
            var text = UserExceptions.InteractionDesigner.SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-7F1C6669", ResourceKey = "SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// This is a parameterless factory for SelectedWorkflowInstanceWasCreatedInTestMode. The
        /// invariant copy is fetched under the same key only when the resource class's culture is
        /// not invariant.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-3B9799BA", "3B9799BA", "Client", "InteractionDesigner", "SelectedWorkflowInstanceWasCreatedInTestMode", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException SelectedWorkflowInstanceWasCreatedInTestMode() 
        {
            var text = UserExceptions.InteractionDesigner.SelectedWorkflowInstanceWasCreatedInTestMode;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-3B9799BA", ResourceKey = "SelectedWorkflowInstanceWasCreatedInTestMode", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("SelectedWorkflowInstanceWasCreatedInTestMode", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }

        /// <summary>
        /// No inner exception is involved. The text comes from
        /// ThisVersionOfInteractionNoLongerExists. As in every resource-backed factory here, the
        /// code and key are set first, then the optional InvariantMessage, and AddMetadata is
        /// called last.
        /// </summary>
        [ExceptionDisplay("Client-InteractionDesigner-7BA75123", "7BA75123", "Client", "InteractionDesigner", "ThisVersionOfInteractionNoLongerExists", "InteractionDesignerUserException")]
        public static InteractionDesignerUserException ThisVersionOfInteractionNoLongerExists() 
        {
            var text = UserExceptions.InteractionDesigner.ThisVersionOfInteractionNoLongerExists;
            var result = new InteractionDesignerUserException(text) { ExceptionCode = "Client-InteractionDesigner-7BA75123", ResourceKey = "ThisVersionOfInteractionNoLongerExists", ResourceFileName = "InteractionDesigner", ResourceGroupName = "Client" };

            if( !UserExceptions.InteractionDesigner.Culture.IsInvariantUICulture() )
            {
                result.InvariantMessage = UserExceptions.InteractionDesigner.ResourceManager.GetString("ThisVersionOfInteractionNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<InteractionDesignerUserException>();
        }
    }
}
