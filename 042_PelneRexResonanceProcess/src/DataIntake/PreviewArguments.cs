/*
 * Carries a file name and a server folder name, both marked as data contract members for
 * serialization.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.DataIntake
{
    [DataContract]
    public class PreviewArguments
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string ServerFolderName { get; set; }
    }
}
