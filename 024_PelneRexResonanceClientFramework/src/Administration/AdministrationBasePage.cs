using PelneRex.Client.Globalization;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    using Shared = global::PelneRex.Client.Globalization.Shared;
    /// <summary>
    /// Base of the configuration pages shown in the AdministrationPage's frame. The frame hands each page its
    /// host and, for pages reached from the list, the collection it edits (SourceCollection), which is kept on
    /// the list entry so unsaved changes survive moving between pages. Subclasses override the tool bar members
    /// and Refresh/SaveChanges/IsDirty.
    /// </summary>
    public class AdministrationBasePage : Page, IAdministrationPage, INotifyPropertyChanged
    {
        private ISerializationCollection _sourceCollection;
        private bool _isClosing;

        #region Host and source

        public IClientPageHost PageHost { get; private set; }

        public ClientSession CurrentSession => this.PageHost?.CurrentSession;

        /// <summary>
        /// The list entry that opened this page (null when the page was reached otherwise).
        /// </summary>
        public AdminTreeViewItem ParentTreeViewItem { get; private set; }

        /// <summary>
        /// The collection this page edits. It is also stored on the page's list entry, where the frame looks for
        /// unsaved changes when it closes.
        /// </summary>
        public ISerializationCollection SourceCollection
        {
            get
            {
                return _sourceCollection;
            }
            set
            {
                _sourceCollection = value;
                if (this.ParentTreeViewItem != null)
                {
                    this.ParentTreeViewItem.InnerCollection = value;
                }
                RaisePropertyChanged(nameof(SourceCollection));
            }
        }

        /// <summary>
        /// Set when the frame moves away from this page; control events that fire while the page is torn down
        /// look at it to do nothing.
        /// </summary>
        public bool IsClosing
        {
            get
            {
                return _isClosing;
            }
            set
            {
                if (_isClosing == value)
                {
                    return;
                }
                _isClosing = value;
                OnIsClosingChanged();
                RaisePropertyChanged(nameof(IsClosing));
            }
        }

        protected virtual void OnIsClosingChanged()
        {
        }

        #endregion

        #region Tool bar

        public virtual bool SupportsBulkSave => true;

        public virtual bool RetainsChanges => true;

        public virtual bool IsDirty => this.SourceCollection != null && this.SourceCollection.PersistanceState != ePersistanceState.Unchanged;

        public virtual bool IsAddVisible => true;

        public virtual bool IsDeleteVisible => true;

        public virtual bool IsReloadVisible => true;

        public virtual bool IsFileHistoryVisible => true;

        public virtual bool IsExportItemVisible => false;

        public virtual string AddNewItemButtonToolTip => Shared.NewItem;

        public virtual string AddExistingItemsButtonToolTip => Shared.AddExistingItems;

        public virtual string DeleteItemsButtonToolTip => Shared.Delete;

        public virtual string SaveChangesButtonToolTip => Shared.SaveChanges;

        public virtual string ReloadButtonToolTip => Shared.Refresh;

        public virtual List<Button> AdditionalButtons => null;

        #endregion

        #region Life cycle

        public virtual void InitialiseBeforeShown(IClientPageHost pageHost, ISerializationCollection sourceCollection, AdminTreeViewItem parentTreeViewItem = null)
        {
            this.PageHost = pageHost;
            this.ParentTreeViewItem = parentTreeViewItem;
            this._sourceCollection = sourceCollection;
            this.IsClosing = false;
            RaisePropertyChanged(nameof(PageHost));
            RaisePropertyChanged(nameof(SourceCollection));
        }

        public virtual void InitialiseAfterShown()
        {
        }

        public virtual void Refresh()
        {
        }

        public virtual bool SaveChanges()
        {
            return true;
        }

        public virtual void BeforeClosed()
        {
            this.IsClosing = true;
        }

        public virtual void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
        }

        /// <summary>
        /// True when the page may go on and drop what it holds (a reload, leaving the page): it has no unsaved
        /// changes, or the user agrees to lose them.
        /// </summary>
        public virtual bool CheckForChanges()
        {
            if (!this.IsDirty)
            {
                return true;
            }

            var answer = RPDialog.Show(
                Shared.DiscardChanges,
                string.Format(CultureInfo.CurrentCulture, Shared.ThereAreUnsavedChangesInFollowingConfigurationPages0ifYouContinueYouWillLoseTheseChangesWithFormat, "  " + this.Title),
                MessageBoxButton.OKCancel, false, null, MessageBoxImage.Information, null);
            return answer != MessageBoxResult.Cancel;
        }

        #endregion

        #region Grid splitter

        /// <summary>
        /// Restores the share of the top row saved by SaveGridSplitterPosition under the page's name.
        /// </summary>
        protected void ApplyGridSplitterPosition(string pageName, RowDefinition topRowDefinition, RowDefinition bottomRowDefinition)
        {
            var session = this.CurrentSession;
            string key = GetGridSplitterSettingName(pageName);
            if (session == null || !session.DoesUserSettingHaveValue(key))
            {
                return;
            }

            if (double.TryParse(session.GetUserSettingValue<string>(key), NumberStyles.Float, CultureInfo.InvariantCulture, out double topShare)
                && topShare > 0 && topShare < 1)
            {
                topRowDefinition.Height = new GridLength(topShare, GridUnitType.Star);
                bottomRowDefinition.Height = new GridLength(1 - topShare, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Saves the top row's share of the two rows' height as a local user setting under the page's name.
        /// </summary>
        protected void SaveGridSplitterPosition(string pageName, Grid grid, RowDefinition topRowDefinition, RowDefinition bottomRowDefinition)
        {
            var session = this.CurrentSession;
            double total = topRowDefinition.ActualHeight + bottomRowDefinition.ActualHeight;
            if (session == null || grid == null || total <= 0)
            {
                return;
            }

            double topShare = topRowDefinition.ActualHeight / total;
            session.SetLocalUserSetting(GetGridSplitterSettingName(pageName), topShare.ToString(CultureInfo.InvariantCulture));
        }

        private static string GetGridSplitterSettingName(string pageName)
        {
            return "System_AdminGridSplitter_" + pageName;
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
