/*
 * Turns a caught exception into a PagePelneRexException tied to one entry of the Page resource
 * set, with one static factory per situation. Each factory reads the localized text from the Page
 * resource class and passes it, together with the caught exception, to the constructor. An object
 * initializer then sets the error code and the resource coordinates. If the resource class is not
 * set to the invariant UI culture, the factory also stores the invariant-culture text for the same
 * key. AddMetadata is always the last call. The ExceptionDisplay attribute on each factory repeats
 * the same code, group, file and key as literals.
 */
using System;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// The attribute arguments are, in order: the full code, its short part, the group, the
        /// resource file, the resource key and the class name. The full code is the group, the file
        /// and the short part joined with hyphens, so Client, Page and B644F594 give
        /// Client-Page-B644F594. These literals must match the ones in the initializer below,
        /// because nothing in this code links them.
        /// </summary>
        [ExceptionDisplay("Client-Page-B644F594", "B644F594", "Client", "Page", "FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells(Exception exception)
        {
            // The text comes from the Page resource class in whatever culture that class currently
            // uses; the invariant text is fetched separately below.
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells;
            // The caught exception goes to the constructor as given, and this factory does not
            // check it for null. The initializer assigns ExceptionCode, ResourceKey,
            // ResourceFileName and ResourceGroupName after the constructor has finished, so the
            // constructor itself never sees these values.
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-B644F594", ResourceKey = "FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells", ResourceFileName = "Page", ResourceGroupName = "Client"};
            // The second lookup is skipped when the resource class already uses the invariant UI
            // culture. In that case this method never assigns InvariantMessage.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                // ResourceManager.GetString returns null when an existing resource set has no
                // entry for the key. A key missing from the invariant resources therefore leaves
                // InvariantMessage null instead of throwing here.
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentCellListIsUnderMaximumAmountOfCells", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every property is set, so whatever it records sees the
            // final code and resource fields. It is called with this class as the type argument so
            // the caller gets a PagePelneRexException back.
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The key FailedToCheckIfCurrentEngagementGroupIsDirty appears four times in this method:
        /// in the attribute, as the property name, in the initializer and in the GetString call.
        /// Renaming it means changing all four places and the resource entry together.
        /// </summary>
        [ExceptionDisplay("Client-Page-BA69F30", "BA69F30", "Client", "Page", "FailedToCheckIfCurrentEngagementGroupIsDirty", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfCurrentEngagementGroupIsDirty(Exception exception)
        {
            // This is a member access, so the build fails here if the resource property is
            // removed. The string literal passed to GetString below is only checked at run time,
            // where a wrong key yields null.
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentEngagementGroupIsDirty;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-BA69F30", ResourceKey = "FailedToCheckIfCurrentEngagementGroupIsDirty", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentEngagementGroupIsDirty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Each factory returns the exception instead of throwing it, so callers write throw
        /// PagePelneRexException.FailedToCheckIfCurrentInteractionIsDirty(ex), and the stack trace
        /// is recorded at that throw.
        /// </summary>
        [ExceptionDisplay("Client-Page-28FB854A", "28FB854A", "Client", "Page", "FailedToCheckIfCurrentInteractionIsDirty", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfCurrentInteractionIsDirty(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentInteractionIsDirty;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-28FB854A", ResourceKey = "FailedToCheckIfCurrentInteractionIsDirty", ResourceFileName = "Page", ResourceGroupName = "Client"};
            // The culture test reads the Culture property on every call rather than caching it. A
            // change to the resource class's culture between calls therefore takes effect for the
            // next exception built.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentInteractionIsDirty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The ExceptionDisplay arguments are constant literals, so code that reads the attribute
        /// gets the code and key without calling the factory. They have to be kept in step with the
        /// initializer by hand.
        /// </summary>
        [ExceptionDisplay("Client-Page-69036A80", "69036A80", "Client", "Page", "FailedToCheckIfCurrentOfferIsDirty", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfCurrentOfferIsDirty(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentOfferIsDirty;
            // ResourceFileName Page and ResourceGroupName Client are the same in every factory in
            // this class and match the Page and Client parts of the code prefix. Only ResourceKey
            // and the code change from factory to factory.
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-69036A80", ResourceKey = "FailedToCheckIfCurrentOfferIsDirty", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentOfferIsDirty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// For a caught exception ex, FailedToCheckIfCurrentReportIsDirty(ex) yields an exception
        /// whose ExceptionCode is Client-Page-B7E092E4 and whose ResourceKey is
        /// FailedToCheckIfCurrentReportIsDirty.
        /// </summary>
        [ExceptionDisplay("Client-Page-B7E092E4", "B7E092E4", "Client", "Page", "FailedToCheckIfCurrentReportIsDirty", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfCurrentReportIsDirty(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentReportIsDirty;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-B7E092E4", ResourceKey = "FailedToCheckIfCurrentReportIsDirty", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                // Passing CultureInfo.InvariantCulture explicitly stops ResourceManager from using
                // the current UI culture. InvariantMessage is therefore the same text for every
                // user, whatever language they see in Message.
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentReportIsDirty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This factory has its own code and key, separate from FailedToCheckIfCurrentReportIsDirty
        /// above. A recorded code can therefore tell the check made before the page closes apart
        /// from the general report check, even if the texts read alike.
        /// </summary>
        [ExceptionDisplay("Client-Page-CDD7D02B", "CDD7D02B", "Client", "Page", "FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-CDD7D02B", ResourceKey = "FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Every code in this class is distinct. A new factory is added by copying a whole method,
        /// giving it an unused code in both the attribute and the initializer, and changing the key
        /// in all four places.
        /// </summary>
        [ExceptionDisplay("Client-Page-92936337", "92936337", "Client", "Page", "FailedToCheckIfDashboardViewerContainsItemSpecified", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfDashboardViewerContainsItemSpecified(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfDashboardViewerContainsItemSpecified;
            // The initializer sets all four properties before the culture test below.
            // InvariantMessage is therefore the only property whose presence depends on the
            // culture.
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-92936337", ResourceKey = "FailedToCheckIfDashboardViewerContainsItemSpecified", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfDashboardViewerContainsItemSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This factory is the counterpart of FailedToCheckIfCurrentEngagementGroupIsDirty. It
        /// carries code 269E4F59 and its own key, so a caller picks the factory that matches the
        /// point where the check failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-269E4F59", "269E4F59", "Client", "Page", "FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-269E4F59", ResourceKey = "FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                // The same key goes to GetString as to ResourceKey, so the invariant text and the
                // localized Message come from one resource entry in two cultures.
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        [ExceptionDisplay("Client-Page-118E0BD", "118E0BD", "Client", "Page", "FailedToCheckIfInteractionIsDirtyBeforePageIsClosed", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfInteractionIsDirtyBeforePageIsClosed(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfInteractionIsDirtyBeforePageIsClosed;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-118E0BD", ResourceKey = "FailedToCheckIfInteractionIsDirtyBeforePageIsClosed", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfInteractionIsDirtyBeforePageIsClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// FailedToCheckIfItemExistsInWorkspace, FailedToCheckIfMetricExistsInWorkspace and
        /// FailedToCheckIfRealtimeDecisionExistsInWorkspace differ only in key and code. Each has
        /// its own resource entry, so their texts can be translated separately.
        /// </summary>
        [ExceptionDisplay("Client-Page-A620A62E", "A620A62E", "Client", "Page", "FailedToCheckIfItemExistsInWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfItemExistsInWorkspace(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfItemExistsInWorkspace;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-A620A62E", ResourceKey = "FailedToCheckIfItemExistsInWorkspace", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfItemExistsInWorkspace", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The item panel check and the item check below are separate factories with codes 53D62810
        /// and 4235C0C6. Callers must choose the one that matches the object they were checking.
        /// </summary>
        [ExceptionDisplay("Client-Page-53D62810", "53D62810", "Client", "Page", "FailedToCheckIfItemPanelProvidedWasDirty", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfItemPanelProvidedWasDirty(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfItemPanelProvidedWasDirty;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-53D62810", ResourceKey = "FailedToCheckIfItemPanelProvidedWasDirty", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfItemPanelProvidedWasDirty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        [ExceptionDisplay("Client-Page-4235C0C6", "4235C0C6", "Client", "Page", "FailedToCheckIfItemProvidedWasDirty", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfItemProvidedWasDirty(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfItemProvidedWasDirty;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-4235C0C6", ResourceKey = "FailedToCheckIfItemProvidedWasDirty", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfItemProvidedWasDirty", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The generic argument of AddMetadata is always this class, so every factory here
            // returns the same static type regardless of which key it uses.
            return ex.AddMetadata<PagePelneRexException>();
        }

        [ExceptionDisplay("Client-Page-467CA8FF", "467CA8FF", "Client", "Page", "FailedToCheckIfMetricExistsInWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfMetricExistsInWorkspace(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfMetricExistsInWorkspace;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-467CA8FF", ResourceKey = "FailedToCheckIfMetricExistsInWorkspace", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfMetricExistsInWorkspace", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The ResourceKey literal and the GetString literal must match the property name exactly,
        /// including case. With the default ResourceManager settings, a differently cased key finds
        /// nothing and InvariantMessage stays null.
        /// </summary>
        [ExceptionDisplay("Client-Page-291D3169", "291D3169", "Client", "Page", "FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-291D3169", ResourceKey = "FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This factory is the counterpart of FailedToCheckIfCurrentOfferIsDirty, with code
        /// 2451865F and its own key. It follows the same sequence of reading the message,
        /// initializing, optionally fetching the invariant text, then adding metadata.
        /// </summary>
        [ExceptionDisplay("Client-Page-2451865F", "2451865F", "Client", "Page", "FailedToCheckIfOfferIsDirtyBeforePageIsClosed", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfOfferIsDirtyBeforePageIsClosed(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfOfferIsDirtyBeforePageIsClosed;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-2451865F", ResourceKey = "FailedToCheckIfOfferIsDirtyBeforePageIsClosed", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfOfferIsDirtyBeforePageIsClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        [ExceptionDisplay("Client-Page-9154DE7E", "9154DE7E", "Client", "Page", "FailedToCheckIfRealtimeDecisionExistsInWorkspace", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfRealtimeDecisionExistsInWorkspace(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfRealtimeDecisionExistsInWorkspace;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-9154DE7E", ResourceKey = "FailedToCheckIfRealtimeDecisionExistsInWorkspace", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfRealtimeDecisionExistsInWorkspace", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// For a caught exception ex, this factory gives ExceptionCode Client-Page-EE7F5708 and
        /// ResourceKey FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving. With a
        /// non-invariant culture, InvariantMessage holds the invariant text for that same key.
        /// </summary>
        [ExceptionDisplay("Client-Page-EE7F5708", "EE7F5708", "Client", "Page", "FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-EE7F5708", ResourceKey = "FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This factory mirrors FailedToCheckIfDashboardViewerContainsItemSpecified, differing only
        /// in code 37793931 and its key.
        /// </summary>
        [ExceptionDisplay("Client-Page-37793931", "37793931", "Client", "Page", "FailedToCheckIfReportViewerContainsItemSpecified", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfReportViewerContainsItemSpecified(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfReportViewerContainsItemSpecified;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-37793931", ResourceKey = "FailedToCheckIfReportViewerContainsItemSpecified", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfReportViewerContainsItemSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The same caught exception object is passed on, not a copy, so anything attached to it
        /// stays reachable through the new exception the constructor builds.
        /// </summary>
        [ExceptionDisplay("Client-Page-F3221839", "F3221839", "Client", "Page", "FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-F3221839", ResourceKey = "FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The long key is spelled out in full in four places. A typo in the GetString literal
        /// alone still compiles, but it leaves InvariantMessage null whenever the culture is not
        /// invariant.
        /// </summary>
        [ExceptionDisplay("Client-Page-1846D8D2", "1846D8D2", "Client", "Page", "FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-1846D8D2", ResourceKey = "FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// As in every factory here, the culture test decides only whether InvariantMessage is
        /// filled. It does not change Message, ExceptionCode or the resource fields.
        /// </summary>
        [ExceptionDisplay("Client-Page-149A8BFE", "149A8BFE", "Client", "Page", "FailedToCheckIfTheCurrentUserCanStillAccessConfiguration", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfTheCurrentUserCanStillAccessConfiguration(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCurrentUserCanStillAccessConfiguration;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-149A8BFE", ResourceKey = "FailedToCheckIfTheCurrentUserCanStillAccessConfiguration", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfTheCurrentUserCanStillAccessConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// For a caught exception ex, this factory yields ExceptionCode Client-Page-D74D27FC,
        /// ResourceFileName Page and ResourceGroupName Client, the same file and group as every
        /// other factory in this class.
        /// </summary>
        [ExceptionDisplay("Client-Page-D74D27FC", "D74D27FC", "Client", "Page", "FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-D74D27FC", ResourceKey = "FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This is the only factory whose key starts with FailedToCheckPage. It still reads from
        /// the same Page resource class and uses the same Client-Page code prefix.
        /// </summary>
        [ExceptionDisplay("Client-Page-CA3B8A62", "CA3B8A62", "Client", "Page", "FailedToCheckPageForAnyDirtyPlans", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckPageForAnyDirtyPlans(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckPageForAnyDirtyPlans;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-CA3B8A62", ResourceKey = "FailedToCheckPageForAnyDirtyPlans", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckPageForAnyDirtyPlans", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The column and row factories below share everything except code and key, 1D58A503 here
        /// and 68366D03 next. Keep them as separate entries so their texts can differ.
        /// </summary>
        [ExceptionDisplay("Client-Page-1D58A503", "1D58A503", "Client", "Page", "FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval;
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-1D58A503", ResourceKey = "FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The row variant mirrors the column one above. A caller removing a row uses this factory
        /// so the recorded code shows which kind of removal failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-68366D03", "68366D03", "Client", "Page", "FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Page.FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval;
            // The attribute above and this initializer both carry Client-Page-68366D03. Changing
            // only one of them leaves the displayed code and the recorded code out of step.
            var ex = new PagePelneRexException(message, exception){ExceptionCode = "Client-Page-68366D03", ResourceKey = "FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval", ResourceFileName = "Page", ResourceGroupName = "Client"};
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture()) {
                ex.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PagePelneRexException>();
        }
    }
}
