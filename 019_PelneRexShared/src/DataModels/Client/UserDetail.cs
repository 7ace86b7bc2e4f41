/*
 * Holds one user's ID, name, personalization settings, optional folder ID and recovery folder ID,
 * and the user's group links, which JSON serialization skips.
 */
using System.Text.Json.Serialization;

namespace PelneRex.Shared.DataModels.Client
{
    
    public class UserDetail
    {

        public System.Guid UserID { get; set; }

        public string UserName { get; set; }

        public string PersonalizationSettings { get; set; }

        public System.Nullable<System.Guid> FolderID { get; set; }

        public System.Guid RecoveryFolderID { get; set; }
        
        [JsonIgnore]
        public System.Collections.Generic.List<UsersInGroups> UsersInGroups { get; set; }
    }
}
