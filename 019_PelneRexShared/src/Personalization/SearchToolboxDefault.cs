/*
 * Serializable default for a search toolbox: a page name, a folder ID and a recent-items flag
 * under short keys, each raising PropertyChanged only when its value changes.
 */
using System;

namespace PelneRex.Shared.Personalization
{
    public class SearchToolboxDefault : Serialization.SerializorBase
    {
        #region Member Variables
        private String _PageName;
        private Guid _FolderID;
        private Boolean _IsRecentItemsFolder;
        #endregion Member Variables
        #region Construction

        /// <summary>
        /// The default constructor leaves PageName null; assigning false to IsRecentItemsFolder
        /// matches the field's default, so the guard returns early and no event fires.
        /// </summary>
        public SearchToolboxDefault()
        {
            this.FolderID = Guid.Empty;
            IsRecentItemsFolder = false;
        }

        /// <summary>
        /// Sets page and folder, and always starts with the recent-items flag off; a caller wanting
        /// it on must set IsRecentItemsFolder afterwards.
        /// </summary>
        public SearchToolboxDefault(String pageName, Guid folderID)
        {
            this.PageName = pageName;
            this.FolderID = folderID;
            this.IsRecentItemsFolder = false;
        }

        #endregion Construction

        #region PageName
        [Serialization.SerializorProperty("pN")]
        public String PageName
        {
            get
            {
                return _PageName;
            }
            set
            {
                // String comparison is by content, so reassigning an equal page name raises
                // nothing.
                if (_PageName == value)
                {
                    return;
                }
                _PageName = value;
                RaisePropertyChanged("PageName");
            }
        }
        #endregion PageName
        #region FolderID
        [Serialization.SerializorProperty("fID")]
        public Guid FolderID
        {
            get
            {
                return _FolderID;
            }
            set
            {
                // Guids compare by value, so only a different folder ID is stored and announced.
                if (_FolderID == value)
                {
                    return;
                }
                _FolderID = value;
                RaisePropertyChanged("FolderID");
            }
        }
        #endregion FolderID
        #region IsRecentItemsFolder
        [Serialization.SerializorProperty("iRIF")]
        public Boolean IsRecentItemsFolder
        {
            get
            {
                return _IsRecentItemsFolder;
            }
            set
            {
                if (_IsRecentItemsFolder == value)
                {
                    return;
                }
                _IsRecentItemsFolder = value;
                RaisePropertyChanged("IsRecentItemsFolder");
            }
        }
        #endregion IsRecentItemsFolder
    }
}
