/*
 * Describes a count job for one database rule and serializes the rule and test metaitems under
 * short keys. It turns itself into a runnable SelectionRuleCountJob.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;

namespace PelneRex.Resonance.SelectionRules.Execution;

public class SelectionRuleCountDefinition : SerializorBase, IClientJobDefinition, IValidation, IPersistanceObject, IFileMetaAssociation
{
    private IDatabaseRule? _Selection;
    private ITestRuleMetaitems _TestMetaitems;

    public string JobType => "Rule count";

    public string SystemDescription
    {
        get
        {
            if (_Selection == null)
            {
                return string.Empty;
            }
            // Decision and selection rules share IDatabaseRule. The wording depends only on
            // whether the rule is a DocumentDatabaseDecision.
            return "Count of " + (_Selection is PelneRex.Resonance.Decisions.DocumentDatabaseDecision ? "decision" : "selection") + " rule '" + this._Selection.Name + "'";
        }
    }

    public int DaysLifetime => 90;

    public bool IsClientSideOnly => false;

    [SerializorProperty("sl")]
    public IDatabaseRule? Selection
    {
        get => _Selection;
        set
        {
            // These are interface types, so this is a reference comparison. Change notification
            // fires only when a different object is assigned.
            if (_Selection == value)
            {
                return;
            }
            _Selection = value;
            this.RaisePropertyChanged("Selection");
        }
    }

    [SerializorProperty("tMIs")]
    public ITestRuleMetaitems? TestMetaitems
    {
        get => _TestMetaitems;
        set
        {
            if (_TestMetaitems == value)
            {
                return;
            }
            _TestMetaitems = value;
            this.RaisePropertyChanged("TestMetaitems");
        }
    }

    /// <summary>
    /// The job receives the same rule and test metaitems objects, plus the rule's DatabaseID.
    /// </summary>
    public IClientJob CreateJob()
    {
        return new SelectionRuleCountJob()
        {
            Selection = this._Selection,
            DatabaseID = this._Selection.DatabaseID,
            TestMetaitems = _TestMetaitems
        };
    }

    public IAuditItem? GetAuditItem()
    {
        return null;
    }

    /// <summary>
    /// Grants every user and returns an empty message; no check is made here.
    /// </summary>
    public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
    {
        informationalMessage = string.Empty;
        return true;
    }
}
