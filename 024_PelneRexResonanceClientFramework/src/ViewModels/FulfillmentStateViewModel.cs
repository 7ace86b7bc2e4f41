using PelneRex.Resonance.Process.Interactions;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Tree node of a state flow editor for one fulfillment state; its children are the states that
    /// follow it (states added to or removed from FollowingStates show at once).
    /// </summary>
    public class FulfillmentStateViewModel : TreeViewItemViewModel
    {
        public FulfillmentStateViewModel(IFulfillmentState state)
            : this(state, null)
        {
        }

        private FulfillmentStateViewModel(IFulfillmentState state, FulfillmentStateViewModel parent)
            : base(parent, false)
        {
            InnerState = state;
            FulfillmentTreeMirror.Mirror(base.Children, state?.FollowingStates,
                following => following is IFulfillmentState followingState ? new FulfillmentStateViewModel(followingState, this) : null);
            IsExpanded = true;
        }

        public IFulfillmentState InnerState { get; }

        public override string Name
        {
            get => InnerState?.Name;
            set
            {
                if (InnerState != null && InnerState.Name != value)
                {
                    InnerState.Name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }
    }
}
