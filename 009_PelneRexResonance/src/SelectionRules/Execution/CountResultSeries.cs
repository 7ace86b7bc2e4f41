using System;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.SelectionRules.Execution
{
    /// <summary>
    /// One series of a count results widget: the selection rule (file) whose count it shows, in
    /// the widget's order.
    /// </summary>
    public class CountResultSeries : SerializorBase, IOrderedObject
    {
        private Guid? _fileStorageItemID;

        /// <summary>
        /// The file of the selection rule counted; a dependency of the widget's file.
        /// </summary>
        [SerializorProperty("fsID")]
        public Guid? FileStorageItemID
        {
            get { return _fileStorageItemID; }
            set
            {
                if (_fileStorageItemID == value)
                {
                    return;
                }
                _fileStorageItemID = value;
                RaisePropertyChanged("FileStorageItemID");
            }
        }

        private string _displayName;

        /// <summary>
        /// The name the user gives the series in the widget.
        /// </summary>
        [SerializorProperty("dn")]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (_displayName == value)
                {
                    return;
                }
                _displayName = value;
                RaisePropertyChanged("DisplayName");
            }
        }

        private SelectionResults _latestResults;

        /// <summary>
        /// The latest results the widget fetched for the series (not saved with the widget).
        /// </summary>
        public SelectionResults LatestResults
        {
            get { return _latestResults; }
            set
            {
                _latestResults = value;
                RaisePropertyChanged("LatestResults");
            }
        }

        private string _fileName;

        /// <summary>
        /// The name of the series' rule file, looked up by the widget (not saved with the widget).
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (_fileName == value)
                {
                    return;
                }
                _fileName = value;
                RaisePropertyChanged("FileName");
                RaisePropertyChanged("ActualDisplayName");
            }
        }

        /// <summary>
        /// The name shown for the series: its display name, else its rule file's name.
        /// </summary>
        public string ActualDisplayName
        {
            get { return !string.IsNullOrWhiteSpace(DisplayName) ? DisplayName : (FileName ?? string.Empty); }
        }

        /// <summary>
        /// The aggregate the series charts over its rule's customers (a count unless an aggregate column is chosen).
        /// </summary>
        [SerializorProperty("aggF")]
        public AttributeAggregate.AggregateFunction AggregateFunction { get; set; } = AttributeAggregate.AggregateFunction.Count;

        /// <summary>
        /// The column aggregated; null counts the rule's customers.
        /// </summary>
        [SerializorProperty("aggC")]
        public DatabaseColumn AggregateColumn { get; set; }

        /// <summary>
        /// Set when the series' file is a database rule, whose database's columns may be aggregated.
        /// </summary>
        [SerializorProperty("aggA")]
        public bool IsAggregateAllowed { get; set; }

        /// <summary>
        /// The database of the series' rule.
        /// </summary>
        [SerializorProperty("dbID")]
        public Guid? DatabaseID { get; set; }

        [SerializorProperty("style")]
        public ReportChartSeriesStyle ChartSeriesStyle { get; set; }

        /// <summary>
        /// Draws the series against the chart's second (right-hand) axis.
        /// </summary>
        [SerializorProperty("y2")]
        public bool UseSecondYAxis { get; set; }

        /// <summary>
        /// A copy of the series (its settings and results shared), that results can be attached to.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        [SerializorProperty("o")]
        public int Order { get; set; }

        [SerializorProperty("fo")]
        public bool IsFixedOrder { get; set; }
    }
}
