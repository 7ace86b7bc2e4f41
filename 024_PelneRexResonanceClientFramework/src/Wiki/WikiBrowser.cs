using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Process.General;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Wiki
{
    /// <summary>
    /// Shows a wiki page (the HTML of its content) or an external web page. A link in a wiki page whose
    /// target is an item's ID (a GUID, optionally written "item:{GUID}") opens no web page: the item is
    /// loaded through the session and handed on by the LinkDoubleClick event, for the host to open.
    /// </summary>
    public class WikiBrowser : UserControl
    {
        public static readonly RoutedEvent LinkDoubleClickEvent = EventManager.RegisterRoutedEvent(
            "LinkDoubleClick", RoutingStrategy.Bubble, typeof(ResonanceEvents.SerializorObjectRoutedEventHandler), typeof(WikiBrowser));

        private readonly WebBrowser _browser;
        private Guid? _currentPageID;
        private string? _currentExternalURL;

        public WikiBrowser()
        {
            _browser = new WebBrowser();
            _browser.Navigating += Browser_Navigating;
            this.Content = _browser;
        }

        public event ResonanceEvents.SerializorObjectRoutedEventHandler LinkDoubleClick
        {
            add { AddHandler(LinkDoubleClickEvent, value); }
            remove { RemoveHandler(LinkDoubleClickEvent, value); }
        }

        public ClientSession? CurrentSession { get; set; }

        /// <summary>The ID of the wiki page shown, or null when none is (an external page, or cleared).</summary>
        public Guid? CurrentPageID => _currentPageID;

        /// <summary>
        /// Whether the page shown is the session's default wiki page (config value "DefaultWikiPage");
        /// set on every navigation and by <see cref="UpdateViewingDefaultWikiPage"/>.
        /// </summary>
        public bool IsViewingDefaultWikiPage { get; private set; }

        /// <summary>
        /// Checks again whether the page shown is the default wiki page (call it after the default changed).
        /// </summary>
        public void UpdateViewingDefaultWikiPage()
        {
            var defaultWikiFile = _currentPageID.HasValue ? this.CurrentSession?.GetConfigRawValueOrDefault<FileStorageItem>("DefaultWikiPage") : null;
            this.IsViewingDefaultWikiPage = defaultWikiFile != null && defaultWikiFile.VersionControlID == _currentPageID!.Value;
        }

        /// <summary>
        /// Loads the wiki page of this ID and shows its content.
        /// </summary>
        public void NavigateToWikiPage(Guid pageID)
        {
            try
            {
                if (this.CurrentSession == null)
                {
                    throw new InvalidOperationException("No session to load the wiki page from.");
                }

                var page = this.CurrentSession.GetObject(pageID) as WikiWebPage;
                _currentPageID = pageID;
                _currentExternalURL = null;
                string html = page?.Content?.Content ?? string.Empty;
                _browser.NavigateToString(string.IsNullOrEmpty(html) ? "<html><body></body></html>" : html);
                this.UpdateViewingDefaultWikiPage();
            }
            catch (Exception exp)
            {
                throw WikiPelneRexException.FailedToNavigateToPageProvided(exp);
            }
        }

        public void NavigateToExternalURL(string externalURL)
        {
            _currentPageID = null;
            _currentExternalURL = externalURL;
            this.IsViewingDefaultWikiPage = false;
            _browser.Navigate(new Uri(externalURL, UriKind.Absolute));
        }

        /// <summary>
        /// Shows an empty page and forgets the current one.
        /// </summary>
        public void Clear()
        {
            try
            {
                _currentPageID = null;
                _currentExternalURL = null;
                this.IsViewingDefaultWikiPage = false;
                _browser.NavigateToString("<html><body></body></html>");
            }
            catch (Exception exp)
            {
                throw WikiPelneRexException.FailedToClearWikiBrowser(exp);
            }
        }

        /// <summary>
        /// Loads the current wiki page again (its saved content may have changed), or reloads the external page.
        /// </summary>
        public void Refresh()
        {
            try
            {
                if (_currentPageID != null)
                {
                    this.NavigateToWikiPage(_currentPageID.Value);
                }
                else if (_currentExternalURL != null)
                {
                    _browser.Refresh();
                }
            }
            catch (Exception exp)
            {
                throw WikiPelneRexException.FailedToRefreshWikiBrowser(exp);
            }
        }

        private void Browser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (e.Uri == null || this.CurrentSession == null)
            {
                return;
            }

            string target = e.Uri.IsAbsoluteUri && e.Uri.Scheme == "item" ? e.Uri.AbsolutePath : e.Uri.OriginalString;
            if (Guid.TryParse(target.Trim('/'), out Guid itemID))
            {
                e.Cancel = true;
                var serializor = this.CurrentSession.GetObject(itemID);
                var args = new ResonanceEvents.SerializorObjectRoutedEventArgs(LinkDoubleClickEvent)
                {
                    ID = itemID,
                    SerializorObject = serializor,
                    StorageItem = serializor?.StorageItem,
                };
                this.RaiseEvent(args);
            }
        }
    }
}
