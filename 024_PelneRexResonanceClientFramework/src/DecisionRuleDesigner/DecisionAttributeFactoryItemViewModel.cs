/*
 * Wraps a DecisionAttributeFactoryItem in a subclass that adds an IsFirstUserDefinedItem flag. It
 * can start empty or copy every listed property from an existing item. The copying constructor
 * calls itself for each child, so a whole tree of factory items becomes a tree of view models, and
 * the flag starts false at every node.
 */
using PelneRex.Resonance.Decisions;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    public class DecisionAttributeFactoryItemViewModel : DecisionAttributeFactoryItem
    {
        public DecisionAttributeFactoryItemViewModel() : base()
        {
            this.IsFirstUserDefinedItem = false;
        }

        /// <summary>
        /// Properties are copied one at a time. If a property is added to
        /// DecisionAttributeFactoryItem, it needs a matching line here, or the wrapper will not
        /// carry it.
        /// </summary>
        public DecisionAttributeFactoryItemViewModel(DecisionAttributeFactoryItem item)
        {
            this.Attribute = item.Attribute;
            this.DaysLifetime = item.DaysLifetime;
            this.DefaultValue = item.DefaultValue;
            this.Description = item.Description;
            this.ID = item.ID;
            this.IsDateTime = item.IsDateTime;
            this.IsTimeOnly = item.IsTimeOnly;
            this.IsUserDefined = item.IsUserDefined;
            this.ItemType = item.ItemType;
            this.Name = item.Name;
            this.NumberOfDecimalPlaces = item.NumberOfDecimalPlaces;
            this.PreDefinedValues = item.PreDefinedValues;
            this.Maximum = item.Maximum;
            this.Minimum = item.Minimum;
            this.ApplyDefinedValueListOrder = item.ApplyDefinedValueListOrder;
            this.AreRangeLimitsExclusive = item.AreRangeLimitsExclusive;
            this.ParameterNameOverride = item.ParameterNameOverride;
            this.CustomDetails = item.CustomDetails;
            this.TupleValue = item.TupleValue;
            this.Parent = item.Parent;
            // A null or empty child list leaves Children unassigned here. Otherwise each child is
            // wrapped by this same constructor: a node with two children that each have one child
            // gives five view models in all.
            if (item.Children != null && item.Children.Any())
            {
                this.Children = new List<DecisionAttributeFactoryItem>();
                foreach (var child in item.Children)
                {
                    this.Children.Add(new DecisionAttributeFactoryItemViewModel(child));
                }
            }
            this.IsFirstUserDefinedItem = false;
        }

        /// <summary>
        /// Gets or sets whether this is the first user defined item.
        /// </summary>
        public bool IsFirstUserDefinedItem { get; set; }
    }
}
