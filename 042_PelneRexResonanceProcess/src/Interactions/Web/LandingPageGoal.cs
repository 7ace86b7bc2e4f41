using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared.Serialization;
using System;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class LandingPageGoal : SerializorBase
    {
        private Guid _internalMetricID = Guid.Empty;
        private string _goalDetail;
        private string _internalMetricName;

        [ParentSerializorObject]
        public WebPage ParentPage { get; set; }

        //Web Goal Adapter
        public IWebAdaptor GoalWebAdapter
        {
            get
            {
                if(ParentPage == null)
                {
                    return null;
                }
                // Only the first tracker whose adaptor supports goal-driven assets is used;
                // trackers without an adaptor are skipped.
                return ParentPage
                     .WebTrackers
                     .Where(wA => wA.WebAdaptor != null && wA.WebAdaptor.IsGoalDrivenAssetSupported)
                     .Select(wA => wA.WebAdaptor)
                     .FirstOrDefault();
            }
            // Assignments are ignored because the adaptor is always derived from the parent page's
            // trackers.
            set
            {
                //Do Nothing
                //This is here to stop the object link
                //from being broken when a ListTextBoxControl
                //Raises a PropertyChange event on this Property
            }
        }

        //This is so that the proper Bound Objects
        //are not broken when this event is triggered
        //by any control
        public void RaiseWebAdapterChange()
        {
            // The false argument is passed on both raises so bound objects are not broken by the
            // notification.
            RaisePropertyChanged(this, nameof(GoalWebAdapter), false);
            //this also needs to raise a GoalMetric
            //changed as there will be some bound objects
            //where the adapter has been changed
            //and the metric bound object has not been set
            RaisePropertyChanged(this, nameof(GoalMetric), false);
        }

        //Web Goal
        public IFulfillmentMetric GoalMetric
        {
            get
            {

                // Read once so both lookups below use the same adaptor instance.
                var webAdapter = GoalWebAdapter;
                if (webAdapter is null)
                {
                    return null;
                }

                // Fulfillment states are checked first, so a state and a metric sharing an ID
                // resolve to the state.
                var theMetric = webAdapter.FulfillmentStates.GetState(_internalMetricID);

                if (theMetric is null)
                {
                    //try the metric list
                    theMetric = webAdapter.FulfillmentMetrics.GetState(_internalMetricID);
                }

                return theMetric;
            }
            set
            {
                // Clearing the metric also clears the detail and the stored name, leaving an empty
                // ID.
                if(value is null)
                {
                    _internalMetricID = Guid.Empty;
                    _goalDetail = string.Empty;
                    _internalMetricName = null;
                    RaisePropertyChanged(this, nameof(GoalDetail), false);
                    RaisePropertyChanged(nameof(GoalMetric));
                }
                else if (value.ID != _internalMetricID)
                {
                    // Assigning a metric with the current ID changes nothing but still revalidates
                    // below.
                    var oldID = _internalMetricID;
                    _internalMetricID = value.ID;
                    //This is only a valid operation when it is not the ID 
                    //IF the ID wasn't empty, we invalidate the GoalDetail
                    if (oldID != Guid.Empty)
                    {
                        // The detail belongs to the previous metric, so it is discarded; when no
                        // metric was set before, any detail already entered is kept.
                        _goalDetail = string.Empty;
                    }

                    SetMetricName(value);

                    RaisePropertyChanged(this, nameof(GoalDetail), false);
                    RaisePropertyChanged(nameof(GoalMetric));
                }

                // Runs on every assignment, including a repeat of the same metric.
                ValidationStateChanged();
            }
        }

        [SerializorProperty("gDtl")]
        public string GoalDetail
        {
            get
            {
                return _goalDetail;
            }
            set
            {
                if (_goalDetail == value)
                {
                    return;
                }

                _goalDetail = value;
                RaisePropertyChanged(nameof(GoalDetail));
            }
        }
        /// <summary>
        /// Stores the name persisted with the goal; parameterized metrics and states store their
        /// parameter name instead of the display name.
        /// </summary>
        private void SetMetricName(IFulfillmentMetric metric)
        {
            if(metric is null)
            {
                _internalMetricName = String.Empty;
                return;
            }

            string metricName = metric.Name;
            if(metric is WebAnayticsFulfillmentMetric wAM)
            {
                //goal uses the parameter name
                metricName = wAM.ParameterName;
            }
            else if(metric is ParameterizedWebFulfillmentState wAS)
            {
                metricName = wAS.ParameterName;
            }
            
            _internalMetricName = metricName;
        }



        /// <summary>
        /// Persisted with the ID so the goal keeps a readable metric name even when the adaptor
        /// cannot resolve it.
        /// </summary>
        [SerializorProperty("iMN")]
        public string InternalMetricName
        {
            get => _internalMetricName;
            set
            {
                if (_internalMetricName == value)
                {
                    return;
                }

                _internalMetricName = value;
                RaisePropertyChanged(nameof(InternalMetricName));
            }
        }

        /// <summary>
        /// The only persisted link to the metric; GoalMetric resolves it against the current
        /// adaptor on every read.
        /// </summary>
        [SerializorProperty("metID")]
        public Guid InternalMetricID
        {
            get => _internalMetricID;
            set
            {
                if (_internalMetricID == value)
                {
                    return;
                }

                _internalMetricID = value;
                RaisePropertyChanged(nameof(InternalMetricID));
            }
        }

        public override string Name
        {
            get => base.Name;
            set
            {
                // Skips revalidation when the name is unchanged.
                if (value == _Name)
                {
                    return;
                }

                base.Name = value;
                ValidationStateChanged();
            }
        }
    }
}
