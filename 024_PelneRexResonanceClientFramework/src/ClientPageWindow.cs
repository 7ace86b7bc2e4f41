/*
 * Implements the same client page contract as a standalone WPF window, with inert defaults. Its
 * defaults differ from ClientPage: IconImage, XamlFilename and ContextualHelpPageName return empty
 * strings rather than null or a help page, CanUserAccess denies every user, and
 * CurrentWorkspaceSettings is always null. Initialisation stores neither the host nor the
 * parameters, and the broadcast and workspace hooks do nothing unless overridden.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.ClientFramework
{
    public class ClientPageWindow : Window, IClientPage
    {
        public virtual string? IconImage
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual Brush SelectedTabBrush
        {
            get
            {
                return Brushes.White;
            }
        }

        public virtual string? XamlFilename
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual bool IsFileTemplate
        {
            get;
            set;
        }

        public virtual bool CanUserAccess(User user)
        {
            // Every user is denied by default, so a subclass must override this before any user is
            // granted access.
            return false;
        }

        public virtual bool AllowsMultipleItems(object item)
        {
            return false;
        }

        public virtual bool HasContextualSearch
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The host and parameters are accepted but not kept, and null is allowed for both, unlike
        /// ClientPage, which throws on a null host.
        /// </summary>
        public virtual void InitialiseBeforeShow(
            IClientPageHost? pageHost, 
            Dictionary<string, object>? parameters)
        {
        }

        public virtual void InitialiseAfterShow()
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

        public virtual void AfterWindowStateChanged()
        {
        }

        public virtual void AfterNavigateTo(string? sourcePageTitle, string fullPath, Dictionary<string, object>? arguments)
        {
        }

        public virtual void AfterSearchTextChanged(string? newSearchText)
        {
        }

        public virtual void AfterSearchButtonClicked()
        {
        }

        public virtual bool ContainsItem(object item)
        {
            return false;
        }

        public virtual string ContextualHelpPageName
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual FileStorageItem? CurrentFileContext
        {
            get
            {
                return null;
            }
        }

        public virtual void OnUserSettingChanged(string settingName)
        {
        }

        public virtual void OnBroadcastParameters(Dictionary<string, object?> parameters)
        {
        }

        /// <summary>
        /// Not virtual and always null, so subclasses cannot supply workspace settings through this
        /// property.
        /// </summary>
        public SessionWorkspaceSettings? CurrentWorkspaceSettings
        {
            get
            {
                return null;
            }
        }

        public virtual void ApplyWorkspaceSettings(SessionWorkspaceSettings workspaceSettings)
        {
        }

        /// <summary>
        /// Maps the interface Title onto the window's own Title.
        /// </summary>
        string IClientPage.Title { get { return base.Title; } set { base.Title = value; } }
    }
}
