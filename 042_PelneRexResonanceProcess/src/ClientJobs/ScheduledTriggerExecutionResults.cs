/*
 * Holds the outcome of a scheduled-triggers report job: the file name and the report's start and
 * end dates, all set by ScheduledTriggerExecutionJob.Execute. Setters skip unchanged values and
 * raise change notifications otherwise.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ScheduledTriggerExecutionResults : SerializorBase, IClientJobResults
    {
        /// <summary>
        /// Paging is not supported, so GetResultsForPage returns this same instance for any page
        /// number or connection string.
        /// </summary>
        public bool IsPagingSupported => false;

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        private string _fileName;
        public string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                if (this._fileName == value)
                    return;
                this._fileName = value;
                this.RaisePropertyChanged("FileName");
            }
        }

        private DateTime _reportStartDate;

        /// <summary>
        /// The keys "rSD" and "rED" match those that ScheduledTriggerExecutionDefinition uses for
        /// the same two dates.
        /// </summary>
        [SerializorProperty("rSD")]
        public DateTime ReportStartDate
        {
            get
            {
                return this._reportStartDate;
            }
            set
            {
                if (this._reportStartDate == value)
                    return;
                this._reportStartDate = value;
                this.RaisePropertyChanged("ReportStartDate");
            }
        }

        private DateTime _reportEndDate;

        [SerializorProperty("rED")]
        public DateTime ReportEndDate
        {
            get
            {
                return this._reportEndDate;
            }
            set
            {
                if (this._reportEndDate == value)
                    return;
                this._reportEndDate = value;
                this.RaisePropertyChanged("ReportEndDate");
            }
        }


    }
}
