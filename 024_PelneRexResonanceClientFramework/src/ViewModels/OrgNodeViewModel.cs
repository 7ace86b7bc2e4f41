/*
 * Wraps an organisation hierarchy in a tree of view models. The public constructor builds the
 * whole tree at once, because the private constructor creates a view model for each child, passing
 * itself as the parent. Each node listens to its inner node's property changes and to its child
 * list, and updates Children to match. The values a node inherits are copied when it is created. A
 * setter later pushes its value down through Children again. Tick notifications go the other way,
 * up the _parent chain.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using PelneRex.Resonance.Planning;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Tree node for one organisation hierarchy node. Its children mirror the node's children and
    /// follow their additions and removals. The read-only and show-overrides settings are set on the
    /// top nodes and passed down to every node below; a change of a node's tick is also raised on
    /// the nodes above it, so that a listener on the top node sees every tick. A node is renamed
    /// through edit mode: EnterEditMode copies the name into EditName, AcceptEditMode writes it back.
    /// </summary>
    public class OrgNodeViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Null only on the top node. It is set once and is what RaiseCheckedUpwards walks.
        /// </summary>
        private readonly OrgNodeViewModel _parent;
        private bool _isChecked;
        /// <summary>
        /// Nodes start expanded, while ticked, selected and edit mode start false.
        /// </summary>
        private bool _isExpanded = true;
        private bool _isSelected;
        private bool _isReadOnly;
        private bool _showOverrides;
        private bool _isInEditMode;
        private string _editName;
        /// <summary>
        /// The child list that is currently subscribed. It is kept so the handler can be detached
        /// when the inner node swaps in a new list.
        /// </summary>
        private ObservableCollection<OrganisationHierarchyNode> _mirroredChildren;

        /// <summary>
        /// Builds a top node. A null node gives a node with no children and no subscriptions, and
        /// its Name is null.
        /// </summary>
        public OrgNodeViewModel(OrganisationHierarchyNode node)
            : this(node, null)
        {
        }

        private OrgNodeViewModel(OrganisationHierarchyNode node, OrgNodeViewModel parent)
        {
            _parent = parent;
            InnerNode = node;
            Children = new ObservableCollection<OrgNodeViewModel>();

            // These are copied before the children are built below, so each child, when
            // constructed, reads the values already set on this node.
            if (parent != null)
            {
                _isReadOnly = parent.IsReadOnly;
                _showOverrides = parent.ShowOverrides;
            }

            // A null node or a null child list leaves Children empty, and no list handler is
            // attached.
            _mirroredChildren = node?.Children;
            if (_mirroredChildren != null)
            {
                foreach (var child in _mirroredChildren)
                {
                    Children.Add(new OrgNodeViewModel(child, this));
                }
                // The handler is attached after the first fill, so existing children are not added
                // a second time.
                _mirroredChildren.CollectionChanged += InnerChildren_CollectionChanged;
            }

            if (node != null)
            {
                node.PropertyChanged += InnerNode_PropertyChanged;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public OrganisationHierarchyNode InnerNode { get; }

        public OrgNodeViewModel Parent => _parent;

        public ObservableCollection<OrgNodeViewModel> Children { get; }

        public string Name => InnerNode?.Name;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    // This changes no other node's value. It only raises IsChecked on this node
                    // and each ancestor, and each event's sender is the raising node. For example,
                    // ticking a grandchild raises the event on the grandchild, then its parent,
                    // then the top node.
                    RaiseCheckedUpwards();
                }
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded != value)
                {
                    _isExpanded = value;
                    RaisePropertyChanged(nameof(IsExpanded));
                }
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaisePropertyChanged(nameof(IsSelected));
                }
            }
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                if (_isReadOnly != value)
                {
                    _isReadOnly = value;
                    RaisePropertyChanged(nameof(IsReadOnly));
                }
                // The loop runs even when this node's value did not change. The whole subtree is
                // therefore forced to the value, and a child that was set differently on its own
                // is overwritten. Only nodes whose value really changes raise the event.
                // ShowOverrides works the same way.
                foreach (var child in Children)
                {
                    child.IsReadOnly = value;
                }
            }
        }

        public bool ShowOverrides
        {
            get => _showOverrides;
            set
            {
                if (_showOverrides != value)
                {
                    _showOverrides = value;
                    RaisePropertyChanged(nameof(ShowOverrides));
                }
                foreach (var child in Children)
                {
                    child.ShowOverrides = value;
                }
            }
        }

        /// <summary>
        /// The private setter means only EnterEditMode, CancelEditMode and AcceptEditMode switch
        /// edit mode.
        /// </summary>
        public bool IsInEditMode
        {
            get => _isInEditMode;
            private set
            {
                if (_isInEditMode != value)
                {
                    _isInEditMode = value;
                    RaisePropertyChanged(nameof(IsInEditMode));
                }
            }
        }

        /// <summary>
        /// The name being typed while in edit mode.
        /// </summary>
        public string EditName
        {
            get => _editName;
            set
            {
                if (_editName != value)
                {
                    _editName = value;
                    RaisePropertyChanged(nameof(EditName));
                }
            }
        }

        public void EnterEditMode()
        {
            // Read-only nodes never enter edit mode. Calling this again while editing resets
            // EditName to the current name.
            if (!IsReadOnly)
            {
                EditName = Name;
                IsInEditMode = true;
            }
        }

        public void CancelEditMode()
        {
            // The node's name is untouched, and EditName keeps whatever was typed until the next
            // EnterEditMode.
            IsInEditMode = false;
        }

        public void AcceptEditMode()
        {
            if (IsInEditMode)
            {
                // A blank edit, or one equal to the current name, just leaves edit mode without
                // writing anything.
                if (InnerNode != null && !string.IsNullOrWhiteSpace(EditName) && EditName != InnerNode.Name)
                {
                    InnerNode.Name = EditName;
                }
                IsInEditMode = false;
            }
        }

        private void RaiseCheckedUpwards()
        {
            // Walks from this node up to the top node, which has a null parent.
            for (var node = this; node != null; node = node._parent)
            {
                node.RaisePropertyChanged(nameof(IsChecked));
            }
        }

        private void InnerNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Name is read through from InnerNode, so a notification is all that is needed.
            if (e.PropertyName == nameof(OrganisationHierarchyNode.Name))
            {
                RaisePropertyChanged(nameof(Name));
            }
            else if (e.PropertyName == nameof(OrganisationHierarchyNode.Children) && InnerNode.Children != _mirroredChildren)
            {
                // The node got a new child list: follow that one instead.
                if (_mirroredChildren != null)
                {
                    // Detaching here stops changes to the old list from reaching this node.
                    _mirroredChildren.CollectionChanged -= InnerChildren_CollectionChanged;
                }
                _mirroredChildren = InnerNode.Children;
                if (_mirroredChildren != null)
                {
                    _mirroredChildren.CollectionChanged += InnerChildren_CollectionChanged;
                }
                // A synthetic Reset goes to the default branch, which rebuilds Children from the
                // new list.
                InnerChildren_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        private void InnerChildren_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // NewStartingIndex is -1 when the source gives no position, and the items are
                    // then appended. Incrementing index keeps a batch together in order: two items
                    // added at 3 go to places 3 and 4.
                    int index = e.NewStartingIndex;
                    foreach (OrganisationHierarchyNode added in e.NewItems)
                    {
                        var viewModel = new OrgNodeViewModel(added, this);
                        if (index >= 0 && index <= Children.Count)
                        {
                            Children.Insert(index++, viewModel);
                        }
                        else
                        {
                            Children.Add(viewModel);
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (OrganisationHierarchyNode removed in e.OldItems)
                    {
                        // Matched by reference to the inner node. A removed node with no view
                        // model is ignored.
                        var viewModel = Children.FirstOrDefault(child => child.InnerNode == removed);
                        if (viewModel != null)
                        {
                            Children.Remove(viewModel);
                        }
                    }
                    break;

                // Replace, Move and Reset all rebuild every child from scratch. Rebuilt children
                // lose their ticked, expanded and selected states and take IsReadOnly and
                // ShowOverrides from this node. A null child list leaves Children empty.
                default:
                    Children.Clear();
                    foreach (var child in InnerNode.Children ?? new ObservableCollection<OrganisationHierarchyNode>())
                    {
                        Children.Add(new OrgNodeViewModel(child, this));
                    }
                    break;
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
