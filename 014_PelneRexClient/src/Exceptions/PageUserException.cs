/*
 * Creates the exceptions shown to users when a client page cannot do what was asked. Each
 * exception is tied to an entry in the Page resource table by a code, resource key, resource file
 * and resource group. The three constructors give an instance a generic fallback identity, and the
 * static factories are the normal way to build one. Each named factory reads the localized text
 * from the Page resource class, overwrites the code and key with its own, adds the
 * invariant-culture text when that class is set to a non-invariant culture, and returns the result
 * of AddMetadata<PageUserException>(). The ExceptionDisplay attribute on most factories repeats
 * the code, short code, group, file and key as literals separate from the values assigned in the
 * body.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions;

public partial class PageUserException : UserException
{
    /// <summary>
    /// Gives the fallback identity: file Page, group Client, key DynamicMessage and the all-zero
    /// code. The message is whatever the parameterless base constructor supplies.
    /// </summary>
    public PageUserException()
    {
        // The same four assignments open all three constructors, so a change to the fallback
        // identity has to be repeated in each. The named factories overwrite the code and key
        // afterwards anyway.
        this.ResourceFileName = "Page";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Page-0000000";
    }

    /// <summary>
    /// The caller's text goes to the base unchanged and is not looked up in the Page resources, so
    /// the key stays DynamicMessage rather than naming a resource entry.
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
    /// Same as the message-only constructor, except inner is handed to the base constructor next to
    /// the message, so the underlying failure travels with this one.
    /// </summary>
    public PageUserException(string message, System.Exception inner)
        : base(message, inner)
    {
        this.ResourceFileName = "Page";
        this.ResourceGroupName = "Client";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Client-Page-0000000";
    }

    /// <summary>
    /// Wraps free text with the fallback identity and passes it through AddMetadata. No
    /// InvariantMessage is set, because there is no resource key to read an invariant copy from, so
    /// the text stays in whatever language the caller wrote it.
    /// </summary>
    [ExceptionDisplay("Client-Page-0000000", "0000000", "Client", "Page", "WithMessage", "PageUserException")]
    public static PageUserException WithMessage(string message) => new PageUserException(message)
        .AddMetadata<PageUserException>();

    /// <summary>
    /// Overload for wrapping a caught exception: the caller's text becomes the message and
    /// exception becomes the inner exception. It uses the same fallback identity and sets no
    /// invariant text.
    /// </summary>
    public static PageUserException WithMessage(string message, System.Exception exception) => new PageUserException(message, exception)
        .AddMetadata<PageUserException>();

    /// <summary>
    /// The activity that created this instance of said log was not an audience activity, so the page cannot be opened.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-E5FC30E9", "E5FC30E9", "Client", "Page", "ActivityThatCreatedThisInstanceLogIsNotAudienceActivity", "PageUserException")]
    public static PageUserException ActivityThatCreatedThisInstanceLogIsNotAudienceActivity()
    {
        // The message is read from the Page resource class when this factory runs, so it is the
        // wording for whatever culture that class resolves at that moment.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ActivityThatCreatedThisInstanceLogIsNotAudienceActivity);
        // Overwrites the all-zero fallback code set by the constructor. The code is Client-Page-
        // followed by the short code the attribute lists as its second argument.
        _ex.ExceptionCode = "Client-Page-E5FC30E9";
        // The key equals the name of the resource property used for the message and the name
        // passed to GetString below, so all three refer to one entry.
        _ex.ResourceKey = "ActivityThatCreatedThisInstanceLogIsNotAudienceActivity";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        // Tests the resource class's Culture, not the thread's. When that culture is invariant,
        // the message already holds the invariant wording, so the second lookup is skipped and
        // InvariantMessage is left as the base class leaves it.
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // GetString with CultureInfo.InvariantCulture reads the neutral entry whatever the
            // current culture is, giving a copy of the text that does not depend on the user's
            // language. GetString returns null for an absent key, which would leave
            // InvariantMessage null.
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("ActivityThatCreatedThisInstanceLogIsNotAudienceActivity", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs only after the code, key, file, group and invariant text are in place.
        // The factory returns what AddMetadata returns, not _ex itself.
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// Another engagement group is being loaded, please wait until this has completed and try again.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-CE56A308", "CE56A308", "Client", "Page", "AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", "PageUserException")]
    public static PageUserException AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain()
    {
        // Each call builds a new instance, so state added to one raised exception is not shared
        // with another raised for the same condition.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain);
        // This code and key match the literals in the attribute above. Because they are written
        // out twice, renaming the entry or changing the code means editing both places.
        _ex.ExceptionCode = "Client-Page-CE56A308";
        _ex.ResourceKey = "AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("AnotherEngagementGroupIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// Another interaction is being loaded, please wait until this has completed and try again.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-1654232E", "1654232E", "Client", "Page", "AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", "PageUserException")]
    public static PageUserException AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain()
    {
        // The message is fixed when the instance is built. If the resource culture changes
        // afterwards, later calls get the new wording while instances already created keep the
        // old.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain);
        _ex.ExceptionCode = "Client-Page-1654232E";
        _ex.ResourceKey = "AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("AnotherInteractionIsBeingLoadedPleaseWaitUntilThisHasCompletedAndTriedAgain", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The audience could not be opened in the designer.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-B31BCCC7", "B31BCCC7", "Client", "Page", "AudienceCouldntBeOpenedInDesigner", "PageUserException")]
    public static PageUserException AudienceCouldntBeOpenedInDesigner()
    {
        // File and group are set again to the same Page and Client values the constructor already
        // set. Of the four fields, only the code and key actually differ from the fallback.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.AudienceCouldntBeOpenedInDesigner);
        _ex.ExceptionCode = "Client-Page-B31BCCC7";
        _ex.ResourceKey = "AudienceCouldntBeOpenedInDesigner";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("AudienceCouldntBeOpenedInDesigner", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The audience is already being viewed with unsaved changes and as such can&apos;t be opened again. Save all unsaved changes and try again.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-4A365DFB", "4A365DFB", "Client", "Page", "AudienceIsAlreadyBeingViewed", "PageUserException")]
    public static PageUserException AudienceIsAlreadyBeingViewed()
    {
        // The text has no placeholders, so it goes to the constructor without string.Format,
        // unlike the factories that take arg0.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.AudienceIsAlreadyBeingViewed);
        _ex.ExceptionCode = "Client-Page-4A365DFB";
        _ex.ResourceKey = "AudienceIsAlreadyBeingViewed";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("AudienceIsAlreadyBeingViewed", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The audience used to generate this instance no longer exists in the file system.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-B1D50FB6", "B1D50FB6", "Client", "Page", "AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem", "PageUserException")]
    public static PageUserException AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem()
    {
        // The field assignments come before AddMetadata. If AddMetadata were called earlier, it
        // would see the constructor's fallback code and DynamicMessage key instead of this entry's
        // values.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem);
        _ex.ExceptionCode = "Client-Page-B1D50FB6";
        _ex.ResourceKey = "AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("AudienceUsedToGenerateThisInstanceNoLongerExistsInFileSystem", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// A block is currently copied to the clipboard, but it cannot be pasted onto the canvas as it is not supported. Please copy a canvas cell to the clipboard instead.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-A0F6F5FF", "A0F6F5FF", "Client", "Page", "BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported", "PageUserException")]
    public static PageUserException BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported()
    {
        // The entry name appears three times in this body (the property, ResourceKey and the
        // GetString argument) and twice more in the attribute and method name. A typo in the
        // GetString string alone would leave InvariantMessage null while the message still works.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported);
        _ex.ExceptionCode = "Client-Page-A0F6F5FF";
        _ex.ResourceKey = "BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("BlockCopiedToClipboardCannotBePastedOntoCanvasAsItIsNotSupported", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The {0} cannot be added as a group to exclude. Maybe you intended to exclude the group it is in, or select specific groups to exclude instead.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-F5348D6B", "F5348D6B", "Client", "Page", "CannotBeAddedAsAGroupToExclude", "PageUserException")]
    public static PageUserException CannotBeAddedAsAGroupToExclude(object arg0)
    {
        // Worked example: with arg0 = "Sales", the {0} in the localized template is replaced,
        // giving "The Sales cannot be added as a group to exclude..." in the English wording. A
        // null arg0 is formatted as an empty string.
        var _ex = new PageUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.CannotBeAddedAsAGroupToExclude, arg0));
        _ex.ExceptionCode = "Client-Page-F5348D6B";
        _ex.ResourceKey = "CannotBeAddedAsAGroupToExclude";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // The invariant template is formatted with the same arg0. string.Format without a
            // provider renders arg0 in the current culture, so a numeric argument such as 1.5
            // shows the current decimal separator in both texts. If GetString returns null here,
            // string.Format throws ArgumentNullException and the factory raises that instead of
            // returning.
            _ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("CannotBeAddedAsAGroupToExclude", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The cell list couldn&apos;t be opened.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-96EF7B21", "96EF7B21", "Client", "Page", "CellListCouldntBeOpened", "PageUserException")]
    public static PageUserException CellListCouldntBeOpened()
    {
        // This entry and the InDesigner variant below are separate entries with separate codes. A
        // caller picks one for its wording and code, and the build steps are identical.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.CellListCouldntBeOpened);
        _ex.ExceptionCode = "Client-Page-96EF7B21";
        _ex.ResourceKey = "CellListCouldntBeOpened";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("CellListCouldntBeOpened", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The cell list couldn&apos;t be opened in the designer.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-4D8729F3", "4D8729F3", "Client", "Page", "CellListCouldntBeOpenedInDesigner", "PageUserException")]
    public static PageUserException CellListCouldntBeOpenedInDesigner()
    {
        // Has no cause parameter, unlike the company-details factory below, so an underlying
        // exception from the designer is not attached to this one.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.CellListCouldntBeOpenedInDesigner);
        _ex.ExceptionCode = "Client-Page-4D8729F3";
        _ex.ResourceKey = "CellListCouldntBeOpenedInDesigner";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("CellListCouldntBeOpenedInDesigner", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The company details could not be retrieved.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-F71F83E2", "F71F83E2", "Client", "Page", "CompanyDetailsCouldNotBeRetrieved", "PageUserException")]
    public static PageUserException CompanyDetailsCouldNotBeRetrieved(System.Exception exception)
    {
        // exception is passed to the two-argument constructor so it stays attached as the cause.
        // Its own message is not merged into the text, which comes only from the resource entry.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.CompanyDetailsCouldNotBeRetrieved, exception);
        _ex.ExceptionCode = "Client-Page-F71F83E2";
        _ex.ResourceKey = "CompanyDetailsCouldNotBeRetrieved";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("CompanyDetailsCouldNotBeRetrieved", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// Could not find default reporting hub widgets to add on load. Try closing this tab and opening the Reporting Hub page again.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-22522109", "22522109", "Client", "Page", "CouldNotCreateReportingHubWidgetsOnLoad", "PageUserException")]
    public static PageUserException CouldNotCreateReportingHubWidgetsOnLoad(System.Exception exception)
    {
        // The signature asks for a cause here, whereas the next factory takes none. The user sees
        // only the fixed resource text, while the caught exception stays reachable as the inner
        // one.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.CouldNotCreateReportingHubWidgetsOnLoad, exception);
        _ex.ExceptionCode = "Client-Page-22522109";
        _ex.ResourceKey = "CouldNotCreateReportingHubWidgetsOnLoad";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("CouldNotCreateReportingHubWidgetsOnLoad", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// Could not find System Health Monitor tasks to run. Try closing this tab and opening System Health Checks again.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-60C3B882", "60C3B882", "Client", "Page", "CouldNotFindSystemHealthMonitorTasksToRun", "PageUserException")]
    public static PageUserException CouldNotFindSystemHealthMonitorTasksToRun()
    {
        // Takes no cause and no argument, so the result depends only on the resource class's
        // culture at call time.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.CouldNotFindSystemHealthMonitorTasksToRun);
        _ex.ExceptionCode = "Client-Page-60C3B882";
        _ex.ResourceKey = "CouldNotFindSystemHealthMonitorTasksToRun";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("CouldNotFindSystemHealthMonitorTasksToRun", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// Couldn&apos;t load latest status for audience test execution. Please try restarting the operation from the very beginning by refreshing this webpage.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-78DFA4C", "78DFA4C", "Client", "Page", "CouldntLoadLatestStatusForAudienceTestExecutionSelected", "PageUserException")]
    public static PageUserException CouldntLoadLatestStatusForAudienceTestExecutionSelected()
    {
        // The attribute's short code and the code assigned here are the same literal, so searching
        // for a code shown to a user finds both this line and the attribute.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.CouldntLoadLatestStatusForAudienceTestExecutionSelected);
        _ex.ExceptionCode = "Client-Page-78DFA4C";
        _ex.ResourceKey = "CouldntLoadLatestStatusForAudienceTestExecutionSelected";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("CouldntLoadLatestStatusForAudienceTestExecutionSelected", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The current log type cannot be downloaded and exported.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-3EC8CB7A", "3EC8CB7A", "Client", "Page", "CurrentLogTypeCannotBeDownloadedAndExported", "PageUserException")]
    public static PageUserException CurrentLogTypeCannotBeDownloadedAndExported()
    {
        // Returns the exception rather than throwing it, so the caller decides whether to throw,
        // log or display it.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.CurrentLogTypeCannotBeDownloadedAndExported);
        _ex.ExceptionCode = "Client-Page-3EC8CB7A";
        _ex.ResourceKey = "CurrentLogTypeCannotBeDownloadedAndExported";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("CurrentLogTypeCannotBeDownloadedAndExported", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The dashboard couldn&apos;t be opened.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-C8C9B59D", "C8C9B59D", "Client", "Page", "DashboardCouldntBeOpened", "PageUserException")]
    public static PageUserException DashboardCouldntBeOpened()
    {
        // Several entries here report that something couldn't be opened and share the Page and
        // Client file and group. Only the code and key tell them apart.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.DashboardCouldntBeOpened);
        _ex.ExceptionCode = "Client-Page-C8C9B59D";
        _ex.ResourceKey = "DashboardCouldntBeOpened";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("DashboardCouldntBeOpened", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The data project couldn&apos;t be opened in the designer.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-875DFE24", "875DFE24", "Client", "Page", "DataProjectCouldntBeOpenedInDesigner", "PageUserException")]
    public static PageUserException DataProjectCouldntBeOpenedInDesigner()
    {
        // Follows the no-argument pattern. The culture check below decides on each call whether
        // the neutral wording is also stored.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.DataProjectCouldntBeOpenedInDesigner);
        _ex.ExceptionCode = "Client-Page-875DFE24";
        _ex.ResourceKey = "DataProjectCouldntBeOpenedInDesigner";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("DataProjectCouldntBeOpenedInDesigner", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The default page could not be set as the current wiki page. The page you selected could not be found in the file system.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-6CD7CE02", "6CD7CE02", "Client", "Page", "DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem", "PageUserException")]
    public static PageUserException DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem()
    {
        // The factory takes no page name, so the message cannot say which page was not found.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem);
        _ex.ExceptionCode = "Client-Page-6CD7CE02";
        _ex.ResourceKey = "DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The digital asset couldn&apos;t be opened.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-34B4837B", "34B4837B", "Client", "Page", "DigitalAssetCouldntBeOpened", "PageUserException")]
    public static PageUserException DigitalAssetCouldntBeOpened()
    {
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.DigitalAssetCouldntBeOpened);
        _ex.ExceptionCode = "Client-Page-34B4837B";
        _ex.ResourceKey = "DigitalAssetCouldntBeOpened";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("DigitalAssetCouldntBeOpened", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// Embedding {0} will cause a circular reference. This is not allowed, so please select a different component.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-16A43D2F", "16A43D2F", "Client", "Page", "EmbeddingAudienceWillCauseACircularReference", "PageUserException")]
    public static PageUserException EmbeddingAudienceWillCauseACircularReference(object arg0)
    {
        // Worked example: arg0 = "Main audience" yields "Embedding Main audience will cause a
        // circular reference..." in the English wording. arg0 is formatted through its ToString,
        // so an object without an override shows its type name.
        var _ex = new PageUserException(string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.EmbeddingAudienceWillCauseACircularReference, arg0));
        _ex.ExceptionCode = "Client-Page-16A43D2F";
        _ex.ResourceKey = "EmbeddingAudienceWillCauseACircularReference";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            // Formats the invariant template with the same arg0, so both texts name the same
            // component. An absent invariant entry makes string.Format throw here as well.
            _ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("EmbeddingAudienceWillCauseACircularReference", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// End date must be greater than start date.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-A0BFD764", "A0BFD764", "Client", "Page", "EndDateMustBeGreaterThanStartDate", "PageUserException")]
    public static PageUserException EndDateMustBeGreaterThanStartDate()
    {
        // No dates are passed in, so the message cannot quote the values that failed the
        // comparison.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.EndDateMustBeGreaterThanStartDate);
        _ex.ExceptionCode = "Client-Page-A0BFD764";
        _ex.ResourceKey = "EndDateMustBeGreaterThanStartDate";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("EndDateMustBeGreaterThanStartDate", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The engagement group couldn&apos;t be opened in the designer.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-5C83229D", "5C83229D", "Client", "Page", "EngagementGroupCouldntBeOpenedInDesigner", "PageUserException")]
    public static PageUserException EngagementGroupCouldntBeOpenedInDesigner()
    {
        // This entry and the engagement-whiteboard entry below share a prefix but have unrelated
        // codes. The codes are literals and do not follow from the spelling of the key.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.EngagementGroupCouldntBeOpenedInDesigner);
        _ex.ExceptionCode = "Client-Page-5C83229D";
        _ex.ResourceKey = "EngagementGroupCouldntBeOpenedInDesigner";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("EngagementGroupCouldntBeOpenedInDesigner", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The engagement whiteboard couldn&apos;t be opened.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-A84D3BD5", "A84D3BD5", "Client", "Page", "EngagementWhiteboardCouldntBeOpened", "PageUserException")]
    public static PageUserException EngagementWhiteboardCouldntBeOpened()
    {
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.EngagementWhiteboardCouldntBeOpened);
        _ex.ExceptionCode = "Client-Page-A84D3BD5";
        _ex.ResourceKey = "EngagementWhiteboardCouldntBeOpened";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("EngagementWhiteboardCouldntBeOpened", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// Error occurred while searching for plans.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-1A6FF4F1", "1A6FF4F1", "Client", "Page", "ErrorOccurredWhileSearchingForPlans", "PageUserException")]
    public static PageUserException ErrorOccurredWhileSearchingForPlans(System.Exception exception)
    {
        // The search failure is kept as the inner exception. The user-facing text stays generic,
        // and the cause's details are reachable only through that inner exception.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ErrorOccurredWhileSearchingForPlans, exception);
        _ex.ExceptionCode = "Client-Page-1A6FF4F1";
        _ex.ResourceKey = "ErrorOccurredWhileSearchingForPlans";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("ErrorOccurredWhileSearchingForPlans", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// The export template couldn&apos;t be opened.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-5EAA18CD", "5EAA18CD", "Client", "Page", "ExportTemplateCouldntBeOpened", "PageUserException")]
    public static PageUserException ExportTemplateCouldntBeOpened()
    {
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ExportTemplateCouldntBeOpened);
        _ex.ExceptionCode = "Client-Page-5EAA18CD";
        _ex.ResourceKey = "ExportTemplateCouldntBeOpened";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("ExportTemplateCouldntBeOpened", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

    /// <summary>
    /// Failed to find the workflow association for this workflow instance.
    /// </summary>
    /// <returns>The corresponding user exception.</returns>
    [ExceptionDisplay("Client-Page-FD7A953C", "FD7A953C", "Client", "Page", "FailedFindWorkflowAssociationForThisInstance", "PageUserException")]
    public static PageUserException FailedFindWorkflowAssociationForThisInstance()
    {
        // The shortened name FailedFindWorkflowAssociationForThisInstance is spelled the same in
        // the property, key, lookup and attribute, so a rename has to change all four.
        var _ex = new PageUserException(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedFindWorkflowAssociationForThisInstance);
        _ex.ExceptionCode = "Client-Page-FD7A953C";
        _ex.ResourceKey = "FailedFindWorkflowAssociationForThisInstance";
        _ex.ResourceFileName = "Page";
        _ex.ResourceGroupName = "Client";
        if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
        {
            _ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedFindWorkflowAssociationForThisInstance", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        return _ex.AddMetadata<PageUserException>();
    }

}
