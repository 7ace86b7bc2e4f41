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

        public ParameterList()
        {
        }

        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        public event EventHandler<IParameter>? OnValueChange;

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
            param.ParentCollection = this;
            _items.Add(param);
            RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, param));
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
                RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, meta));
            }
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
            OnValueChange?.Invoke(this, param);
            PropogateEditStatus();
        }

        public void AddUndoRedoParameterValueUpdate(Guid paramID, string name, object oldValue, object newValue)
        {
            AddUndoRedoAction<object>(name, v => { T item = Item(paramID); if (item != null) { item.Value = v; } }, oldValue, newValue);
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
