/*
 * Stores a key's raw bytes under a Guid, together with its creation time.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaKeys
    {
        public Guid Id { get; set; }
        public DateTime Created { get; set; }
        public byte[] Data { get; set; }
    }
}
