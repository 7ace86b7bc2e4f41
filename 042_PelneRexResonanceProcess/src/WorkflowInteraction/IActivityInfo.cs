using System.ComponentModel;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Interface for returning activity information - used for both plan-time and execution-time status info.  i.e. WorkflowActivity[Instance]Status tables.
    /// </summary>
    public interface IActivityInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Serves both plan-time and instance status rows; see the type summary.
        /// </summary>
        System.Guid ActivityID { get; set; }
        WorkflowInstanceStatus Status { get; set; }
        string Name { get; set; }
        /// <summary>
        /// Instance ID; it may refer to plan-time rows for this activity instead.
        /// </summary>
        System.Int32 WorkflowAssociationInstanceID { get; set; }
        string Type { get; set; }
        bool IsEditable { get; set; }
        bool IsDeletable { get; set; }
        /// <summary>
        /// Type name used to identify the activity type across assemblies.
        /// </summary>
        string AssemblyQualifiedName { get; set; }
        /// <summary>
        /// Marks test (sandbox) rows.
        /// </summary>
        bool IsSandBox { get; set; }
        bool IsInteractive { get; set; }
    }
}
