namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// How IClientPageHost.NavigateToPage opens a page.
    /// </summary>
    public enum PageNavigationMode
    {
        /// <summary>A new tab.</summary>
        NewPage,
        /// <summary>A new tab (same as NewPage).</summary>
        OpenInNewTab,
        /// <summary>A tab already showing the page is selected; otherwise a new tab.</summary>
        FindExistingTab,
        /// <summary>Only select a tab already showing the page.</summary>
        SelectExistingTab,
        /// <summary>The page replaces the current tab's page.</summary>
        OpenInCurrentTab,
        /// <summary>The page opens in a tab (existing one first).</summary>
        OpenInTab,
        /// <summary>The page replaces the current page.</summary>
        ReplaceCurrent,
        /// <summary>The page replaces the current page.</summary>
        ReplacePage,
        /// <summary>No page: the option's navigation command is executed.</summary>
        ExecuteNavigationCommand
    }
}
