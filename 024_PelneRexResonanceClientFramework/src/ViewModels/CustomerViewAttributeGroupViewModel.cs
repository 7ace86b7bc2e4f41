/*
 * Presents one CustomerViewAttributeGroup to the UI and keeps a child view model for each of its
 * attributes in step with the group's ViewAttributes collection. The constructor wraps the
 * attributes already present. After that, Children_CollectionChanged, hooked up by the
 * AttachedGroup setter, mirrors later adds, moves, removes, replaces and resets, running on the
 * thread that built this object. Group property changes are re-raised here under the same name.
 * Order, ID and Name read and write straight through to the group, with fallbacks when none is
 * attached. IsSelected and IsExpanded are state held only here.
 */
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System;
using System.Windows.Threading;
using PelneRex.Resonance.Process.SingleView;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    using Shared = global::PelneRex.Shared;
    public class CustomerViewAttributeGroupViewModel : INotifyPropertyChanged, ISupportsIDName
    {
        /// <summary>
        /// Dispatcher of the thread that ran the constructor. Collection changes raised on any
        /// other thread are sent back to it, so Children is only modified on that thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        public CustomerViewAttributeGroupViewModel(CustomerViewViewModel parent, CustomerViewAttributeGroup group)
        {
            this._dispatcher = Dispatcher.CurrentDispatcher;

            // Assigning the property rather than the field subscribes to the group's
            // PropertyChanged and ViewAttributes.CollectionChanged, so later changes are mirrored.
            // group must not be null, because its ViewAttributes are read next.
            this.AttachedGroup = group;

            this.Children = new ObservableCollection<CustomerViewAttributeViewModel>();
            // One child per attribute present now, in collection order; attributes added later
            // arrive through Children_CollectionChanged.
            foreach (var attr in group.ViewAttributes)
            {
                this.Children.Add(new CustomerViewAttributeViewModel(
                    this,
                    attr));
            }
            // Passes Children to CollectionViewHelper.ApplySorting with the child Order property
            // name and ascending direction.
            Helpers.CollectionViewHelper.ApplySorting(this.Children, nameof(CustomerViewAttributeViewModel.Order), ListSortDirection.Ascending);
        }

        /// <summary>
        /// Mirrors one change of the group's ViewAttributes onto Children, finding existing
        /// children by AttachedAttribute.ID rather than by reference. Any exception thrown while
        /// mirroring is passed to HandleUIException and not rethrown to the collection that raised
        /// the event.
        /// </summary>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Off the owner thread, Invoke runs this same handler synchronously on the
                // dispatcher at DataBind priority with the same arguments. The return stops the
                // work from running a second time on the calling thread.
                if (!this._dispatcher.CheckAccess())
                {
                    this._dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.DataBind, new NotifyCollectionChangedEventHandler(Children_CollectionChanged), sender, e);
                    return;
                }

                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        // New attributes are wrapped and appended at the end of Children; items
                        // that are not CustomerViewAttribute are skipped.
                        foreach (var child in e.NewItems)
                        {
                            if (child is CustomerViewAttribute attributeViewModel)
                            {
                                this.Children.Add(new CustomerViewAttributeViewModel(this, attributeViewModel));
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Move:
                        // Applies the source collection's indices directly to Children, so this
                        // relies on Children holding the wrapped attributes at the same positions
                        // as ViewAttributes.
                        this.Children.Move(e.OldStartingIndex, e.NewStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        // Collects every child whose attribute ID appears among the removed items.
                        // ToList finishes the query before any Remove, because removing while
                        // Where is still enumerating Children would throw. Example: removing an
                        // attribute with ID A drops every child wrapping an attribute with ID A,
                        // even a different instance.
                        var toRemove = this.Children
                            .Where(child => e.OldItems.Cast<CustomerViewAttribute>().Select(oldItem => oldItem.ID).Contains(child.AttachedAttribute.ID))
                            .ToList();
                        foreach (var child in toRemove)
                        {
                            this.Children.Remove(child);
                        }
                        break;
                    case NotifyCollectionChangedAction.Replace:
                    case NotifyCollectionChangedAction.Reset:
                        // Replace supplies both lists, so old IDs are removed and new attributes
                        // appended. A Reset from ObservableCollection carries neither list and
                        // reaches the Clear below.
                        if (e.OldItems != null)
                        {
                            var removeChildren = this.Children
                                .Where(child => e.OldItems.Cast<CustomerViewAttribute>().Select(oldItem => oldItem.ID).Contains(child.AttachedAttribute.ID))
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
                                if (child is CustomerViewAttribute attributeViewModel)
                                {
                                    this.Children.Add(new CustomerViewAttributeViewModel(this, attributeViewModel));
                                }
                            }
                        }

                        // Only a change with no item lists, such as a Reset, empties Children;
                        // nothing is rebuilt from ViewAttributes here.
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

        private CustomerViewAttributeGroup _attachedGroup;
        public CustomerViewAttributeGroup AttachedGroup
        {
            get
            {
                return this._attachedGroup;
            }
            set
            {
                // Reassigning the same group returns early, so its handlers are never subscribed
                // twice.
                if (this._attachedGroup == value)
                {
                    return;
                }

                // Detaching from the old group first means its later events no longer touch this
                // view model or its Children.
                if (this._attachedGroup != null)
                {
                    this._attachedGroup.PropertyChanged -= AttachedGroup_PropertyChanged;
                    this._attachedGroup.ViewAttributes.CollectionChanged -= Children_CollectionChanged;
                }

                this._attachedGroup = value;

                if (this._attachedGroup != null)
                {
                    this._attachedGroup.PropertyChanged += AttachedGroup_PropertyChanged;
                    this._attachedGroup.ViewAttributes.CollectionChanged += Children_CollectionChanged;
                }

                RaisePropertyChanged(nameof(AttachedGroup));
            }
        }

        /// <summary>
        /// Re-raises the group's property name on this view model, so a binding to a same-named
        /// property here, such as Order or Name, refreshes when the group reports it.
        /// </summary>
        private void AttachedGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
        /// -1 when no group is attached; in that case the setter neither writes nor raises
        /// anything.
        /// </summary>
        public int Order
        {
            get
            {
                if (this.AttachedGroup != null)
                {
                    return this.AttachedGroup.Order;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                if (this.AttachedGroup != null)
                {
                    this.AttachedGroup.Order = value;
                    this.RaisePropertyChanged(nameof(Order));
                }
            }
        }

        /// <summary>
        /// Guid.Empty when no group is attached; writes are dropped in that case.
        /// </summary>
        public Guid ID
        {
            get
            {
                if (this.AttachedGroup != null)
                {
                    return this.AttachedGroup.ID;
                }
                else
                {
                    return Guid.Empty;
                }
            }
            set
            {
                if (this.AttachedGroup != null)
                {
                    this.AttachedGroup.ID = value;
                    this.RaisePropertyChanged(nameof(ID));
                }
            }
        }

        /// <summary>
        /// string.Empty when no group is attached; writes are dropped in that case.
        /// </summary>
        public string Name
        {
            get
            {
                if (this.AttachedGroup != null)
                {
                    return this.AttachedGroup.Name;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (this.AttachedGroup != null)
                {
                    this.AttachedGroup.Name = value;
                    this.RaisePropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// UI-only state that is not stored on the group; IsExpanded below works the same way.
        /// </summary>
        private bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if (this._isSelected == value)
                {
                    return;
                }

                this._isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get
            {
                return this._isExpanded;
            }
            set
            {
                if (this._isExpanded == value)
                {
                    return;
                }

                this._isExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
            }
        }

        /// <summary>
        /// Replacing the whole collection only raises Children; Children_CollectionChanged then
        /// changes whichever collection is current at that time.
        /// </summary>
        private ObservableCollection<CustomerViewAttributeViewModel> _children;
        public ObservableCollection<CustomerViewAttributeViewModel> Children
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
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
