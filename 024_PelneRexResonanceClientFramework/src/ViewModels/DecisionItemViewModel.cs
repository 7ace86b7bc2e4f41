/*
 * Presents a decision rule and its nested decision items as a tree of view model nodes and keeps
 * that tree and the model collections in step in both directions. A root node wraps a rule; every
 * other node wraps one item and builds its own children from the item's source collection: a group
 * association's rule items or an event state's metadata criteria. Edits to a node's Children are
 * copied into the model collection, and changes to the model collection are copied into Children.
 * Two suppression flags stop each direction from echoing back into the other. Edit mode is
 * exclusive across the tree, and criterion counts are pushed recursively from any node down
 * through its subtree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.ViewModels;

/// <summary>
/// A root node has a null Parent and a non-null AttachedRule. Child nodes are created only by this
/// class, with Parent pointing at the node whose collection produced them, so GetTopParent always
/// ends at the root of the tree.
/// </summary>
public class DecisionItemViewModel : INotifyPropertyChanged, IDatabaseRuleItemViewModel
{
    /// <summary>
    /// Captured from the thread that constructs the node. Both collection handlers use it to re-run
    /// themselves synchronously on that thread when a change is raised from another thread.
    /// </summary>
    private readonly Dispatcher _dispatcher;

    /// <summary>
    /// Root constructor. Children must be assigned before ResyncChildrenWithDecisionItems, which
    /// dereferences it. Assigning Children also subscribes Children_CollectionChanged, so the
    /// suppression flag inside the resync keeps the initial fill from being written back into the
    /// rule.
    /// </summary>
    public DecisionItemViewModel(IDecisionRule rule)
    {
        _dispatcher = Dispatcher.CurrentDispatcher;
        this.Parent = null;
        this.AttachedRule = rule;
        this.LastValidationResult = null;
        this.CanDrag = true;
        this.CanCut = true;
        this.CanCopy = true;
        this.CanDelete = true;
        this.Children = new ObservableCollection<IDatabaseRuleItemViewModel>();
        ResyncChildrenWithDecisionItems();
    }

    /// <summary>
    /// Child constructor. IsDecisionRuleAssociation is computed once here, and a later assignment
    /// to AttachedDecisionItem does not recompute it. Each constructed child resyncs its own
    /// children, so building the root builds the whole subtree.
    /// </summary>
    public DecisionItemViewModel(
        DecisionItemViewModel parent,
        IDecisionItem decisionItem)
    {
        _dispatcher = Dispatcher.CurrentDispatcher;
        this.Parent = parent;
        this.AttachedDecisionItem = decisionItem;
        this.IsDecisionRuleAssociation = decisionItem is DecisionRuleAssociation;
        this.LastValidationResult = null;
        this.CanDrag = true;
        this.CanCut = true;
        this.CanCopy = true;
        this.CanDelete = true;
        // Children of an event state cannot be cut or copied, but they can still be dragged and
        // deleted.
        if (parent?.AttachedDecisionItem is DecisionAttributeEventState)
        {
            this.CanCut = false;
            this.CanCopy = false;
        }
        this.Children = new ObservableCollection<IDatabaseRuleItemViewModel>();
        ResyncChildrenWithDecisionItems();
    }

    private bool _hasAggregateFilterOverrides;
    public bool HasAggregateFilterOverrides
    {
        get
        {
            return _hasAggregateFilterOverrides;
        }
        private set
        {
            if (_hasAggregateFilterOverrides == value)
            {
                return;
            }
            _hasAggregateFilterOverrides = value;
            RaisePropertyChanged(nameof(HasAggregateFilterOverrides));
        }
    }

    private DecisionItemViewModel? _parent;
    public DecisionItemViewModel? Parent
    {
        get
        {
            return _parent;
        }
        set
        {
            if (_parent == value)
            {
                return;
            }
            _parent = value;
            RaisePropertyChanged(nameof(Parent));
        }
    }

    /// <summary>
    /// Also called by the root constructor. The setter moves both the PropertyChanged and the
    /// DecisionItems subscriptions from the old rule to the new one. It does not rebuild Children.
    /// </summary>
    private IDecisionRule? _attachedRule;
    public IDecisionRule? AttachedRule
    {
        get
        {
            return _attachedRule;
        }
        set
        {
            if (_attachedRule == value)
            {
                return;
            }
            if (_attachedRule != null)
            {
                _attachedRule.PropertyChanged -= AttachedObject_PropertyChanged;
                if (_attachedRule.DecisionItems != null)
                {
                    _attachedRule.DecisionItems.CollectionChanged -= DecisionItems_CollectionChanged;
                }
            }
            _attachedRule = value;
            if (_attachedRule != null)
            {
                _attachedRule.PropertyChanged += AttachedObject_PropertyChanged;
                if (_attachedRule.DecisionItems != null)
                {
                    _attachedRule.DecisionItems.CollectionChanged += DecisionItems_CollectionChanged;
                }
            }
            RaisePropertyChanged(nameof(AttachedRule));
        }
    }

    private IDecisionItem? _attachedDecisionItem;
    /// <summary>
    /// The rule item collection currently subscribed for a group association. It is kept because,
    /// once the association's DecisionRule changes, the old collection can no longer be reached
    /// through the association to unsubscribe it.
    /// </summary>
    private OrderedCollection<IDecisionItem>? _watchedRuleItems;
    public IDecisionItem? AttachedDecisionItem
    {
        get
        {
            return _attachedDecisionItem;
        }
        // Unsubscribing mirrors subscribing: a group association watches its rule's DecisionItems,
        // and an event state watches its MetadataCriteria. The computed ItemName, ItemDescription
        // and HasAttributeWithDatabaseTable are re-raised because all three read the attached
        // item.
        set
        {
            if (_attachedDecisionItem == value)
            {
                return;
            }
            if (_attachedDecisionItem != null)
            {
                _attachedDecisionItem.PropertyChanged -= AttachedObject_PropertyChanged;
                if (_attachedDecisionItem is DecisionRuleAssociation decisionRuleAssociation && decisionRuleAssociation.IsGroup)
                {
                    if (decisionRuleAssociation.DecisionRule != null &&
                        decisionRuleAssociation.DecisionRule.DecisionItems != null)
                    {
                        decisionRuleAssociation.DecisionRule.DecisionItems.CollectionChanged -= DecisionItems_CollectionChanged;
                    }
                    _watchedRuleItems = null;
                }
                else if (_attachedDecisionItem is DecisionAttributeEventState decisionAttributeEventState)
                {
                    decisionAttributeEventState.MetadataCriteria.CollectionChanged -= DecisionItems_CollectionChanged;
                }
            }
            _attachedDecisionItem = value;
            if (_attachedDecisionItem != null)
            {
                _attachedDecisionItem.PropertyChanged += AttachedObject_PropertyChanged;
                if (_attachedDecisionItem is DecisionRuleAssociation decisionRuleAssociation && decisionRuleAssociation.IsGroup)
                {
                    if (decisionRuleAssociation.DecisionRule != null &&
                        decisionRuleAssociation.DecisionRule.DecisionItems != null)
                    {
                        decisionRuleAssociation.DecisionRule.DecisionItems.CollectionChanged += DecisionItems_CollectionChanged;
                        _watchedRuleItems = decisionRuleAssociation.DecisionRule.DecisionItems;
                    }
                }
                else if (_attachedDecisionItem is DecisionAttributeEventState decisionAttributeEventState)
                {
                    decisionAttributeEventState.MetadataCriteria.CollectionChanged += DecisionItems_CollectionChanged;
                }
            }
            RaisePropertyChanged(nameof(AttachedDecisionItem));
            RaisePropertyChanged(nameof(ItemName));
            RaisePropertyChanged(nameof(ItemDescription));
            RaisePropertyChanged(nameof(HasAttributeWithDatabaseTable));
        }
    }

    /// <summary>
    /// Resolution order is the associated rule's name, then a non-empty FullCriterionDescription of
    /// an attribute, then the item's own Name. A root has no item and gets an empty string. An
    /// association with a null DecisionRule falls through to the later checks.
    /// </summary>
    public string ItemName
    {
        get
        {
            if (AttachedDecisionItem != null)
            {
                if (AttachedDecisionItem is DecisionRuleAssociation decisionRuleAssociation &&
                    decisionRuleAssociation.DecisionRule != null)
                {
                    return decisionRuleAssociation.DecisionRule.Name;
                }
                else if (AttachedDecisionItem is DecisionAttributeBase decisionAttributeBase &&
                    !string.IsNullOrEmpty(decisionAttributeBase.FullCriterionDescription))
                {
                    return decisionAttributeBase.FullCriterionDescription;
                }
                else
                {
                    return AttachedDecisionItem.Name;
                }
            }

            return string.Empty;
        }
    }

    public string ItemDescription
    {
        get
        {
            // Only attribute items have a description. Every other item, and the root, gets an
            // empty string.
            if (AttachedDecisionItem is IDecisionAttribute attribute)
            {
                return attribute.FullCriterionDescription;
            }

            return string.Empty;
        }
    }

    public bool HasAttributeWithDatabaseTable
    {
        get
        {
            if (AttachedDecisionItem is IDecisionAttribute attribute)
            {
                return attribute.DatabaseTable != null;
            }

            return false;
        }
    }

    private bool _isDecisionRuleAssociation;
    public bool IsDecisionRuleAssociation
    {
        get
        {
            return _isDecisionRuleAssociation;
        }
        set
        {
            if (_isDecisionRuleAssociation == value)
            {
                return;
            }
            _isDecisionRuleAssociation = value;
            RaisePropertyChanged(nameof(IsDecisionRuleAssociation));
        }
    }

    private bool _isInEditMode;
    /// <summary>
    /// Setting this to false only updates the flag. Setting it to true also clears edit mode on
    /// other nodes and selects this one.
    /// </summary>
    public bool IsInEditMode
    {
        get { return _isInEditMode; }
        set
        {
            if (_isInEditMode == value) return;

            _isInEditMode = value;

            if (_isInEditMode)
            {
                if (Parent?.AttachedDecisionItem is DecisionAttributeEventState)
                {
                    // Event state children are dependent on the parent, so we don't want to turn off
                    // the parent item.
                    ClearOtherEditMode(Parent, false);
                }
                else
                {
                    // Walks the whole tree from the root and clears every node except this one.
                    // Nodes already false return early from the setter, so the recursion does not
                    // repeat itself.
                    ClearOtherEditMode(GetTopParent(), true);
                }

                IsSelected = true;
            }

            RaisePropertyChanged(nameof(IsInEditMode));
        }
    }

    private WaterfallCriterionResult? _waterfallCriterionResult;
    public WaterfallCriterionResult? WaterfallCriterionResult
    {
        get
        {
            return _waterfallCriterionResult;
        }
        set
        {
            if (_waterfallCriterionResult == value)
            {
                return;
            }
            _waterfallCriterionResult = value;
            RaisePropertyChanged(nameof(WaterfallCriterionResult));
        }
    }

    private bool _isTopLevelWaterfallCriterionResult;
    /// <summary>
    /// True only for the direct children of the root: Parent is non-null and the grandparent is
    /// null. This is set by ApplyCriterionCounts.
    /// </summary>
    public bool IsTopLevelWaterfallCriterionResult
    {
        get
        {
            return _isTopLevelWaterfallCriterionResult;
        }
        set
        {
            if (_isTopLevelWaterfallCriterionResult == value)
            {
                return;
            }
            _isTopLevelWaterfallCriterionResult = value;
            RaisePropertyChanged(nameof(IsTopLevelWaterfallCriterionResult));
        }
    }

    /// <summary>
    /// Starts as null in both constructors. It is a nullable bool and therefore has three possible
    /// states.
    /// </summary>
    private bool? _lastValidationResult;
    public bool? LastValidationResult
    {
        get { return _lastValidationResult; }
        set {
            if (_lastValidationResult == value) return;
            _lastValidationResult = value;
            RaisePropertyChanged(nameof(LastValidationResult));
        }
    }

    private string? _lastValidationMessage;
    public string? LastValidationMessage
    {
        get { return _lastValidationMessage; }
        set {
            if (_lastValidationMessage == value) return;
            _lastValidationMessage = value;
            RaisePropertyChanged(nameof(LastValidationMessage));
        }
    }

    /// <summary>
    /// Forwards to the attached item. The root reports -1 and silently ignores writes without
    /// raising a change.
    /// </summary>
    public int Order
    {
        get
        {
            if (AttachedDecisionItem != null)
            {
                return AttachedDecisionItem.Order;
            }

            return -1;
        }
        set
        {
            if (AttachedDecisionItem != null)
            {
                AttachedDecisionItem.Order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }
    }

    private bool _isSelected;
    public bool IsSelected
    {
        get { return _isSelected; }
        set
        {
            if (_isSelected == value) return;

            _isSelected = value;
            RaisePropertyChanged(nameof(IsSelected));
        }
    }

    private bool _isExpanded;
    public bool IsExpanded
    {
        get { return _isExpanded; }
        set
        {
            if (_isExpanded == value) return;

            _isExpanded = value;
            RaisePropertyChanged(nameof(IsExpanded));
        }
    }

    /// <summary>
    /// Expands this node and, through the interface, every descendant.
    /// </summary>
    public void ExpandAll()
    {
        this.IsExpanded = true;
        if (this.Children != null)
        {
            foreach (var child in this.Children)
            {
                child.ExpandAll();
            }
        }
    }

    private bool _isDragOver;
    public bool IsDragOver
    {
        get { return _isDragOver; }
        set
        {
            if (_isDragOver == value) return;

            _isDragOver = value;
            // Leaving drag-over resets the position to None. DragOverPosition therefore raises its
            // change before IsDragOver does.
            if (!_isDragOver)
            {
                DragOverPosition = DragDropPosition.None;
            }

            RaisePropertyChanged(nameof(IsDragOver));
        }
    }

    private DragDropPosition _dragOverPosition;
    public DragDropPosition DragOverPosition
    {
        get { return _dragOverPosition; }
        set
        {
            if (_dragOverPosition == value) return;

            _dragOverPosition = value;

            RaisePropertyChanged(nameof(DragOverPosition));
        }
    }

    private bool _isBeingDragged;
    public bool IsBeingDragged
    {
        get { return _isBeingDragged; }
        set
        {
            if (_isBeingDragged == value) return;

            _isBeingDragged = value;
            RaisePropertyChanged(nameof(IsBeingDragged));
        }
    }

    private bool _isBeingCut;
    public bool IsBeingCut
    {
        get { return _isBeingCut; }
        set
        {
            if (_isBeingCut == value) return;

            _isBeingCut = value;
            RaisePropertyChanged(nameof(IsBeingCut));
        }
    }
    
    private bool _canDrag;
    public bool CanDrag
    {
        get { return _canDrag; }
        private set
        {
            if (_canDrag == value) return;

            _canDrag = value;
            RaisePropertyChanged(nameof(CanDrag));
        }
    }

    private bool _canCut;
    public bool CanCut
    {
        get { return _canCut; }
        private set
        {
            if (_canCut == value) return;

            _canCut = value;
            RaisePropertyChanged(nameof(CanCut));
        }
    }

    private bool _canCopy;
    public bool CanCopy
    {
        get { return _canCopy; }
        private set
        {
            if (_canCopy == value) return;

            _canCopy = value;
            RaisePropertyChanged(nameof(CanCopy));
        }
    }

    private bool _canDelete;
    public bool CanDelete
    {
        get { return _canDelete; }
        private set
        {
            if (_canDelete == value) return;

            _canDelete = value;
            RaisePropertyChanged(nameof(CanDelete));
        }
    }

    private ObservableCollection<IDatabaseRuleItemViewModel>? _children;
    public ObservableCollection<IDatabaseRuleItemViewModel>? Children
    {
        get { return _children; }
        // Replacing the collection moves the Children_CollectionChanged subscription to the new
        // instance, so view-to-model syncing keeps working on whichever collection is current.
        set
        {
            if (_children == value) return;

            if (_children != null)
            {
                _children.CollectionChanged -= Children_CollectionChanged;
            }

            _children = value;

            if (_children != null)
            {
                _children.CollectionChanged += Children_CollectionChanged;
            }

            RaisePropertyChanged(nameof(Children));
        }
    }

    /// <summary>
    /// Follows Parent links to the root. A node with no parent returns itself.
    /// </summary>
    private DecisionItemViewModel GetTopParent()
    {
        var parent = this;
        while (parent.Parent != null)
        {
            parent = parent.Parent;
        }

        return parent;
    }

    /// <summary>
    /// Depth-first walk. The start node is cleared unless it is this node or clearParent is false.
    /// Recursive calls use the default clearParent of true, so every descendant except this node is
    /// cleared.
    /// </summary>
    private void ClearOtherEditMode(DecisionItemViewModel? parent, bool clearParent = true)
    {
        if (parent != null)
        {
            if (parent != this && clearParent)
            {
                parent.IsInEditMode = false;
            }

            if (parent.Children != null)
            {
                foreach (var child in parent.Children)
                {
                    if (child is DecisionItemViewModel castChild)
                    {
                        ClearOtherEditMode(castChild);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Set while this class edits Children itself, so that Children_CollectionChanged does not copy
    /// those edits back into the model collection they came from.
    /// </summary>
    private bool SuppressChildrenCollectionChangedEvent;
    /// <summary>
    /// Rebuilds Children from the first source that applies: the root rule's items, then a group
    /// association's rule items, then an event state's metadata criteria. When no source applies,
    /// Children is left empty. Any failure is wrapped in a view model exception.
    /// </summary>
    private void ResyncChildrenWithDecisionItems()
    {
        try
        {
            this.SuppressChildrenCollectionChangedEvent = true;

            // Clear raises a Reset with no items. Unsuppressed, Children_CollectionChanged would
            // treat that as a request to clear the model collection before it is read back.
            this.Children!.Clear();
            if (this.AttachedRule != null && this.AttachedRule.DecisionItems != null)
            {
                foreach (var decisionItem in this.AttachedRule.DecisionItems)
                {
                    this.Children.Add(new DecisionItemViewModel(this, decisionItem));
                }
            }
            else if (this.AttachedDecisionItem is DecisionRuleAssociation decisionRuleAssociation &&
                decisionRuleAssociation.IsGroup &&
                decisionRuleAssociation.DecisionRule != null &&
                decisionRuleAssociation.DecisionRule.DecisionItems != null)
            {
                foreach (var decisionItem in decisionRuleAssociation.DecisionRule.DecisionItems)
                {
                    this.Children.Add(new DecisionItemViewModel(this, decisionItem));
                }
            }
            else if (this.AttachedDecisionItem is DecisionAttributeEventState eventState)
            {
                foreach (var decisionItem in eventState.MetadataCriteria)
                {
                    this.Children.Add(new DecisionItemViewModel(this, decisionItem));
                }
            }
        }
        catch (Exception ex)
        {
            throw ViewModelPelneRexException.FailedReSyncChildrenDecisionItemViewModelWithCurrentDecisionItems(ex);
        }
        finally
        {
            this.SuppressChildrenCollectionChangedEvent = false;
        }
    }

    /// <summary>
    /// Counterpart flag for the other direction. It is set while Children_CollectionChanged writes
    /// into the model collection, so the model's resulting change event does not add duplicate
    /// child view models.
    /// </summary>
    bool SuppressDecisionItemsCollectionChangedEvent = false;

    /// <summary>
    /// Copies edits made directly to Children into the model collection that backs this node. This
    /// relies on Children and that collection holding the same items in the same order.
    /// </summary>
    private void Children_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        try
        {
            if (SuppressChildrenCollectionChangedEvent == true)
            {
                return;
            }

            // Mirrors the three sources used by ResyncChildrenWithDecisionItems. A non-group
            // association, or one with no rule or no items, has nothing to write into.
            if (this._attachedRule == null &&
                this._attachedDecisionItem is not DecisionAttributeEventState &&
                (this._attachedDecisionItem is not DecisionRuleAssociation || 
                    !((DecisionRuleAssociation)this._attachedDecisionItem).IsGroup ||
                    ((DecisionRuleAssociation)this._attachedDecisionItem).DecisionRule == null ||
                    ((DecisionRuleAssociation)this._attachedDecisionItem).DecisionRule.DecisionItems == null))
            {
                // There's no data object to push changes to.
                return;
            }

            // Off the dispatcher thread, the same arguments are re-dispatched synchronously at
            // Send priority and this call returns. The re-invoked call does the work.
            if (!_dispatcher.CheckAccess())
            {
                _dispatcher.Invoke(
                    DispatcherPriority.Send,
                    new NotifyCollectionChangedEventHandler(Children_CollectionChanged),
                    sender,
                    e);
                return;
            }

            this.SuppressDecisionItemsCollectionChangedEvent = true;

            OrderedCollection<IDecisionItem>? decisionItems = null;
            if (this._attachedRule != null)
            {
                decisionItems = this._attachedRule.DecisionItems;
            }
            else if (this._attachedDecisionItem is DecisionRuleAssociation a)
            {
                // The guard above ensures that any association reaching this point is a group
                // whose rule and items are non-null.
                decisionItems = a.DecisionRule!.DecisionItems;
            }
            else if (this._attachedDecisionItem is DecisionAttributeEventState s)
            {
                decisionItems = s.MetadataCriteria;
            }

            if (decisionItems == null)
            {
                return;
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Model items are inserted starting at the view's index, and the index
                    // advances once per inserted item. For example, NewStartingIndex 2 with two
                    // items inserts at model positions 2 and 3. An index of -1 appends. Entries
                    // that are not DecisionItemViewModel are skipped and do not advance the index.
                    var addIndex = e.NewStartingIndex;
                    foreach (var newItem in e.NewItems!)
                    {
                        if (newItem is DecisionItemViewModel newDecisionItem)
                        {
                            if (addIndex >= 0)
                            {
                                decisionItems.Insert(
                                    addIndex++,
                                    (newItem as DecisionItemViewModel)!.AttachedDecisionItem!);
                            }
                            else
                            {
                                decisionItems.Add((newItem as DecisionItemViewModel)!.AttachedDecisionItem!);
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    // Purely positional, so a mismatch in order between Children and the model
                    // collection would move the wrong model item.
                    decisionItems.Move(e.OldStartingIndex, e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Removal matches by ID rather than position. Every model item whose ID equals
                    // a removed view model's item ID is removed.
                    var toRemoveItems = decisionItems.Where(
                        child => e.OldItems!.Cast<DecisionItemViewModel>().Select(
                            oldItem => oldItem.AttachedDecisionItem!.ID).Contains(child.ID))
                        .ToList();
                    foreach (var removeItem in toRemoveItems)
                    {
                        decisionItems.Remove(removeItem);
                    }
                    break;
                // ObservableCollection.Clear raises a Reset with null OldItems and NewItems. That
                // case falls to the final branch and clears the model collection.
                case NotifyCollectionChangedAction.Reset:
                    if (e.OldItems != null)
                    {
                        var toRemoveItems2 = decisionItems.Where(
                            child => e.OldItems!.Cast<DecisionItemViewModel>().Select(
                                oldItem => oldItem.AttachedDecisionItem!.ID).Contains(child.ID))
                            .ToList();
                        foreach (var removeItem in toRemoveItems2)
                        {
                            decisionItems.Remove(removeItem);
                        }
                    }
                    if (e.NewItems != null)
                    {
                        foreach (var newItem in e.NewItems!)
                        {
                            if (newItem is DecisionItemViewModel)
                            {
                                decisionItems.Add((newItem as DecisionItemViewModel)!.AttachedDecisionItem!);
                            }
                        }
                    }
                    if (e.OldItems == null && e.NewItems == null)
                    {
                        decisionItems.Clear();
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            // Failures are reported through the UI exception handler instead of propagating back
            // to the code that changed Children.
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            this.SuppressDecisionItemsCollectionChangedEvent = false;
        }
    }

    /// <summary>
    /// Copies model changes into Children. It is the single handler for the root rule's items, a
    /// group association's rule items and an event state's metadata criteria. Each added item gets
    /// a new child view model, which builds its own subtree.
    /// </summary>
    private void DecisionItems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        try
        {
            if (SuppressDecisionItemsCollectionChangedEvent == true)
            {
                return;
            }

            if (!_dispatcher.CheckAccess())
            {
                _dispatcher.Invoke(
                    DispatcherPriority.Send,
                    new NotifyCollectionChangedEventHandler(DecisionItems_CollectionChanged),
                    sender,
                    e);
                return;
            }

            // Stops the Children edits below from being pushed back into the model collection that
            // raised this event.
            this.SuppressChildrenCollectionChangedEvent = true;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    var addIndex = e.NewStartingIndex;
                    foreach (var newItem in e.NewItems!)
                    {
                        if (newItem is IDecisionItem newDecisionItem)
                        {
                            if (addIndex >= 0)
                            {
                                // The same index stepping as the reverse direction: the view model
                                // for each item is inserted at the next position, and -1 appends.
                                this.Children!.Insert(addIndex++, new DecisionItemViewModel(this, newDecisionItem));
                            }
                            else
                            {
                                this.Children!.Add(new DecisionItemViewModel(this, newDecisionItem));
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    this.Children!.Move(e.OldStartingIndex, e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Children are matched to removed model items by ID. RemoveViewModel then
                    // removes each matched child together with its view model subtree.
                    var toRemoveItems = this.Children!.Where(
                        child => child is DecisionItemViewModel a &&
                        e.OldItems!.Cast<IDecisionItem>().Select(
                            oldItem => oldItem.ID).Contains(a.AttachedDecisionItem!.ID))
                        .ToList();
                    foreach (var removeItem in toRemoveItems)
                    {
                        if (removeItem is DecisionItemViewModel decisionItemViewModel)
                        {
                            RemoveViewModel(this.Children, decisionItemViewModel);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    if (e.OldItems != null)
                    {
                        var toRemoveItems2 = this.Children!.Where(
                            child => child is DecisionItemViewModel a &&
                            e.OldItems!.Cast<IDecisionItem>().Select(
                                oldItem => oldItem.ID).Contains(a.AttachedDecisionItem!.ID))
                            .ToList();
                        foreach (var removeItem in toRemoveItems2)
                        {
                            if (removeItem is DecisionItemViewModel decisionItemViewModel)
                            {
                                RemoveViewModel(this.Children, decisionItemViewModel);
                            }
                        }
                    }
                    if (e.NewItems != null)
                    {
                        foreach (var newItem in e.NewItems!)
                        {
                            if (newItem is IDecisionItem newDecisionItem)
                            {
                                this.Children!.Add(new DecisionItemViewModel(this, newDecisionItem));
                            }
                        }
                    }
                    // A cleared model collection arrives as a Reset with no items and clears
                    // Children. The suppression flag keeps this from echoing back.
                    if (e.OldItems == null && e.NewItems == null)
                    {
                        this.Children!.Clear();
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            this.SuppressChildrenCollectionChangedEvent = false;
        }
    }

    /// <summary>
    /// Removes a view model only if it is in the collection. Descendants are removed first, deepest
    /// first, each with its owner's suppression flag set. As a result, only the view model tree is
    /// torn down, and the descendants' model collections keep their items. The node is deselected
    /// before it leaves the collection.
    /// </summary>
    private void RemoveViewModel(
        ObservableCollection<IDatabaseRuleItemViewModel> parentCollection,
        DecisionItemViewModel viewModel)
    {
        if (parentCollection.Contains(viewModel))
        {
            if (viewModel.Children != null)
            {
                var toRemove = viewModel.Children.ToList();
                try
                {
                    viewModel.SuppressChildrenCollectionChangedEvent = true;
                    foreach (var child in toRemove)
                    {
                        if (child is DecisionItemViewModel castChild)
                        {
                            viewModel.RemoveViewModel(viewModel.Children, castChild);
                        }
                    }
                }
                finally
                {
                    viewModel.SuppressChildrenCollectionChangedEvent = false;
                }
            }
            viewModel.IsSelected = false;
            parentCollection.Remove(viewModel);
        }
    }

    /// <summary>
    /// Shared PropertyChanged handler for the attached rule or item. When an association's
    /// DecisionRule changes, the collection subscription moves from the old watched collection to
    /// the new rule's items, which happens only for a group. Children is then cleared, for a null
    /// rule, or rebuilt. A non-group association with a rule falls through every resync branch and
    /// ends with no children.
    /// </summary>
    private void AttachedObject_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        try
        {
            if ((this.AttachedDecisionItem is DecisionRuleAssociation) &&
                e.PropertyName == nameof(DecisionRuleAssociation.DecisionRule))
            {
                var rule = (this.AttachedDecisionItem as DecisionRuleAssociation)!.DecisionRule;
                if (_watchedRuleItems != null)
                {
                    _watchedRuleItems.CollectionChanged -= DecisionItems_CollectionChanged;
                    _watchedRuleItems = null;
                }
                if ((this.AttachedDecisionItem as DecisionRuleAssociation)!.IsGroup &&
                    rule != null && rule.DecisionItems != null)
                {
                    _watchedRuleItems = rule.DecisionItems;
                    _watchedRuleItems.CollectionChanged += DecisionItems_CollectionChanged;
                }
                if (rule == null)
                {
                    try
                    {
                        this.SuppressChildrenCollectionChangedEvent = true;
                        this.Children!.Clear();
                    }
                    catch { }
                    finally
                    {
                        this.SuppressChildrenCollectionChangedEvent = false;
                    }
                }
                else
                {
                    ResyncChildrenWithDecisionItems();
                }
            }

            // Every source property name is re-raised from this view model, including a null name.
            // This lets bindings on same-named properties of the node refresh.
            this.RaisePropertyChanged(e.PropertyName);
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Recurses through the whole subtree. Each node takes the first result whose CriterionID
    /// equals its item's ID, or null when none matches. The root has no item and is always set to
    /// null.
    /// </summary>
    public void ApplyCriterionCounts(List<WaterfallCriterionResult> criterionCounts)
    {
        if (this.AttachedDecisionItem != null)
        {
            if (this.Parent != null && this.Parent.Parent == null)
            {
                IsTopLevelWaterfallCriterionResult = true;
            }
            else
            {
                IsTopLevelWaterfallCriterionResult = false;
            }
            var count = criterionCounts.Where(result => result.CriterionID == this.AttachedDecisionItem.ID).FirstOrDefault();
            this.WaterfallCriterionResult = count;
        }
        else
        {
            this.WaterfallCriterionResult = null;
        }

        foreach (var child in Children!)
        {
            child.ApplyCriterionCounts(criterionCounts);
        }
    }

    /// <summary>
    /// Clears the result on this node and every descendant.
    /// </summary>
    public void ClearCriterionCounts()
    {
        this.WaterfallCriterionResult = null;

        foreach (var child in Children!)
        {
            child.ClearCriterionCounts();
        }
    }

    /// <summary>
    /// Gives this node and each descendant its own new Pending result, so no result instance is
    /// shared between nodes.
    /// </summary>
    public void ResetCriterionCounts()
    {
        this.WaterfallCriterionResult = new WaterfallCriterionResult
        {
            Status = WaterfallCriterionStatus.Pending,
        };

        foreach (var child in Children!)
        {
            child.ResetCriterionCounts();
        }
    }

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// A null name is passed through unchanged. In WPF, a null property name signals that all
    /// properties changed.
    /// </summary>
    protected void RaisePropertyChanged(string ? propertyName)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
}
