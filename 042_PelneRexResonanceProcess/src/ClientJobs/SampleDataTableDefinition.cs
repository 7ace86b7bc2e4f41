/*
 * Defines a job that returns a sample of one database table. The table name is serialized under
 * "tNm", and CreateJob copies it into a new SampleDataTableJob. The fixed properties give the job
 * a 28-day lifetime and server-side execution, with no audit item and permission for every user.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class SampleDataTableDefinition : SerializorBase, IClientJobDefinition
    {
        private string _tableName;

        [SerializorProperty("tNm")]
        public string TableName
        {
            get { return _tableName; }
            set
            {
                // Assigning the current name again returns early, so RaisePropertyChanged fires
                // only on a real change.
                if (_tableName == value)
                    return;
                _tableName = value;
                RaisePropertyChanged("TableName");
            }
        }

        public IClientJob CreateJob()
        {
            // The job receives the name as it is at creation time; renaming the definition
            // afterwards does not change a job already created.
            return new SampleDataTableJob
            {
                TableName = _tableName
            };
        }

        public int DaysLifetime
        {
            get { return 28; }
        }

        public bool IsClientSideOnly
        {
            get { return false; }
        }

        public string JobType
        {
            get { return "Sample Database Table"; }
        }

        public string SystemDescription
        {
            get { return "Returns a sample of a database table"; }
        }

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        /// <summary>
        /// No check is made: every user is allowed and the message is always empty.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
