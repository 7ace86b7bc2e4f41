/*
 * Keeps a suppression block's ordered list of named decision rules and checks that list for
 * validation. The Suppressions setter moves the change handlers from the old collection to the new
 * one. From then on, adding or removing items updates each item's back-reference to this block,
 * marks edits and re-runs validation. A rule is looked up by display name, added, or removed by
 * name. GetInstance builds the runtime BlockDocSuppressionsInstance.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public class BlockDocSuppressions : BlockDocumentBase
    {
        /// <summary>
        /// Backing collection, hooked to this block's change handlers whenever it is assigned
        /// through Suppressions.
        /// </summary>
        OrderedCollection<DocumentSuppression> _suppressions;

        public BlockDocSuppressions()
        {
            // Assigned through the property so the handlers are attached from the start.
            Suppressions = new OrderedCollection<DocumentSuppression>();
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // An unchanged name returns early, so children get no input-change event.
                if (_Name == value)
                {
                    return;
                }

                base.Name = value;

                // Child blocks are told their input changed after the base name is set.
                RaiseChildrenInputChangeEvent();
            }
        }

        [SerializorProperty("sup", IsDynamic = true)]
        public OrderedCollection<DocumentSuppression> Suppressions
        {
            get
            {
                return _suppressions;
            }
            set
            {
                // Reassigning the same collection does nothing, so handlers are never attached
                // twice.
                if (object.ReferenceEquals(_suppressions, value))
                {
                    return;
                }
                // The old collection is unhooked first, so it can no longer trigger validation or
                // edit marking for this block.
                if (_suppressions != null)
                {
                    _suppressions.CollectionChanged -= _Suppressions_CollectionChanged;
                    ((System.ComponentModel.INotifyPropertyChanged)_suppressions).PropertyChanged -= _Suppressions_PropertyChanged;
                }
                _suppressions = value;
                if (_suppressions != null)
                {
                    _suppressions.CollectionChanged += _Suppressions_CollectionChanged;
                    ((System.ComponentModel.INotifyPropertyChanged)_suppressions).PropertyChanged += _Suppressions_PropertyChanged;
                }

                RaisePropertyChanged(nameof(Suppressions));
            }
        }
        /// <summary>
        /// A property change on the collection, including one passed on from an item, only triggers
        /// re-validation.
        /// </summary>
        private void _Suppressions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ValidationStateChanged();
        }

        private void _Suppressions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();

            // Only Add and Remove set or clear SuppressionBlock; other actions leave the items'
            // back-references unchanged.
            if (e.Action == NotifyCollectionChangedAction.Add
                && e.NewItems != null)
            {
                foreach (var child in e.NewItems)
                {
                    ((DocumentSuppression)child).SuppressionBlock = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove
                && e.OldItems != null)
            {
                foreach (var child in e.OldItems)
                {
                    ((DocumentSuppression)child).SuppressionBlock = null;
                }
            }
        }

        public void DeleteSuppression(string suppressionName)
        {
            var suppression = GetSuppression(suppressionName);
            if (suppression != null)
                Suppressions.Remove(suppression);

        }

        public DocumentSuppression GetSuppression(string suppressionName)
        {
            // Matches DisplayName exactly and returns the first hit, or null. With duplicate
            // names, only the first is found and removed.
            return _suppressions.FirstOrDefault(s => s.DisplayName == suppressionName);
        }

        public void AddSuppression(string name, DocumentDatabaseDecision suppressionRule)
        {
            // The constructor already sets the back-reference, and the Add handler then sets it
            // again to this block.
            var suppression = new DocumentSuppression(this)
            {
                SuppressionRule = suppressionRule,
                DisplayName = name
            };

            AddSuppression(suppression);
        }

        public void AddSuppression(DocumentSuppression suppression)
        {
            Suppressions.Add(suppression);
        }


        public override IBlockInstance GetInstance(IProcessInstance processInstance)
        {
            return new BlockDocSuppressionsInstance(this, (DocumentAudienceInstance)processInstance);
        }

        public override bool SupportsMultipleOutputCreation()
        {
            return false;
        }


        public override string SubTypeName
        {
            get
            {
                return "Document suppression block";
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                var blockName = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    blockName = global::PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }
                // The checks are chained, so at most one suppression issue is reported. With an
                // empty list, only the no-rules issue is added, even if other checks would also
                // fail.
                if (!_suppressions.Any())
                {
                    issues.Add(ValidationIssue.NoSuppressionRulesHaveBeenAdded(blockName));
                }
                else if (_suppressions.Where(s => s.SuppressionRule == null).Any())
                {
                    issues.Add(ValidationIssue.PleaseEnsureEachSuppressionIsConfiguredWithADecisionRule(blockName));
                }
                else if (_suppressions.Where(s => string.IsNullOrWhiteSpace(s.DisplayName)).Any())
                {
                    issues.Add(ValidationIssue.PleaseEnsureEachSuppressionHasAName(blockName));
                }
                else if (_suppressions.Where(s => s.DisplayName != null && s.DisplayName.Length > 100).Any())
                {
                    issues.Add(ValidationIssue.PleaseEnsureThatNoSuppressionHasANameContainingMoreThan100Characters(blockName));
                }

                return issues;
            }
        }
    }
}
