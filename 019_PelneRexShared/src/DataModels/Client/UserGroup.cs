/*
 * Describes one user group with its name, flags, inactivity logout minutes and optional linked
 * node and hierarchy IDs, plus lists of its user, permission and folder permission links. All
 * three lists carry JsonIgnore, so a serialized group omits them and a deserialized group leaves
 * them null.
 */
using System.Text.Json.Serialization;

namespace PelneRex.Shared.DataModels.Client
{
    
    public class UserGroup
    {

        public System.Guid ID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }

        public bool IsSystemDefined { get; set; }

        public int InactiveMinutesBeforeLogout { get; set; }

        public System.Nullable<System.Guid> LinkedNodeID { get; set; }

        public System.Nullable<System.Guid> LinkedHierarchyID { get; set; }
        
        [JsonIgnore]
        public System.Collections.Generic.List<UsersInGroups> UsersInGroups { get; set; }
        
        [JsonIgnore]
        public System.Collections.Generic.List<PermissionsInGroups> Permissions { get; set; }
        
        [JsonIgnore]
        public System.Collections.Generic.List<FolderPermission> FolderPermissions { get; set; }
    }
}
