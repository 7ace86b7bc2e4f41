using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Resonance.Process.Interactions;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Tree node for a fulfillment metric or state of a state flow; its children are the states
    /// that follow it, and they follow additions and removals of those states.
    /// </summary>
    public class FulfillmentMetricViewModel : TreeViewItemViewModel
    {
        public FulfillmentMetricViewModel(IFulfillmentMetric metric, TreeViewItemViewModel parent)
            : base(parent, false)
        {
            InnerMetric = metric;
            FulfillmentTreeMirror.Mirror(base.Children, metric?.FollowingStates, following => new FulfillmentMetricViewModel(following, this));
        }

        public IFulfillmentMetric InnerMetric { get; }

        public new IEnumerable<FulfillmentMetricViewModel> Children => base.Children.OfType<FulfillmentMetricViewModel>();

        public override string Name
        {
            get => InnerMetric?.Name;
            set
            {
                if (InnerMetric != null && InnerMetric.Name != value)
                {
                    InnerMetric.Name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }
    }
}
