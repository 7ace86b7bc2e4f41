/*
 * Captures notes as DesignerElementInfo records for the clipboard. Each record holds the parent
 * element's Position, the parent's size, and an XElement tag with the text and alignment. Notes
 * without a parent element are skipped. Unlike the general element clipboard item, positions are
 * not rebased, and no ElementType, angle or font data is set. GetCopiedNotes returns the internal
 * list itself.
 */
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerNoteClipboardItem : SerializorBase
    {
        private readonly List<DesignerElementInfo> _Notes;

        public DesignerNoteClipboardItem()
        {
            this._Notes = new List<DesignerElementInfo>();
        }

        public DesignerNoteClipboardItem(List<DesignerNote> notes)
        {
            this._Notes = new List<DesignerElementInfo>();

            foreach (var note in notes)
            {
                var parent = note.ParentElement;

                if (parent != null)
                {
                    // Position is taken as-is from the parent's Position property, not from the
                    // Canvas attached properties.
                    DesignerElementInfo designerElementInfo = new DesignerElementInfo
                    {
                        Position = parent.Position,
                        Size = new Size(parent.Width, parent.Height),
                        Tag = new XElement(
                            "designerNote",
                            new XAttribute("text", note.Text ?? string.Empty),
                            new XAttribute("textAlignment", note.TextAlignment)),
                    };

                    this._Notes.Add(designerElementInfo);
                }
            }
        }

        public List<DesignerElementInfo> GetCopiedNotes()
        {
            return this._Notes;
        }
    }
}
