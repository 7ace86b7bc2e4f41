/*
 * Serializable records used for waterfall reporting and for referring to attributes outside the
 * current context. BlockWaterfallDetails is a plain property bag. WaterfallReportFile and
 * NonLocalAttribute derive from SerializorBase; each property is stored under the short key in its
 * SerializorProperty attribute and raises a change notification only when the value actually
 * changes. NonLocalAttribute records an attribute's ID plus either a document path and definition,
 * or a database column, database and table.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Configuration;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Data;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Records the information we need to later generate a report for a selection step.
    /// </summary>
    /// <remarks>
    /// This serializable object allows us to avoid having to keep any state
    /// in memory; we can save this to a file before the actual final data has been
    /// materialized.
    /// </remarks>
    public class BlockWaterfallDetails
    {
        public SelectionRule Rule { get; set; }

        public string OutputName { get; set; }

        public string Title { get; set; }

        public String AdditionalInformation { get; set; }

        /// <summary>
        /// Defaults to 1 rather than 0 for instances created without setting it.
        /// </summary>
        public int NestedLevel { get; set; } = 1;
    }



    /// <summary>
    /// Pairs a report file path with free-text additional information for serialization.
    /// </summary>
    public class WaterfallReportFile : SerializorBase
    {
        private string _FilePath;
        /// <summary>
        /// The attribute's key string, not the property name, is what gets written, so changing a
        /// key changes the stored form.
        /// </summary>
        [SerializorProperty("fP")]
        public string FilePath
        {
            get
            {
                return (this._FilePath);
            }
            set
            {
                // Assigning the current value returns early, so no PropertyChanged event is raised
                // for it.
                if (this._FilePath == value)
                    return;
                this._FilePath = value;
                RaisePropertyChanged("FilePath");
            }
        }

        private string _AdditionalInfo;
        [SerializorProperty("adnI")]
        public string AdditionalInfo
        {
            get
            {
                return (this._AdditionalInfo);
            }
            set
            {
                if (this._AdditionalInfo == value)
                    return;
                this._AdditionalInfo = value;
                RaisePropertyChanged("AdditionalInfo");
            }
        }
    }

    public class NonLocalAttribute : SerializorBase
    {
        public NonLocalAttribute()
        {
        }

        /// <summary>
        /// Document-based parameters are checked first and return early; only otherwise is the
        /// database location used.
        /// </summary>
        public NonLocalAttribute(IAttribute attribute)
        {
            this.AttributeID = attribute.ID;
            this.IsNoSQL = false;
            // Needs all three: an AttributeParameter, a DocumentDefinitionID, and a non-blank
            // DocumentPath. Name then holds the path, DatabaseCollectionID holds the definition
            // ID, and TableName stays unset.
            if (attribute is AttributeParameter && (attribute as AttributeParameter).DocumentDefinitionID.HasValue && !string.IsNullOrWhiteSpace((attribute as AttributeParameter).DocumentPath))
            {
                this.Name = (attribute as AttributeParameter).DocumentPath;
                this.DatabaseCollectionID = (attribute as AttributeParameter).DocumentDefinitionID.Value;
                this.IsNoSQL = true;
                return;
            }

            // If neither branch applies, only AttributeID is set: Name stays null,
            // DatabaseCollectionID stays Guid.Empty, and IsNoSQL is false.
            if (attribute.DatabaseID.HasValue)
            {
                this.Name = attribute.DatabaseColumnName;
                this.DatabaseCollectionID = attribute.DatabaseID.Value;
                // A table is optional here, so TableName can be null even when a database column
                // was recorded.
                if (attribute.DatabaseTable != null)
                {
                    this.TableName = attribute.DatabaseTable.TableName;
                }

            }
        }

        private Guid _AttributeID;
        [SerializorProperty("attrID")]
        public Guid AttributeID
        {
            get
            {
                return (this._AttributeID);
            }
            set
            {
                // Guid.Equals compares values, so assigning an equal Guid raises no notification.
                if (this._AttributeID.Equals(value))
                    return;
                this._AttributeID = value;
                RaisePropertyChanged("AttributeID");
            }
        }

        private Guid _DatabaseCollectionID;
        [SerializorProperty("dbColID")]
        public Guid DatabaseCollectionID
        {
            get
            {
                return (this._DatabaseCollectionID);
            }
            set
            {
                if (this._DatabaseCollectionID.Equals(value))
                    return;
                this._DatabaseCollectionID = value;
                RaisePropertyChanged("DatabaseCollectionID");
            }
        }

        private string _TableName;
        [SerializorProperty("aTN")]
        public string TableName
        {
            get
            {
                return (this._TableName);
            }
            set
            {
                if (this._TableName == value)
                    return;
                this._TableName = value;
                RaisePropertyChanged("TableName");
            }
        }

        private bool _IsNoSQL;
        /// <summary>
        /// True only when the document-path branch of the constructor was taken, or when set
        /// directly.
        /// </summary>
        [SerializorProperty("iNSQ")]
        public bool IsNoSQL
        {
            get
            {
                return (this._IsNoSQL);
            }
            set
            {
                if (this._IsNoSQL == value)
                    return;
                this._IsNoSQL = value;
                RaisePropertyChanged("IsNoSQL");
            }
        }
    }
}
