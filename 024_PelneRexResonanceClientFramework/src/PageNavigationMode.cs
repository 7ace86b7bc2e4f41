namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// How IClientPageHost.NavigateToPage opens a page. The main window opens pages in a new tab
    /// (OpenInTab), in the tab already showing the page (SelectExistingTab) or in place of the
    /// current tab's page (ReplaceCurrent); the other names are those the file type options and
    /// commands use for the same three modes.
    /// </summary>
    public enum PageNavigationMode
    {
        /// <summary>The page opens in a new tab.</summary>
        OpenInTab,
        /// <summary>A tab already showing the page is selected; otherwise a new tab.</summary>
        SelectExistingTab,
        /// <summary>The page replaces the current tab's page.</summary>
        ReplaceCurrent,
        /// <summary>No page: the option's navigation command is executed.</summary>
        ExecuteNavigationCommand,
        /// <summary>A new tab (OpenInTab).</summary>
        NewPage = OpenInTab,
        /// <summary>A new tab (OpenInTab).</summary>
        OpenInNewTab = OpenInTab,
        /// <summary>The tab already showing the page, else a new tab (SelectExistingTab).</summary>
        FindExistingTab = SelectExistingTab,
        /// <summary>The page replaces the current tab's page (ReplaceCurrent).</summary>
        OpenInCurrentTab = ReplaceCurrent,
        /// <summary>The page replaces the current page (ReplaceCurrent).</summary>
        ReplacePage = ReplaceCurrent,
    }
}
