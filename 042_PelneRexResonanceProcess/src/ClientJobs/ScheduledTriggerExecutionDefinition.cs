/*
 * Holds the request for a scheduled-triggers report job that runs on the client side only: a file
 * name and a start and end date, each serialised under a short key. CreateJob copies the three
 * values into a ScheduledTriggerExecutionJob, which passes them on unchanged to its results. Each
 * setter returns early when the value is unchanged and otherwise raises a change notification
 * under the property name. Any user passes the permission check, no audit item is produced, and
 * the job is kept for 28 days.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.DataModels.Client;
namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ScheduledTriggerExecutionDefinition : SerializorBase, IClientJobDefinition
    {
        public ScheduledTriggerExecutionDefinition()
        {
            // for deserialization
        }

        public string JobType => "Scheduled triggers report";

        /// <summary>
        /// Concatenating a null _fileName adds nothing, so before FileName is set the description
        /// is just the fixed text.
        /// </summary>
        public string SystemDescription => "Download sheduled triggers report " + _fileName;

        public bool IsClientSideOnly => true;

        private string _fileName;
        /// <summary>
        /// The serializer writes the short keys "fN", "rSD" and "rED", so changing them would stop
        /// data written under the old keys from mapping back onto these properties.
        /// </summary>
        [SerializorProperty("fN")]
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

        /// <summary>
        /// The values are read when CreateJob is called, so assignments made to this definition
        /// afterwards do not reach the job.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new ScheduledTriggerExecutionJob
            {
                FileName = FileName,
                ReportStartDate = ReportStartDate,
                ReportEndtDate = ReportEndDate,
            };
        }

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        /// <summary>
        /// Grants every caller with an empty message; neither opsContext nor userID is read.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }

        public int DaysLifetime => 28;
    }
}
