/*
 * Result of a telemetry export job. It repeats the job's file name, date range and email list, and
 * is returned whole without paging. The dates and emails use the same serialization keys as
 * TelemetryExportDefinition.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Holds only settings; the spreadsheet itself is kept by the job's FileAttachment, not here.
    /// </summary>
    public class TelemetryExportResults : SerializorBase, IClientJobResults
    {
        private string _fileName;
        private DateTime _reportStartDate;
        private DateTime _reportEndDate;
        private List<string> _emails;

        public TelemetryExportResults()
        {

        }

        /// <summary>
        /// Always false; GetResultsForPage returns this same object.
        /// </summary>
        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The page arguments are ignored.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        /// <summary>
        /// Unlike the definition's "fN", this property has no SerializorProperty tag.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (this._fileName == value)
                    return;
                this._fileName = value;
                base.RaisePropertyChanged("FileName");
            }
        }

        /// <summary>
        /// "rSD" matches the definition's key for the start date.
        /// </summary>
        [SerializorProperty("rSD")]
        public DateTime ReportStartDate
        {
            get { return _reportStartDate; }
            set
            {
                if (this._reportStartDate == value)
                    return;
                this._reportStartDate = value;
                base.RaisePropertyChanged("ReportStartDate");
            }
        }

        /// <summary>
        /// The end date uses the job's ReportEndtDate spelling, but the same "rED" key as the
        /// definition's ReportEndDate.
        /// </summary>
        [SerializorProperty("rED")]
        public DateTime ReportEndtDate
        {
            get { return _reportEndDate; }
            set
            {
                if (this._reportEndDate == value)
                    return;
                this._reportEndDate = value;
                base.RaisePropertyChanged("ReportEndtDate");
            }
        }

        /// <summary>
        /// Holds the same list reference the job had, so it is the same list the definition passed
        /// in.
        /// </summary>
        [SerializorProperty("ems")]
        public List<string> Emails
        {
            get { return _emails; }
            set
            {
                if (this._emails == value)
                    return;
                this._emails = value;
                base.RaisePropertyChanged("Emails");
            }
        }
    }
}
