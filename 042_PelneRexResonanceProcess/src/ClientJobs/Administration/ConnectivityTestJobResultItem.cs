/*
 * Describes one named connectivity check outcome for persistence, stored under short serialized
 * keys.
 */
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs.Administration
{
    public class ConnectivityTestJobResultItem : PersistanceObjectBase
    {
        [SerializorProperty("nm")]
        public string Name { get; set; }

        /// <summary>
        /// Nullable, so an outcome may carry no message.
        /// </summary>
        [SerializorProperty("msg")]
        public string? Message { get; set; }

        [SerializorProperty("res")]
        public eConnectivityResult Result { get; set; }
    }
}
