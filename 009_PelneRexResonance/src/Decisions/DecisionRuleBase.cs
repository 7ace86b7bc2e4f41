using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The common part of every decision rule: an ordered list of decision items (attributes and
    /// nested rules) joined by And or Or. Its cache XML is the realtime form that the web tier's
    /// WebDecision reads and evaluates: &lt;Rule id name aoM&gt; holding each item's element in order.
    /// Subclasses name the attributes they offer (GetChannelAvailableAttributes) and create an empty
    /// rule of their own type (CreateClone).
    /// </summary>
    [Serializable]
    public abstract class DecisionRuleBase : SerializorBase, IDecisionRule
    {
        private DecisionRuleAndOr _andOrMode = DecisionRuleAndOr.And;
        private OrderedCollection<IDecisionItem> _decisionItems = null!;
        private readonly ParameterList<IParameter> _ruleMetaItems = new ParameterList<IParameter>();

        protected DecisionRuleBase()
        {
            DecisionItems = new OrderedCollection<IDecisionItem>();
        }

        #region IDecisionRule

        [SerializorProperty("aoM")]
        public DecisionRuleAndOr AndOrMode
        {
            get { return _andOrMode; }
            set
            {
                if (_andOrMode == value)
                {
                    return;
                }
                _andOrMode = value;
                RaisePropertyChanged("AndOrMode");
            }
        }

        [SerializorProperty("decIt")]
        public OrderedCollection<IDecisionItem> DecisionItems
        {
            get { return _decisionItems; }
            set
            {
                if (_decisionItems != null)
                {
                    _decisionItems.CollectionChanged -= DecisionItems_CollectionChanged;
                }
                _decisionItems = value ?? new OrderedCollection<IDecisionItem>();
                _decisionItems.CollectionChanged += DecisionItems_CollectionChanged;
                foreach (IDecisionItem item in _decisionItems)
                {
                    item.ParentRule = this;
                }
                RaisePropertyChanged("DecisionItems");
            }
        }

        /// <summary>Items added to the list belong to this rule.</summary>
        private void DecisionItems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IDecisionItem item in e.NewItems)
                {
                    item.ParentRule = this;
                }
            }
            OnChildDesisionItemCollectionChanged();
        }

        public virtual bool IsPlaceholderParametersSupported => false;

        /// <summary>The rule's own meta items followed by its items' ones; a name counts once.</summary>
        public ParameterList<IParameter> RuleMetaItems
        {
            get
            {
                var list = new ParameterList<IParameter>();
                list.AddRange(_ruleMetaItems, false);
                foreach (IDecisionItem item in DecisionItems)
                {
                    if (item.RuleMetaItems != null)
                    {
                        list.AddRange(item.RuleMetaItems, false);
                    }
                }
                return list;
            }
        }

        public List<DecisionAttributeFactoryItem> GetAvailableRuleAttributes(ISessionPropertyHelper session)
        {
            return GetChannelAvailableAttributes(session) ?? new List<DecisionAttributeFactoryItem>();
        }

        /// <summary>The attributes that this kind of rule offers.</summary>
        protected abstract List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session);

        /// <summary>A new, empty rule of the subclass's type; Clone copies the state into it.</summary>
        protected abstract IDecisionRule CreateClone();

        /// <summary>A copy with the same name, mode and a clone of every item.</summary>
        public IDecisionRule Clone()
        {
            IDecisionRule clone = CreateClone();
            clone.Name = Name;
            clone.AndOrMode = AndOrMode;
            foreach (IDecisionItem item in DecisionItems)
            {
                clone.DecisionItems.Add(item.Clone());
            }
            return clone;
        }

        public void BuildScorecardList(ref List<DecisionScorecard> scorecards)
        {
            foreach (IDecisionItem item in DecisionItems)
            {
                item.BuildScorecardList(ref scorecards);
            }
        }

        public void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs)
        {
            foreach (IDecisionItem item in DecisionItems)
            {
                item.BuildEngagementGroupList(ref engagementGroupIDs);
            }
        }

        public void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            foreach (IDecisionItem item in DecisionItems)
            {
                item.BuildEngagementGroupFileList(ref fileIDs);
            }
        }

        /// <summary>
        /// A new attribute of the factory item's kind (string, numeric, date, yes/no or contact
        /// count) on the item's parameter, carrying the item's name, lifetime, database attribute
        /// and designer settings. Subclasses create the other kinds they offer.
        /// </summary>
        public virtual IDecisionItem CreateNewDecisionAttribute(DecisionAttributeFactoryItem factoryItem)
        {
            DecisionAttributeBase attribute;
            switch (factoryItem.ItemType)
            {
                case FactoryItemType.String:
                case FactoryItemType.DecisionAttributeOfferInformation:
                case FactoryItemType.TextValueWithList:
                    attribute = new DecisionAttributeString { PredefinedValues = factoryItem.PreDefinedValues };
                    break;
                case FactoryItemType.Numeric:
                case FactoryItemType.NumericSubRange:
                    attribute = new DecisionAttributeNumeric
                    {
                        NumberOfDecimalPlaces = factoryItem.NumberOfDecimalPlaces,
                        Minimum = factoryItem.Minimum,
                        Maximum = factoryItem.Maximum
                    };
                    break;
                case FactoryItemType.Date:
                    attribute = new DecisionAttributeDate { IsDateTime = factoryItem.IsDateTime };
                    break;
                case FactoryItemType.Boolean:
                    attribute = new DecisionAttributeBoolean();
                    break;
                case FactoryItemType.ContactCount:
                    attribute = new DecisionAttributeContactCount();
                    break;
                default:
                    throw new NotSupportedException("No decision attribute class for the factory item type " + factoryItem.ItemType + ".");
            }
            attribute.Name = factoryItem.Name;
            attribute.ParameterID = factoryItem.ID;
            attribute.ParameterNameOverride = factoryItem.ParameterNameOverride;
            attribute.IsUserDefined = factoryItem.IsUserDefined;
            attribute.DaysLifetime = factoryItem.DaysLifetime;
            if (factoryItem.Attribute != null)
            {
                attribute.DatabaseAttribute = factoryItem.Attribute;
            }
            return attribute;
        }

        /// <summary>A rule can't hold itself, nor a rule that holds it.</summary>
        public virtual bool CanAdd(IDecisionRule rule, out string reason)
        {
            reason = string.Empty;
            if (rule == null)
            {
                reason = "No rule was given.";
                return false;
            }
            if (ReferenceEquals(rule, this) || rule.ID == ID || rule.GetRule(ID) != null)
            {
                reason = "A rule cannot contain itself.";
                return false;
            }
            return true;
        }

        public bool CanAddGroup(int ruleDepth, out string errorMessage, int maxRuleDepth = 5)
        {
            errorMessage = string.Empty;
            if (ruleDepth >= maxRuleDepth)
            {
                errorMessage = "Groups can be nested at most " + maxRuleDepth + " levels deep.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// A nested rule must pass CanAdd, and when it brings groups, CanAddGroup at the depth it
        /// would reach; an attribute can always be added.
        /// </summary>
        public virtual bool CanAddDecisionItem(IDecisionItem attribute, bool allowNewGroups, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (attribute is DecisionRuleAssociation association && association.DecisionRule != null)
            {
                if (!CanAdd(association.DecisionRule, out errorMessage))
                {
                    return false;
                }
                if (association.IsGroup)
                {
                    if (!allowNewGroups)
                    {
                        errorMessage = "Groups cannot be added here.";
                        return false;
                    }
                    int depth = GetMaximumDepth(this) + GetMaximumDepth(association.DecisionRule) + 1;
                    return CanAddGroup(depth - 1, out errorMessage);
                }
            }
            return true;
        }

        public IDecisionItem AddDecisionItem(IDecisionItem decItem)
        {
            DecisionItems.Add(decItem);
            return decItem;
        }

        /// <summary>Adds another rule as an item of this one that must pass (an embedded rule, not a group).</summary>
        public DecisionRuleAssociation Add(IDecisionRule rule)
        {
            var association = new DecisionRuleAssociation
            {
                DecisionRule = rule,
                EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
            };
            AddDecisionItem(association);
            return association;
        }

        /// <summary>Adds an empty group: a nested rule of this rule's type, evaluated as passed.</summary>
        public DecisionRuleAssociation AddGroup()
        {
            IDecisionRule groupRule = CreateClone();
            groupRule.AndOrMode = AndOrMode == DecisionRuleAndOr.And ? DecisionRuleAndOr.Or : DecisionRuleAndOr.And;
            var group = new DecisionRuleAssociation
            {
                DecisionRule = groupRule,
                EvaluationMode = DecisionRuleEvaluation.RuleIsPassed,
                IsGroup = true
            };
            AddDecisionItem(group);
            return group;
        }

        /// <summary>A scorecard can be used unless it holds this rule (directly or nested).</summary>
        public virtual bool CanUseScorecard(DecisionScorecard scorecard)
        {
            if (scorecard == null)
            {
                return false;
            }
            return scorecard.Rules.All(r => r.ID != ID && r.GetRule(ID) == null);
        }

        /// <summary>This rule or a rule nested at any depth with that ID.</summary>
        public IDecisionRule GetRule(Guid id)
        {
            if (ID == id)
            {
                return this;
            }
            foreach (DecisionRuleAssociation association in DecisionItems.OfType<DecisionRuleAssociation>())
            {
                IDecisionRule? found = association.DecisionRule?.GetRule(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null!;
        }

        /// <summary>The item with that ID, searched through nested rules as well.</summary>
        public IDecisionItem GetDecisionItemOnID(Guid id)
        {
            foreach (IDecisionItem item in DecisionItems)
            {
                if (item.ID == id)
                {
                    return item;
                }
                if (item is DecisionRuleAssociation association && association.DecisionRule != null)
                {
                    IDecisionItem found = association.DecisionRule.GetDecisionItemOnID(id);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null!;
        }

        /// <summary>Every rule of type T: this one and the nested ones, depth first.</summary>
        public List<T> GetRules<T>() where T : IDecisionRule
        {
            var rules = new List<T>();
            if (this is T self)
            {
                rules.Add(self);
            }
            foreach (DecisionRuleAssociation association in DecisionItems.OfType<DecisionRuleAssociation>())
            {
                if (association.DecisionRule != null)
                {
                    rules.AddRange(association.DecisionRule.GetRules<T>());
                }
            }
            return rules;
        }

        public List<IDecisionAttribute> GetDecisionAttributes(Guid parameterID)
        {
            return GetDecisionAttributes<IDecisionAttribute>().Where(a => a.ParameterID == parameterID).ToList();
        }

        /// <summary>The attributes of type T in this rule and its nested rules.</summary>
        public List<T> GetDecisionAttributes<T>() where T : IDecisionAttribute
        {
            var attributes = new List<T>();
            foreach (IDecisionItem item in DecisionItems)
            {
                if (item is T attribute)
                {
                    attributes.Add(attribute);
                }
                else if (item is DecisionRuleAssociation association && association.DecisionRule != null)
                {
                    attributes.AddRange(association.DecisionRule.GetDecisionAttributes<T>());
                }
            }
            return attributes;
        }

        public event EventHandler? ChildDesisionItemCollectionChanged;

        /// <summary>Raised here and passed up to the rule that holds this one.</summary>
        public void OnChildDesisionItemCollectionChanged()
        {
            ChildDesisionItemCollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public int GetMaximumDepth(IDecisionRule decisionRule)
        {
            return internal_GetMaxDepth(decisionRule, 0);
        }

        public int internal_GetMaxDepth(IDecisionRule decisionRule, int currentDepth)
        {
            int max = currentDepth;
            foreach (DecisionRuleAssociation association in decisionRule.DecisionItems.OfType<DecisionRuleAssociation>())
            {
                if (association.IsGroup && association.DecisionRule != null)
                {
                    max = Math.Max(max, internal_GetMaxDepth(association.DecisionRule, currentDepth + 1));
                }
            }
            return max;
        }

        /// <summary>Each copied item must be addable here.</summary>
        public bool CanPaste(DecisionItemCopy sourceCopy, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (sourceCopy == null || sourceCopy.Items.Count == 0)
            {
                errorMessage = "Nothing to paste.";
                return false;
            }
            foreach (IDecisionItem item in sourceCopy.Items)
            {
                if (!CanAddDecisionItem(item, true, out errorMessage))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region IRule, IPublishable

        public virtual bool IsDatabaseRule => false;

        public virtual bool IsRealtimeEnabled => true;

        /// <summary>
        /// The realtime form: &lt;Rule id name aoM&gt; with each item's element in order; an item with
        /// a custom cache XML adds its own.
        /// </summary>
        public virtual XElement GetCacheXML()
        {
            var elemRule = new XElement("Rule",
                new XAttribute("id", PublishedIdentifier),
                new XAttribute("name", Name ?? string.Empty),
                new XAttribute("aoM", AndOrMode.ToString()));
            foreach (IDecisionItem item in DecisionItems.OrderBy(i => i.Order))
            {
                if (item.HasCustomCacheXML)
                {
                    item.AddCustomCachXML(this, elemRule);
                }
                else
                {
                    XElement elemItem = item.GetCacheXML();
                    if (elemItem != null)
                    {
                        elemRule.Add(elemItem);
                    }
                }
            }
            return elemRule;
        }

        [SerializorProperty("pubID")]
        public Guid PublishID { get; set; }

        /// <summary>The publish ID once published, else the rule's own ID.</summary>
        public string PublishedIdentifier => (PublishID == Guid.Empty ? ID : PublishID).ToString();

        public string PublishedObjectType => GetType().Name;

        public string GetPublishMeta() => Name;

        #endregion

        /// <summary>The managed lists that the rule's items read; none by default.</summary>
        public virtual List<ICustomList> GetManagedListsForRefresh()
        {
            return new List<ICustomList>();
        }
    }
}
