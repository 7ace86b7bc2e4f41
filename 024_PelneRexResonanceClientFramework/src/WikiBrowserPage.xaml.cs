/*
 * Shows wiki pages from file storage inside a client page and maps the page's commands onto a wiki
 * browser control. Setup runs in two steps: OnBeforeInitialisation hands the session to
 * wikiBrowser, then OnInitialisationCompleted starts a search limited to "Wiki Page" items, reads
 * the configured default page and opens a first page chosen from Parameters or that default.
 * Opening a page goes through ViewWikiPage, which loads the stored object and sets CurrentItem;
 * OnCurrentItemChanged then navigates or clears wikiBrowser. CurrentBrowseWikiPageID, read back
 * from the browser, decides which commands are enabled. The same "Wiki Page" type name ties
 * together the search filter, the command checks and ItemTypeName.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PelneRex.Client;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Process.General;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.Wiki;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Help;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using ClientStrings = PelneRex.Client.Globalization.Shared;

namespace PelneRex.Resonance.ClientFramework
{
#pragma warning disable CS0618 // Type or member is obsolete
    [ResonancePlugin("0c83bea9-fe77-4a02-83e7-7bcdbc2471a2", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Pages/WikiBrowserPage.xaml", IsAdministrationRequired = false, Type = "ClientPage")]
    public partial class WikiBrowserPage : Resonance.ClientFramework.Pages.WikiClientPage
#pragma warning restore CS0618 // Type or member is obsolete
    {
        #region Properties

        /// <summary>
        /// Guid.Empty stands for "no default page". OnInitialisationCompleted and both command
        /// handlers test for that value.
        /// </summary>
        private Guid _defaultWikiPageID;

        /// <summary>
        /// The currently open wiki page, or null if none is open.
        /// </summary>
        public Guid? CurrentBrowseWikiPageID
        {
            get
            {
                // Null both when wikiBrowser does not exist yet and when it has no page open.
                return this.wikiBrowser?.CurrentPageID;
            }
        }

        /// <summary>
        /// The wiki page to open when the page first loads, if defined.
        /// </summary>
        public Guid DefaultWikiPageID
        {
            get
            {
                return _defaultWikiPageID;
            }
            set
            {
                // Skipping equal values keeps PropertyChanged from firing when
                // OnInitialisationCompleted or Control_SetDefaultWikiPage assigns the same ID
                // again.
                if (_defaultWikiPageID == value)
                {
                    return;
                }
                _defaultWikiPageID = value;
                this.RaisePropertyChanged(nameof(DefaultWikiPageID));
            }
        }

        public override string IconImage => "pack://application:,,,/PelneRex.Client;component/images/altimages/wiki_nav_128.png";

        /// <summary>
        /// FindResource throws when the key cannot be found, so "ManagementCategoryBrush" must be
        /// reachable from this page whenever this property is read.
        /// </summary>
        public override Brush SelectedTabBrush => (Brush)this.FindResource("ManagementCategoryBrush");

        public override string XamlFilename
        {
            get
            {
                // Matches the pack URI in the ResonancePlugin attribute, and is also passed to
                // searchToolbox.Initialise.
                return "pack://application:,,,/PelneRex.Client;component/Pages/WikiBrowserPage.xaml";
            }
        }

        public override string ContextualHelpPageName => HelpUrls.WikiBrowser;

        #endregion

        public WikiBrowserPage()
        {
            this.InitializeComponent();
            this.PageTitle = ClientStrings.WikiBrowser;

            this.ItemName = ClientStrings.WikiPage;
            // This literal has to match the type name used by the search filter and by the
            // OpenStorageItem checks in both command handlers.
            this.ItemTypeName = "Wiki Page";
        }

        protected override void OnBeforeInitialisation()
        {
            try
            {
                // The browser needs the session before OnInitialisationCompleted navigates it.
                this.wikiBrowser.CurrentSession = this.CurrentSession;
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToInitializePageBeforeItHasBeenShown(ex);
            }
        }

        protected override void OnInitialisationCompleted()
        {
            try
            {
                // The search is restricted to the "Wiki Page" type within RootFolders. The toolbox
                // is enabled only after the search has started.
                this.searchToolbox.Initialise(CurrentSession, XamlFilename, RootFolders, new List<string>() { "Wiki Page" });
                this.searchToolbox.StartSearch();
                this.searchToolbox.IsEnabled = true;

                // The config value is a whole FileStorageItem, and its VersionControlID becomes
                // the default. A missing entry leaves the default as Guid.Empty.
                FileStorageItem defaultWikiFile = CurrentSession.GetConfigRawValueOrDefault<FileStorageItem>("DefaultWikiPage");
                if (defaultWikiFile != null)
                {
                    this.DefaultWikiPageID = defaultWikiFile.VersionControlID;
                }
                else
                {
                    this.DefaultWikiPageID = Guid.Empty;
                }

                // Choice of page in order of precedence: a non-empty "viewItem" Guid, then an
                // "openStorageItem" FileStorageItem, then the configured default. If none of these
                // is present, only a status bar message appears. For example, Parameters holding
                // both keys opens the "viewItem" page, and a "viewItem" of Guid.Empty falls
                // through to the next check.
                if (Parameters.ContainsKey("viewItem") && Parameters["viewItem"] is Guid && ((Guid)Parameters["viewItem"]) != Guid.Empty)
                {
                    ViewWikiPage((Guid)Parameters["viewItem"]);
                }
                else if (Parameters.ContainsKey("openStorageItem") && Parameters["openStorageItem"] is FileStorageItem)
                {
                    ViewWikiPage((Parameters["openStorageItem"] as FileStorageItem).VersionControlID);
                }
                else if (DefaultWikiPageID != Guid.Empty)
                {
                    ViewWikiPage(DefaultWikiPageID);
                }
                else
                {
                    PageHost.SetStatusBarText(ClientStrings.NoDefaultPageHasBeenConfigured);
                }

            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToInitializePageBeforeItHasBeenShown(ex);
            }
            finally
            {
                // Clears the wait cursor set by ViewWikiPage, even when initialisation throws.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Returns true for a FileStorageItem whose ID or VersionControlID equals the open page ID.
        /// Either can match because OnCurrentItemChanged navigates by whichever ID is available.
        /// Any other object, or no open page, gives false.
        /// </summary>
        public override bool ContainsItem(Object? item)
        {
            try
            {
                if (item is FileStorageItem)
                {
                    if (this.CurrentBrowseWikiPageID.HasValue)
                    {
                        if ((item as FileStorageItem).ID == this.CurrentBrowseWikiPageID.Value || (item as FileStorageItem).VersionControlID == this.CurrentBrowseWikiPageID.Value)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage(ex);
            }
        }

        /// <summary>
        /// Gets the current file context within the file storage system, or null if there is no current context.
        /// </summary>
        public override FileStorageItem? CurrentFileContext
        {
            get
            {
                try
                {
                    if (this.CurrentSession != null)
                    {
                        if (this.CurrentBrowseWikiPageID.HasValue)
                        {
                            // The wait cursor covers the storage lookup. The finally block resets
                            // it even when the lookup throws.
                            Mouse.OverrideCursor = Cursors.Wait;
                            var result = StorageItemHelper.GetFileStorageItem(CurrentSession, CurrentBrowseWikiPageID.Value);
                            Mouse.OverrideCursor = null;
                            return result;
                        }
                    }

                    return null;
                }
                catch (Exception ex)
                {
                    throw PagePelneRexException.FailedToFindTheCurrentFileContextWithinTheReportViewer(ex);
                }
                finally
                {
                    Mouse.OverrideCursor = null;
                }
            }
        }


        /// <summary>
        /// VersionControlID is used when present, with the item's own ID as the fallback. A null
        /// CurrentItem empties the browser.
        /// </summary>
        protected override void OnCurrentItemChanged()
        {
            try
            {
                if (this.CurrentItem != null)
                {
                    if (this.CurrentItem.VersionControlID.HasValue)
                    {
                        this.wikiBrowser.NavigateToWikiPage(this.CurrentItem.VersionControlID.Value);
                    }
                    else
                    {
                        this.wikiBrowser.NavigateToWikiPage(this.CurrentItem.ID);
                    }
                }
                else
                {
                    this.wikiBrowser.Clear();
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToHandleWhenTheCurrentWikiPageHasChanged(ex);
            }
        }

        private void Control_RefreshBrowser()
        {
            try
            {
                this.wikiBrowser.Refresh();
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToRefreshWikiBrowser(ex);
            }
        }

        private void Control_SetDefaultWikiPage()
        {
            try
            {
                // Does nothing when no page is open; CommandBinding_CanExecute only enables this
                // command when a page is open.
                if (this.CurrentBrowseWikiPageID.HasValue)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    // Loading the item first confirms that the open page still exists in storage
                    // before it is saved as the "DefaultWikiPage" config value. A null result
                    // raises a user-facing error instead.
                    FileStorageItem val = StorageItemHelper.LoadFileStorageItem(CurrentSession, this.CurrentBrowseWikiPageID.Value);
                    if (val != null)
                    {
                        this.DefaultWikiPageID = this.CurrentBrowseWikiPageID.Value;
                        CurrentSession.UpdateConfigValue<FileStorageItem>("DefaultWikiPage", val);

                        // Updates the browser's default-page state, which
                        // CommandBinding_CanExecute reads through IsViewingDefaultWikiPage to
                        // decide whether OpenDefaultWikiPage is available.
                        this.wikiBrowser.UpdateViewingDefaultWikiPage();

                        this.PageHost.SetStatusBarText(string.Format(ClientStrings.DefaultWikiPageHasBeenSetToWithWithFormat, val.Name));
                    }
                    else
                    {
                        throw PageUserException.DefaultPageCouldNotBeSetAsCurrentWikiPageCouldNotBeFoundInFileSystem();
                    }
                }
            }
            catch (UserException)
            {
                // A UserException passes through unchanged so the general catch below does not
                // wrap it again.
                throw;
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToSetSelectedPageAsDefaultWikiPage(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void Control_EditWikiPage()
        {
            try
            {
                if (this.CurrentBrowseWikiPageID.HasValue)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    // The direct cast throws InvalidCastException if the stored object is not a
                    // WikiWebPage, and the general catch wraps that as an edit failure.
                    WikiWebPage val = (WikiWebPage)StorageItemHelper.LoadSerializorObject(CurrentSession, this.CurrentBrowseWikiPageID.Value);
                    if (val != null)
                    {
                        Dictionary<string, Object?> openParameters = new Dictionary<string, object?>();
                        // The loaded page and the "DesignItem" navigation option travel together
                        // in SerializorObjectParam to the OpenSerializorObject command.
                        openParameters["navOptionName"] = "DesignItem";
                        SerializorObjectParam param = new SerializorObjectParam()
                        {
                            SerializorObject = val,
                            Parameters = openParameters
                        };
                        ResonanceCommands.OpenSerializorObject.Execute(param, this);
                    }
                    else
                    {
                        throw PageUserException.FailedToLoadWikiPageBeingViewed();
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToEditCurrentWikiPage(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Navigates the browser. If CurrentPageID is still unset afterwards, this is treated as
        /// the page no longer existing and raises a user-facing error.
        /// </summary>
        private void NavigateToWikiPage(Guid fileID)
        {
            try
            {
                this.wikiBrowser.NavigateToWikiPage(fileID);
                if (!this.wikiBrowser.CurrentPageID.HasValue)
                {
                    throw PageUserException.WikiPageNoLongerExists();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToNavigateToWikiPage(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        protected override void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // The base result is computed first. The branches below only ever set CanExecute
                // to true, so a failed condition leaves whatever the base decided.
                base.CommandBinding_CanExecute(sender, e);
                if (e.Command == ResonanceCommands.SetDefaultWikiPage)
                {
                    if (CurrentBrowseWikiPageID.HasValue)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.OpenDefaultWikiPage)
                {
                    // Opening the default page is offered only when a default is configured and
                    // the browser is not already showing it.
                    if (this.wikiBrowser != null && !this.wikiBrowser.IsViewingDefaultWikiPage && DefaultWikiPageID != Guid.Empty)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.EditWikiPage)
                {
                    if (CurrentBrowseWikiPageID.HasValue)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RefreshItem)
                {
                    if (CurrentBrowseWikiPageID.HasValue)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.OpenStorageItem && e.Parameter is FileStorageItem && (e.Parameter as FileStorageItem).TypeName == "Wiki Page")
                {
                    // Setting Handled claims OpenStorageItem for wiki pages here. Items of other
                    // types are left to other handlers.
                    e.CanExecute = true;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Base handling runs first, then the matching branch. Exceptions from the Control_
                // methods, including UserExceptions, are shown through the UI exception handler
                // rather than rethrown.
                base.CommandBinding_Executed(sender, e);
                if (e.Command == ResonanceCommands.SetDefaultWikiPage)
                {
                    Control_SetDefaultWikiPage();
                }
                else if (e.Command == ResonanceCommands.OpenDefaultWikiPage)
                {
                    if (this.DefaultWikiPageID != Guid.Empty)
                    {
                        ViewWikiPage(this.DefaultWikiPageID);
                    }
                }
                else if (e.Command == ResonanceCommands.RefreshItem)
                {
                    Control_RefreshBrowser();
                }
                else if (e.Command == ResonanceCommands.EditWikiPage)
                {
                    Control_EditWikiPage();
                }
                else if (e.Command == ResonanceCommands.OpenStorageItem && e.Parameter is FileStorageItem && (e.Parameter as FileStorageItem).TypeName == "Wiki Page")
                {
                    // Opens by VersionControlID, the same kind of ID stored as the default page.
                    this.ViewWikiPage((e.Parameter as FileStorageItem).VersionControlID);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ViewWikiPage(Guid wikiPageID)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // If the loaded object is of any other type, CurrentItem stays unchanged and
                // nothing new is shown.
                ISerializor val = StorageItemHelper.LoadSerializorObject(this.CurrentSession, wikiPageID);
                WikiWebPage val2 = val as WikiWebPage;
                if (val2 != null)
                {
                    // Navigation itself happens in OnCurrentItemChanged, not here.
                    this.CurrentItem = val2;
                }
            }
            catch (Exception ex)
            {
                throw PageUserException.FailedToViewWikiPageProvided(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void wikiBrowser_LinkDoubleClick(object sender, ResonanceEvents.SerializorObjectRoutedEventArgs e)
        {
            try
            {
                if (e.StorageItem != null)
                {
                    // Goes through the OpenStorageItem command rather than navigating directly, so
                    // the linked item is treated like any other storage item being opened. For a
                    // "Wiki Page" item, CommandBinding_Executed in this class opens it via
                    // ViewWikiPage.
                    ResonanceCommands.OpenStorageItem.Execute(e.StorageItem, this);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void WikiClientPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs on every Loaded event, so the browser content is refreshed each time the
                // page is loaded into the visual tree.
                this.wikiBrowser.Refresh();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
