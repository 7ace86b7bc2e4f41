/*
 * Builds localized exceptions for page-level failures in the client through 27 static factories on
 * the partial PagePelneRexException class. Each factory reads its message from the
 * PelneRexExceptions.Page resources and constructs the exception. It then records an error code
 * and the resource key, file and group the text came from, and keeps an invariant-culture copy of
 * the text when the page resources are not set to an invariant culture. Twenty-five factories take
 * only the caught exception. FailedToLoadOfferDesignerPlugin takes only a format argument, and
 * FailedToLoadTheConfigurationPagePlugin takes both an exception and a format argument.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Each factory builds a new PagePelneRexException. It fills in the code and resource
        /// details, adds an invariant-language message when the UI culture is not invariant, and
        /// returns what AddMetadata gives back. The attribute arguments repeat the values assigned
        /// in the body, so a change to one must be made to the other. The code is built as group,
        /// file and suffix joined by hyphens: "Client" + "-" + "Page" + "-" + "7B0DFA7D" gives
        /// "Client-Page-7B0DFA7D".
        /// </summary>
        [ExceptionDisplay("Client-Page-7B0DFA7D", "7B0DFA7D", "Client", "Page", "FailedToInitializePageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializePageAfterItHasBeenShown(Exception exception)
        {
            // The strongly typed property reads the text in the culture set on
            // PelneRexExceptions.Page.Culture, so this is the message the user sees.
            string message = PelneRexExceptions.Page.FailedToInitializePageAfterItHasBeenShown;
            // The caught exception is handed to the constructor unchanged and is not checked here,
            // so a null argument reaches the constructor as null.
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-7B0DFA7D";
            // The key is the lookup name used again for the invariant text below, so it must match
            // the resource entry character for character, or GetString finds nothing.
            result.ResourceKey = "FailedToInitializePageAfterItHasBeenShown";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            // The check uses the same Culture object that chose the localized text above. When it
            // reports invariant, that text already is the invariant one, and InvariantMessage is
            // not assigned.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resources and returns null if the key is absent there, which would leave
                // InvariantMessage null.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializePageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Every property is assigned before this call, so AddMetadata receives a fully stamped
            // instance; moving a setter below it would hand over an instance without that value.
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This is the BeforeItHasBeenShown counterpart of the factory above, with its own key and
        /// suffix, so the two failure points can be told apart by ExceptionCode alone.
        /// </summary>
        [ExceptionDisplay("Client-Page-B254FE7E", "B254FE7E", "Client", "Page", "FailedToInitializePageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializePageBeforeItHasBeenShown(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToInitializePageBeforeItHasBeenShown;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-B254FE7E";
            // Only the key differs from the previous factory's resource details; file Page and
            // group Client are the same for every factory here.
            result.ResourceKey = "FailedToInitializePageBeforeItHasBeenShown";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializePageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The plan schedule page has its own pair of factories, and this one carries the suffix
        /// 5FA19F3B, which no other factory in the class uses.
        /// </summary>
        [ExceptionDisplay("Client-Page-5FA19F3B", "5FA19F3B", "Client", "Page", "FailedToInitializePlanSchedulePageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializePlanSchedulePageAfterItHasBeenShown(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToInitializePlanSchedulePageAfterItHasBeenShown;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-5FA19F3B";
            result.ResourceKey = "FailedToInitializePlanSchedulePageAfterItHasBeenShown";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // As in every factory, this uses the same key string as the ResourceKey set above;
                // the two literals are separate, so renaming one alone splits them.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializePlanSchedulePageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The suffix E7E7738 has seven characters where most have eight, so code that splits
        /// ExceptionCode on hyphens must not assume a fixed-width last part: "Client-Page-E7E7738"
        /// has 19 characters, "Client-Page-5FA19F3B" 20.
        /// </summary>
        [ExceptionDisplay("Client-Page-E7E7738", "E7E7738", "Client", "Page", "FailedToInitializePlanSchedulePageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializePlanSchedulePageBeforeItHasBeenShown(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToInitializePlanSchedulePageBeforeItHasBeenShown;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-E7E7738";
            result.ResourceKey = "FailedToInitializePlanSchedulePageBeforeItHasBeenShown";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializePlanSchedulePageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Only a BeforeItHasBeenShown variant for the reporting page appears in this class; its
        /// code is Client-Page-E2D0F580.
        /// </summary>
        [ExceptionDisplay("Client-Page-E2D0F580", "E2D0F580", "Client", "Page", "FailedToInitializeReportingPageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeReportingPageBeforeItHasBeenShown(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToInitializeReportingPageBeforeItHasBeenShown;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-E2D0F580";
            result.ResourceKey = "FailedToInitializeReportingPageBeforeItHasBeenShown";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // When the culture is not invariant, Message and InvariantMessage hold two
                // renderings of the same key, FailedToInitializeReportingPageBeforeItHasBeenShown.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeReportingPageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The error code stamped below must equal the first attribute argument,
        /// Client-Page-CF9C1B49, built from group Client, file Page and suffix CF9C1B49.
        /// </summary>
        [ExceptionDisplay("Client-Page-CF9C1B49", "CF9C1B49", "Client", "Page", "FailedToInitializeSearchComboboxes", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeSearchComboboxes(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToInitializeSearchComboboxes;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-CF9C1B49";
            result.ResourceKey = "FailedToInitializeSearchComboboxes";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeSearchComboboxes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The message is read through the strongly typed resource property, while the invariant
        /// copy is read by key through ResourceManager; both must name the same entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-C9800DB4", "C9800DB4", "Client", "Page", "FailedToInitializeTheDashboardViewerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeTheDashboardViewerPage(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToInitializeTheDashboardViewerPage;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-C9800DB4";
            result.ResourceKey = "FailedToInitializeTheDashboardViewerPage";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeTheDashboardViewerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The suffix 1638CD1 is another seven-character suffix, so its code is one character
        /// shorter than the eight-character ones.
        /// </summary>
        [ExceptionDisplay("Client-Page-1638CD1", "1638CD1", "Client", "Page", "FailedToInitializeTheDesignerToolbox", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeTheDesignerToolbox(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToInitializeTheDesignerToolbox;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-1638CD1";
            result.ResourceKey = "FailedToInitializeTheDesignerToolbox";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeTheDesignerToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This factory carries the most general key among the initialize factories,
        /// FailedToInitializeThePage, with suffix F5663B88.
        /// </summary>
        [ExceptionDisplay("Client-Page-F5663B88", "F5663B88", "Client", "Page", "FailedToInitializeThePage", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeThePage(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToInitializeThePage;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-F5663B88";
            result.ResourceKey = "FailedToInitializeThePage";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeThePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The code set below is Client-Page-B7D1F76B, and the attribute's first argument repeats
        /// it exactly.
        /// </summary>
        [ExceptionDisplay("Client-Page-B7D1F76B", "B7D1F76B", "Client", "Page", "FailedToInitializeTheWikiDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToInitializeTheWikiDesignerPage(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToInitializeTheWikiDesignerPage;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-B7D1F76B";
            result.ResourceKey = "FailedToInitializeTheWikiDesignerPage";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToInitializeTheWikiDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// FailedToIntialisePageAfterItHasBeenShown and FailedToInitializePageAfterItHasBeenShown
        /// are different keys with different codes (C79021C1 versus 7B0DFA7D), so each factory
        /// reads its own resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-C79021C1", "C79021C1", "Client", "Page", "FailedToIntialisePageAfterItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToIntialisePageAfterItHasBeenShown(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToIntialisePageAfterItHasBeenShown;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-C79021C1";
            // The key keeps the spelling Intialise to match its resource entry; changing it here
            // without changing the resource file makes both lookups miss.
            result.ResourceKey = "FailedToIntialisePageAfterItHasBeenShown";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToIntialisePageAfterItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Paired with the factory above under the same Intialise spelling, it uses suffix
        /// 30696CAC, which differs from B254FE7E used by the Initialize spelling.
        /// </summary>
        [ExceptionDisplay("Client-Page-30696CAC", "30696CAC", "Client", "Page", "FailedToIntialisePageBeforeItHasBeenShown", "PagePelneRexException")]
        public static PagePelneRexException FailedToIntialisePageBeforeItHasBeenShown(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToIntialisePageBeforeItHasBeenShown;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-30696CAC";
            result.ResourceKey = "FailedToIntialisePageBeforeItHasBeenShown";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToIntialisePageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Three factories use the Intialise spelling: the After, the Before and this
        /// ToTestAudience variant.
        /// </summary>
        [ExceptionDisplay("Client-Page-B8A7ACD2", "B8A7ACD2", "Client", "Page", "FailedToIntialisePageToTestAudience", "PagePelneRexException")]
        public static PagePelneRexException FailedToIntialisePageToTestAudience(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToIntialisePageToTestAudience;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-B8A7ACD2";
            result.ResourceKey = "FailedToIntialisePageToTestAudience";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToIntialisePageToTestAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The wrapped exception passed in becomes the inner exception, so its stack trace stays
        /// reachable from the returned instance.
        /// </summary>
        [ExceptionDisplay("Client-Page-89062AEE", "89062AEE", "Client", "Page", "FailedToLoadDependentInnerPlansForProvidedPlanViewModel", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadDependentInnerPlansForProvidedPlanViewModel(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToLoadDependentInnerPlansForProvidedPlanViewModel;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-89062AEE";
            result.ResourceKey = "FailedToLoadDependentInnerPlansForProvidedPlanViewModel";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadDependentInnerPlansForProvidedPlanViewModel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The code stamped is Client-Page-976C347C, which differs from the dependent-inner-plans
        /// factory above even though both concern inner plans.
        /// </summary>
        [ExceptionDisplay("Client-Page-976C347C", "976C347C", "Client", "Page", "FailedToLoadInnerPlanForPlanViewModelProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadInnerPlanForPlanViewModelProvided(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToLoadInnerPlanForPlanViewModelProvided;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-976C347C";
            result.ResourceKey = "FailedToLoadInnerPlanForPlanViewModelProvided";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadInnerPlanForPlanViewModelProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The legacy workspace factory and FailedToLoadWorkspaceProvided further down keep
        /// separate keys and codes (D472F55D and 207A2BFC).
        /// </summary>
        [ExceptionDisplay("Client-Page-D472F55D", "D472F55D", "Client", "Page", "FailedToLoadLegacyWorkspaceProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadLegacyWorkspaceProvided(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToLoadLegacyWorkspaceProvided;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-D472F55D";
            result.ResourceKey = "FailedToLoadLegacyWorkspaceProvided";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadLegacyWorkspaceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Unlike most factories here, this one takes a format argument and no inner exception; its
        /// suffix 3395412 is also seven characters long.
        /// </summary>
        [ExceptionDisplay("Client-Page-3395412", "3395412", "Client", "Page", "FailedToLoadOfferDesignerPlugin", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadOfferDesignerPlugin(object arg0)
        {
            // string.Format fills placeholder index 0 of the localized text with arg0. A null arg0
            // renders as an empty string, a higher index such as {1} throws FormatException, and a
            // null resource text throws ArgumentNullException instead of producing an exception.
            string message = string.Format(PelneRexExceptions.Page.FailedToLoadOfferDesignerPlugin, arg0);
            // This is the only constructor call here without a second argument, because there is
            // no caught exception to pass on.
            var result = new PagePelneRexException(message);
            result.ExceptionCode = "Client-Page-3395412";
            result.ResourceKey = "FailedToLoadOfferDesignerPlugin";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant text gets the same arg0, but string.Format(string, object) formats
                // it with the current culture. For example, 1.5 under a culture that uses a
                // decimal comma appears as "1,5" in both texts.
                result.InvariantMessage = string.Format(PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadOfferDesignerPlugin", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The key and the code suffix 6546A3C8 are repeated in the attribute, and the body must
        /// stay in step with them.
        /// </summary>
        [ExceptionDisplay("Client-Page-6546A3C8", "6546A3C8", "Client", "Page", "FailedToLoadOneOfSubscriptionGroupDesignerPlugins", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadOneOfSubscriptionGroupDesignerPlugins(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToLoadOneOfSubscriptionGroupDesignerPlugins;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-6546A3C8";
            result.ResourceKey = "FailedToLoadOneOfSubscriptionGroupDesignerPlugins";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadOneOfSubscriptionGroupDesignerPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The message carries no placeholders, so the text is read as is and the wrapped exception
        /// supplies the detail of what went wrong.
        /// </summary>
        [ExceptionDisplay("Client-Page-281D1EFE", "281D1EFE", "Client", "Page", "FailedToLoadResultsForAttachedMessageList", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadResultsForAttachedMessageList(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToLoadResultsForAttachedMessageList;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-281D1EFE";
            result.ResourceKey = "FailedToLoadResultsForAttachedMessageList";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadResultsForAttachedMessageList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This is the only factory taking both a caught exception and a format argument: arg0 goes
        /// into the text and the exception goes to the constructor.
        /// </summary>
        [ExceptionDisplay("Client-Page-20C8FDE9", "20C8FDE9", "Client", "Page", "FailedToLoadTheConfigurationPagePlugin", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadTheConfigurationPagePlugin(Exception exception, object arg0)
        {
            // The format rules of the offer designer factory apply here too: only index 0 is
            // valid, and null arg0 renders empty.
            string message = string.Format(PelneRexExceptions.Page.FailedToLoadTheConfigurationPagePlugin, arg0);
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-20C8FDE9";
            result.ResourceKey = "FailedToLoadTheConfigurationPagePlugin";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with arg0 as well, so both texts name the same
                // value; a null invariant resource makes this Format call throw
                // ArgumentNullException.
                result.InvariantMessage = string.Format(PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadTheConfigurationPagePlugin", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This factory is separate from the legacy workspace factory above; each reads its own
        /// key, FailedToLoadWorkspaceProvided here.
        /// </summary>
        [ExceptionDisplay("Client-Page-207A2BFC", "207A2BFC", "Client", "Page", "FailedToLoadWorkspaceProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToLoadWorkspaceProvided(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToLoadWorkspaceProvided;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-207A2BFC";
            result.ResourceKey = "FailedToLoadWorkspaceProvided";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToLoadWorkspaceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The code stamped below is Client-Page-77990535, built from group, file and suffix in
        /// that order.
        /// </summary>
        [ExceptionDisplay("Client-Page-77990535", "77990535", "Client", "Page", "FailedToNavigateToTheSpecifiedAdministrationNode", "PagePelneRexException")]
        public static PagePelneRexException FailedToNavigateToTheSpecifiedAdministrationNode(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToNavigateToTheSpecifiedAdministrationNode;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-77990535";
            result.ResourceKey = "FailedToNavigateToTheSpecifiedAdministrationNode";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToNavigateToTheSpecifiedAdministrationNode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Like the other Exception-only factories, it keeps the caught exception as the inner
        /// exception and reads a fixed text with no arguments.
        /// </summary>
        [ExceptionDisplay("Client-Page-DA8DAA1B", "DA8DAA1B", "Client", "Page", "FailedToPasteTheBlockProvidedOntoTheAudienceCanvas", "PagePelneRexException")]
        public static PagePelneRexException FailedToPasteTheBlockProvidedOntoTheAudienceCanvas(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToPasteTheBlockProvidedOntoTheAudienceCanvas;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-DA8DAA1B";
            result.ResourceKey = "FailedToPasteTheBlockProvidedOntoTheAudienceCanvas";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // If the neutral resources lack this key, InvariantMessage is set to null rather
                // than the call throwing, because no string.Format is applied here.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToPasteTheBlockProvidedOntoTheAudienceCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The suffix 856D8F04 appears only on this factory, so its code identifies this failure
        /// without the key.
        /// </summary>
        [ExceptionDisplay("Client-Page-856D8F04", "856D8F04", "Client", "Page", "FailedToPreviewFile", "PagePelneRexException")]
        public static PagePelneRexException FailedToPreviewFile(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToPreviewFile;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-856D8F04";
            result.ResourceKey = "FailedToPreviewFile";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToPreviewFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The code is Client-Page-A43DCD6C, and ResourceKey names
        /// FailedToProcessEngagementWhiteboardBeforeItIsSaved, so the text can be found again by
        /// key, file and group.
        /// </summary>
        [ExceptionDisplay("Client-Page-A43DCD6C", "A43DCD6C", "Client", "Page", "FailedToProcessEngagementWhiteboardBeforeItIsSaved", "PagePelneRexException")]
        public static PagePelneRexException FailedToProcessEngagementWhiteboardBeforeItIsSaved(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToProcessEngagementWhiteboardBeforeItIsSaved;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-A43DCD6C";
            result.ResourceKey = "FailedToProcessEngagementWhiteboardBeforeItIsSaved";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToProcessEngagementWhiteboardBeforeItIsSaved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The resource details follow the same pattern: key FailedToRefreshPanel, file Page, group
        /// Client, suffix 6530304F.
        /// </summary>
        [ExceptionDisplay("Client-Page-6530304F", "6530304F", "Client", "Page", "FailedToRefreshPanel", "PagePelneRexException")]
        public static PagePelneRexException FailedToRefreshPanel(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToRefreshPanel;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-6530304F";
            result.ResourceKey = "FailedToRefreshPanel";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRefreshPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The last factory follows the same order as the others: read the text, construct, stamp
        /// the four properties, add the invariant copy if needed, then call AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Page-DF4CE25E", "DF4CE25E", "Client", "Page", "FailedToRefreshTheListOfStandardBackgroundImages", "PagePelneRexException")]
        public static PagePelneRexException FailedToRefreshTheListOfStandardBackgroundImages(Exception exception)
        {
            string message = PelneRexExceptions.Page.FailedToRefreshTheListOfStandardBackgroundImages;
            var result = new PagePelneRexException(message, exception);
            result.ExceptionCode = "Client-Page-DF4CE25E";
            result.ResourceKey = "FailedToRefreshTheListOfStandardBackgroundImages";
            result.ResourceFileName = "Page";
            result.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRefreshTheListOfStandardBackgroundImages", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, the AddMetadata result is returned, typed as
            // PagePelneRexException through the generic argument.
            return result.AddMetadata<PagePelneRexException>();
        }
    }
}
