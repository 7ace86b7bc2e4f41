/*
 * Presents a fulfillment state flow as the top node of a tree, with one child node per entry of
 * the flow's InitialStates, kept in step by FulfillmentTreeMirror.
 */
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Process.Interactions;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Tree node for a fulfillment state flow; its children are the flow's initial metrics and states.
    /// </summary>
    public class FulfillmentStateFlowViewModel : TreeViewItemViewModel
    {
        public FulfillmentStateFlowViewModel(FulfillmentStateFlow stateFlow)
            : base(null, false)
        {
            InnerStateFlow = stateFlow;
            // With no flow, or no InitialStates, the node has no children and nothing is watched.
            FulfillmentTreeMirror.Mirror(base.Children, stateFlow?.InitialStates, metric => new FulfillmentMetricViewModel(metric, this));
        }

        public FulfillmentStateFlow InnerStateFlow { get; }

        /// <summary>
        /// Hides the base Children behind a typed view that lists only FulfillmentMetricViewModel
        /// nodes.
        /// </summary>
        public new IEnumerable<FulfillmentMetricViewModel> Children => base.Children.OfType<FulfillmentMetricViewModel>();

        public override string Name
        {
            get => InnerStateFlow?.Name;
            set
            {
                // Ignores the assignment when there is no flow or the name is unchanged, so no
                // notification is raised then.
                if (InnerStateFlow != null && InnerStateFlow.Name != value)
                {
                    InnerStateFlow.Name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }
    }
}
