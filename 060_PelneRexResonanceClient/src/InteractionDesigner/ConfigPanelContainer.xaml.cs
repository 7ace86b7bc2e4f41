using System.ComponentModel;
using System.Windows.Controls;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    public partial class ConfigPanelContainer : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
