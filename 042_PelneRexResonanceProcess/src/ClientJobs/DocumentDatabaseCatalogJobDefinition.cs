/*
 * Holds the serializable settings of a document database catalog job, the database ID and
 * collection name, and turns them into a DocumentDatabaseCatalogJob through CreateJob. It asks for
 * no audit item and grants permission to every user.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Reads the catalog (the JSON document definition) of one collection of a document database.
    /// </summary>
    public class DocumentDatabaseCatalogJobDefinition : SerializorBase, IClientJobDefinition
    {
        private Guid _databaseID;
        private string _collectionName;

        [SerializorProperty("dbID")]
        public Guid DatabaseID
        {
            get { return _databaseID; }
            set
            {
                // Returning early on an equal value keeps RaisePropertyChanged from firing when
                // nothing changed; the other setter follows the same rule.
                if (_databaseID == value)
                    return;
                _databaseID = value;
                RaisePropertyChanged("DatabaseID");
            }
        }

        [SerializorProperty("cNm")]
        public string CollectionName
        {
            get { return _collectionName; }
            set
            {
                if (_collectionName == value)
                    return;
                _collectionName = value;
                RaisePropertyChanged("CollectionName");
            }
        }

        /// <summary>
        /// The Guid and the string are copied into the new job, so changing this definition later
        /// does not alter a job already created.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new DocumentDatabaseCatalogJob
            {
                DatabaseID = _databaseID,
                CollectionName = _collectionName
            };
        }

        public int DaysLifetime => 1;

        public bool IsClientSideOnly => false;

        public string JobType => "Document Database Catalog";

        public string SystemDescription => "Retrieves the catalog of a document database collection";

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        /// <summary>
        /// Always returns true with an empty message, whatever the user and context.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
