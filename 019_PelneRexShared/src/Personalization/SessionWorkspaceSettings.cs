/*
 * Serializable snapshot of a workspace session: a tab index, a XAML page name, a list of file IDs
 * and a dictionary of extra details, each under a short serializer key. The constructor supplies
 * an empty list and dictionary. Setters raise PropertyChanged only when a different value or
 * reference is assigned, so editing the list or dictionary in place goes unannounced.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.Personalization
{
    public class SessionWorkspaceSettings : SerializorBase
    {
        #region Member Variables
        private int _tabIndex;
        private string _xamlPageName;
        private List<Guid> _fileIDs;
        private Dictionary<string, object> _extraDetails;
        #endregion Member Variables

        #region Constructor
        public SessionWorkspaceSettings()
        {
            // Starting with empty containers lets callers add file IDs and details without null
            // checks; a setter can still put null back.
            FileIDs = new List<Guid>();
            ExtraDetails = new Dictionary<string, object>();
        }
        #endregion

        #region TabIndex
        /// <summary>
        /// The last to job to be open before closing the APP.
        /// </summary>  
        [SerializorProperty("tabI")]
        public int TabIndex
        {
            get
            {
                return _tabIndex;
            }
            set
            {
                if (_tabIndex == value)
                {
                    return;
                }
                _tabIndex = value;
                RaisePropertyChanged("TabIndex");
            }
        }
        #endregion TabIndex
        #region XAMLPageName
        [SerializorProperty("xPN")]
        public string XAMLPageName
        {
            get
            {
                return _xamlPageName;
            }
            set
            {
                if (_xamlPageName == value)
                {
                    return;
                }
                _xamlPageName = value;
                RaisePropertyChanged("XAMLPageName");
            }
        }
        #endregion XAMLPageName
        #region FileIDs
        [SerializorProperty("fIDs")]
        public List<Guid> FileIDs
        {
            get
            {
                return _fileIDs;
            }
            set
            {
                // Reference comparison: assigning a new list with the same IDs still notifies,
                // while adding to the current list does not.
                if (_fileIDs == value)
                {
                    return;
                }
                _fileIDs = value;
                RaisePropertyChanged("FileIDs");
            }
        }
        #endregion FileIDs
        #region ExtraDetails
        [SerializorProperty("exDet")]
        public Dictionary<string,object> ExtraDetails
        {
            get
            {
                return _extraDetails;
            }
            set
            {
                // Values are typed object, so any kind of value can be stored, and again only a
                // new dictionary reference is announced.
                if (_extraDetails == value)
                {
                    return;
                }
                _extraDetails = value;
                RaisePropertyChanged("ExtraDetails");
            }
        }
        #endregion ExtraDetails
    }
}
