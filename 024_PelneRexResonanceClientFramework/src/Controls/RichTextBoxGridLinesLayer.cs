/*
 * Draws dashed outlines around visible table cells whose borders are set to None, either on the
 * cell itself or, for cells set to Inherit, on the enclosing table, so the grid of a borderless
 * table stays visible. Each viewport update walks the visible cell layout boxes, filters them with
 * the border check and adds one rectangle per matching cell.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Telerik.Windows.Documents;
using Telerik.Windows.Documents.Layout;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.UI.Layers;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class RichTextBoxGridLinesLayer : DecorationUILayerBase
    {
        private static readonly double StrokeThickness = 1;
        /// <summary>
        /// Dark gray with alpha 140 out of 255, so the lines are partly transparent.
        /// </summary>
        private static readonly Brush StrokeBrush = new SolidColorBrush(Color.FromArgb(140, 60, 60, 60));

        public override string Name
        {
            get { return "GridLinesLayer"; }
        }

        public override void UpdateUIViewPortOverride(UILayerUpdateContext context)
        {
            foreach (TableCellLayoutBox cellBox in context.GetVisibleLayoutBoxes<TableCellLayoutBox>())
            {
                if (this.DoesCellHaveNoBorder(cellBox))
                {
                    var rect = new RectangleF()
                    {
                        X = cellBox.ControlBoundingRectangle.Left
                    };
                    rect.Width = cellBox.ControlBoundingRectangle.Right - rect.X;
                    rect.Y = cellBox.ControlBoundingRectangle.Top;
                    rect.Height = cellBox.ControlBoundingRectangle.Bottom - rect.Y;

                    this.AddRectangle(rect);
                }
            }
        }

        /// <summary>
        /// A cell whose borders are null counts as bordered, so it gets no line. For Inherit, the
        /// table is taken two layout levels above the cell box, and the cell qualifies only when
        /// that table's borders are None.
        /// </summary>
        private bool DoesCellHaveNoBorder(TableCellLayoutBox cellBox)
        {
            var documentTableCell = cellBox.AssociatedDocumentElement as TableCell;
            if (documentTableCell.Borders.All == null)
            {
                return false;
            }
            else if (documentTableCell.Borders.All.Style == BorderStyle.None)
            {
                return true;
            }
            else if (documentTableCell.Borders.All.Style == BorderStyle.Inherit)
            {
                var documentTable = cellBox.Parent.Parent.AssociatedDocumentElement as Table;
                if (documentTable.Borders.All != null &&
                    documentTable.Borders.All.Style == BorderStyle.None)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The shape grows by one stroke thickness on each side and shifts up and left by the same
        /// amount, so the outline sits just outside the cell. For example, a cell at (10, 20) sized
        /// 100 by 30 gives a rectangle at (9, 19) sized 102 by 32. Only the width is clamped at
        /// zero.
        /// </summary>
        private void AddRectangle(RectangleF rect)
        {
            var borderElement = new Rectangle()
            {
                Width = System.Math.Max(0, rect.Width + 2 * RichTextBoxGridLinesLayer.StrokeThickness),
                Height = rect.Height + 2 * RichTextBoxGridLinesLayer.StrokeThickness,
                Stroke = RichTextBoxGridLinesLayer.StrokeBrush,
                StrokeThickness = RichTextBoxGridLinesLayer.StrokeThickness,
                StrokeDashArray = new DoubleCollection() { 2, 2 }
            };

            Canvas.SetTop(borderElement, rect.Top - RichTextBoxGridLinesLayer.StrokeThickness);
            Canvas.SetLeft(borderElement, rect.Left - RichTextBoxGridLinesLayer.StrokeThickness);

            this.AddDecorationElement(borderElement);
        }
    }
}
