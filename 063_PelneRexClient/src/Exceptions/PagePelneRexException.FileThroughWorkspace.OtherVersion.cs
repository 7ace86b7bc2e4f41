/*
 * Builds the page-level client exceptions as static factory methods on the partial
 * PagePelneRexException. Each factory returns a new instance without throwing it, so the caller
 * has to throw it. Each one takes its message from the Page resource class under
 * PelneRexExceptions. Some fill a {0} slot from arg0 through string.Format, and some pass an inner
 * exception to the constructor. Each factory sets the same properties: a code made of Client-Page-
 * plus the suffix named in its attribute, the resource key, file name Page, group Client, and an
 * invariant-culture copy of the message. Every result then goes through
 * AddMetadata<PagePelneRexException>() before it is returned.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// The ExceptionDisplay arguments repeat the values the body assigns, as separate literals:
        /// the full code, the code suffix, the group, the resource file, the resource key and the
        /// class name. Nothing here ties the two sets together, so renaming a key or changing a
        /// code means editing both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Page-78CADDC", "78CADDC", "Client", "Page", "FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject", "PagePelneRexException")]
        public static PagePelneRexException FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject()
        {
            // Message comes from the Page resource property for the current culture.
            // InvariantMessage is null when IsInvariantUICulture is true for Page.Culture.
            // Otherwise it is read again from the ResourceManager under
            // CultureInfo.InvariantCulture, using the key string. If that string stops matching a
            // resource entry, GetString returns null and InvariantMessage ends up null.
            return new PagePelneRexException(PelneRexExceptions.Page.FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject) { ExceptionCode = "Client-Page-78CADDC", ResourceKey = "FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("FileIdThatPlanViewModelContainsDoesNotReferenceIplanObject", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// The single value arg0 fills the {0} slot of the FileValidationFailed text. string.Format
        /// writes a null arg0 as an empty string.
        /// </summary>
        [ExceptionDisplay("Client-Page-3C8708C6", "3C8708C6", "Client", "Page", "FileValidationFailed", "PagePelneRexException")]
        public static PagePelneRexException FileValidationFailed(object arg0)
        {
            // Formats twice with the same arg0: once against the current-culture text for the
            // message, and once against the invariant text for InvariantMessage. For example,
            // FileValidationFailed("a.txt") puts a.txt at each {0} in both strings. If the
            // invariant lookup returned null, string.Format would throw ArgumentNullException
            // while the exception is being built.
            return new PagePelneRexException(string.Format(PelneRexExceptions.Page.FileValidationFailed, arg0)) { ExceptionCode = "Client-Page-3C8708C6", ResourceKey = "FileValidationFailed", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("FileValidationFailed", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Takes no arguments. The stored resource text is used exactly as it is, with no
        /// formatting step, so braces inside it are kept literally.
        /// </summary>
        [ExceptionDisplay("Client-Page-11CCA541", "11CCA541", "Client", "Page", "InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded", "PagePelneRexException")]
        public static PagePelneRexException InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded()
        {
            // The invariant branch skips the second lookup when the resource culture already
            // counts as invariant. In that case Message and the missing InvariantMessage mean the
            // same text.
            return new PagePelneRexException(PelneRexExceptions.Page.InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded) { ExceptionCode = "Client-Page-11CCA541", ResourceKey = "InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// No cause is passed to the constructor here, unlike the factories that take an Exception
        /// parameter.
        /// </summary>
        [ExceptionDisplay("Client-Page-1272982A", "1272982A", "Client", "Page", "InteractionLoaderHasCompletedButNoInteractionWasReturned", "PagePelneRexException")]
        public static PagePelneRexException InteractionLoaderHasCompletedButNoInteractionWasReturned()
        {
            // Only the message differs from the neighbouring parameterless factories. The property
            // order and the final AddMetadata call are the same.
            return new PagePelneRexException(PelneRexExceptions.Page.InteractionLoaderHasCompletedButNoInteractionWasReturned) { ExceptionCode = "Client-Page-1272982A", ResourceKey = "InteractionLoaderHasCompletedButNoInteractionWasReturned", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("InteractionLoaderHasCompletedButNoInteractionWasReturned", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// The code suffix in the attribute and the one after Client-Page- in ExceptionCode must
        /// stay identical for the two views of this error to agree.
        /// </summary>
        [ExceptionDisplay("Client-Page-5D510843", "5D510843", "Client", "Page", "LinkedNodeProvidedDoesNotExistAndCantBeRemoved", "PagePelneRexException")]
        public static PagePelneRexException LinkedNodeProvidedDoesNotExistAndCantBeRemoved()
        {
            // ResourceFileName is Page, which matches the PelneRexExceptions.Page class the text
            // is read from.
            return new PagePelneRexException(PelneRexExceptions.Page.LinkedNodeProvidedDoesNotExistAndCantBeRemoved) { ExceptionCode = "Client-Page-5D510843", ResourceKey = "LinkedNodeProvidedDoesNotExistAndCantBeRemoved", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("LinkedNodeProvidedDoesNotExistAndCantBeRemoved", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// This entry and ThisModeIsNotSupportedByAudienceDesignerPage further down are separate,
        /// with different codes and resource keys. This one takes only arg0. The other also wraps
        /// an inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-D38F43B7", "D38F43B7", "Client", "Page", "ModeIsNotSupportedByAudienceDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException ModeIsNotSupportedByAudienceDesignerPage(object arg0)
        {
            // arg0 is an object, so string.Format converts it in its usual way. An enum value, for
            // example, is written as its member name. The same conversion runs for both the
            // localized and the invariant text.
            return new PagePelneRexException(string.Format(PelneRexExceptions.Page.ModeIsNotSupportedByAudienceDesignerPage, arg0)) { ExceptionCode = "Client-Page-D38F43B7", ResourceKey = "ModeIsNotSupportedByAudienceDesignerPage", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("ModeIsNotSupportedByAudienceDesignerPage", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// A parameterless factory whose message and invariant copy come from one resource key.
        /// </summary>
        [ExceptionDisplay("Client-Page-E9B36848", "E9B36848", "Client", "Page", "NoContentInsertInformationCouldBeFoundToInsertSocialButton", "PagePelneRexException")]
        public static PagePelneRexException NoContentInsertInformationCouldBeFoundToInsertSocialButton()
        {
            // The key passed to GetString is written out as a string rather than taken from the
            // property name. A rename in the resource file therefore breaks only the invariant
            // lookup, not Message.
            return new PagePelneRexException(PelneRexExceptions.Page.NoContentInsertInformationCouldBeFoundToInsertSocialButton) { ExceptionCode = "Client-Page-E9B36848", ResourceKey = "NoContentInsertInformationCouldBeFoundToInsertSocialButton", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("NoContentInsertInformationCouldBeFoundToInsertSocialButton", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Same shape as the other argument-free factories. It has its own code and resource key.
        /// </summary>
        [ExceptionDisplay("Client-Page-B4DDEB36", "B4DDEB36", "Client", "Page", "NoContentWasProvidedToBeAddedToDesigner", "PagePelneRexException")]
        public static PagePelneRexException NoContentWasProvidedToBeAddedToDesigner()
        {
            // The returned value is whatever AddMetadata<PagePelneRexException>() gives back, and
            // the caller throws it.
            return new PagePelneRexException(PelneRexExceptions.Page.NoContentWasProvidedToBeAddedToDesigner) { ExceptionCode = "Client-Page-B4DDEB36", ResourceKey = "NoContentWasProvidedToBeAddedToDesigner", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("NoContentWasProvidedToBeAddedToDesigner", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// The method name, attribute key and resource key are written identically here. Lookups
        /// are by exact string, so all three have to keep that spelling.
        /// </summary>
        [ExceptionDisplay("Client-Page-1BFDB2C8", "1BFDB2C8", "Client", "Page", "NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate", "PagePelneRexException")]
        public static PagePelneRexException NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate()
        {
            // ResourceGroupName is Client for every factory in this class, as is the Client prefix
            // of each code.
            return new PagePelneRexException(PelneRexExceptions.Page.NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate) { ExceptionCode = "Client-Page-1BFDB2C8", ResourceKey = "NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// arg0 fills the {0} slot of the plugin message. If the resource text had a {1} or higher
        /// placeholder, string.Format would throw FormatException, because only one argument is
        /// supplied.
        /// </summary>
        [ExceptionDisplay("Client-Page-907A0518", "907A0518", "Client", "Page", "OfferDesignerPluginDidNotCreateValidIoffertemplateInstance", "PagePelneRexException")]
        public static PagePelneRexException OfferDesignerPluginDidNotCreateValidIoffertemplateInstance(object arg0)
        {
            // Both texts are formatted from the same arg0, so the localized and invariant messages
            // name the same value.
            return new PagePelneRexException(string.Format(PelneRexExceptions.Page.OfferDesignerPluginDidNotCreateValidIoffertemplateInstance, arg0)) { ExceptionCode = "Client-Page-907A0518", ResourceKey = "OfferDesignerPluginDidNotCreateValidIoffertemplateInstance", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("OfferDesignerPluginDidNotCreateValidIoffertemplateInstance", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// A parameterless factory. Any detail about the unsupported value has to come from the
        /// caller's context, since none is passed in.
        /// </summary>
        [ExceptionDisplay("Client-Page-469C64F2", "469C64F2", "Client", "Page", "PagesearchcriteriatypeProvidedIsNotSupported", "PagePelneRexException")]
        public static PagePelneRexException PagesearchcriteriatypeProvidedIsNotSupported()
        {
            return new PagePelneRexException(PelneRexExceptions.Page.PagesearchcriteriatypeProvidedIsNotSupported) { ExceptionCode = "Client-Page-469C64F2", ResourceKey = "PagesearchcriteriatypeProvidedIsNotSupported", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PagesearchcriteriatypeProvidedIsNotSupported", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Follows the same pattern, with its own code suffix and resource key.
        /// </summary>
        [ExceptionDisplay("Client-Page-9C70161D", "9C70161D", "Client", "Page", "PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance", "PagePelneRexException")]
        public static PagePelneRexException PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance()
        {
            return new PagePelneRexException(PelneRexExceptions.Page.PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance) { ExceptionCode = "Client-Page-9C70161D", ResourceKey = "PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Takes no argument and no cause, so Message is exactly the stored resource text.
        /// </summary>
        [ExceptionDisplay("Client-Page-F6442ADE", "F6442ADE", "Client", "Page", "PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated", "PagePelneRexException")]
        public static PagePelneRexException PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated()
        {
            return new PagePelneRexException(PelneRexExceptions.Page.PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated) { ExceptionCode = "Client-Page-F6442ADE", ResourceKey = "PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Takes a cause rather than a format value. The exception goes to the constructor together
        /// with the unformatted resource text. The invariant copy is also fetched without
        /// formatting.
        /// </summary>
        [ExceptionDisplay("Client-Page-ADCDCC13", "ADCDCC13", "Client", "Page", "PleaseEnterYourPasswordToChangeYourUserDetails", "PagePelneRexException")]
        public static PagePelneRexException PleaseEnterYourPasswordToChangeYourUserDetails(Exception exception)
        {
            // The inner exception is passed only to the constructor. InvariantMessage is built
            // from the resource alone and does not include the cause.
            return new PagePelneRexException(PelneRexExceptions.Page.PleaseEnterYourPasswordToChangeYourUserDetails, exception) { ExceptionCode = "Client-Page-ADCDCC13", ResourceKey = "PleaseEnterYourPasswordToChangeYourUserDetails", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PleaseEnterYourPasswordToChangeYourUserDetails", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Also wraps the passed exception. The resource text is used as it is, with no
        /// placeholders filled.
        /// </summary>
        [ExceptionDisplay("Client-Page-1C1EA1BA", "1C1EA1BA", "Client", "Page", "PrepareelementfordesignerFailed", "PagePelneRexException")]
        public static PagePelneRexException PrepareelementfordesignerFailed(Exception exception)
        {
            return new PagePelneRexException(PelneRexExceptions.Page.PrepareelementfordesignerFailed, exception) { ExceptionCode = "Client-Page-1C1EA1BA", ResourceKey = "PrepareelementfordesignerFailed", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PrepareelementfordesignerFailed", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Parameterless. The key and method name are written exactly as the attribute lists them.
        /// </summary>
        [ExceptionDisplay("Client-Page-641D492D", "641D492D", "Client", "Page", "SelectionRuleHasNotBeenSavedI", "PagePelneRexException")]
        public static PagePelneRexException SelectionRuleHasNotBeenSavedI()
        {
            return new PagePelneRexException(PelneRexExceptions.Page.SelectionRuleHasNotBeenSavedI) { ExceptionCode = "Client-Page-641D492D", ResourceKey = "SelectionRuleHasNotBeenSavedI", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("SelectionRuleHasNotBeenSavedI", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// The third factory in this class that accepts an Exception as the cause of the new one.
        /// </summary>
        [ExceptionDisplay("Client-Page-B2424B54", "B2424B54", "Client", "Page", "SpecifiedReportCouldNotBeLoaded", "PagePelneRexException")]
        public static PagePelneRexException SpecifiedReportCouldNotBeLoaded(Exception exception)
        {
            // The two-argument constructor call keeps the passed exception attached, and the rest
            // of the initializer matches the parameterless factories.
            return new PagePelneRexException(PelneRexExceptions.Page.SpecifiedReportCouldNotBeLoaded, exception) { ExceptionCode = "Client-Page-B2424B54", ResourceKey = "SpecifiedReportCouldNotBeLoaded", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("SpecifiedReportCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Parameterless, with its own code and resource key.
        /// </summary>
        [ExceptionDisplay("Client-Page-77ED7756", "77ED7756", "Client", "Page", "SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly", "PagePelneRexException")]
        public static PagePelneRexException SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly()
        {
            return new PagePelneRexException(PelneRexExceptions.Page.SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly) { ExceptionCode = "Client-Page-77ED7756", ResourceKey = "SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Returns a new instance each time it is called. Nothing is cached, so separate calls give
        /// distinct exceptions.
        /// </summary>
        [ExceptionDisplay("Client-Page-49197B99", "49197B99", "Client", "Page", "SystemTasksWorkerCompletedResultsProvided", "PagePelneRexException")]
        public static PagePelneRexException SystemTasksWorkerCompletedResultsProvided()
        {
            return new PagePelneRexException(PelneRexExceptions.Page.SystemTasksWorkerCompletedResultsProvided) { ExceptionCode = "Client-Page-49197B99", ResourceKey = "SystemTasksWorkerCompletedResultsProvided", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("SystemTasksWorkerCompletedResultsProvided", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Parameterless. Its message comes straight from the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-F9024E2C", "F9024E2C", "Client", "Page", "TestLoaderCompletedButNoErrorInformationWasProvided", "PagePelneRexException")]
        public static PagePelneRexException TestLoaderCompletedButNoErrorInformationWasProvided()
        {
            return new PagePelneRexException(PelneRexExceptions.Page.TestLoaderCompletedButNoErrorInformationWasProvided) { ExceptionCode = "Client-Page-F9024E2C", ResourceKey = "TestLoaderCompletedButNoErrorInformationWasProvided", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("TestLoaderCompletedButNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// The only factory here that both wraps an exception and formats arg0. Callers pass the
        /// exception first and arg0 second. Inside, the formatted message goes to the constructor
        /// first and the exception second.
        /// </summary>
        [ExceptionDisplay("Client-Page-47943F59", "47943F59", "Client", "Page", "ThisModeIsNotSupportedByAudienceDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException ThisModeIsNotSupportedByAudienceDesignerPage(Exception exception, object arg0)
        {
            // arg0 is formatted into both texts, but the exception is attached only through the
            // constructor, as with the other wrapping factories.
            return new PagePelneRexException(string.Format(PelneRexExceptions.Page.ThisModeIsNotSupportedByAudienceDesignerPage, arg0), exception) { ExceptionCode = "Client-Page-47943F59", ResourceKey = "ThisModeIsNotSupportedByAudienceDesignerPage", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("ThisModeIsNotSupportedByAudienceDesignerPage", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Counterpart of the audience version for its own designer page, with a separate code and
        /// resource key. It formats arg0 and wraps no cause.
        /// </summary>
        [ExceptionDisplay("Client-Page-E35C8777", "E35C8777", "Client", "Page", "ThisModeIsNotSupportedByEngagementGroupDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException ThisModeIsNotSupportedByEngagementGroupDesignerPage(object arg0)
        {
            return new PagePelneRexException(string.Format(PelneRexExceptions.Page.ThisModeIsNotSupportedByEngagementGroupDesignerPage, arg0)) { ExceptionCode = "Client-Page-E35C8777", ResourceKey = "ThisModeIsNotSupportedByEngagementGroupDesignerPage", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("ThisModeIsNotSupportedByEngagementGroupDesignerPage", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Same shape as the engagement group variant: one format argument, no inner exception, and
        /// distinct identifiers.
        /// </summary>
        [ExceptionDisplay("Client-Page-C8337323", "C8337323", "Client", "Page", "ThisModeIsNotSupportedByInteractionDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException ThisModeIsNotSupportedByInteractionDesignerPage(object arg0)
        {
            // The formatted current-culture text and, when the culture is not invariant, the
            // formatted invariant text are built from the same argument.
            return new PagePelneRexException(string.Format(PelneRexExceptions.Page.ThisModeIsNotSupportedByInteractionDesignerPage, arg0)) { ExceptionCode = "Client-Page-C8337323", ResourceKey = "ThisModeIsNotSupportedByInteractionDesignerPage", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("ThisModeIsNotSupportedByInteractionDesignerPage", System.Globalization.CultureInfo.InvariantCulture), arg0) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Parameterless. Its code suffix must match both the attribute and the ExceptionCode
        /// string.
        /// </summary>
        [ExceptionDisplay("Client-Page-C18BBB9C", "C18BBB9C", "Client", "Page", "UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject", "PagePelneRexException")]
        public static PagePelneRexException UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject()
        {
            return new PagePelneRexException(PelneRexExceptions.Page.UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject) { ExceptionCode = "Client-Page-C18BBB9C", ResourceKey = "UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
        
        /// <summary>
        /// Like every factory here, it returns the built instance instead of throwing it. A call
        /// site that never throws the result loses the error without any signal.
        /// </summary>
        [ExceptionDisplay("Client-Page-CFF6F938", "CFF6F938", "Client", "Page", "WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType", "PagePelneRexException")]
        public static PagePelneRexException WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType()
        {
            // Ends with the same AddMetadata<PagePelneRexException>() call, so each result from
            // this class goes through that step before it reaches the caller.
            return new PagePelneRexException(PelneRexExceptions.Page.WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType) { ExceptionCode = "Client-Page-CFF6F938", ResourceKey = "WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType", ResourceFileName = "Page", ResourceGroupName = "Client", InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType", System.Globalization.CultureInfo.InvariantCulture) }.AddMetadata<PagePelneRexException>();
        }
    }
}
