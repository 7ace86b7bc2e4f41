/*
 * A decision rule whose attribute choices depend on whether a dynamic asset is attached. Setting
 * DynamicContent moves the OnSave subscription to the new asset, raises change notices, refreshes
 * DynamicContentFileName on every DecisionAttributeContent item and re-runs validation. Each later
 * save of the asset also re-runs validation. GetChannelAvailableAttributes offers context-based
 * factory items when no asset is set and file-based ones otherwise. CreateNewDecisionAttribute
 * reads the XML markers on those items to build a content attribute that selects either on a
 * numeric index or on response text.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class ContentDecisionRule : DecisionRuleBase
    {
        /// <summary>
        /// Only the DynamicContent setter changes this field, so the OnSave subscription always
        /// belongs to the asset held here.
        /// </summary>
        private IWebDynamicContent _dynamicContent;

        [SerializorProperty("dynC", IsDynamic = true)]
        public IWebDynamicContent DynamicContent
        {
            get
            {
                return _dynamicContent;
            }
            set
            {
                // Assigning the same asset again skips the unsubscribe and resubscribe, the
                // notifications and the revalidation.
                if (_dynamicContent == value)
                {
                    return;
                }
                if (_dynamicContent != null)
                {
                    // The old asset's handler is detached, so its saves no longer reach this rule.
                    _dynamicContent.OnSave -= new EventHandler(_DynamicContent_OnSave);
                }
                _dynamicContent = value;
                this.RaisePropertyChanged("DynamicContent");
                if (_dynamicContent != null)
                {
                    // The handler is attached after the assignment, so only the current asset's
                    // saves call _DynamicContent_OnSave.
                    _dynamicContent.OnSave += new EventHandler(_DynamicContent_OnSave);
                }
                if (this.DecisionItems != null)
                {
                    // The file name each content attribute shows comes from this asset, so each
                    // one is made to raise that property's change again.
                    foreach (var item in this.DecisionItems)
                    {
                        if (item is DecisionAttributeContent)
                        {
                            (item as DecisionAttributeContent).ForcePropertyChange("DynamicContentFileName", false);
                        }
                    }
                }
                // ValidationIssues looks at the realtime flag of whichever asset is now set, so
                // the validation state is refreshed after every swap, including a swap to null.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// A save can change the asset's IsRealtimeDynamicEnabled, which ValidationIssues reports
        /// on.
        /// </summary>
        void _DynamicContent_OnSave(object sender, EventArgs e)
        {
            this.ValidationStateChanged();
        }

        public override string SubTypeName
        {
            get
            {
                return "Content decision";
            }
        }

        /// <summary>
        /// This adds at most one issue to the base list: when an asset is attached and is not
        /// realtime-enabled. With no asset, nothing is added.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var validationIssues = base.ValidationIssues;

                if (_dynamicContent != null && !_dynamicContent.IsRealtimeDynamicEnabled)
                {
                    validationIssues.Add(ValidationIssue.TheSelectedDynamicAssetIsInvalidForRealtimeDecisions());
                }

                return validationIssues;
            }
        }

        /// <summary>
        /// This returns a new ContentDecisionRule with no DynamicContent set.
        /// </summary>
        protected override IDecisionRule CreateClone()
        {
            return new ContentDecisionRule();
        }
        /// <summary>
        /// Without an asset, both items carry isContext, and only the first also carries
        /// isResultIndex. With an asset, the index item is always offered, and the text item only
        /// when the asset supplies cached strings. For example, an asset that adds two strings
        /// yields two items, the second with those two predefined values; an asset that adds none
        /// yields only the index item.
        /// </summary>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            List<DecisionAttributeFactoryItem> results = new List<DecisionAttributeFactoryItem>();

            if (_dynamicContent == null)
            {
                // CreateNewDecisionAttribute checks only that these attributes are present; the
                // "1" values are never read.
                var detail = new XElement("ContentAttribute");
                detail.SetAttributeValue("isContext", "1");
                detail.SetAttributeValue("isResultIndex", "1");
                var item = new DecisionAttributeFactoryItem()
                {
                    Name = "Context and Asset Index",
                    Description = "Base result on context and list asset index",
                    ItemType = FactoryItemType.CachedTextExpression,
                    CustomDetails = detail
                };
                results.Add(item);

                detail = new XElement("ContentAttribute");
                detail.SetAttributeValue("isContext", "1");
                // The predefined list is empty because there is no asset to supply cached texts.
                item = new DecisionAttributeFactoryItem()
                {
                    Name = "Context and Asset Text",
                    Description = "Base result on context and cached list asset text",
                    ItemType = FactoryItemType.CachedTextExpression,
                    CustomDetails = detail,
                    PreDefinedValues = new List<string>()
                };
                results.Add(item);
            }
            else
            {
                var detail = new XElement("ContentAttribute");
                detail.SetAttributeValue("isResultIndex", "1");
                var item = new DecisionAttributeFactoryItem()
                {
                    Name = "File and Asset Index",
                    Description = "Base result on specific digital asset and list asset index",
                    ItemType = FactoryItemType.CachedTextExpression,
                    CustomDetails = detail
                };
                results.Add(item);
                var predefine = new List<string>();
                // The asset fills this list with its cached text choices, which then become the
                // predefined values.
                _dynamicContent.AddCacheTextDecisionStrings(predefine);
                if (predefine.Any())
                {
                    // This item has no CustomDetails, so it gives a file-based attribute that
                    // matches on text.
                    item = new DecisionAttributeFactoryItem()
                    {
                        Name = "File and Asset Text",
                        Description = "Base result on specific digital asset and cached list asset text",
                        ItemType = FactoryItemType.CachedTextExpression,
                        PreDefinedValues = predefine.ToList()
                    };
                    results.Add(item);
                }
            }

            return results;
        }

        /// <summary>
        /// Only CachedTextExpression items are built here; every other type goes to the base class.
        /// </summary>
        public override IDecisionItem CreateNewDecisionAttribute(DecisionAttributeFactoryItem factoryItem)
        {
            try
            {
                if (factoryItem.ItemType == FactoryItemType.CachedTextExpression)
                {
                    var attrib = new DecisionAttributeContent()
                    {
                        IsUserDefined = factoryItem.IsUserDefined,
                        ParameterID = factoryItem.ID,
                        Name = factoryItem.Name,
                        Description = factoryItem.Description,
                        DaysLifetime = factoryItem.DaysLifetime
                    };

                    // cxtName and slotName are optional and are left unset when absent. The items
                    // from GetChannelAvailableAttributes carry neither of them.
                    if (factoryItem.CustomDetails != null && factoryItem.CustomDetails.Attribute("isContext") != null)
                    {
                        attrib.UseContext = true;
                        if (factoryItem.CustomDetails.Attribute("cxtName") != null)
                        {
                            attrib.ContextName = factoryItem.CustomDetails.Attribute("cxtName").Value;
                        }
                        if (factoryItem.CustomDetails.Attribute("slotName") != null)
                        {
                            attrib.ContextSlotName = factoryItem.CustomDetails.Attribute("slotName").Value;
                        }
                    }
                    else
                    {
                        attrib.UseContext = false;
                    }

                    // An index criterion is a whole number from 0 to 999 and defaults to "equals
                    // 1". Otherwise the criterion is a "contains" text match, limited to 30
                    // characters, over the item's predefined values.
                    if (factoryItem.CustomDetails != null && factoryItem.CustomDetails.Attribute("isResultIndex") != null)
                    {
                        attrib.DecisionCriterion = new DecisionAttributeNumeric()
                        {
                            Name = "Index",
                            Operator = DecisionAttributeNumericOperator.IsEqualTo,
                            Value = 1,
                            NumberOfDecimalPlaces = 0,
                            IsNestedDecisionAttribute = true,
                            Minimum = 0,
                            Maximum = 999
                        };
                        attrib.IsSelectingOnIndex = true;
                    }
                    else
                    {
                        attrib.DecisionCriterion = new DecisionAttributeString()
                        {
                            Name = "Response",
                            Operator = DecisionAttributeStringOperator.Contains,
                            PredefinedValues = factoryItem.PreDefinedValues,
                            IsNestedDecisionAttribute = true,
                            MaxStringLimit = 30
                        };
                        attrib.IsSelectingOnIndex = false;
                    }

                    return attrib;
                }
                return base.CreateNewDecisionAttribute(factoryItem);      
            }
            catch (Exception ex)
            {
                // The exception is logged, then rethrown with its original stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
