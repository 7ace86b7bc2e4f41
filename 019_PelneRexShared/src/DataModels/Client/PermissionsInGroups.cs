/*
 * Links one user group to one permission through GroupID and PermissionName, with navigation
 * references to both that JSON serialization skips.
 */
using System.Text.Json.Serialization;

namespace PelneRex.Shared.DataModels.Client
{
    
    public class PermissionsInGroups
    {

        public System.Guid GroupID { get; set; }

        public string PermissionName { get; set; }

        
        [JsonIgnore]
        public UserPermission Permission { get; set; }

        
        [JsonIgnore]
        public UserGroup Group { get; set; }
    }
}
