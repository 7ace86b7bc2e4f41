/*
 * Adorner that shows a DesignerResizeRotateChrome over a designer element. The element is set as
 * the chrome's DataContext so the chrome's content can reach it; DesignerResizeThumb, for example,
 * reads its DataContext as a DesignerElement. A VisualCollection holds the chrome as the only
 * visual child, and ArrangeOverride gives it the full adorned bounds.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    internal class DesignerResizeRotateAdorner : Adorner
    {
        private readonly VisualCollection _visuals;
        private readonly DesignerResizeRotateChrome _chrome;

        protected override int VisualChildrenCount
        {
            get { return this._visuals.Count; }
        }

        /// <summary>
        /// The cast passed to the base constructor requires the designer element to be a UIElement.
        /// </summary>
        public DesignerResizeRotateAdorner(IDesignerElement designerElement)
            : base((UIElement)designerElement)
        {
            this.SnapsToDevicePixels = true;

            this._chrome = new DesignerResizeRotateChrome
            {
                DataContext = designerElement,
            };

            this._visuals = new VisualCollection(this)
            {
                this._chrome
            };
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            this._chrome.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        protected override Visual GetVisualChild(int index)
        {
            return this._visuals[index];
        }
    }
}
