/*
 * Widget subclass that adds nothing; its constructor just runs Widget's, so every behavior comes
 * from the base class.
 */
using PelneRex.Client.Globalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Personalization;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// An empty widget.
    /// </summary>
    public class EmptyWidget : Widget
    {
        public EmptyWidget() : base()
        {

        }
    }
}
