using PelneRex.Resonance.Execution;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// Runtime instance of a block; may nest under a parent instance.
    /// </summary>
    public interface IBlockInstance : IInstance
    {
        /// <summary>
        /// Template the instance was created from.
        /// </summary>
        IBlock ProcessBlock { get; set; }
        IProcessInstance ProcessInstance { get; set; }

        /// <summary>
        /// Stores any system variables before execution so that they can be rolled
        /// back after execution
        /// </summary>
        void StoreRollbackSettings();

        /// <summary>
        /// Rolls back the current process block to the properties it had before
        /// execution
        /// </summary>
        void Rollback();

        /// <summary>
        /// Indicates whether the block provides ability to rollback calculations
        /// to original values if execution fails
        /// </summary>
        bool CanRollBack { get; }
        /// <summary>
        /// Null-able parent link for nested block instances.
        /// </summary>
        IBlockInstance ParentInstanceBlock { get; set; }
    }
}
