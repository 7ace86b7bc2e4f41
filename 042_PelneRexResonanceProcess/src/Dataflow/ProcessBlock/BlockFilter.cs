using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    /// <summary>
    /// Filter step: keeps the input records that a rule selects. The rule is Filter, or, in a
    /// multi-rule block, every rule of Rules (all must hold). Whether the block writes its own table
    /// or passes its filter on to the blocks below follows the audience definition's "always create
    /// temp tables" setting unless the block overrides it.
    /// </summary>
    public class BlockFilter : BlockDataflowBase
    {
        public BlockFilter()
            : base()
        {
            Rules = new ObservableCollection<IDatabaseRule>();
        }

        public BlockFilter(string name)
            : base(name)
        {
            Rules = new ObservableCollection<IDatabaseRule>();
        }

        /// <summary>
        /// A block made by the program around a given rule (a global or generated filter); it
        /// writes its own table unless the override is switched off.
        /// </summary>
        public BlockFilter(IDatabaseRule filter, string name)
            : this(name)
        {
            Filter = filter;
            _IsCreateTempTableOverrideSettingEnabled = true;
            _CreateTempTable = true;
        }

        private IDatabaseRule _Filter;
        [SerializorProperty("f", IsDynamic = true)]
        public IDatabaseRule Filter
        {
            get
            {
                return _Filter;
            }
            set
            {
                if (ReferenceEquals(_Filter, value)) return;

                _Filter = value;
                RaisePropertyChanged("Filter");
                ValidationStateChanged();
            }
        }

        private ObservableCollection<IDatabaseRule> _Rules;
        /// <summary>
        /// Rules of a multi-rule block; a record must pass all of them.
        /// </summary>
        [SerializorProperty("rls", IsDynamic = true)]
        public ObservableCollection<IDatabaseRule> Rules
        {
            get
            {
                return _Rules;
            }
            set
            {
                if (ReferenceEquals(_Rules, value)) return;

                if (_Rules != null)
                {
                    _Rules.CollectionChanged -= Rules_CollectionChanged;
                }
                _Rules = value;
                if (_Rules != null)
                {
                    _Rules.CollectionChanged += Rules_CollectionChanged;
                }
                RaisePropertyChanged("Rules");
                RaisePropertyChanged(this, "IsMultiRuleBlock", false);
                ValidationStateChanged();
            }
        }

        private void Rules_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            RaisePropertyChanged(this, "IsMultiRuleBlock", false);
            ValidationStateChanged();
        }

        /// <summary>
        /// True when the block filters by its list of rules rather than by a single rule.
        /// </summary>
        public bool IsMultiRuleBlock
        {
            get
            {
                return _Rules != null && _Rules.Count > 0;
            }
        }

        private bool _IsCreateTempTableOverrideSettingEnabled;
        /// <summary>
        /// When set, CreateTempTable decides whether this block writes its own table; otherwise the
        /// audience definition's IsAlwaysCreateTempTablesEnabled decides.
        /// </summary>
        [SerializorProperty("ctto")]
        public bool IsCreateTempTableOverrideSettingEnabled
        {
            get
            {
                return _IsCreateTempTableOverrideSettingEnabled;
            }
            set
            {
                if (_IsCreateTempTableOverrideSettingEnabled == value) return;

                _IsCreateTempTableOverrideSettingEnabled = value;
                RaisePropertyChanged("IsCreateTempTableOverrideSettingEnabled");
            }
        }

        private bool _CreateTempTable;
        [SerializorProperty("ctt")]
        public bool CreateTempTable
        {
            get
            {
                return _CreateTempTable;
            }
            set
            {
                if (_CreateTempTable == value) return;

                _CreateTempTable = value;
                RaisePropertyChanged("CreateTempTable");
            }
        }

        /// <summary>
        /// Whether the block writes its output to a table of its own. When it does not, its input
        /// and output tables are the same and its filter is applied by the blocks below it.
        /// </summary>
        public bool IsTempTableCreated
        {
            get
            {
                if (_IsCreateTempTableOverrideSettingEnabled)
                {
                    return _CreateTempTable;
                }

                return (Process as DataflowTemplate)?.OutputDefinition?.IsAlwaysCreateTempTablesEnabled ?? false;
            }
        }

        /// <summary>
        /// The rule the block applies: Filter, or for a multi-rule block one selection rule at the
        /// block's resolution level holding every rule of Rules.
        /// </summary>
        public IDatabaseRule GetResolvedFilter()
        {
            if (!IsMultiRuleBlock)
            {
                return _Filter;
            }

            if (_Rules.Count == 1)
            {
                return _Rules[0];
            }

            var combined = new SelectionRule(Name, GetBlockResolutionLevel());
            foreach (var rule in _Rules.Where(r => r != null))
            {
                combined.AddCriteria(rule.GetSelectionRule());
            }

            return combined;
        }

        public override string Name
        {
            set
            {
                base.Name = value;
                // Children show this block's name in their input validation messages.
                RaiseChildrenInputChangeEvent();
            }
            get
            {
                return base.Name;
            }
        }

        public override IBlockInstance GetInstance(IProcessInstance ProcessInstance)
        {
            return new BlockInstanceFilter(this, (DataflowInstance)ProcessInstance);
        }

        /// <summary>
        /// Input is deduplicated before this block runs.
        /// </summary>
        public override bool DedupeBeforeProcess()
        {
            return true;
        }

        public override bool SupportsMultipleOutputCreation()
        {
            return false;
        }

        public override string SubTypeName
        {
            get
            {
                return "Filter block";
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> validationIssues = base.ValidationIssues;

                string blockName = this.Name;
                if (string.IsNullOrEmpty(this.Name))
                {
                    blockName = PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }

                if (IsMultiRuleBlock)
                {
                    if (_Rules.Count > 1 && _Rules.Any(r => r == null || !r.IsSQLRule))
                    {
                        validationIssues.Add(ValidationIssue.NoSelectionRuleHasBeenConfigured(blockName));
                    }
                }
                else if (_Filter == null)
                {
                    validationIssues.Add(ValidationIssue.NoSelectionRuleHasBeenConfigured(blockName));
                }

                return validationIssues;
            }
        }

        /// <summary>
        /// The block's parameters and those of its rules.
        /// </summary>
        public override ParameterList<IParameter> Parameters
        {
            get
            {
                ParameterList<IParameter> paramList = base.Parameters;
                if (_Filter != null)
                {
                    paramList.AddRange(_Filter.RuleMetaItems, true);
                }
                if (_Rules != null)
                {
                    foreach (var rule in _Rules.Where(r => r != null))
                    {
                        paramList.AddRange(rule.RuleMetaItems, true);
                    }
                }
                return paramList;
            }
        }
    }
}
