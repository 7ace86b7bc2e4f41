/*
 * Builds the top of a two-level tree for one CustomerView: a child view model per attribute group,
 * each of which builds its own attribute children. The AttachedView setter subscribes to the
 * view's PropertyChanged and AttributeGroups.CollectionChanged. Children_CollectionChanged then
 * mirrors group additions, moves, removals, replacements and resets onto Children, on the thread
 * that ran the constructor. View property changes are re-raised here under the same names.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.SingleView;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    using Shared = global::PelneRex.Shared;
    public class CustomerViewViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Captured in the constructor; Children is only changed on this dispatcher's thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        /// <summary>
        /// customerView must not be null, because its AttributeGroups are read right after it is
        /// attached.
        /// </summary>
        public CustomerViewViewModel(CustomerView customerView)
        {
            this._dispatcher = Dispatcher.CurrentDispatcher;

            this.AttachedView = customerView;

            this.Children = new ObservableCollection<CustomerViewAttributeGroupViewModel>();
            // Each group view model wraps its own attributes in turn, so construction builds the
            // whole tree at once.
            foreach (var group in customerView.AttributeGroups)
            {
                this.Children.Add(new CustomerViewAttributeGroupViewModel(
                    this,
                    group));
            }
            // Passes Children to CollectionViewHelper.ApplySorting with the group Order property
            // name and ascending direction.
            CollectionViewHelper.ApplySorting(this.Children, nameof(CustomerViewAttributeGroupViewModel.Order), ListSortDirection.Ascending);
        }

        /// <summary>
        /// Mirrors one change of AttributeGroups onto Children, finding existing group view models
        /// by AttachedGroup.ID. Exceptions go to HandleUIException instead of back to the raising
        /// collection.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Invoke blocks the raising thread until the handler has re-run on the dispatcher
                // at DataBind priority. Returning afterwards keeps the change from being applied
                // twice.
                if (!this._dispatcher.CheckAccess())
                {
                    this._dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.DataBind, new NotifyCollectionChangedEventHandler(Children_CollectionChanged), sender, e);
                    return;
                }

                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        // New groups are wrapped, which builds their attribute children too, and
                        // are appended at the end of Children.
                        foreach (var child in e.NewItems)
                        {
                            if (child is CustomerViewAttributeGroup groupViewModel)
                            {
                                this.Children.Add(new CustomerViewAttributeGroupViewModel(this, groupViewModel));
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Move:
                        // Uses the source collection's indices on Children, which assumes both
                        // hold groups at the same positions.
                        this.Children.Move(e.OldStartingIndex, e.NewStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        // ToList completes the match before anything is removed, because Children
                        // cannot be modified while Where is enumerating it. A removed group with
                        // ID G drops every child whose AttachedGroup.ID is G.
                        var toRemove = this.Children
                            .Where(child => e.OldItems.Cast<CustomerViewAttributeGroup>().Select(oldItem => oldItem.ID).Contains(child.AttachedGroup.ID))
                            .ToList();
                        foreach (var child in toRemove)
                        {
                            this.Children.Remove(child);
                        }
                        break;
                    case NotifyCollectionChangedAction.Replace:
                    case NotifyCollectionChangedAction.Reset:
                        // Replace gives both lists, so old IDs are removed and new groups
                        // appended. A Reset gives neither list, which leads to the Clear below.
                        if (e.OldItems != null)
                        {
                            var removeChildren = this.Children
                                .Where(child => e.OldItems.Cast<CustomerViewAttributeGroup>().Select(oldItem => oldItem.ID).Contains(child.AttachedGroup.ID))
                                .ToList();
                            foreach (var child in removeChildren)
                            {
                                this.Children.Remove(child);
                            }
                        }

                        if (e.NewItems != null)
                        {
                            foreach (var child in e.NewItems)
                            {
                                if (child is CustomerViewAttributeGroup groupViewModel2)
                                {
                                    this.Children.Add(new CustomerViewAttributeGroupViewModel(this, groupViewModel2));
                                }
                            }
                        }

                        // Only when neither list is present, as in a Reset, is Children emptied;
                        // nothing is rebuilt from AttributeGroups here.
                        if (e.OldItems == null && e.NewItems == null)
                        {
                            this.Children.Clear();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private CustomerViewViewModel _parent;
        public CustomerViewViewModel Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                if (this._parent == value)
                {
                    return;
                }

                this._parent = value;
                RaisePropertyChanged(nameof(Parent));
            }
        }

        private CustomerView _attachedView;
        public CustomerView AttachedView
        {
            get
            {
                return this._attachedView;
            }
            set
            {
                // Reassigning the same view returns early, so handlers are not attached twice.
                if (this._attachedView == value)
                {
                    return;
                }

                // The old view is detached first, so its group changes no longer reach this
                // Children.
                if (this._attachedView != null)
                {
                    this._attachedView.PropertyChanged -= AttachedView_PropertyChanged;
                    this._attachedView.AttributeGroups.CollectionChanged -= Children_CollectionChanged;
                }

                this._attachedView = value;

                if (this._attachedView != null)
                {
                    this._attachedView.PropertyChanged += AttachedView_PropertyChanged;
                    this._attachedView.AttributeGroups.CollectionChanged += Children_CollectionChanged;
                }

                RaisePropertyChanged(nameof(AttachedView));
            }
        }

        /// <summary>
        /// Re-raises the view's property name here, so listeners on this view model see the
        /// CustomerView's own changes.
        /// </summary>
        private void AttachedView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                RaisePropertyChanged(e.PropertyName);
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Replacing the collection only raises Children; later AttributeGroups changes apply to
        /// whichever collection is current.
        /// </summary>
        private ObservableCollection<CustomerViewAttributeGroupViewModel> _children;
        public ObservableCollection<CustomerViewAttributeGroupViewModel> Children
        {
            get
            {
                return this._children;
            }
            set
            {
                if (this._children == value)
                {
                    return;
                }

                this._children = value;
                RaisePropertyChanged(nameof(Children));
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call reads the event once, so a handler removed between the
            // check and the call cannot cause a NullReferenceException.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
