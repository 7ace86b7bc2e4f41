using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Attribute;
using System;
using System.Globalization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A decision rule over the documents of a document database: its items test the elements of
    /// the document definition's collection (ObjectID names the document, ObjectPathName the path
    /// within it), and the document database's execution context runs it as a filter
    /// (IExecutionContext.AddFilterRule). It is a database rule, not a realtime one, and has no SQL form.
    /// </summary>
    [Serializable]
    public class DocumentDatabaseDecision : DecisionRuleBase, IDatabaseRule
    {
        private IDocumentDefinition? _documentDefinition;

        /// <summary>The document definition (a document database collection, or an offer history definition) the rule reads.</summary>
        [SerializorProperty("docDef")]
        public IDocumentDefinition DocumentDefinition
        {
            get { return _documentDefinition!; }
            set
            {
                _documentDefinition = value;
                RaisePropertyChanged("DocumentDefinition");
            }
        }

        /// <summary>The document of the catalog that the rule reads.</summary>
        [SerializorProperty("objID")]
        public Guid ObjectID { get; set; }

        /// <summary>The path of the (nested) document within the definition's document.</summary>
        [SerializorProperty("objP")]
        public string ObjectPathName { get; set; } = string.Empty;

        /// <summary>Whether the decision's waterfall counts are run (the waterfall window opens only then).</summary>
        [SerializorProperty("wfCnt")]
        public bool IsWaterfallCountEnabled { get; set; }

        public Guid? DatabaseID => _documentDefinition?.DatabaseID;

        public Guid? DatabaseCollectionID => _documentDefinition?.ID;

        public Database SourceDatabase => null!;

        public bool IsSQLRule => false;

        /// <summary>A document decision has no selection-rule form (IsSQLRule is false).</summary>
        public SelectionRule GetSelectionRule() => null!;

        public IMetadataList RuleTestMetadataOverrides { get; set; } = null!;

        public void SilentSetRuleTestMetaOverrides(IMetadataList overrides)
        {
            RuleTestMetadataOverrides = overrides;
        }

        public override bool IsDatabaseRule => true;

        public override bool IsRealtimeEnabled => false;

        /// <summary>Document decisions offer the elements of their definition, which the designer lists itself.</summary>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            return new List<DecisionAttributeFactoryItem>();
        }

        /// <summary>
        /// Adds a condition on the document element of this name (and catalog ID, when known): the
        /// element compared with the value, as text (numbers in invariant form, dates in round-trip
        /// form), under the operator; IsInList / IsNotInList become IsEqualTo / IsNotEqualTo, which
        /// pass for any (none) of the values added to the returned item.
        /// </summary>
        public DecisionAttributeString AddDecisionItem(string name, Guid? attributeID, object? value, DecisionAttributeNumericOperator op = DecisionAttributeNumericOperator.IsEqualTo)
        {
            var item = new DecisionAttributeString
            {
                Name = name,
                ParameterID = attributeID ?? Guid.Empty,
                Operator = ToStringOperator(op),
                Value = ToValueString(value)
            };
            AddDecisionItem(item);
            return item;
        }

        /// <summary>The same, for the document element that an attribute parameter reads.</summary>
        public DecisionAttributeString AddDecisionItem(AttributeParameter attribute, object? value, DecisionAttributeNumericOperator op = DecisionAttributeNumericOperator.IsEqualTo)
        {
            DecisionAttributeString item = AddDecisionItem(attribute.Name, attribute.DocumentAttributeID ?? attribute.ID, value, op);
            item.ParameterNameOverride = attribute.DocumentPath ?? string.Empty;
            return item;
        }

        private static DecisionAttributeStringOperator ToStringOperator(DecisionAttributeNumericOperator op)
        {
            switch (op)
            {
                case DecisionAttributeNumericOperator.IsInList:
                    return DecisionAttributeStringOperator.IsEqualTo;
                case DecisionAttributeNumericOperator.IsNotInList:
                    return DecisionAttributeStringOperator.IsNotEqualTo;
                default:
                    return (DecisionAttributeStringOperator)Enum.Parse(typeof(DecisionAttributeStringOperator), op.ToString());
            }
        }

        private static string? ToValueString(object? value)
        {
            switch (value)
            {
                case null:
                    return null;
                case DateTime date:
                    return date.ToString("o", CultureInfo.InvariantCulture);
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }

        protected override IDecisionRule CreateClone()
        {
            return new DocumentDatabaseDecision
            {
                DocumentDefinition = DocumentDefinition,
                ObjectID = ObjectID,
                ObjectPathName = ObjectPathName
            };
        }
    }
}
