/*
 * Keeps an observable list of connection string items and keeps every item wired to it: each item
 * is subscribed to item_PropertyChanged and has its Parent set to this collection. Wiring is kept
 * up in three places: the setter that swaps the whole list, CollectionChanged for add, remove and
 * replace, and a Reset path that uses a snapshot because a Reset event does not report removed
 * items. Item edits reach validation through Parent. A PersistanceState change on an item can call
 * PropogateEditStatus on the collection. The collection is invalid when any item's connection
 * string is null or whitespace.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.DatabaseMapping
{
    [DataContract]
    public class ConnectionStringCollection : PersistanceObjectBase, IValidation
    {
        private ObservableCollection<ConnectionStringItem> _connectionStrings;
        /// <summary>
        /// This is a copy of the items as they were last wired. It is the only record of which
        /// items to unhook when a Reset arrives.
        /// </summary>
        private List<ConnectionStringItem> _trackedItems;
        public ConnectionStringCollection()
        {
            this.ConnectionStrings = new ObservableCollection<ConnectionStringItem>();
        }

        [DataMember(Order = 1)]
        public ObservableCollection<ConnectionStringItem> ConnectionStrings
        {
            get { return this._connectionStrings; }
            set
            {
                // Assigning the same instance does nothing: no rewiring and no property
                // notification.
                if (this._connectionStrings == value) { return; }

                // The old list and its items are unhooked before the new list is wired, so a
                // replaced list cannot feed events into this collection or keep it as their
                // Parent.
                if (this._connectionStrings != null)
                {
                    this._connectionStrings.CollectionChanged -= this._CollectionChanged;
                    foreach (var item in this._connectionStrings)
                    {
                        item.PropertyChanged -= this.item_PropertyChanged;
                        item.Parent = null;
                    }
                }

                this._connectionStrings = value;

                if (this._connectionStrings != null)
                {
                    this._connectionStrings.CollectionChanged += this._CollectionChanged;
                    foreach (var item in this._connectionStrings)
                    {
                        item.PropertyChanged += this.item_PropertyChanged;
                        item.Parent = this;
                    }
                }

                // ToList takes a copy, so later changes to the observable list do not change the
                // snapshot.
                this._trackedItems = this._connectionStrings == null ? null : this._connectionStrings.ToList();

                this.RaisePropertyChanged("ConnectionStrings");
            }
        }

        #region Serialization Accessors

        [DataMember(Order = 2)]
        public ePersistanceState SerializedPersistanceState
        {
            get { return this.PersistanceState; }
            set { this.PersistanceState = value; }
        }

        #endregion

        void _CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every structural change, Reset included, calls PropogateEditStatus before the items
            // are rewired.
            this.PropogateEditStatus();
            // For example, Clear on three items raises a Reset with no OldItems. The three items
            // in the snapshot are unhooked, and the now-empty current list wires nothing.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (this._trackedItems != null)
                {
                    foreach (ConnectionStringItem old_item in this._trackedItems)
                    {
                        old_item.PropertyChanged -= this.item_PropertyChanged;
                        old_item.Parent = null;
                    }
                }
                foreach (ConnectionStringItem new_item in this._connectionStrings)
                {
                    new_item.PropertyChanged += this.item_PropertyChanged;
                    new_item.Parent = this;
                }
            }
            else
            {
                // A Replace reports both old and new items. A Move reports the same item in both,
                // so it is unhooked and then hooked again and ends up subscribed once.
                if (e.OldItems != null)
                {
                    foreach (ConnectionStringItem old_item in e.OldItems)
                    {
                        old_item.PropertyChanged -= this.item_PropertyChanged;
                        old_item.Parent = null;
                    }
                }
                if (e.NewItems != null)
                {
                    foreach (ConnectionStringItem new_item in e.NewItems)
                    {
                        new_item.PropertyChanged += this.item_PropertyChanged;
                        new_item.Parent = this;
                    }
                }
            }
            // The snapshot is refreshed after every change, so the next Reset unhooks exactly the
            // items wired now.
            this._trackedItems = this._connectionStrings.ToList();
            this.ValidationStateChanged();
        }

        void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only PersistanceState changes matter here. ConnectionString edits reach validation
            // through the item's Parent instead.
            if (e.PropertyName == "PersistanceState")
            {
                // PropogateEditStatus is called only when the collection itself is Unloaded and
                // the item reports a state other than Unloaded. If the collection is already
                // loaded, item state changes are ignored here.
                if (sender is IPersistanceObject changed && (changed.PersistanceState != ePersistanceState.Unloaded) && this.PersistanceState == ePersistanceState.Unloaded)
                {
                    this.PropogateEditStatus();
                }
            }
        }

        public override void PropogateSaveStatus()
        {
            // The base status is updated first, then the call cascades to each item.
            base.PropogateSaveStatus();

            if (this._connectionStrings != null)
            {
                foreach (var einitem in this._connectionStrings)
                {
                    einitem.PropogateSaveStatus();
                }
            }
        }

        #region IValidation Members

        public bool IsValid
        {
            get
            {
                // IsValid depends only on ValidationIssues, which is rebuilt on every read.
                if (this.ValidationIssues.Count > 0)
                {
                    return false;
                }

                return true;
            }
        }

        public void ValidationStateChanged()
        {
            this.RaisePropertyChanged("ValidationIssues");
            this.RaisePropertyChanged("IsValid");
        }

        public List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();

                // A single message is added however many items are blank. For example, items ""
                // and "  " beside a non-blank one give one issue, and IsValid is false.
                if (this._connectionStrings.Any(c => string.IsNullOrWhiteSpace(c.ConnectionString)))
                {
                    issues.Add(ValidationIssue.PleaseEnsureThatThereAreNoBlankConnectionStrings());
                }

                return issues;
            }
        }

        /// <summary>
        /// Warnings are never produced, so HasWarningMessages is always false.
        /// </summary>
        public bool HasWarningMessages { get { return false; } }
        public List<string> WarningMessages { get { return new List<string>(); } }

        /// <summary>
        /// Returns no issues; the method is virtual, so subclasses can add session-dependent
        /// checks.
        /// </summary>
        public virtual List<string> RuntimeSessionIssues(SessionObjects sessionObjects)
        {
            return new List<string>();
        }

        #endregion
    }
}
