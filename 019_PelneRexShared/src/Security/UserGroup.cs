/*
 * Serializable user group whose setters call RaisePropertyChanged only on a real change. The
 * logout timeout is capped at 2880 minutes, and 0 stands for the system default.
 * UseSystemDefaultTimeout reads and writes that default as a flag over the same field.
 * GetDataModel copies the scalar fields into the DataModels.Client.UserGroup shape. The linked
 * user, role and permission rows travel only with this serialized object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class UserGroup : PersistanceObjectBase
    {
        #region Private properties
        private Guid _id;
        private string _name;
        private string _description;
        private bool _isActive;
        private bool _isSystemDefined;
        private int _inactiveMinutesBeforeLogout;
        private Nullable<Guid> _linkedNodeID;
        private Nullable<Guid> _linkedHierarchyID;
        #endregion

        #region Public properties
        [DataMember]
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged("ID");
                }
            }
        }

        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        [DataMember]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        [DataMember]
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                if (_isActive != value)
                {
                    _isActive = value;
                    RaisePropertyChanged("IsActive");
                }
            }
        }

        [DataMember]
        public bool IsSystemDefined
        {
            get
            {
                return _isSystemDefined;
            }
            set
            {
                if (_isSystemDefined != value)
                {
                    _isSystemDefined = value;
                    RaisePropertyChanged("IsSystemDefined");
                }
            }
        }

        [DataMember]
        public int InactiveMinutesBeforeLogout
        {
            get
            {
                return _inactiveMinutesBeforeLogout;
            }
            set
            {
                // This is only an upper cap: 5000 becomes 2880, while zero and negative values
                // pass unchanged. The comparison uses the capped value, so setting 5000 when 2880
                // is already stored raises nothing.
                var valueToSet = Math.Min(value, 2880);
                if (_inactiveMinutesBeforeLogout != valueToSet)
                {
                    _inactiveMinutesBeforeLogout = valueToSet;
                    RaisePropertyChanged("InactiveMinutesBeforeLogout");
                    // The flag is derived from these minutes, so its name is raised as well; this
                    // keeps it in step when the minutes move to or from 0.
                    RaisePropertyChanged("UseSystemDefaultTimeout");
                }
            }
        }

        /// <summary>
        /// Not a data member, because the flag is computed from the stored minutes and needs no
        /// storage of its own.
        /// </summary>
        public bool UseSystemDefaultTimeout
        {
            get
            {
                return _inactiveMinutesBeforeLogout == 0;
            }
            set
            {
                // Setting true stores 0. Setting false when the minutes are 0 stores 30 so the
                // flag really turns false. Setting false with a nonzero value keeps that value.
                if (value == true)
                {
                    InactiveMinutesBeforeLogout = 0;
                }
                else if (_inactiveMinutesBeforeLogout == 0)
                {
                    InactiveMinutesBeforeLogout = 30;
                }
                // This notification fires on every set, even when nothing changed and the inner
                // setter has already raised it.
                RaisePropertyChanged("UseSystemDefaultTimeout");
            }
        }

        [DataMember]
        public Nullable<Guid> LinkedNodeID
        {
            get
            {
                return _linkedNodeID;
            }
            set
            {
                if (_linkedNodeID != value)
                {
                    _linkedNodeID = value;
                    RaisePropertyChanged("LinkedNodeID");
                }
            }
        }

        [DataMember]
        public Nullable<Guid> LinkedHierarchyID
        {
            get
            {
                return _linkedHierarchyID;
            }
            set
            {
                if (_linkedHierarchyID != value)
                {
                    _linkedHierarchyID = value;
                    RaisePropertyChanged("LinkedHierarchyID");
                }
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Maps only the scalar fields. UsersInGroups, RolesInGroups and PermissionsInGroups are
        /// not part of the returned model.
        /// </summary>
        public DataModels.Client.UserGroup GetDataModel()
        {
            return new DataModels.Client.UserGroup
            {
                Description = Description,
                ID = ID,
                InactiveMinutesBeforeLogout = InactiveMinutesBeforeLogout,
                IsActive = IsActive,
                IsSystemDefined = IsSystemDefined,
                LinkedHierarchyID = LinkedHierarchyID,
                LinkedNodeID = LinkedNodeID,
                Name = Name
            };
        }
        #endregion

        #region Linked categories
        /// <summary>
        /// The link lists start empty rather than null, so a new group can have rows added straight
        /// away.
        /// </summary>
        [DataMember]
        public List<UsersInGroups> UsersInGroups { get; set; } = new List<UsersInGroups>();

        [DataMember]
        public List<RolesInGroups> RolesInGroups { get; set; } = new List<RolesInGroups>();

        [DataMember]
        public List<PermissionsInGroup> PermissionsInGroups { get; set; } = new List<PermissionsInGroup>();
        #endregion
    }
}
