/*
 * Describes a client job that loads one data project; the project is its only state, serialized
 * under "dp" and shown by name in SystemDescription. CreateJob gives a new LoadDataProjectJob this
 * definition object itself, so the job sees whatever Project holds when it runs. The permission
 * check grants every user, and the audit entry names the project.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.DataIntake.Project;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.DataProjects
{
    /// <summary>
    /// Definition of a "Load data" job for one data project: LoadDataProjectJob validates the
    /// project's landed file and loads it into the project's table.
    /// </summary>
    public class LoadDataProjectDefinition
        : SerializorBase
        , IClientJobDefinition
    {
        private DataProject _Project;

        public IClientJob CreateJob()
        {
            // The job holds a reference to this definition, not a copy, so a later change to
            // Project is visible to it.
            return new LoadDataProjectJob()
            {
                Definition = this
            };
        }

        public int DaysLifetime
        {
            // 200 * 365 = 73,000 days, about two centuries.
            get { return 200 * 365; }
        }

        public bool IsClientSideOnly
        {
            get { return false; }
        }

        public string JobType
        {
            get { return "Load data"; }
        }

        public string SystemDescription
        {
            get
            {
                // With no project the text is generic; with a project named "Sales" it reads
                // "Loads data project 'Sales'".
                return this._Project == null
                    ? "Loads a data project"
                    : String.Format("Loads data project '{0}'", this._Project.Name);
            }
        }

        [SerializorProperty("dp", StringParameters = "MaintainVCID,true")]
        public DataProject Project
        {
            get
            {
                return this._Project;
            }
            set
            {
                // Setting the same project again returns here, so no "Project" change is raised.
                if (this._Project == value)
                {
                    return;
                }
                this._Project = value;
                this.RaisePropertyChanged("Project");
            }
        }

        /// <summary>
        /// The audit entry names the project with the action "Load Data".
        /// </summary>
        public IAuditItem GetAuditItem()
        {
            return new AuditItemObjectExecution(this._Project, "Load Data");
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            // No check is made: the message is empty and the result is true for any user and
            // context.
            informationalMessage = string.Empty;
            return true;
        }
    }
}
