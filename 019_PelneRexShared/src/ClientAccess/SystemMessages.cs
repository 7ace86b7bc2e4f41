/*
 * Holds a list of system messages as one persistable unit, and marks itself edited when the list
 * or a message's persistence state changes. The Messages setter moves collection and item
 * subscriptions to the new list, and _CollectionChanged hooks messages added later.
 * item_PropertyChanged passes the first non-Unchanged child state upward. PropogateSaveStatus
 * pushes the save call down to every message after handling this object.
 */
namespace PelneRex.Shared.ClientAccess
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared;

    /// <summary>
    /// Generalized object for dealing with system messages.
    /// </summary>
    [DataContract]
    public class SystemMessages : PersistanceObjectBase
    {
        #region Internal Properties
        /// <summary>
        /// Backing field; its collection and items are subscribed to this object's handlers while
        /// assigned.
        /// </summary>
        private ObservableCollection<SystemMessage> _messages;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public SystemMessages()
        {
            // Assigning through the setter hooks the new empty list, so messages added later are
            // tracked.
            this.Messages = new ObservableCollection<SystemMessage>();
        }

        #region Serialized Properties
        /// <summary>
        /// Access to the messages collection.
        /// </summary>
        [DataMember(Order = 1)]
        public ObservableCollection<SystemMessage> Messages
        {
            get
            {
                return this._messages;
            }

            set
            {
                // Assigning the same list does nothing. Otherwise handlers come off the old list
                // and its items and go onto the new list and its current items. Removal with a
                // fresh delegate works because delegates with equal target and method compare
                // equal.
                if (this._messages != value)
                {
                    if (this._messages != null)
                    {
                        this._messages.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._CollectionChanged);
                        foreach (IPersistanceObject item in this._messages)
                        {
                            item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                        }
                    }

                    this._messages = value;

                    if (this._messages != null)
                    {
                        this._messages.CollectionChanged += new NotifyCollectionChangedEventHandler(this._CollectionChanged);
                        foreach (IPersistanceObject item in this._messages)
                        {
                            item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);
                        }
                    }

                    this.RaisePropertyChanged("Messages");
                }
            }
        }

        /// <summary>
        /// Serialize and Deserialize the persitance state
        /// </summary>
        [DataMember(Order = 4)]
        public ePersistanceState SerializedPersistanceState
        {
            // Carries the inherited state through serialization, at order 4 after the messages.
            get
            {
                return this.PersistanceState;
            }

            set
            {
                this.PersistanceState = value;
            }
        }

        #endregion

        #region Collection methods

        /// <summary>
        /// Called when a collection changes.
        /// </summary>
        /// <param name="sender">The collection that sends the event.</param>
        /// <param name="e">The event argument.</param>
        private void _CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any collection change marks this object edited; only Add and Remove then hook or
            // unhook item handlers.
            this.PropogateEditStatus();

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (IPersistanceObject item in e.NewItems)
                {
                    item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (IPersistanceObject item in e.OldItems)
                {
                    item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Called when a property changes.
        /// </summary>
        /// <param name="sender">The collection object that raise the event.</param>
        /// <param name="e">The event arguments.</param>
        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Propagates only when a message moves to a non-Unchanged state while this object is
            // still Unchanged, so after the first edit further child changes do nothing here.
            if (e.PropertyName == "PersistanceState" &&
                sender is IPersistanceObject &&
                (sender as IPersistanceObject).PersistanceState != ePersistanceState.Unchanged &&
                this.PersistanceState == ePersistanceState.Unchanged)
            {
                this.PropogateEditStatus();
            }
        }

        /// <summary>
        /// Propogate the change to the persistance state of all sub collections.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            // This object's own state is handled by the base first, then each message in turn; a
            // null list is skipped.
            base.PropogateSaveStatus();
            if (this._messages != null)
            {
                foreach (SystemMessage item in this._messages)
                {
                    item.PropogateSaveStatus();
                }
            }
        }

        #endregion
    }
}
