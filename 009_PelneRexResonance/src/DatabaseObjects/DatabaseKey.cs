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

        /// <summary>
        /// The key itself, entered on the database keys page.
        /// </summary>
        [SerializorProperty("k")]
        public string Key { get; set; } = string.Empty;

        /// <summary>
        /// The password that protects the key.
        /// </summary>
        [SerializorProperty("pw")]
        public string Password { get; set; } = string.Empty;

        /// <summary>
        /// How the key is applied; the page shows it and does not let it change.
        /// </summary>
        [SerializorProperty("aa")]
        public DatabaseKeyAlgorithmApproach AlgorithmApproach { get; set; }

        /// <summary>
        /// The paths the key leaves out, one a line.
        /// </summary>
        [SerializorProperty("pte")]
        public string PathsToExcludeDelimited { get; set; } = string.Empty;

        /// <summary>
        /// A key the system manages by default: its exclusions are not edited.
        /// </summary>
        [SerializorProperty("idm")]
        public bool IsDefaultManaged { get; set; }

        public override Type GetParentCollectionType() => typeof(DatabaseKeys);

        public override bool HasDependentObject(ISerializationCollectionItem depObj) => false;
    }
}
