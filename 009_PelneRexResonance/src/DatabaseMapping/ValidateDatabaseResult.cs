using System.Runtime.Serialization;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// Answer of a database connection test (POST api/Cluster/Client/{clientID}/DatabaseTest,
    /// ClusterService.ExecuteDatabaseTest): whether the connection succeeded and, when it did not, why.
    /// </summary>
    [DataContract]
    public class ValidateDatabaseResult
    {
        /// <summary>True when the tested database could be connected to.</summary>
        [DataMember]
        public bool ConnectionSuccess { get; set; }

        /// <summary>The reason of a failed connection (shown after "test failed: ").</summary>
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
