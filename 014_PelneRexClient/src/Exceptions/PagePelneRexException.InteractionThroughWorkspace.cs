/*
 * Builds the page and designer error cases of PagePelneRexException through static factory
 * methods, one per resource entry, and each method returns a new instance instead of throwing it.
 * Every factory takes the same path: it constructs the exception with text read from the Page
 * resource class, fills in its code, invariant text and resource coordinates in an object
 * initializer, then passes it to AddMetadata and returns that result. The ExceptionDisplay
 * attribute on each factory repeats the code, short id, group, file and key that the initializer
 * sets, so the two must change together. Factories with an Exception parameter forward it to the
 * constructor, and those with arg0 fill a {0} placeholder.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// This exception is used for unexpected conditions encountered while loading a designer or page.
    /// </summary>
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// [11CCA541] Interaction loaded is not marked as IsDynamic and cannot be loaded.
        /// </summary>
        [ExceptionDisplay("Client-Page-11CCA541", "11CCA541", "Client", "Page", "InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded", nameof(PagePelneRexException))]
        public static PagePelneRexException InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded()
        {
            // The constructor receives the message as PelneRexExceptions.Page exposes it for its
            // current Culture. The object initializer runs after the constructor, so
            // ExceptionCode, InvariantMessage and the resource coordinates are all set before
            // AddMetadata sees the instance. InvariantMessage stays null when
            // Culture.IsInvariantUICulture() returns true; otherwise the same key is read again
            // with CultureInfo.InvariantCulture. The ! only silences the nullable warning, because
            // ResourceManager.GetString returns null for an unknown key.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded)
            {
                ExceptionCode = $"Client-Page-11CCA541",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // AddMetadata is called last, once every property from the initializer is in place.
            // Its return value, not the local variable, is what the caller receives.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [1272982A] Interaction loader has completed, but no interaction was returned.
        /// </summary>
        [ExceptionDisplay("Client-Page-1272982A", "1272982A", "Client", "Page", "InteractionLoaderHasCompletedButNoInteractionWasReturned", nameof(PagePelneRexException))]
        public static PagePelneRexException InteractionLoaderHasCompletedButNoInteractionWasReturned()
        {
            // The ExceptionCode literal "Client-Page-1272982A" is the attribute's first argument.
            // It is formed from ResourceGroupName, ResourceFileName and the short id, joined by
            // hyphens, so a new entry must follow the same pattern in both places.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.InteractionLoaderHasCompletedButNoInteractionWasReturned)
            {
                ExceptionCode = $"Client-Page-1272982A",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("InteractionLoaderHasCompletedButNoInteractionWasReturned", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.InteractionLoaderHasCompletedButNoInteractionWasReturned),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The factory only builds the exception and never throws it; raising it with throw, or
            // inspecting it, is up to the code that calls this method.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [5D510843] The linked node provided does not exist and can't be removed.
        /// </summary>
        [ExceptionDisplay("Client-Page-5D510843", "5D510843", "Client", "Page", "LinkedNodeProvidedDoesNotExistAndCantBeRemoved", nameof(PagePelneRexException))]
        public static PagePelneRexException LinkedNodeProvidedDoesNotExistAndCantBeRemoved()
        {
            // ResourceKey uses nameof, so renaming the resource property breaks compilation here.
            // The string passed to GetString is a plain literal with no such check, so it has to
            // be renamed by hand or InvariantMessage becomes null.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.LinkedNodeProvidedDoesNotExistAndCantBeRemoved)
            {
                ExceptionCode = $"Client-Page-5D510843",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("LinkedNodeProvidedDoesNotExistAndCantBeRemoved", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.LinkedNodeProvidedDoesNotExistAndCantBeRemoved),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Outside the invariant culture the exception carries two texts read under the key
            // LinkedNodeProvidedDoesNotExistAndCantBeRemoved: Message in the resource culture and
            // InvariantMessage in the invariant one.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [D38F43B7] Mode {0} is not supported by audience designer page
        /// </summary>
        [ExceptionDisplay("Client-Page-D38F43B7", "D38F43B7", "Client", "Page", "ModeIsNotSupportedByAudienceDesignerPage", nameof(PagePelneRexException))]
        public static PagePelneRexException ModeIsNotSupportedByAudienceDesignerPage(object arg0)
        {
            // string.Format places arg0 into {0} of the localized text with no format provider, so
            // the current culture formats it, and a null arg0 becomes an empty string. For
            // example, if the resource text reads as the summary sentence does and arg0 is
            // "Preview", Message becomes "Mode Preview is not supported by audience designer
            // page". A placeholder above {0} in the resource text would make string.Format throw
            // FormatException.
            var exception = new PagePelneRexException(string.Format(PelneRexExceptions.Page.ModeIsNotSupportedByAudienceDesignerPage, arg0))
            {
                ExceptionCode = $"Client-Page-D38F43B7",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("ModeIsNotSupportedByAudienceDesignerPage", System.Globalization.CultureInfo.InvariantCulture)!, arg0),
                ResourceKey = nameof(PelneRexExceptions.Page.ModeIsNotSupportedByAudienceDesignerPage),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The invariant text gets the same arg0. That string.Format call also passes no
            // provider, so a number or date in arg0 is still formatted with the current culture
            // even inside InvariantMessage.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [E9B36848] No content insert information could be found to insert social button
        /// </summary>
        [ExceptionDisplay("Client-Page-E9B36848", "E9B36848", "Client", "Page", "NoContentInsertInformationCouldBeFoundToInsertSocialButton", nameof(PagePelneRexException))]
        public static PagePelneRexException NoContentInsertInformationCouldBeFoundToInsertSocialButton()
        {
            // With no parameters the text is fixed, so every call gives an exception with the same
            // Message, ExceptionCode and resource coordinates. A stack trace is recorded only when
            // the caller throws the returned instance.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.NoContentInsertInformationCouldBeFoundToInsertSocialButton)
            {
                ExceptionCode = $"Client-Page-E9B36848",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("NoContentInsertInformationCouldBeFoundToInsertSocialButton", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.NoContentInsertInformationCouldBeFoundToInsertSocialButton),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The return type is PagePelneRexException, so a call to this factory can be used
            // directly after throw or in a throw expression.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [B4DDEB36] No content was provided to be added to designer.
        /// </summary>
        [ExceptionDisplay("Client-Page-B4DDEB36", "B4DDEB36", "Client", "Page", "NoContentWasProvidedToBeAddedToDesigner", nameof(PagePelneRexException))]
        public static PagePelneRexException NoContentWasProvidedToBeAddedToDesigner()
        {
            // Every factory in this part of the class uses the same ResourceFileName "Page" and
            // ResourceGroupName "Client". They match the Page resource class used for the messages
            // and the "Client-Page-" prefix of each code.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.NoContentWasProvidedToBeAddedToDesigner)
            {
                ExceptionCode = $"Client-Page-B4DDEB36",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("NoContentWasProvidedToBeAddedToDesigner", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.NoContentWasProvidedToBeAddedToDesigner),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The result of AddMetadata is returned unchanged to the caller.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [1BFDB2C8] No subcription group name was provided when choosing new subscription group to create.
        /// </summary>
        [ExceptionDisplay("Client-Page-1BFDB2C8", "1BFDB2C8", "Client", "Page", "NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate", nameof(PagePelneRexException))]
        public static PagePelneRexException NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate()
        {
            // One identifier appears four times: in the method name, in the attribute's key
            // argument, in the GetString literal and in the nameof target. Keep all four identical
            // when editing, because only the nameof is checked by the compiler.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate)
            {
                ExceptionCode = $"Client-Page-1BFDB2C8",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.NoSubcriptionGroupNameWasProvidedWhenChoosingNewSubscriptionGroupToCreate),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The instance goes through AddMetadata before being returned, like every other
            // factory here.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [907A0518] Offer designer plugin {0} did not create a valid IOfferTemplate instance.
        /// </summary>
        [ExceptionDisplay("Client-Page-907A0518", "907A0518", "Client", "Page", "OfferDesignerPluginDidNotCreateValidIoffertemplateInstance", nameof(PagePelneRexException))]
        public static PagePelneRexException OfferDesignerPluginDidNotCreateValidIoffertemplateInstance(object arg0)
        {
            // arg0 is typed object, so any value can fill {0}. Formatting uses its IFormattable
            // form with the current culture when it has one, or its ToString result otherwise, and
            // null leaves the slot empty.
            var exception = new PagePelneRexException(string.Format(PelneRexExceptions.Page.OfferDesignerPluginDidNotCreateValidIoffertemplateInstance, arg0))
            {
                ExceptionCode = $"Client-Page-907A0518",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("OfferDesignerPluginDidNotCreateValidIoffertemplateInstance", System.Globalization.CultureInfo.InvariantCulture)!, arg0),
                ResourceKey = nameof(PelneRexExceptions.Page.OfferDesignerPluginDidNotCreateValidIoffertemplateInstance),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The same arg0 has already been substituted into both Message and InvariantMessage,
            // so the two texts differ only in their surrounding wording.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [469C64F2] Page.Search criteria type provided is not supported.
        /// </summary>
        [ExceptionDisplay("Client-Page-469C64F2", "469C64F2", "Client", "Page", "PagesearchcriteriatypeProvidedIsNotSupported", nameof(PagePelneRexException))]
        public static PagePelneRexException PagesearchcriteriatypeProvidedIsNotSupported()
        {
            // This code's short id, 469C64F2, appears three times: in the summary, in the
            // attribute's second argument and after the "Client-Page-" prefix in ExceptionCode. A
            // change must update all three.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.PagesearchcriteriatypeProvidedIsNotSupported)
            {
                ExceptionCode = $"Client-Page-469C64F2",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PagesearchcriteriatypeProvidedIsNotSupported", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.PagesearchcriteriatypeProvidedIsNotSupported),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The instance is finished by AddMetadata and returned without being thrown.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [9C70161D] Panel chosen does not create correct underlying object instance.
        /// </summary>
        [ExceptionDisplay("Client-Page-9C70161D", "9C70161D", "Client", "Page", "PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance", nameof(PagePelneRexException))]
        public static PagePelneRexException PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance()
        {
            // Parameterless factory: the Page resource class supplies the message, and the
            // invariant lookup repeats the key with CultureInfo.InvariantCulture only when the
            // resource culture is not the invariant UI culture.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance)
            {
                ExceptionCode = $"Client-Page-9C70161D",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.PanelChosenDoesNotCreateCorrectUnderlyingObjectInstance),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Callers get a fresh instance on every call; nothing is cached or shared between
            // calls.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [F6442ADE] Panel has not been saved, therefore refresh results job cannot be created.
        /// </summary>
        [ExceptionDisplay("Client-Page-F6442ADE", "F6442ADE", "Client", "Page", "PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated", nameof(PagePelneRexException))]
        public static PagePelneRexException PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated()
        {
            // ExceptionCode uses the $ prefix but has no interpolation holes, so its value is
            // exactly the literal text, the same string given to ExceptionDisplay.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated)
            {
                ExceptionCode = $"Client-Page-F6442ADE",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.PanelHasNotBeenSavedThereforeRefreshResultsJobCannotBeCreated),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // AddMetadata runs after the object initializer has set the code and key, so those
            // values are already present when it runs.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [ADCDCC13] Please enter your password to change your user details.
        /// </summary>
        [ExceptionDisplay("Client-Page-ADCDCC13", "ADCDCC13", "Client", "Page", "PleaseEnterYourPasswordToChangeYourUserDetails", nameof(PagePelneRexException))]
        public static PagePelneRexException PleaseEnterYourPasswordToChangeYourUserDetails(Exception exception)
        {
            // This overload takes the caught exception and passes it as the second constructor
            // argument, after the localized message. The local variable is named result so it does
            // not clash with the parameter named exception.
            var result = new PagePelneRexException(PelneRexExceptions.Page.PleaseEnterYourPasswordToChangeYourUserDetails, exception)
            {
                ExceptionCode = $"Client-Page-ADCDCC13",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PleaseEnterYourPasswordToChangeYourUserDetails", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.PleaseEnterYourPasswordToChangeYourUserDetails),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The value returned is the AddMetadata result built from result, not the exception
            // that was passed in.
            return result.AddMetadata();
        }

        /// <summary>
        /// [1C1EA1BA] PrepareElementForDesigner failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-1C1EA1BA", "1C1EA1BA", "Client", "Page", "PrepareelementfordesignerFailed", nameof(PagePelneRexException))]
        public static PagePelneRexException PrepareelementfordesignerFailed(Exception exception)
        {
            // Same shape as the other wrapping factories: the given exception goes to the
            // constructor next to the fixed message, and the resource coordinates are set in the
            // initializer.
            var result = new PagePelneRexException(PelneRexExceptions.Page.PrepareelementfordesignerFailed, exception)
            {
                ExceptionCode = $"Client-Page-1C1EA1BA",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("PrepareelementfordesignerFailed", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.PrepareelementfordesignerFailed),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // AddMetadata is applied to the new wrapper, and that is what is returned.
            return result.AddMetadata();
        }

        /// <summary>
        /// [641D492D] Selection rule has not been saved i.
        /// </summary>
        [ExceptionDisplay("Client-Page-641D492D", "641D492D", "Client", "Page", "SelectionRuleHasNotBeenSavedI", nameof(PagePelneRexException))]
        public static PagePelneRexException SelectionRuleHasNotBeenSavedI()
        {
            // This factory reads its message, and under a non-invariant culture its invariant
            // text, from the key SelectionRuleHasNotBeenSavedI, the same identifier as the method
            // name and the nameof target.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.SelectionRuleHasNotBeenSavedI)
            {
                ExceptionCode = $"Client-Page-641D492D",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("SelectionRuleHasNotBeenSavedI", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.SelectionRuleHasNotBeenSavedI),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Returned through AddMetadata, like every factory in this class part.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [B2424B54] Specified report could not be loaded.
        /// </summary>
        [ExceptionDisplay("Client-Page-B2424B54", "B2424B54", "Client", "Page", "SpecifiedReportCouldNotBeLoaded", nameof(PagePelneRexException))]
        public static PagePelneRexException SpecifiedReportCouldNotBeLoaded(Exception exception)
        {
            // The caught exception is forwarded as the second constructor argument. The key
            // SpecifiedReportCouldNotBeLoaded supplies both the localized and the invariant
            // message.
            var result = new PagePelneRexException(PelneRexExceptions.Page.SpecifiedReportCouldNotBeLoaded, exception)
            {
                ExceptionCode = $"Client-Page-B2424B54",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("SpecifiedReportCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.SpecifiedReportCouldNotBeLoaded),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The wrapper is finished by AddMetadata before the caller gets it.
            return result.AddMetadata();
        }

        /// <summary>
        /// [77ED7756] Subscription group designer plugin has not been implemented correctly.
        /// </summary>
        [ExceptionDisplay("Client-Page-77ED7756", "77ED7756", "Client", "Page", "SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly", nameof(PagePelneRexException))]
        public static PagePelneRexException SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly()
        {
            // Parameterless factory: Message, ExceptionCode "Client-Page-77ED7756" and ResourceKey
            // are the same on every call.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly)
            {
                ExceptionCode = $"Client-Page-77ED7756",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.SubscriptionGroupDesignerPluginHasNotBeenImplementedCorrectly),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The instance is returned, not thrown, so the caller decides whether to raise it.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [49197B99] System tasks worker completed, results provided.
        /// </summary>
        [ExceptionDisplay("Client-Page-49197B99", "49197B99", "Client", "Page", "SystemTasksWorkerCompletedResultsProvided", nameof(PagePelneRexException))]
        public static PagePelneRexException SystemTasksWorkerCompletedResultsProvided()
        {
            // The summary text is taken from the same Page resource key that supplies Message, so
            // the code's meaning comes from that resource entry.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.SystemTasksWorkerCompletedResultsProvided)
            {
                ExceptionCode = $"Client-Page-49197B99",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("SystemTasksWorkerCompletedResultsProvided", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.SystemTasksWorkerCompletedResultsProvided),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The result of AddMetadata is returned unchanged.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [F9024E2C] Test loader completed, but no error information was provided.
        /// </summary>
        [ExceptionDisplay("Client-Page-F9024E2C", "F9024E2C", "Client", "Page", "TestLoaderCompletedButNoErrorInformationWasProvided", nameof(PagePelneRexException))]
        public static PagePelneRexException TestLoaderCompletedButNoErrorInformationWasProvided()
        {
            // The invariant lookup happens only when Culture.IsInvariantUICulture() returns false;
            // otherwise InvariantMessage is left null and Message alone holds the text.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.TestLoaderCompletedButNoErrorInformationWasProvided)
            {
                ExceptionCode = $"Client-Page-F9024E2C",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("TestLoaderCompletedButNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.TestLoaderCompletedButNoErrorInformationWasProvided),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Returned through AddMetadata after all initializer properties are set.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [47943F59] This mode {0} is not supported by AudienceDesignerPage.
        /// </summary>
        [ExceptionDisplay("Client-Page-47943F59", "47943F59", "Client", "Page", "ThisModeIsNotSupportedByAudienceDesignerPage", nameof(PagePelneRexException))]
        public static PagePelneRexException ThisModeIsNotSupportedByAudienceDesignerPage(Exception exception, object arg0)
        {
            // Parameter order is exception first, then arg0. Because arg0 is object, a swapped
            // call compiles only when both values are exceptions. The D38F43B7 factory builds a
            // similar mode message without an inner exception, so choose this one when a caught
            // exception should travel with it.
            var result = new PagePelneRexException(string.Format(PelneRexExceptions.Page.ThisModeIsNotSupportedByAudienceDesignerPage, arg0), exception)
            {
                ExceptionCode = $"Client-Page-47943F59",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("ThisModeIsNotSupportedByAudienceDesignerPage", System.Globalization.CultureInfo.InvariantCulture)!, arg0),
                ResourceKey = nameof(PelneRexExceptions.Page.ThisModeIsNotSupportedByAudienceDesignerPage),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The wrapper, with the formatted mode message, goes through AddMetadata before being
            // returned.
            return result.AddMetadata();
        }

        /// <summary>
        /// [E35C8777] This mode {0} is not supported by Engagement Group Designer Page.
        /// </summary>
        [ExceptionDisplay("Client-Page-E35C8777", "E35C8777", "Client", "Page", "ThisModeIsNotSupportedByEngagementGroupDesignerPage", nameof(PagePelneRexException))]
        public static PagePelneRexException ThisModeIsNotSupportedByEngagementGroupDesignerPage(object arg0)
        {
            // arg0 fills {0} in both the localized and the invariant text, formatted with the
            // current culture both times. A null arg0 leaves the slot blank instead of throwing.
            var exception = new PagePelneRexException(string.Format(PelneRexExceptions.Page.ThisModeIsNotSupportedByEngagementGroupDesignerPage, arg0))
            {
                ExceptionCode = $"Client-Page-E35C8777",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("ThisModeIsNotSupportedByEngagementGroupDesignerPage", System.Globalization.CultureInfo.InvariantCulture)!, arg0),
                ResourceKey = nameof(PelneRexExceptions.Page.ThisModeIsNotSupportedByEngagementGroupDesignerPage),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Returned through AddMetadata; no inner exception is attached by this factory.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [C8337323] This mode {0} is not supported by Interaction Designer Page.
        /// </summary>
        [ExceptionDisplay("Client-Page-C8337323", "C8337323", "Client", "Page", "ThisModeIsNotSupportedByInteractionDesignerPage", nameof(PagePelneRexException))]
        public static PagePelneRexException ThisModeIsNotSupportedByInteractionDesignerPage(object arg0)
        {
            // If the resource text reads as the summary does, arg0 "Edit" gives "This mode Edit is
            // not supported by Interaction Designer Page." The invariant text is built the same
            // way from the invariant resource.
            var exception = new PagePelneRexException(string.Format(PelneRexExceptions.Page.ThisModeIsNotSupportedByInteractionDesignerPage, arg0))
            {
                ExceptionCode = $"Client-Page-C8337323",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.Page.ResourceManager.GetString("ThisModeIsNotSupportedByInteractionDesignerPage", System.Globalization.CultureInfo.InvariantCulture)!, arg0),
                ResourceKey = nameof(PelneRexExceptions.Page.ThisModeIsNotSupportedByInteractionDesignerPage),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The formatted exception is finished by AddMetadata and returned to the caller.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [C18BBB9C] Upload file worker completed, but result was not UploadWorkerParameters object.
        /// </summary>
        [ExceptionDisplay("Client-Page-C18BBB9C", "C18BBB9C", "Client", "Page", "UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject", nameof(PagePelneRexException))]
        public static PagePelneRexException UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject()
        {
            // Parameterless factory: the key, the attribute and ExceptionCode
            // "Client-Page-C18BBB9C" all point to the same resource entry.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject)
            {
                ExceptionCode = $"Client-Page-C18BBB9C",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.UploadFileWorkerCompletedButResultWasNotUploadworkerparametersObject),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The caller receives the AddMetadata result.
            return exception.AddMetadata();
        }

        /// <summary>
        /// [CFF6F938] Workspace was saved, but new workspace returned was not of required type.
        /// </summary>
        [ExceptionDisplay("Client-Page-CFF6F938", "CFF6F938", "Client", "Page", "WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType", nameof(PagePelneRexException))]
        public static PagePelneRexException WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType()
        {
            // The last factory in this part follows the same path: it reads the localized message,
            // sets the code, reads the invariant text only outside the invariant UI culture, and
            // fills in the resource coordinates.
            var exception = new PagePelneRexException(PelneRexExceptions.Page.WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType)
            {
                ExceptionCode = $"Client-Page-CFF6F938",
                InvariantMessage = PelneRexExceptions.Page.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Page.ResourceManager.GetString("WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType", System.Globalization.CultureInfo.InvariantCulture)!,
                ResourceKey = nameof(PelneRexExceptions.Page.WorkspaceWasSavedButNewWorkspaceReturnedWasNotOfRequiredType),
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // AddMetadata is applied last, after every initializer property, and its result is
            // returned.
            return exception.AddMetadata();
        }
    }
}
