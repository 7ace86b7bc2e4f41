/*
 * Describes one permission by Name, with a description, a system flag and three enable flags.
 * Groups starts as an empty list, unlike the lists on UserGroup, and JSON serialization skips it.
 */
using System.Text.Json.Serialization;

namespace PelneRex.Shared.DataModels.Client
{
    public class UserPermission
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsSystemDefined { get; set; }

        public bool IsDocDBEnabled { get; set; }

        public bool IsSQLDBEnabled { get; set; }

        public bool IsDocSQLAuxEnabled { get; set; }

        [JsonIgnore]
        public System.Collections.Generic.List<PermissionsInGroups> Groups { get; set; } = new System.Collections.Generic.List<PermissionsInGroups>();
    }
}
