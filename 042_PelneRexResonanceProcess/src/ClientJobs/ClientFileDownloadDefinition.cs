/*
 * Describes a client-side file download request that can be stored and later turned into a job.
 * The file to fetch is held in one of two ways: as an InstanceAsset, kept as the single element of
 * a serialized asset list, or as a content management file item, which PropertiesXML writes into
 * the XML by hand as a DataContractSerializer string. CreateJob copies every setting onto a
 * ClientFileDownloadJob, and that job's Execute copies them again onto ClientFileDownloadResults.
 * The same values therefore pass from definition to job to results without any server-side work.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ClientFileDownloadDefinition : SerializorBase, IClientJobDefinition
    {
        /// <summary>
        /// Has no SerializorProperty key; it is persisted only through the scMF attribute that
        /// PropertiesXML writes and reads.
        /// </summary>
        private ContentManagementFileItem _sourceContentManagementFile;
        /// <summary>
        /// Backing store for SourceFile, which treats the list as holding at most one asset and
        /// reads its first element; SerializedAssets exposes the same list for serialization under
        /// the key sA.
        /// </summary>
        private List<InstanceAsset> _serializedAssets;
        private bool _isActivityNetworkDownload;
        private int? _workflowAssociationInstanceID;
        private Guid? _activityID;

        public ClientFileDownloadDefinition()
        {
            _serializedAssets = new List<InstanceAsset>();
            _isActivityNetworkDownload = false;
        }

        public string JobType
        {
            get { return "File download"; }
        }

        public string SystemDescription
        {
            get 
            {
                // SourceFile wins when both sources are set; for example, an asset named
                // report.pdf gives "Download file 'report.pdf'" whatever the content management
                // file is.
                if (this.SourceFile != null)
                {
                    return String.Format("Download file '{0}'", this.SourceFile.FileName);
                }
                else if (this.SourceContentManagementFile != null)
                {
                    return String.Format("Download file '{0}'", this.SourceContentManagementFile.FileName);
                }
                
                // When neither source is set, the result is an empty string rather than null.
                return "";
            }
        }

        public bool IsClientSideOnly
        {
            get { return true; }
        }


        public InstanceAsset SourceFile 
        { 
            get 
            {
                // Returns null while the list is empty.
                return _serializedAssets.FirstOrDefault();
            }
            set
            {
                // Clearing first keeps the list at one entry at most, and assigning null leaves it
                // empty so the getter returns null again.
                _serializedAssets.Clear();
                if (value != null)
                {
                    _serializedAssets.Add(value);
                }
                // Raised on every assignment, even when the same asset is set again, because there
                // is no equality check here.
                this.RaisePropertyChanged("SourceFile");
            }
        }

        public ContentManagementFileItem SourceContentManagementFile
        {
            get
            {
                return this._sourceContentManagementFile;
            }
            set
            {
                // Reference comparison: a distinct but equal item still replaces the field and
                // raises the change.
                if (object.ReferenceEquals(this._sourceContentManagementFile, value))
                {
                    return;
                }
                this._sourceContentManagementFile = value;
                this.RaisePropertyChanged("SourceContentManagementFile");
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                // Starts from the XML the base class builds and adds the content management file
                // as an extra attribute.
                XElement xml = base.PropertiesXML;
                // When the file is null, no scMF attribute is written; the setter reads that
                // absence back as null, so a missing file round-trips.
                if (_sourceContentManagementFile != null)
                {
                    // The known-type list lets the serializer handle ContentManagementFolderItem
                    // and ContentManagementConnectorRoot instances wherever they appear in the
                    // item's object graph; a derived type not listed here would make WriteObject
                    // or ReadObject fail. The reader uses the same list.
                    var ser = new DataContractSerializer(typeof(ContentManagementFileItem), new List<Type>{typeof(ContentManagementFolderItem), typeof(ContentManagementConnectorRoot)});
                    using (var mem = new System.IO.MemoryStream())
                    {
                        // Output our stuff.
                        ser.WriteObject(mem, _sourceContentManagementFile);

                        // Load the string.
                        xml.SetAttributeValue("scMF", System.Text.Encoding.UTF8.GetString(mem.ToArray()));
                    }
                }

                return xml;
            }
            set
            {
                // The base properties are applied first, and the scMF attribute is then handled on
                // its own.
                base.PropertiesXML = value;
                if (value.Attribute("scMF") != null)
                {
                    var ser = new DataContractSerializer(typeof(ContentManagementFileItem), new List<Type>{typeof(ContentManagementFolderItem), typeof(ContentManagementConnectorRoot)});
                    using (var mem = new System.IO.StringReader(value.Attribute("scMF").Value))
                    {
                        // Parses the attribute text as XML, so it must hold the string the getter
                        // produced.
                        _sourceContentManagementFile = (ContentManagementFileItem)ser.ReadObject(XmlReader.Create(mem));
                    }
                }
                else
                {
                    // Clears any previous value so that a reload without scMF does not keep a
                    // stale file.
                    _sourceContentManagementFile = null;
                }
            }
        }

        /// <summary>
        /// Replacing the list changes what SourceFile returns but raises no change notification,
        /// unlike the other setters.
        /// </summary>
        [SerializorProperty("sA")]
        public List<InstanceAsset> SerializedAssets
        {
            get
            {
                return this._serializedAssets;
            }
            set
            {
                if (object.ReferenceEquals(this._serializedAssets, value))
                {
                    return;
                }
                this._serializedAssets = value;
            }
        }

        [SerializorProperty("iND")]
        public bool IsActivityNetworkDownload
        {
            get
            {
                return this._isActivityNetworkDownload;
            }
            set
            {
                if (this._isActivityNetworkDownload == value)
                {
                    return;
                }
                this._isActivityNetworkDownload = value;
                this.RaisePropertyChanged("IsActivityNetworkDownload");
            }
        }

        [SerializorProperty("wAID")]
        public int? WorkflowAssociationInstanceID
        {
            get
            {
                return this._workflowAssociationInstanceID;
            }
            set
            {
                if (this._workflowAssociationInstanceID == value)
                {
                    return;
                }
                this._workflowAssociationInstanceID = value;
                this.RaisePropertyChanged("WorkflowAssociationInstanceID");
            }
        }

        [SerializorProperty("activityID")]
        public Guid? ActivityID
        {
            get
            {
                return this._activityID;
            }
            set
            {
                if (this._activityID == value)
                {
                    return;
                }
                this._activityID = value;
                this.RaisePropertyChanged("ActivityID");
            }
        }

        /// <summary>
        /// Values are assigned by reference, so the job shares the same asset and file item objects
        /// as this definition.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new ClientFileDownloadJob
            {
                SourceFile = this.SourceFile,
                SourceContentManagementFile = this.SourceContentManagementFile,
                IsActivityNetworkDownload = this.IsActivityNetworkDownload,
                WorkflowAssociationInstanceID = this.WorkflowAssociationInstanceID,
                ActivityID = this.ActivityID
            };
        }

        /// <summary>
        /// No audit record is produced for this job type.
        /// </summary>
        public IAuditItem GetAuditItem()
        {
            return null;
        }

        /// <summary>
        /// Grants every user with an empty message; the context and user ID are not examined.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = String.Empty;
            return true;
        }

        /// <summary>
        /// A fixed lifetime of 28 days.
        /// </summary>
        public int DaysLifetime
        {
            get
            {
                return 28;
            }
        }
    }
}
