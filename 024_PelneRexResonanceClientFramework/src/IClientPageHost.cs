/*
 * Declares the services a page can call on its host: status bar text, navigation to named pages,
 * files, recent items and serialised objects, checks for files that are already open, and relays
 * for setting changes, connection status and broadcasts. Several operations come as overload
 * families in which each form adds one parameter to the form before it, up to NavigateToFile with
 * a target page.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// The window that hosts the client's pages (the main window): it holds the session, opens pages,
    /// files and objects in tabs, shows status text and passes setting changes and broadcasts on to
    /// its pages.
    /// </summary>
    public interface IClientPageHost
    {
        ClientSession CurrentSession { get; }

        void SetStatusBarText(string text);

        void SetStatusBarText(string text, UserMessageSeverity severity);

        /// <summary>
        /// Takes the concrete ClientPage rather than IClientPage.
        /// </summary>
        CloseableRadTabItem GetCurrentTab(ClientPage clientPage);

        void NavigateToPage(string pageName, PageNavigationMode openMode);

        void NavigateToPage(string pageName, Dictionary<string, object> parameters, PageNavigationMode openMode);

        void OpenItemInPage(string targetPageName, Guid id, object item, Dictionary<string, object> parameters);

        void OpenStorageItemInPage(string targetPageName, FileStorageItem storageItem);

        void OpenStorageItemInPage(string targetPageName, FileStorageItem storageItem, Dictionary<string, object> extraParameters);

        bool NavigateToRecentItem(RecentItem recentItem);

        bool NavigateToRecentItem(RecentItem recentItem, IClientPage targetClientPage);

        void NavigateToFiles(IEnumerable<FileStorageItem> files);

        bool NavigateToFile(FileStorageItem file);

        /// <summary>
        /// useDesignerOverride is a nullable bool, so callers can pass null as well as true or
        /// false.
        /// </summary>
        bool NavigateToFile(FileStorageItem file, bool? useDesignerOverride);

        bool NavigateToFile(FileStorageItem file, bool? useDesignerOverride, Dictionary<string, object> parameters);

        /// <summary>
        /// The widest overload adds a target page, as the second NavigateToRecentItem form does.
        /// </summary>
        bool NavigateToFile(FileStorageItem file, bool? useDesignerOverride, Dictionary<string, object> parameters, IClientPage targetClientPage);

        bool NavigateToObject(ISerializor serializorObject, Dictionary<string, object> pageParams);

        bool IsFileAlreadyOpen(FileStorageItem item);

        bool IsFileAlreadyOpen(FileStorageItem item, string xamlFilename);

        FileStorageItem GetCurrentFileContext();

        void OnUserSettingChanged(string settingName);

        void OnConnectStatusChanged(ConnectionStatus newValue);

        /// <summary>
        /// Takes values declared non-null, whereas IClientPage.OnBroadcastParameters accepts
        /// nullable values.
        /// </summary>
        void BroadcastParameters(Dictionary<string, object> parameters);
    }
}
