/*
 * Serializable definition of a database connectivity test job, carrying which validation to
 * perform and the optional database to check. Initiatialize fills it from ValidateDatabaseArgs,
 * and the properties carry the same values through serialization. CreateJob builds a
 * DatabaseTestJob from those values. The job has a one-day lifetime, always passes the permission
 * check and produces no audit item.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{

    public class DatabaseTestJobDefinition : SerializorBase, IClientJobDefinition
    {
        public string JobType
        {
            get
            {
                return "Database Test";
            }
        }

        public string SystemDescription
        {
            get
            {
                return "Database Connectivity";
            }
        }

        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        public int DaysLifetime
        {
            get
            {
                return 1;
            }
        }

        ValidateDatabaseType _validationType;
        Guid? _databaseID;

        /// <summary>
        /// Writes the fields directly, bypassing the setters, so no change notifications are
        /// raised.
        /// </summary>
        public void Initiatialize(ValidateDatabaseArgs args)
        {
            _validationType = args.ValidationType;
            _databaseID = args.DatabaseID;
        }

        [SerializorProperty("dTyp")]
        public ValidateDatabaseType ValidationType
        {
            get
            {
                return _validationType;
            }
            set
            {
                if (_validationType == value)
                {
                    return;
                }
                _validationType = value;
                RaisePropertyChanged("ValidationType");
            }
        }

        [SerializorProperty("dbID")]
        public Guid? DatabaseID
        {
            get
            {
                return _databaseID;
            }
            set
            {
                if (_databaseID == value)
                {
                    return;
                }
                _databaseID = value;
                RaisePropertyChanged("DatabaseID");
            }
        }

        /// <summary>
        /// The enum and the nullable Guid are value types, so the job gets the values as they stand
        /// now; later changes to this definition do not reach it.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new DatabaseTestJob()
            {
                DatabaseID = _databaseID,
                ValidationType = _validationType
            };
        }

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
