namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Runs one stage of a client's configuration (ClientJobProcessorTypes) over its jobs, in order,
    /// each with the stage's parameters. A job whose dependencies (the names of earlier jobs) did
    /// not all complete without errors is not run and is marked DependentJobHasErrors. JobStarting
    /// and JobCompleted carry each job with this processor; StatusChanged reports the stage.
    /// </summary>
    public class ClientJobProcessor
    {
        public ClientJobProcessor(ClientJobProcessorTypes processorType, ClientConfigurationParameters configurationParameters, IEnumerable<IClientConfigurationJob> jobs)
        {
            ProcessorType = processorType;
            ConfigurationParameters = configurationParameters;
            Jobs = jobs.ToList();
        }

        public ClientJobProcessorTypes ProcessorType { get; private set; }

        public ClientConfigurationParameters ConfigurationParameters { get; private set; }

        public List<IClientConfigurationJob> Jobs { get; private set; }

        public event EventHandler<ClientJobEventArgs> JobStarting;

        public event EventHandler<ClientJobEventArgs> JobCompleted;

        public event EventHandler<ClientJobProcessorEventArgs> StatusChanged;

        /// <summary>
        /// Runs the stage and returns its outcome: with errors when any job has errors or was not
        /// run, with warnings when any job warned, else successfully.
        /// </summary>
        public DeploymentJobStatus Run()
        {
            StatusChanged?.Invoke(this, new ClientJobProcessorEventArgs(ProcessorType.ToString(), DeploymentJobStatus.Running, ProcessorType));
            foreach (var job in Jobs)
            {
                // the parameters first: setting them reads the job's dependencies from its configuration
                job.ConfigurationParameters = ConfigurationParameters;
                var failed = job.Dependencies.Any(name => Jobs.Any(other => other.Name == name && (other.HasErrors || other.CurrentStatus != DeploymentJobStatus.CompletedSuccessfully && other.CurrentStatus != DeploymentJobStatus.CompletedWithWarnings)));
                if (failed)
                {
                    job.CurrentStatus = DeploymentJobStatus.DependentJobHasErrors;
                    continue;
                }
                JobStarting?.Invoke(this, new ClientJobEventArgs(job, this));
                job.CurrentStatus = DeploymentJobStatus.Running;
                job.Execute();
                job.CurrentStatus = job.HasErrors ? DeploymentJobStatus.CompletedWithErrors
                                  : job.HasWarnings ? DeploymentJobStatus.CompletedWithWarnings
                                  : DeploymentJobStatus.CompletedSuccessfully;
                JobCompleted?.Invoke(this, new ClientJobEventArgs(job, this));
            }

            var status = Jobs.Any(job => job.HasErrors || job.CurrentStatus == DeploymentJobStatus.DependentJobHasErrors) ? DeploymentJobStatus.CompletedWithErrors
                       : Jobs.Any(job => job.HasWarnings) ? DeploymentJobStatus.CompletedWithWarnings
                       : DeploymentJobStatus.CompletedSuccessfully;
            StatusChanged?.Invoke(this, new ClientJobProcessorEventArgs(ProcessorType.ToString(), status, ProcessorType));
            return status;
        }
    }
}
