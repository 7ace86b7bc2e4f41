/*
 * Builds the client-side "PagePart" exceptions, each tagged with an exception code, a resource
 * key, and resource file and group names, with its message read from the PagePart resource class.
 * The constructors only set default tags for a message the caller supplies. The static factories
 * create an instance and replace those tags through an object initializer. When the resource class
 * culture is not invariant, they also record an invariant-culture copy of the message. The
 * instance then passes through AddMetadata and is returned rather than thrown, so callers must
 * throw it themselves. Each factory's ExceptionDisplay attribute repeats the code, its suffix,
 * group, file and key, so the attribute and the initializer have to be edited together.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// ExceptionCode, ResourceKey, ResourceFileName, ResourceGroupName and InvariantMessage are
    /// settable members that are not declared in this class. Instances are either built by the
    /// constructors, which apply defaults, or by the factories, which override them.
    /// </summary>
    public class PagePartPelneRexException : PelneRexException
    {
        /// <summary>
        /// With no arguments the base message is left to PelneRexException's parameterless
        /// constructor. The tags still identify the Client group and PagePart file, so even a bare
        /// instance can be traced to this family.
        /// </summary>
        public PagePartPelneRexException()
        {
            // These four default assignments are repeated in all three constructors with no shared
            // helper, so changing a default means editing each copy.
            this.ResourceFileName = "PagePart";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            // The suffix 0000000 marks the generic, caller-worded case. The factories below
            // replace it with their own codes because their initializers run after this
            // constructor body.
            this.ExceptionCode = "Client-PagePart-0000000";
        }

        /// <summary>
        /// The message is used exactly as given, with no resource lookup and no InvariantMessage.
        /// That is why ResourceKey is "DynamicMessage" rather than the name of a resource entry.
        /// </summary>
        public PagePartPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "PagePart";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-PagePart-0000000";
        }

        /// <summary>
        /// Both the message and the caught exception go to the base constructor, so this is the
        /// path for wrapping a cause with caller-written text.
        /// </summary>
        public PagePartPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "PagePart";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-PagePart-0000000";
        }

        /// <summary>
        /// The attribute arguments run in this order: full code, code suffix, group, file, key,
        /// type name. Here the key "WithMessage" names the factory, while the instance's own
        /// ResourceKey stays "DynamicMessage" from the constructor.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-0000000", "0000000", "Client", "PagePart", "WithMessage", "PagePartPelneRexException")]
        public static PagePartPelneRexException WithMessage(string message)
        {
            // There is no culture check here, because the text did not come from a resource.
            // InvariantMessage is therefore never filled in on this path.
            return new PagePartPelneRexException(message).AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute of its own. It produces the same default
        /// code Client-PagePart-0000000 as the one-argument overload above.
        /// </summary>
        public static PagePartPelneRexException WithMessage(string message, Exception exception)
        {
            return new PagePartPelneRexException(message, exception).AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This is the first resource-backed factory. Every such factory reads the localized text,
        /// builds the instance, overrides the tags, optionally adds the invariant text, then calls
        /// AddMetadata. The method name, the resource property, the ResourceKey and the attribute's
        /// fifth argument are all the same identifier.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-BCC23781", "BCC23781", "Client", "PagePart", "ArgumentMustBeRefreshworkersearchargs", "PagePartPelneRexException")]
        public static PagePartPelneRexException ArgumentMustBeRefreshworkersearchargs()
        {
            // The property read returns the text localized for the resource class's culture. This
            // is the text that becomes Message.
            string message = PelneRexExceptions.PagePart.ArgumentMustBeRefreshworkersearchargs;
            // Initializer values are assigned after the constructor body, so they overwrite its
            // defaults. For example, ExceptionCode goes from Client-PagePart-0000000 to
            // Client-PagePart-BCC23781, and ResourceKey goes from DynamicMessage to
            // ArgumentMustBeRefreshworkersearchargs.
            var exception = new PagePartPelneRexException(message)
            {
                ExceptionCode = "Client-PagePart-BCC23781",
                ResourceKey = "ArgumentMustBeRefreshworkersearchargs",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            // An invariant copy is fetched only when the resource culture is not invariant. When
            // it is invariant, Message already holds that text, and this method leaves
            // InvariantMessage as the base left it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                // GetString with InvariantCulture reads the neutral resources. The key string must
                // match the property read above; a key with no entry makes GetString return null.
                exception.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("ArgumentMustBeRefreshworkersearchargs", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is generic in the derived type, so its result comes back as
            // PagePartPelneRexException without a cast and is returned unthrown.
            return exception.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This is the first factory that wraps a cause. Its parameter is named exception, so the
        /// new instance is held in ex to avoid a clash. Nothing here checks exception for null; it
        /// is handed on as given.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-D3E6C53A", "D3E6C53A", "Client", "PagePart", "FailedToAddWidgetProvidedToTheList", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToAddWidgetProvidedToTheList(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToAddWidgetProvidedToTheList;
            // The caught exception is given to the base constructor as the inner exception, so the
            // wrapper keeps a link to the original failure.
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-D3E6C53A",
                ResourceKey = "FailedToAddWidgetProvidedToTheList",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            // The check calls the same culture test as the parameterless factories. A wrapped
            // cause has no effect on whether InvariantMessage is set.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToAddWidgetProvidedToTheList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// The attribute's first argument equals the ExceptionCode assigned below, and its second
        /// is the part after "Client-PagePart-": here 177F4D13.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-177F4D13", "177F4D13", "Client", "PagePart", "FailedToConfigureWidgetProvided", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToConfigureWidgetProvided(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToConfigureWidgetProvided;
            // Only the code and key differ from the neighbouring factories. A copy-edit that
            // updates one but not the other would leave the attribute and the instance reporting
            // different identities.
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-177F4D13",
                ResourceKey = "FailedToConfigureWidgetProvided",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToConfigureWidgetProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// The name, resource property and key are the long identifier
        /// FailedToCreateAndConfigureNewWidgetFromViewModelProvided. All occurrences in this method
        /// must be renamed together.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-B354DBAE", "B354DBAE", "Client", "PagePart", "FailedToCreateAndConfigureNewWidgetFromViewModelProvided", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToCreateAndConfigureNewWidgetFromViewModelProvided(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToCreateAndConfigureNewWidgetFromViewModelProvided;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-B354DBAE",
                ResourceKey = "FailedToCreateAndConfigureNewWidgetFromViewModelProvided",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                // The invariant lookup uses the literal key, not the property. A rename of the
                // resource property that misses this string leaves InvariantMessage null in
                // non-invariant cultures.
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToCreateAndConfigureNewWidgetFromViewModelProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This factory and FailedToSetCurrentFeedUrlTextboxValue further down form a get/set pair
        /// with distinct codes, 7E667ACD and D29029C1. Callers choose between them by which
        /// operation failed.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-7E667ACD", "7E667ACD", "Client", "PagePart", "FailedToGetCurrentFeedUrlTextboxValue", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToGetCurrentFeedUrlTextboxValue(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToGetCurrentFeedUrlTextboxValue;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-7E667ACD",
                ResourceKey = "FailedToGetCurrentFeedUrlTextboxValue",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToGetCurrentFeedUrlTextboxValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This one wraps the cause of a failed broadcast. The parameterless
        /// OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters below covers the case with no single
        /// exception to attach.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-BF6BA156", "BF6BA156", "Client", "PagePart", "FailedToHandleBroadcastOfParametersToWidgetsPagePart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToHandleBroadcastOfParametersToWidgetsPagePart(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToHandleBroadcastOfParametersToWidgetsPagePart;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-BF6BA156",
                ResourceKey = "FailedToHandleBroadcastOfParametersToWidgetsPagePart",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToHandleBroadcastOfParametersToWidgetsPagePart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// The cause is wrapped unchanged. Only the code B42B97D3 and the matching key distinguish
        /// it from the other wrapping factories.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-B42B97D3", "B42B97D3", "Client", "PagePart", "FailedToHandleChangeInTaskcontrolitemProperty", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToHandleChangeInTaskcontrolitemProperty(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToHandleChangeInTaskcontrolitemProperty;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-B42B97D3",
                ResourceKey = "FailedToHandleChangeInTaskcontrolitemProperty",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToHandleChangeInTaskcontrolitemProperty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This is the only factory in the class that takes a format argument. arg0 is typed
        /// object, so any value, including null, is accepted and inserted into the resource
        /// template.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-5CEED3F8", "5CEED3F8", "Client", "PagePart", "FailedToHandleTheDashboardContextChangeForItem", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToHandleTheDashboardContextChangeForItem(System.Exception exception, object arg0)
        {
            // string.Format replaces {0} in the localized template with arg0. For example, a
            // template holding {0} with arg0 = 42 yields that template with 42 in its place. A
            // null arg0 inserts an empty string, a template with no {0} drops arg0, and a template
            // naming {1} throws FormatException.
            string message = string.Format(
                PelneRexExceptions.PagePart.FailedToHandleTheDashboardContextChangeForItem,
                arg0);
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-5CEED3F8",
                ResourceKey = "FailedToHandleTheDashboardContextChangeForItem",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                // The invariant template is formatted with the same arg0 so both messages name the
                // same item. No format provider is passed, so arg0 is still formatted in the
                // current culture: 2.5 becomes "2,5" under a comma-decimal culture, even inside
                // the invariant text.
                ex.InvariantMessage = string.Format(
                    PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToHandleTheDashboardContextChangeForItem", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This differs from the item-level factory above: it takes no argument, so its message is
        /// the plain resource text with nothing formatted in.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-4FF6844E", "4FF6844E", "Client", "PagePart", "FailedToHandleTheDashboardContextChangeForNewContext", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToHandleTheDashboardContextChangeForNewContext(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToHandleTheDashboardContextChangeForNewContext;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-4FF6844E",
                ResourceKey = "FailedToHandleTheDashboardContextChangeForNewContext",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToHandleTheDashboardContextChangeForNewContext", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// The code suffix C8CCD74C appears twice in the attribute and once in the initializer. All
        /// three must change together if the code is ever reassigned.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-C8CCD74C", "C8CCD74C", "Client", "PagePart", "FailedToInitializePageNavigationPart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToInitializePageNavigationPart(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToInitializePageNavigationPart;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-C8CCD74C",
                ResourceKey = "FailedToInitializePageNavigationPart",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToInitializePageNavigationPart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This wraps a failure during initialization after the page host has loaded. As with every
        /// factory taking a cause, the new instance is returned rather than thrown, so the caller's
        /// throw sets the stack trace.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-80E5100C", "80E5100C", "Client", "PagePart", "FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-80E5100C",
                ResourceKey = "FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This code suffix, 2E9193B, has seven characters where its neighbours have eight, so
        /// suffixes in this class are not a fixed width. The attribute's second argument still
        /// matches the code's tail exactly.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-2E9193B", "2E9193B", "Client", "PagePart", "FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-2E9193B",
                ResourceKey = "FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToLoadAndApplyMetricresultsrefreshfrequencyToMetricResultsPagePart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This factory and its metric-results and state-results neighbours differ only in key and
        /// code. Calling the wrong one still compiles but reports the wrong code.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-3E48A3EC", "3E48A3EC", "Client", "PagePart", "FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-3E48A3EC",
                ResourceKey = "FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToLoadAndApplyPlansummaryrefreshfrequencyToMetricResultsPagePart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This is the third of the refresh-frequency factories; its code is BCEF8846. The
        /// structure matches the other two line for line.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-BCEF8846", "BCEF8846", "Client", "PagePart", "FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-BCEF8846",
                ResourceKey = "FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToLoadAndApplyStateresultsrefreshfrequencyToMetricResultsPagePart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This wraps a failed load of chart points from the server. The original exception, for
        /// example a network error, stays available through the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-23535226", "23535226", "Client", "PagePart", "FailedToLoadChartPointsFromServer", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToLoadChartPointsFromServer(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToLoadChartPointsFromServer;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-23535226",
                ResourceKey = "FailedToLoadChartPointsFromServer",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToLoadChartPointsFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// The code is 599B7544. As elsewhere, the key string is repeated three times in this
        /// method (initializer, GetString call, attribute) and must stay identical across them.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-599B7544", "599B7544", "Client", "PagePart", "FailedToRefreshAllWidgetsDisplayed", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToRefreshAllWidgetsDisplayed(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToRefreshAllWidgetsDisplayed;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-599B7544",
                ResourceKey = "FailedToRefreshAllWidgetsDisplayed",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToRefreshAllWidgetsDisplayed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This one and FailedToRefreshMetricResultsChart below both concern chart refreshes but
        /// carry separate codes, 3291D479 and C05CAE83. Callers pick the one that matches the
        /// trigger.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-3291D479", "3291D479", "Client", "PagePart", "FailedToRefreshChartAfterConfigurationHasChanged", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToRefreshChartAfterConfigurationHasChanged(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToRefreshChartAfterConfigurationHasChanged;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-3291D479",
                ResourceKey = "FailedToRefreshChartAfterConfigurationHasChanged",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToRefreshChartAfterConfigurationHasChanged", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This wraps the failure unchanged under code 50EBB9A3. Nothing here inspects the inner
        /// exception's type.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-50EBB9A3", "50EBB9A3", "Client", "PagePart", "FailedToRefreshLayoutOfWidgetsPanel", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToRefreshLayoutOfWidgetsPanel(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToRefreshLayoutOfWidgetsPanel;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-50EBB9A3",
                ResourceKey = "FailedToRefreshLayoutOfWidgetsPanel",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToRefreshLayoutOfWidgetsPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This is the resource-backed metric-results chart refresh case. The invariant copy is
        /// fetched under the same culture condition as every other factory.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-C05CAE83", "C05CAE83", "Client", "PagePart", "FailedToRefreshMetricResultsChart", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToRefreshMetricResultsChart(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToRefreshMetricResultsChart;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-C05CAE83",
                ResourceKey = "FailedToRefreshMetricResultsChart",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToRefreshMetricResultsChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This is the set half of the feed-URL textbox pair; compare
        /// FailedToGetCurrentFeedUrlTextboxValue above.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-D29029C1", "D29029C1", "Client", "PagePart", "FailedToSetCurrentFeedUrlTextboxValue", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToSetCurrentFeedUrlTextboxValue(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToSetCurrentFeedUrlTextboxValue;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-D29029C1",
                ResourceKey = "FailedToSetCurrentFeedUrlTextboxValue",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToSetCurrentFeedUrlTextboxValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// The code is CE172D98. The message comes only from the resource and nothing from the
        /// caught exception is merged into it, so details of the cause are found on the inner
        /// exception, not in Message.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-CE172D98", "CE172D98", "Client", "PagePart", "FailedToShowAddNewWidgetDialog", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToShowAddNewWidgetDialog(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToShowAddNewWidgetDialog;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-CE172D98",
                ResourceKey = "FailedToShowAddNewWidgetDialog",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToShowAddNewWidgetDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This one and FailedToViewThePulsesProvided below each wrap a cause, under codes C4BC57E1
        /// and 70802F23 respectively.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-C4BC57E1", "C4BC57E1", "Client", "PagePart", "FailedToStopRefreshingPulses", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToStopRefreshingPulses(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToStopRefreshingPulses;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-C4BC57E1",
                ResourceKey = "FailedToStopRefreshingPulses",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToStopRefreshingPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// The structure matches the wrapping pattern above. An empty or missing localized resource
        /// would flow straight into Message, since nothing here checks the text.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-70802F23", "70802F23", "Client", "PagePart", "FailedToViewThePulsesProvided", "PagePartPelneRexException")]
        public static PagePartPelneRexException FailedToViewThePulsesProvided(System.Exception exception)
        {
            string message = PelneRexExceptions.PagePart.FailedToViewThePulsesProvided;
            var ex = new PagePartPelneRexException(message, exception)
            {
                ExceptionCode = "Client-PagePart-70802F23",
                ResourceKey = "FailedToViewThePulsesProvided",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("FailedToViewThePulsesProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This is the first of the parameterless factories at the end of the class. There is no
        /// cause to wrap, so the message-only constructor is used and no inner exception is set by
        /// this method.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-B519F55D", "B519F55D", "Client", "PagePart", "OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters", "PagePartPelneRexException")]
        public static PagePartPelneRexException OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters()
        {
            string message = PelneRexExceptions.PagePart.OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters;
            // No parameter clashes here, so the new instance can be named exception, unlike the
            // wrapping factories, which use ex.
            var exception = new PagePartPelneRexException(message)
            {
                ExceptionCode = "Client-PagePart-B519F55D",
                ResourceKey = "OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("OneOrMoreWidgetsCouldNotHandleBroadcastOfParameters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// The code is F202FD85. It is raised without a cause and takes no arguments, so its
        /// message is the fixed resource text.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-F202FD85", "F202FD85", "Client", "PagePart", "PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded", "PagePartPelneRexException")]
        public static PagePartPelneRexException PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded()
        {
            string message = PelneRexExceptions.PagePart.PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded;
            var exception = new PagePartPelneRexException(message)
            {
                ExceptionCode = "Client-PagePart-F202FD85",
                ResourceKey = "PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("PagehostCurrentsessionHasntBeenSetSoResultsCannotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This is a parameterless report with code B80E13E0. The result still goes through
        /// AddMetadata before it is returned.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-B80E13E0", "B80E13E0", "Client", "PagePart", "RefreshCompletedButNoResultWasProduced", "PagePartPelneRexException")]
        public static PagePartPelneRexException RefreshCompletedButNoResultWasProduced()
        {
            string message = PelneRexExceptions.PagePart.RefreshCompletedButNoResultWasProduced;
            var exception = new PagePartPelneRexException(message)
            {
                ExceptionCode = "Client-PagePart-B80E13E0",
                ResourceKey = "RefreshCompletedButNoResultWasProduced",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("RefreshCompletedButNoResultWasProduced", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// The code is 80406166. Its key, method name and resource property all share one
        /// identifier, as in the factories above.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-80406166", "80406166", "Client", "PagePart", "RefreshworkerRequiresStringArgumentThatDenotesFileType", "PagePartPelneRexException")]
        public static PagePartPelneRexException RefreshworkerRequiresStringArgumentThatDenotesFileType()
        {
            string message = PelneRexExceptions.PagePart.RefreshworkerRequiresStringArgumentThatDenotesFileType;
            var exception = new PagePartPelneRexException(message)
            {
                ExceptionCode = "Client-PagePart-80406166",
                ResourceKey = "RefreshworkerRequiresStringArgumentThatDenotesFileType",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("RefreshworkerRequiresStringArgumentThatDenotesFileType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartPelneRexException>();
        }

        /// <summary>
        /// This is the last factory, with code D9207E85. It follows the same no-cause pattern as
        /// the other parameterless factories.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-D9207E85", "D9207E85", "Client", "PagePart", "SelectedViewModelHasAnEmptyFileStorageItem", "PagePartPelneRexException")]
        public static PagePartPelneRexException SelectedViewModelHasAnEmptyFileStorageItem()
        {
            string message = PelneRexExceptions.PagePart.SelectedViewModelHasAnEmptyFileStorageItem;
            var exception = new PagePartPelneRexException(message)
            {
                ExceptionCode = "Client-PagePart-D9207E85",
                ResourceKey = "SelectedViewModelHasAnEmptyFileStorageItem",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.PagePart.Culture))
            {
                exception.InvariantMessage = PelneRexExceptions.PagePart.ResourceManager.GetString("SelectedViewModelHasAnEmptyFileStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives the metadata-enriched instance typed as
            // PagePartPelneRexException and is responsible for throwing it.
            return exception.AddMetadata<PagePartPelneRexException>();
        }
    }
}
