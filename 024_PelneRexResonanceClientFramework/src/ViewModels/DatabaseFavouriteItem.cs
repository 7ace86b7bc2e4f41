/*
 * Represents a favourite that points at a database table or column. It keeps the catalog item
 * together with a display name and a type string derived from it. An item is built either from a
 * live catalog item stamped with the current time, or from a DatabaseFavouriteItem XML element by
 * finding the table again in the session's catalog for the stored database ID. GetXML writes the
 * element that LoadFromXML reads back, with "Table" or "Column" as the type attribute. Equals
 * compares database ID, schema, table and, for columns, column name; the owning collection uses it
 * to replace an existing favourite when the same item is added again.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Utilities;
using System;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// This class contains the database favourite items functionality
    /// </summary>
    public class DatabaseFavouriteItem : FavouriteItem
    {
        #region Fields
        /// <summary>
        /// Set only through DatabaseItem, so that Name and DatabaseItemType stay in step with it.
        /// </summary>
        private IDatabaseCatalogItem _databaseItem;
        /// <summary>
        /// Holds "DatabaseTable", "DatabaseColumn" or an empty string, as chosen by the
        /// DatabaseItem setter; these differ from the "Table" and "Column" values written to XML.
        /// </summary>
        private string _databaseItemType;
        #endregion
        #region Constructors
        public DatabaseFavouriteItem(FavouriteItems parentItems, IDatabaseCatalogItem databaseCatalogItem)
			:base(parentItems)
        {
            DatabaseItem = databaseCatalogItem;
            // The collection trims the oldest DateAdded first, so a favourite added just now is
            // the last to be dropped.
            DateAdded = DateTime.Now;
        }

        public DatabaseFavouriteItem(FavouriteItems parentItems, XElement element, ClientSession session)
			:base(parentItems)
        {
            // DateAdded comes from the element rather than the clock, so a reloaded favourite
            // keeps its place in the trimming order; an element or session that does not qualify
            // throws UserException.
            LoadFromXML(element, session);
        }
        #endregion
        #region Properties
        public IDatabaseCatalogItem DatabaseItem
        {
            get { return _databaseItem; }
            set
            {
                // Assigning the same instance does nothing, so no notification or name update
                // happens.
                if (_databaseItem != value)
                {
                    _databaseItem = value;

                    RaisePropertyChanged("DatabaseItem");
                    // Name and type come from the concrete class; null, or any other
                    // IDatabaseCatalogItem, falls through to empty strings, as after a LoadFromXML
                    // lookup that found nothing.
                    if (_databaseItem is DatabaseTable)
                    {
                        Name = (_databaseItem as DatabaseTable).Name;
                        DatabaseItemType = "DatabaseTable";
                    }
                    else if (_databaseItem is DatabaseColumn)
                    {
                        Name = (_databaseItem as DatabaseColumn).Name;
                        DatabaseItemType = "DatabaseColumn";
                    }
                    else
                    {
                        Name = string.Empty;
                        DatabaseItemType = string.Empty;
                    }
                }
            }
        }

        public string DatabaseItemType
        {
            get { return _databaseItemType; }
            set
            {
                if (_databaseItemType != value)
                {
                    _databaseItemType = value;
                    RaisePropertyChanged("DatabaseItemType");
                }
            }
        }

        /// <summary>
        /// Hashes the table or column Name when it is non-empty, otherwise uses the base hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (DatabaseItem is DatabaseTable && !string.IsNullOrEmpty((DatabaseItem as DatabaseTable).Name))
            {
                return (DatabaseItem as DatabaseTable).Name.GetHashCode();
            }
            else if (DatabaseItem is DatabaseColumn && !string.IsNullOrEmpty((DatabaseItem as DatabaseColumn).Name))
            {
                return (DatabaseItem as DatabaseColumn).Name.GetHashCode();
            }

            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Both sides must hold the same kind of item, so a table favourite never equals a
            // column favourite, and anything that is not a DatabaseFavouriteItem gives false.
            // Names compare ignoring case: with equal database IDs, schema "dbo" and table
            // "Orders" match "DBO" and "orders".
            if (DatabaseItem is DatabaseTable && obj is DatabaseFavouriteItem && (obj as DatabaseFavouriteItem).DatabaseItem is DatabaseTable)
            {
                return (DatabaseItem as DatabaseTable).DatabaseID == ((obj as DatabaseFavouriteItem).DatabaseItem as DatabaseTable).DatabaseID &&
                    (DatabaseItem as DatabaseTable).Schema.Equals(((obj as DatabaseFavouriteItem).DatabaseItem as DatabaseTable).Schema, StringComparison.InvariantCultureIgnoreCase) &&
                    (DatabaseItem as DatabaseTable).TableName.Equals(((obj as DatabaseFavouriteItem).DatabaseItem as DatabaseTable).TableName, StringComparison.InvariantCultureIgnoreCase);
            }
            else if (DatabaseItem is DatabaseColumn && obj is DatabaseFavouriteItem && (obj as DatabaseFavouriteItem).DatabaseItem is DatabaseColumn)
            {
                return (DatabaseItem as DatabaseColumn).DatabaseID == ((obj as DatabaseFavouriteItem).DatabaseItem as DatabaseColumn).DatabaseID &&
                    (DatabaseItem as DatabaseColumn).Schema.Equals(((obj as DatabaseFavouriteItem).DatabaseItem as DatabaseColumn).Schema, StringComparison.InvariantCultureIgnoreCase) &&
                    (DatabaseItem as DatabaseColumn).TableName.Equals(((obj as DatabaseFavouriteItem).DatabaseItem as DatabaseColumn).TableName, StringComparison.InvariantCultureIgnoreCase) &&
                    (DatabaseItem as DatabaseColumn).ColumnName.Equals(((obj as DatabaseFavouriteItem).DatabaseItem as DatabaseColumn).ColumnName, StringComparison.InvariantCultureIgnoreCase);
            }

            // Also reached when this DatabaseItem is null, so such a favourite equals nothing, not
            // even itself.
            return false;
        }

        #endregion
        #region Methods
        public override bool CanAdd()
        {
            // Every database favourite passes the collection's allowed-item check.
            return true;
        }

        public void LoadFromXML(XElement element, ClientSession session)
        {
            // The name test ignores case; a null session fails the same test and gets the same
            // UserException as a wrongly named element.
            if (session != null && element.Name != null && !string.IsNullOrEmpty(element.Name.LocalName) && element.Name.LocalName.Equals("DatabaseFavouriteItem", StringComparison.InvariantCultureIgnoreCase))
            {
                string databaseItemType = XMLHelper.GetAttributeValue(element, "DatabaseItemType");
                // The DatabaseID attribute is read directly, so a missing attribute or a value
                // that is not a GUID throws here.
                var databaseID = new Guid(element.Attribute("DatabaseID").Value);
                var schemaName = XMLHelper.GetAttributeValue(element, "SchemaName");
                var tableName = XMLHelper.GetAttributeValue(element, "TableName");
                var databaseCatalog = session.GetCatalog(databaseID);

                // If no table in the catalog matches, databaseTable is null and a table or column
                // favourite is left with a null DatabaseItem and an empty name.
                var databaseTable = databaseCatalog.Where(item => item.Schema.Equals(schemaName, StringComparison.InvariantCultureIgnoreCase) && item.TableName.Equals(tableName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                // Only the exact string "Column" selects a column; any other value, including a
                // missing attribute, loads the table itself.
                if (databaseItemType == "Column")
                {
                    var columnName = XMLHelper.GetAttributeValue(element, "ColumnName");
                    DatabaseItem = databaseTable != null ? databaseTable.GetColumn(columnName) : null;
                }
                else
                {
                    DatabaseItem = databaseTable;
                }

                // Parses the text that GetXML wrote through XAttribute.
                DateAdded = DateTime.Parse(element.Attribute("DateAdded").Value);
            }
            else
            {
                throw new UserException("XML Element must be Database Favourite Item to load a Database Favourite Item");
            }
        }

        public override XElement GetXML()
        {
            try
            {
                DatabaseTable databaseTable = DatabaseItem as DatabaseTable;
                if (databaseTable != null)
                {
                    return new XElement("DatabaseFavouriteItem", new XAttribute("DatabaseItemType", "Table"),
                                                                 new XAttribute("DatabaseID", databaseTable.DatabaseID),
                                                                 new XAttribute("SchemaName", databaseTable.Schema),
                                                                 new XAttribute("TableName", databaseTable.TableName),
                                                                 new XAttribute("DateAdded", DateAdded)
                                                                 );
                }

                DatabaseColumn databaseColumn = DatabaseItem as DatabaseColumn;
                if (databaseColumn != null)
                {
                    return new XElement("DatabaseFavouriteItem", new XAttribute("DatabaseItemType", "Column"),
                                                                 new XAttribute("DatabaseID", databaseColumn.DatabaseID),
                                                                 new XAttribute("SchemaName", databaseColumn.Schema),
                                                                 new XAttribute("TableName", databaseColumn.TableName),
                                                                 new XAttribute("ColumnName", databaseColumn.ColumnName),
                                                                 new XAttribute("DateAdded", DateAdded)
                                                                 );
                }

                // A DatabaseItem that is neither a table nor a column, including null, yields no
                // element.
                return null;
            }
            catch (Exception e)
            {
                // Any failure while building attributes, such as a null schema or table name,
                // which XAttribute rejects, is rethrown as UserException with the cause attached.
                throw new UserException("Failed to retrieve XML for the database favourite items", e);
            }
        }



        #endregion

    }
}
