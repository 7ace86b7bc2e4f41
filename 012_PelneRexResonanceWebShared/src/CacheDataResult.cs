using System;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// What a cached attribute request gives back: the attribute list's ID and the master key value
    /// found in the loaded attributes (null when there is none).
    /// </summary>
    public class CacheDataResult
    {
        public Guid ResultID { get; set; }

        public string MasterKeyValue { get; set; }
    }
}
