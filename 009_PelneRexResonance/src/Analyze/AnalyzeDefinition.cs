using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// What an analysis counts: the values of one attribute (optionally crossed with a second,
    /// CrosstabAttribute), or of several attributes together (IsMultiAttributeEnabled), at a
    /// resolution level, with the selected aggregations of FunctionAttribute for each value,
    /// restricted by Filter and AdditionalFilter. The query generator translates it to SQL; in
    /// document database mode the document database's execution context runs it on DocDBDefinition.
    /// Submitted as a client job, it runs through CrosstabHelper and returns its AnalyzeResults.
    /// </summary>
    [Serializable]
    public class AnalyzeDefinition : SerializorBase, IClientJobDefinition
    {
        public string JobType => "Analysis";

        public string SystemDescription => "Analyzes attribute values";

        public bool IsClientSideOnly => false;

        /// <summary>Results are kept for one day.</summary>
        public int DaysLifetime => 1;

        public IClientJob CreateJob() => new AnalyzeJob { Definition = this };

        public IAuditItem GetAuditItem() => null!;

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }

        [SerializorProperty("rl")]
        public ResolutionLevel ResolutionLevel { get; set; } = null!;

        [SerializorProperty("a")]
        public IAttribute Attribute { get; set; } = null!;

        [SerializorProperty("ca")]
        public IAttribute? CrosstabAttribute { get; set; }

        [SerializorProperty("fa")]
        public IAttribute FunctionAttribute { get; set; } = null!;

        [SerializorProperty("mae")]
        public bool IsMultiAttributeEnabled { get; set; }

        [SerializorProperty("ma")]
        public List<IAttribute> MultiAttributes { get; set; } = new List<IAttribute>();

        /// <summary>The attribute that the analysis is read at when no resolution level is set.</summary>
        public IAttribute? FirstAttribute => IsMultiAttributeEnabled ? MultiAttributes.FirstOrDefault() : Attribute;

        [SerializorProperty("f")]
        public IDatabaseRule? Filter { get; set; }

        [SerializorProperty("af")]
        public IDatabaseRule? AdditionalFilter { get; set; }

        /// <summary>The aggregation names ("Count", "Count Distinct", "Sum", ..., "Total Count").</summary>
        [SerializorProperty("agg")]
        public ObservableCollection<string> SelectedAggregations { get; set; } = new ObservableCollection<string>();

        [SerializorProperty("tc")]
        public bool IncludeTotalCount { get; set; }

        [SerializorProperty("ob")]
        public AnalyzeOrderBy OrderBy { get; set; }

        [SerializorProperty("oba")]
        public string OrderByAggregation { get; set; } = string.Empty;

        [SerializorProperty("sa")]
        public bool IsSimpleAnanlyze { get; set; }

        [SerializorProperty("map")]
        public bool IsForMapAnalysisPanel { get; set; }

        /// <summary>A cap on the values read that wins over the configured ones.</summary>
        [SerializorProperty("max")]
        public int? MaxSizeOverride { get; set; }

        /// <summary>The attribute whose value translations label the results.</summary>
        [SerializorProperty("avc")]
        public Guid? AttributeVersionControlID { get; set; }

        [SerializorProperty("prm")]
        public ResultsPersistenceMode PersistedResultsMode { get; set; }

        [SerializorProperty("doc")]
        public DocumentDatabaseDefinition? DocDBDefinition { get; set; }

        /// <summary>True when any attribute that the analysis reads refers to PII data.</summary>
        public bool HasPIIField
        {
            get
            {
                var attributes = new List<IAttribute?> { Attribute, CrosstabAttribute, FunctionAttribute };
                if (IsMultiAttributeEnabled)
                {
                    attributes.AddRange(MultiAttributes);
                }
                return attributes.Any(a => a != null && a.IsPIIField);
            }
        }
    }
}
