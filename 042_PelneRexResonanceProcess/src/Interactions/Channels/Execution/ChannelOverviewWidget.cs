/*
 * A dashboard chart widget that shows reporting metrics for one channel, with optional filters on
 * interaction, offer and workflow association, a date range and chart display settings. Most
 * settings are serialized properties whose setters skip equal values and raise PropertyChanged.
 * ReportMetrics is an observable list whose CollectionChanged handler points each added
 * ReportMetricSeries back at the widget through Widget. A series uses that back-reference when
 * restoring from session objects to swap in the channel's current metric object with the same ID.
 * Switching to a channel with a different ID empties the series list, and Clone and
 * ApplyConfiguration give each widget its own copies of the series.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Order;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Channels.Execution
{
    public class ChannelOverviewWidget : Widget
    {
        private IChannel _channel;

        /// <summary>
        /// The widget subscribes to this collection's CollectionChanged. Replace it only through
        /// the ReportMetrics setter, or the Widget back-references stop being maintained.
        /// </summary>
        private OrderedCollection<ReportMetricSeries> _reportMetrics;

        private bool _filterResultsOnSpecificChannel;

        private Guid? _filterOnInteractionID;

        private Guid? _filterOnOfferID;

        private Guid? _filterOnWorkflowAssociationID;

        private int _maxChartPoints;

        private bool _useDateRange;

        private DateTime _dateStartUTC;

        private DateTime _dateEndUTC;

        /// <summary>
        /// Results for display. Unlike most settings it has no serialization attribute,
        /// ApplyConfiguration does not copy it, and Clone does not keep it.
        /// </summary>
        private List<FulfillmentStateResults> _latestResults;

        private ChartWidgetDisplayMode _displayMode;

        private string _paletteName;

        private bool _isLegendVisible;

        private bool _areLegendsCumulative;

        /// <summary>
        /// Lets the widget's control announce a change of a collection property (ReportMetrics) whose
        /// items it edited in place.
        /// </summary>
        public new void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Defaults: a chart of 14 points, palette "Arctic", legend visible, not cumulative, date
        /// range off, and a 28-day window ending at construction time in UTC. For example, a widget
        /// constructed at 10:00 UTC on day 29 gets a window starting at 10:00 UTC on day 1.
        /// ReportMetrics is set through its property so the change handler is attached from the
        /// start, while the dates are written to the fields with no notification.
        /// </summary>
        public ChannelOverviewWidget()
        {
            this.ReportMetrics = new OrderedCollection<ReportMetricSeries>();
            this.LatestResults = new List<FulfillmentStateResults>();
            this.PaletteName = "Arctic";
            this.MaxChartPoints = 14;
            this.IsLegendVisible = true;
            this.AreLegendsCumulative = false;
            this.WidgetSize = WidgetSize.Normal;
            _useDateRange = false;
            _dateEndUTC = DateTime.UtcNow;
            _dateStartUTC = _dateEndUTC.Subtract(TimeSpan.FromDays(28));
        }

        public override string SubTypeName
        {
            get
            {
                return "Channel Overview";
            }
        }

        /// <summary>
        /// The title is the channel name, then " - ", then the localized overview text; with no
        /// channel it is only the localized text.
        /// </summary>
        protected override string GetCurrentDefaultTitle()
        {
            if (this.Channel != null)
            {
                return this.Channel.Name + " - " + Client.Globalization.Shared.ChannelOverview;
            }
            return Client.Globalization.Shared.ChannelOverview;
        }

        /// <summary>
        /// Has a lower Order than ReportMetrics and may be refreshed from session objects.
        /// ReportMetricSeries.UpdateFromSessionObjects reads this channel to refresh its metric.
        /// </summary>
        [SerializorProperty("ch", IsUpdatableFromSession = true, Order = 1)]
        public IChannel Channel
        {
            get
            {
                return _channel;
            }
            set
            {
                if (_channel == value)
                {
                    return;
                }
                // A change is judged by ID, not by reference. Another instance with the same ID
                // keeps the series, while a new ID, or null against non-null, clears them.
                var oldChannel = _channel?.ID;
                var newChannel = value?.ID;
                var channelChanged = oldChannel != newChannel;
                _channel = value;
                this.RaisePropertyChanged("Channel");
                // Refreshes the default title, which embeds the channel name.
                this.UpdateDefaultTitle();
                if (channelChanged)
                {
                    // Tolerates a null series list, which the ReportMetrics setter allows.
                    _reportMetrics?.Clear();
                }
            }
        }

        [SerializorProperty("rm", Order = 2)]
        public OrderedCollection<ReportMetricSeries> ReportMetrics
        {
            get
            {
                return _reportMetrics;
            }
            set
            {
                if (_reportMetrics == value)
                {
                    return;
                }
                // Detach from the old collection before switching, so edits to a list this widget
                // no longer owns stop changing item back-references.
                if (_reportMetrics != null)
                {
                    _reportMetrics.CollectionChanged -= this._ReportMetrics_CollectionChanged;
                }
                _reportMetrics = value;
                if (_reportMetrics != null)
                {
                    // Only later Add and Remove events set Widget; items already in the assigned
                    // collection keep whatever Widget they had.
                    _reportMetrics.CollectionChanged += this._ReportMetrics_CollectionChanged;
                }
                this.RaisePropertyChanged("ReportMetrics");
            }
        }

        [SerializorProperty("fRSC")]
        public bool FilterResultsOnSpecificChannel
        {
            get
            {
                return _filterResultsOnSpecificChannel;
            }
            set
            {
                if (_filterResultsOnSpecificChannel == value)
                {
                    return;
                }
                _filterResultsOnSpecificChannel = value;
                this.RaisePropertyChanged("FilterResultsOnSpecificChannel");
            }
        }

        [SerializorProperty("fOID")]
        public Guid? FilterOnInteractionID
        {
            get
            {
                return _filterOnInteractionID;
            }
            set
            {
                if (_filterOnInteractionID == value)
                {
                    return;
                }
                _filterOnInteractionID = value;
                this.RaisePropertyChanged("FilterOnInteractionID");
            }
        }

        [SerializorProperty("fOOD")]
        public Guid? FilterOnOfferID
        {
            get
            {
                return _filterOnOfferID;
            }
            set
            {
                if (_filterOnOfferID == value)
                {
                    return;
                }
                _filterOnOfferID = value;
                this.RaisePropertyChanged("FilterOnOfferID");
            }
        }

        [SerializorProperty("fOWAID")]
        public Guid? FilterOnWorkflowAssociationID
        {
            get
            {
                return _filterOnWorkflowAssociationID;
            }
            set
            {
                if (_filterOnWorkflowAssociationID == value)
                {
                    return;
                }
                _filterOnWorkflowAssociationID = value;
                this.RaisePropertyChanged("FilterOnWorkflowAssociationID");
            }
        }

        [SerializorProperty("mCP")]
        public int MaxChartPoints
        {
            get
            {
                return _maxChartPoints;
            }
            set
            {
                if (_maxChartPoints == value)
                {
                    return;
                }
                _maxChartPoints = value;
                this.RaisePropertyChanged("MaxChartPoints");
            }
        }

        [SerializorProperty("uDR")]
        public bool UseDateRange
        {
            get
            {
                return _useDateRange;
            }
            set
            {
                if (_useDateRange == value)
                {
                    return;
                }
                _useDateRange = value;
                this.RaisePropertyChanged("UseDateRange");
            }
        }

        /// <summary>
        /// A local-time view of DateStartUTC. The setter converts to UTC and goes through
        /// DateStartUTC, so the equality check and the change notifications happen there once.
        /// </summary>
        public DateTime DateStart
        {
            get
            {
                return this._dateStartUTC.ToLocalTime();
            }
            set
            {
                this.DateStartUTC = value.ToUniversalTime();
            }
        }

        [SerializorProperty("dsU")]
        public DateTime DateStartUTC
        {
            get
            {
                return this._dateStartUTC;
            }
            set
            {
                if (this._dateStartUTC == value)
                {
                    return;
                }
                this._dateStartUTC = value;
                this.RaisePropertyChanged("DateStartUTC");
                // Also announces DateStart, since it is computed from this field.
                this.RaisePropertyChanged(this, "DateStart", false);
            }
        }

        /// <summary>
        /// A local-time view of DateEndUTC, converted the same way as DateStart.
        /// </summary>
        public DateTime DateEnd
        {
            get
            {
                return this._dateEndUTC.ToLocalTime();
            }
            set
            {
                this.DateEndUTC = value.ToUniversalTime();
            }
        }

        [SerializorProperty("deU")]
        public DateTime DateEndUTC
        {
            get
            {
                return this._dateEndUTC;
            }
            set
            {
                if (this._dateEndUTC == value)
                {
                    return;
                }
                this._dateEndUTC = value;
                this.RaisePropertyChanged("DateEndUTC");
                this.RaisePropertyChanged(this, "DateEnd", false);
            }
        }

        public List<FulfillmentStateResults> LatestResults
        {
            get
            {
                return _latestResults;
            }
            set
            {
                if (_latestResults == value)
                {
                    return;
                }
                _latestResults = value;
                this.RaisePropertyChanged("LatestResults");
            }
        }

        [SerializorProperty("cODM")]
        public ChartWidgetDisplayMode DisplayMode
        {
            get
            {
                return _displayMode;
            }
            set
            {
                if (_displayMode == value)
                {
                    return;
                }
                _displayMode = value;
                this.RaisePropertyChanged("DisplayMode");
            }
        }

        [SerializorProperty("pNm")]
        public string PaletteName
        {
            get
            {
                return _paletteName;
            }
            set
            {
                if (_paletteName == value)
                {
                    return;
                }
                _paletteName = value;
                this.RaisePropertyChanged("PaletteName");
            }
        }

        [SerializorProperty("iLV")]
        public bool IsLegendVisible
        {
            get
            {
                return _isLegendVisible;
            }
            set
            {
                if (_isLegendVisible == value)
                {
                    return;
                }
                _isLegendVisible = value;
                this.RaisePropertyChanged("IsLegendVisible");
            }
        }

        [SerializorProperty("aLVC")]
        public bool AreLegendsCumulative
        {
            get
            {
                return _areLegendsCumulative;
            }
            set
            {
                if (_areLegendsCumulative == value)
                {
                    return;
                }
                _areLegendsCumulative = value;
                this.RaisePropertyChanged("AreLegendsCumulative");
            }
        }

        /// <summary>
        /// MemberwiseClone shares every reference, so the series list is replaced with a fresh
        /// collection of copied series. The setter hooks the new list to the clone, and each Add
        /// makes the clone the Widget of that series. Latest results are dropped, and Channel stays
        /// a shared reference.
        /// </summary>
        public override object Clone()
        {
            var clone = (ChannelOverviewWidget)this.MemberwiseClone();
            clone.ReportMetrics = new OrderedCollection<ReportMetricSeries>();
            foreach (var metric in this.ReportMetrics)
            {
                clone.ReportMetrics.Add(metric.Clone());
            }
            clone.LatestResults = null;
            return clone;
        }

        /// <summary>
        /// Copies settings only from another ChannelOverviewWidget; any other widget type is
        /// ignored. Channel is applied before the series are rebuilt because a change of channel ID
        /// clears the current series. The source's ReportMetrics must not be null, since ToList is
        /// called on it.
        /// </summary>
        public override void ApplyConfiguration(IWidget widget)
        {
            var mailstatus = widget as ChannelOverviewWidget;
            if (mailstatus != null)
            {
                this.UseDefaultTitle = mailstatus.UseDefaultTitle;
                this.DefaultTitle = mailstatus.DefaultTitle;
                this.Title = mailstatus.Title;
                this.WidgetSize = mailstatus.WidgetSize;
                this.IsTitleVisible = mailstatus.IsTitleVisible;
                this.Channel = mailstatus.Channel;
                // Takes copies of the other widget's series into a new list, so each widget keeps
                // its own list.
                var sourceMetrics = mailstatus.ReportMetrics.ToList();
                // Taking the snapshot before this assignment matters when widget is this. The loop
                // then copies the original series instead of iterating the new empty list while
                // adding to it.
                this.ReportMetrics = new OrderedCollection<ReportMetricSeries>();
                foreach (var metric in sourceMetrics)
                {
                    this.ReportMetrics.Add(metric.Clone());
                }
                this.FilterResultsOnSpecificChannel = mailstatus.FilterResultsOnSpecificChannel;
                this.FilterOnInteractionID = mailstatus.FilterOnInteractionID;
                this.FilterOnOfferID = mailstatus.FilterOnOfferID;
                this.FilterOnWorkflowAssociationID = mailstatus.FilterOnWorkflowAssociationID;
                this.MaxChartPoints = mailstatus.MaxChartPoints;
                this.PaletteName = mailstatus.PaletteName;
                this.IsLegendVisible = mailstatus.IsLegendVisible;
                this.AreLegendsCumulative = mailstatus.AreLegendsCumulative;
                this.DisplayMode = mailstatus.DisplayMode;
                this.UseDateRange = mailstatus.UseDateRange;
                // Set through the UTC properties, which raise notifications for both the UTC and
                // the local names.
                this.DateStartUTC = mailstatus.DateStartUTC;
                this.DateEndUTC = mailstatus.DateEndUTC;
            }
        }

        /// <summary>
        /// Keeps each series' Widget pointing at its owning widget: Add sets it and Remove clears
        /// it. Other actions such as Replace, Move or Reset leave Widget unchanged.
        /// </summary>
        private void _ReportMetrics_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (ReportMetricSeries item in e.NewItems)
                {
                    item.Widget = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (ReportMetricSeries item in e.OldItems)
                {
                    item.Widget = null;
                }
            }
        }

        /// <summary>
        /// Matches by metric ID, not by reference, so a different object with the same ID counts as
        /// present. metric, and the ReportMetric of every series, must be non-null.
        /// </summary>
        public bool ContainsMetric(ReportMetric metric)
        {
            return _reportMetrics.Where(mtrc => mtrc.ReportMetric.ID == metric.ID).Any();
        }

        /// <summary>
        /// Adds at most one series per metric ID. If a series with the same ID exists it is
        /// returned unchanged; otherwise a new one is added, and the change handler attaches it to
        /// this widget. Calling twice with the same metric yields the same series object.
        /// </summary>
        public ReportMetricSeries AddMetric(ReportMetric metric)
        {
            var cmd = _reportMetrics.Where(mtrc => mtrc.ReportMetric.ID == metric.ID).FirstOrDefault();
            if (cmd == null)
            {
                cmd = new ReportMetricSeries()
                {
                    ReportMetric = metric,
                };
                _reportMetrics.Add(cmd);
            }
            return cmd;
        }
    }

    /// <summary>
    /// One chart series of a ChannelOverviewWidget: a reporting metric plus its drawing style and
    /// axis. It takes part in ordered collections through Order, with IsFixedOrder fixed at false.
    /// </summary>
    public class ReportMetricSeries : SerializorBase, IOrderedObject
    {
        private ReportMetric _reportMetric;

        private ReportChartSeriesStyle _chartSeriesStyle = ReportChartSeriesStyle.Bar;

        private bool _useSecondYAxis;

        private FulfillmentStateResults _latestResults;

        private int _order;

        /// <summary>
        /// Derived from the metric and empty when there is none; assignments are ignored.
        /// </summary>
        public override string Name
        {
            get
            {
                if (_reportMetric == null)
                {
                    return string.Empty;
                }
                return _reportMetric.Name;
            }
            set
            {
            }
        }

        /// <summary>
        /// Set and cleared by the owning widget's collection handler, and not copied by Clone.
        /// </summary>
        [ParentSerializorObject]
        public ChannelOverviewWidget Widget { get; set; }

        [SerializorProperty("rM", ResetIDEnabled = false)]
        public ReportMetric ReportMetric
        {
            get
            {
                return _reportMetric;
            }
            set
            {
                if (_reportMetric == value)
                {
                    return;
                }
                _reportMetric = value;
                this.RaisePropertyChanged("ReportMetric");
                // Name is derived from the metric, so it is announced too.
                this.RaisePropertyChanged("Name");
            }
        }

        [SerializorProperty("cSS")]
        public ReportChartSeriesStyle ChartSeriesStyle
        {
            get
            {
                return _chartSeriesStyle;
            }
            set
            {
                if (_chartSeriesStyle == value)
                {
                    return;
                }
                _chartSeriesStyle = value;
                this.RaisePropertyChanged("ChartSeriesStyle");
            }
        }

        [SerializorProperty("uSYA")]
        public bool UseSecondYAxis
        {
            get
            {
                return _useSecondYAxis;
            }
            set
            {
                if (_useSecondYAxis == value)
                {
                    return;
                }
                _useSecondYAxis = value;
                this.RaisePropertyChanged("UseSecondYAxis");
            }
        }

        /// <summary>
        /// Runtime results only: no serialization attribute, and Clone does not copy it.
        /// </summary>
        public FulfillmentStateResults LatestResults
        {
            get
            {
                return _latestResults;
            }
            set
            {
                if (_latestResults == value)
                {
                    return;
                }
                _latestResults = value;
                this.RaisePropertyChanged("LatestResults");
            }
        }

        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                if (_order == value)
                {
                    return;
                }
                _order = value;
                this.RaisePropertyChanged("Order");
            }
        }
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Copies the metric reference (the metric object is shared), the style and the axis
        /// choice. Widget, Order and LatestResults start at their defaults, and Widget is filled in
        /// once the copy is added to a widget's series list.
        /// </summary>
        public ReportMetricSeries Clone()
        {
            return new ReportMetricSeries()
            {
                ReportMetric = _reportMetric,
                ChartSeriesStyle = _chartSeriesStyle,
                UseSecondYAxis = _useSecondYAxis
            };
        }

        /// <summary>
        /// After the base refresh, swaps the stored metric for the channel's reporting metric with
        /// the same ID, so the series holds the channel's current object. If the widget, channel or
        /// metric is missing, or no ID matches, the current metric is kept.
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);
            if (this.Widget?.Channel != null)
            {
                if (_reportMetric != null)
                {
                    var criterion = this.Widget.Channel.GetReportingMetrics()
                        .Where(mtc => mtc.ID == _reportMetric.ID).FirstOrDefault();
                    if (criterion != null)
                    {
                        // Writes the field directly, so no ReportMetric or Name change is raised.
                        _reportMetric = criterion;
                    }
                }
            }
        }
    }
}
