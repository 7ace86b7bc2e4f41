using System.Collections.Generic;
using Newtonsoft.Json;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
	/// <summary>
	/// Filters the block input by a selection rule on an auxiliary database or by a document database decision.
	/// </summary>
	public class BlockAuxiliaryFilter : BlockDataflowBase
	{
		private bool _IsDocumentDatabaseFilter;
        public BlockAuxiliaryFilter()
		{
            // Imports default to a timeout of 12; its unit is set by the code that reads
            // importTimeout.
            this._importTimeout = 12;
            this._IsDocumentDatabaseFilter = false;
		}

		/// <summary>
		/// Whether the filter should match the auxiliary database or query a document database
		/// </summary>
		[SerializorProperty("isDDF")]
		public bool IsDocumentDatabaseFilter
		{
			get
			{
				return _IsDocumentDatabaseFilter;
			}
			set
			{
				// Switching mode changes which rule validation requires, so validation is
				// refreshed.
				if(_IsDocumentDatabaseFilter != value)
				{
					_IsDocumentDatabaseFilter = value;
			        RaisePropertyChanged("IsDocumentDatabaseFilter");
                    ValidationStateChanged();
				}
			}
		}

        /// <summary>
        /// Gets or sets the filter expression.
        /// </summary>
        private SelectionRule _Filter;
        [SerializorProperty("f", IsDynamic = true)]
        public SelectionRule Filter
        {
            get
            {
                return _Filter;
            }
            set
            {
                // The check is by reference, so assigning an equal but separate rule still raises
                // change notifications.
                if (!ReferenceEquals(_Filter, value))
                {
                    _Filter = value;
                    RaisePropertyChanged("Filter");
                    ValidationStateChanged();
                }
            }
        }

		/// <summary>
		/// Gets or sets the document database decision rule.
		/// </summary>
		private DocumentDatabaseDecision _DecisionRule;
		[SerializorProperty("docR", IsDynamic = true)]
		public DocumentDatabaseDecision DecisionRule
		{
			get
			{
				return _DecisionRule;
			}
			set
			{
				if( ReferenceEquals( _DecisionRule, value ) ) return;

				_DecisionRule = value;
				RaisePropertyChanged( "DecisionRule" );
			    ValidationStateChanged();
            }
		}

        private int _importTimeout;

        [SerializorProperty("imT")]
        public int importTimeout
        {
            get
            {
                return _importTimeout;
            }
            set
            {
                if (_importTimeout == value)
                {
                    return;
                }
                _importTimeout = value;
                RaisePropertyChanged("importTimeout");
            }
        }

        /// <summary>
        /// Gets or sets a string that will be used to name the generated SQL.
        /// </summary>
        public override string Name
        {
            set
            {
                base.Name = value;
                // Children show this block's name in their input validation messages, so they are
                // told to refresh.
                RaiseChildrenInputChangeEvent();
            }
            get
            {
                return base.Name;
            }
        }

        /// <summary>
        /// Gets a block instance of this block that represents its role within a running process
        /// </summary>
        /// <returns>Child block instance</returns>
        public override IBlockInstance GetInstance(IProcessInstance ProcessInstance)
        {
			return new BlockInstanceAuxiliaryFilter(this, (DataflowInstance)ProcessInstance);
        }

        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            var issues = base.RuntimeSessionIssues_Internal(sessionObjects);

            // The join check applies only to selection-rule mode and only when the session holds a
            // join list; without one, no missing-join issue is reported.
            if (!this._IsDocumentDatabaseFilter && this.Filter != null && this.Filter.DatabaseTable != null
                && sessionObjects.ContainsSerializationCollection(typeof(TableJoinList)))
            {
                var res = this.GetBlockResolutionLevel();
                TableJoinList joins = (TableJoinList)sessionObjects.GetSerializationCollection(typeof(TableJoinList));
                if (!joins.JoinExists(res.DefaultTable.DatabaseID, res.DefaultTable.TableName, this.Filter.DatabaseTable.DatabaseID, this.Filter.DatabaseTable.TableName))
                {
                    issues.Add(ValidationIssue.AuxiliaryFilterBlockIsMissingAJoinBetweenAndWithFormat(this.Name, res.DefaultTable.TableName, this.Filter.DatabaseTable.TableName));
                }
            }

            return issues;
        }

        public override bool DedupeBeforeProcess()
        {
            // Input is deduplicated before this block runs.
            return true;
        }

        public override bool SupportsMultipleOutputCreation()
        {
            return false;
        }

        /// <summary>
        /// Gets the display name of the block type.
        /// </summary>
        public override string SubTypeName 
        {
            get 
            {
                return "Auxiliary Filter block";
            }
        }
        
        /// <summary>
        /// Gets a list of all the validation issues.
        /// </summary>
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

                // In document-database mode only the decision rule is checked, and the selection
                // rule is ignored. In selection-rule mode the rule must exist and must not target
                // the main database; a rule without a table passes this check.
                if (_IsDocumentDatabaseFilter)
                {
                    if (_DecisionRule == null)
                    {
                        validationIssues.Add(ValidationIssue.NoDecisionRuleHasBeenConfigured(blockName));
                    }
                }
                else if (_Filter == null)
                {
                    validationIssues.Add(ValidationIssue.NoSelectionRuleHasBeenConfigured(blockName));
                }
                else if (_Filter.DatabaseTable != null && _Filter.DatabaseTable.DatabaseID == DatabaseAdapterFactory.MainDatabaseID)
                {
                    validationIssues.Add(ValidationIssue.OnlySelectionsRulesBasedOnAuxiliaryDatabasesCanBeUsed(blockName));
                }


                return validationIssues;
            }
        }

        /// <summary>
        /// Gets a list of parameters from the current block and its ancestors and grand-ancestors and child of ancestors and 
        /// grand-child of ancestors. However sibling processes, descendents, their parents and also their children are not included.
        /// </summary>
        /// <returns>List of parameters.</returns>
        public override ParameterList<IParameter> Parameters
        {
            get
            {
                ParameterList<IParameter> paramList = base.Parameters;
                if (this.Filter != null)
                {
                    // The selection rule's metadata items are added as parameters even in
                    // document-database mode, where the rule is not used.
                    paramList.AddRange(this.Filter.RuleMetaItems, true);
                }
                return paramList;
            }
        }
	}
}
