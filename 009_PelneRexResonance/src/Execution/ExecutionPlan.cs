using System;
using System.Collections.Generic;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// The commands that one run of a workflow executes: every command object, the ones that start
    /// the run (the others start when their parent commands complete) and the command run last,
    /// whatever happened. The ID is the trigger's; each plan made gets a new instance ID.
    /// </summary>
    public class ExecutionPlan : SerializorBase
    {
        public ExecutionPlan()
        {
            InstanceID = Guid.NewGuid();
            CommandObjects = new List<ICommandObject>();
            InitialCommands = new List<Guid>();
        }

        /// <summary>
        /// The ID of this run of the plan.
        /// </summary>
        [SerializorProperty("iID")]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// True: the plan completes when an activity fails, instead of stopping there.
        /// </summary>
        [SerializorProperty("cOF")]
        public bool CompleteOnFailure { get; set; }

        /// <summary>
        /// How urgently the plan's commands are scheduled.
        /// </summary>
        [SerializorProperty("pzS")]
        public TriggerPrioritizationSettings PrioritizationSettings { get; set; }

        /// <summary>
        /// Every command of the plan; parent and child command IDs link them.
        /// </summary>
        [SerializorProperty("cmds")]
        public List<ICommandObject> CommandObjects { get; set; }

        /// <summary>
        /// IDs of the commands that start the run.
        /// </summary>
        [SerializorProperty("iCmds")]
        public List<Guid> InitialCommands { get; set; }

        /// <summary>
        /// The command run once every other command has ended (the workflow's tidy-up).
        /// </summary>
        [SerializorProperty("fCmd")]
        public ICommandObject FinalCommand { get; set; }
    }
}
