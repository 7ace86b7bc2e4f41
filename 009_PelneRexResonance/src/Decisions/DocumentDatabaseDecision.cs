using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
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
        private DocumentDatabaseDefinition? _documentDefinition;

        [SerializorProperty("docDef")]
        public DocumentDatabaseDefinition DocumentDefinition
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
