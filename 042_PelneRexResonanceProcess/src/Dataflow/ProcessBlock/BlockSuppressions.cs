/*
 * Holds the settings of a suppression step in a dataflow: an ordered collection of named
 * Suppression items, each with a decision rule, and whether drop-off counts are wanted. The
 * collection's change handler keeps each item's SuppressionBlock pointing at this block and
 * subscribes to item changes. As a result, adding, removing or editing suppressions revalidates
 * the block, and collection changes also mark it edited. Items are found and deleted by
 * DisplayName.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    /// <summary>
    /// Suppression step: removes from its input the records selected by any of its ordered,
    /// named suppression rules; with ProvideDropOffCounts it also reports how many records each
    /// rule removed.
    /// </summary>
    public class BlockSuppressions : BlockDataflowBase
    {
        private OrderedCollection<Suppression> _suppressions;

        public BlockSuppressions()
            : base()
        {
            // Assigning through the setter hooks the collection's change handler from the start.
            Suppressions = new OrderedCollection<Suppression>();
        }

        public BlockSuppressions(string name)
            : base(name)
        {
            Suppressions = new OrderedCollection<Suppression>();
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // The comparison is against the stored name, so setting the same name raises
                // nothing.
                if (_Name == value) return;

                base.Name = value;
                // A real rename also raises the children's input-change event.
                RaiseChildrenInputChangeEvent();
            }
        }

        [SerializorProperty("sup", IsDynamic = true)]
        public OrderedCollection<Suppression> Suppressions
        {
            get
            {
                return _suppressions;
            }
            set
            {
                // Reference comparison means only a different collection object is taken on.
                if (ReferenceEquals(_suppressions, value)) return;

                if (_suppressions != null)
                {
                    _suppressions.CollectionChanged -= Suppressions_CollectionChanged;
                }
                _suppressions = value;
                if (_suppressions != null)
                {
                    _suppressions.CollectionChanged += Suppressions_CollectionChanged;
                    // Items already in an assigned collection are pointed at this block; later
                    // additions and removals pass through Suppressions_CollectionChanged.
                    foreach (var suppression in _suppressions)
                    {
                        suppression.SuppressionBlock = this;
                    }
                }

                RaisePropertyChanged(nameof(Suppressions));
            }
        }

        private bool _provideDropOffCounts;
        /// <summary>
        /// Whether the block counts the records each suppression removes.
        /// </summary>
        [SerializorProperty("pdc")]
        public bool ProvideDropOffCounts
        {
            get
            {
                return _provideDropOffCounts;
            }
            set
            {
                if (_provideDropOffCounts == value) return;

                _provideDropOffCounts = value;
                RaisePropertyChanged(nameof(ProvideDropOffCounts));
            }
        }

        private void Suppressions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // New items, whether added or replacing, are attached to this block and watched. Old
            // items, whether removed or replaced, are detached and no longer watched.
            if (e.NewItems != null)
            {
                foreach (Suppression child in e.NewItems)
                {
                    child.SuppressionBlock = this;
                    child.PropertyChanged += Suppression_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Suppression child in e.OldItems)
                {
                    child.SuppressionBlock = null;
                    child.PropertyChanged -= Suppression_PropertyChanged;
                }
            }

            // Any change to the collection marks the block edited and revalidates it, while an
            // edit to a single suppression only revalidates.
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Any property change on a suppression, whatever its name, triggers revalidation.
        /// </summary>
        private void Suppression_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ValidationStateChanged();
        }

        /// <summary>
        /// The first suppression with the name (exact match), or null.
        /// </summary>
        public Suppression GetSuppression(string suppressionName)
        {
            // Names compare exactly, case included. With duplicates the first wins, and an unknown
            // name gives null.
            return _suppressions.FirstOrDefault(s => s.DisplayName == suppressionName);
        }

        public void AddSuppression(string name, IDatabaseRule suppressionRule)
        {
            // The new item names this block, and adding it runs the collection handler, which also
            // subscribes to its changes.
            Suppressions.Add(new Suppression(this)
            {
                SuppressionRule = suppressionRule,
                DisplayName = name
            });
        }

        public void DeleteSuppression(string suppressionName)
        {
            // Only the first suppression with that name is removed; an unknown name changes
            // nothing.
            var suppression = GetSuppression(suppressionName);
            if (suppression != null)
            {
                Suppressions.Remove(suppression);
            }
        }

        public override IBlockInstance GetInstance(IProcessInstance ProcessInstance)
        {
            // The process instance must be a DataflowInstance; the cast throws otherwise.
            return new BlockInstanceSuppressions(this, (DataflowInstance)ProcessInstance);
        }

        /// <summary>
        /// Input is deduplicated before suppressions are applied.
        /// </summary>
        public override bool DedupeBeforeProcess()
        {
            return true;
        }

        public override bool SupportsMultipleOutputCreation()
        {
            // Unlike the split block, this block does not create several outputs.
            return false;
        }

        public override string SubTypeName => "Suppression block";

        /// <summary>
        /// Only the first problem found is reported: none added, a missing rule, a blank name, a
        /// name over 100 characters.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Base issues come first, and at most one suppression issue is appended.
                var issues = base.ValidationIssues;
                // Messages name the block, or use the shared unnamed-block text when Name is
                // empty.
                var blockName = string.IsNullOrEmpty(Name) ? PelneRex.Shared.Globalization.Shared.UnnamedBlock : Name;

                // One suppression missing its rule and another with a blank name together report
                // only the missing rule.
                if (!_suppressions.Any())
                {
                    issues.Add(ValidationIssue.NoSuppressionRulesHaveBeenAdded(blockName));
                }
                else if (_suppressions.Any(s => s.SuppressionRule == null))
                {
                    issues.Add(ValidationIssue.PleaseEnsureEachSuppressionIsConfiguredWithADecisionRule(blockName));
                }
                else if (_suppressions.Any(s => string.IsNullOrWhiteSpace(s.DisplayName)))
                {
                    issues.Add(ValidationIssue.PleaseEnsureEachSuppressionHasAName(blockName));
                }
                else if (_suppressions.Any(s => s.DisplayName != null && s.DisplayName.Length > 100))
                {
                    issues.Add(ValidationIssue.PleaseEnsureThatNoSuppressionHasANameContainingMoreThan100Characters(blockName));
                }

                return issues;
            }
        }
    }
}
