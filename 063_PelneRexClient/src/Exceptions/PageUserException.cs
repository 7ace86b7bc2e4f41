/*
 * Builds user-facing page errors for the client. Apart from WithMessage, each static factory reads
 * a message from the UserExceptions.Page resource class and constructs a PageUserException
 * carrying that text. It then stamps the instance with an exception code, a resource key, resource
 * file "Page" and group "Client". When IsInvariantUICulture returns false for that resource
 * class's Culture, the factory also fetches the same key under CultureInfo.InvariantCulture into
 * InvariantMessage. Factories taking arg0 run both templates through string.Format, factories
 * taking an Exception pass it on as the inner exception, and every factory returns the result of
 * AddMetadata<PageUserException>().
 */
namespace PelneRex.Client.Exceptions
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Client.Exceptions.Globalization;
    using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;

    public partial class PageUserException
        : UserException
    {
        /// <summary>
        /// Parameterless constructor: the base receives no message, and the four resource
        /// properties get the generic values shared by all three constructors, naming the Client
        /// group, the Page file and the DynamicMessage key.
        /// </summary>
        public PageUserException()
            : base()
        {
            // All three constructors repeat these four assignments, so an instance made with new
            // directly, without a factory, still carries the generic code and the DynamicMessage
            // key.
            this.ResourceFileName = "Page";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            // The code string joins the group, the file and a suffix with hyphens. Here the suffix
            // is 0000000, the same suffix WithMessage's attribute declares.
            this.ExceptionCode = "Client-Page-0000000";
        }

        /// <summary>
        /// Message-only constructor used by most factories. The base receives the already fetched
        /// text, and each factory's object initializer, which runs after this body, then overwrites
        /// the defaults set here.
        /// </summary>
        public PageUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Page";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Page-0000000";
        }

        /// <summary>
        /// Constructor that also keeps a cause. The wrapping factories further down use it, passing
        /// their Exception parameter as innerException alongside the resource text.
        /// </summary>
        public PageUserException(string message, Exception innerException)
            : base(message, innerException)
        {
            this.ResourceFileName = "Page";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Page-0000000";
        }

        /// <summary>
        /// The attribute's six arguments repeat what the instance carries: full code, its suffix,
        /// group, file, key name and class name. For WithMessage the code is the generic one,
        /// matching the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-Page-0000000", "0000000", "Client", "Page", "WithMessage", "PageUserException")]
        public static PageUserException WithMessage(string message)
        {
            // No resource lookup happens here. The caller's message is used verbatim,
            // ExceptionCode stays Client-Page-0000000, ResourceKey stays DynamicMessage, and this
            // method never assigns InvariantMessage.
            return new PageUserException(message).AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Overload that also records a cause. Unlike the one above it carries no ExceptionDisplay
        /// attribute, though the instance it builds has the same generic code and key.
        /// </summary>
        public static PageUserException WithMessage(string message, Exception exception)
        {
            // The supplied exception goes to the two-argument constructor as innerException. The
            // caller's message is again taken as is, and no invariant copy is set here.
            return new PageUserException(message, exception).AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Pattern shared by the argument-free factories below: read the resource text, build the
        /// instance with its specific code and key, optionally add the invariant text, then return
        /// what AddMetadata hands back.
        /// </summary>
        [ExceptionDisplay("Client-Page-E5FC30E9", "E5FC30E9", "Client", "Page", "ActivityThatCreatedThisInstanceLogIsNotAudienceActivity", "PageUserException")]
        public static PageUserException ActivityThatCreatedThisInstanceLogIsNotAudienceActivity()
        {
            // The static property on UserExceptions.Page supplies the text that becomes the
            // exception's message through the single-argument constructor.
            var actual = UserExceptions.Page.ActivityThatCreatedThisInstanceLogIsNotAudienceActivity;
            // The object initializer runs after the constructor body, so ExceptionCode and
            // ResourceKey replace the Client-Page-0000000 and DynamicMessage defaults.
            // ResourceFileName and ResourceGroupName are set again to the same Page and Client
            // values.
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-E5FC30E9", ResourceKey = "ActivityThatCreatedThisInstanceLogIsNotAudienceActivity", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // ResourceManager.GetString here uses the invariant culture; the flag set just above only
            // decides whether the property is filled at all.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ActivityThatCreatedThisInstanceLogIsNotAudienceActivity", System.Globalization.CultureInfo.InvariantCulture);
            // When IsInvariantUICulture returns true, the second lookup is skipped and
            // InvariantMessage keeps whatever the base type gives it. The local variable is not
            // returned itself; the AddMetadata result is.
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Same pattern as above. The suffix CE56A308 appears in both the attribute and the
        /// initializer, and the two must be edited together to stay in agreement.
        /// </summary>
        [ExceptionDisplay("Client-Page-CE56A308", "CE56A308", "Client", "Page", "AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", "PageUserException")]
        public static PageUserException AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain()
        {
            // The property read here, the ResourceKey value and the GetString key all use one
            // identifier, so a rename has to touch all three.
            var actual = UserExceptions.Page.AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-CE56A308", ResourceKey = "AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // ResourceManager.GetString returns null for a key it cannot find, so a misspelled key
            // string here would leave InvariantMessage null rather than fail.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Factory for the AnotherInteraction key with code Client-Page-1654232E. Apart from key
        /// and code it matches the engagement group factory above line for line.
        /// </summary>
        [ExceptionDisplay("Client-Page-1654232E", "1654232E", "Client", "Page", "AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", "PageUserException")]
        public static PageUserException AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain()
        {
            var actual = UserExceptions.Page.AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain;
            // As in every factory, the initializer's ResourceKey must equal the attribute's fifth
            // argument for the recorded metadata and the instance to agree.
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-1654232E", ResourceKey = "AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Argument-free factory for the AudienceCouldntBeOpenedInDesigner key. The method name,
        /// the resource property and the key string share one identifier, which the attribute
        /// records as well.
        /// </summary>
        [ExceptionDisplay("Client-Page-B31BCCC7", "B31BCCC7", "Client", "Page", "AudienceCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException AudienceCouldntBeOpenedInDesigner()
        {
            var actual = UserExceptions.Page.AudienceCouldntBeOpenedInDesigner;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-B31BCCC7", ResourceKey = "AudienceCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("AudienceCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code Client-Page-4A365DFB. Nothing from the caller enters the message, so the text
        /// depends only on the Page resources.
        /// </summary>
        [ExceptionDisplay("Client-Page-4A365DFB", "4A365DFB", "Client", "Page", "AudienceIsAlreadyBeingViewed", "PageUserException")]
        public static PageUserException AudienceIsAlreadyBeingViewed()
        {
            var actual = UserExceptions.Page.AudienceIsAlreadyBeingViewed;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-4A365DFB", ResourceKey = "AudienceIsAlreadyBeingViewed", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("AudienceIsAlreadyBeingViewed", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Factory for the AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem key, code
        /// Client-Page-B1D50FB6, built the same way as its neighbours.
        /// </summary>
        [ExceptionDisplay("Client-Page-B1D50FB6", "B1D50FB6", "Client", "Page", "AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem", "PageUserException")]
        public static PageUserException AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem()
        {
            var actual = UserExceptions.Page.AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-B1D50FB6", ResourceKey = "AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Factory for the clipboard paste key, code Client-Page-A0F6F5FF. The invariant lookup,
        /// when it runs, uses the same long key string as the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Page-A0F6F5FF", "A0F6F5FF", "Client", "Page", "BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported", "PageUserException")]
        public static PageUserException BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported()
        {
            var actual = UserExceptions.Page.BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-A0F6F5FF", ResourceKey = "BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// First factory with a value. The same arg0 fills the placeholder in both the localized
        /// template and the invariant template, so both texts name the same item.
        /// </summary>
        [ExceptionDisplay("Client-Page-F5348D6B", "F5348D6B", "Client", "Page", "CannotBeAddedAsAGroupToExclude", "PageUserException")]
        public static PageUserException CannotBeAddedAsAGroupToExclude(object arg0)
        {
            // string.Format with one argument: a null arg0 renders as empty text, and a template
            // referring to an index above 0 would throw FormatException before any instance is
            // built. For example, a template "X {0}" with arg0 42 gives "X 42".
            var actual = string.Format(UserExceptions.Page.CannotBeAddedAsAGroupToExclude, arg0);
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-F5348D6B", ResourceKey = "CannotBeAddedAsAGroupToExclude", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Here the invariant template from GetString is formatted too. If GetString returned
            // null, string.Format would throw ArgumentNullException, so on a non-invariant culture
            // the key must exist in the invariant resources.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("CannotBeAddedAsAGroupToExclude", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Argument-free factory for CellListCouldntBeOpened, code Client-Page-96EF7B21.
        /// </summary>
        [ExceptionDisplay("Client-Page-96EF7B21", "96EF7B21", "Client", "Page", "CellListCouldntBeOpened", "PageUserException")]
        public static PageUserException CellListCouldntBeOpened()
        {
            var actual = UserExceptions.Page.CellListCouldntBeOpened;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-96EF7B21", ResourceKey = "CellListCouldntBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("CellListCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This InDesigner variant differs from CellListCouldntBeOpened only in key and code:
        /// Client-Page-4D8729F3 against Client-Page-96EF7B21.
        /// </summary>
        [ExceptionDisplay("Client-Page-4D8729F3", "4D8729F3", "Client", "Page", "CellListCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException CellListCouldntBeOpenedInDesigner()
        {
            var actual = UserExceptions.Page.CellListCouldntBeOpenedInDesigner;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-4D8729F3", ResourceKey = "CellListCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("CellListCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// First of the wrapping factories. The caller's exception becomes the inner exception,
        /// while the message comes only from resources, so the cause's own text is not merged into
        /// Message.
        /// </summary>
        [ExceptionDisplay("Client-Page-F71F83E2", "F71F83E2", "Client", "Page", "CompanyDetailsCouldNotBeRetrieved", "PageUserException")]
        public static PageUserException CompanyDetailsCouldNotBeRetrieved(Exception exception)
        {
            var actual = UserExceptions.Page.CompanyDetailsCouldNotBeRetrieved;
            // The local is named wrapper because the parameter already uses the name exception.
            // The constructor call adds the cause, and the remaining steps match the argument-free
            // factories.
            var wrapper = new PageUserException(actual, exception) { ExceptionCode = "Client-Page-F71F83E2", ResourceKey = "CompanyDetailsCouldNotBeRetrieved", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) wrapper.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("CompanyDetailsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            return wrapper.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Wrapping factory with code Client-Page-22522109. The cause passed in travels to the base
        /// constructor unchanged.
        /// </summary>
        [ExceptionDisplay("Client-Page-22522109", "22522109", "Client", "Page", "CouldNotCreateReportingHubWidgetsOnLoad", "PageUserException")]
        public static PageUserException CouldNotCreateReportingHubWidgetsOnLoad(Exception exception)
        {
            var actual = UserExceptions.Page.CouldNotCreateReportingHubWidgetsOnLoad;
            // InvariantMessage here is the plain invariant resource text. The inner exception's
            // message is not appended to it.
            var wrapper = new PageUserException(actual, exception) { ExceptionCode = "Client-Page-22522109", ResourceKey = "CouldNotCreateReportingHubWidgetsOnLoad", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) wrapper.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("CouldNotCreateReportingHubWidgetsOnLoad", System.Globalization.CultureInfo.InvariantCulture);
            return wrapper.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Argument-free factory, code Client-Page-60C3B882. It takes no cause, unlike the two
        /// factories before it.
        /// </summary>
        [ExceptionDisplay("Client-Page-60C3B882", "60C3B882", "Client", "Page", "CouldNotFindSystemHealthMonitorTasksToRun", "PageUserException")]
        public static PageUserException CouldNotFindSystemHealthMonitorTasksToRun()
        {
            var actual = UserExceptions.Page.CouldNotFindSystemHealthMonitorTasksToRun;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-60C3B882", ResourceKey = "CouldNotFindSystemHealthMonitorTasksToRun", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("CouldNotFindSystemHealthMonitorTasksToRun", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The attribute and the initializer both use the suffix 78DFA4C, so anything matching on
        /// the full code must use exactly Client-Page-78DFA4C.
        /// </summary>
        [ExceptionDisplay("Client-Page-78DFA4C", "78DFA4C", "Client", "Page", "CouldntLoadLatestStatusForAudienceTestExecutionSelected", "PageUserException")]
        public static PageUserException CouldntLoadLatestStatusForAudienceTestExecutionSelected()
        {
            var actual = UserExceptions.Page.CouldntLoadLatestStatusForAudienceTestExecutionSelected;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-78DFA4C", ResourceKey = "CouldntLoadLatestStatusForAudienceTestExecutionSelected", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("CouldntLoadLatestStatusForAudienceTestExecutionSelected", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Factory for CurrentLogTypeCannotBeDownloadedAndExported, code Client-Page-3EC8CB7A,
        /// following the argument-free pattern.
        /// </summary>
        [ExceptionDisplay("Client-Page-3EC8CB7A", "3EC8CB7A", "Client", "Page", "CurrentLogTypeCannotBeDownloadedAndExported", "PageUserException")]
        public static PageUserException CurrentLogTypeCannotBeDownloadedAndExported()
        {
            var actual = UserExceptions.Page.CurrentLogTypeCannotBeDownloadedAndExported;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-3EC8CB7A", ResourceKey = "CurrentLogTypeCannotBeDownloadedAndExported", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("CurrentLogTypeCannotBeDownloadedAndExported", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Code Client-Page-C8C9B59D. Its body differs from the other factories only in the key and
        /// code literals.
        /// </summary>
        [ExceptionDisplay("Client-Page-C8C9B59D", "C8C9B59D", "Client", "Page", "DashboardCouldntBeOpened", "PageUserException")]
        public static PageUserException DashboardCouldntBeOpened()
        {
            var actual = UserExceptions.Page.DashboardCouldntBeOpened;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-C8C9B59D", ResourceKey = "DashboardCouldntBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("DashboardCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Factory for DataProjectCouldntBeOpenedInDesigner, code Client-Page-875DFE24.
        /// </summary>
        [ExceptionDisplay("Client-Page-875DFE24", "875DFE24", "Client", "Page", "DataProjectCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException DataProjectCouldntBeOpenedInDesigner()
        {
            var actual = UserExceptions.Page.DataProjectCouldntBeOpenedInDesigner;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-875DFE24", ResourceKey = "DataProjectCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("DataProjectCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Factory for the default wiki page key, code Client-Page-6CD7CE02. The same long key
        /// string appears three times in the body and once in the attribute.
        /// </summary>
        [ExceptionDisplay("Client-Page-6CD7CE02", "6CD7CE02", "Client", "Page", "DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem", "PageUserException")]
        public static PageUserException DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem()
        {
            var actual = UserExceptions.Page.DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-6CD7CE02", ResourceKey = "DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Argument-free factory for DigitalAssetCouldntBeOpened, code Client-Page-34B4837B.
        /// </summary>
        [ExceptionDisplay("Client-Page-34B4837B", "34B4837B", "Client", "Page", "DigitalAssetCouldntBeOpened", "PageUserException")]
        public static PageUserException DigitalAssetCouldntBeOpened()
        {
            var actual = UserExceptions.Page.DigitalAssetCouldntBeOpened;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-34B4837B", ResourceKey = "DigitalAssetCouldntBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("DigitalAssetCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Second formatting factory. Its arg0 is an object, so any value is accepted and rendered
        /// through string.Format's usual conversion, with null giving empty text.
        /// </summary>
        [ExceptionDisplay("Client-Page-16A43D2F", "16A43D2F", "Client", "Page", "EmbeddingAudienceWillCauseACircularReference", "PageUserException")]
        public static PageUserException EmbeddingAudienceWillCauseACircularReference(object arg0)
        {
            // The localized template is formatted before the instance exists. A FormatException
            // from a bad template surfaces to the caller instead of a PageUserException.
            var actual = string.Format(UserExceptions.Page.EmbeddingAudienceWillCauseACircularReference, arg0);
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-16A43D2F", ResourceKey = "EmbeddingAudienceWillCauseACircularReference", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // The invariant template receives the same arg0, so Message and InvariantMessage
            // differ only in language, not in the value shown.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("EmbeddingAudienceWillCauseACircularReference", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Argument-free factory for EndDateMustBeGreaterThanStartDate, code Client-Page-A0BFD764.
        /// The dates are not passed in, so the text cannot quote them.
        /// </summary>
        [ExceptionDisplay("Client-Page-A0BFD764", "A0BFD764", "Client", "Page", "EndDateMustBeGreaterThanStartDate", "PageUserException")]
        public static PageUserException EndDateMustBeGreaterThanStartDate()
        {
            var actual = UserExceptions.Page.EndDateMustBeGreaterThanStartDate;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-A0BFD764", ResourceKey = "EndDateMustBeGreaterThanStartDate", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("EndDateMustBeGreaterThanStartDate", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Factory for EngagementGroupCouldntBeOpenedInDesigner, code Client-Page-5C83229D.
        /// </summary>
        [ExceptionDisplay("Client-Page-5C83229D", "5C83229D", "Client", "Page", "EngagementGroupCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException EngagementGroupCouldntBeOpenedInDesigner()
        {
            var actual = UserExceptions.Page.EngagementGroupCouldntBeOpenedInDesigner;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-5C83229D", ResourceKey = "EngagementGroupCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("EngagementGroupCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Factory for EngagementWhiteboardCouldntBeOpened, code Client-Page-A84D3BD5.
        /// </summary>
        [ExceptionDisplay("Client-Page-A84D3BD5", "A84D3BD5", "Client", "Page", "EngagementWhiteboardCouldntBeOpened", "PageUserException")]
        public static PageUserException EngagementWhiteboardCouldntBeOpened()
        {
            var actual = UserExceptions.Page.EngagementWhiteboardCouldntBeOpened;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-A84D3BD5", ResourceKey = "EngagementWhiteboardCouldntBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("EngagementWhiteboardCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Third wrapping factory, code Client-Page-1A6FF4F1. The cause is kept as the inner
        /// exception while the message comes from resources.
        /// </summary>
        [ExceptionDisplay("Client-Page-1A6FF4F1", "1A6FF4F1", "Client", "Page", "ErrorOccurredWhileSearchingForPlans", "PageUserException")]
        public static PageUserException ErrorOccurredWhileSearchingForPlans(Exception exception)
        {
            var actual = UserExceptions.Page.ErrorOccurredWhileSearchingForPlans;
            // As with the other wrappers, the two-argument constructor receives the cause, and the
            // initializer then sets the specific code and key over the defaults.
            var wrapper = new PageUserException(actual, exception) { ExceptionCode = "Client-Page-1A6FF4F1", ResourceKey = "ErrorOccurredWhileSearchingForPlans", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) wrapper.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ErrorOccurredWhileSearchingForPlans", System.Globalization.CultureInfo.InvariantCulture);
            return wrapper.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Argument-free factory for ExportTemplateCouldntBeOpened, code Client-Page-5EAA18CD.
        /// </summary>
        [ExceptionDisplay("Client-Page-5EAA18CD", "5EAA18CD", "Client", "Page", "ExportTemplateCouldntBeOpened", "PageUserException")]
        public static PageUserException ExportTemplateCouldntBeOpened()
        {
            var actual = UserExceptions.Page.ExportTemplateCouldntBeOpened;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-5EAA18CD", ResourceKey = "ExportTemplateCouldntBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ExportTemplateCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Factory for FailedFindWorkflowAssociationForThisInstance, code Client-Page-FD7A953C.
        /// </summary>
        [ExceptionDisplay("Client-Page-FD7A953C", "FD7A953C", "Client", "Page", "FailedFindWorkflowAssociationForThisInstance", "PageUserException")]
        public static PageUserException FailedFindWorkflowAssociationForThisInstance()
        {
            var actual = UserExceptions.Page.FailedFindWorkflowAssociationForThisInstance;
            var exception = new PageUserException(actual) { ExceptionCode = "Client-Page-FD7A953C", ResourceKey = "FailedFindWorkflowAssociationForThisInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Page.Culture)) exception.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("FailedFindWorkflowAssociationForThisInstance", System.Globalization.CultureInfo.InvariantCulture);
            // The return value is the AddMetadata result typed as PageUserException, so callers
            // can throw the factory's result directly.
            return exception.AddMetadata<PageUserException>();
        }
    }
}
