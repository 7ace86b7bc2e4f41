using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.Administration
{
    /// <summary>
    /// Defines the connectivity test of one configured item (a web adapter or an FTP location, by ObjectType and
    /// ObjectID), run on the server by ConnectivityTestJob; the client shows its DatabaseTestJobResult
    /// (job type "Connectivity test"). Any user may run it and no audit item is written.
    /// </summary>
    public class ConnectivityTestDefinition : SerializorBase, IClientJobDefinition
    {
        private Guid _objectID;
        private CollectionType _objectType;

        public string JobType => "Connectivity test";

        public string SystemDescription => "Tests the connectivity settings of an adapter or FTP location";

        public bool IsClientSideOnly => false;

        public int DaysLifetime => 1;

        [SerializorProperty("oID")]
        public Guid ObjectID
        {
            get => _objectID;
            set
            {
                if (_objectID == value)
                    return;
                _objectID = value;
                RaisePropertyChanged(nameof(ObjectID));
            }
        }

        [SerializorProperty("oTp")]
        public CollectionType ObjectType
        {
            get => _objectType;
            set
            {
                if (_objectType == value)
                    return;
                _objectType = value;
                RaisePropertyChanged(nameof(ObjectType));
            }
        }

        public IClientJob CreateJob()
        {
            return new ConnectivityTestJob()
            {
                ObjectID = ObjectID,
                ObjectType = ObjectType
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
