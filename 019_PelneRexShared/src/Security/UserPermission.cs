/*
 * Serializable permission with a name, a description and the group link rows that carry it. Both
 * constructors give Groups an empty list, and the second copies the name and description from
 * DataModels.Client.UserPermission.
 */
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class UserPermission
    {
        public UserPermission()
        {
            Groups = new List<PermissionsInGroup>();
        }

        /// <summary>
        /// Group links are not copied from dbPermission, so Groups starts empty.
        /// </summary>
        public UserPermission(DataModels.Client.UserPermission dbPermission)
        {
            Groups = new List<PermissionsInGroup>();
            Name = dbPermission.Name;
            Description = dbPermission.Description;
        }

        #region Public Properties
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        #endregion

        #region Linked categories
        [DataMember]
        public List<PermissionsInGroup> Groups { get; set; }
        #endregion
    }
}
