using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.Parameter
{
    /// <summary>
    /// Describes a generalized parameter list.
    /// </summary>
    /// <typeparam name="T">The IParameter derived object</typeparam>
    public interface IParameterList<T> : IParameterListBasic, IEnumerable<T>, INotifyCollectionChanged where T : IParameter
    {
        #region Public Methods

        /// <summary>
        /// Add an item to the collection
        /// </summary>
        /// <param name="param">IParameter</param>
        void Add(T param);
        /// <summary>
        /// Remove an item to the collection
        /// </summary>
        /// <param name="name">Serialization ID</param>
        void Remove(string name);
        /// <summary>
        /// Remove an item to the collection
        /// </summary>
        /// <param name="meta">IParameter</param>
        void Remove(T meta);
        /// <summary>
        /// Fetch an item from the collection
        /// </summary>
        /// <param name="name">Serialization ID</param>
        /// <returns>IParameter</returns>
        T Item(string name);
        /// <summary>
        /// Fetch an item from the collection
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>IParameter</returns>
        T Item(Guid id);
        /// <summary>
        /// Check if an item exists in this collection
        /// </summary>
        /// <param name="name">Serialization ID</param>
        /// <returns>True if exists</returns>
        bool Exists(string name);
        /// <summary>
        /// Returns the number of items in this collection.
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Add a range of parameters from another collection
        /// </summary>
        /// <param name="list">Collection to add</param>
        /// <param name="allowDuplicateNames">Whether duplicated names are allowed</param>
        void AddRange(IParameterList<T> list, bool allowDuplicateNames);
        /// <summary>
        /// While true, collection change events are held back, for use during bulk changes.
        /// </summary>
        bool SuppressCollectionChangeEvent { get; set; }
        #endregion
    }
}
