using System.Diagnostics;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using DatabaseConnectionDetails = PelneRex.Resonance.DatabaseMapping.DatabaseConnectionDetails;

namespace PelneRex.Resonance.Process.ProcessManager
{
    public class ProcessManager
    {
        /// <summary>
        /// This counter is shared by every manager in the process. It only counts downward from
        /// zero, so local IDs are negative and unique.
        /// </summary>
        private static int _nextLocalInstanceID;

        /// <summary>
        /// This is the list of active processes
        /// </summary>
        public List<IProcessInstance> ActiveProcesses { get; set; }
        /// <summary>
        /// Stores database connection information
        /// </summary>
        public DatabaseConnectionDetails ConnectionDetails { get; set; }
        /// <summary>
        /// Holds the persistant storage of Notes, Messages (Issues, Warnings, etc. ).
        /// </summary>
        public FileOutputWriter OutputWriter { get; set; }
        /// <summary>
        /// Used to invoke commands.
        /// </summary>
        public IWorkflowCommandInvoker? CommandInvoker { get; set; }

        public ProcessManager(
            DatabaseConnectionDetails connectionDetails, FileOutputWriter outputWriter)
        {
            ActiveProcesses = new List<IProcessInstance>();
            ConnectionDetails = connectionDetails;
            OutputWriter = outputWriter;
        }

        public int AddProcessInstance(IProcessInstance processInstance)
        {
            // Interlocked makes concurrent adds get distinct IDs, but the list itself is not
            // synchronised.
            int newInstanceID = Interlocked.Decrement(ref _nextLocalInstanceID);
            processInstance.InstanceID = newInstanceID;
            ActiveProcesses.Add(processInstance);
            return newInstanceID;
        }

        public void TriggerProcessInstance(int instanceID)
        {
            TriggerProcessInstance(instanceID, new ParameterList<IParameter>());
        }

        /// <summary>
        /// This will trigger a new process from an instance
        /// </summary>
        /// <param name="instanceID"></param>
        public void TriggerProcessInstance(int instanceID, ParameterList<IParameter> parameterOverrides)
        {
            try
            {
                // An unknown ID gives null here, so the next line throws. That exception is logged
                // and rethrown.
                var instance = GetProcessInstance(instanceID);
                instance.Initialise(ConnectionDetails);
                instance.OutputWriter = OutputWriter;
                instance.ParameterOverrides = parameterOverrides;
                // This gives a random value from 1000000 to 1999999. It is not guaranteed to be
                // unique across triggers.
                int pmID = 1000000 + new Random().Next(1000000);
                instance.WorkflowAssociationInstanceID = pmID;
                // The handler is attached only if an invoker is set at trigger time. It is attached
                // at most once per instance.
                instance.OnCommandRequest -= procInst_OnCommandRequest;
                if (CommandInvoker != null)
                    instance.OnCommandRequest += procInst_OnCommandRequest;
                instance.Play();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// This is a way for commands from workflows running in this process manager
        /// to be evaluated.
        /// </summary>
        private void procInst_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            // This is checked again because the invoker may have been cleared after the handler
            // was attached; without one, the args Result is left unchanged.
            if (CommandInvoker != null)
                args.Result = CommandInvoker.Invoke(args.Command);
        }

        /// <summary>
        /// Stops a process instance.
        /// </summary>
        /// <param name="instanceID"></param>
        public void StopProcessInstance(int instanceID)
        {
            try
            {
                var instance = GetProcessInstance(instanceID);
                instance.Stop(false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the first instance with the ID, or null when there is none.
        /// </summary>
        public IProcessInstance? GetProcessInstance(int instanceID)
        {
            var pinstance = ActiveProcesses.Where(pi => pi.InstanceID == instanceID).ToArray();

            if (!pinstance.Any())
                return null;
            else
                return pinstance.First();
        }
    }
}
