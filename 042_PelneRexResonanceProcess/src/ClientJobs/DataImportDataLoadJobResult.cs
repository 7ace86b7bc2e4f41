/*
 * Holds the outcome counts, created names and messages of a data import load job as a
 * serializable, change-notifying object that meets the client job results contract. Each property
 * is stored under the short key in its SerializorProperty attribute. Each setter calls the
 * inherited RaisePropertyChanged only when the new value differs from the stored one. Paging is
 * not offered, so a caller asking for any page gets this same object back.
 */
using System.Collections.Generic;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.ClientJobs;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class DataImportDataLoadJobResult : SerializorBase, IClientJobResults
    {
        private int _joinsCreated;

        private int _attributesCreated;

        private string _keyNameCreated;

        private string _resLevelNameCreated;

        private int _rowsRead;

        private int _rowsImported;

        private List<string> _issues;
        private List<string> _columnResults;

        /// <summary>
        /// Only Issues starts as an empty list, so messages can be appended straight away;
        /// ColumnResults stays null until something assigns it, so readers must allow for null.
        /// </summary>
        public DataImportDataLoadJobResult()
        {
            Issues = new List<string>();
        }

        [SerializorProperty("jC")]
        public int JoinsCreated
        {
            get
            {
                return _joinsCreated;
            }
            set
            {
                // Skipping equal values stops a repeat assignment from raising a change
                // notification; setting 5 twice in a row notifies only once.
                if (_joinsCreated == value) return;
                _joinsCreated = value;
                this.RaisePropertyChanged("JoinsCreated");
            }
        }

        [SerializorProperty("aC")]
        public int AttributesCreated
        {
            get
            {
                return this._attributesCreated;
            }
            set
            {
                if (this._attributesCreated == value) return;
                this._attributesCreated = value;
                this.RaisePropertyChanged("AttributesCreated");
            }
        }

        [SerializorProperty("kName")]
        public string KeyNameCreated
        {
            get
            {
                return this._keyNameCreated;
            }
            set
            {
                // String == compares contents, so assigning an equal but separate string instance
                // does not notify.
                if (this._keyNameCreated == value) return;
                this._keyNameCreated = value;
                this.RaisePropertyChanged("KeyNameCreated");
            }
        }

        [SerializorProperty("rLName")]
        public string ResolutionLevelNameCreated
        {
            get
            {
                return this._resLevelNameCreated;
            }
            set
            {
                if (this._resLevelNameCreated == value) return;
                this._resLevelNameCreated = value;
                this.RaisePropertyChanged("ResolutionLevelNameCreated");
            }
        }

        [SerializorProperty("rR")]
        public int RowsRead
        {
            get
            {
                return this._rowsRead;
            }
            set
            {
                if (this._rowsRead == value) return;
                this._rowsRead = value;
                this.RaisePropertyChanged("RowsRead");
            }
        }

        [SerializorProperty("rI")]
        public int RowsImported
        {
            get
            {
                return this._rowsImported;
            }
            set
            {
                if (this._rowsImported == value) return;
                this._rowsImported = value;
                this.RaisePropertyChanged("RowsImported");
            }
        }

        [SerializorProperty("iss")]
        public List<string> Issues
        {
            get
            {
                return this._issues;
            }
            set
            {
                // List comparison is by reference: assigning the same list object is ignored, and
                // adding items to the existing list in place never raises a notification for
                // Issues.
                if (this._issues == value) return;
                this._issues = value;
                this.RaisePropertyChanged("Issues");
            }
        }

        [SerializorProperty("colR")]
        public List<string> ColumnResults
        {
            get
            {
                return this._columnResults;
            }
            set
            {
                if (this._columnResults == value) return;
                this._columnResults = value;
                this.RaisePropertyChanged("ColumnResults");
            }
        }

        /// <summary>
        /// Reports no paging, which matches GetResultsForPage below ignoring its page arguments.
        /// </summary>
        public bool IsPagingSupported => false;

        /// <summary>
        /// Returns this same instance whatever connection or page number is given, since all counts
        /// and lists already sit on the one object; page 3 yields the same data as page 0.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
    }
}
