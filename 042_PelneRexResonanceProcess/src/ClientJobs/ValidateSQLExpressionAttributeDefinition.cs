/*
 * Describes a server-side job that validates a SQL expression held by any serialisable object,
 * stored under the key "attr". CreateJob picks the database the job runs against and passes the
 * object and that database ID to ValidateSQLExpressionAttributeJob. The audit item records
 * execution of the object. Any user passes the permission check, and the job is kept for 28 days.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ValidateSQLExpressionAttributeDefinition : SerializorBase, IClientJobDefinition
    {
        ISerializor _object;
        [SerializorProperty("attr")]
        public ISerializor ExpressionObject
        {
            get
            {
                return this._object;
            }
            set
            {
                if (this._object == value)
                    return;
                this._object = value;
                RaisePropertyChanged("ExpressionObject");
            }
        }

        public IClientJob CreateJob()
        {
            // Defaults to the main database. An object that implements IDatabaseObject supplies
            // its own DatabaseID instead. A plain ISerializor, or a null one, therefore runs
            // against the main database.
            Guid? dbID = DatabaseAdapterFactory.MainDatabaseID;

            if (_object is IDatabaseObject databaseObject)
            {
                dbID = databaseObject.DatabaseID;
            }

            return new ValidateSQLExpressionAttributeJob()
            {
                ExpressionObject = ExpressionObject,
                DatabaseID = dbID
            };
        }

        public int DaysLifetime => 28;

        public bool IsClientSideOnly => false;

        public string JobType => "Validate SQL Expression";

        public string SystemDescription => "Validate SQL Expression";

        public IAuditItem GetAuditItem()
        {
            return new AuditItemObjectExecution(_object, "Validate SQL Expression");
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
