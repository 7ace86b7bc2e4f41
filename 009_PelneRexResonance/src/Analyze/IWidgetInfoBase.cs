/*
 * Declares the widget type name and title visibility that widget info carries.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Analyze
{
    public interface IWidgetInfoBase
    {
        public string WidgetType { get; set; }

        public bool IsTitleVisible { get; set; }
    }
}
