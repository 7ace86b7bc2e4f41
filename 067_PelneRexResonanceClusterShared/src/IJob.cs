using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared
{
    /// <summary>
    /// Split out from IJob so the identity and manifest of a job can be handled without being able
    /// to run it.
    /// </summary>
    public interface IJobXElement
    {
        /// <summary>
        /// Sets and gets the unique job name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Sets and gets the descriptive display name for this job.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Sets and gets the description of this job. 
        /// The job name and description are published as part of each log notification sent by the job.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets and sets the root node of the XML configuration manifest.
        /// </summary>
        XElement RootConfigurationElement { get; set; }
    }

    /// <summary>
    /// Defines a server configuration job that can be executed by the task processor.
    /// </summary>
    public interface IJob : IJobXElement
    {
        /// <summary>
        /// Executes the job processing logic.
        /// </summary>
        void Execute();
    }
}
