using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// An event condition: passes when the visitor's event of this parameter (the event name)
    /// happened at any time, never, within the last Hours hours, not within them, or when the latest
    /// such event's detail is LatestDetail (cached as op=the timeframe, v=the hours or the detail,
    /// which the realtime engine evaluates). MetadataCriteria holds the conditions on the event's
    /// metadata that the decision designer shows under it.
    /// </summary>
    [Serializable]
    public class DecisionAttributeEventState : DecisionAttributeBase
    {
        private EventTimeframe _timeframe;
        private double _hours;
        private string _latestDetail = string.Empty;
        private OrderedCollection<IDecisionItem> _metadataCriteria = new OrderedCollection<IDecisionItem>();

        public override FactoryItemType ItemType => FactoryItemType.EventState;

        [SerializorProperty("tf")]
        public EventTimeframe Timeframe
        {
            get { return _timeframe; }
            set
            {
                if (_timeframe == value)
                {
                    return;
                }
                _timeframe = value;
                RaisePropertyChanged("Timeframe");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>The hours of InTheLastNHours / NotInTheLastNHours.</summary>
        [SerializorProperty("hrs")]
        public double Hours
        {
            get { return _hours; }
            set
            {
                if (_hours == value)
                {
                    return;
                }
                _hours = value;
                RaisePropertyChanged("Hours");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>The detail the latest event must have (Latest).</summary>
        [SerializorProperty("det")]
        public string LatestDetail
        {
            get { return _latestDetail; }
            set
            {
                if (_latestDetail == value)
                {
                    return;
                }
                _latestDetail = value ?? string.Empty;
                RaisePropertyChanged("LatestDetail");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>The conditions on the event's metadata.</summary>
        [SerializorProperty("mc", PropogateSaveStatus = true)]
        public OrderedCollection<IDecisionItem> MetadataCriteria
        {
            get { return _metadataCriteria; }
            set
            {
                _metadataCriteria = value ?? new OrderedCollection<IDecisionItem>();
                RaisePropertyChanged("MetadataCriteria");
            }
        }

        public override string CriterionDescription => _timeframe switch
        {
            EventTimeframe.HappenedAnytime => Name + " happened",
            EventTimeframe.NotHappenedAnytime => Name + " never happened",
            EventTimeframe.InTheLastNHours => Name + " happened in the last " + _hours.ToString(CultureInfo.CurrentCulture) + " hours",
            EventTimeframe.NotInTheLastNHours => Name + " did not happen in the last " + _hours.ToString(CultureInfo.CurrentCulture) + " hours",
            _ => Name + " latest is " + _latestDetail,
        };

        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", _timeframe.ToString());
            attributeElement.SetAttributeValue("v", _timeframe == EventTimeframe.Latest ? _latestDetail : _hours.ToString(CultureInfo.InvariantCulture));
        }

        protected override IDecisionAttribute CreateClone()
        {
            var clone = new DecisionAttributeEventState { Timeframe = _timeframe, Hours = _hours, LatestDetail = _latestDetail };
            foreach (var item in _metadataCriteria)
            {
                clone.MetadataCriteria.Add(item.Clone());
            }
            return clone;
        }
    }
}
