/*
 * Builds and searches the table tree of an SQL definition. Each table holds ordered attribute
 * entries and nested SQLDefinitionTable children. GetAllNestedTables walks the tree depth first,
 * and GetAllAttributes puts this table's entries ahead of those of the nested tables, so every
 * lookup returns the first match in that order. GetDocumentCatalog builds a fresh
 * DocumentDatabaseObject tree on each call. It makes one node per table and one element per entry
 * that has an attribute, and embeds the nested tables' nodes under the same root. The collection
 * setters replace null with an empty collection, so the collections are never null.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// A table of an SQL definition: its resolution table, its attributes and the tables nested
    /// under it. Its catalog is a DocumentDatabaseObject with one element per attribute (path
    /// "table.column", as the offer history catalog writes them) and one embedded object per
    /// nested table.
    /// </summary>
    [Serializable]
    public abstract class SQLDefinitionTableBase : SerializationCollectionItem, ISQLDefinitionTable
    {
        private OrderedCollection<ISQLDefinitionAttribute> _attributes = new OrderedCollection<ISQLDefinitionAttribute>();
        private OrderedCollection<SQLDefinitionTable> _nestedTables = new OrderedCollection<SQLDefinitionTable>();
        private DatabaseTable _resolutionTable;

        /// <summary>
        /// Always false: no object is reported as depending on this table.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj) => false;

        public ISQLDefinitionTable ParentTableDefinition { get; set; }

        [SerializorProperty("rt", IsUpdatableFromSession = true)]
        public DatabaseTable ResolutionTable
        {
            get { return _resolutionTable; }
            set
            {
                if (_resolutionTable == value) { return; }
                _resolutionTable = value;
                RaisePropertyChanged("ResolutionTable");
            }
        }

        [SerializorProperty("atts")]
        public OrderedCollection<ISQLDefinitionAttribute> Attributes
        {
            get { return _attributes; }
            set { _attributes = value ?? new OrderedCollection<ISQLDefinitionAttribute>(); }
        }

        [SerializorProperty("nst")]
        public OrderedCollection<SQLDefinitionTable> NestedTableDefinitions
        {
            get { return _nestedTables; }
            set { _nestedTables = value ?? new OrderedCollection<SQLDefinitionTable>(); }
        }

        /// <summary>
        /// Builds a new catalog tree on every read; the result is not cached.
        /// </summary>
        public DocumentDatabaseObject DocumentCatalog => GetCatalogWithSession(null);

        public DocumentDatabaseObject GetCatalogWithSession(ISessionPropertyHelper session)
        {
            return GetDocumentCatalog(null, null, session);
        }

        /// <summary>
        /// This table's node: the root when rootNode is null, else embedded in parentNode.
        /// </summary>
        public DocumentDatabaseObject GetDocumentCatalog(DocumentDatabaseObject rootNode, DocumentDatabaseObject parentNode, ISessionPropertyHelper session)
        {
            // PathName is the resolution table's name, or null when no resolution table is set.
            // RootObject is the root given by the caller, which is null for a top-level call.
            var node = new DocumentDatabaseObject
            {
                Id = ID,
                Name = Name,
                DisplayName = Name,
                PathName = _resolutionTable?.TableName,
                ParentObject = parentNode,
                RootObject = rootNode,
            };
            // On a top-level call this node becomes the root handed down to the nested tables. Its
            // own RootObject stays null, because the node was built before this line.
            rootNode ??= node;
            // A nested call embeds the node in the parent's node before filling it.
            parentNode?.EmbeddedObjects.Add(node);
            AddToDocumentCatalog(rootNode, node, session);
            return node;
        }

        public void AddToDocumentCatalog(DocumentDatabaseObject rootNode, DocumentDatabaseObject parentNode, ISessionPropertyHelper session)
        {
            foreach (var entry in _attributes)
            {
                var attribute = entry.Attribute;
                if (attribute == null)
                {
                    // Entries without an attribute produce no element.
                    continue;
                }
                // The element's Id is the entry's AttributeStaticID, not the attribute's own ID.
                // The path joins the table and column names: table "Customers" and column "Age"
                // give "Customers.Age", while a missing table gives ".Age". These elements get no
                // parent or root link.
                parentNode.Elements.Add(new DocumentElement
                {
                    Id = entry.AttributeStaticID,
                    Name = attribute.DatabaseColumnName,
                    DisplayName = attribute.Name,
                    PathName = attribute.DatabaseTable?.TableName + '.' + attribute.DatabaseColumnName,
                    DataType = attribute.DataType,
                });
            }
            // Each nested table adds its own node under parentNode, sharing the same root, which
            // repeats the tree depth first.
            foreach (var nested in _nestedTables)
            {
                nested.GetDocumentCatalog(rootNode, parentNode, session);
            }
        }

        /// <summary>The entry of the attribute with this static ID, searched through the nested tables.</summary>
        public ISQLDefinitionAttribute? GetAttributeOnID(Guid staticID, bool ignoreParameters = false)
        {
            // Returns the first match in GetAllAttributes order, so if two tables hold the same
            // static ID, this table's entry wins. With ignoreParameters, entries of the Parameter
            // type are skipped.
            return GetAllAttributes().FirstOrDefault(a => a.AttributeStaticID == staticID &&
                (!ignoreParameters || a.AttributeType != SQLAttributeType.Parameter));
        }

        public ISQLDefinitionAttribute? GetAttributeOnDatabaseName(string name)
        {
            // Compares column names without regard to case, skipping entries that have no
            // attribute.
            return GetAllAttributes().FirstOrDefault(a => a.Attribute != null &&
                string.Equals(a.Attribute.DatabaseColumnName, name, StringComparison.OrdinalIgnoreCase));
        }

        public SQLDefinitionAttribute? GetAttributeOnStaticID(Guid attributeStaticID)
        {
            // Finds only plain SQLDefinitionAttribute entries; entries of other subclasses are
            // never returned.
            return GetAllAttributes().OfType<SQLDefinitionAttribute>().FirstOrDefault(a => a.AttributeStaticID == attributeStaticID);
        }

        public DatabaseTable? GetTableOnID(Guid objectID)
        {
            return AllResolutionTables().FirstOrDefault(t => t.ID == objectID);
        }

        public DatabaseTable? GetTableOnDatabaseName(string name)
        {
            return AllResolutionTables().FirstOrDefault(t => string.Equals(t.TableName, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The attributes whose value list is loaded and not empty.</summary>
        public List<IAttribute> GetAttributesWithValues()
        {
            // An attribute linked from several entries appears in the result once for each entry.
            return GetAllAttributes()
                .Select(a => a.Attribute)
                .Where(a => a != null && a.ValueListLoadState == eValueListLoadState.Loaded && a.ValueList != null && a.ValueList.Any())
                .ToList();
        }

        /// <summary>
        /// Adds an entry for each attribute this table does not hold yet; realtime attributes are
        /// also set as the entry's realtime attribute.
        /// </summary>
        public void AddAttributes(List<IAttribute> attributes, bool realtime)
        {
            foreach (var attribute in attributes)
            {
                // Checks for duplicates only against this table's own entries, not against those
                // of the nested tables. Because each entry is added before the next item is
                // checked, a static ID that repeats in the input is added only once.
                if (attribute == null || _attributes.Any(a => a.AttributeStaticID == attribute.AttributeStaticID))
                {
                    continue;
                }
                var entry = new SQLDefinitionAttribute(attribute) { Parent = this };
                if (realtime)
                {
                    entry.RealtimeAttribute = attribute;
                }
                _attributes.Add(entry);
            }
        }

        public IEnumerable<ISQLDefinitionAttribute> GetAllAttributes()
        {
            // The nested tables' own Attributes are enough here, since GetAllNestedTables already
            // reaches every level. Each table's entries are therefore counted exactly once.
            // Evaluation is lazy, so the result reflects the tables at the moment it is
            // enumerated.
            return _attributes.Concat(GetAllNestedTables().SelectMany(t => t.Attributes));
        }

        public IEnumerable<SQLDefinitionTable> GetAllNestedTables()
        {
            // Yields in pre-order: a nested table A holding A1, followed by table B, gives A, A1,
            // B.
            foreach (var nested in _nestedTables)
            {
                yield return nested;
                foreach (var inner in nested.GetAllNestedTables())
                {
                    yield return inner;
                }
            }
        }

        /// <summary>Adds to the list the entries of this table and its nested tables that have a realtime attribute.</summary>
        public void AddRealtimeSQLDefinitionAttributes(List<ISQLDefinitionAttribute> attributes)
        {
            // Appends to the caller's list without clearing it, so calling it twice gives
            // duplicate entries.
            attributes.AddRange(GetAllAttributes().Where(a => a.RealtimeAttribute != null));
        }

        private IEnumerable<DatabaseTable> AllResolutionTables()
        {
            // This table's resolution table comes first, followed by those of the nested tables in
            // depth-first order; unset resolution tables are skipped.
            return new[] { _resolutionTable }.Concat(GetAllNestedTables().Select(t => t.ResolutionTable)).Where(t => t != null);
        }
    }
}
