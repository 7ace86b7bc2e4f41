/*
 * Describes a definition table as a tree: each table has a parent definition, ordered attributes
 * and ordered nested tables. Lookup methods find attributes and tables by ID, static ID or
 * database name, with nullable results. Catalog methods build document-database catalog nodes
 * using a session helper.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping
{
    public interface ISQLDefinitionTable : ISerializor
    {
        ISQLDefinitionTable ParentTableDefinition { get; set; }

        DatabaseTable ResolutionTable { get; }

        DocumentDatabaseObject DocumentCatalog { get; }

        DocumentDatabaseObject GetCatalogWithSession(ISessionPropertyHelper session);

        /// <summary>
        /// Takes the same root, parent and session arguments as AddToDocumentCatalog, but also
        /// returns a catalog node.
        /// </summary>
        DocumentDatabaseObject GetDocumentCatalog(
            DocumentDatabaseObject rootNode,
            DocumentDatabaseObject parentNode,
            ISessionPropertyHelper session);

        /// <summary>
        /// ignoreParameters defaults to false. This lookup returns the interface type, whereas
        /// GetAttributeOnStaticID returns the concrete SQLDefinitionAttribute, though both look up
        /// by a Guid.
        /// </summary>
        ISQLDefinitionAttribute? GetAttributeOnID(Guid staticID, bool ignoreParameters = false);

        ISQLDefinitionAttribute? GetAttributeOnDatabaseName(string name);

        SQLDefinitionAttribute? GetAttributeOnStaticID(Guid attributeStaticID);

        DatabaseTable? GetTableOnID(Guid objectID);

        DatabaseTable? GetTableOnDatabaseName(string name);

        List<IAttribute> GetAttributesWithValues();

        void AddAttributes(List<IAttribute> attributes, bool realtime);

        IEnumerable<ISQLDefinitionAttribute> GetAllAttributes();

        IEnumerable<SQLDefinitionTable> GetAllNestedTables();

        void AddRealtimeSQLDefinitionAttributes(List<ISQLDefinitionAttribute> attributes);

        void AddToDocumentCatalog(
            DocumentDatabaseObject rootNode,
            DocumentDatabaseObject parentNode,
            ISessionPropertyHelper session);

        OrderedCollection<ISQLDefinitionAttribute> Attributes { get; set; }

        OrderedCollection<SQLDefinitionTable> NestedTableDefinitions { get; set; }
    }
}
