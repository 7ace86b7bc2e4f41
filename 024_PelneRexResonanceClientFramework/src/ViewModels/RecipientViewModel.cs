using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A user in a pulse message's recipient menu, ticked when the message goes to them.
    /// </summary>
    public class RecipientViewModel : INotifyPropertyChanged
    {
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Username { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                }
            }
        }

        public override string ToString()
        {
            return Username;
        }
    }
}
