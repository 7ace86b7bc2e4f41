/*
 * Keeps listeners through weak references so the list alone does not keep them alive, guarding
 * every access with one lock. Dead entries are removed when Add reaches a growing threshold, when
 * ForEach finds any, on Remove, and on each Count read.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.Events
{
    /// <summary>
    /// Holds weak references to listeners. Dead references are pruned lazily.
    /// </summary>
    public sealed class WeakListenerList<T> where T : class
    {
        private readonly object _lock = new object();
        private readonly List<WeakReference<T>> _entries = new List<WeakReference<T>>();
        /// <summary>
        /// Reset after each prune to twice the survivors, minimum 8: pruning 20 entries down to 5
        /// sets it to 10, so Add prunes again only once the list has doubled.
        /// </summary>
        private int _pruneThreshold = MinimumPruneThreshold;

        private const int MinimumPruneThreshold = 8;

        public void Add(T listener)
        {
            if (listener == null)
            {
                return;
            }

            lock (_lock)
            {
                if (_entries.Count >= _pruneThreshold)
                {
                    PruneLocked();
                }

                // Duplicates are not checked, so adding one listener twice makes ForEach call it
                // twice.
                _entries.Add(new WeakReference<T>(listener));
            }
        }

        public void Remove(T listener)
        {
            if (listener == null)
            {
                return;
            }

            lock (_lock)
            {
                // Drops every entry for this listener, plus any whose target is already collected.
                _entries.RemoveAll(e => !e.TryGetTarget(out var existing) || ReferenceEquals(existing, listener));
            }
        }

        /// <summary>
        /// Invoked outside of the lock to prevent potential deadlocks.
        /// </summary>
        public void ForEach(Action<T> action)
        {
            List<T> snapshot;
            lock (_lock)
            {
                snapshot = new List<T>(_entries.Count);
                foreach (var entry in _entries)
                {
                    if (entry.TryGetTarget(out var listener))
                    {
                        snapshot.Add(listener);
                    }
                }
                if (snapshot.Count != _entries.Count)
                {
                    PruneLocked();
                }
            }

            // The snapshot holds strong references, so listeners cannot be collected mid-loop, and
            // adds or removes made by an action take effect only on the next call.
            foreach (var listener in snapshot)
            {
                action(listener);
            }
        }

        public int Count
        {
            get
            {
                lock (_lock)
                {
                    PruneLocked();
                    return _entries.Count;
                }
            }
        }

        private void PruneLocked()
        {
            _entries.RemoveAll(e => !e.TryGetTarget(out _));
            _pruneThreshold = Math.Max(MinimumPruneThreshold, _entries.Count * 2);
        }
    }
}
