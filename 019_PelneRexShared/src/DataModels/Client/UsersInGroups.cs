/*
 * Links one user to one group through UserID and GroupID, with navigation references to both that
 * JSON serialization skips.
 */
using System.Text.Json.Serialization;

namespace PelneRex.Shared.DataModels.Client
{
    
    public class UsersInGroups
    {

        public System.Guid UserID { get; set; }

        public System.Guid GroupID { get; set; }

        
        [JsonIgnore]
        public UserDetail User { get; set; }

        
        [JsonIgnore]
        public UserGroup Group { get; set; }
    }
}
