using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    public class CategoryName : SerializorBase
    {
        private bool _isSelected;

        /// <summary>
        /// Gets or sets a value indicating whether [is selected].
        /// </summary>
        /// <value><c>true</c> if [is selected]; otherwise, <c>false</c>.</value>
        [SerializorProperty("isS")]
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                // Setting an unchanged value returns here, so PropertyChanged is raised only on a
                // real change and listeners get no redundant notifications.
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }
    }
}
