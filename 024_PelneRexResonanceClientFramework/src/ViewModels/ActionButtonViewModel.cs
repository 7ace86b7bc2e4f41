using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A button of a designer's helper panel: its text, description and icon, the tab (category) it
    /// is grouped under, and the command it runs with its parameter.
    /// </summary>
    public class ActionButtonViewModel
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string Icon { get; set; }

        public string Category { get; set; }

        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
