/*
 * Carries a folder ID and a list of database columns across a DataContract boundary for batch
 * attribute creation.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Attribute
{
    [DataContract]
    public class BatchAttributeCreationArgument
    {
        private List<DatabaseColumn> _DatabaseColumns;
        private Guid _FolderID;

        public BatchAttributeCreationArgument()
        {
            this._DatabaseColumns = new List<DatabaseColumn>();
        }

        public List<DatabaseColumn> DatabaseColumns
        {
            get { return this._DatabaseColumns; }
            set
            {
                if (this._DatabaseColumns == value) return;

                this._DatabaseColumns = value;
            }
        }

        [DataMember]
        public Guid FolderID
        {
            get { return this._FolderID; }
            set
            {
                if (this._FolderID == value) return;

                this._FolderID = value;
            }
        }

        /// <summary>
        /// The columns travel as XML inside this private member, not as a data member of their own.
        /// Reading it wraps the list and calls GetXML; writing it deserializes the XML back into a
        /// list.
        /// </summary>
        [DataMember]
        private System.Xml.Linq.XElement SerializationDetails
        {
            get
            {
                var g = new AttributeCreationSerializor
                {
                    Columns = this._DatabaseColumns
                };
                return g.GetXML();
            }
            set
            {
                // A null element yields an empty list. DataContractSerializer does not run
                // constructors, so after deserialization the column list is set only if this
                // setter runs.
                if (value == null)
                {
                    this._DatabaseColumns = new List<DatabaseColumn>();
                }
                else
                {
                    var g = (AttributeCreationSerializor)Deserializor.Deserialize(value);
                    this._DatabaseColumns = g.Columns;
                }
            }
        }



    }
}
