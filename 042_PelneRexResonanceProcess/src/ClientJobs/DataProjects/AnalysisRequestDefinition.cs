/*
 * Defines a serializable request to analyze a data project's file. CreateJob returns an
 * AnalysisRequestJob bound to this definition, so the job reads Project and ReAnalyze from it.
 * Both values are serialized under short keys, and they raise a change notification only when a
 * new value differs from the stored one. The audit item wraps the current project, and the
 * permission check lets every caller through.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.DataIntake.Project;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.DataProjects
{
    public class AnalysisRequestDefinition 
        : SerializorBase
        , IClientJobDefinition
    {
        private DataProject _Project;
        private bool _ReAnalyze;

        public AnalysisRequestDefinition()
        {
            // Description is read once from the localized resources when the object is built,
            // while SystemDescription reads its resource again on each get.
            Description = PelneRex.Shared.Globalization.Shared.AnalyzesSelectedFile;
        }

        public IClientJob CreateJob()
        {
            // The job holds this same definition instance, so changes made to Project or ReAnalyze
            // after CreateJob are seen by the job.
            return new AnalysisRequestJob()
            {
                Definition = this
            };
        }

        public int DaysLifetime
        {
            // 200 * 365 gives 73,000 days, about two centuries.
            get { return 200 * 365; }
        }

        public bool IsClientSideOnly
        {
            get { return false; }
        }

        public string JobType
        {
            get { return "Analyze file"; }
        }

        public string SystemDescription
        {
            get { return PelneRex.Shared.Globalization.Shared.AnalyzesAnUploadedFile; }
        }

        [SerializorProperty("dp", StringParameters = "MaintainVCID,true")]
        public DataIntake.Project.DataProject Project
        {
            get
            {
                return this._Project;
            }
            set
            {
                // Assigning the same project again returns early, so no "Project" notification
                // fires.
                if (this._Project == value)
                {
                    return;
                }
                this._Project = value;
                this.RaisePropertyChanged("Project");
            }
        }

        [SerializorProperty("ra")]
        public bool ReAnalyze
        {
            get
            {
                return this._ReAnalyze;
            }
            set
            {
                // A bool that is set to its current value returns here, so only a real flip raises
                // "ReAnalyze".
                if (this._ReAnalyze == value)
                {
                    return;
                }
                this._ReAnalyze = value;
                this.RaisePropertyChanged("ReAnalyze");
            }
        }

        public IAuditItem GetAuditItem()
        {
            // Uses the backing field directly, so if no project was set, null is what goes into
            // the audit item.
            return new AuditItemObjectExecution(this._Project, "Analyze Data");
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            // Every caller is granted, with an empty message; the context and user ID are not
            // read.
            informationalMessage = string.Empty;
            return true;
        }
    }
}
