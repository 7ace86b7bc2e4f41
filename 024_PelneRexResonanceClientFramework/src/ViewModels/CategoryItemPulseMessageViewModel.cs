/*
 * Presents one pulse message as an entry in a category. It keeps the message view model and the
 * owning category, and uses the message text as the label.
 */
namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    using PelneRex.Resonance.ClientFramework.Pulses;
    using PelneRex.Shared.Storage;

    public class CategoryItemPulseMessageViewModel : CategoryItemViewModel
    {
        private PulseMessageViewModel _pulseMessageViewModel;

        public CategoryItemPulseMessageViewModel(CategoryViewModel parentViewModel, PulseMessageViewModel messageViewModel)
        {
            this.ParentViewModel = parentViewModel;
            this.PulseMessageViewModel = messageViewModel;
            // The message text is copied at construction, so replacing PulseMessageViewModel later
            // leaves the label as it was.
            this.Label = messageViewModel.Message;
        }

        /// <summary>
        /// The message view model.
        /// </summary>
        public PulseMessageViewModel PulseMessageViewModel
        {
            get
            {
                return _pulseMessageViewModel;
            }
            set
            {
                // Assigning the current instance again is ignored and raises no notification.
                if (_pulseMessageViewModel == value)
                    return;

                _pulseMessageViewModel = value;
                RaisePropertyChanged(nameof(PulseMessageViewModel));
            }
        }
    }
}
