/*
 * Carries the result of counting one rule back to the client: the rule, the count and any
 * information messages, all serialized under short keys. Paging is not supported, so every page
 * request returns this whole object.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Execution
{
    /// <summary>
    /// The result of a <see cref="SelectionRuleCountJob"/>: the rule counted, its count, and any
    /// information messages (such as a count under an anonymous database's threshold).
    /// </summary>
    public class SelectionRuleCountResults : SerializorBase, IClientJobResults
    {
        private IDatabaseRule _selection;
        private long _count;

        [SerializorProperty("sel", IsDynamic = true)]
        public IDatabaseRule Selection
        {
            get { return _selection; }
            set
            {
                // Notifies only when a different instance is assigned; assigning the same rule
                // again is ignored.
                if (ReferenceEquals(_selection, value))
                {
                    return;
                }
                _selection = value;
                RaisePropertyChanged(nameof(Selection));
            }
        }

        [SerializorProperty("cnt")]
        public long Count
        {
            get { return _count; }
            set
            {
                // Notifies only when the value changes, so setting the same count twice raises a
                // single event.
                if (_count == value)
                {
                    return;
                }
                _count = value;
                RaisePropertyChanged(nameof(Count));
            }
        }

        [SerializorProperty("hIM")]
        public bool HasInfoMessages { get; set; }

        /// <summary>
        /// InfoMessages has no initializer and can be null; HasInfoMessages is set separately from
        /// it.
        /// </summary>
        [SerializorProperty("iM")]
        public List<string> InfoMessages { get; set; }

        public bool IsPagingSupported => false;

        /// <summary>
        /// Both arguments are ignored, and the same instance comes back for any page number.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
    }
}
