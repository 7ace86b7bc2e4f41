/*
 * Mutable record for one copied designer element: its kind, geometry, rotation angle, pen and
 * background colors, a Guid, and a Tag that the clipboard items fill with an XElement of
 * kind-specific data.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerElementInfo
    {
        public DesignerElementType ElementType { get; set; }
        public double Left { get; set; }
        public double Top { get; set; }
        public Size Size { get; set; }
        public Point Position { get; set; }
        public double Angle { get; set; }
        public Color PenColor { get; set; }
        public Color BackgroundColor { get; set; }
        public Guid SourceID { get; set; }
        public Object? Tag { get; set; }
    }

}
