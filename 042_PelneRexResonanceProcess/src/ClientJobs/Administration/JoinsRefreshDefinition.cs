/*
 * Describes a join-refresh job that carries an optional database ID, serialised as "dbID", and
 * builds a JoinsRefreshJob from it in CreateJob. Every caller is granted permission with an empty
 * message, no audit item is supplied, the job runs server-side and has a 28-day lifetime.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class JoinsRefreshDefinition : SerializorBase, IClientJobDefinition
{
    private Guid? _databaseID;

    public IClientJob CreateJob()
    {
        // A null DatabaseID is passed on as is, and the job then falls back to the main database.
        return new JoinsRefreshJob
        {
            DatabaseID = this.DatabaseID
        };
    }

    public string JobType => "Joins refresh";
    public string SystemDescription => "Refreshes the list of joins from the data warehouse";
    public bool IsClientSideOnly => false;
    public int DaysLifetime => 28;

    [SerializorProperty("dbID")]
    public Guid? DatabaseID
    {
        get => this._databaseID;
        set
        {
            if (this._databaseID == value) return;
            this._databaseID = value;
            this.RaisePropertyChanged(nameof(DatabaseID));
        }
    }

    public IAuditItem GetAuditItem()
    {
        return null;
    }

    public bool HasPermission(
        ClientOpsContext opsContext,
        Guid userID,
        out string informationalMessage)
    {
        informationalMessage = string.Empty;
        return true;
    }
}
