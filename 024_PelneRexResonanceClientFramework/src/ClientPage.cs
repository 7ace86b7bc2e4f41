/*
 * Supplies a navigable WPF page base that hosts inherit from to plug a page into a session-aware
 * client shell, with mostly empty virtual hooks for the page lifecycle, search, focus and closing.
 * A host first calls the public InitialiseBeforeShow, which checks that it has a session, stores
 * the host and parameters, and only then runs the protected InitialiseBeforeShow hook. After that,
 * CurrentSession and CurrentUser resolve through the stored host, and ClosePage can use it to
 * close its tab. Workspace state is captured by combining the XAML name, the file IDs and the
 * extra details into a new settings object. A roll-forward broadcast for the page's current file
 * is routed to OnCurrentFileRolledForward.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System;
using System.Collections.Generic;
using PelneRex.Resonance.ClientFramework.ViewModels;
using System.Windows.Navigation;
using System.ComponentModel;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Help;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.ClientFramework
{
    public class ClientPage : PageFunctionBase, INotifyPropertyChanged, IClientPage
    {
        /// <summary>
        /// Backing field for IsFileTemplate, whose setter raises PropertyChanged only when the
        /// value actually changes.
        /// </summary>
        private bool _IsFileTemplate;
        private IClientPageHost? _pageHost;

        public virtual string? IconImage
        {
            get
            {
                return null;
            }
        }

        public virtual Brush SelectedTabBrush
        {
            get
            {
                return Brushes.White;
            }
        }

        public bool IsFileTemplate
        {
            get
            {
                return _IsFileTemplate;
            }
            set
            {
                // Skipping unchanged assignments means bound listeners get no notification when
                // the same value is set again.
                if (_IsFileTemplate != value)
                {
                    _IsFileTemplate = value;
                    RaisePropertyChanged("IsFileTemplate");
                }
            }
        }
        public virtual string? XamlFilename
        {
            get
            {
                return null;
            }
        }

        public virtual bool HasContextualSearch
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Base pages accept no duplicate items, so for every item this returns false unless
        /// overridden.
        /// </summary>
        public virtual bool AllowsMultipleItems(object item)
        {
            return false;
        }

        /// <summary>
        /// Base pages grant access to every user, unlike ClientPageWindow, which denies every user.
        /// </summary>
        public virtual bool CanUserAccess(User user)
        {
            return true;
        }

        public virtual string ContextualHelpPageName
        {
            get
            {
                return HelpUrls.Introduction;
            }
        }

        public virtual bool ContainsItem(object item)
        {
            try
            {
                // The base result is always false, and any exception raised in an override of this
                // body is wrapped in a client exception.
                return false;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToCheckWhetherStorageItemProvidedIsWithinCurrentPage(ex);
            }
        }

        #region Misc

        public virtual void AfterWindowStateChanged()
        {
        }

        #endregion

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Must run before the page is used, because PageHost, CurrentSession, CurrentUser,
        /// Parameters and ClosePage all depend on the host stored here.
        /// </summary>
        public void InitialiseBeforeShow(IClientPageHost pageHost, Dictionary<string, object> parameters)
        {
            if (pageHost == null) throw PelneRexException.ArgumentNullException(nameof(pageHost));
            // A host without a session is rejected as well, so after this call CurrentSession is
            // non-null for as long as the host keeps its session.
            if (pageHost.CurrentSession == null) throw ClientPelneRexException.PagehostProvidedDoesNotContainInstantiatedClientSession();

            this.PageHost = pageHost;
            // A null argument becomes an empty dictionary, so subclasses can read Parameters after
            // initialisation without a null check.
            this.Parameters = parameters ?? new Dictionary<string, object>();

            // The protected hook runs last, so overrides can already use PageHost and Parameters.
            this.InitialiseBeforeShow();
        }

        public virtual void InitialiseAfterShow()
        {
        }

        public virtual void AfterNavigateTo(string? sourcePageTitle, string fullPath, Dictionary<string, object> arguments)
        {
        }

        /// <summary>
        /// Unlike the neighbouring hooks, this one is not virtual, so subclasses cannot react to
        /// search text through it.
        /// </summary>
        public void AfterSearchTextChanged(string? newSearchText)
        {
        }

        public virtual void AfterSearchButtonClicked()
        {
        }

        public virtual bool BeforePageClosed(bool useRecoveryStorage)
        {
            return true;
        }

        public virtual void AfterPageClosed()
        {
        }

        public virtual void AfterPageLostFocus()
        {
        }

        public virtual void OnFocus()
        {
        }

        public virtual FileStorageItem? CurrentFileContext
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Each read builds a new object; for example, with no XamlFilename and a file context
        /// whose ID is G, the result has a null page name, FileIDs [G] and empty ExtraDetails.
        /// </summary>
        public SessionWorkspaceSettings? CurrentWorkspaceSettings
        {
            get
            {
                var settings = new SessionWorkspaceSettings
                {
                    XAMLPageName = this.XamlFilename,
                    FileIDs = this.GetWorkspaceFileIDs(),
                    ExtraDetails = this.GetWorkspaceSettingExtraDetails()
                };
                return settings;
            }
        }

        /// <summary>
        /// Returns a one-element list holding the current file's ID, or an empty list when there is
        /// no file context.
        /// </summary>
        protected virtual List<Guid> GetWorkspaceFileIDs()
        {
            if (this.CurrentFileContext != null)
            {
                return new List<Guid> { this.CurrentFileContext.ID };
            }
            else
            {
                return new List<Guid>();
            }
        }

        /// <summary>
        /// Apply workspace settings to a newly displayed page.
        /// </summary>
        public virtual void ApplyWorkspaceSettings(SessionWorkspaceSettings workspaceSettings)
        {
        }

        /// <summary>
        /// Called when the user changes one of their settings. Pages can listen to
        /// the settings they need for more immediate effect, rather than needing to
        /// close and reopen the page.
        /// </summary>
        public virtual void OnUserSettingChanged(string settingName)
        {
        }

        /// <summary>
        /// Allow to process the broadcast parameters
        /// </summary>
        public virtual void OnBroadcastParameters(Dictionary<string, object?> parameters)
        {
            try
            {
                // The value must be a boxed Guid; a missing key, a null value or any other type is
                // ignored without error.
                if (parameters != null
                    && parameters.ContainsKey("fileRollForwardComplete")
                    && parameters["fileRollForwardComplete"] is Guid)
                {
                    var destID = (Guid)parameters["fileRollForwardComplete"]!;
                    // The match is made against the file's VersionControlID, not its ID, so only a
                    // page showing the rolled-forward file gets the callback.
                    if (this.CurrentFileContext != null
                        && this.CurrentFileContext.VersionControlID == destID)
                    {
                        this.OnCurrentFileRolledForward();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToCheckForTheFileRollForwardCompleteBroadcastParameter(ex);
            }
        }

        /// <summary>
        /// Allow to notify plugin that they have new version of their page.
        /// </summary>
        protected virtual void OnCurrentFileRolledForward()
        {
        }

        public IClientPageHost? PageHost
        {
            get
            {
                return _pageHost;
            }
            private set
            {
                // The setter is private, so only InitialiseBeforeShow assigns the host, and it
                // raises PropertyChanged only on an actual change.
                if (_pageHost != value)
                {
                    _pageHost = value;
                    RaisePropertyChanged("PageHost");
                }
            }
        }

        /// <summary>
        /// Null until InitialiseBeforeShow has run; CurrentUser below chains through this property
        /// and is null in the same cases.
        /// </summary>
        public ClientSession? CurrentSession
        {
            get
            {
                return PageHost?.CurrentSession;
            }
        }

        protected User? CurrentUser
        {
            get
            {
                return CurrentSession?.CurrentUser;
            }
        }

        protected Dictionary<string, object>? Parameters { get; private set; }

        protected void ClosePage()
        {
            try
            {
                // This assumes the page was initialised; an unset host throws here, and the catch
                // below handles it.
                var closeableTab = this.PageHost!.GetCurrentTab(this);
                if (closeableTab != null)
                {
                    // The tab is passed both as the command parameter and as the target element.
                    CloseableRadTabItem.CloseTabItem.Execute(closeableTab, closeableTab);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported through the UI exception handler and not rethrown, so a
                // failed close leaves the page open.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected virtual Dictionary<string, object> GetWorkspaceSettingExtraDetails()
        {
            return new Dictionary<string, object>();
        }

        protected virtual void InitialiseBeforeShow()
        {
        }

        /// <summary>
        /// Shared by IsFileTemplate and PageHost; nothing is raised when there are no subscribers.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface mapping that exposes the page's own Title through IClientPage.
        /// </summary>
        string IClientPage.Title { get { return base.Title; } set { base.Title = value; } }
    }
}
