/*
 * Builds the list of attributes a database decision rule offers, always taken from its cached
 * attribute list. For an ordinary list, each listed database attribute becomes a factory item
 * whose type follows the column's data type. For a document definition list, the definition's
 * catalog is walked recursively: visible elements become JSON items and embedded objects become
 * categories that hold them. Any other attribute source, or a missing lookup, yields an empty
 * list. Cloning copies the source setting and shares the same lookup object.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A realtime decision rule over database attributes. With the CachedAttributeList source its
    /// attributes are those of a cached attribute list (AttributesLookup): the listed database
    /// attributes, or for a document definition list the elements of the definition's catalog,
    /// offered as JSON items whose CustomDetails give the element's path (elementPath) and its
    /// JSON value type (valueType, a JTokenType name).
    /// </summary>
    [Serializable]
    public class DatabaseDecisionRule : DecisionRuleBase
    {
        [SerializorProperty("attSrc")]
        public DatabaseDecisionAttributeSource AttributeSource { get; set; }

        [SerializorProperty("attLk")]
        public DatabaseDecisionCachedAttributes? AttributesLookup { get; set; }

        public override bool IsDatabaseRule => true;

        /// <summary>The attributes of the cached list; CAL attributes need no session.</summary>
        public List<DecisionAttributeFactoryItem> GetAvailableRuleAttributes() => GetAvailableRuleAttributes(null!);

        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            var items = new List<DecisionAttributeFactoryItem>();
            // Only the CachedAttributeList source with a lookup present produces attributes.
            if (AttributeSource != DatabaseDecisionAttributeSource.CachedAttributeList || AttributesLookup == null)
            {
                return items;
            }
            // For a document definition the Attributes list is not read at all. A missing
            // definition or catalog gives an empty list.
            if (AttributesLookup.Source == CALSource.NoSQLDefinition)
            {
                DocumentDatabaseObject? catalog = AttributesLookup.NoSQLDefinition?.DocumentCatalog;
                if (catalog != null)
                {
                    AddDocumentItems(catalog, null, items);
                }
                return items;
            }
            foreach (DatabaseDecisionAttribute attribute in AttributesLookup.Attributes)
            {
                // Null entries, and entries with no attribute behind them, are skipped rather than
                // failing.
                if (attribute?.Attribute == null)
                {
                    continue;
                }
                var item = new DecisionAttributeFactoryItem
                {
                    ID = attribute.Attribute.ID,
                    Name = attribute.Attribute.Name,
                    Attribute = attribute.Attribute
                };
                // Decimal and Money get a fixed two decimal places, and DateTime is marked
                // IsDateTime. Every type not listed, Time among them, is offered as String.
                switch (attribute.Attribute.DataType)
                {
                    case ColumnDataType.Integer:
                    case ColumnDataType.BigInteger:
                        item.ItemType = FactoryItemType.Numeric;
                        break;
                    case ColumnDataType.Decimal:
                    case ColumnDataType.Money:
                        item.ItemType = FactoryItemType.Numeric;
                        item.NumberOfDecimalPlaces = 2;
                        break;
                    case ColumnDataType.Date:
                        item.ItemType = FactoryItemType.Date;
                        break;
                    case ColumnDataType.DateTime:
                        item.ItemType = FactoryItemType.Date;
                        item.IsDateTime = true;
                        break;
                    case ColumnDataType.Bool:
                        item.ItemType = FactoryItemType.Boolean;
                        break;
                    default:
                        item.ItemType = FactoryItemType.String;
                        break;
                }
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// The visible elements of a catalog object as JSON items; each embedded object adds a
        /// category (holding its items as Children) followed by its items.
        /// </summary>
        private static void AddDocumentItems(DocumentDatabaseObject documentObject, DecisionAttributeFactoryItem? parent, List<DecisionAttributeFactoryItem> items)
        {
            foreach (DocumentElement element in documentObject.Elements)
            {
                // An element with no path is skipped, because its path is the elementPath that
                // identifies it in CustomDetails.
                if (element.IsHidden || string.IsNullOrWhiteSpace(element.PathName))
                {
                    continue;
                }
                // The shown name falls back from DisplayName to Name to PathName; an element with
                // only the path "address.city" is shown as "address.city".
                var item = new DecisionAttributeFactoryItem
                {
                    ID = element.Id,
                    Name = element.DisplayName ?? element.Name ?? element.PathName,
                    ItemType = FactoryItemType.JSON,
                    Parent = parent,
                    CustomDetails = new XElement("CustomDetails",
                        new XAttribute("elementPath", element.PathName),
                        new XAttribute("valueType", ToJsonValueType(element.DataType)))
                };
                // Top-level items have no parent and go only into the flat list. Nested items also
                // go into their category's Children, so each item appears in both places.
                parent?.Children?.Add(item);
                items.Add(item);
            }
            // The flat list is depth-first: an object's own elements come first, then each
            // embedded category followed by its contents.
            foreach (DocumentDatabaseObject embedded in documentObject.EmbeddedObjects)
            {
                // IgnoreForCatalog leaves out the embedded object and everything nested in it.
                if (embedded.IgnoreForCatalog)
                {
                    continue;
                }
                var category = new DecisionAttributeFactoryItem
                {
                    ID = embedded.Id,
                    Name = embedded.DisplayName ?? embedded.Name ?? string.Empty,
                    IsCategory = true,
                    Parent = parent,
                    Children = new List<DecisionAttributeFactoryItem>()
                };
                parent?.Children?.Add(category);
                items.Add(category);
                // The recursion goes as deep as the catalog's nesting.
                AddDocumentItems(embedded, category, items);
            }
        }

        /// <summary>The JTokenType name of a column type (String for the types JSON has no token for).</summary>
        private static string ToJsonValueType(ColumnDataType dataType)
        {
            switch (dataType)
            {
                case ColumnDataType.Integer:
                case ColumnDataType.BigInteger:
                    return "Integer";
                case ColumnDataType.Decimal:
                case ColumnDataType.Money:
                    return "Float";
                case ColumnDataType.Bool:
                    return "Boolean";
                case ColumnDataType.Date:
                case ColumnDataType.DateTime:
                    return "Date";
                // Time maps to the TimeSpan token name; any type not listed becomes String.
                case ColumnDataType.Time:
                    return "TimeSpan";
                default:
                    return "String";
            }
        }

        protected override IDecisionRule CreateClone()
        {
            // The clone shares the same AttributesLookup object, so a change to that lookup shows
            // in both rules.
            return new DatabaseDecisionRule
            {
                AttributeSource = AttributeSource,
                AttributesLookup = AttributesLookup
            };
        }
    }
}
