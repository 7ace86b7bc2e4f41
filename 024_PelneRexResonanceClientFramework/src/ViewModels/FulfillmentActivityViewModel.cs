/*
 * Tree nodes for choosing fulfillment activities, their categories, their state items and
 * content-specific sub-states. Each of the first three overrides OnIsCheckedChanged to push its
 * check state down to its Children. Unchecking any of them clears every child, but checking
 * propagates only selectively. An activity checks just its category children, a category checks
 * nothing below it, and a state item passes a check on only when its state is a
 * ParameterizedWebFulfillmentState. The sub-state node holds only a name and an editable flag.
 */
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Interactions.Workflow;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Wraps one IFulfillmentActivity and, as a root node, has no parent.
    /// </summary>
    public class FulfillmentActivityViewModel : TreeViewItemViewModel
    {
        private IFulfillmentActivity _InnerActivity;
        

        public FulfillmentActivityViewModel(IFulfillmentActivity fulfillmentActivity)
            : base(null, false)
        {
            InnerActivity = fulfillmentActivity;
        }

        public IFulfillmentActivity InnerActivity
        {
            get { return _InnerActivity; }
            set
            {
                if (_InnerActivity == value)
                {
                    return;
                }
                _InnerActivity = value;
                RaisePropertyChanged(nameof(InnerActivity));
            }
        }

        protected override void OnIsCheckedChanged()
        {
            // Any IsChecked value other than false takes the second branch. There, children of
            // other types keep their state, so checking an activity selects its categories but not
            // their state items.
            if (IsChecked == false)
            {
                foreach (var child in this.Children)
                {
                    child.IsChecked = false;
                }
            }
            else
            {
                foreach (var child in this.Children)
                {
                    if (child is FulfillmentCategoryViewModel)
                    {
                        child.IsChecked = true;
                    }
                }
            }
        }
    }

    public class FulfillmentCategoryViewModel : TreeViewItemViewModel
    {
        private string _Category;
        
        /// <summary>
        /// A standalone category, which starts unchecked.
        /// </summary>
        public FulfillmentCategoryViewModel(string category)
            : base(null, false)
        {
            Category = category;
            IsChecked = false;
        }

        /// <summary>
        /// Takes the parent's current check state, so a category created under a checked activity
        /// starts checked too.
        /// </summary>
        public FulfillmentCategoryViewModel(FulfillmentActivityViewModel parent, string category)
            : base(parent, false)
        {
            Category = category;
            IsChecked = parent.IsChecked;
        }

        public string Category
        {
            get { return _Category; }
            set
            {
                if (_Category == value)
                {
                    return;
                }
                _Category = value;
                RaisePropertyChanged(nameof(Category));
            }
        }

        protected override void OnIsCheckedChanged()
        {
            // Only unchecking propagates; checking a category leaves its children as they are.
            if (IsChecked == false)
            {
                foreach (var child in this.Children)
                {
                    child.IsChecked = false;
                }
            }
        }
    }
    
    public class FulfillmentStateItemViewModel : TreeViewItemViewModel
    {
        private FulfillmentStateItem _InnerStateItem;

        public FulfillmentStateItemViewModel(FulfillmentStateItem fulfillmentStateItem)
            : base(null, false)
        {
            InnerStateItem = fulfillmentStateItem;
        }

        /// <summary>
        /// The parent may be another state item, a category or an activity. Each overload passes it
        /// to the base as the tree parent.
        /// </summary>
        public FulfillmentStateItemViewModel(FulfillmentStateItemViewModel parent, FulfillmentStateItem fulfillmentStateItem)
            : base(parent, false)
        {
            InnerStateItem = fulfillmentStateItem;
        }

        public FulfillmentStateItemViewModel(FulfillmentCategoryViewModel parent, FulfillmentStateItem fulfillmentStateItem)
            : base(parent, false)
        {
            InnerStateItem = fulfillmentStateItem;
        }

        public FulfillmentStateItemViewModel(FulfillmentActivityViewModel parent, FulfillmentStateItem fulfillmentStateItem)
            : base(parent, false)
        {
            InnerStateItem = fulfillmentStateItem;
        }

        public FulfillmentStateItem InnerStateItem
        {
            get { return _InnerStateItem; }
            set
            {
                if (_InnerStateItem == value)
                {
                    return;
                }
                _InnerStateItem = value;
                RaisePropertyChanged(nameof(InnerStateItem));
                // AreContentSpecificSubStatesEditable is derived from InnerStateItem, so its
                // change is announced together with it.
                RaisePropertyChanged(nameof(AreContentSpecificSubStatesEditable));
            }
        }

        public bool AreContentSpecificSubStatesEditable
        {
            get
            {
                // True only when a state item is set and its FulfillmentState is a
                // ParameterizedWebFulfillmentState.
                if (_InnerStateItem != null
                    && _InnerStateItem.FulfillmentState is ParameterizedWebFulfillmentState)
                {
                    return true;
                }

                return false;
            }
        }

        protected override void OnIsCheckedChanged()
        {
            // Children receive this node's own value. Unchecking therefore always clears them,
            // while checking reaches them only for parameterized web states; for any other state a
            // check stays on this node.
            if (IsChecked == false
                || (InnerStateItem != null && InnerStateItem.FulfillmentState is ParameterizedWebFulfillmentState))
            {
                foreach (var child in this.Children)
                {
                    child.IsChecked = this.IsChecked;
                }
            }
        }
    }

    /// <summary>
    /// A leaf node for one sub-state. IsEditable raises PropertyChanged only when its value
    /// actually changes.
    /// </summary>
    public class ContentSpecificSubStateViewModel : TreeViewItemViewModel
    {
        private bool _IsEditable;

        public ContentSpecificSubStateViewModel(FulfillmentStateItemViewModel parent, string name)
            : base(parent, false)
        {
            Name = name;
        }

        public bool IsEditable
        {
            get { return _IsEditable; }
            set
            {
                if (_IsEditable == value)
                {
                    return;
                }

                _IsEditable = value;
                RaisePropertyChanged(nameof(IsEditable));
            }
        }
    }
}
