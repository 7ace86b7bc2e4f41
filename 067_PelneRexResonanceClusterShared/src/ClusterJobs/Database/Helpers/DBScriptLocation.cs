/*
 * Groups script entries under a folder name.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    using System.Collections.Generic;

    public class DBScriptLocation
    {
        public DBScriptLocation(string folder)
        {
            this.Folder = folder;
        }
        /// <summary>
        /// Each instance starts with its own empty list, which is independent of Folder.
        /// </summary>
        public List<DBScript> ScriptFiles { get; set; } = new List<DBScript>();
        public string Folder { get; set; }
    }
}
