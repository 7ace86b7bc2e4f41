/*
 * Holds the serializable settings of a value-list refresh, which are the list IDs, an optional
 * database ID and whether to read from the database, and builds a ManagedListJob from them in
 * CreateJob. Each setter raises a change notification only on a real change. The definition asks
 * for no audit item and lets every user run it.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Refreshes the values of managed lists ("refresh value list"), from their database or from
    /// their cached values.
    /// </summary>
    public class ManagedListJobDefinition : SerializorBase, IClientJobDefinition
    {
        private List<Guid> _listIDs = new List<Guid>();
        private Guid? _databaseID;
        private bool _refreshFromDatabase;

        [SerializorProperty("lIDs")]
        public List<Guid> ListIDs
        {
            get { return _listIDs; }
            set
            {
                // The comparison is by reference, so assigning another list with the same IDs
                // still notifies, while editing items of the current list does not.
                if (_listIDs == value)
                    return;
                _listIDs = value;
                RaisePropertyChanged("ListIDs");
            }
        }

        [SerializorProperty("dbID")]
        public Guid? DatabaseID
        {
            get { return _databaseID; }
            set
            {
                if (_databaseID == value)
                    return;
                _databaseID = value;
                RaisePropertyChanged("DatabaseID");
            }
        }

        [SerializorProperty("rfDb")]
        public bool RefreshFromDatabase
        {
            get { return _refreshFromDatabase; }
            set
            {
                if (_refreshFromDatabase == value)
                    return;
                _refreshFromDatabase = value;
                RaisePropertyChanged("RefreshFromDatabase");
            }
        }

        public IClientJob CreateJob()
        {
            // The job gets the same List instance, not a copy, so IDs added to this definition
            // afterwards also appear in the job.
            return new ManagedListJob
            {
                ListIDs = _listIDs,
                DatabaseID = _databaseID,
                RefreshFromDatabase = _refreshFromDatabase
            };
        }

        public int DaysLifetime => 1;

        public bool IsClientSideOnly => false;

        public string JobType => "Refresh Value List";

        public string SystemDescription => "Refreshes the values of managed lists";

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            // Always true with an empty message.
            informationalMessage = string.Empty;
            return true;
        }
    }
}
