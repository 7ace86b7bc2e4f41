/*
 * Serializable wrapper around a list of load job results, stored under the "res" key. The
 * constructor starts the list empty.
 */
using System.Collections.Generic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DataIntake.Project
{
    public class LoadDataProjectJobResultCollection : SerializorBase
    {
        public LoadDataProjectJobResultCollection()
        {
            Results = new List<PelneRex.Resonance.Process.ClientJobs.DataProjects.LoadDataProjectJobResult>();
        }

        List<PelneRex.Resonance.Process.ClientJobs.DataProjects.LoadDataProjectJobResult> _Results;
        /// <summary>
        /// Historical results of load attempts.
        /// </summary>
        [SerializorProperty("res")]
        public List<PelneRex.Resonance.Process.ClientJobs.DataProjects.LoadDataProjectJobResult> Results
        {
            get { return this._Results; }
            set
            {
                // Change notification fires only when a different list reference is assigned.
                // Adding to or removing from the current list raises nothing.
                if (this._Results != value)
                {
                    this._Results = value;
                    this.RaisePropertyChanged("Results");
                }
            }
        }
    }
}
