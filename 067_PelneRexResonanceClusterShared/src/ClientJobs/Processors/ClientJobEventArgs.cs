namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{  
    /// <summary>
    /// Carries a job together with the processor running it, so handlers can inspect both; both
    /// references are fixed once constructed.
    /// </summary>
    public class ClientJobEventArgs : EventArgs
    {        
        public ClientJobEventArgs(IClientConfigurationJob job, ClientJobProcessor processor)
        {           
            Job = job;                       
            Processor = processor;
        }

        public IClientConfigurationJob Job { get; private set; }        
        public ClientJobProcessor Processor { get; private set; }          
    }

    /// <summary>
    /// Reports a processor stage by its enum value rather than a string name, despite the property
    /// being called XmlName.
    /// </summary>
    public class ClientJobProcessorEventArgs(string message, DeploymentJobStatus status, ClientJobProcessorTypes xmlName) : EventArgs
    {
        public string Message { get; private set; } = message;
        public DeploymentJobStatus Status { get; private set; } = status;
        public ClientJobProcessorTypes XmlName { get; private set; } = xmlName;
    }
}
