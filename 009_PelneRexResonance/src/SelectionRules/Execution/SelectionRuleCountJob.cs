/*
 * Runs a count for one database rule and returns it as SelectionRuleCountResults. Document
 * databases count through an execution context filtered by a decision rule; other databases run a
 * generated count query. Anonymous databases also flag counts below their export threshold.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.SelectionRules.Execution;

public class SelectionRuleCountJob : ClientJobBase
{
    private IDatabaseRule? _selection;

    public IDatabaseRule? Selection
    {
        get
        {
            return _selection;
        }
        set
        {
            if (_selection == value)
            {
                return;
            }
            _selection = value;
        }
    }

    public ITestRuleMetaitems TestMetaitems { get; set; }

    /// <summary>
    /// Marks the job as able to run against a read-only database.
    /// </summary>
    public override bool IsReadonlyDatabaseEnabled => true;

    public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
    {
        try
        {
            var ret = new SelectionRuleCountResults
            {
                Selection = this._selection!,
            };

            // PII vault databases are refused with a UserException before any query runs.
            if (connectionDetails.DatabaseObjects.IsPIIVault)
            {
                throw new UserException("Counts cannot be submitted against a PII Vault");

            }

            if (connectionDetails.DatabaseObjects.IsDocumentDatabaseMode)
            {
                // In document mode only decision rules can be counted; any other rule type throws.
                if (this._selection is Resonance.Decisions.DocumentDatabaseDecision decisionRule)
                {
                    var executionContext = connectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(decisionRule.DocumentDefinition);
                    executionContext.AddFilterRule(decisionRule);
                    ret.Count = executionContext.GetCount();
                }
                else
                {
                    throw new PelneRexException("Invalid rule type");
                }
            }
            else
            {
                // Test metaitems receive the rule before the query is built, and only when the
                // rule supports placeholder parameters.
                if (this.TestMetaitems != null && this._selection.IsPlaceholderParametersSupported)
                {
                    this.TestMetaitems.ApplyOverrides(this._selection);
                }

                var queryStr = connectionDetails.DatabaseObjects.QueryGenerator.GetCountQueryString(this._selection, true);
                ret.Count = connectionDetails.DatabaseObjects.DatabaseAccess.GetCount(queryStr);
            }

            // The message is informational and the count is still returned. With a limit of 10, a
            // count of 7 gets the message and a count of 10 does not.
            if (connectionDetails.DatabaseObjects.IsAnonymousDB && connectionDetails.DatabaseObjects.AnonymousDBCountLimit > ret.Count)
            {
                ret.HasInfoMessages = true;
                ret.InfoMessages = new List<string>() { "The count returned by this rule is below the threshold permitted for exporting data from the anonymous database" };
            }

            // "#,#0" groups thousands and still shows zero as 0. For example, 1234567 appears as
            // 1,234,567 in a culture that uses commas.
            LastStatusMessage = string.Format("Count retrieved: {0:#,#0}", ret.Count);

            return ret;
        }
        catch (Exception ex)
        {
            // Logged and rethrown so the caller still sees the failure.
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Returns empty details when no rule is set, otherwise the rule's ID and name. opsConnection
    /// and objectID are not used.
    /// </summary>
    public override JobFileDetails GetFileDetails(string opsConnection, Guid objectID)
    {
        if (this._selection == null)
        {
            return new JobFileDetails();
        }

        return new JobFileDetails() { ID = this._selection.ID, Name = this._selection.Name };
    }
}
