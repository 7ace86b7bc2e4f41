using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A cached attribute list (CAL): the database attributes that realtime database decisions
    /// read for a visitor, either listed one by one (Source Attributes) or taken from a document
    /// definition (Source NoSQLDefinition).
    /// </summary>
    [Serializable]
    public class DatabaseDecisionCachedAttributes : SerializationCollectionItem, ICachedAttributeContainer
    {
        private OrderedCollection<DatabaseDecisionAttribute> _attributes = new OrderedCollection<DatabaseDecisionAttribute>();

        public override Type GetParentCollectionType() => typeof(DatabaseDecisionCachedAttributesCollection);

        /// <summary>The list depends on the document definition it reads and on each listed attribute.</summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return ReferenceEquals(NoSQLDefinition, depObj) || ReferenceEquals(LookupKey, depObj) || _attributes.Any(a => a != null && a.HasDependentObject(depObj));
        }

        [SerializorProperty("src")]
        public CALSource Source { get; set; }

        [SerializorProperty("noSQL")]
        public DocumentDatabaseDefinition? NoSQLDefinition { get; set; }

        [SerializorProperty("attrs")]
        public OrderedCollection<DatabaseDecisionAttribute> Attributes
        {
            get { return _attributes; }
            set
            {
                _attributes = value ?? new OrderedCollection<DatabaseDecisionAttribute>();
                RaisePropertyChanged("Attributes");
            }
        }

        /// <summary>The database the list is read from; null for the main database.</summary>
        [SerializorProperty("dbID")]
        public Guid? DatabaseID { get; set; }

        /// <summary>The attribute whose value finds the visitor's record (its name is the list's lookup key in the realtime cache).</summary>
        [SerializorProperty("lk")]
        public IAttribute? LookupKey { get; set; }

        /// <summary>True when the realtime cache keeps the list's records as a table (they are then never refreshed from the database on each read).</summary>
        [SerializorProperty("iCT")]
        public bool MaintainAsTableInCache { get; set; }

        /// <summary>True when the realtime server reads the list's values from the database on every request.</summary>
        [SerializorProperty("iAR")]
        public bool AlwaysRefreshFromDatabase { get; set; }

        public OrderedCollection<DatabaseDecisionAttribute> GetAttributes() => Attributes;
    }
}
