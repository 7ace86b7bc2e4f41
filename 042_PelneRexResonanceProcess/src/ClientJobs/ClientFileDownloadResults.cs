/*
 * Carries the outcome of a file download job back to the client, with the same fields as the
 * download definition. The asset is stored as the sole element of a list serialized under sA and
 * exposed through SourceFile. PropertiesXML adds the content management file item to the XML as a
 * DataContractSerializer string in the scMF attribute. Results are not paged, so GetResultsForPage
 * returns this object for any page.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.ContentManagement;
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
    public class ClientFileDownloadResults : SerializorBase, IClientJobResults
    {
        /// <summary>
        /// Persisted only through the scMF attribute in PropertiesXML, not through a
        /// SerializorProperty key.
        /// </summary>
        private ContentManagementFileItem _sourceContentManagementFile;
        private List<InstanceAsset> _serializedAssets;
        private bool _isActivityNetworkDownload;
        private int? _workflowAssociationInstanceID;
        private Guid? _activityID;

        public ClientFileDownloadResults()
        {
            // Starts with an empty list so that SourceFile returns null until an asset is
            // assigned.
            _serializedAssets = new List<InstanceAsset>();
        }

        public InstanceAsset SourceFile 
        { 
            get 
            {
                return _serializedAssets.FirstOrDefault();
            }
            set
            {
                // Clearing before adding keeps the list at one entry at most; assigning null
                // leaves it empty.
                _serializedAssets.Clear();
                if (value != null)
                {
                    _serializedAssets.Add(value);
                }
                // Raised on every assignment, even when the same asset is set again.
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
                // Reference comparison, so a distinct but equal item still replaces the field.
                if (object.ReferenceEquals(this._sourceContentManagementFile, value))
                    return;
                this._sourceContentManagementFile = value;
                this.RaisePropertyChanged("SourceContentManagementFile");
            }
        }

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
                    return;
                // Swapping the list changes what SourceFile returns but raises no change
                // notification.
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
                    return;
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
                    return;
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
                    return;
                this._activityID = value;
                this.RaisePropertyChanged("ActivityID");
            }
        }

        /// <summary>
        /// Always false, which is why page requests get the whole object back.
        /// </summary>
        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // Ignores both the connection and the page number.
            return this;
        }

        protected override XElement PropertiesXML
        {
            get
            {
                XElement xml = base.PropertiesXML;
                // No attribute is written when the file is null; the setter treats that absence as
                // null, so a missing file round-trips.
                if (_sourceContentManagementFile != null)
                {
                    // Listing ContentManagementFolderItem and ContentManagementConnectorRoot as
                    // known types lets the serializer handle instances of them inside the item
                    // graph; the reader below uses the same list so it can rebuild them.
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
                // Base properties are loaded first, and scMF is then read on its own.
                base.PropertiesXML = value;
                if (value.Attribute("scMF") != null)
                {
                    var ser = new DataContractSerializer(typeof(ContentManagementFileItem), new List<Type>{typeof(ContentManagementFolderItem), typeof(ContentManagementConnectorRoot)});
                    using (var mem = new System.IO.StringReader(value.Attribute("scMF").Value))
                    {
                        // Expects the attribute to hold the XML produced by the getter above.
                        _sourceContentManagementFile = (ContentManagementFileItem)ser.ReadObject(XmlReader.Create(mem));
                    }
                }
                else
                {
                    // Resets any earlier value so that a reload without scMF does not keep a stale
                    // file.
                    _sourceContentManagementFile = null;
                }
            }
        }
    }
}
