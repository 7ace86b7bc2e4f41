/*
 * Factory methods that each build, but do not throw, a PagePelneRexException for one failure in
 * the client's page layer. Each method reads its message from the PelneRexExceptions.Page resource
 * class and wraps the caught exception as the inner exception. It then stamps the instance with an
 * error code, resource key, resource file name and group name that match its ExceptionDisplay
 * attribute. When the resource class's Culture is not the invariant UI culture, the method also
 * looks up the same key in the invariant resources and stores it as InvariantMessage. Every method
 * passes the instance through AddMetadata and returns that result for the caller to throw or log.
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
        /// The attribute restates what the body assigns: the full code, its suffix, the group, the
        /// resource file, the resource key and the class name. For example "Client-Page-DB5679E" is
        /// the group "Client", the file "Page" and the suffix "DB5679E" joined by hyphens. A change
        /// to any one of these must be made both here and in the object initializer below, or the
        /// attribute and the thrown instance will report different codes.
        /// </summary>
        [ExceptionDisplay("Client-Page-DB5679E", "DB5679E", "Client", "Page", "FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo(Exception exception)
        {
            // The text is read through the resource property named after the key. That property
            // name, the ResourceKey value, the attribute's key argument and the key passed to
            // GetString must stay identical, or the localized and invariant messages stop
            // describing the same entry.
            var text = PelneRexExceptions.Page.FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo;
            // The caught exception is handed to the constructor as the inner exception. The object
            // initializer runs after the constructor, so ExceptionCode and the three resource
            // fields are already set when the culture check and AddMetadata run.
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-DB5679E", ResourceKey = "FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // An invariant copy is only needed when the resource culture differs from the
            // invariant one. When the check reports the invariant culture, the text above already
            // is the invariant message, and this method leaves InvariantMessage unassigned.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // GetString is given the key and the invariant culture, so it resolves against the
                // invariant resources, not the Culture property tested above. It returns null when
                // the key is absent from every resource set it searches.
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last so that it sees every property set above. Its return
            // value, not the local ex, is what the caller receives.
            return ex.AddMetadata();
        }

        /// <summary>
        /// This follows the same sequence as the method above, keyed on
        /// FailedToShowAddremoveTemplatesPanel with suffix 55D70891. ResourceManager matches names
        /// exactly, so the key must match character for character in all four places.
        /// </summary>
        [ExceptionDisplay("Client-Page-55D70891", "55D70891", "Client", "Page", "FailedToShowAddremoveTemplatesPanel", "PagePelneRexException")]
        public static PagePelneRexException FailedToShowAddremoveTemplatesPanel(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToShowAddremoveTemplatesPanel;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-55D70891", ResourceKey = "FailedToShowAddremoveTemplatesPanel", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The check reads the Culture of the resource class, not the thread's UI culture
            // directly. Changing that property therefore changes whether this and every other
            // factory fills InvariantMessage.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToShowAddremoveTemplatesPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The callers pass the exception they caught. The factory neither logs nor throws it, so a
        /// call site that leaves out the throw keyword discards the error without a trace.
        /// </summary>
        [ExceptionDisplay("Client-Page-5214FFF1", "5214FFF1", "Client", "Page", "FailedToShowContactRuleConfigurationWindow", "PagePelneRexException")]
        public static PagePelneRexException FailedToShowContactRuleConfigurationWindow(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToShowContactRuleConfigurationWindow;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-5214FFF1", ResourceKey = "FailedToShowContactRuleConfigurationWindow", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The lookup runs on every call where the culture is not invariant. No cached value is
            // kept between calls.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToShowContactRuleConfigurationWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Within this file each method has its own code, so a logged code such as
        /// "Client-Page-55FF2FA4" maps back to exactly one factory and one resource key.
        /// </summary>
        [ExceptionDisplay("Client-Page-55FF2FA4", "55FF2FA4", "Client", "Page", "FailedToShowCreateNewItemDialog", "PagePelneRexException")]
        public static PagePelneRexException FailedToShowCreateNewItemDialog(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToShowCreateNewItemDialog;
            // ResourceFileName and ResourceGroupName are the same "Page" and "Client" literals in
            // every method here, and they match the middle and first parts of ExceptionCode.
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-55FF2FA4", ResourceKey = "FailedToShowCreateNewItemDialog", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToShowCreateNewItemDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Codes and keys are paired one to one. Adding a factory means choosing a suffix not used
        /// by any other method here and a key that exists in the Page resources.
        /// </summary>
        [ExceptionDisplay("Client-Page-C362E919", "C362E919", "Client", "Page", "FailedToShowCreateNewReportDialog", "PagePelneRexException")]
        public static PagePelneRexException FailedToShowCreateNewReportDialog(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToShowCreateNewReportDialog;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-C362E919", ResourceKey = "FailedToShowCreateNewReportDialog", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToShowCreateNewReportDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The message takes no arguments, so the resource text is used as stored. Any format
        /// placeholders in it would stay as literal braces, because no string.Format call is made.
        /// </summary>
        [ExceptionDisplay("Client-Page-EDE3343B", "EDE3343B", "Client", "Page", "FailedToShowSelectionRuleExportPopup", "PagePelneRexException")]
        public static PagePelneRexException FailedToShowSelectionRuleExportPopup(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToShowSelectionRuleExportPopup;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-EDE3343B", ResourceKey = "FailedToShowSelectionRuleExportPopup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToShowSelectionRuleExportPopup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The DataProject, Instance and Interaction variants share everything but the key and the
        /// code. The message text comes only from the key, so the call site's choice of factory
        /// decides which text appears.
        /// </summary>
        [ExceptionDisplay("Client-Page-9FFB8FA2", "9FFB8FA2", "Client", "Page", "FailedToStartBackgroundStatusUpdatesForThisDataProject", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartBackgroundStatusUpdatesForThisDataProject(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisDataProject;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-9FFB8FA2", ResourceKey = "FailedToStartBackgroundStatusUpdatesForThisDataProject", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartBackgroundStatusUpdatesForThisDataProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The Instance variant uses suffix 68AD154A. Apart from that suffix and its key, it is
        /// identical to its neighbours.
        /// </summary>
        [ExceptionDisplay("Client-Page-68AD154A", "68AD154A", "Client", "Page", "FailedToStartBackgroundStatusUpdatesForThisInstance", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartBackgroundStatusUpdatesForThisInstance(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisInstance;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-68AD154A", ResourceKey = "FailedToStartBackgroundStatusUpdatesForThisInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartBackgroundStatusUpdatesForThisInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The Interaction variant is the last of the start-background-status trio. Its suffix
        /// "9DA01DF" is compared as an opaque string wherever the code is read back.
        /// </summary>
        [ExceptionDisplay("Client-Page-9DA01DF", "9DA01DF", "Client", "Page", "FailedToStartBackgroundStatusUpdatesForThisInteraction", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartBackgroundStatusUpdatesForThisInteraction(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartBackgroundStatusUpdatesForThisInteraction;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-9DA01DF", ResourceKey = "FailedToStartBackgroundStatusUpdatesForThisInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartBackgroundStatusUpdatesForThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is a separate entry from FailedToStartTheDelayedPreview further down. The two keys
        /// and codes differ, so the factory a call site picks decides which text and code reach the
        /// logs.
        /// </summary>
        [ExceptionDisplay("Client-Page-CBE281CC", "CBE281CC", "Client", "Page", "FailedToStartDelayedPreview", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartDelayedPreview(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartDelayedPreview;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-CBE281CC", ResourceKey = "FailedToStartDelayedPreview", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartDelayedPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The delayed-refresh factory has the same shape and, like the delayed-preview one, takes
        /// no detail about the operation beyond the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-4A37D2E9", "4A37D2E9", "Client", "Page", "FailedToStartDelayedRefresh", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartDelayedRefresh(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartDelayedRefresh;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-4A37D2E9", ResourceKey = "FailedToStartDelayedRefresh", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartDelayedRefresh", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The key FailedToStartDelayedSeaerch is used exactly as written in the property, in
        /// ResourceKey and in the GetString call. Renaming it in only one place would make the
        /// lookup miss the entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-9A58EAB3", "9A58EAB3", "Client", "Page", "FailedToStartDelayedSeaerch", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartDelayedSeaerch(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartDelayedSeaerch;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-9A58EAB3", ResourceKey = "FailedToStartDelayedSeaerch", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartDelayedSeaerch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The caught exception is the only context kept. Any identifier of the item being loaded
        /// is not stored on the instance by this method.
        /// </summary>
        [ExceptionDisplay("Client-Page-6149B0F5", "6149B0F5", "Client", "Page", "FailedToStartLoadingCompanyInformation", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartLoadingCompanyInformation(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartLoadingCompanyInformation;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-6149B0F5", ResourceKey = "FailedToStartLoadingCompanyInformation", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartLoadingCompanyInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the only factory here with a message argument. The value of arg0 fills the
        /// placeholders of both the localized template and the invariant template.
        /// </summary>
        [ExceptionDisplay("Client-Page-C6D3F1B1", "C6D3F1B1", "Client", "Page", "FailedToStartLoadingInnerPlanForViewModelWithStaticId", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartLoadingInnerPlanForViewModelWithStaticId(Exception exception, object arg0)
        {
            // With no format provider, string.Format formats arg0 with the current thread culture.
            // For a template like "Plan {0}" and an arg0 of 42, the text becomes "Plan 42". A null
            // arg0 is written as an empty string.
            var text = string.Format(PelneRexExceptions.Page.FailedToStartLoadingInnerPlanForViewModelWithStaticId, arg0);
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-C6D3F1B1", ResourceKey = "FailedToStartLoadingInnerPlanForViewModelWithStaticId", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0 and, lacking a provider,
                // also with the current thread culture, so numbers or dates in it follow that
                // culture. If GetString yields null, string.Format throws ArgumentNullException
                // here before any instance is returned.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartLoadingInnerPlanForViewModelWithStaticId", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This factory takes only the inner exception. Any page number involved has to come from
        /// that exception or from the call site, because it is not passed here.
        /// </summary>
        [ExceptionDisplay("Client-Page-99ABC3BB", "99ABC3BB", "Client", "Page", "FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-99ABC3BB", ResourceKey = "FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartRefreshingAnalysisPanelResultsForPageNumberProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The text comes from the parameterless property, so nothing about the dashboard viewer
        /// page is added to the message.
        /// </summary>
        [ExceptionDisplay("Client-Page-603FEB18", "603FEB18", "Client", "Page", "FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-603FEB18", ResourceKey = "FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartTheBackgroundInitializationOfTheDashboardViewerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This key includes "The", which sets it apart from FailedToStartDelayedPreview above. The
        /// code E4D3CF97 belongs only to this key.
        /// </summary>
        [ExceptionDisplay("Client-Page-E4D3CF97", "E4D3CF97", "Client", "Page", "FailedToStartTheDelayedPreview", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartTheDelayedPreview(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartTheDelayedPreview;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-E4D3CF97", ResourceKey = "FailedToStartTheDelayedPreview", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartTheDelayedPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the last start-type factory. From here on, the methods cover stop and update
        /// failures with the same construction.
        /// </summary>
        [ExceptionDisplay("Client-Page-EE2BF97E", "EE2BF97E", "Client", "Page", "FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries", "PagePelneRexException")]
        public static PagePelneRexException FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-EE2BF97E", ResourceKey = "FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStartUpdatingListOfExternalSubscriptionGroupSummaries", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The Stop variants mirror the three start-background-status variants key for key but
        /// carry their own codes, so start and stop failures are told apart in logs by code alone.
        /// </summary>
        [ExceptionDisplay("Client-Page-863B1F2E", "863B1F2E", "Client", "Page", "FailedToStopBackgroundStatusUpdatesForThisDataProject", "PagePelneRexException")]
        public static PagePelneRexException FailedToStopBackgroundStatusUpdatesForThisDataProject(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisDataProject;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-863B1F2E", ResourceKey = "FailedToStopBackgroundStatusUpdatesForThisDataProject", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStopBackgroundStatusUpdatesForThisDataProject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Only the code and the key differ from the DataProject stop variant above. The culture
        /// check and the metadata step are unchanged.
        /// </summary>
        [ExceptionDisplay("Client-Page-6D6F20E", "6D6F20E", "Client", "Page", "FailedToStopBackgroundStatusUpdatesForThisInstance", "PagePelneRexException")]
        public static PagePelneRexException FailedToStopBackgroundStatusUpdatesForThisInstance(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInstance;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-6D6F20E", ResourceKey = "FailedToStopBackgroundStatusUpdatesForThisInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStopBackgroundStatusUpdatesForThisInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This completes the stop trio. Its invariant lookup uses the same key string as its
        /// ResourceKey.
        /// </summary>
        [ExceptionDisplay("Client-Page-1E2FD03B", "1E2FD03B", "Client", "Page", "FailedToStopBackgroundStatusUpdatesForThisInteraction", "PagePelneRexException")]
        public static PagePelneRexException FailedToStopBackgroundStatusUpdatesForThisInteraction(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToStopBackgroundStatusUpdatesForThisInteraction;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-1E2FD03B", ResourceKey = "FailedToStopBackgroundStatusUpdatesForThisInteraction", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToStopBackgroundStatusUpdatesForThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The annotation update factory takes no argument, so the chart involved is known only
        /// from the inner exception or the call site.
        /// </summary>
        [ExceptionDisplay("Client-Page-294C57B3", "294C57B3", "Client", "Page", "FailedToUpdateAnnotationsOnOverviewChart", "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateAnnotationsOnOverviewChart(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToUpdateAnnotationsOnOverviewChart;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-294C57B3", ResourceKey = "FailedToUpdateAnnotationsOnOverviewChart", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateAnnotationsOnOverviewChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This entry is separate from FailedToUpdateCharts below, with its own code DDA46A3C. The
        /// two are not interchangeable when matching logged codes.
        /// </summary>
        [ExceptionDisplay("Client-Page-DDA46A3C", "DDA46A3C", "Client", "Page", "FailedToUpdateChartPlansUsingCurrentWorkingPlanViews", "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateChartPlansUsingCurrentWorkingPlanViews(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToUpdateChartPlansUsingCurrentWorkingPlanViews;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-DDA46A3C", ResourceKey = "FailedToUpdateChartPlansUsingCurrentWorkingPlanViews", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateChartPlansUsingCurrentWorkingPlanViews", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the general chart update entry. Its code 3C43E2FE differs from the chart-plans
        /// variant above, although both keys begin with FailedToUpdateChart.
        /// </summary>
        [ExceptionDisplay("Client-Page-3C43E2FE", "3C43E2FE", "Client", "Page", "FailedToUpdateCharts", "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateCharts(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToUpdateCharts;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-3C43E2FE", ResourceKey = "FailedToUpdateCharts", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateCharts", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The last two factories differ only in key and code. The Audience and EngagementGroup
        /// texts come from separate resource entries.
        /// </summary>
        [ExceptionDisplay("Client-Page-B430B5FB", "B430B5FB", "Client", "Page", "FailedToUpdateDesignerUsingCurrentAudience", "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateDesignerUsingCurrentAudience(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentAudience;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-B430B5FB", ResourceKey = "FailedToUpdateDesignerUsingCurrentAudience", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateDesignerUsingCurrentAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// A new factory added after this one should copy the full sequence, including the culture
        /// check and the final AddMetadata call, so that InvariantMessage and the metadata are
        /// filled the same way as in every other method here.
        /// </summary>
        [ExceptionDisplay("Client-Page-2021CA65", "2021CA65", "Client", "Page", "FailedToUpdateDesignerUsingCurrentEngagementGroup", "PagePelneRexException")]
        public static PagePelneRexException FailedToUpdateDesignerUsingCurrentEngagementGroup(Exception exception)
        {
            var text = PelneRexExceptions.Page.FailedToUpdateDesignerUsingCurrentEngagementGroup;
            var ex = new PagePelneRexException(text, exception)
                { ExceptionCode = "Client-Page-2021CA65", ResourceKey = "FailedToUpdateDesignerUsingCurrentEngagementGroup", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToUpdateDesignerUsingCurrentEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
