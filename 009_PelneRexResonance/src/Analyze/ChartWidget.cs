/*
 * Stores a chart's settings as nullable IDs, each pair naming an object and its database, plus a
 * heat map palette name and the chosen aggregations. Every setter raises a change notification
 * with the property's name. GetAnalyzeDefinition does not resolve the IDs itself: the caller
 * passes in the attributes, filters, resolution and document definition, and the chart adds a copy
 * of its aggregation list.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// Dashboard chart of an analysis: the attribute counted, optionally crossed with a second
    /// attribute (CrossTab), an attribute the aggregations apply to (Function) and a filter rule,
    /// each kept by its ID and the ID of its database. The IDs are the widget file's dependencies.
    /// </summary>
    public class ChartWidget : Widget
    {
        /// <summary>
        /// A null ID means the chart has no such object. Each ID is paired with the matching
        /// DatabaseID field below it.
        /// </summary>
        private Guid? _attributeID;
        private Guid? _attributeDatabaseID;
        /// <summary>
        /// The second attribute the chart is crossed with, if any.
        /// </summary>
        private Guid? _crossTabAttributeID;
        private Guid? _crossTabAttributeDatabaseID;
        /// <summary>
        /// The attribute the selected aggregations apply to, if any.
        /// </summary>
        private Guid? _functionAttributeID;
        private Guid? _functionAttributeDatabaseID;
        /// <summary>
        /// The filter rule that limits the chart, if any.
        /// </summary>
        private Guid? _filterID;
        private Guid? _filterDatabaseID;
        /// <summary>
        /// Null until set or deserialised.
        /// </summary>
        private string _heatMapPaletteName;
        /// <summary>
        /// Begins empty, but the setter accepts null, which is why Clone and GetAnalyzeDefinition
        /// both check for null.
        /// </summary>
        private ObservableCollection<string> _selectedAggregations = new ObservableCollection<string>();

        [SerializorProperty("aID")]
        public Guid? AttributeID
        {
            get { return _attributeID; }
            set { _attributeID = value; RaisePropertyChanged("AttributeID"); }
        }

        [SerializorProperty("aDID")]
        public Guid? AttributeDatabaseID
        {
            get { return _attributeDatabaseID; }
            set { _attributeDatabaseID = value; RaisePropertyChanged("AttributeDatabaseID"); }
        }

        [SerializorProperty("ctID")]
        public Guid? CrossTabAttributeID
        {
            get { return _crossTabAttributeID; }
            set { _crossTabAttributeID = value; RaisePropertyChanged("CrossTabAttributeID"); }
        }

        [SerializorProperty("ctDID")]
        public Guid? CrossTabAttributeDatabaseID
        {
            get { return _crossTabAttributeDatabaseID; }
            set { _crossTabAttributeDatabaseID = value; RaisePropertyChanged("CrossTabAttributeDatabaseID"); }
        }

        [SerializorProperty("faID")]
        public Guid? FunctionAttributeID
        {
            get { return _functionAttributeID; }
            set { _functionAttributeID = value; RaisePropertyChanged("FunctionAttributeID"); }
        }

        [SerializorProperty("faDID")]
        public Guid? FunctionAttributeDatabaseID
        {
            get { return _functionAttributeDatabaseID; }
            set { _functionAttributeDatabaseID = value; RaisePropertyChanged("FunctionAttributeDatabaseID"); }
        }

        [SerializorProperty("fID")]
        public Guid? FilterID
        {
            get { return _filterID; }
            set { _filterID = value; RaisePropertyChanged("FilterID"); }
        }

        [SerializorProperty("fDID")]
        public Guid? FilterDatabaseID
        {
            get { return _filterDatabaseID; }
            set { _filterDatabaseID = value; RaisePropertyChanged("FilterDatabaseID"); }
        }

        [SerializorProperty("hmP")]
        public string HeatMapPaletteName
        {
            get { return _heatMapPaletteName; }
            set { _heatMapPaletteName = value; RaisePropertyChanged("HeatMapPaletteName"); }
        }

        [SerializorProperty("sAg")]
        public ObservableCollection<string> SelectedAggregations
        {
            get { return _selectedAggregations; }
            // Replacing the list swaps the reference. Code that holds the old list does not see
            // the new one.
            set { _selectedAggregations = value; RaisePropertyChanged("SelectedAggregations"); }
        }

        protected override string GetCurrentDefaultTitle()
        {
            return "Chart";
        }

        /// <summary>A copy whose aggregation list is its own, so a refresh keeps the list it ran with.</summary>
        public override object Clone()
        {
            // base.Clone supplies the copy, and the next line gives it an aggregation list of its
            // own.
            var clone = (ChartWidget)base.Clone();
            // Once this runs, editing the clone's list leaves the original's untouched. A null
            // list becomes an empty one.
            clone._selectedAggregations = new ObservableCollection<string>(_selectedAggregations ?? new ObservableCollection<string>());
            return clone;
        }

        /// <summary>The analysis that the chart shows, from the objects its IDs name.</summary>
        public AnalyzeDefinition GetAnalyzeDefinition(IAttribute attribute, IDatabaseRule filter, IAttribute crosstabAttribute, IAttribute functionAttribute, ResolutionLevel resolution, DocumentDatabaseDefinition documentDefinition, IDatabaseRule additionalFilter)
        {
            // The definition gets a fresh copy of the aggregations, so later edits to this chart
            // do not change an analysis already built. Every other member is the argument passed
            // in, unchanged.
            return new AnalyzeDefinition
            {
                Attribute = attribute,
                Filter = filter,
                CrosstabAttribute = crosstabAttribute,
                FunctionAttribute = functionAttribute,
                ResolutionLevel = resolution,
                DocDBDefinition = documentDefinition,
                AdditionalFilter = additionalFilter,
                SelectedAggregations = new ObservableCollection<string>(_selectedAggregations ?? new ObservableCollection<string>()),
            };
        }
    }
}
