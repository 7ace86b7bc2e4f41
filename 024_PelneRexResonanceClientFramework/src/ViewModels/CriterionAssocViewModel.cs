/*
 * Builds and maintains a tree of view-model nodes over a selection rule, for a designer that shows
 * criteria, drag and drop, cut and copy, in-place editing and waterfall counts. In its constructor
 * each node decides whether it mirrors a criteria list, builds one child per association, and
 * subscribes so that later adds and removes are patched in while other changes rebuild. Work that
 * spans the whole tree, such as single edit mode and applying counts, walks down from the root
 * through Children.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Tree node of a selection rule's criteria. The root wraps the rule itself (no association);
    /// every other node wraps one criterion association. The children mirror the associations of the
    /// rule (for the root) or of a criteria list (for a group); a linked selection rule and a plain
    /// criterion have no children here. Additions, removals and moves in the rule's lists are
    /// followed as they happen.
    /// </summary>
    public class CriterionAssocViewModel : INotifyPropertyChanged, IDatabaseRuleItemViewModel
    {
        /// <summary>
        /// The dispatcher of the thread that built the node; collection changes arriving on any
        /// other thread are handed to it, so Children is only touched there.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// The list this node's children mirror: the rule itself on the root, the nested criteria
        /// of a group, and null for a plain criterion or a linked rule, which then get no children
        /// and no list subscription.
        /// </summary>
        private readonly ICriteria _mirroredCriteria;

        private bool _isSelected;
        private bool _isExpanded;
        private bool _isInEditMode;
        private bool _isBeingCut;
        private bool _isDragOver;
        private DragDropPosition _dragOverPosition;
        private WaterfallCriterionResult _waterfallCriterionResult;
        private bool _isTopLevelWaterfallCriterionResult;

        /// <summary>
        /// A node for the association under parent; for the root, parent is null and rule is the
        /// selection rule.
        /// </summary>
        public CriterionAssocViewModel(CriterionAssocViewModel parent, SelectionRule rule)
            : this(parent, null, rule)
        {
        }

        public CriterionAssocViewModel(CriterionAssocViewModel parent, CriterionAssociation association)
            : this(parent, association, null)
        {
        }

        /// <summary>
        /// Building each child runs this constructor again, so the whole subtree under a rule is
        /// built here, one level per nested criteria list.
        /// </summary>
        private CriterionAssocViewModel(CriterionAssocViewModel parent, CriterionAssociation association, SelectionRule rule)
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
            Parent = parent;
            AttachedAssociation = association;
            AttachedRule = rule;
            Children = new ObservableCollection<IDatabaseRuleItemViewModel>();

            if (rule != null)
            {
                _mirroredCriteria = rule;
            }
            else if (association != null && association.Criterion is ICriteria criteria && !(criteria is SelectionRule))
            {
                _mirroredCriteria = criteria;
            }

            if (_mirroredCriteria != null)
            {
                foreach (var child in _mirroredCriteria)
                {
                    Children.Add(new CriterionAssocViewModel(this, child));
                }
                _mirroredCriteria.CollectionChanged += Criteria_CollectionChanged;
            }

            if (association != null)
            {
                association.PropertyChanged += Attached_PropertyChanged;
            }
            if (rule != null)
            {
                rule.PropertyChanged += Attached_PropertyChanged;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CriterionAssocViewModel Parent { get; }

        /// <summary>
        /// The selection rule, on the root node only.
        /// </summary>
        public SelectionRule AttachedRule { get; }

        /// <summary>
        /// The association this node stands for; null on the root.
        /// </summary>
        public CriterionAssociation AttachedAssociation { get; }

        public ObservableCollection<IDatabaseRuleItemViewModel> Children { get; }

        /// <summary>
        /// Prefers the criterion's name. Only a node without a criterion, in practice the root,
        /// falls back to the rule's name, and to empty text if neither exists.
        /// </summary>
        public string ItemName
        {
            get
            {
                if (AttachedAssociation?.Criterion != null)
                {
                    return AttachedAssociation.Criterion.Name;
                }
                return AttachedRule?.Name ?? string.Empty;
            }
        }

        /// <summary>
        /// Same order as ItemName, but a criterion whose Description is null also falls through; on
        /// a child node AttachedRule is null, so the result is empty text.
        /// </summary>
        public string ItemDescription => AttachedAssociation?.Criterion?.Description ?? AttachedRule?.Description ?? string.Empty;

        /// <summary>
        /// A linked selection rule: its criteria belong to the other rule and are not shown here.
        /// </summary>
        public bool IsLinkedRule => AttachedAssociation?.Criterion is SelectionRule;

        public bool IsCriteriaList => _mirroredCriteria != null && AttachedAssociation != null;

        /// <summary>
        /// A dynamic attribute filter list (it cannot be dragged).
        /// </summary>
        public bool IsAttributeFilterList => AttachedAssociation?.IsAttributeFilterList == true;

        /// <summary>
        /// The criterion carries aggregate filter overrides (set or pending).
        /// </summary>
        public bool HasAggregateFilterOverrides => AttachedAssociation?.Criterion is CriterionBase criterion && criterion.HasAggregateFilterOverrides;

        /// <summary>
        /// The root has no association, so it can never be dragged, cut, copied or deleted; every
        /// other node can.
        /// </summary>
        public bool CanDrag => AttachedAssociation != null;

        public bool CanCut => AttachedAssociation != null;

        public bool CanCopy => AttachedAssociation != null;

        public bool CanDelete => AttachedAssociation != null;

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

        /// <summary>
        /// Only one node of a tree is in edit mode: turning it on turns it off everywhere else.
        /// </summary>
        public bool IsInEditMode
        {
            get => _isInEditMode;
            set
            {
                // Returning on no change also ends the recursion: ClearEditMode sets the other
                // nodes to false, and any node already false returns here at once.
                if (_isInEditMode == value)
                {
                    return;
                }
                _isInEditMode = value;
                // Example: B is editing and C is switched on. C's flag is set first, then the walk
                // from the root sets B to false and skips C by reference, and finally C is
                // selected.
                if (_isInEditMode)
                {
                    GetTopParent().ClearEditMode(this);
                    IsSelected = true;
                }
                RaisePropertyChanged(nameof(IsInEditMode));
            }
        }

        public bool IsBeingCut
        {
            get => _isBeingCut;
            set
            {
                if (_isBeingCut != value)
                {
                    _isBeingCut = value;
                    RaisePropertyChanged(nameof(IsBeingCut));
                }
            }
        }

        public bool IsDragOver
        {
            get => _isDragOver;
            set
            {
                if (_isDragOver != value)
                {
                    _isDragOver = value;
                    // Leaving a drag target always clears the drop position, and does so before
                    // IsDragOver is announced, so a handler of that event already sees None.
                    if (!_isDragOver)
                    {
                        DragOverPosition = DragDropPosition.None;
                    }
                    RaisePropertyChanged(nameof(IsDragOver));
                }
            }
        }

        public DragDropPosition DragOverPosition
        {
            get => _dragOverPosition;
            set
            {
                if (_dragOverPosition != value)
                {
                    _dragOverPosition = value;
                    RaisePropertyChanged(nameof(DragOverPosition));
                }
            }
        }

        public WaterfallCriterionResult WaterfallCriterionResult
        {
            get => _waterfallCriterionResult;
            set
            {
                if (_waterfallCriterionResult != value)
                {
                    _waterfallCriterionResult = value;
                    RaisePropertyChanged(nameof(WaterfallCriterionResult));
                }
            }
        }

        public bool IsTopLevelWaterfallCriterionResult
        {
            get => _isTopLevelWaterfallCriterionResult;
            set
            {
                if (_isTopLevelWaterfallCriterionResult != value)
                {
                    _isTopLevelWaterfallCriterionResult = value;
                    RaisePropertyChanged(nameof(IsTopLevelWaterfallCriterionResult));
                }
            }
        }

        /// <summary>
        /// Expands this node and, through the interface, every descendant; linked rules and plain
        /// criteria have no children here to expand.
        /// </summary>
        public void ExpandAll()
        {
            IsExpanded = true;
            foreach (var child in Children)
            {
                child.ExpandAll();
            }
        }

        /// <summary>
        /// Each node takes the result whose CriterionID is its criterion's ID (none: null); only
        /// the root's direct children are top-level results.
        /// </summary>
        public void ApplyCriterionCounts(List<WaterfallCriterionResult> criterionCounts)
        {
            // Only nodes with a criterion take a count. Example: the root's child has Parent set
            // and Parent.Parent null, so it is top-level; a grandchild's Parent.Parent is the
            // root, so it is not. With several results for one ID the first wins, and a null list
            // throws at the first such node.
            if (AttachedAssociation?.Criterion != null)
            {
                IsTopLevelWaterfallCriterionResult = Parent != null && Parent.Parent == null;
                WaterfallCriterionResult = criterionCounts.FirstOrDefault(result => result.CriterionID == AttachedAssociation.Criterion.ID);
            }
            else
            {
                // The root, or a node whose association has no criterion, shows no result; its
                // top-level flag is left as it was.
                WaterfallCriterionResult = null;
            }

            foreach (var child in Children)
            {
                child.ApplyCriterionCounts(criterionCounts);
            }
        }

        public void ClearCriterionCounts()
        {
            WaterfallCriterionResult = null;
            foreach (var child in Children)
            {
                child.ClearCriterionCounts();
            }
        }

        /// <summary>
        /// Gives every node, root included, its own new result with Pending status, where
        /// ClearCriterionCounts leaves null.
        /// </summary>
        public void ResetCriterionCounts()
        {
            WaterfallCriterionResult = new WaterfallCriterionResult { Status = WaterfallCriterionStatus.Pending };
            foreach (var child in Children)
            {
                child.ResetCriterionCounts();
            }
        }

        private CriterionAssocViewModel GetTopParent()
        {
            var node = this;
            while (node.Parent != null)
            {
                node = node.Parent;
            }
            return node;
        }

        /// <summary>
        /// Recurses only into CriterionAssocViewModel children; other IDatabaseRuleItemViewModel
        /// kinds in Children are not visited.
        /// </summary>
        private void ClearEditMode(CriterionAssocViewModel keep)
        {
            if (this != keep)
            {
                IsInEditMode = false;
            }
            foreach (var child in Children.OfType<CriterionAssocViewModel>())
            {
                child.ClearEditMode(keep);
            }
        }

        private void Criteria_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Invoke is synchronous at Send priority, so the raising thread waits until Children
            // has been patched on the node's own thread, with the same event arguments.
            if (!_dispatcher.CheckAccess())
            {
                _dispatcher.Invoke(DispatcherPriority.Send, new NotifyCollectionChangedEventHandler(Criteria_CollectionChanged), sender, e);
                return;
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // NewStartingIndex is -1 when the sender gives no position, and an
                    // out-of-range value also falls back to appending. Example: with five
                    // children, two items added at 2 go to positions 2 and 3.
                    int index = e.NewStartingIndex;
                    foreach (var added in e.NewItems.OfType<CriterionAssociation>())
                    {
                        var viewModel = new CriterionAssocViewModel(this, added);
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
                    // Children are matched by association ID, not by reference, so every child
                    // carrying a removed ID goes. The matches are copied with ToList first so
                    // Children is not changed while being enumerated, and each is deselected
                    // before removal.
                    var removedIDs = e.OldItems.OfType<CriterionAssociation>().Select(old => old.ID).ToList();
                    foreach (var removed in Children.OfType<CriterionAssocViewModel>()
                        .Where(child => child.AttachedAssociation != null && removedIDs.Contains(child.AttachedAssociation.ID)).ToList())
                    {
                        removed.IsSelected = false;
                        Children.Remove(removed);
                    }
                    break;

                default:
                    // Moves, replacements and resets: rebuild in the list's order.
                    Children.Clear();
                    foreach (var child in _mirroredCriteria)
                    {
                        Children.Add(new CriterionAssocViewModel(this, child));
                    }
                    break;
            }
        }

        /// <summary>
        /// Re-raises the source's property name unchanged, so a binding to that name on the node
        /// refreshes, then always raises ItemName and ItemDescription, since either may derive from
        /// the changed object.
        /// </summary>
        private void Attached_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
            RaisePropertyChanged(nameof(ItemName));
            RaisePropertyChanged(nameof(ItemDescription));
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return ItemName;
        }
    }
}
