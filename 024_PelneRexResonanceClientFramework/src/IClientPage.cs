/*
 * Declares what the host needs from each hosted page: properties it reads to label the tab, offer
 * search and help, and report the open file and workspace settings, plus the callbacks it invokes
 * as the page is shown, navigated, searched, focused and closed. A page receives its
 * IClientPageHost only as an argument of InitialiseBeforeShow.
 */
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Security;
using PelneRex.Shared.Storage;
using System.Collections.Generic;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// A page (or window) the main window hosts: the host initialises it before showing it and tells
    /// it of navigation, focus, closing, searches, setting changes and broadcasts.
    /// </summary>
    public interface IClientPage
    {
        string Title { get; set; }

        /// <summary>
        /// Null is allowed for the icon, as it is for XamlFilename, CurrentFileContext and
        /// CurrentWorkspaceSettings.
        /// </summary>
        string? IconImage { get; }

        Brush SelectedTabBrush { get; }

        string? XamlFilename { get; }

        bool IsFileTemplate { get; set; }

        bool HasContextualSearch { get; }

        string ContextualHelpPageName { get; }

        FileStorageItem? CurrentFileContext { get; }

        SessionWorkspaceSettings? CurrentWorkspaceSettings { get; }

        bool CanUserAccess(User user);

        bool AllowsMultipleItems(object item);

        bool ContainsItem(object item);

        void InitialiseBeforeShow(IClientPageHost pageHost, Dictionary<string, object> parameters);

        void InitialiseAfterShow();

        /// <summary>
        /// The source page title may be null, while the full path is always passed.
        /// </summary>
        void AfterNavigateTo(string? sourcePageTitle, string fullPath, Dictionary<string, object> arguments);

        void AfterSearchTextChanged(string? newSearchText);

        void AfterSearchButtonClicked();

        bool BeforePageClosed(bool useRecoveryStorage);

        void AfterPageClosed();

        void AfterPageLostFocus();

        void OnFocus();

        void AfterWindowStateChanged();

        void OnUserSettingChanged(string settingName);

        /// <summary>
        /// Values are declared nullable here, unlike the dictionary that
        /// IClientPageHost.BroadcastParameters accepts.
        /// </summary>
        void OnBroadcastParameters(Dictionary<string, object?> parameters);

        void ApplyWorkspaceSettings(SessionWorkspaceSettings workspaceSettings);
    }
}
