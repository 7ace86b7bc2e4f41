/*
 * Carries a sampled DataTable back from the server and lets it survive the framework's XML
 * property serialization. The PropertiesXML override writes the table with DataContractSerializer
 * into a "tbl" attribute as UTF-8 text, and reads it back the same way. Results come in one piece,
 * so every page request returns this same object.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class SampleDataTableResult : SerializorBase, IClientJobResults
    {
        private DataTable _tableSample;
        public DataTable TableSample
        {
            get { return _tableSample; }
            set
            {
                if (_tableSample == value)
                    return;
                _tableSample = value;
                RaisePropertyChanged("TableSample");
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                var xml = base.PropertiesXML;
                // A null table writes no "tbl" attribute, and the setter below turns a missing
                // attribute back into null, so null round-trips.
                if (TableSample != null)
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(DataTable));
                    using (MemoryStream memStm = new MemoryStream())
                    {
                        ser.WriteObject(memStm, TableSample);

                        xml.SetAttributeValue("tbl", Encoding.UTF8.GetString(memStm.ToArray()));
                    }
                }
                return xml;
            }
            set
            {
                // Base properties are restored first. The table is then put straight into the
                // field, bypassing the TableSample setter, so no change notification is raised for
                // it.
                base.PropertiesXML = value;

                if (value.Attribute("tbl") != null)
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(DataTable));
                    StringReader theReader = new StringReader(value.Attribute("tbl").Value);
                    _tableSample = (DataTable)ser.ReadObject(XmlReader.Create(theReader));
                }
                else
                    _tableSample = null;
            }
        }

        /// <summary>
        /// Paging is off, so the connection and page number are ignored.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }
    }
}
