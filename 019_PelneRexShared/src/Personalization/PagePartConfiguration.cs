using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Shared.Personalization
{
    /// <summary>
    /// A named list of page-part configuration items. Lookups return the first match by name, and
    /// the setters keep at most one item per name.
    /// </summary>
    public class PagePartConfiguration : SerializorBase
    {

        #region Member Variables
        private List<IPagePartConfigurationItem> _Items;
        #endregion Member Variables


        #region Construction
        public PagePartConfiguration()
        {
            Items = new List<IPagePartConfigurationItem>();
        }
        #endregion Construction

        #region Methods
        /// <summary>
        /// Get an item from the confguration or null if it doesn't exist.
        /// </summary>
        public IPagePartConfigurationItem GetItem(String name)
        {
            return Items.Where(ps => ps.Name == name).FirstOrDefault();
        }
        /// <summary>
        /// Set an item.
        /// </summary>
        public void SetItem(String name, IPagePartConfigurationItem item)
        {
            // An existing item is removed before adding, so the name stays unique; the replacement
            // goes to the end of the list.
            var existingItem = GetItem(name);
            if (existingItem != null)
            {
                Items.Remove(existingItem);
            }
            // The stored name always comes from the argument and overwrites any name the item
            // already had.
            item.Name = name;
            Items.Add(item);
        }
        public bool ItemExists(String name)
        {
            return Items.Where(ps => ps.Name == name).Any();
        }
        /// <summary>
        /// Get the value from a 'simple' item. If an item with this name exists and isn't simple, throws.
        /// </summary>
        public T GetSimpleValueOrDefault<T>(String name)
        {
            var item = GetItem(name);
            // A simple item whose value is not a T gives default(T) instead of throwing. Only an
            // item of another kind throws.
            if (item is PagePartConfigItemSimple)
            {
                var outItem = (PagePartConfigItemSimple)item;
                if (outItem.Value is T)
                {
                    return (T)outItem.Value;
                }
                return default(T);
            }
            else if (item != null)
            {
                throw SerializationException.ConfigurationItemExistsButIsNotSimpleItem(name);
            }
            return default(T);
        }

        public Object GetSimpleValue(String name)
        {
            var item = GetItem(name);
            if (item is PagePartConfigItemSimple)
            {
                var outItem = (PagePartConfigItemSimple)item;
                return outItem.Value;
            }
            else if (item != null)
            {
                throw SerializationException.ConfigurationItemExistsButIsNotSimpleItem(name);
            }
            return null;
        }

        /// <summary>
        /// Set the value of a 'simple' item. An existing item with this name that isn't simple is replaced.
        /// </summary>
        public void SetSimpleValue(String name, Object value)
        {
            var item = GetItem(name);
            // An existing simple item is updated in place, so it keeps its position in the list.
            if (item is PagePartConfigItemSimple)
            {
                var outItem = (PagePartConfigItemSimple)item;
                outItem.Value = value;
            }
            else if (item != null)
            {
                // An item of another kind is replaced, with no exception, unlike the getters.
                Items.Remove(item);
                Items.Add(new PagePartConfigItemSimple() { Name = name, Value = value });
            }
            else
            {
                Items.Add(new PagePartConfigItemSimple() { Name = name, Value = value });
            }
        }

        /// <summary>
        /// Get the value from a 'serializor' item. If an item with this name exists and isn't a serializor, throws.
        /// </summary>
        public ISerializor GetSerializorValueOrNull(String name)
        {
            var item = GetItem(name);
            if (item is IPagePartConfigurationSerializorItem)
            {
                // Only file-object items get their value flagged as dynamic on read.
                var serializorItem = item as PagePartConfigItemFileObject;

                if(serializorItem != null && serializorItem.Value != null)
                {
                    serializorItem.Value.IsDynamic = true;
                }

                return ((IPagePartConfigurationSerializorItem)item).Value;
            }
            else if (item != null)
            {
                throw SerializationException.ConfigurationItemExistsButDoesnotSupportIPagePartConfigurationValueItem(name);
            }
            return null;
        }

        /// <summary>
        /// Set the value of a 'serializor' item. A missing item is added and an existing item that isn't a serializor is replaced by a new <typeparamref name="T"/>.
        /// </summary>
        public void SetSerializorValue<T>(String name, ISerializor value) where T : IPagePartConfigurationSerializorItem, new()
        {
            var item = GetItem(name);
            // An existing serializor item keeps its concrete type; T is used only when a new item
            // is created.
            if (item is IPagePartConfigurationSerializorItem)
            {
                ((IPagePartConfigurationSerializorItem)item).Value = value;
            }
            else if (item != null)
            {
                Items.Remove(item);
                Items.Add(new T() { Name = name, Value = value });
            }
            else
            {
                Items.Add(new T() { Name = name, Value = value });
            }
        }

        public void ClearItem(String name)
        {
            var item = GetItem(name);
            if (item != null)
            {
                Items.Remove(item);
            }
        }

        #endregion Methods
        #region Items
        [SerializorProperty("i")]
        public List<IPagePartConfigurationItem> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                if (_Items == value)
                {
                    return;
                }
                _Items = value;
                RaisePropertyChanged("Items");
            }
        }
        #endregion Items
    }
}
