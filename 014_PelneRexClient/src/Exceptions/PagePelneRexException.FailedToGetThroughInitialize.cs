/*
 * Builds the client's page-level exceptions through static factory methods. Each factory handles
 * one failure case and wraps the caught exception as its inner exception. Every factory takes the
 * same path: it creates the exception with message text from the Page resource class and sets a
 * fixed code and the resource coordinates. It adds a culture-neutral copy of the message when the
 * resource culture is not the invariant one, then passes the object to AddMetadata. The factories
 * only return the exception, so the caller must throw it. Each ExceptionDisplay attribute repeats
 * the code and resource names set in the factory body, so change both together.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Represents an exception that occurred on a page of the client.
    /// </summary>
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Thrown when a page fails to get list of file ids on message list designer page because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-1C7A4BFB", "1C7A4BFB", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToGetListOfFileIdsOnMessageListDesignerPage), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToGetListOfFileIdsOnMessageListDesignerPage(Exception exception)
        {
            // The generated resource property supplies the message, so its language follows the
            // resource class's culture at the time of the call. The caught exception becomes the
            // inner exception and keeps its own stack trace. The code joins group, file and id
            // with hyphens: Client, Page and 1C7A4BFB give Client-Page-1C7A4BFB, the same string
            // as the attribute's first argument.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToGetListOfFileIdsOnMessageListDesignerPage, exception) { ExceptionCode = "Client-Page-1C7A4BFB", ResourceKey = nameof(FailedToGetListOfFileIdsOnMessageListDesignerPage), ResourceFileName = "Page", ResourceGroupName = "Client" };
            // If the resource culture is already invariant, the main message is itself the neutral
            // text, so the second lookup is skipped. InvariantMessage then keeps whatever value
            // the base class gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // The lookup key is nameof this method, which is also the name of the resource
                // property used above. Renaming the method therefore renames the key, and the
                // resource entry must be renamed with it. ResourceManager.GetString returns null
                // for a key it cannot find.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToGetListOfFileIdsOnMessageListDesignerPage), System.Globalization.CultureInfo.InvariantCulture);
            }
            // The factory returns the exception and does not throw it, so a catch block writes
            // throw followed by this call. The factory's result is whatever AddMetadata gives
            // back.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to get list of file ids on metric designer page because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-A845E84E", "A845E84E", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToGetListOfFileIdsOnMetricDesignerPage), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToGetListOfFileIdsOnMetricDesignerPage(Exception exception)
        {
            // The id A845E84E is the only thing that separates this factory from the message-list
            // and rule designer file-id factories. Apart from the id, they build the exception the
            // same way, with their own resource entries.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToGetListOfFileIdsOnMetricDesignerPage, exception) { ExceptionCode = "Client-Page-A845E84E", ResourceKey = nameof(FailedToGetListOfFileIdsOnMetricDesignerPage), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // InvariantMessage is assigned only on this branch. Code that reads it must
                // therefore allow for its default value when the culture check finds the invariant
                // culture.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToGetListOfFileIdsOnMetricDesignerPage), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to get list of file ids on rule designer page because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-DFA34184", "DFA34184", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToGetListOfFileIdsOnRuleDesignerPage), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToGetListOfFileIdsOnRuleDesignerPage(Exception exception)
        {
            // The object initializer sets ExceptionCode, ResourceKey, ResourceFileName and
            // ResourceGroupName after the constructor has finished. Anything in the constructor
            // chain that read these properties would still see their defaults.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToGetListOfFileIdsOnRuleDesignerPage, exception) { ExceptionCode = "Client-Page-DFA34184", ResourceKey = nameof(FailedToGetListOfFileIdsOnRuleDesignerPage), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToGetListOfFileIdsOnRuleDesignerPage), System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every property has been set. Moving the call earlier would
            // hand it an object that has no code, no resource names and no invariant message yet.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to handle afternavigateto method on operations page because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-AC9EF92D", "AC9EF92D", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToHandleAfternavigatetoMethodOnOperationsPage), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToHandleAfternavigatetoMethodOnOperationsPage(Exception exception)
        {
            // The id AC9EF92D appears inside ExceptionCode and as the attribute's second argument,
            // and the attribute's first argument repeats the full code. Keep all three in step
            // when the id changes.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToHandleAfternavigatetoMethodOnOperationsPage, exception) { ExceptionCode = "Client-Page-AC9EF92D", ResourceKey = nameof(FailedToHandleAfternavigatetoMethodOnOperationsPage), ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Culture is read on every call. A change to the resource culture between two calls
            // affects only the exceptions built after the change.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // CultureInfo.InvariantCulture is passed explicitly, so the thread's current UI
                // culture plays no part in this lookup.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToHandleAfternavigatetoMethodOnOperationsPage), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to handle arguments provided to plan schedule page after navigating to it because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-394015B3", "394015B3", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt(Exception exception)
        {
            // ResourceFileName Page names the same resource class, PelneRexExceptions.Page, that
            // supplies both the message and the invariant lookup. Change these three places
            // together.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt, exception) { ExceptionCode = "Client-Page-394015B3", ResourceKey = nameof(FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // With a non-invariant culture such as French, Message holds the French text (if a
                // translation exists) and InvariantMessage holds the neutral text fetched here.
                // Both forms of the same resource entry then travel with one exception.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt), System.Globalization.CultureInfo.InvariantCulture);
            }
            // Because the exception is returned, a catch block can wrap and throw the error in a
            // single throw statement that calls this factory with the caught exception.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to handle change of data project because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-4A7890D6", "4A7890D6", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToHandleChangeOfDataProject), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToHandleChangeOfDataProject(Exception exception)
        {
            // Code 4A7890D6. The order is the same as in the other factories: localized message
            // and inner exception first, then the fixed identifiers in the initializer.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToHandleChangeOfDataProject, exception) { ExceptionCode = "Client-Page-4A7890D6", ResourceKey = nameof(FailedToHandleChangeOfDataProject), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // The key passed here and the ResourceKey set above are the same nameof value. The
                // stored key therefore names the entry this invariant text came from.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToHandleChangeOfDataProject), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to handle current item changing because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-4E89FE1", "4E89FE1", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToHandleCurrentItemChanging), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToHandleCurrentItemChanging(Exception exception)
        {
            // This factory and FailedToHandleTheCurrentItemChanging further down build the same
            // kind of exception. They use two separate resource entries and two different codes,
            // 4E89FE1 and 37C1D190, so the factory the caller picks decides which code is
            // reported.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToHandleCurrentItemChanging, exception) { ExceptionCode = "Client-Page-4E89FE1", ResourceKey = nameof(FailedToHandleCurrentItemChanging), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToHandleCurrentItemChanging), System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every factory in this class, it hands the finished object to AddMetadata and
            // returns that result.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to handle initialization parameters passed to data project designer page because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-6EB85178", "6EB85178", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToHandleInitializationParametersPassedToDataProjectDesignerPage), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToHandleInitializationParametersPassedToDataProjectDesignerPage(Exception exception)
        {
            // The initializer runs only if the resource property and the constructor return
            // normally. If either throws, no code or resource names are set, and that exception
            // escapes from the factory in place of the one being built.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToHandleInitializationParametersPassedToDataProjectDesignerPage, exception) { ExceptionCode = "Client-Page-6EB85178", ResourceKey = nameof(FailedToHandleInitializationParametersPassedToDataProjectDesignerPage), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // The neutral text is fetched under the same key as the localized message. The two
                // strings always come from one resource entry and differ only in culture.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToHandleInitializationParametersPassedToDataProjectDesignerPage), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to handle navigating to dashboard designer page via after navigate to because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-69DD78B7", "69DD78B7", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo(Exception exception)
        {
            // Code 69DD78B7, with the message taken from the resource entry of the same name.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo, exception) { ExceptionCode = "Client-Page-69DD78B7", ResourceKey = nameof(FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // The generated property reads with the class's Culture setting and would return
                // the localized text again. Only a direct ResourceManager call with
                // InvariantCulture gives the neutral text.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to handle property change from current item because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-268A6BE9", "268A6BE9", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToHandlePropertyChangeFromCurrentItem), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToHandlePropertyChangeFromCurrentItem(Exception exception)
        {
            // The attribute's resourceTypeName is nameof this class, so the display entry points
            // to PagePelneRexException and not to the shared PelneRexException base type.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToHandlePropertyChangeFromCurrentItem, exception) { ExceptionCode = "Client-Page-268A6BE9", ResourceKey = nameof(FailedToHandlePropertyChangeFromCurrentItem), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // If the entry exists only in a culture-specific resource, this invariant lookup
                // returns null. InvariantMessage is then null even though Message holds text.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToHandlePropertyChangeFromCurrentItem), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to handle the current item changing because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-37C1D190", "37C1D190", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToHandleTheCurrentItemChanging), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToHandleTheCurrentItemChanging(Exception exception)
        {
            // This is the counterpart of FailedToHandleCurrentItemChanging, with its own entry and
            // code 37C1D190. Merging the two would change the code reported by one of them.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToHandleTheCurrentItemChanging, exception) { ExceptionCode = "Client-Page-37C1D190", ResourceKey = nameof(FailedToHandleTheCurrentItemChanging), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToHandleTheCurrentItemChanging), System.Globalization.CultureInfo.InvariantCulture);
            }
            // Nothing is thrown here; the caller throws the returned exception.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to handle when the current wiki page has changed because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-1C882CB5", "1C882CB5", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToHandleWhenTheCurrentWikiPageHasChanged), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToHandleWhenTheCurrentWikiPageHasChanged(Exception exception)
        {
            // Code 1C882CB5. The inner exception carries the detail of what went wrong, and the
            // message gives the localized description.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToHandleWhenTheCurrentWikiPageHasChanged, exception) { ExceptionCode = "Client-Page-1C882CB5", ResourceKey = nameof(FailedToHandleWhenTheCurrentWikiPageHasChanged), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // The neutral text is read under the same nameof key that is stored in
                // ResourceKey.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToHandleWhenTheCurrentWikiPageHasChanged), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize audience designer page after it has been shown because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-C3B972BC", "C3B972BC", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeAudienceDesignerPageAfterItHasBeenShown), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeAudienceDesignerPageAfterItHasBeenShown(Exception exception)
        {
            // This after-shown factory and the before-shown factory that follows share their
            // shape. Only the resource entry and the code differ, C3B972BC here and D825D4AD
            // there, so the code is the field that separates them apart from the message text.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeAudienceDesignerPageAfterItHasBeenShown, exception) { ExceptionCode = "Client-Page-C3B972BC", ResourceKey = nameof(FailedToInitializeAudienceDesignerPageAfterItHasBeenShown), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeAudienceDesignerPageAfterItHasBeenShown), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize audience designer page before it has been shown because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-D825D4AD", "D825D4AD", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown(Exception exception)
        {
            // Code D825D4AD, the before-shown counterpart of the factory above. It has its own
            // resource entry under its own method name.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown, exception) { ExceptionCode = "Client-Page-D825D4AD", ResourceKey = nameof(FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // This runs only when IsInvariantUICulture returns false for the resource class's
                // culture.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize definition tab because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-5A3CA318", "5A3CA318", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeDefinitionTab), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeDefinitionTab(Exception exception)
        {
            // Code 5A3CA318. This is the first of the tab factories; execution tab and history tab
            // follow the same pattern with their own ids.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeDefinitionTab, exception) { ExceptionCode = "Client-Page-5A3CA318", ResourceKey = nameof(FailedToInitializeDefinitionTab), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // The neutral text for the definition tab failure comes from the entry named after
                // this method.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeDefinitionTab), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize designer before it has been shown because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-B0752AF8", "B0752AF8", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeDesignerBeforeItHasBeenShown), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeDesignerBeforeItHasBeenShown(Exception exception)
        {
            // Code B0752AF8. All four resource properties are assigned in one object initializer,
            // so the exception is never returned with only some of them set.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeDesignerBeforeItHasBeenShown, exception) { ExceptionCode = "Client-Page-B0752AF8", ResourceKey = nameof(FailedToInitializeDesignerBeforeItHasBeenShown), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeDesignerBeforeItHasBeenShown), System.Globalization.CultureInfo.InvariantCulture);
            }
            // The object has its code and resource names before AddMetadata sees it.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize designer toolbox because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-72BB30F8", "72BB30F8", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeDesignerToolbox), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeDesignerToolbox(Exception exception)
        {
            // Code 72BB30F8. The message and its key both come from the entry named after this
            // method.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeDesignerToolbox, exception) { ExceptionCode = "Client-Page-72BB30F8", ResourceKey = nameof(FailedToInitializeDesignerToolbox), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // Passing InvariantCulture makes the lookup independent of both the thread culture
                // and the resource class's Culture setting.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeDesignerToolbox), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize execution tab because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-175E2EC1", "175E2EC1", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeExecutionTab), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeExecutionTab(Exception exception)
        {
            // Code 175E2EC1 distinguishes the execution tab failure from the definition and
            // history tab failures, which are built the same way.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeExecutionTab, exception) { ExceptionCode = "Client-Page-175E2EC1", ResourceKey = nameof(FailedToInitializeExecutionTab), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeExecutionTab), System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned, not thrown, so the caller controls where the stack trace of this wrapper
            // starts.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize history tab because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-24EEEE49", "24EEEE49", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeHistoryTab), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeHistoryTab(Exception exception)
        {
            // Code 24EEEE49. The group Client, file Page and id make up Client-Page-24EEEE49, the
            // first argument of the attribute.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeHistoryTab, exception) { ExceptionCode = "Client-Page-24EEEE49", ResourceKey = nameof(FailedToInitializeHistoryTab), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // If the culture is invariant, this assignment is skipped and Message alone holds
                // the text.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeHistoryTab), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize interaction designer page after it has been shown because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-178FF61E", "178FF61E", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeInteractionDesignerPageAfterItHasBeenShown), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeInteractionDesignerPageAfterItHasBeenShown(Exception exception)
        {
            // Code 178FF61E. This is a separate entry from the audience designer after-shown
            // factory, even though the two factories are built the same way.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeInteractionDesignerPageAfterItHasBeenShown, exception) { ExceptionCode = "Client-Page-178FF61E", ResourceKey = nameof(FailedToInitializeInteractionDesignerPageAfterItHasBeenShown), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // The key is again nameof this method, so renaming the factory requires renaming
                // the resource entry for both the localized and the invariant lookup.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeInteractionDesignerPageAfterItHasBeenShown), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize offer template designers for current offer because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-CDD832A4", "CDD832A4", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeOfferTemplateDesignersForCurrentOffer), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeOfferTemplateDesignersForCurrentOffer(Exception exception)
        {
            // Code CDD832A4. The single exception parameter is the only input; every other value
            // is fixed in this method and its attribute.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeOfferTemplateDesignersForCurrentOffer, exception) { ExceptionCode = "Client-Page-CDD832A4", ResourceKey = nameof(FailedToInitializeOfferTemplateDesignersForCurrentOffer), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeOfferTemplateDesignersForCurrentOffer), System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the optional invariant message has been set.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize operational page after it has been shown because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-954E6591", "954E6591", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeOperationalPageAfterItHasBeenShown), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeOperationalPageAfterItHasBeenShown(Exception exception)
        {
            // Code 954E6591. The factory follows the same construct, check culture, add invariant
            // text, return sequence as the rest of the class.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeOperationalPageAfterItHasBeenShown, exception) { ExceptionCode = "Client-Page-954E6591", ResourceKey = nameof(FailedToInitializeOperationalPageAfterItHasBeenShown), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeOperationalPageAfterItHasBeenShown), System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result goes to the caller, which is expected to throw it.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize operations form before it has been shown because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-5554DACB", "5554DACB", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializeOperationsFormBeforeItHasBeenShown), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializeOperationsFormBeforeItHasBeenShown(Exception exception)
        {
            // Code 5554DACB. The ResourceFileName and ResourceGroupName strings here must match
            // the attribute's resourceFileName and resourceGroupName arguments.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializeOperationsFormBeforeItHasBeenShown, exception) { ExceptionCode = "Client-Page-5554DACB", ResourceKey = nameof(FailedToInitializeOperationsFormBeforeItHasBeenShown), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // The neutral message is looked up in the Page resources under this factory's
                // name.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializeOperationsFormBeforeItHasBeenShown), System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize page because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-B6445C03", "B6445C03", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializePage), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializePage(Exception exception)
        {
            // Code B6445C03. This is the general page-initialization failure; the after-shown and
            // before-shown variants below have their own codes.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializePage, exception) { ExceptionCode = "Client-Page-B6445C03", ResourceKey = nameof(FailedToInitializePage), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializePage), System.Globalization.CultureInfo.InvariantCulture);
            }
            // The culture handling above is the same as in the other factories; the returned
            // object is what AddMetadata produced.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize page after it has been shown because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-7B0DFA7D", "7B0DFA7D", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializePageAfterItHasBeenShown), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializePageAfterItHasBeenShown(Exception exception)
        {
            // Code 7B0DFA7D, the after-shown variant of FailedToInitializePage. It has a separate
            // entry, so its message can differ from the general one.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializePageAfterItHasBeenShown, exception) { ExceptionCode = "Client-Page-7B0DFA7D", ResourceKey = nameof(FailedToInitializePageAfterItHasBeenShown), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializePageAfterItHasBeenShown), System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller throws the returned exception; the inner exception is kept for diagnosis.
            return result.AddMetadata();
        }
        /// <summary>
        /// Thrown when a page fails to initialize page before it has been shown because of an error.
        /// </summary>
        [ExceptionDisplay("Client-Page-B254FE7E", "B254FE7E", resourceGroupName: "Client", resourceFileName: "Page", resourceKeyName: nameof(FailedToInitializePageBeforeItHasBeenShown), resourceTypeName: nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToInitializePageBeforeItHasBeenShown(Exception exception)
        {
            // Code B254FE7E, the before-shown variant. With the two factories above it, this gives
            // three distinct codes for page initialization.
            var result = new PagePelneRexException(PelneRexExceptions.Page.FailedToInitializePageBeforeItHasBeenShown, exception) { ExceptionCode = "Client-Page-B254FE7E", ResourceKey = nameof(FailedToInitializePageBeforeItHasBeenShown), ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // This fills InvariantMessage only when the resource class is set to a
                // non-invariant culture.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString(nameof(FailedToInitializePageBeforeItHasBeenShown), System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception that AddMetadata returns is the value the caller throws.
            return result.AddMetadata();
        }
    }
}
