using Newtonsoft.Json;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// A document collection of a document database: its name, the database it lives in, its
    /// lookup key and its catalog, kept as JSON (a DocumentDatabaseObject).
    /// </summary>
    [Serializable]
    public class DocumentDatabaseDefinition : SerializationCollectionItem, IDocumentDefinition, IDatabaseResolution
    {
        private string? _jsonDocumentDefinition;
        private DocumentDatabaseObject? _catalog;

        public override Type GetParentCollectionType() => typeof(DocumentDatabaseDefinitions);

        public override bool HasDependentObject(ISerializationCollectionItem depObj) => false;

        [SerializorProperty("cn")]
        public string CollectionName { get; set; } = string.Empty;

        [SerializorProperty("lk")]
        public string LookupKey { get; set; } = string.Empty;

        [SerializorProperty("dbid")]
        public Guid DatabaseID { get; set; }

        /// <summary>The database the collection lives in, when it has been resolved.</summary>
        public Database SourceDatabase { get; set; } = null!;

        [SerializorProperty("afid")]
        public Guid? AttributeFolderID { get; set; }

        [SerializorProperty("def")]
        public bool IsDefault { get; set; }

        /// <summary>The catalog as JSON; setting it drops the catalog read from the old text.</summary>
        [SerializorProperty("jdd")]
        public string? JSONDocumentDefinition
        {
            get { return _jsonDocumentDefinition; }
            set
            {
                _jsonDocumentDefinition = value;
                _catalog = null;
                RaisePropertyChanged("JSONDocumentDefinition");
            }
        }

        /// <summary>The catalog read from JSONDocumentDefinition (null when there is none).</summary>
        public DocumentDatabaseObject DocumentCatalog
        {
            get
            {
                if (_catalog == null && !string.IsNullOrEmpty(_jsonDocumentDefinition))
                {
                    _catalog = JsonConvert.DeserializeObject<DocumentDatabaseObject>(_jsonDocumentDefinition);
                }
                return _catalog!;
            }
        }

        public DocumentDatabaseObject GetCatalogWithSession(ISessionPropertyHelper session) => DocumentCatalog;

        public ObservableCollection<DatabaseKey> GetAdditionalDatabaseKeys() => new ObservableCollection<DatabaseKey>();

        public List<IDocumentDefinition> GetPersistedDefinitions(string opsConnection)
        {
            var defs = CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(opsConnection);
            return new List<IDocumentDefinition>(defs);
        }

        /// <summary>A plain collection adds no decision items beyond its catalog's.</summary>
        public void AddAdditionalDecisionItems(ISessionPropertyHelper session, List<DecisionAttributeFactoryItem> attributes, DecisionAttributeFactoryItem parent)
        {
        }

        public bool SupportsContactRules => true;

        public List<Type> ParentCollectionTypes => new List<Type> { typeof(DocumentDatabaseDefinitions) };
    }
}
