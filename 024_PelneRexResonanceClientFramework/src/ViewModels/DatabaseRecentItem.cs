/*
 * Represents a database table or column as an entry in the recent items list, and turns it into
 * XML and back. An entry is made from a live catalog item, or rebuilt from XML by looking the
 * table up again in the session's catalog by database ID, schema and table name. Setting
 * DatabaseItem also sets the display Name, and Equals and GetHashCode let the list spot repeat
 * entries.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Utilities;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A database table or column in the recent items list. Two entries for the same table (or
    /// column) of the same database are equal, with schema, table and column names compared
    /// without regard to case.
    /// </summary>
    public class DatabaseRecentItem : RecentItem
    {
        private IDatabaseCatalogItem _databaseItem;

        /// <summary>
        /// Name is filled by the DatabaseItem setter; DateAdded is the local time of creation.
        /// </summary>
        public DatabaseRecentItem(RecentItems parentItems, IDatabaseCatalogItem databaseCatalogItem)
            : base(parentItems)
        {
            DatabaseItem = databaseCatalogItem;
            DateAdded = DateTime.Now;
        }

        public DatabaseRecentItem(RecentItems parentItems, XElement element, ClientSession session)
            : base(parentItems)
        {
            LoadFromXML(element, session);
        }

        public IDatabaseCatalogItem DatabaseItem
        {
            get => _databaseItem;
            set
            {
                if (_databaseItem != value)
                {
                    _databaseItem = value;
                    RaisePropertyChanged(nameof(DatabaseItem));
                    // Name follows the item's type: the table or column name, and empty text for
                    // any other item or for null.
                    Name = _databaseItem switch
                    {
                        DatabaseTable table => table.Name,
                        DatabaseColumn column => column.Name,
                        _ => string.Empty
                    };
                }
            }
        }

        /// <summary>
        /// An entry whose table was not found in the catalog has a null item and cannot be added.
        /// </summary>
        public override bool CanAdd()
        {
            return DatabaseItem is DatabaseTable || DatabaseItem is DatabaseColumn;
        }

        public void LoadFromXML(XElement element, ClientSession session)
        {
            // The element name check ignores case; a null session ends in the same exception as a
            // wrong element name.
            if (session != null && element.Name.LocalName.Equals("DatabaseRecentItem", StringComparison.InvariantCultureIgnoreCase))
            {
                // DatabaseID is required: a missing attribute throws on .Value, and text that is
                // not a GUID throws FormatException.
                var databaseID = new Guid(element.Attribute("DatabaseID").Value);
                var schemaName = XMLHelper.GetAttributeValue(element, "SchemaName");
                var tableName = XMLHelper.GetAttributeValue(element, "TableName");
                // Schema and table match ignoring case and the first hit wins; when nothing
                // matches, the table is null, and so is any column looked up in it.
                var databaseTable = session.GetCatalog(databaseID)
                    .FirstOrDefault(item => item.Schema.Equals(schemaName, StringComparison.InvariantCultureIgnoreCase) && item.TableName.Equals(tableName, StringComparison.InvariantCultureIgnoreCase));

                // This comparison is case-sensitive; any other value, or no value at all, loads a
                // table.
                if (XMLHelper.GetAttributeValue(element, "DatabaseItemType") == "Column")
                {
                    DatabaseItem = databaseTable?.GetColumn(XMLHelper.GetAttributeValue(element, "ColumnName"));
                }
                else
                {
                    DatabaseItem = databaseTable;
                }

                // XAttribute writes a DateTime in XML date-time form, which DateTime.Parse reads
                // back; a missing attribute throws.
                DateAdded = DateTime.Parse(element.Attribute("DateAdded").Value);
            }
            else
            {
                throw ViewModelPelneRexException.XMLElementMustBeDatabaseRecentItemToLoadADatabaseRecentItem();
            }
        }

        /// <summary>
        /// Only tables and columns produce XML. Any other item, or none, returns null, and any
        /// failure while building is wrapped in a ViewModelPelneRexException.
        /// </summary>
        public override XElement GetXML()
        {
            try
            {
                if (DatabaseItem is DatabaseTable table)
                {
                    return new XElement("DatabaseRecentItem",
                        new XAttribute("DatabaseItemType", "Table"),
                        new XAttribute("DatabaseID", table.DatabaseID),
                        new XAttribute("SchemaName", table.Schema),
                        new XAttribute("TableName", table.TableName),
                        new XAttribute("DateAdded", DateAdded));
                }

                if (DatabaseItem is DatabaseColumn column)
                {
                    return new XElement("DatabaseRecentItem",
                        new XAttribute("DatabaseItemType", "Column"),
                        new XAttribute("DatabaseID", column.DatabaseID),
                        new XAttribute("SchemaName", column.Schema),
                        new XAttribute("TableName", column.TableName),
                        new XAttribute("ColumnName", column.ColumnName),
                        new XAttribute("DateAdded", DateAdded));
                }

                return null;
            }
            catch (Exception e)
            {
                throw ViewModelPelneRexException.FailedToRetrieveTheXMLForTheDatabaseRecentItem(e);
            }
        }

        /// <summary>
        /// A table and a column never compare equal, and an entry whose item is neither a table nor
        /// a column, for instance null, equals nothing.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DatabaseRecentItem other)
            {
                if (DatabaseItem is DatabaseTable table && other.DatabaseItem is DatabaseTable otherTable)
                {
                    return table.DatabaseID == otherTable.DatabaseID
                        && string.Equals(table.Schema, otherTable.Schema, StringComparison.InvariantCultureIgnoreCase)
                        && string.Equals(table.TableName, otherTable.TableName, StringComparison.InvariantCultureIgnoreCase);
                }
                if (DatabaseItem is DatabaseColumn column && other.DatabaseItem is DatabaseColumn otherColumn)
                {
                    return column.DatabaseID == otherColumn.DatabaseID
                        && string.Equals(column.Schema, otherColumn.Schema, StringComparison.InvariantCultureIgnoreCase)
                        && string.Equals(column.TableName, otherColumn.TableName, StringComparison.InvariantCultureIgnoreCase)
                        && string.Equals(column.ColumnName, otherColumn.ColumnName, StringComparison.InvariantCultureIgnoreCase);
                }
            }
            return false;
        }

        /// <summary>
        /// Hashes the lower-cased Name, so entries that are equal under the case-insensitive Equals
        /// hash alike. Example: tables Orders and ORDERS in one database both hash as orders;
        /// same-named tables in other databases collide but stay unequal.
        /// </summary>
        public override int GetHashCode()
        {
            return (Name ?? string.Empty).ToLowerInvariant().GetHashCode();
        }
    }
}
