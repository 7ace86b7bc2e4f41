/*
 * Describes a server-side export of one configuration item, chosen by ItemID, to a file. The type
 * parameter T names the kind of serialization collection to export and is carried through to
 * ConfigurationItemExportJob, which passes typeof(T) to the export helper. Folder, DisableCopy,
 * ItemName, ItemType and ItemID are persisted under short SerializorProperty keys. ItemType and
 * ItemName feed the description, status message and file details rather than the export call
 * itself.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ConfigurationItemExportDefinition<T> : SerializorBase, IClientJobDefinition
        where T : ISerializationCollection
    {

        private string _folder;
        private bool _disableCopy; 
        private string _ItemName;
        private string _ItemType;
        private Guid _ItemID;


        public ConfigurationItemExportDefinition()
        {
          // The field already defaults to false, so this assignment hits the setter's early return
          // and raises no change notification.
          DisableCopy = false;
        }

        public string JobType
        {
            get { return "Configuration item export"; }
        }

        public bool IsClientSideOnly
        {
            get { return false; }
        }


        [SerializorProperty("fld")]
        public string Folder
        {
            get
            {
                return this._folder;
            }
            set
            {
                // Strings are compared by value, so an equal folder name raises nothing.
                if (this._folder == value)
                    return;
                this._folder = value;
                this.RaisePropertyChanged("Folder");
            }
        }

        [SerializorProperty("dCy")]
        public bool DisableCopy
        {
            get
            {
                return this._disableCopy;
            }
            set
            {
                if (this._disableCopy == value)
                {
                    return;
                }
                this._disableCopy = value;
                this.RaisePropertyChanged("DisableCopy");
            }
        }

        [SerializorProperty("iNm")]
        public string ItemName
        {
            get
            {
                return this._ItemName;
            }
            set
            {
                if (this._ItemName == value)
                    return;
                this._ItemName = value;
                this.RaisePropertyChanged("ItemName");
            }
        }
        [SerializorProperty("iTy")]
        public string ItemType
        {
            get
            {
                return this._ItemType;
            }
            set
            {
                if (this._ItemType == value)
                    return;
                this._ItemType = value;
                this.RaisePropertyChanged("ItemType");
            }
        }

        [SerializorProperty("iID")]
        public Guid ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                if (this._ItemID == value)
                    return;
                this._ItemID = value;
                this.RaisePropertyChanged("ItemID");
            }
        }

        /// <summary>
        /// Passes this definition itself rather than copies of its values, so the job reads
        /// whatever the definition holds when the job runs.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new ConfigurationItemExportJob<T>
            {
                Definition = this
            };
        }

        /// <summary>
        /// No audit record is produced.
        /// </summary>
        public IAuditItem GetAuditItem()
        {
            return null;
        }

        /// <summary>
        /// Every user is allowed, with an empty message.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = String.Empty;
            return true;
        }

        #region IClientJobDefinition Members


        public string SystemDescription
        {
            get 
            {
                // Reads the fields directly, and a null value shows as empty; for example, type
                // Report with a null name gives "Exporting Report item: ''".
                return $"Exporting {_ItemType} item: '{_ItemName}'";
            }
        }

        public int DaysLifetime
        {
            get
            {
                // Ninety days should be enough time for anybody to download the  
                // file - if they don't manage to do so they can run the export again.
                return 90;
            }
        }
        #endregion
    }
}
