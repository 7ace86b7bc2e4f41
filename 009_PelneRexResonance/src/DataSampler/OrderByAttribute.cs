using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// An attribute that a data sampler orders its rows by, ascending or descending, in the
    /// order of the sampler's list.
    /// </summary>
    [Serializable]
    public class OrderByAttribute : SerializationCollectionItem
    {
        [SerializorProperty("attr")]
        public IAttribute Attribute { get; set; } = null!;

        /// <summary>The object whose order list holds the attribute; not serialized (set when it is added).</summary>
        public ISerializor? Parent { get; set; }

        [SerializorProperty("dir")]
        public eOrderBy OrderDirection { get; set; }

        public override Type GetParentCollectionType() => typeof(IDataSampler);

        public override bool HasDependentObject(ISerializationCollectionItem depObj) => ReferenceEquals(Attribute, depObj);
    }
}
