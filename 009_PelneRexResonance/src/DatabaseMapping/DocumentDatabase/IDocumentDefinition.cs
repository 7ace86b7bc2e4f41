/*
 * Declares a document collection definition that is serialized as a collection item and ordered.
 * It exposes its catalog, source database, collection name and keys, and hooks for adding decision
 * attributes.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Order;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    public interface IDocumentDefinition : ISerializationCollectionItem, IOrderedObject
    {
        DocumentDatabaseObject DocumentCatalog { get; }
        /// <summary>
        /// Returns the catalog for a given session helper, whereas DocumentCatalog takes no
        /// session.
        /// </summary>
        DocumentDatabaseObject GetCatalogWithSession(ISessionPropertyHelper session);
        string LookupKey { get; }
        Guid DatabaseID { get; }
        Database SourceDatabase { get; }
        string CollectionName { get; }
        /// <summary>
        /// The only settable member of this interface; all others are read-only.
        /// </summary>
        Guid? AttributeFolderID { get; set; }
        ObservableCollection<DatabaseKey> GetAdditionalDatabaseKeys();
        List<IDocumentDefinition> GetPersistedDefinitions(string opsConnection);
        /// <summary>
        /// Adds items to the caller's attributes list and passes parent along with them.
        /// </summary>
        void AddAdditionalDecisionItems(ISessionPropertyHelper session, List<DecisionAttributeFactoryItem> attributes, DecisionAttributeFactoryItem parent);
        bool SupportsContactRules { get; }
        List<Type> ParentCollectionTypes { get; }
        bool IsDefault { get; }
    }
}
