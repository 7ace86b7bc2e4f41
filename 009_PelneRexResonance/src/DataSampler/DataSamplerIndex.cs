using System;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// An index that a data sampler puts on its output table (IDataSampler.AddIndex); the
    /// sampler says whether it became the clustered one.
    /// </summary>
    [Serializable]
    public class DataSamplerIndex
    {
        public string FieldName { get; set; } = string.Empty;

        public bool IsUnique { get; set; }

        public bool IsClustered { get; set; }
    }
}
