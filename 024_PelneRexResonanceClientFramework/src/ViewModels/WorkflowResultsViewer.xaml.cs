/*
 * Holds, as plain settable properties with no checks, the inputs that describe which workflow
 * results to show and the helper text that goes with them.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public class WorkflowResultsViewerParams
    {
        public WorkflowResultsMode Mode { get; set; }
        public IWorkflowContainer WorkflowContainer { get; set; }
        public WorkflowAssociation Association { get; set; }
        /// <summary>
        /// An unset InstanceID reads as 0 and every unset reference property reads as null, and
        /// nothing here substitutes other defaults.
        /// </summary>
        public int InstanceID { get; set; }
        public IInteractionActivity Activity { get; set; }
        public IAudience Audience { get; set; }
        public object SelectedItem { get; set; }
        public string HelperText { get; set; }
        public string HelperToolTipText { get; set; }
    }
}
