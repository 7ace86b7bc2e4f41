/*
 * Captures a selection of designer contents as a list of DesignerElementInfo records, so they can
 * be put on the clipboard and rebuilt later. For each supported content it records the kind, an
 * XElement tag with data for that kind, the parent's canvas position, size and angle, and the
 * colors when the content supports styles. Once all contents are read, every position is shifted
 * so that the smallest X and smallest Y in the set become 0, which keeps the copy's layout
 * relative to its own top-left corner. The parameterless constructor leaves the list empty.
 * GetCopiedElements returns that same list.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerElementClipboardItem : SerializorBase
    {
        /// <summary>
        /// Holds the records in input order, one per content that has a parent element and a
        /// supported type.
        /// </summary>
        private readonly List<DesignerElementInfo> _designerElementInfoList;

        public DesignerElementClipboardItem()
        {
            this._designerElementInfoList = new List<DesignerElementInfo>();
        }

        public DesignerElementClipboardItem(List<IDesignerContent> designerContents)
        {
            this._designerElementInfoList = new List<DesignerElementInfo>();

            // Running minimum of the captured X and Y positions. It stays at (0,0) when nothing is
            // captured, so the rebasing loop below then changes nothing.
            Point parent = new Point(0.0, 0.0);
            // The first captured position seeds the minimum. Starting the comparison from (0,0)
            // would keep the minimum at 0 whenever all positions are positive, and no rebasing
            // would happen.
            bool firstElementSeen = false;

            foreach (var content in designerContents)
            {
                var parentContent = content.ParentElement;

                // Position, size and angle all come from the parent element, so a content without
                // one cannot be described and is skipped.
                if (parentContent == null)
                {
                    continue;
                }

                var designerElementInfo = new DesignerElementInfo();

                if (content is DesignerShape shape)
                {
                    designerElementInfo.ElementType = DesignerElementType.Shape;
                    designerElementInfo.Tag = new XElement(
                        "designerShape",
                        new XAttribute("pathData", shape.PathData));
                }
                else if (content is DesignerNote note)
                {
                    designerElementInfo.ElementType = DesignerElementType.Note;
                    designerElementInfo.Tag = new XElement(
                        "designerNote",
                        new XAttribute("text", note.Text ?? string.Empty),
                        new XAttribute("textAlignment", note.TextAlignment),
                        new XAttribute("fontSize", note.FontSize),
                        new XAttribute("fontFamily", new FontFamilyConverter().ConvertToString(note.FontFamily)!),
                        new XAttribute("fontStyle", new FontStyleConverter().ConvertToString(note.FontStyle)!),
                        new XAttribute("fontWeight", new FontWeightConverter().ConvertToString(note.FontWeight)!));
                }
                else if (content is DesignerImage image)
                {
                    // An image without a content file is skipped before its position is read, so
                    // it has no effect on the minimum.
                    if (image.ImageContentFile == null)
                    {
                        continue;
                    }

                    designerElementInfo.ElementType = DesignerElementType.Image;
                    designerElementInfo.Tag = new XElement(
                        "designerImage",
                        new XAttribute("imageContentID", image.ImageContentFile.ID));
                }
                else
                {
                    // Not a supported designer content type.
                    continue;
                }

                // Position comes from the Canvas.Left and Canvas.Top attached properties of the
                // parent, which must be a UIElement for the cast to succeed.
                designerElementInfo.Position = new Point(
                    Canvas.GetLeft((UIElement)parentContent),
                    Canvas.GetTop((UIElement)parentContent));
                // Example: captured positions (50,30) and then (20,80) give a minimum of (20,30).
                if (!firstElementSeen)
                {
                    firstElementSeen = true;
                    parent = new Point(designerElementInfo.Position.X, designerElementInfo.Position.Y);
                }
                else
                {
                    if (designerElementInfo.Position.X < parent.X)
                        parent.X = designerElementInfo.Position.X;
                    if (designerElementInfo.Position.Y < parent.Y)
                        parent.Y = designerElementInfo.Position.Y;
                }

                designerElementInfo.Size = new Size(parentContent.Width, parentContent.Height);
                designerElementInfo.Angle = parentContent.Angle;

                // Only contents that implement the styles interface get colors. All others keep
                // the default Color value.
                if (content is IDesignerContentSupportsStyles supportsStyles)
                {
                    designerElementInfo.PenColor = supportsStyles.PenColor;
                    designerElementInfo.BackgroundColor = supportsStyles.BackgroundColor;
                }

                this._designerElementInfoList.Add(designerElementInfo);
            }

            // Rebasing continues the example: (50,30) becomes (30,0) and (20,80) becomes (0,50).
            foreach (var info in this._designerElementInfoList)
            {
                info.Position = new Point(
                    info.Position.X - parent.X,
                    info.Position.Y - parent.Y);
            }
        }

        /// <summary>
        /// Returns the internal list itself, so a caller's changes show up in this item.
        /// </summary>
        public List<DesignerElementInfo> GetCopiedElements()
        {
            return this._designerElementInfoList;
        }
    }
}
