using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// A data sample returned as rows rather than written to a table: the query generator ends
    /// its queries with a select of the attributes (GetDataSampleQueries), read by the caller or
    /// through a DataSamplerContext. A temporary table is used when the sampling needs one; its
    /// name is kept in PersistedTempTableName, and it is left in place for later queries when
    /// IsCreatePersistTempTableEnabled.
    /// </summary>
    [Serializable]
    public class DataSamplerSelect : DataSamplerBase, IDatabaseSampler
    {
        public DataSamplerSelect()
        {
        }

        public DataSamplerSelect(AttributeGroup attributes)
        {
            Attributes = attributes;
        }

        /// <summary>Selects the key of each record of the resolution level.</summary>
        public DataSamplerSelect(ResolutionLevel resolution)
            : this(new AttributeGroup(resolution) { new AttributeColumn(resolution.ResolutionKey) })
        {
        }

        /// <summary>Whether the rows are returned as JSON documents instead of columns.</summary>
        [SerializorProperty("json")]
        public bool SelectAsJSON { get; set; }

        /// <summary>Whether repeated rows are returned once (SELECT DISTINCT).</summary>
        [SerializorProperty("dst")]
        public bool SelectDistinct { get; set; }

        /// <summary>Whether the temporary table the sample is built in is kept after the final select.</summary>
        [SerializorProperty("ptt")]
        public bool IsCreatePersistTempTableEnabled { get; set; }

        /// <summary>The temporary table the generator built the sample in (set while generating the queries).</summary>
        public string? PersistedTempTableName { get; set; }

        public List<IAttribute> AttributeList => Attributes.ToList();
    }
}
