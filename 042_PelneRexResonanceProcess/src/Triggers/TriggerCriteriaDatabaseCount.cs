/*
 * Checks whether the number of records matched by a selection rule compares to a target count
 * under a chosen operator. Each of the three settings records an undo action on the parent
 * trigger, raises a change notification and revalidates. HasCriteriaBeenMet counts either through
 * a document-database execution context or through a SQL count query, compares the result, and
 * reports any failure as unmet. ValidationIssues flags a missing rule, a negative target and a
 * target that a LessThan test can never reach.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    using System;
    using System.Collections.Generic;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using PelneRex.Shared.DatabaseAccess;
    using PelneRex.Resonance.QueryGenerator;

    public class TriggerCriteriaDatabaseCount : TriggerCriteriaBase
    {
        public enum ComparisonOperator
        {
            EqualTo,
            LessThan,
            LessThanEqualTo,
            GreaterThan,
            GreaterThanEqualTo,
            NotEqualTo
        }

        public TriggerCriteriaDatabaseCount()
        {
            // The enum's default is EqualTo, so this assignment changes the value and goes through
            // the setter; with no Parent yet, no undo action is recorded.
            Operator = ComparisonOperator.GreaterThanEqualTo;
        }

        public TriggerCriteriaDatabaseCount(SelectionRules.SelectionRule selectionRule, long minimumCount)
        {
            SelectionRule = selectionRule;
            // With GreaterThanEqualTo the target acts as a minimum: a target of 5 is met by a
            // count of 5 or 7 but not 4.
            TargetCount = minimumCount;
            Operator = ComparisonOperator.GreaterThanEqualTo;
        }

        #region Operator Property

        private ComparisonOperator _operator;

        [SerializorProperty("op")]
        public ComparisonOperator Operator
        {
            get
            {
                return _operator;
            }

            set
            {
                // The early return skips recording a no-op in the undo history and stops undo,
                // which calls this setter again, from looping on an unchanged value.
                if (_operator == value)
                {
                    return;
                }
                
                if (Parent != null)
                {
                    // The undo action gets the old and new values and a lambda that reassigns
                    // through this setter, so undo and redo also notify and revalidate.
                    Parent.AddUndoRedoAction("database count criteria operator", (ComparisonOperator x) =>
                    {
                        this.Operator = x;
                    }, this._operator, value);
                }

                _operator = value;
                RaisePropertyChanged("Operator");

                ValidationStateChanged();
            }
        }
        #endregion

        #region TargetCount Property

        private long _targetCount;

        [SerializorProperty("tC")]
        public long TargetCount
        {
            get
            {
                return _targetCount;
            }

            set
            {
                if (_targetCount == value)
                {
                    return;
                }
                
                if (Parent != null)
                {
                    // Same undo pattern as Operator, applied to the target count.
                    Parent.AddUndoRedoAction("database count criteria count", (long x) =>
                    {
                        this.TargetCount = x;
                    }, this._targetCount, value);
                }

                _targetCount = value;
                RaisePropertyChanged("TargetCount");

                ValidationStateChanged();
            }
        }
        #endregion

        #region SelectionRule Property

        private SelectionRules.IDatabaseRule _selectionRule;

        [SerializorProperty("sR", IsDynamic = true)]
        public SelectionRules.IDatabaseRule SelectionRule
        {
            get
            {
                return _selectionRule;
            }

            set
            {
                if (_selectionRule == value)
                {
                    return;
                }

                if (Parent != null)
                {
                    // Same undo pattern, applied to the rule; a rule set before the criteria has a
                    // Parent is not recorded.
                    Parent.AddUndoRedoAction("database count criteria rule", (SelectionRules.IDatabaseRule x) =>
                    {
                        this.SelectionRule = x;
                    }, this._selectionRule, value);
                }

                _selectionRule = value;
                RaisePropertyChanged("SelectionRule");

                ValidationStateChanged();
            }
        }
        #endregion
         
        public override bool HasCriteriaBeenMet()
        {
            try
            {
                long? count = null;
                // The rule's Name is read here, so a null rule throws straight into the catch
                // block and the result is false.
                ConnectionDetails.DatabaseObjects.SetTraceLogContext("Trigger constraint database count: " + SelectionRule.Name);

                // In document-database mode only a DocumentDatabaseDecision can be counted; any
                // other rule leaves count null and the result false.
                if (ConnectionDetails.DatabaseObjects.IsDocumentDatabaseMode)
                {
                    if (SelectionRule is global::PelneRex.Resonance.Decisions.DocumentDatabaseDecision ddr)
                    {
                        var context = ConnectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(ddr.DocumentDefinition);
                        context.AddFilterRule(ddr);
                        count = context.GetCount();
                        // TidyUp runs only after a successful count; if GetCount throws, the catch
                        // block runs without it.
                        context.TidyUp();
                    }
                }
                else if (SelectionRule?.IsSQLRule ?? false)
                {
                    string q = QueryGenerator.GetCountQueryString(SelectionRule.GetSelectionRule(), true);
                    count = DBAccess.GetCount(q);
                }

                // A null count means nothing could be counted, and that is treated as not met.
                if (count != null)
                {
                    // Example: with count 3, target 5 and LessThan, 3 < 5 returns true;
                    // GreaterThan on the same values falls through to false.
                    switch (Operator)
                    {
                        case ComparisonOperator.EqualTo:
                            if (count == TargetCount)
                                return true;
                            break;
                        case ComparisonOperator.LessThan:
                            if (count < TargetCount)
                                return true;
                            break;
                        case ComparisonOperator.LessThanEqualTo:
                            if (count <= TargetCount)
                                return true;
                            break;
                        case ComparisonOperator.GreaterThan:
                            if (count > TargetCount)
                                return true;
                            break;
                        case ComparisonOperator.GreaterThanEqualTo:
                            if (count >= TargetCount)
                                return true;
                            break;
                        case ComparisonOperator.NotEqualTo:
                            if (count != TargetCount)
                                return true;
                            break;
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                // A failing query is reported as a constraint failure for the parent trigger and
                // logged, then treated as not met instead of being rethrown.
                PelneRex.Resonance.Process.Interactions.Commands.InteractionExecutionHelper.AddTriggerConstraintFailureNotification(
                    ConnectionDetails.ConnectionStrings,
                    Parent,
                    SelectionRule?.Name,
                    e);

                LoggerHelper.HandleException(e, "Business Error");
                return false;
            }
            finally
            {
                // Runs on every path, so the trace is flushed and its context cleared even when
                // the check fails.
                ConnectionDetails.DatabaseObjects.FlushTraceLog();
                ConnectionDetails.DatabaseObjects.SetTraceLogContext(string.Empty);
            }
        }

        /// <summary>
        /// Nothing to clear: each check counts afresh and keeps no state.
        /// </summary>
        public override void Reset()
        {
            
        }

        public override Guid? DatabaseID
        {
            get
            {
                if (_selectionRule == null)
                {
                    return null;
                }
                else
                {
                    // The database comes from the rule, so a criteria with no rule has none.
                    return SelectionRule.DatabaseID;
                }
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;

                if (SelectionRule == null)
                {
                    issues.Add(ValidationIssue.DatabaseCountConstraintHasNotBeenConfiguredCorrectly());
                }

                // A count cannot be negative, so a negative target cannot describe a reachable
                // count.
                if (TargetCount < 0)
                {
                    issues.Add(ValidationIssue.DatabaseCountConstraintMustHaveTargetCountGreaterThanOrEqualToZero());
                }

                switch (Operator)
                {
                    case ComparisonOperator.EqualTo:
                    case ComparisonOperator.LessThanEqualTo:
                    case ComparisonOperator.GreaterThan:
                    case ComparisonOperator.GreaterThanEqualTo:
                    case ComparisonOperator.NotEqualTo:
                        if (TargetCount < 0)
                        {
                            issues.Add(ValidationIssue.DatabaseCountConstraintMustHaveTargetCountGreaterThanOrEqualToZero());
                        }
                        break;
                    case ComparisonOperator.LessThan:
                        // A count is never below zero, so LessThan with a target of 0 can never be
                        // met; with a target of 1 it is met only when the count is 0.
                        if (TargetCount <= 0)
                        {
                            issues.Add(ValidationIssue.DatabaseCountConstraintHasBeenConfiguredSoThatItCanNeverBeAchieved());
                        }
                        break;
                }
                return issues;
            }
        }
    }
}
