/*
 * A per-file upload outcome for serialization; the upload processor creates it as loaded, and a
 * failing step clears IsLoaded and sets ErrorMessage.
 */
using System.Runtime.Serialization;

namespace PelneRex.Shared.Plugins
{
    [DataContract()]
    public class PluginUploadResult
    {
        [DataMember()]
        public string FileName { get; set; }
        [DataMember()]
        public bool IsLoaded { get; set; }
        [DataMember()]
        public string ErrorMessage { get; set; }
    }
}
