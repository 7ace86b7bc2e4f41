using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// A document definition over SQL tables: the top table of the tree (its resolution table is
    /// the collection, its primary key the lookup key), offered to decisions like a document
    /// collection. The offer history nodes that dataflows add to its catalog have fixed IDs.
    /// </summary>
    [Serializable]
    public class SQLDatabaseDefinition : SQLDefinitionTableBase, IDocumentDefinition, IDatabaseResolution
    {
        public static readonly Guid DecisionStaticIDOfferHistory = new Guid("6eac84c7-3aa2-44d5-86e3-f0fe50577876");
        public static readonly Guid DecisionStaticIDOfferHistorySandbox = new Guid("7310ee08-ab94-4031-85f5-735b190b96b5");
        public const string DecisionStaticNameOfferHistory = "OfferHistory";
        public const string DecisionStaticNameOfferHistorySandbox = "OfferHistorySandbox";

        private string? _lookupKey;

        public override Type GetParentCollectionType() => typeof(SQLDatabaseDefinitions);

        /// <summary>Whether contact rules may be built from decisions on this definition.</summary>
        [SerializorProperty("ecr")]
        public bool EnableContactRules { get; set; }

        [SerializorProperty("afid")]
        public Guid? AttributeFolderID { get; set; }

        [SerializorProperty("def")]
        public bool IsDefault { get; set; }

        /// <summary>The path of the key element; by default the resolution table's primary key ("table.column").</summary>
        [SerializorProperty("lk")]
        public string LookupKey
        {
            get
            {
                if (string.IsNullOrEmpty(_lookupKey) && ResolutionTable?.PrimaryKeyColumn != null)
                {
                    return ResolutionTable.TableName + "." + ResolutionTable.PrimaryKeyColumn.ColumnName;
                }
                return _lookupKey ?? string.Empty;
            }
            set { _lookupKey = value; }
        }

        public Guid DatabaseID => ResolutionTable?.DatabaseID ?? Guid.Empty;

        public Database SourceDatabase => ResolutionTable?.SourceDatabase!;

        public string CollectionName => ResolutionTable?.TableName ?? string.Empty;

        public ObservableCollection<DatabaseKey> GetAdditionalDatabaseKeys() => new ObservableCollection<DatabaseKey>();

        public List<IDocumentDefinition> GetPersistedDefinitions(string opsConnection)
        {
            var defs = CollectionPersistence.GetObjectCollection<SQLDatabaseDefinitions>(opsConnection);
            return new List<IDocumentDefinition>(defs);
        }

        /// <summary>The tables add no decision items beyond their catalog's.</summary>
        public void AddAdditionalDecisionItems(ISessionPropertyHelper session, List<DecisionAttributeFactoryItem> attributes, DecisionAttributeFactoryItem parent)
        {
        }

        public bool SupportsContactRules => EnableContactRules;

        /// <summary>
        /// The name of the NLP model built from this definition's attributes (the search index, and
        /// the blob folder, data source and indexer named after it): one per client and definition,
        /// in the form a search index name takes (lower case letters, digits and dashes), with
        /// <paramref name="suffix"/> added, e.g. "{clientID}-{definitionID}".
        /// </summary>
        public string GetModelIndexName(Guid clientID, string suffix)
        {
            return $"{clientID:D}-{ID:D}{suffix}".ToLowerInvariant();
        }

        public List<Type> ParentCollectionTypes => new List<Type> { typeof(SQLDatabaseDefinitions) };
    }
}
