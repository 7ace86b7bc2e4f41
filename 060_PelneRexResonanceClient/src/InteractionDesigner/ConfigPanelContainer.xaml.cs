using System.ComponentModel;
using System.Windows.Controls;
using PelneRex.Resonance.Process.Interactions.Workflow;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    public partial class ConfigPanelContainer : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The activity whose outputs the outputs tab shows (set by UpdateOutputsTab).</summary>
        public IInteractionActivity OutputsActivity { get; private set; }

        /// <summary>The activity whose seed groups the seeds tab shows (set by UpdateSeedsTab).</summary>
        public IInteractionActivity SeedsActivity { get; private set; }

        /// <summary>Shows the outputs of the panel's activity in the outputs tab.</summary>
        public void UpdateOutputsTab(InteractionActivityPanel panel)
        {
            this.OutputsActivity = panel?.AttachedActivity;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OutputsActivity)));
        }

        /// <summary>Shows the seed groups of the panel's activity in the seeds tab.</summary>
        public void UpdateSeedsTab(InteractionActivityPanel panel)
        {
            this.SeedsActivity = panel?.AttachedActivity;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SeedsActivity)));
        }
    }
}
