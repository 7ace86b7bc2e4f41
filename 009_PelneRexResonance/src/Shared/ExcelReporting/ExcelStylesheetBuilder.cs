using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace PelneRex.Resonance.Shared.ExcelReporting
{
    /// <summary>
    /// Collects the cell styles of one workbook and builds its stylesheet. Each style added gets
    /// the index of its cell format; index 0 is the workbook's default format. Styles that a sheet
    /// uses without adding them first are added on first use.
    /// </summary>
    public class ExcelStylesheetBuilder
    {
        private readonly List<ExcelCellStyle> _styles = new List<ExcelCellStyle>();
        private readonly Dictionary<string, int> _styleIndexes = new Dictionary<string, int>();

        /// <summary>
        /// The styles in the order of their cell formats (the first has index 1).
        /// </summary>
        public IReadOnlyList<ExcelCellStyle> CellStyles => this._styles;

        /// <summary>
        /// Adds the style (once per Key) and returns the index of its cell format.
        /// </summary>
        public int AddCellStyle(ExcelCellStyle style)
        {
            if (style == null)
            {
                return 0;
            }

            if (!this._styleIndexes.TryGetValue(style.Key, out var index))
            {
                this._styles.Add(style);
                index = this._styles.Count;
                this._styleIndexes.Add(style.Key, index);
            }

            style.StyleID = index;
            return index;
        }

        /// <summary>
        /// Index of the style's cell format, adding the style when it is not held yet; 0 for no style.
        /// </summary>
        public uint GetStyleIndex(ExcelCellStyle style)
        {
            return (uint)this.AddCellStyle(style);
        }

        /// <summary>
        /// Builds the stylesheet: one font, fill, border and cell format for each style, after the
        /// defaults Excel requires (default font, the "none" and "gray125" fills, no border).
        /// </summary>
        public Stylesheet BuildStylesheet()
        {
            var fonts = new Fonts(new Font(new FontSize { Val = 11 }, new FontName { Val = "Calibri" }));
            var fills = new Fills(
                new Fill(new PatternFill { PatternType = PatternValues.None }),
                new Fill(new PatternFill { PatternType = PatternValues.Gray125 }));
            var borders = new Borders(new Border(new LeftBorder(), new RightBorder(), new TopBorder(), new BottomBorder(), new DiagonalBorder()));
            var cellFormats = new CellFormats(new CellFormat { FontId = 0, FillId = 0, BorderId = 0, FormatId = 0 });

            foreach (var style in this._styles)
            {
                var font = new Font();
                if (style.IsBold)
                {
                    font.Append(new Bold());
                }
                if (style.IsItalic)
                {
                    font.Append(new Italic());
                }
                font.Append(new FontSize { Val = 11 });
                if (!string.IsNullOrEmpty(style.FontColour))
                {
                    font.Append(new Color { Rgb = HexBinaryValue.FromString(style.FontColour) });
                }
                font.Append(new FontName { Val = "Calibri" });
                fonts.Append(font);

                var fillID = 0u;
                if (style.BackgroundColourMode == ColourMode.RGB)
                {
                    fills.Append(new Fill(new PatternFill(
                        new ForegroundColor { Rgb = HexBinaryValue.FromString(style.BackgroundColour) },
                        new BackgroundColor { Indexed = 64 })
                    { PatternType = PatternValues.Solid }));
                    fillID = (uint)fills.ChildElements.Count - 1;
                }

                var borderID = 0u;
                if (style.Borders.Count > 0)
                {
                    borders.Append(new Border(
                        BuildBorder<LeftBorder>(style, CellBorderPosition.Left),
                        BuildBorder<RightBorder>(style, CellBorderPosition.Right),
                        BuildBorder<TopBorder>(style, CellBorderPosition.Top),
                        BuildBorder<BottomBorder>(style, CellBorderPosition.Bottom),
                        new DiagonalBorder()));
                    borderID = (uint)borders.ChildElements.Count - 1;
                }

                var cellFormat = new CellFormat
                {
                    FontId = (uint)fonts.ChildElements.Count - 1,
                    FillId = fillID,
                    BorderId = borderID,
                    FormatId = 0,
                    NumberFormatId = style.NumberFormatID ?? 0,
                    ApplyFont = true,
                    ApplyFill = fillID != 0,
                    ApplyBorder = borderID != 0,
                    ApplyNumberFormat = style.NumberFormatID.HasValue,
                    ApplyAlignment = true,
                };
                cellFormat.Append(new Alignment
                {
                    Horizontal = style.Alignment == Allignment.Right
                        ? HorizontalAlignmentValues.Right
                        : style.Alignment == Allignment.Centre ? HorizontalAlignmentValues.Center : HorizontalAlignmentValues.Left,
                });
                cellFormats.Append(cellFormat);
            }

            fonts.Count = (uint)fonts.ChildElements.Count;
            fills.Count = (uint)fills.ChildElements.Count;
            borders.Count = (uint)borders.ChildElements.Count;
            cellFormats.Count = (uint)cellFormats.ChildElements.Count;

            return new Stylesheet(
                fonts,
                fills,
                borders,
                new CellStyleFormats(new CellFormat { FontId = 0, FillId = 0, BorderId = 0 }) { Count = 1 },
                cellFormats);
        }

        private static T BuildBorder<T>(ExcelCellStyle style, CellBorderPosition position)
            where T : BorderPropertiesType, new()
        {
            var border = new T();
            if (style.Borders.Contains(position))
            {
                border.Style = BorderStyleValues.Thin;
                border.Append(new Color { Rgb = HexBinaryValue.FromString(ExcelHelper.ColourCharcoal) });
            }
            return border;
        }
    }
}
