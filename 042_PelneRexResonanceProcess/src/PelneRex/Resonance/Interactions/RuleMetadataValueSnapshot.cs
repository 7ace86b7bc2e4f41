/*
 * Records, for a set of metadata items, their Value, SerializorValue, UseDefaultValue and
 * IsOverridden, and writes them back later. Capture builds an immutable list of captured entries,
 * and Restore or Dispose replays that list once onto the same item instances. It can be used in a
 * using block around code that changes the items, so the recorded state is written back when the
 * block exits.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// Captures and later restores the current <see cref="PelneRex.Shared.Storage.IMetadataListItem.Value"/>
    /// (plus the related serialized state) of a set of placeholders, so that the values can be put back after an
    /// embedded audience has been evaluated.
    /// </summary>
    public sealed class RuleMetadataValueSnapshot : IDisposable
    {
        /// <summary>
        /// One entry per distinct item, in first-seen order; fixed at construction and never
        /// modified.
        /// </summary>
        private readonly List<CapturedValue> _values;
        /// <summary>
        /// Set at the start of Restore so that a second Restore or Dispose does nothing.
        /// </summary>
        private bool _restored;

        private RuleMetadataValueSnapshot(List<CapturedValue> values)
        {
            _values = values;
        }

        /// <summary>
        /// A null sequence gives an empty snapshot (Count 0). Null entries are skipped, and repeats
        /// are detected by reference identity, so passing [a, b, a] records a and b once each.
        /// </summary>
        public static RuleMetadataValueSnapshot Capture(IEnumerable<IMetaItem> items)
        {
            var values = new List<CapturedValue>();
            if (items != null)
            {
                var seen = new HashSet<IMetaItem>(ReferenceEqualityComparer.Instance);
                foreach (var item in items)
                {
                    if (item == null || !seen.Add(item))
                    {
                        continue;
                    }

                    values.Add(new CapturedValue(item, item.Value, item.SerializorValue, item.UseDefaultValue, item.IsOverridden));
                }
            }

            return new RuleMetadataValueSnapshot(values);
        }

        public int Count => _values.Count;

        /// <summary>
        /// Each item is restored independently: a failure on one is logged and the loop moves on to
        /// the next.
        /// </summary>
        public void Restore()
        {
            if (_restored)
            {
                return;
            }

            _restored = true;
            foreach (var captured in _values)
            {
                try
                {
                    var item = captured.Item;
                    // The static Equals handles nulls; the Value setter is called only when the
                    // stored value differs from the current one.
                    if (!Equals(item.Value, captured.Value))
                    {
                        item.Value = captured.Value;
                    }

                    // These three are written back unconditionally, even when Value was left
                    // untouched.
                    item.SerializorValue = captured.StoredValue;
                    item.UseDefaultValue = captured.UseDefaultValue;
                    item.IsOverridden = captured.IsOverridden;
                }
                catch (Exception ex)
                {
                    LoggerHelper.LogException("Error restoring the value of placeholder " + captured.Item.Name + " after an embedded audience", ex);
                }
            }
        }

        public void Dispose()
        {
            Restore();
        }

        private readonly record struct CapturedValue(IMetaItem Item, object Value, object StoredValue, bool UseDefaultValue, bool IsOverridden);
    }
}
