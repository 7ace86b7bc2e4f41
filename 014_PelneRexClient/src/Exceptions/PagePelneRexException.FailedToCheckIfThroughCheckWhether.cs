/*
 * Turns a caught failure from one of the page's checks into a PagePelneRexException that carries a
 * stable code and the location of its message. The checks include dirty checks before saving,
 * closing or removal, workspace existence checks, viewer lookups and access checks. Every factory
 * does the same steps in the same order. It builds the exception with the localized text and the
 * inner exception, then sets the code, group, file and key. It adds the invariant-culture text
 * only when the resource class uses another culture, and returns the result of AddMetadata. No
 * field or static state is touched, so each call builds a new instance that only the caller holds.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Each factory's attribute repeats the code given to ExceptionCode below. The first
        /// argument must equal that string, and the second must equal its part after
        /// "Client-Page-". The resource file and key are given through nameof, so a renamed
        /// resource entry breaks the build instead of leaving a stale name. If a code here is
        /// changed, the matching initializer has to change with it, or the two will disagree.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-BA69F30",
            "BA69F30",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentEngagementGroupIsDirty),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfCurrentEngagementGroupIsDirty(
            Exception exception)
        {
            // The message passed to the base constructor comes from the generated resource
            // property, so it is in the culture the resource class is set to. The original failure
            // is kept as the inner exception. ExceptionCode, ResourceKey, ResourceFileName and
            // ResourceGroupName let the text be looked up again later from the group, file and key
            // alone.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentEngagementGroupIsDirty, exception)
            {
                ExceptionCode = "Client-Page-BA69F30",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentEngagementGroupIsDirty),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // When the resource culture is the invariant one, the message already passed to the
            // constructor is the invariant text, so InvariantMessage stays unset and no second
            // lookup is made.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This key is a plain string, not a nameof, so the compiler does not check it. It
                // must match the resource property used above. If it does not, GetString returns
                // null at run time, and the null-forgiving operator only silences the warning.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentEngagementGroupIsDirty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // AddMetadata is called last, after the code, keys and optional invariant message are
            // set, so it works on a fully populated instance. Its return value is what the caller
            // throws.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same pattern as the other factories. The code, the attribute and the resource key must
        /// stay in step for this entry.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-28FB854A",
            "28FB854A",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentInteractionIsDirty),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfCurrentInteractionIsDirty(
            Exception exception)
        {
            // The inner exception is required by the signature. Every factory here wraps an
            // existing failure and never creates one without a cause.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentInteractionIsDirty, exception)
            {
                ExceptionCode = "Client-Page-28FB854A",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentInteractionIsDirty),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The check reads the culture of the resource class, not the thread's culture. The
            // lookup below uses the invariant culture.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfCurrentInteractionIsDirty exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentInteractionIsDirty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The factory returns the exception and does not throw it, so the caller writes the
            // throw inside its own catch block. The stack trace is captured at that throw, so it
            // points at the failed interaction check and not at this factory.
            return ex.AddMetadata();
        }

        /// <summary>
        /// ExceptionDisplayAttribute and ExceptionDisplay name the same attribute. C# allows the
        /// Attribute suffix to be left off, so the two spellings in this file behave the same.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-69036A80",
            "69036A80",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentOfferIsDirty),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfCurrentOfferIsDirty(
            Exception exception)
        {
            // The property names in the initializer are settable members of the base type. They
            // are assigned after the base constructor has run.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentOfferIsDirty, exception)
            {
                ExceptionCode = "Client-Page-69036A80",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentOfferIsDirty),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The culture is read from the Page resource class each time this runs. A call made
            // before that culture is changed and one made after it can differ in whether
            // InvariantMessage gets filled.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfCurrentOfferIsDirty exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentOfferIsDirty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // Callers should throw the value this line returns and not keep their own reference to
            // ex. Only the returned value has passed through AddMetadata after every property
            // above was set.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The codes are not ordered or sequential, so a new entry needs a new unique code, not the
        /// next number.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-B7E092E4",
            "B7E092E4",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentReportIsDirty),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfCurrentReportIsDirty(
            Exception exception)
        {
            // Worked example: the prefix "Client-Page-" is twelve characters and the suffix
            // B7E092E4 is eight, so ExceptionCode is twenty characters long. The attribute's first
            // argument repeats those twenty characters, and its second holds only the last eight.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentReportIsDirty, exception)
            {
                ExceptionCode = "Client-Page-B7E092E4",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentReportIsDirty),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // If this branch is skipped, nothing in this factory assigns InvariantMessage. It
            // keeps whatever value the base type gives it.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfCurrentReportIsDirty exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentReportIsDirty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The plain report check and the closing-page report check below each build their own
            // instance on every call. No instance is cached or reused, so two failures give two
            // distinct objects with the same code.
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is a separate entry from the plain report check above, with its own code, so the
        /// two failures can be told apart when the page is being closed.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-CDD7D02B",
            "CDD7D02B",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage(
            Exception exception)
        {
            // nameof yields only the last identifier of the qualified path. ResourceKey here is
            // therefore "FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage", without the
            // Globalization.PelneRexExceptions.Page prefix.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage, exception)
            {
                ExceptionCode = "Client-Page-CDD7D02B",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The constructor's text comes from the resource property, and the line below asks the
            // ResourceManager for the same key in CultureInfo.InvariantCulture. For any
            // non-invariant resource culture, the exception can then hold two different wordings
            // of the same entry.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfCurrentReportIsDirtyBeforeClosingPage", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // On reaching this line, all four initializer properties are set. InvariantMessage is
            // set exactly when the culture test above was true, and both cases end in the same
            // AddMetadata call.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Viewer lookup failures for dashboards and reports have separate codes and keys. See the
        /// report viewer entry further down.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-92936337",
            "92936337",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfDashboardViewerContainsItemSpecified),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfDashboardViewerContainsItemSpecified(
            Exception exception)
        {
            // ResourceFileName is nameof of the Page resource class, which evaluates to the string
            // "Page". It names the resource class, not a path on disk, and it has the same value
            // in every factory here.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfDashboardViewerContainsItemSpecified, exception)
            {
                ExceptionCode = "Client-Page-92936337",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfDashboardViewerContainsItemSpecified),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The test is negated as in the other factories. The invariant lookup runs only when
            // the Page resource culture is something other than the invariant UI culture.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfDashboardViewerContainsItemSpecified exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfDashboardViewerContainsItemSpecified", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // This factory ends exactly like the report viewer factory further down. Only the
            // code, the attribute and the resource key tell the two results apart.
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the engagement group check made when the page is closed. It is distinct from the
        /// current engagement group check at the top of the file.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-269E4F59",
            "269E4F59",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed(
            Exception exception)
        {
            // Worked example for this entry: ExceptionCode "Client-Page-269E4F59", ResourceKey
            // "FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed", ResourceFileName "Page"
            // and ResourceGroupName "Client". The attribute above lists the same values in this
            // order: code, short code, group, file, key, class name.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed, exception)
            {
                ExceptionCode = "Client-Page-269E4F59",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // This is the same culture test as the current engagement group factory at the top.
            // The closing-page and plain variants therefore fill InvariantMessage under the same
            // conditions.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed
                // exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfEngagementGroupIsDirtyBeforePageIsClosed", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The closing-page engagement group failure leaves here with its own code. Code that
            // maps codes to handling must treat it apart from Client-Page-BA69F30.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The code here has seven hex digits, not eight. The attribute and ExceptionCode must keep
        /// that same seven-digit form.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-118E0BD",
            "118E0BD",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfInteractionIsDirtyBeforePageIsClosed),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfInteractionIsDirtyBeforePageIsClosed(
            Exception exception)
        {
            // With the seven-character suffix 118E0BD, ExceptionCode is nineteen characters long
            // instead of twenty. Removing the twelve-character prefix still gives exactly the
            // attribute's second argument.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfInteractionIsDirtyBeforePageIsClosed, exception)
            {
                ExceptionCode = "Client-Page-118E0BD",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfInteractionIsDirtyBeforePageIsClosed),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The invariant text for the closing-page interaction check is fetched under the same
            // rule as for the plain interaction check. That rule is a non-invariant Page culture.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfInteractionIsDirtyBeforePageIsClosed exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfInteractionIsDirtyBeforePageIsClosed", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The interaction closing failure returns with its seven-character code unchanged.
            // Nothing pads or normalizes the code on the way out.
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is one of three workspace existence checks, for items, metrics and realtime
        /// decisions. Each has its own code.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-A620A62E",
            "A620A62E",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfItemExistsInWorkspace),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfItemExistsInWorkspace(
            Exception exception)
        {
            // The item existence check wraps whatever exception the caller passes. This factory
            // makes no null test on that argument and hands it to the base constructor as given.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfItemExistsInWorkspace, exception)
            {
                ExceptionCode = "Client-Page-A620A62E",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfItemExistsInWorkspace),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The invariant lookup is only a second read of the same resource entry. It never
            // replaces the localized text already passed to the constructor.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfItemExistsInWorkspace exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfItemExistsInWorkspace", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The item existence failure is returned as a new instance. Its code, A620A62E, is
            // unique within this file, like the metric and realtime decision codes.
            return ex.AddMetadata();
        }

        /// <summary>
        /// This factory has no summary, but the same rule holds. The first argument must be the
        /// ExceptionCode set in the body, the second must be that code without "Client-Page-", and
        /// the fifth must name the same resource property as ResourceKey.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-53D62810",
            "53D62810",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfItemPanelProvidedWasDirty),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfItemPanelProvidedWasDirty(
            Exception exception)
        {
            // For this entry the values are code "Client-Page-53D62810", short code "53D62810" and
            // key "FailedToCheckIfItemPanelProvidedWasDirty". The word Provided in the key has to
            // match the resource property name exactly.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfItemPanelProvidedWasDirty, exception)
            {
                ExceptionCode = "Client-Page-53D62810",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfItemPanelProvidedWasDirty),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // This branch depends only on the resource class culture, not on the inner exception.
            // The same failure wrapped under two cultures can therefore carry or lack
            // InvariantMessage.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfItemPanelProvidedWasDirty exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfItemPanelProvidedWasDirty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The item panel failure ends with AddMetadata, as every factory here does. That keeps
            // all returned instances built by the same sequence.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The item check and the item panel check above have separate codes, 4235C0C6 and
        /// 53D62810. Their keys differ only by the word Panel, so a typo when copying one into the
        /// other would still compile if both properties exist.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-4235C0C6",
            "4235C0C6",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfItemProvidedWasDirty),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfItemProvidedWasDirty(
            Exception exception)
        {
            // The initializer runs after the base constructor. During construction the message is
            // already set, while ExceptionCode and the resource names are not yet assigned.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfItemProvidedWasDirty, exception)
            {
                ExceptionCode = "Client-Page-4235C0C6",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfItemProvidedWasDirty),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // Only the key literal in this block is unchecked by the compiler. The nameof in the
            // initializer above fails the build if the property is renamed, but this string would
            // not.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfItemProvidedWasDirty exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfItemProvidedWasDirty", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The item failure is returned after AddMetadata. No other property is changed after
            // that call.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The metric existence entry is the second of the three workspace existence factories. Its
        /// code 467CA8FF, its attribute and its key move together if any one is changed.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-467CA8FF",
            "467CA8FF",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfMetricExistsInWorkspace),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfMetricExistsInWorkspace(
            Exception exception)
        {
            // The short code in the attribute, 467CA8FF, is the part of ExceptionCode after
            // "Client-Page-". The group "Client" appears three times: at the start of the code, as
            // the attribute's third argument, and in ResourceGroupName.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfMetricExistsInWorkspace, exception)
            {
                ExceptionCode = "Client-Page-467CA8FF",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfMetricExistsInWorkspace),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The metric existence factory uses the same culture test as the item and realtime
            // decision existence factories. All three therefore fill InvariantMessage under the
            // same conditions.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfMetricExistsInWorkspace exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfMetricExistsInWorkspace", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The metric existence failure is returned to the caller for throwing. This factory
            // keeps no reference to it afterwards.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The key for this entry ends in AndNeededSaving. The realtime decision entry further down
        /// uses the same ending, but each has its own code and resource property.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-291D3169",
            "291D3169",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving(
            Exception exception)
        {
            // The inner exception passed in becomes the InnerException of the new instance. The
            // metric failure's original cause can then still be reached from the thrown exception.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving, exception)
            {
                ExceptionCode = "Client-Page-291D3169",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // If the resource class is set to the invariant culture, the constructor already
            // received the invariant text. Asking again here would give the same string.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfMetricProvidedWasDirtyAndNeededSaving", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The metric save check failure returns with code 291D3169.
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the offer counterpart of the closing-page checks for engagement groups,
        /// interactions and reports. Each one has a code distinct from its plain current-item
        /// check.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-2451865F",
            "2451865F",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfOfferIsDirtyBeforePageIsClosed),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfOfferIsDirtyBeforePageIsClosed(
            Exception exception)
        {
            // For the offer closing check, the code is "Client-Page-2451865F". The plain offer
            // check earlier uses "Client-Page-69036A80", so a reader of the code can tell which of
            // the two checks failed.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfOfferIsDirtyBeforePageIsClosed, exception)
            {
                ExceptionCode = "Client-Page-2451865F",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfOfferIsDirtyBeforePageIsClosed),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The invariant lookup for the offer closing check uses the explicit global:: path. It
            // reaches the same Page resource class as the shorter
            // Globalization.PelneRexExceptions.Page used above.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfOfferIsDirtyBeforePageIsClosed exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfOfferIsDirtyBeforePageIsClosed", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The offer closing failure returns through AddMetadata, so it gets the same final
            // step as the plain offer failure.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The realtime decision existence entry is the last of the three workspace existence
        /// factories, alongside items and metrics. Its code must stay different from both of
        /// theirs.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-9154DE7E",
            "9154DE7E",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfRealtimeDecisionExistsInWorkspace),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfRealtimeDecisionExistsInWorkspace(
            Exception exception)
        {
            // Worked example: ResourceKey becomes
            // "FailedToCheckIfRealtimeDecisionExistsInWorkspace", ResourceFileName becomes "Page"
            // and ResourceGroupName becomes "Client". Together these three values name the
            // resource entry for this failure.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfRealtimeDecisionExistsInWorkspace, exception)
            {
                ExceptionCode = "Client-Page-9154DE7E",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfRealtimeDecisionExistsInWorkspace),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // This is the same negated culture test as above. InvariantMessage is filled only for
            // a non-invariant Page culture.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfRealtimeDecisionExistsInWorkspace exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfRealtimeDecisionExistsInWorkspace", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The realtime decision existence failure is returned with code 9154DE7E.
            return ex.AddMetadata();
        }

        /// <summary>
        /// This factory has the longest key ending in AndNeededSaving. The attribute's fifth
        /// argument and the ResourceKey below must still match the lookup string character for
        /// character.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-EE7F5708",
            "EE7F5708",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving(
            Exception exception)
        {
            // Every value here is a string constant or nameof, except the message and the inner
            // exception. The only run-time inputs are the resource culture and the exception
            // passed in.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving, exception)
            {
                ExceptionCode = "Client-Page-EE7F5708",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The culture is checked once per call and the result is not stored. A later culture
            // change affects only later calls.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match
                // FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfRealtimeDecisionProvidedWasDirtyAndNeededSaving", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The realtime decision save check failure returns with code EE7F5708.
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the report counterpart of the dashboard viewer entry. Keep the two codes
        /// distinct.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-37793931",
            "37793931",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfReportViewerContainsItemSpecified),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfReportViewerContainsItemSpecified(
            Exception exception)
        {
            // The code "Client-Page-37793931" differs from the dashboard viewer code
            // "Client-Page-92936337". The key differs only in Report versus Dashboard.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfReportViewerContainsItemSpecified, exception)
            {
                ExceptionCode = "Client-Page-37793931",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfReportViewerContainsItemSpecified),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The report viewer factory fills InvariantMessage under the same condition as the
            // dashboard viewer factory. Their returned instances differ only by code and text.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfReportViewerContainsItemSpecified exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfReportViewerContainsItemSpecified", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The report viewer failure is returned after AddMetadata, like its dashboard
            // counterpart.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The cell check sits apart from the item, metric and report checks. It has its own code
        /// F3221839 and resource key, which must stay paired with this attribute.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-F3221839",
            "F3221839",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten(
            Exception exception)
        {
            // The resource key for the cell check starts with FailedToCheckIfThe, not
            // FailedToCheckIf. nameof catches a mismatch in the initializer at build time, but not
            // in the string lookup below.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten, exception)
            {
                ExceptionCode = "Client-Page-F3221839",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The culture test comes before any resource lookup by name. In the invariant case,
            // this factory reads the resource only once, through the property passed to the
            // constructor.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten
                // exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfTheCellNeedsToBeSavedBeforeItIsOverwritten", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The cell check failure is returned with code F3221839.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The alerts closing check is one more before-closing entry. Its code 1846D8D2 keeps it
        /// apart from the engagement group, interaction, offer and report closing checks.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-1846D8D2",
            "1846D8D2",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage(
            Exception exception)
        {
            // Each property in the initializer is set once here and not reassigned later in this
            // factory. Only InvariantMessage may be set after the initializer.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage, exception)
            {
                ExceptionCode = "Client-Page-1846D8D2",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The alerts closing check uses the same culture test as the other closing-page
            // factories. All of them fill InvariantMessage under the same conditions.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match
                // FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfTheCurrentRegisteredAlertsNeedSavingBeforeClosingThePage", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The alerts closing failure is returned with code 1846D8D2.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The configuration access check reports a failure to check access, not a denial of
        /// access. This factory only wraps the exception given to it and decides nothing about
        /// access.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-149A8BFE",
            "149A8BFE",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCurrentUserCanStillAccessConfiguration),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfTheCurrentUserCanStillAccessConfiguration(
            Exception exception)
        {
            // Worked example: this entry's ExceptionCode is "Client-Page-149A8BFE", and removing
            // the twelve-character prefix leaves "149A8BFE". That matches the attribute's second
            // argument.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCurrentUserCanStillAccessConfiguration, exception)
            {
                ExceptionCode = "Client-Page-149A8BFE",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheCurrentUserCanStillAccessConfiguration),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The invariant text is read from the same ResourceManager that backs the property
            // used in the constructor. Only the culture argument differs.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckIfTheCurrentUserCanStillAccessConfiguration
                // exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfTheCurrentUserCanStillAccessConfiguration", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The configuration access failure is returned with code 149A8BFE.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The dashboard match check has the longest dashboard-related key in this file. Its
        /// attribute, ResourceKey and lookup string must all carry that same name.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-D74D27FC",
            "D74D27FC",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard(
            Exception exception)
        {
            // The exception passed in is wrapped as given, and no message text from it is copied
            // into this exception's own message. The own message comes only from the resource
            // entry.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard, exception)
            {
                ExceptionCode = "Client-Page-D74D27FC",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // This is the same negated culture test as elsewhere. When the Page culture is
            // invariant, InvariantMessage is left unassigned here.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match
                // FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfTheDashboardBeingSavedMatchesTheCurrentUserDashboard", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The dashboard match failure is returned with code D74D27FC.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The dirty plans check is page-wide, unlike the single-item dirty checks above. It has
        /// its own code, CA3B8A62.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-CA3B8A62",
            "CA3B8A62",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckPageForAnyDirtyPlans),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckPageForAnyDirtyPlans(
            Exception exception)
        {
            // The key FailedToCheckPageForAnyDirtyPlans has no If, unlike most keys here. The
            // nameof expressions and the lookup string must keep that exact form.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckPageForAnyDirtyPlans, exception)
            {
                ExceptionCode = "Client-Page-CA3B8A62",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckPageForAnyDirtyPlans),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The lookup string here must read FailedToCheckPageForAnyDirtyPlans, the same name
            // that nameof gives in the initializer.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckPageForAnyDirtyPlans exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckPageForAnyDirtyPlans", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The dirty plans failure is returned with code CA3B8A62.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The column and row removal checks are kept as separate entries with their own codes.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-1D58A503",
            "1D58A503",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval(
            Exception exception)
        {
            // The column removal key and the row removal key below differ only in Column versus
            // Row. Their codes are 1D58A503 and 68366D03.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval, exception)
            {
                ExceptionCode = "Client-Page-1D58A503",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The culture test for the column removal factory matches the row removal factory
            // below. Both fill InvariantMessage under the same conditions.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match
                // FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval
                // exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckTheColumnForAnyOutstandingPagePartContainersToSaveBeforeRemoval", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The column removal failure is returned with code 1D58A503.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The row removal entry mirrors the column removal entry above. Copying one into the other
        /// means changing the code, both nameof arguments and the lookup string together.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-68366D03",
            "68366D03",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval(
            Exception exception)
        {
            // Worked example: ExceptionCode is "Client-Page-68366D03" and its short form is
            // "68366D03". ResourceKey is the full row removal name that nameof returns.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval, exception)
            {
                ExceptionCode = "Client-Page-68366D03",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // The row removal factory reads the invariant text under the same condition as the
            // column removal factory.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match
                // FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval
                // exactly.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckTheRowForAnyOutstandingPagePartContainersToSaveBeforeRemoval", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The row removal failure is returned with code 68366D03.
            return ex.AddMetadata();
        }

        /// <summary>
        /// The lowercase "or" in "AndorSave" is part of the resource name. The nameof references
        /// and the string key must keep that exact spelling.
        /// </summary>
        [ExceptionDisplayAttribute(
            "Client-Page-4F41657E",
            "4F41657E",
            "Client",
            nameof(Globalization.PelneRexExceptions.Page),
            nameof(Globalization.PelneRexExceptions.Page.FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience),
            nameof(PagePelneRexException))]
        public static PagePelneRexException FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience(
            Exception exception)
        {
            // The key names both a dirty check and a save of the current audience. This factory
            // still wraps one exception and reports one code, 4F41657E, for either kind of
            // failure.
            PagePelneRexException ex = new PagePelneRexException(Globalization.PelneRexExceptions.Page.FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience, exception)
            {
                ExceptionCode = "Client-Page-4F41657E",
                ResourceKey = nameof(Globalization.PelneRexExceptions.Page.FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience),
                ResourceFileName = nameof(Globalization.PelneRexExceptions.Page),
                ResourceGroupName = "Client"
            };
            // This is the last use of the culture test in this file, with the same rule as every
            // factory above.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must match FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience
                // exactly, including the lowercase "or".
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckWhetherAudienceWasDirtyAndorSaveCurrentAudience", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The audience failure is returned with code 4F41657E. This completes the same
            // construct, annotate and AddMetadata sequence that every factory in this class
            // follows.
            return ex.AddMetadata();
        }
    }
}
