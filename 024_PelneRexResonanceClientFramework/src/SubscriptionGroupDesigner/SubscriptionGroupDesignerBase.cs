/*
 * Base for WPF controls that design a subscription group. The designed group is a dependency
 * property bound to the control's own DataContext, and the hosting page is held in a plain field
 * that notifies subclasses and listeners when it is replaced. Derived designers override the
 * virtual members. The defaults give a blank name, a standard icon and both creation modes
 * enabled, while the three members describing the object type throw NotSupported until overridden.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.SubscriptionGroupDesigner
{
    using Shared = global::PelneRex.Shared;
    public class SubscriptionGroupDesignerBase : UserControl, ISubscriptionGroupDesigner
    {
        private IClientPageHost _pageHost;

        /// <summary>
        /// Registered with no change callback, so a new value reaching this property runs no code
        /// in this class.
        /// </summary>
        public static readonly DependencyProperty SubscriptionGroupProperty = DependencyProperty.Register("SubscriptionGroup",
            typeof(ISubscriptionGroup), typeof(SubscriptionGroupDesignerBase), new UIPropertyMetadata((PropertyChangedCallback)null));

        public SubscriptionGroupDesignerBase()
        {
            // A Binding with no path binds to the DataContext itself, so SubscriptionGroup tracks
            // whatever object is this control's DataContext. Assigning the property directly
            // replaces that binding.
            base.SetBinding(SubscriptionGroupProperty, new System.Windows.Data.Binding());
        }

        public ISubscriptionGroup SubscriptionGroup
        {
            get { return ((ISubscriptionGroup)(base.GetValue(SubscriptionGroupProperty))); }
            set { base.SetValue(SubscriptionGroupProperty, value); }
        }

        public IClientPageHost PageHost
        {
            get
            {
                return this._pageHost;
            }

            set
            {
                // Reference comparison, so setting the same host again neither calls
                // OnPageHostChanged nor raises PropertyChanged.
                if (object.ReferenceEquals(this._pageHost, value))
                {
                    return;
                }

                this._pageHost = value;
                // Runs before PropertyChanged, so any state the override sets is already in place
                // when listeners are notified.
                this.OnPageHostChanged();
                this.RaisePropertyChanged("PageHost");
            }
        }

        protected virtual void OnPageHostChanged()
        {
        }

        public virtual void OnInitialise(ISubscriptionGroup subscriptionGroup)
        {
        }

        public virtual string DisplayName
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.Blank;
            }
        }

        /// <summary>
        /// Will be used to show the icon in the interaction creation.
        /// </summary>
        public virtual string Icon
        {
            get
            {
                return "PelneRex.Resonance.ClientFramework;component/images/offer_64.png";
            }
        }

        public virtual bool IsUsingNewSupported
        {
            get
            {
                return true;
            }
        }

        public virtual bool IsUseExistingSupported
        {
            get
            {
                return true;
            }
        }

        public virtual string SupportedSubscriptionGroupName
        {
            get
            {
                // Like CreateNewObjectInstance and ObjectType, this throws on any call unless the
                // derived designer overrides it.
                throw Shared.Exceptions.PelneRexException.NotSupportedException("SupportedSubscriptionGroupName");
            }
        }

        public virtual ISerializor CreateNewObjectInstance()
        {
            throw Shared.Exceptions.PelneRexException.NotSupportedException("CreateNewObjectInstance");
        }

        public virtual Type ObjectType
        {
            get
            {
                throw Shared.Exceptions.PelneRexException.NotSupportedException("ObjectType");
            }
        }

        #region INotifyPropertyChanged Implementation

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged Implementation
    }
}
