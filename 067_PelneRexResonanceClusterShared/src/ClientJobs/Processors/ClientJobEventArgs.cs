/*
 * Event data that pairs a client configuration job with a ClientJobProcessor; their setters are
 * private, so both stay fixed once constructed.
 */
namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{  
    public class ClientJobEventArgs : EventArgs
    {        
        /// <summary>
        /// Neither argument is checked, so either property can hold null.
        /// </summary>
        public ClientJobEventArgs(IClientConfigurationJob job, ClientJobProcessor processor)
        {           
            Job = job;                       
            Processor = processor;
        }

        public IClientConfigurationJob Job { get; private set; }        
        public ClientJobProcessor Processor { get; private set; }          
    }
}
