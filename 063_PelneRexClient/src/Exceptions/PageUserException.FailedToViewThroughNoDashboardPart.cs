/*
 * Builds localized PageUserException instances for failures raised by client pages, with one
 * static factory per message. Each factory reads its text from the Page resources and stamps the
 * exception with a code, resource key, resource file name and group name. When the resource
 * culture is not invariant, it also stores the text from the neutral resources as
 * InvariantMessage. Some factories pass a caught exception on as the inner exception, three format
 * caller values into the text, and the rest take no arguments. Each factory returns the result of
 * AddMetadata on the new exception.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// Factory for a failure while showing dynamic previews for the current landing page. The
        /// caught exception is passed on as innerException, so its type and stack stay reachable
        /// from the result. The attribute repeats the code, its suffix, the group, the file and the
        /// key that the initializer below sets. A change to one copy must be mirrored in the other
        /// for them to stay in step.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-31D94E07",
            "31D94E07",
            "Client",
            "Page",
            nameof(FailedToViewDynamicPreviewsForCurrentLandingPage),
            "PageUserException")]
        public static PageUserException FailedToViewDynamicPreviewsForCurrentLandingPage(
            Exception exception)
        {
            // Reading the resource property gives the text in the culture the Page resources
            // currently use, which is the text shown to the user.
            var message = Globalization.UserExceptions.Page.FailedToViewDynamicPreviewsForCurrentLandingPage;
            // ExceptionCode joins ResourceGroupName, ResourceFileName and a suffix with hyphens:
            // Client, Page and 31D94E07 give Client-Page-31D94E07. ResourceKey uses nameof this
            // method. Renaming the method therefore changes the key while the resource property
            // read above keeps its old name, so the resource entry has to be renamed along with
            // it.
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-31D94E07",
                ResourceKey = nameof(FailedToViewDynamicPreviewsForCurrentLandingPage),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            // The neutral copy is only stored when the shown text may differ from it. Under an
            // invariant culture the localized message already is that text, so InvariantMessage is
            // not assigned here and keeps whatever value the type gives it.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the key is missing from the neutral
                // resources, so InvariantMessage would then be null rather than the call failing.
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FailedToViewDynamicPreviewsForCurrentLandingPage), System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned, not thrown, so callers throw it themselves. The code,
            // key, file and group are set before AddMetadata runs, and the caller receives
            // whatever that call returns, typed as PageUserException.
            return e.AddMetadata();
        }

        /// <summary>
        /// Factory for a file supplied on a page that could not be shown. As in the factory above,
        /// the caught exception is passed on as innerException, so the original error travels with
        /// the new one.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-A9BC464",
            "A9BC464",
            "Client",
            "Page",
            nameof(FailedToViewFileProvidedOnPage),
            "PageUserException")]
        public static PageUserException FailedToViewFileProvidedOnPage(
            Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToViewFileProvidedOnPage;
            // The file and group names are the same constants in each factory here, so every code
            // shares the Client-Page- prefix and only the suffix after it tells the factories
            // apart.
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-A9BC464",
                ResourceKey = nameof(FailedToViewFileProvidedOnPage),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FailedToViewFileProvidedOnPage), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Factory for failing to show an instance log. Apart from its key and code it repeats the
        /// steps of the other exception-wrapping factories, and no shared helper is used, so a
        /// change to those steps has to be made in each factory by hand.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-379AD2AA",
            "379AD2AA",
            "Client",
            "Page",
            nameof(FailedToViewInstanceLog),
            "PageUserException")]
        public static PageUserException FailedToViewInstanceLog(
            Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToViewInstanceLog;
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-379AD2AA",
                ResourceKey = nameof(FailedToViewInstanceLog),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FailedToViewInstanceLog), System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, so the inner exception, the four identifying properties
            // and, where set, InvariantMessage are all in place when it runs.
            return e.AddMetadata();
        }

        /// <summary>
        /// Factory for failing to show published details for the selected item. No string.Format
        /// call is made here, so any brace sequence in the resource text reaches the user
        /// literally.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-29D2CE34",
            "29D2CE34",
            "Client",
            "Page",
            nameof(FailedToViewPublishedDetailsForSelectedItem),
            "PageUserException")]
        public static PageUserException FailedToViewPublishedDetailsForSelectedItem(
            Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToViewPublishedDetailsForSelectedItem;
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-29D2CE34",
                ResourceKey = nameof(FailedToViewPublishedDetailsForSelectedItem),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            // The check reads the Culture property of the Page resources rather than the thread's
            // UI culture directly, so the outcome follows whatever culture those resources are set
            // to.
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FailedToViewPublishedDetailsForSelectedItem), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Factory for failing to show results for the current interaction. The caught exception is
        /// kept as the inner exception, but the user-facing text comes only from the resources and
        /// does not include that exception's message.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-1C15BC53",
            "1C15BC53",
            "Client",
            "Page",
            nameof(FailedToViewResultsForCurrentInteraction),
            "PageUserException")]
        public static PageUserException FailedToViewResultsForCurrentInteraction(
            Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToViewResultsForCurrentInteraction;
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-1C15BC53",
                ResourceKey = nameof(FailedToViewResultsForCurrentInteraction),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FailedToViewResultsForCurrentInteraction), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Factory for a segment summary window that could not be shown. The code
        /// Client-Page-2BBEAD74 appears twice, once in the attribute and once in the initializer,
        /// and both copies must change together.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-2BBEAD74",
            "2BBEAD74",
            "Client",
            "Page",
            nameof(FailedToViewSegmentSummaryWindow),
            "PageUserException")]
        public static PageUserException FailedToViewSegmentSummaryWindow(
            Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToViewSegmentSummaryWindow;
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-2BBEAD74",
                ResourceKey = nameof(FailedToViewSegmentSummaryWindow),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FailedToViewSegmentSummaryWindow), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Factory for failing to show the selected audience snapshot instance. The key passed to
        /// GetString and the ResourceKey property are both nameof this method, so the neutral
        /// lookup and the recorded key cannot drift apart.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-45AB63D1",
            "45AB63D1",
            "Client",
            "Page",
            nameof(FailedToViewSelectedAudienceSnapshotInstance),
            "PageUserException")]
        public static PageUserException FailedToViewSelectedAudienceSnapshotInstance(
            Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToViewSelectedAudienceSnapshotInstance;
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-45AB63D1",
                ResourceKey = nameof(FailedToViewSelectedAudienceSnapshotInstance),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FailedToViewSelectedAudienceSnapshotInstance), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Factory for a wiki page that could not be shown. It wraps the caught exception just as
        /// the other FailedToView factories do, with its own key and code.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-17D9E9A1",
            "17D9E9A1",
            "Client",
            "Page",
            nameof(FailedToViewWikiPageProvided),
            "PageUserException")]
        public static PageUserException FailedToViewWikiPageProvided(
            Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToViewWikiPageProvided;
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-17D9E9A1",
                ResourceKey = nameof(FailedToViewWikiPageProvided),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FailedToViewWikiPageProvided), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Factory for failing to show workflow results, the last of the FailedToView factories in
        /// this file that take a caught exception.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-1B8C5878",
            "1B8C5878",
            "Client",
            "Page",
            nameof(FailedToViewWorkflowResults),
            "PageUserException")]
        public static PageUserException FailedToViewWorkflowResults(
            Exception exception)
        {
            var message = Globalization.UserExceptions.Page.FailedToViewWorkflowResults;
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-1B8C5878",
                ResourceKey = nameof(FailedToViewWorkflowResults),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FailedToViewWorkflowResults), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for a chosen file that is not a valid report. No inner exception
        /// is passed, and the text is the resource string unchanged.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-FE6214ED",
            "FE6214ED",
            "Client",
            "Page",
            nameof(FileChosenIsNotValidReport),
            "PageUserException")]
        public static PageUserException FileChosenIsNotValidReport()
        {
            var message = Globalization.UserExceptions.Page.FileChosenIsNotValidReport;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-FE6214ED",
                ResourceKey = nameof(FileChosenIsNotValidReport),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FileChosenIsNotValidReport), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for a file that could not be opened in the designer. It differs
        /// from ItemCouldntBeOpenedInDesigner and MetricCouldntBeOpenedInDesigner only in key and
        /// code, so the resource text is what tells the user which kind of thing failed.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-AFBDEDB1",
            "AFBDEDB1",
            "Client",
            "Page",
            nameof(FileCouldntBeOpenedInDesigner),
            "PageUserException")]
        public static PageUserException FileCouldntBeOpenedInDesigner()
        {
            var message = Globalization.UserExceptions.Page.FileCouldntBeOpenedInDesigner;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-AFBDEDB1",
                ResourceKey = nameof(FileCouldntBeOpenedInDesigner),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FileCouldntBeOpenedInDesigner), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for a file to upload that does not exist. No path is passed in, so
        /// the message cannot name the file.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-7DB14201",
            "7DB14201",
            "Client",
            "Page",
            nameof(FileToUploadDoesNotExist),
            "PageUserException")]
        public static PageUserException FileToUploadDoesNotExist()
        {
            var message = Globalization.UserExceptions.Page.FileToUploadDoesNotExist;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-7DB14201",
                ResourceKey = nameof(FileToUploadDoesNotExist),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(FileToUploadDoesNotExist), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for when the interaction that created an instance cannot be
        /// loaded. No inner exception is attached, so the cause of the load failure is not carried
        /// on this exception.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-28A2373C",
            "28A2373C",
            "Client",
            "Page",
            nameof(InteractionThatCreatedThisInstanceCouldNotBeLoaded),
            "PageUserException")]
        public static PageUserException InteractionThatCreatedThisInstanceCouldNotBeLoaded()
        {
            var message = Globalization.UserExceptions.Page.InteractionThatCreatedThisInstanceCouldNotBeLoaded;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-28A2373C",
                ResourceKey = nameof(InteractionThatCreatedThisInstanceCouldNotBeLoaded),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(InteractionThatCreatedThisInstanceCouldNotBeLoaded), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formats the caller's value into the message. string.Format replaces {0} with the string
        /// form of arg0, and a null arg0 becomes an empty string. A placeholder index of 1 or more
        /// in the resource text would throw FormatException, because only one argument is supplied.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-B1195BAC",
            "B1195BAC",
            "Client",
            "Page",
            nameof(InvalidFileName),
            "PageUserException")]
        public static PageUserException InvalidFileName(
            object arg0)
        {
            // With no format provider given, string.Format turns arg0 into text using the current
            // culture.
            var message = string.Format(
                format: Globalization.UserExceptions.Page.InvalidFileName
                , arg0);
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-B1195BAC",
                ResourceKey = nameof(InvalidFileName),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Both messages are built from the same arg0, and this call also formats with the
                // current culture, not the invariant one. For example, a double 1234.5 under a
                // culture with a comma decimal separator appears as 1234,5 in the invariant
                // message too. If the key is missing from the neutral resources, GetString returns
                // null and string.Format throws ArgumentNullException, so the factory itself
                // fails.
                e.InvariantMessage = string.Format(
                    format: Globalization.UserExceptions.Page.ResourceManager.GetString(
                        nameof(InvalidFileName), System.Globalization.CultureInfo.InvariantCulture)
                    , arg0);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for an item that could not be opened. Under an invariant culture
        /// only the message is filled in; otherwise InvariantMessage also holds the neutral text
        /// for the same key.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-43DED7FC",
            "43DED7FC",
            "Client",
            "Page",
            nameof(ItemCouldntBeOpened),
            "PageUserException")]
        public static PageUserException ItemCouldntBeOpened()
        {
            var message = Globalization.UserExceptions.Page.ItemCouldntBeOpened;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-43DED7FC",
                ResourceKey = nameof(ItemCouldntBeOpened),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(ItemCouldntBeOpened), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for an item that could not be opened in the designer, built the
        /// same way as the one above with its own key and code.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-F9FA226E",
            "F9FA226E",
            "Client",
            "Page",
            nameof(ItemCouldntBeOpenedInDesigner),
            "PageUserException")]
        public static PageUserException ItemCouldntBeOpenedInDesigner()
        {
            var message = Globalization.UserExceptions.Page.ItemCouldntBeOpenedInDesigner;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-F9FA226E",
                ResourceKey = nameof(ItemCouldntBeOpenedInDesigner),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(ItemCouldntBeOpenedInDesigner), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Formats two caller values into the message. With arg0 = 3 and arg1 = 10, "3" goes
        /// wherever {0} stands and "10" wherever {1} stands, so callers must pass the values in the
        /// order the placeholders number them. A {2} in the text would throw FormatException.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-C348182C",
            "C348182C",
            "Client",
            "Page",
            nameof(ItemsOutOfCouldNotBeRemoved),
            "PageUserException")]
        public static PageUserException ItemsOutOfCouldNotBeRemoved(
            object arg0,
            object arg1)
        {
            // The localized text is formatted here with the current culture, and the same two
            // arguments are reused for the invariant text below.
            var message = string.Format(
                format: Globalization.UserExceptions.Page.ItemsOutOfCouldNotBeRemoved
                , arg0, arg1);
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-C348182C",
                ResourceKey = nameof(ItemsOutOfCouldNotBeRemoved),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The neutral text gets the same arguments in the same order. A null from
                // GetString for a missing key makes string.Format throw ArgumentNullException
                // here.
                e.InvariantMessage = string.Format(
                    format: Globalization.UserExceptions.Page.ResourceManager.GetString(
                        nameof(ItemsOutOfCouldNotBeRemoved), System.Globalization.CultureInfo.InvariantCulture)
                    , arg0, arg1);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Built like the factory above but with its own resource key and code. Because the values
        /// are placed by index, a translation may reorder {0} and {1} without any change to
        /// callers.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-7A6B5FBF",
            "7A6B5FBF",
            "Client",
            "Page",
            nameof(ItemsOutOfWereNotRemoved),
            "PageUserException")]
        public static PageUserException ItemsOutOfWereNotRemoved(
            object arg0,
            object arg1)
        {
            var message = string.Format(
                format: Globalization.UserExceptions.Page.ItemsOutOfWereNotRemoved
                , arg0, arg1);
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-7A6B5FBF",
                ResourceKey = nameof(ItemsOutOfWereNotRemoved),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(
                    format: Globalization.UserExceptions.Page.ResourceManager.GetString(
                        nameof(ItemsOutOfWereNotRemoved), System.Globalization.CultureInfo.InvariantCulture)
                    , arg0, arg1);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for a landing page that could not be opened. Its code and key
        /// appear in the attribute as well as in the initializer.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-49645E4D",
            "49645E4D",
            "Client",
            "Page",
            nameof(LandingPageCouldntBeOpened),
            "PageUserException")]
        public static PageUserException LandingPageCouldntBeOpened()
        {
            var message = Globalization.UserExceptions.Page.LandingPageCouldntBeOpened;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-49645E4D",
                ResourceKey = nameof(LandingPageCouldntBeOpened),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(LandingPageCouldntBeOpened), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for a metric that could not be opened in the designer, following
        /// the same steps with its own key and code.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-215C32F3",
            "215C32F3",
            "Client",
            "Page",
            nameof(MetricCouldntBeOpenedInDesigner),
            "PageUserException")]
        public static PageUserException MetricCouldntBeOpenedInDesigner()
        {
            var message = Globalization.UserExceptions.Page.MetricCouldntBeOpenedInDesigner;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-215C32F3",
                ResourceKey = nameof(MetricCouldntBeOpenedInDesigner),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(MetricCouldntBeOpenedInDesigner), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory whose key is the method name exactly as written,
        /// ModelProjectCouldnTBeOpened. The resource entry must match that spelling and casing for
        /// both the property and the neutral lookup.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-50EB3EA7",
            "50EB3EA7",
            "Client",
            "Page",
            nameof(ModelProjectCouldnTBeOpened),
            "PageUserException")]
        public static PageUserException ModelProjectCouldnTBeOpened()
        {
            var message = Globalization.UserExceptions.Page.ModelProjectCouldnTBeOpened;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-50EB3EA7",
                ResourceKey = nameof(ModelProjectCouldnTBeOpened),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(ModelProjectCouldnTBeOpened), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// First of four parameterless NewAudienceCannotBeCreatedAs factories. Each has its own key
        /// and code, so the text the user sees depends only on which factory the caller picks.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-F40E96F1",
            "F40E96F1",
            "Client",
            "Page",
            nameof(NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured),
            "PageUserException")]
        public static PageUserException NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured()
        {
            var message = Globalization.UserExceptions.Page.NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-F40E96F1",
                ResourceKey = nameof(NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// The full long method name is used as the key through nameof, so the resource entry must
        /// carry exactly this name.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-DAB81C51",
            "DAB81C51",
            "Client",
            "Page",
            nameof(NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured),
            "PageUserException")]
        public static PageUserException NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured()
        {
            var message = Globalization.UserExceptions.Page.NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-DAB81C51",
                ResourceKey = nameof(NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Another NewAudienceCannotBeCreatedAs factory, distinct from its neighbours only by key
        /// and code; no detail about the configuration is passed in.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-ADB2517E",
            "ADB2517E",
            "Client",
            "Page",
            nameof(NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured),
            "PageUserException")]
        public static PageUserException NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured()
        {
            var message = Globalization.UserExceptions.Page.NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-ADB2517E",
                ResourceKey = nameof(NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Last of the NewAudienceCannotBeCreatedAs factories. It follows the same steps, with no
        /// arguments and no inner exception.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-4928802C",
            "4928802C",
            "Client",
            "Page",
            nameof(NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured),
            "PageUserException")]
        public static PageUserException NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured()
        {
            var message = Globalization.UserExceptions.Page.NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-4928802C",
                ResourceKey = nameof(NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory for an audience snapshot with no generated audience instances. The
        /// message is the resource text unchanged.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-78E3F3F7",
            "78E3F3F7",
            "Client",
            "Page",
            nameof(NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot),
            "PageUserException")]
        public static PageUserException NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot()
        {
            var message = Globalization.UserExceptions.Page.NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot;
            var e = new PageUserException(
                message: message) {
                ExceptionCode = "Client-Page-78E3F3F7",
                ResourceKey = nameof(NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot), System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Although its name does not start with FailedToView, this factory takes an exception and
        /// passes it on as innerException, so it is built like the FailedToView factories at the
        /// top of the file.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-C22AF678",
            "C22AF678",
            "Client",
            "Page",
            nameof(NoDashboardPartHasBeenAssignedToThisCellToConfigure),
            "PageUserException")]
        public static PageUserException NoDashboardPartHasBeenAssignedToThisCellToConfigure(
            Exception exception)
        {
            var message = Globalization.UserExceptions.Page.NoDashboardPartHasBeenAssignedToThisCellToConfigure;
            var e = new PageUserException(
                message: message,
                innerException: exception) {
                ExceptionCode = "Client-Page-C22AF678",
                ResourceKey = nameof(NoDashboardPartHasBeenAssignedToThisCellToConfigure),
                ResourceFileName = "Page",
                ResourceGroupName = "Client" };
            if (!Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant copy is looked up by the same key as the localized message, and is
                // read straight from the neutral resources.
                e.InvariantMessage = Globalization.UserExceptions.Page.ResourceManager.GetString(
                    nameof(NoDashboardPartHasBeenAssignedToThisCellToConfigure), System.Globalization.CultureInfo.InvariantCulture);
            }
            // As elsewhere, the returned value comes from AddMetadata, called after
            // InvariantMessage has been set when the culture calls for it.
            return e.AddMetadata();
        }
    }
}
