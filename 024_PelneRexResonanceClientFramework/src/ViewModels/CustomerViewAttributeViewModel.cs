/*
 * Wraps one CustomerViewAttribute for display, passing its Order, ID and Name through to the
 * attribute and re-raising every property change the attribute reports. The parent group view
 * model is only stored here. IsSelected and IsExpanded are UI state kept on this object. Instances
 * are built by the group view model, both for its initial children and when its group's attribute
 * collection changes.
 */
using System.ComponentModel;
using System;
using PelneRex.Resonance.Process.SingleView;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    using Shared = global::PelneRex.Shared;
    public class CustomerViewAttributeViewModel : INotifyPropertyChanged, ISupportsIDName
    {
        /// <summary>
        /// AttachedAttribute is assigned through the property so that the PropertyChanged
        /// subscription is made. A null attribute leaves every getter on its fallback.
        /// </summary>
        public CustomerViewAttributeViewModel(CustomerViewAttributeGroupViewModel parent, CustomerViewAttribute attribute)
        {
            this.Parent = parent;
            this.AttachedAttribute = attribute;
        }

        /// <summary>
        /// Set once by the constructor. The group view model finds children by
        /// AttachedAttribute.ID, not through this link.
        /// </summary>
        private CustomerViewAttributeGroupViewModel _parent;
        public CustomerViewAttributeGroupViewModel Parent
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

        private CustomerViewAttribute _attachedAttribute;
        public CustomerViewAttribute AttachedAttribute
        {
            get
            {
                return this._attachedAttribute;
            }
            set
            {
                // The same instance returns early, so the handler is not subscribed twice.
                if (this._attachedAttribute == value)
                {
                    return;
                }

                // Unsubscribing from the replaced attribute stops it from raising changes on this
                // view model after it is swapped out.
                if (this._attachedAttribute != null)
                {
                    this._attachedAttribute.PropertyChanged -= AttachedAttribute_PropertyChanged;
                }

                this._attachedAttribute = value;

                if (this._attachedAttribute != null)
                {
                    this._attachedAttribute.PropertyChanged += AttachedAttribute_PropertyChanged;
                }

                RaisePropertyChanged(nameof(AttachedAttribute));
            }
        }

        /// <summary>
        /// Forwards the attribute's property name unchanged. Order, ID and Name here share names
        /// with the attribute, so bindings to them refresh when the attribute reports them.
        /// Exceptions from listeners go to HandleUIException.
        /// </summary>
        private void AttachedAttribute_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
        /// Held only in this view model; nothing writes it to the attribute.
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
        /// -1 without an attribute, and the setter then ignores writes and raises nothing.
        /// Otherwise it writes through and raises Order.
        /// </summary>
        public int Order
        {
            get
            {
                if (this.AttachedAttribute != null)
                {
                    return this.AttachedAttribute.Order;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                if (this.AttachedAttribute != null)
                {
                    this.AttachedAttribute.Order = value;
                    this.RaisePropertyChanged(nameof(Order));
                }
            }
        }

        /// <summary>
        /// Guid.Empty without an attribute; writes are dropped in that case.
        /// </summary>
        public Guid ID
        {
            get
            {
                if (this.AttachedAttribute != null)
                {
                    return this.AttachedAttribute.ID;
                }
                else
                {
                    return Guid.Empty;
                }
            }
            set
            {
                if (this.AttachedAttribute != null)
                {
                    this.AttachedAttribute.ID = value;
                    this.RaisePropertyChanged(nameof(ID));
                }
            }
        }

        /// <summary>
        /// string.Empty without an attribute; writes are dropped in that case.
        /// </summary>
        public string Name
        {
            get
            {
                if (this.AttachedAttribute != null)
                {
                    return this.AttachedAttribute.Name;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (this.AttachedAttribute != null)
                {
                    this.AttachedAttribute.Name = value;
                    this.RaisePropertyChanged(nameof(Name));
                }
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
