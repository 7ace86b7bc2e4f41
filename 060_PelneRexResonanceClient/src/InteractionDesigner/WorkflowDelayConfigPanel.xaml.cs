/*
 * Sets up the delay step's configuration panel: it builds the XAML content and shows information
 * text describing the timed delay before the workflow continues.
 */
namespace PelneRex.Resonance.Client.InteractionDesigner
{
    using PelneRex.Client.Globalization;
    using PelneRex.Resonance.Interactions;
    using PelneRex.Resonance.Process.Interactions;

    /// <summary>
    /// Interaction logic for WorkflowDelayConfigPanel.xaml
    /// </summary>
    public partial class WorkflowDelayConfigPanel : ConfigPanelBase
    {
        public WorkflowDelayConfigPanel()
        {
            this.InitializeComponent();
            this.InformationText = Shared.ForcesWorkflowToDelayForASpecifiedAmountOfTimeBeforeContinuing;            
        }
    }
}
