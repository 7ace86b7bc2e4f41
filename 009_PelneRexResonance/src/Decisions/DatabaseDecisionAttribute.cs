using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A database attribute that a cached object (an offer, a template) holds for realtime
    /// decisions; ICachedAttributeContainer lists them.
    /// </summary>
    [Serializable]
    public class DatabaseDecisionAttribute : SerializationCollectionItem
    {
        [SerializorProperty("attr")]
        public IAttribute Attribute { get; set; } = null!;

        /// <summary>The days the realtime cache keeps the attribute's value before reading it again; null for the cache's default.</summary>
        [SerializorProperty("dl")]
        public int? DaysLifetime { get; set; }

        public override Type GetParentCollectionType() => typeof(ICachedAttributeContainer);

        public override bool HasDependentObject(ISerializationCollectionItem depObj) => ReferenceEquals(Attribute, depObj);
    }
}
