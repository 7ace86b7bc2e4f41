/*
 * Builds PagePelneRexException objects for failures on client pages, with one static factory per
 * failure, each taking only the exception that was caught. Every factory follows the same order:
 * it reads the localized display message from the Page resource class, constructs the exception
 * from that message and the caught exception, and sets the error code and the resource key, file
 * and group names. It then adds the invariant-culture message when the resource culture is not
 * invariant, calls AddMetadata and returns its result. The ExceptionDisplay attribute on each
 * factory repeats the code, its identifier part, the group, the file and the key as constant data,
 * so the attribute and the body must be edited together.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Builds the exception for a failure while getting a unique part name from the current
        /// dashboard. The attribute's first argument equals the ExceptionCode assigned below, and
        /// its second argument is that code without the "Client-Page-" prefix. Its third, fourth
        /// and fifth arguments match ResourceGroupName, ResourceFileName and ResourceKey. If the
        /// body changes one of these without the attribute, the two descriptions of this error no
        /// longer agree.
        /// </summary>
        [ExceptionDisplay("Client-Page-31518E4C", "31518E4C", "Client", "Page", "FailedToGetAUniquePartNameFromTheCurrentDashboard", "PagePelneRexException")]
        public static PagePelneRexException FailedToGetAUniquePartNameFromTheCurrentDashboard(Exception exception)
        {
          // The display message is read through the generated resource property, so it follows the
          // culture that PelneRexExceptions.Page is currently set to.
          string displayMessage = PelneRexExceptions.Page.FailedToGetAUniquePartNameFromTheCurrentDashboard;
          // The message is fixed at construction, and the caught exception is handed to the
          // constructor as received. No null check is made on it here, so whatever the caller
          // supplies reaches the constructor.
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          // The code string is written out again instead of being read from the attribute, so the
          // body's copy is the one that lands on the object.
          pagePelneRexException.ExceptionCode = "Client-Page-31518E4C";
          // The resource key must be spelled exactly like the PelneRexExceptions.Page property
          // read above, because the same text is passed to ResourceManager.GetString in the
          // invariant branch. A mismatch there makes the two message lookups use different
          // entries.
          pagePelneRexException.ResourceKey = "FailedToGetAUniquePartNameFromTheCurrentDashboard";
          // ResourceFileName and ResourceGroupName together name where the message came from, here
          // the Page file in the Client group. Both values are the same in every factory of this
          // class.
          pagePelneRexException.ResourceFileName = "Page";
          // The "Client-Page-" prefix of the ExceptionCode is these two values, group then file,
          // joined with hyphens.
          pagePelneRexException.ResourceGroupName = "Client";
          // The culture test decides whether a second lookup fetches the neutral text, so that the
          // exception carries both the localized and the invariant wording. When the check returns
          // false, say for a German Culture, displayMessage holds what the German resources give
          // and InvariantMessage the invariant-culture text. When it returns true,
          // InvariantMessage is not assigned here. ResourceManager.GetString returns null for a
          // key with no entry, so a misspelled key gives a null InvariantMessage and no error.
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToGetAUniquePartNameFromTheCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
          // AddMetadata runs last so that it sees the code, the resource fields and the optional
          // invariant message already in place. It returns the same exception typed as
          // PagePelneRexException, which lets the caller throw the result directly.
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while reading the list of file ids on the decision rule designer
        /// page. Like its siblings, it builds no extra context: which page failed is known only
        /// from which factory was called and from the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-A7641B96", "A7641B96", "Client", "Page", "FailedToGetListOfFileIdsOnDecisionRuleDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToGetListOfFileIdsOnDecisionRuleDesignerPage(Exception exception)
        {
          // Reading the generated property performs the resource lookup at the moment the factory
          // runs, so the text reflects any culture change made before the call.
          string displayMessage = PelneRexExceptions.Page.FailedToGetListOfFileIdsOnDecisionRuleDesignerPage;
          // A new instance is created on every call, so two failures never share one exception
          // object, and fields set here cannot carry over between calls.
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-A7641B96";
          pagePelneRexException.ResourceKey = "FailedToGetListOfFileIdsOnDecisionRuleDesignerPage";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          // The culture test runs on each call and is not cached. Changing
          // PelneRexExceptions.Page.Culture at run time therefore changes whether later exceptions
          // get an InvariantMessage.
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToGetListOfFileIdsOnDecisionRuleDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
          // Nothing is thrown inside the factory; the object is only returned.
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Same construction for the message list designer page, with its own code and key. Apart
        /// from the file and group names, none of its values are shared with the neighbouring
        /// designer-page factories.
        /// </summary>
        [ExceptionDisplay("Client-Page-1C7A4BFB", "1C7A4BFB", "Client", "Page", "FailedToGetListOfFileIdsOnMessageListDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToGetListOfFileIdsOnMessageListDesignerPage(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToGetListOfFileIdsOnMessageListDesignerPage;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-1C7A4BFB";
          pagePelneRexException.ResourceKey = "FailedToGetListOfFileIdsOnMessageListDesignerPage";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          // This string is the third copy of the resource name in this method, after the property
          // read and the ResourceKey assignment. All copies, and the attribute's key argument,
          // have to change together if the resource entry is renamed.
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToGetListOfFileIdsOnMessageListDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for the metric designer page file-id failure. A new factory of this kind has to
        /// repeat all the steps shown here, and its new code must be used the same way in the
        /// attribute and in the ExceptionCode assignment.
        /// </summary>
        [ExceptionDisplay("Client-Page-A845E84E", "A845E84E", "Client", "Page", "FailedToGetListOfFileIdsOnMetricDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToGetListOfFileIdsOnMetricDesignerPage(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToGetListOfFileIdsOnMetricDesignerPage;
          // The display message is the only text passed to the constructor. The code and resource
          // fields are assigned afterwards as properties on the new object.
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-A845E84E";
          pagePelneRexException.ResourceKey = "FailedToGetListOfFileIdsOnMetricDesignerPage";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToGetListOfFileIdsOnMetricDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for the rule designer page file-id failure. Its key appears three times in the
        /// body and once in the attribute. The compiler checks only the property name, so it cannot
        /// catch a wrong key in the string copies.
        /// </summary>
        [ExceptionDisplay("Client-Page-DFA34184", "DFA34184", "Client", "Page", "FailedToGetListOfFileIdsOnRuleDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToGetListOfFileIdsOnRuleDesignerPage(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToGetListOfFileIdsOnRuleDesignerPage;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-DFA34184";
          pagePelneRexException.ResourceKey = "FailedToGetListOfFileIdsOnRuleDesignerPage";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToGetListOfFileIdsOnRuleDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure in the after-navigate handler of the operations page. The key
        /// keeps its exact casing, because it has to match the generated property name character
        /// for character.
        /// </summary>
        [ExceptionDisplay("Client-Page-AC9EF92D", "AC9EF92D", "Client", "Page", "FailedToHandleAfternavigatetoMethodOnOperationsPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToHandleAfternavigatetoMethodOnOperationsPage(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToHandleAfternavigatetoMethodOnOperationsPage;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-AC9EF92D";
          pagePelneRexException.ResourceKey = "FailedToHandleAfternavigatetoMethodOnOperationsPage";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          // The invariant lookup goes through the same ResourceManager as the display message,
          // only with CultureInfo.InvariantCulture. Both texts therefore come from the same
          // resource set under the same key.
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToHandleAfternavigatetoMethodOnOperationsPage", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure handling the arguments given to the plan schedule page after
        /// navigation. The signature wraps onto a second line only because of its length; the
        /// single parameter is still the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-394015B3", "394015B3", "Client", "Page", "FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt", "PagePelneRexException")]
        public static PagePelneRexException FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt(
          Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-394015B3";
          pagePelneRexException.ResourceKey = "FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          // Because GetString is called with an explicit culture, the second lookup does not
          // depend on the culture that PelneRexExceptions.Page.Culture names. Only the test itself
          // depends on it.
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToHandleArgumentsProvidedToPlanSchedulePageAfterNavigatingToIt", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while handling a change of data project.
        /// </summary>
        [ExceptionDisplay("Client-Page-4A7890D6", "4A7890D6", "Client", "Page", "FailedToHandleChangeOfDataProject", "PagePelneRexException")]
        public static PagePelneRexException FailedToHandleChangeOfDataProject(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToHandleChangeOfDataProject;
          // The exception starts with only the message and the caught exception; every identifying
          // field below is added after construction, in a fixed order.
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-4A7890D6";
          pagePelneRexException.ResourceKey = "FailedToHandleChangeOfDataProject";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToHandleChangeOfDataProject", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while the current item is changing. A separate factory with the
        /// key FailedToHandleTheCurrentItemChanging appears further down with its own code. The two
        /// are not interchangeable: each produces a different ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Page-4E89FE1", "4E89FE1", "Client", "Page", "FailedToHandleCurrentItemChanging", "PagePelneRexException")]
        public static PagePelneRexException FailedToHandleCurrentItemChanging(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToHandleCurrentItemChanging;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-4E89FE1";
          pagePelneRexException.ResourceKey = "FailedToHandleCurrentItemChanging";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToHandleCurrentItemChanging", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The same construction pattern applies. The resource key is long, but it still has to
        /// equal the property name on PelneRexExceptions.Page exactly.
        /// </summary>
        [ExceptionDisplay("Client-Page-6EB85178", "6EB85178", "Client", "Page", "FailedToHandleInitializationParametersPassedToDataProjectDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToHandleInitializationParametersPassedToDataProjectDesignerPage(
          Exception exception)
        {
          // This is one of the longest keys in the class. A rename has to touch this property
          // read, the ResourceKey assignment, the GetString argument, the attribute's key argument
          // and the resource entry itself.
          string displayMessage = PelneRexExceptions.Page.FailedToHandleInitializationParametersPassedToDataProjectDesignerPage;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-6EB85178";
          pagePelneRexException.ResourceKey = "FailedToHandleInitializationParametersPassedToDataProjectDesignerPage";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToHandleInitializationParametersPassedToDataProjectDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while navigating to the dashboard designer page through its
        /// after-navigate path.
        /// </summary>
        [ExceptionDisplay("Client-Page-69DD78B7", "69DD78B7", "Client", "Page", "FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo", "PagePelneRexException")]
        public static PagePelneRexException FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo;
          // Until the next line runs, the object carries no code, so anything that inspects
          // ExceptionCode must see the object only after the factory returns.
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-69DD78B7";
          pagePelneRexException.ResourceKey = "FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToHandleNavigatingToDashboardDesignerPageViaAfterNavigateTo", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while handling a property change coming from the current item. The
        /// caught exception is the only input, so no property name or item is recorded by this
        /// factory.
        /// </summary>
        [ExceptionDisplay("Client-Page-268A6BE9", "268A6BE9", "Client", "Page", "FailedToHandlePropertyChangeFromCurrentItem", "PagePelneRexException")]
        public static PagePelneRexException FailedToHandlePropertyChangeFromCurrentItem(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToHandlePropertyChangeFromCurrentItem;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-268A6BE9";
          pagePelneRexException.ResourceKey = "FailedToHandlePropertyChangeFromCurrentItem";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToHandlePropertyChangeFromCurrentItem", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while handling the current item changing. It is told apart from
        /// FailedToHandleCurrentItemChanging only by its code and key, so callers pick one by name
        /// and get different ExceptionCode values.
        /// </summary>
        [ExceptionDisplay("Client-Page-37C1D190", "37C1D190", "Client", "Page", "FailedToHandleTheCurrentItemChanging", "PagePelneRexException")]
        public static PagePelneRexException FailedToHandleTheCurrentItemChanging(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToHandleTheCurrentItemChanging;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-37C1D190";
          pagePelneRexException.ResourceKey = "FailedToHandleTheCurrentItemChanging";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToHandleTheCurrentItemChanging", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while handling a change of the current wiki page.
        /// </summary>
        [ExceptionDisplay("Client-Page-1C882CB5", "1C882CB5", "Client", "Page", "FailedToHandleWhenTheCurrentWikiPageHasChanged", "PagePelneRexException")]
        public static PagePelneRexException FailedToHandleWhenTheCurrentWikiPageHasChanged(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToHandleWhenTheCurrentWikiPageHasChanged;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-1C882CB5";
          pagePelneRexException.ResourceKey = "FailedToHandleWhenTheCurrentWikiPageHasChanged";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToHandleWhenTheCurrentWikiPageHasChanged", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for audience designer page initialization after the page has been shown. The
        /// before-shown counterpart follows with its own code, so a report can tell the two phases
        /// apart by ExceptionCode alone.
        /// </summary>
        [ExceptionDisplay("Client-Page-C3B972BC", "C3B972BC", "Client", "Page", "FailedToInitializeAudienceDesignerPageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeAudienceDesignerPageAfterItHasBeenShown(
          Exception exception)
        {
          // The localized lookup comes first because the constructor needs the message; the
          // invariant lookup can only happen after the object exists.
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeAudienceDesignerPageAfterItHasBeenShown;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-C3B972BC";
          pagePelneRexException.ResourceKey = "FailedToInitializeAudienceDesignerPageAfterItHasBeenShown";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeAudienceDesignerPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Before-shown counterpart of the previous factory. Compared with it, the only differing
        /// literals are the code, its identifier part and the key.
        /// </summary>
        [ExceptionDisplay("Client-Page-D825D4AD", "D825D4AD", "Client", "Page", "FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown(
          Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-D825D4AD";
          pagePelneRexException.ResourceKey = "FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeAudienceDesignerPageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while initializing the definition tab. The execution and history
        /// tab factories further down have the same shape, each with its own code.
        /// </summary>
        [ExceptionDisplay("Client-Page-5A3CA318", "5A3CA318", "Client", "Page", "FailedToInitializeDefinitionTab", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeDefinitionTab(Exception exception)
        {
          // The resource property is static, so each call reads it afresh and never uses text from
          // an earlier exception.
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeDefinitionTab;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-5A3CA318";
          pagePelneRexException.ResourceKey = "FailedToInitializeDefinitionTab";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeDefinitionTab", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a general designer initialization failure before the designer is shown,
        /// unlike the audience and interaction factories, which name a specific designer.
        /// </summary>
        [ExceptionDisplay("Client-Page-B0752AF8", "B0752AF8", "Client", "Page", "FailedToInitializeDesignerBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeDesignerBeforeItHasBeenShown(Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeDesignerBeforeItHasBeenShown;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-B0752AF8";
          pagePelneRexException.ResourceKey = "FailedToInitializeDesignerBeforeItHasBeenShown";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeDesignerBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while initializing the designer toolbox.
        /// </summary>
        [ExceptionDisplay("Client-Page-72BB30F8", "72BB30F8", "Client", "Page", "FailedToInitializeDesignerToolbox", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeDesignerToolbox(Exception exception)
        {
          // If the Page resources have no entry under this name for the current culture, the text
          // comes from whatever fallback ResourceManager applies for that culture.
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeDesignerToolbox;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-72BB30F8";
          pagePelneRexException.ResourceKey = "FailedToInitializeDesignerToolbox";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeDesignerToolbox", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while initializing the execution tab.
        /// </summary>
        [ExceptionDisplay("Client-Page-175E2EC1", "175E2EC1", "Client", "Page", "FailedToInitializeExecutionTab", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeExecutionTab(Exception exception)
        {
          // The same message text is used both for the constructor and, via ResourceKey, as the
          // name a later lookup would use, so both refer to one resource entry.
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeExecutionTab;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-175E2EC1";
          pagePelneRexException.ResourceKey = "FailedToInitializeExecutionTab";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeExecutionTab", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while initializing the history tab.
        /// </summary>
        [ExceptionDisplay("Client-Page-24EEEE49", "24EEEE49", "Client", "Page", "FailedToInitializeHistoryTab", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeHistoryTab(Exception exception)
        {
          // This read and the GetString call below can return different text only when the culture
          // test selects a non-invariant culture.
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeHistoryTab;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-24EEEE49";
          pagePelneRexException.ResourceKey = "FailedToInitializeHistoryTab";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeHistoryTab", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for interaction designer page initialization after the page has been shown.
        /// </summary>
        [ExceptionDisplay("Client-Page-178FF61E", "178FF61E", "Client", "Page", "FailedToInitializeInteractionDesignerPageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeInteractionDesignerPageAfterItHasBeenShown(
          Exception exception)
        {
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeInteractionDesignerPageAfterItHasBeenShown;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-178FF61E";
          pagePelneRexException.ResourceKey = "FailedToInitializeInteractionDesignerPageAfterItHasBeenShown";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeInteractionDesignerPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for a failure while initializing the offer template designers of the current
        /// offer. One exception covers all designers of that offer, so which one failed is visible
        /// only through the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-CDD832A4", "CDD832A4", "Client", "Page", "FailedToInitializeOfferTemplateDesignersForCurrentOffer", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeOfferTemplateDesignersForCurrentOffer(
          Exception exception)
        {
          // As elsewhere, the caught exception is not inspected or altered here; only the message
          // is chosen by this factory.
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeOfferTemplateDesignersForCurrentOffer;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-CDD832A4";
          pagePelneRexException.ResourceKey = "FailedToInitializeOfferTemplateDesignersForCurrentOffer";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeOfferTemplateDesignersForCurrentOffer", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for operational page initialization after the page has been shown.
        /// </summary>
        [ExceptionDisplay("Client-Page-954E6591", "954E6591", "Client", "Page", "FailedToInitializeOperationalPageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeOperationalPageAfterItHasBeenShown(
          Exception exception)
        {
          // The localized text is captured once into a local variable, so the constructor gets
          // exactly the string read at this moment.
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeOperationalPageAfterItHasBeenShown;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-954E6591";
          pagePelneRexException.ResourceKey = "FailedToInitializeOperationalPageAfterItHasBeenShown";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeOperationalPageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Factory for operations form initialization before the form has been shown.
        /// </summary>
        [ExceptionDisplay("Client-Page-5554DACB", "5554DACB", "Client", "Page", "FailedToInitializeOperationsFormBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeOperationsFormBeforeItHasBeenShown(
          Exception exception)
        {
          // The wording differs from the operational page factory above, and both the code and the
          // key differ, so the form and page failures stay separate.
          string displayMessage = PelneRexExceptions.Page.FailedToInitializeOperationsFormBeforeItHasBeenShown;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-5554DACB";
          pagePelneRexException.ResourceKey = "FailedToInitializeOperationsFormBeforeItHasBeenShown";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeOperationsFormBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }
 
        /// <summary>
        /// Factory for a generic page initialization failure, with the shortest key in the class.
        /// </summary>
        [ExceptionDisplay("Client-Page-B6445C03", "B6445C03", "Client", "Page", "FailedToInitializePage", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializePage(Exception exception)
        {
          // Here the key, the property name and the factory name are the same word,
          // FailedToInitializePage, the convention every factory in this class follows.
          string displayMessage = PelneRexExceptions.Page.FailedToInitializePage;
          PagePelneRexException pagePelneRexException = new PagePelneRexException(displayMessage, exception);
          pagePelneRexException.ExceptionCode = "Client-Page-B6445C03";
          pagePelneRexException.ResourceKey = "FailedToInitializePage";
          pagePelneRexException.ResourceFileName = "Page";
          pagePelneRexException.ResourceGroupName = "Client";
          // When this test is false, InvariantMessage keeps whatever value the constructor and
          // base class gave it, since nothing in the factory assigns it.
          if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            pagePelneRexException.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializePage", System.Globalization.CultureInfo.InvariantCulture);
          // As in every factory here, the caller decides what to do with the returned exception;
          // nothing is thrown from inside the method.
          return pagePelneRexException.AddMetadata<PagePelneRexException>();
        }
    }
}
