using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// A named key of the database: the column that identifies a contact (or other entity) across
    /// tables, offered where a key is picked.
    /// </summary>
    [Serializable]
    public class DatabaseKey : SerializationCollectionItem
    {
        [SerializorProperty("dcn")]
        public string DatabaseColumnName { get; set; } = string.Empty;

        public override Type GetParentCollectionType() => typeof(DatabaseKeys);

        public override bool HasDependentObject(ISerializationCollectionItem depObj) => false;
    }
}
