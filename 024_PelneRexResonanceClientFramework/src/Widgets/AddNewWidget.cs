using PelneRex.Shared.Personalization;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// The "add a new widget" tile of a widget list: it always stays last, is never dragged and
    /// nothing is dropped after it.
    /// </summary>
    public class AddNewWidget : Widget
    {
        public AddNewWidget()
        {
            this.IsEditModeSupported = false;
            this.IsNameHeaderVisible = false;
        }

        public override string SubTypeName
        {
            get
            {
                return "AddNewWidget";
            }
        }
    }
}
