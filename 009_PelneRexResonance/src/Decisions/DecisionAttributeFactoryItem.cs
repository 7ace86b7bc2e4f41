using PelneRex.Resonance.Attribute;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// One entry of the tree of attributes that a decision rule offers to the designer
    /// (IDecisionRule.GetAvailableRuleAttributes): a category (IsCategory, with Children) or an
    /// attribute that IDecisionRule.CreateNewDecisionAttribute turns into a decision item of
    /// ItemType, bound to the parameter ID and named by ParameterNameOverride when one is given.
    /// </summary>
    public class DecisionAttributeFactoryItem
    {
        public Guid ID { get; set; }

        public string Name { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public FactoryItemType ItemType { get; set; }

        public bool IsCategory { get; set; }

        public DecisionAttributeFactoryItem? Parent { get; set; }

        public List<DecisionAttributeFactoryItem>? Children { get; set; }

        /// <summary>Type-specific details, written by the rule that offers the item.</summary>
        public XElement? CustomDetails { get; set; }

        /// <summary>The tuple value of an item that stands for a tuple (copied with the item by the designer).</summary>
        public PelneRex.Resonance.QueryGenerator.TupleValue? TupleValue { get; set; }

        public string ParameterNameOverride { get; set; } = string.Empty;

        public List<string>? PreDefinedValues { get; set; }

        public bool ApplyDefinedValueListOrder { get; set; }

        public int NumberOfDecimalPlaces { get; set; }

        public bool IsDateTime { get; set; }

        public bool IsTimeOnly { get; set; }

        public bool IsUserDefined { get; set; }

        public object? DefaultValue { get; set; }

        public double? Minimum { get; set; }

        public double? Maximum { get; set; }

        public bool AreRangeLimitsExclusive { get; set; }

        public double DaysLifetime { get; set; }

        /// <summary>The database attribute behind the item, for database decision rules.</summary>
        public IAttribute? Attribute { get; set; }
    }
}
