/*
 * Resolves an element name to a search field by looking it up in the stored collection of metadata
 * lists. The collection is loaded on the first lookup and kept for the lifetime of this loader.
 * Lists marked as rule parameter lists are skipped. The first matching item, compared
 * case-insensitively by database field name or by name, has its column data type mapped to a
 * search field type. Without a match the result is null.
 */
using System;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Interactions
{
    public class MetadataListLoader : MetadataLoaderBase
    {
        /// <summary>
        /// Caches the collection once it is loaded, so this instance does not see later changes in
        /// storage.
        /// </summary>
        private MetadataListsCollection _lists;

        public MetadataListLoader(string opsConnection)
            : base(opsConnection)
        {
        }
        /// <summary>
        /// Check if attribute exists within the metadata SerializationCollection.
        /// </summary>
        public override SearchField GetSearchField(string elementName)
        {
            try
            {
                if (_lists == null)
                {
                    _lists = CollectionPersistence.GetObjectCollection<MetadataListsCollection>(_opsConnection, false);
                }
                // Takes the first non-rule-parameter list, in collection order, that holds a
                // match. The null-conditional checks let items with a null DBFieldName or Name
                // simply not match.
                var metaItems = _lists.Where(l => !(l.IsRuleParameterList)).FirstOrDefault(l => l.FirstOrDefault(i => (i.DBFieldName?.Equals(elementName, StringComparison.InvariantCultureIgnoreCase) ?? false) || (i.Name?.Equals(elementName, StringComparison.InvariantCultureIgnoreCase) ?? false))!=null);
                if (metaItems != null)
                {
                    // Repeats the match inside the chosen list to get the item itself: the first
                    // item in list order whose DBFieldName or Name matches.
                    var metaItem = metaItems.FirstOrDefault(i => (i.DBFieldName?.Equals(elementName, StringComparison.InvariantCultureIgnoreCase) ?? false) || (i.Name?.Equals(elementName, StringComparison.InvariantCultureIgnoreCase) ?? false));
                    if (metaItem != null)
                    {
                        // FieldName and Name both use DBFieldName even when the match was on Name.
                        // For example, "email" matching an item named "Email" with column
                        // "cust_email" yields "cust_email".
                        var searchField = new SearchField
                        {
                            FieldName = metaItem.DBFieldName,
                            Name = metaItem.DBFieldName,
                            FieldDataType = FieldDataType.String
                        };
                        // String is the default, so character types and unknown types stay String.
                        switch (metaItem.DataType)
                        {
                            //Bigint, Int
                            case DatabaseObjects.ColumnDataType.BigInteger:
                            case DatabaseObjects.ColumnDataType.Integer:
                                searchField.FieldDataType = FieldDataType.Integer;
                                break;
                            //Float, Decimal
                            case DatabaseObjects.ColumnDataType.Decimal:
                            case DatabaseObjects.ColumnDataType.Double:
                                searchField.FieldDataType = FieldDataType.Decimal;
                                break;
                            //Date, DateTime
                            case DatabaseObjects.ColumnDataType.Date:
                            case DatabaseObjects.ColumnDataType.DateTime:
                                searchField.FieldDataType = FieldDataType.DateTime;
                                break;
                            case DatabaseObjects.ColumnDataType.Bool:
                                searchField.FieldDataType = FieldDataType.Boolean;
                                break;
                            //Char, nChar, Varchar, nVarchar, Text, nText
                            case DatabaseObjects.ColumnDataType.String:
                                break;
                            case DatabaseObjects.ColumnDataType.ReferenceList:
                                searchField.FieldDataType = FieldDataType.List;
                                break;
                            // ListReference maps to its own field type, distinct from
                            // ReferenceList, which maps to List.
                            case DatabaseObjects.ColumnDataType.ListReference:
                                searchField.FieldDataType = FieldDataType.ListReference;
                                break;
                            default:
                                break;
                        }
                        return searchField;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                // Logs the error under "Business Error", then rethrows with the original stack
                // trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
