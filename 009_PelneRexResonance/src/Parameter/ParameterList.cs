using PelneRex.Shared.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.Parameter
{
    /// <summary>
    /// A named list of parameters (rule meta items, attribute parameters). Names are compared
    /// without case; each change raises CollectionChanged unless SuppressCollectionChangeEvent is set.
    /// </summary>
    [Serializable]
    public class ParameterList<T> : SerializorBase, IParameterList<T> where T : IParameter
    {
        private readonly List<T> _items = new List<T>();

        /// <summary>
        /// False for a detached list (a working copy or an overrides list): it holds the items
        /// without becoming their ParentCollection.
        /// </summary>
        private readonly bool _trackItems = true;

        public ParameterList()
        {
        }

        protected ParameterList(bool trackItems)
        {
            _trackItems = trackItems;
        }

        /// <summary>A detached list: it gathers parameters (for example those of other blocks) without becoming their ParentCollection.</summary>
        public static ParameterList<T> CreateDetached()
        {
            return new ParameterList<T>(false);
        }

        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        /// <summary>Raised with this list as the sender when a parameter's value is changed through it.</summary>
        public event EventHandler<EventArgs>? OnValueChange;

        [SerializorProperty("items")]
        public List<T> Items
        {
            get { return _items; }
            set
            {
                _items.Clear();
                if (value != null)
                {
                    foreach (T item in value)
                    {
                        Add(item);
                    }
                }
            }
        }

        public bool SuppressCollectionChangeEvent { get; set; }

        public int Count => _items.Count;

        public void Add(T param)
        {
            if (_trackItems)
            {
                param.ParentCollection = this;
            }
            _items.Add(param);
            if (_recordOnCollectionChanged)
            {
                AddUndoRedoAction<bool>("Add to " + _undoRedoName, present => SetPresent(param, present), false, true);
            }
            RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, param));
        }

        private ISerializor? _undoRedoOwner;
        private string _undoRedoName = string.Empty;
        private bool _recordOnCollectionChanged;

        /// <summary>
        /// Records the list's changes on <paramref name="owner"/>'s undo manager (an activity's lists join the
        /// interaction's undo history): the value changes of its parameters, and its adds and removes when
        /// <paramref name="recordOnCollectionChanged"/> is set, named after <paramref name="name"/>. The list has no
        /// move of its own (a parameter's place is its Order, recorded as a value change), so
        /// <paramref name="recordMove"/> asks for nothing more.
        /// </summary>
        public void InitializeUndoRedo(ISerializor owner, string name, bool recordMove, bool recordOnCollectionChanged)
        {
            _undoRedoOwner = owner;
            _undoRedoName = name ?? string.Empty;
            _recordOnCollectionChanged = recordOnCollectionChanged;
        }

        /// <summary>The owner's manager once <see cref="InitializeUndoRedo"/> has named one, else the list's own.</summary>
        public override UndoRedoManager UndoRedoManager => _undoRedoOwner?.UndoRedoManager ?? base.UndoRedoManager;

        /// <summary>Puts a parameter back in, or takes it out again, when an add or remove is undone or redone.</summary>
        private void SetPresent(T param, bool present)
        {
            if (present && !_items.Contains(param))
            {
                Add(param);
            }
            else if (!present)
            {
                Remove(param);
            }
        }

        public void AddRange(IParameterList<T> list, bool allowDuplicateNames)
        {
            foreach (T param in list)
            {
                if (allowDuplicateNames || !Exists(param.Name))
                {
                    Add(param);
                }
            }
        }

        public void Remove(string name)
        {
            T item = Item(name);
            if (item != null)
            {
                Remove(item);
            }
        }

        public void Remove(T meta)
        {
            if (_items.Remove(meta))
            {
                if (_recordOnCollectionChanged)
                {
                    AddUndoRedoAction<bool>("Remove from " + _undoRedoName, present => SetPresent(meta, present), true, false);
                }
                RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, meta));
            }
        }

        /// <summary>Removes every parameter (one Reset notification).</summary>
        public void Clear()
        {
            _items.Clear();
            RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public T Item(string name)
        {
            return _items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))!;
        }

        public T Item(Guid id)
        {
            return _items.FirstOrDefault(p => p.ID == id)!;
        }

        public bool Exists(string name)
        {
            return _items.Any(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public IParameter GetItem(Guid id) => Item(id);

        public IParameter GetItem(string name) => Item(name);

        public void ModifyCurrentValue(string sName, object newValue)
        {
            T item = Item(sName);
            if (item != null)
            {
                item.Value = newValue;
                RaiseOnValueChange(item);
            }
        }

        public void MarkAsDelete(string name)
        {
            Remove(name);
        }

        public void RaiseOnValueChange(IParameter param)
        {
            OnValueChange?.Invoke(this, EventArgs.Empty);
            PropogateEditStatus();
        }

        public void AddUndoRedoParameterValueUpdate(Guid paramID, string name, object oldValue, object newValue)
        {
            AddUndoRedoAction<object>(name, v => { T item = Item(paramID); if (item != null) { item.Value = v; } }, oldValue, newValue);
        }

        /// <summary>
        /// True when a movable parameter has a movable one before it (by Order), as OrderedCollection counts it.
        /// </summary>
        public bool CanPromote(T item)
        {
            T previous = PreviousSibling(item);
            return item != null && !item.IsFixedOrder && previous != null && !previous.IsFixedOrder;
        }

        public bool CanDemote(T item)
        {
            T next = NextSibling(item);
            return item != null && !item.IsFixedOrder && next != null && !next.IsFixedOrder;
        }

        /// <summary>Moves a parameter one place up: it swaps Order, and its place in the list, with the one before it.</summary>
        public void PromoteObject(T item)
        {
            if (CanPromote(item))
            {
                Swap(item, PreviousSibling(item));
            }
        }

        public void DemoteObject(T item)
        {
            if (CanDemote(item))
            {
                Swap(item, NextSibling(item));
            }
        }

        private T PreviousSibling(T item) => item == null ? default! : _items.Where(i => i != null && i.Order < item.Order).OrderByDescending(i => i.Order).FirstOrDefault()!;

        private T NextSibling(T item) => item == null ? default! : _items.Where(i => i != null && i.Order > item.Order).OrderBy(i => i.Order).FirstOrDefault()!;

        private void Swap(T first, T second)
        {
            int order = first.Order;
            first.Order = second.Order;
            second.Order = order;
            int firstIndex = _items.IndexOf(first);
            int secondIndex = _items.IndexOf(second);
            _items[firstIndex] = second;
            _items[secondIndex] = first;
            RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();

        private void RaiseCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            if (!SuppressCollectionChangeEvent)
            {
                CollectionChanged?.Invoke(this, args);
            }
        }
    }
}
