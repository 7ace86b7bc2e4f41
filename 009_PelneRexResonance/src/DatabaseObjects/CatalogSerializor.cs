using System.IO;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// A database catalog as the catalog download (GET api/FileStream/Catalog/{databaseID}) streams it: a root element
    /// holding each table in the serialized form of the project's serializor. The server route is not given in this
    /// program; this reads that form.
    /// </summary>
    public class CatalogSerializor
    {
        private readonly DatabaseTableCollection _tables;

        private CatalogSerializor(DatabaseTableCollection tables)
        {
            _tables = tables;
        }

        /// <summary>
        /// Reads a catalog from the whole of a downloaded stream (rewound first: callers hand it over at its end).
        /// </summary>
        public static CatalogSerializor Deserialize(Stream stream)
        {
            stream.Position = 0;
            var root = XElement.Load(stream);
            var tables = new DatabaseTableCollection();
            tables.AddRange(root.Elements().Select(element => Deserializor.Deserialize<DatabaseTable>(element)));
            return new CatalogSerializor(tables);
        }

        /// <summary>The catalogued tables.</summary>
        public DatabaseTableCollection GetTables()
        {
            return _tables;
        }
    }
}
