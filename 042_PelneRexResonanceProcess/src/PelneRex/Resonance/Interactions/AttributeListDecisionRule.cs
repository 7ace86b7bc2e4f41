/*
 * Defines a decision rule whose available attributes come from one chosen attribute list.
 * Assigning that list raises change and validation notifications, then pushes the same list into
 * every nested group rule of this type, recursively, except while deserializing.
 * GetChannelAvailableAttributes turns each item of the list into a factory item. It maps the
 * column data type to a numeric, date, list or free-text field and fills predefined values from a
 * constrained value list or a loaded managed list. Validation reports a missing list, and refresh
 * collection adds the managed lists of the attributes that are not yet loaded to those the base
 * class returns.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// Decision rule that overrides the base rule's attribute source, cloning, validation and
    /// managed-list refresh so that all of them work from the assigned attribute list.
    /// </summary>
    public class AttributeListDecisionRule : DecisionRuleBase
    {
        /// <summary>
        /// A null value means no list has been chosen: ValidationIssues reports it, and
        /// GetChannelAvailableAttributes returns an empty list for it.
        /// </summary>
        private MetaItems _attributeList;
        /// <summary>
        /// Serialized under the key "aLst"; the attribute also marks the property as updatable from
        /// the session.
        /// </summary>
        [SerializorProperty("aLst", IsUpdatableFromSession = true)]
        public MetaItems AttributeList 
        {
            get
            {
                return _attributeList;
            }
            set
            {
                // Assigning the list the rule already holds returns here, so a repeated assignment
                // raises no notifications and starts no propagation.
                if (_attributeList == value)
                {
                    return;
                }

                _attributeList = value;
                RaisePropertyChanged("AttributeList");
                ValidationStateChanged();

                // Propagation runs after this rule's own notifications, so nested rules are
                // updated only once this rule already holds the new list.
                PropogateChangesToNestedGroups();
            }
        }

        /// <summary>
        /// Walks the direct DecisionItems and then recurses through each nested rule. The child's
        /// setter propagates only when its list actually changes, so the explicit call below still
        /// reaches deeper groups when a child already held this list.
        /// </summary>
        protected void PropogateChangesToNestedGroups()
        {
            // While the rule is being deserialized nothing is pushed down, so lists that were
            // loaded for nested rules are not overwritten during the load.
            if (!IsDeserializing)
            {
                if (DecisionItems != null)
                {
                    // Picks only associations that are groups and whose rule is itself an
                    // AttributeListDecisionRule; every other decision item is left alone.
                    var decisionRules = from i in this.DecisionItems
                              where i is DecisionRuleAssociation && (i as DecisionRuleAssociation).IsGroup && (i as DecisionRuleAssociation).DecisionRule is AttributeListDecisionRule
                              select (i as DecisionRuleAssociation).DecisionRule as AttributeListDecisionRule;

                    foreach (var decisionRule in decisionRules)
                    {
                        // The assignment goes through the nested rule's setter, so that rule
                        // raises its own change and validation notifications.
                        decisionRule.AttributeList = _attributeList;

                        decisionRule.PropogateChangesToNestedGroups();
                    }
                }
            }
        }

        public override string SubTypeName
        {
            get { return "Attribute list"; }
        }

        /// <summary>
        /// The clone gets the same list reference through the property setter, not a copy of the
        /// list.
        /// </summary>
        protected override IDecisionRule CreateClone()
        {
            return new AttributeListDecisionRule()
            {
                AttributeList = this._attributeList
            };
        }

        /// <summary>
        /// Builds one factory item per meta item, in list order; a null list gives an empty result
        /// rather than an error.
        /// </summary>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            try
            {
                List<DecisionAttributeFactoryItem> items = new List<DecisionAttributeFactoryItem>();
                if (_attributeList == null)
                {
                    return items;
                }
                foreach (IMetaItem metaItem in _attributeList)
                {
                    // ParameterNameOverride takes the database field name, so the item is
                    // addressed by its column name rather than by its display Name.
                    DecisionAttributeFactoryItem item = new DecisionAttributeFactoryItem()
                    {
                        Name = metaItem.Name,
                        Description = metaItem.Description,
                        ID = metaItem.ID,
                        ParameterNameOverride = metaItem.DBFieldName
                    };

                    // Types not listed here, such as String or Bool, fall to the default
                    // and become free-text fields.
                    switch (metaItem.DataType)
                    {
                        //Int, Bigint
                        case DatabaseObjects.ColumnDataType.Integer:
                        case DatabaseObjects.ColumnDataType.BigInteger:
                            // Whole-number columns become numeric with 0 decimal places; for
                            // example, a BigInteger attribute yields a Numeric item with
                            // NumberOfDecimalPlaces 0.
                            item.ItemType = FactoryItemType.Numeric;
                            item.NumberOfDecimalPlaces = 0;
                            break;
                        //Decimal, Float
                        case DatabaseObjects.ColumnDataType.Decimal:
                        case DatabaseObjects.ColumnDataType.Double:
                            // Decimal and Double columns are numeric with 2 decimal places.
                            item.ItemType = FactoryItemType.Numeric;
                            item.NumberOfDecimalPlaces = 2;
                            break;
                        //Date, DateTime
                        case DatabaseObjects.ColumnDataType.Date:
                        case DatabaseObjects.ColumnDataType.DateTime:
                            // Dates stay String-typed items, flagged by IsDateTime rather than
                            // given a numeric or date item type.
                            item.ItemType = FactoryItemType.String;
                            item.IsDateTime = true;
                            break;
                        case DatabaseObjects.ColumnDataType.ReferenceList:
                            // ReferenceList attributes become list fields and get no predefined
                            // values here.
                            item.ItemType = FactoryItemType.ListField;
                            break;
                        default:
                            item.ItemType = FactoryItemType.String;
                            // A basic item that is constrained by a non-null value list takes its
                            // non-null values as strings, then breaks, so the managed-list branch
                            // below is skipped. A constrained item with a null list falls through
                            // to that branch instead.
                            if (metaItem is MetaItemBasic)
                            {
                                if ((metaItem as MetaItemBasic).IsConstrainedByList && (metaItem as MetaItemBasic).ConstrainedValueList != null)
                                {
                                    foreach (ContrainedValueItem value in (metaItem as MetaItemBasic).ConstrainedValueList)
                                    {
                                        if (value.Value != null)
                                        {
                                            item.PreDefinedValues.Add(value.Value.ToString());
                                        }
                                    }
                                    break;
                                }
                            }
                            // Values are read from a managed list only when it is already loaded;
                            // an unloaded list leaves PreDefinedValues empty, and null entries are
                            // skipped.
                            if (metaItem is MetaItemManagedList && (metaItem as MetaItemManagedList).IsListLoaded)
                            {
                                foreach (ListItem value in (metaItem as MetaItemManagedList).List.LatestList)
                                {
                                    if (value.Value != null)
                                    {
                                        item.PreDefinedValues.Add(value.Value.ToString());
                                    }
                                }
                            }
                            break;
                    }
                    items.Add(item);
                }
                return items;
            }
            catch (Exception ex)
            {
                // Logs the error under "Business Error", then rethrows with `throw;`, which keeps
                // the original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Extends the base issues with one more check: choosing no attribute list counts
                // as an issue.
                List<string> issues = base.ValidationIssues;
                if (_attributeList == null)
                {
                    issues.Add(ValidationIssue.PleaseChooseAnAttributeList());
                }
                return issues;
            }
        }

        /// <summary>
        /// Adds to the base list each managed list of the attributes that is non-null, not yet
        /// present and still NotLoaded. A list shared by several attributes is therefore added
        /// once.
        /// </summary>
        public override List<PelneRex.Shared.Storage.ICustomList> GetManagedListsForRefresh()
        {
            try
            {
                List<ICustomList> lists = base.GetManagedListsForRefresh();
                if (_attributeList != null)
                {
                    foreach (var parameter in _attributeList)
                    {
                        if (parameter is MetaItemManagedList)
                        {
                            var list = (parameter as MetaItemManagedList).List;
                            if (list != null && !lists.Contains(list) && list.LoadStatus == ListState.NotLoaded)
                            {
                                lists.Add(list);
                            }
                        }
                    }
                }
                return lists;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
