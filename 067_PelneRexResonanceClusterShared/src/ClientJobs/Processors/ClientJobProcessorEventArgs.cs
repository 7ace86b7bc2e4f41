/*
 * Carries one stage report from ClientJobProcessor.Run's StatusChanged event: the stage's name,
 * its Running or final status, and its type.
 */
namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    public class ClientJobProcessorEventArgs(string message, DeploymentJobStatus status, ClientJobProcessorTypes xmlName) : EventArgs
    {
        /// <summary>
        /// Run fills this with ProcessorType.ToString(), the same value passed as XmlName.
        /// </summary>
        public string Message { get; private set; } = message;
        public DeploymentJobStatus Status { get; private set; } = status;
        public ClientJobProcessorTypes XmlName { get; private set; } = xmlName;
    }
}
