/*
 * Holds the results of a storage item copy job: one ClientFileImportResults for each destination
 * client, gathered in a StorageItemExternalCopyJobResults. The per-file result list is not a
 * SerializorProperty. Instead, ClientFileImportResults overrides PropertiesXML and carries the
 * list as DataContractSerializer XML, stored as text in a "res" attribute next to whatever the
 * base class writes. The results are returned whole, without paging.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Results of copying to one destination client: the client ID, plus the per-file outcomes from
    /// the copy helper.
    /// </summary>
    public class ClientFileImportResults : SerializorBase
    {
        private Guid _ClientID;
        private List<FileImportResult> _FileImportResults;

        public ClientFileImportResults() { }

        /// <summary>
        /// The client id
        /// </summary>
        [SerializorProperty("clID")]
        public Guid ClientID
        {
            get { return this._ClientID; }
            set
            {
                // The check skips the change notification when the value is unchanged.
                if (this._ClientID == value)
                {
                    return;
                }

                this._ClientID = value;
                base.RaisePropertyChanged("ClientID");
            }
        }

        public List<FileImportResult> FileImportResults
        {
            get { return this._FileImportResults; }
            set
            {
                // The list is compared by reference, so replacing it with an equal but different
                // list still raises the change notification.
                if (this._FileImportResults == value)
                {
                    return;
                }

                this._FileImportResults = value;
                base.RaisePropertyChanged("FileImportResults");
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                // The base element is built first so that the attribute-tagged properties are
                // kept, and "res" is added to them.
                XElement n = base.PropertiesXML;
                var serializer = new DataContractSerializer(typeof(List<FileImportResult>));
                using (MemoryStream stream = new MemoryStream())
                {
                    // The stream holds the UTF-8 bytes that the serializer wrote, which are turned
                    // back into a string to go into the attribute.
                    serializer.WriteObject(stream, this._FileImportResults);
                    n.SetAttributeValue("res", Encoding.UTF8.GetString(stream.ToArray()));
                }
                return n;
            }
            set
            {
                // Base properties are restored first. The file list is then read separately, so a
                // bad "res" value does not stop ClientID from loading.
                base.PropertiesXML = value;
                try
                {
                    // If there is no "res" attribute, the existing list is left as it is, which
                    // for a newly built object is null.
                    if (value.Attribute("res") != null)
                    {
                        var serializer = new DataContractSerializer(typeof(List<FileImportResult>));
                        using (StringReader stream = new StringReader(value.Attribute("res").Value))
                        {
                            // This assigns the field directly, so no FileImportResults change
                            // notification is raised during loading.
                            this._FileImportResults = (List<FileImportResult>)serializer.ReadObject(XmlReader.Create(stream));
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// The job's overall result: the per-destination entries in the order the job added them.
    /// </summary>
    public class StorageItemExternalCopyJobResults : SerializorBase, IClientJobResults
    {
        private List<ClientFileImportResults> _Results;

        /// <summary>
        /// The list starts empty, so the job can add to Results without checking for null.
        /// </summary>
        public StorageItemExternalCopyJobResults()
        {
            this._Results = new List<ClientFileImportResults>();
        }

        [SerializorProperty("clRes")]
        public List<ClientFileImportResults> Results
        {
            get { return this._Results; }
            set
            {
                if (this._Results == value)
                {
                    return;
                }

                this._Results = value;
                base.RaisePropertyChanged("Results");
            }
        }

        /// <summary>
        /// Always false: the results are small enough to be returned in one piece.
        /// </summary>
        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Ignores the page number and returns this same object.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
    }
}
