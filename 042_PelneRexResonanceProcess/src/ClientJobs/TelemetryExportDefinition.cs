/*
 * Describes a telemetry report job: an output file name, a start and end date for the report, and
 * a list of email addresses to send it to. The properties are saved under short keys and raise
 * change notifications only when their value changes. CreateJob copies them into a
 * TelemetryExportJob, which builds the spreadsheet and mails it. The job always passes permission
 * checks, creates no audit item, and is not client-side only.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Utilities;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class TelemetryExportDefinition : SerializorBase, IClientJobDefinition
    {
        private string _fileName;
        private DateTime _reportStartDate;
        private DateTime _reportEndDate;
        /// <summary>
        /// There is no default, so this is null until a list is assigned; the job skips sending
        /// mail when it is null or empty.
        /// </summary>
        private List<string> _emails;

        public TelemetryExportDefinition()
        {

        }

        public string JobType
        {
            get
            {
                return "Telemetry report";
            }
        }

        /// <summary>
        /// Plain concatenation, so a null file name leaves two spaces, as in "Download telemetry
        /// report  and send to email list".
        /// </summary>
        public string SystemDescription
        {
            get
            {
                return "Download telemetry report " + _fileName + " and send to email list";
            }
        }

        /// <summary>
        /// False, unlike the import definition: this job does real work when it runs.
        /// </summary>
        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        [SerializorProperty("fN")]
        public string FileName
        {
            get { return _fileName; }
            set
            {
                // String comparison is by value, so setting the same name again raises no change
                // notification.
                if (this._fileName == value)
                    return;
                this._fileName = value;
                base.RaisePropertyChanged("FileName");
            }
        }

        [SerializorProperty("rSD")]
        public DateTime ReportStartDate
        {
            get { return _reportStartDate; }
            set
            {
                // DateTime equality compares ticks only. Two values with the same ticks but a
                // different Kind count as equal, so no notification is raised.
                if (this._reportStartDate == value)
                    return;
                this._reportStartDate = value;
                base.RaisePropertyChanged("ReportStartDate");
            }
        }

        [SerializorProperty("rED")]
        public DateTime ReportEndDate
        {
            get { return _reportEndDate; }
            set
            {
                if (this._reportEndDate == value)
                    return;
                this._reportEndDate = value;
                base.RaisePropertyChanged("ReportEndDate");
            }
        }

        [SerializorProperty("ems")]
        public List<string> Emails
        {
            get { return _emails; }
            set
            {
                // Compared by reference, so changes made inside the current list raise no
                // notification.
                if (this._emails == value)
                    return;
                this._emails = value;
                base.RaisePropertyChanged("Emails");
            }
        }

        public IClientJob CreateJob()
        {
            // ReportEndDate goes into the job's differently spelled ReportEndtDate property. The
            // Emails list is shared by reference.
            return new TelemetryExportJob
            {
                FileName = this.FileName,
                ReportStartDate = this.ReportStartDate,
                ReportEndtDate = this.ReportEndDate,
                Emails = this.Emails
            };
        }

        public PelneRex.Shared.Audit.IAuditItem GetAuditItem()
        {
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Fixed at 28 for this job type.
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
