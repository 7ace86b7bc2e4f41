/*
 * Supplies static factory methods that each build a PagePartPelneRexException with a fixed
 * message, exception code and resource coordinates, and hand it back for the caller to throw.
 * Every factory follows the same path. The constructor receives the text of the matching
 * PelneRexExceptions.PagePart property, plus the caught exception as inner when one is passed. An
 * object initializer stamps ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName. An
 * invariant-culture copy of the message is stored when the resource class's Culture is not judged
 * invariant. The object then passes through ExceptionExtensions.AddMetadata. No factory contains a
 * throw statement, so nothing fails until the caller throws the returned object.
 */
using System;
using System.Text;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePartPelneRexException
    {
        /// <summary>
        /// The attribute restates the factory's identity. Its first argument equals the
        /// ExceptionCode set in the initializer below, and its second is that code without the
        /// "Client-PagePart-" prefix. Then come the group, file, resource key and class name.
        /// Editing a code in one place but not the other would leave the attribute and the built
        /// exception reporting different codes.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-BCC23781", "BCC23781", "Client", "PagePart", "ArgumentMustBeRefreshworkersearchargs", "PagePartPelneRexException")]
        public static PagePartPelneRexException ArgumentMustBeRefreshworkersearchargs()
        {
            // The object initializer runs after the constructor body, so these four values
            // overwrite the constructor's defaults of ResourceKey "DynamicMessage" and
            // ExceptionCode "Client-PagePart-0000000". The ResourceKey string must match the
            // PelneRexExceptions.PagePart property used for Message and the key given to GetString
            // on the next line. Otherwise Message and InvariantMessage would come from different
            // resource entries.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.ArgumentMustBeRefreshworkersearchargs) { ExceptionCode = "Client-PagePart-BCC23781", ResourceKey = "ArgumentMustBeRefreshworkersearchargs", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            // InvariantMessage is assigned only when IsInvariantUICulture returns false for the
            // resource class's current Culture; in the other case this method leaves it untouched.
            // The lookup passes CultureInfo.InvariantCulture explicitly, so the stored copy does
            // not follow whichever UI culture produced Message.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("ArgumentMustBeRefreshworkersearchargs", System.Globalization.CultureInfo.InvariantCulture); }
            // AddMetadata runs last, after every property above is set. Its return value, not the
            // local variable, is what the caller receives.
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// From here most factories take a caught exception and hand it to the two-argument
        /// constructor as inner. The original failure therefore stays attached to the new one. A
        /// null argument is passed on as it is.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-D3E6C53A", "D3E6C53A", "Client", "PagePart", "FailedToAddWidgetProvidedToTheList", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToAddWidgetProvidedToTheList(Exception exception)
        {
            // Same initializer pattern as the first factory. Only the message property, the key
            // and the code differ, and those three must change together when this entry is edited.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToAddWidgetProvidedToTheList, exception) { ExceptionCode = "Client-PagePart-D3E6C53A", ResourceKey = "FailedToAddWidgetProvidedToTheList", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToAddWidgetProvidedToTheList", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Shares its shape with the factory above. Its code and key are the only things a log or
        /// handler can use to tell the two apart.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-177F4D13", "177F4D13", "Client", "PagePart", "FailedToConfigureWidgetProvided", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToConfigureWidgetProvided(Exception exception)
        {
            // The key string appears twice in this method body and once in the attribute, besides
            // the property name. All four spellings must stay identical.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToConfigureWidgetProvided, exception) { ExceptionCode = "Client-PagePart-177F4D13", ResourceKey = "FailedToConfigureWidgetProvided", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToConfigureWidgetProvided", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// However long the key, nothing is shortened. The same full string is used as property
        /// name, ResourceKey, GetString key and attribute argument.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-B354DBAE", "B354DBAE", "Client", "PagePart", "FailedToCreateAndConfigureNewWidgetFromViewModelProvided", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToCreateAndConfigureNewWidgetFromViewModelProvided(Exception exception)
        {
            // The caught exception is the only per-call data. The message itself carries no detail
            // about which view model or widget was involved.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToCreateAndConfigureNewWidgetFromViewModelProvided, exception) { ExceptionCode = "Client-PagePart-B354DBAE", ResourceKey = "FailedToCreateAndConfigureNewWidgetFromViewModelProvided", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToCreateAndConfigureNewWidgetFromViewModelProvided", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Pairs with FailedToSetCurrentFeedUrlTextboxValue further down. The two factories differ
        /// only in key and code, so the code alone separates them in a report.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-7E667ACD", "7E667ACD", "Client", "PagePart", "FailedToGetCurrentFeedUrlTextboxValue", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToGetCurrentFeedUrlTextboxValue(Exception exception)
        {
            // The inner exception is passed straight through, with no wrapping or filtering.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToGetCurrentFeedUrlTextboxValue, exception) { ExceptionCode = "Client-PagePart-7E667ACD", ResourceKey = "FailedToGetCurrentFeedUrlTextboxValue", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToGetCurrentFeedUrlTextboxValue", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Wraps a caught exception. OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters near the
        /// end takes none, so pick this one when there is an exception to keep.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-BF6BA156", "BF6BA156", "Client", "PagePart", "FailedToHandleBroadcastOfParametersToWidgetsPagePart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToHandleBroadcastOfParametersToWidgetsPagePart(Exception exception)
        {
            // Built the same way as its neighbours. If the inner exception is null, the result has
            // no cause attached beyond its fixed message.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToHandleBroadcastOfParametersToWidgetsPagePart, exception) { ExceptionCode = "Client-PagePart-BF6BA156", ResourceKey = "FailedToHandleBroadcastOfParametersToWidgetsPagePart", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToHandleBroadcastOfParametersToWidgetsPagePart", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// The message is fixed resource text and names no property. Any detail about the change
        /// must travel in the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-B42B97D3", "B42B97D3", "Client", "PagePart", "FailedToHandleChangeInTaskcontrolitemProperty", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToHandleChangeInTaskcontrolitemProperty(Exception exception)
        {
            // The ExceptionCode and the attribute's first argument are the same literal and must
            // be edited together.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToHandleChangeInTaskcontrolitemProperty, exception) { ExceptionCode = "Client-PagePart-B42B97D3", ResourceKey = "FailedToHandleChangeInTaskcontrolitemProperty", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToHandleChangeInTaskcontrolitemProperty", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// The only factory in this file that takes a format argument. arg0 is typed Object, so any
        /// value can be passed, and string.Format turns it into text.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-5CEED3F8", "5CEED3F8", "Client", "PagePart", "FailedToHandleTheDashboardContextChangeForItem", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToHandleTheDashboardContextChangeForItem(Exception exception, Object arg0)
        {
            // string.Format fills the localized template's placeholders with arg0. For a template
            // "Item {0} failed" and arg0 = 42, the message becomes "Item 42 failed". A null arg0
            // becomes an empty string, and a template without {0} ignores the argument.
            var result = new PagePartPelneRexException(string.Format(PelneRexExceptions.PagePart.FailedToHandleTheDashboardContextChangeForItem, arg0), exception) { ExceptionCode = "Client-PagePart-5CEED3F8", ResourceKey = "FailedToHandleTheDashboardContextChangeForItem", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            // The invariant template is formatted with the same arg0. No IFormatProvider is
            // passed, though, so numbers or dates inside arg0 are still rendered with the current
            // culture's rules even in InvariantMessage.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = string.Format(PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToHandleTheDashboardContextChangeForItem", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Counterpart of the item-level factory above. It has no format argument, so its message
        /// holds no identifying value.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-4FF6844E", "4FF6844E", "Client", "PagePart", "FailedToHandleTheDashboardContextChangeForNewContext", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToHandleTheDashboardContextChangeForNewContext(Exception exception)
        {
            // Uses the plain property text for Message. No string.Format call is involved, so
            // braces in the resource text appear literally.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToHandleTheDashboardContextChangeForNewContext, exception) { ExceptionCode = "Client-PagePart-4FF6844E", ResourceKey = "FailedToHandleTheDashboardContextChangeForNewContext", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToHandleTheDashboardContextChangeForNewContext", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// A plain wrapping factory. Callers get back an exception object and must throw it
        /// themselves; calling this alone reports nothing.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-C8CCD74C", "C8CCD74C", "Client", "PagePart", "FailedToInitializePageNavigationPart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToInitializePageNavigationPart(Exception exception)
        {
            // Same initializer as the others. ResourceFileName "PagePart" and ResourceGroupName
            // "Client" repeat the constructor defaults and are set again here explicitly.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToInitializePageNavigationPart, exception) { ExceptionCode = "Client-PagePart-C8CCD74C", ResourceKey = "FailedToInitializePageNavigationPart", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToInitializePageNavigationPart", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// The resource key, and so the message, is selected purely by this literal string, not by
        /// the method name.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-80E5100C", "80E5100C", "Client", "PagePart", "FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded(Exception exception)
        {
            // The inner exception goes to the two-argument constructor; the invariant branch below
            // does not touch it.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded, exception) { ExceptionCode = "Client-PagePart-80E5100C", ResourceKey = "FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// The code suffix is copied verbatim into both the attribute and the initializer. Anything
        /// matching on the code string must use it exactly as written here.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-2E9193B", "2E9193B", "Client", "PagePart", "FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart(Exception exception)
        {
            // First of three factories whose keys share the
            // LoadAndApply…refreshfrequency…ToMetricResultsPagePart pattern. Each has its own
            // code, so the three stay distinguishable.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart, exception) { ExceptionCode = "Client-PagePart-2E9193B", ResourceKey = "FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Structured exactly like the factory above. Only the middle of the key and the code
        /// differ.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-3E48A3EC", "3E48A3EC", "Client", "PagePart", "FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart(Exception exception)
        {
            // When copying one of these near-identical factories, every occurrence of the key must
            // be replaced. A leftover old key would pair this code with another entry's text.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart, exception) { ExceptionCode = "Client-PagePart-3E48A3EC", ResourceKey = "FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Third of the refresh-frequency factories. Its code, key and message property are all
        /// distinct from the two before it.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-BCEF8846", "BCEF8846", "Client", "PagePart", "FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart(Exception exception)
        {
            // Message and InvariantMessage both come from the entry named by this key, read once
            // through the property and once by explicit lookup.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart, exception) { ExceptionCode = "Client-PagePart-BCEF8846", ResourceKey = "FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Wraps the caught exception unchanged. Whatever detail about the failed load exists lives
        /// in the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-23535226", "23535226", "Client", "PagePart", "FailedToLoadChartPointsFromServer", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToLoadChartPointsFromServer(Exception exception)
        {
            // Uses the same four initializer properties as every other factory here, so handlers
            // reading ResourceKey or ExceptionCode see consistent values.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToLoadChartPointsFromServer, exception) { ExceptionCode = "Client-PagePart-23535226", ResourceKey = "FailedToLoadChartPointsFromServer", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToLoadChartPointsFromServer", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// The fixed message covers all widgets at once. Per-widget detail, if any, must come from
        /// the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-599B7544", "599B7544", "Client", "PagePart", "FailedToRefreshAllWidgetsDisplayed", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToRefreshAllWidgetsDisplayed(Exception exception)
        {
            // The invariant copy is fetched only under a non-invariant culture. Otherwise
            // InvariantMessage keeps whatever value it held before this line.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToRefreshAllWidgetsDisplayed, exception) { ExceptionCode = "Client-PagePart-599B7544", ResourceKey = "FailedToRefreshAllWidgetsDisplayed", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToRefreshAllWidgetsDisplayed", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Shares its shape with the chart-refresh factories around it. The code is what keeps
        /// their reports apart.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-3291D479", "3291D479", "Client", "PagePart", "FailedToRefreshChartAfterConfigurationHasChanged", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToRefreshChartAfterConfigurationHasChanged(Exception exception)
        {
            // The inner exception is the only argument. The message has no placeholders.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToRefreshChartAfterConfigurationHasChanged, exception) { ExceptionCode = "Client-PagePart-3291D479", ResourceKey = "FailedToRefreshChartAfterConfigurationHasChanged", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToRefreshChartAfterConfigurationHasChanged", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Another single-argument factory. The caught exception is its only input.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-50EBB9A3", "50EBB9A3", "Client", "PagePart", "FailedToRefreshLayoutOfWidgetsPanel", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToRefreshLayoutOfWidgetsPanel(Exception exception)
        {
            // Key, property and code appear together in this line and must be renamed as one.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToRefreshLayoutOfWidgetsPanel, exception) { ExceptionCode = "Client-PagePart-50EBB9A3", ResourceKey = "FailedToRefreshLayoutOfWidgetsPanel", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToRefreshLayoutOfWidgetsPanel", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Distinct from FailedToRefreshChartAfterConfigurationHasChanged above only by key and
        /// code.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-C05CAE83", "C05CAE83", "Client", "PagePart", "FailedToRefreshMetricResultsChart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToRefreshMetricResultsChart(Exception exception)
        {
            // Returns through AddMetadata like every factory here. Callers should use the returned
            // reference.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToRefreshMetricResultsChart, exception) { ExceptionCode = "Client-PagePart-C05CAE83", ResourceKey = "FailedToRefreshMetricResultsChart", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToRefreshMetricResultsChart", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Setter counterpart of FailedToGetCurrentFeedUrlTextboxValue. The matching shape and
        /// distinct code let reports tell them apart.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-D29029C1", "D29029C1", "Client", "PagePart", "FailedToSetCurrentFeedUrlTextboxValue", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToSetCurrentFeedUrlTextboxValue(Exception exception)
        {
            // The caught exception becomes the inner exception; no extra context is added.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToSetCurrentFeedUrlTextboxValue, exception) { ExceptionCode = "Client-PagePart-D29029C1", ResourceKey = "FailedToSetCurrentFeedUrlTextboxValue", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToSetCurrentFeedUrlTextboxValue", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Wraps a caught exception. The message is fixed text without placeholders.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-CE172D98", "CE172D98", "Client", "PagePart", "FailedToShowAddNewWidgetDialog", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToShowAddNewWidgetDialog(Exception exception)
        {
            // As elsewhere, the initializer overwrites the constructor's DynamicMessage key and
            // 0000000 code.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToShowAddNewWidgetDialog, exception) { ExceptionCode = "Client-PagePart-CE172D98", ResourceKey = "FailedToShowAddNewWidgetDialog", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToShowAddNewWidgetDialog", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Single-argument factory built like its neighbours.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-C4BC57E1", "C4BC57E1", "Client", "PagePart", "FailedToStopRefreshingPulses", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToStopRefreshingPulses(Exception exception)
        {
            // The invariant message below uses the same key literal as ResourceKey here.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToStopRefreshingPulses, exception) { ExceptionCode = "Client-PagePart-C4BC57E1", ResourceKey = "FailedToStopRefreshingPulses", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToStopRefreshingPulses", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Last factory in the file that takes an inner exception; the ones after it take no
        /// arguments.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-70802F23", "70802F23", "Client", "PagePart", "FailedToViewThePulsesProvided", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToViewThePulsesProvided(Exception exception)
        {
            // Key, code and message property all name the same entry.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.FailedToViewThePulsesProvided, exception) { ExceptionCode = "Client-PagePart-70802F23", ResourceKey = "FailedToViewThePulsesProvided", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToViewThePulsesProvided", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Takes no arguments, so the result says only that one or more widgets failed. It names
        /// none of them and carries no inner exception. Callers wanting the individual failures
        /// need to record them separately.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-B519F55D", "B519F55D", "Client", "PagePart", "OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters", "PagePartPelneRexException")]
        public static PagePartPelneRexException OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters()
        {
            // Uses the one-argument constructor, so no inner exception is attached.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters) { ExceptionCode = "Client-PagePart-B519F55D", ResourceKey = "OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Takes no inner exception. It suits a check that fails on its own rather than a caught
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-F202FD85", "F202FD85", "Client", "PagePart", "PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded", "PagePartPelneRexException")]
        public static PagePartPelneRexException PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded()
        {
            // Message comes straight from the resource property, with no formatting step.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded) { ExceptionCode = "Client-PagePart-F202FD85", ResourceKey = "PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// Another argument-free factory. The message is all it reports about the refresh.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-B80E13E0", "B80E13E0", "Client", "PagePart", "RefreshCompletedButNoResultWasProduced", "PagePartPelneRexException")]
        public static PagePartPelneRexException RefreshCompletedButNoResultWasProduced()
        {
            // One-argument constructor, so the result has only the fixed message and the stamped
            // codes.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.RefreshCompletedButNoResultWasProduced) { ExceptionCode = "Client-PagePart-B80E13E0", ResourceKey = "RefreshCompletedButNoResultWasProduced", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("RefreshCompletedButNoResultWasProduced", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// No argument is taken, so the message cannot name the value that was received.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-80406166", "80406166", "Client", "PagePart", "RefreshworkerRequiresStringArgumentThatDenotesFileType", "PagePartPelneRexException")]
        public static PagePartPelneRexException RefreshworkerRequiresStringArgumentThatDenotesFileType()
        {
            // The key literal here must match the property name and the GetString key below.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.RefreshworkerRequiresStringArgumentThatDenotesFileType) { ExceptionCode = "Client-PagePart-80406166", ResourceKey = "RefreshworkerRequiresStringArgumentThatDenotesFileType", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("RefreshworkerRequiresStringArgumentThatDenotesFileType", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }

        /// <summary>
        /// The final argument-free factory. Like the others, it returns the exception instead of
        /// throwing it.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-D9207E85", "D9207E85", "Client", "PagePart", "SelectedViewModelHasAnEmptyFileStorageItem", "PagePartPelneRexException")]
        public static PagePartPelneRexException SelectedViewModelHasAnEmptyFileStorageItem()
        {
            // Built with the one-argument constructor. Its code and key follow the same
            // initializer pattern as every factory above.
            var result = new PagePartPelneRexException(PelneRexExceptions.PagePart.SelectedViewModelHasAnEmptyFileStorageItem) { ExceptionCode = "Client-PagePart-D9207E85", ResourceKey = "SelectedViewModelHasAnEmptyFileStorageItem", ResourceFileName = "PagePart", ResourceGroupName = "Client" };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture)) { result.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("SelectedViewModelHasAnEmptyFileStorageItem", System.Globalization.CultureInfo.InvariantCulture); }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<PagePartPelneRexException>(result);
        }
    }
}
