using System.Collections.Generic;

namespace PelneRex.Resonance.Shared.ExcelReporting
{
    /// <summary>
    /// One cell format of an Excel report: fill colour, font colour and weight, alignment, borders
    /// and number format. The stylesheet builder turns each style into a cell format of the
    /// workbook; the Key tells two styles apart, so one style object may be added many times.
    /// </summary>
    public class ExcelCellStyle : IExcelCellStyle
    {
        /// <summary>
        /// Creates a style. Colours are ARGB hex strings ("FF2F3B4C"); a null background leaves the
        /// cell unfilled and a null font colour keeps the workbook's default font colour.
        /// </summary>
        public ExcelCellStyle(string key, string backgroundColour, string fontColour = null, bool isBold = false,
            bool isItalic = false, Allignment alignment = Allignment.Left, IEnumerable<CellBorderPosition> borders = null,
            uint? numberFormatID = null)
        {
            this.Key = key;
            this.BackgroundColour = backgroundColour;
            this.FontColour = fontColour;
            this.IsBold = isBold;
            this.IsItalic = isItalic;
            this.Alignment = alignment;
            this.Borders = new List<CellBorderPosition>(borders ?? new CellBorderPosition[0]);
            this.NumberFormatID = numberFormatID;
        }

        /// <summary>
        /// Index of the style's cell format in the last stylesheet builder it was added to.
        /// </summary>
        public int StyleID { get; set; }

        public string Key { get; }

        /// <summary>
        /// None when no background is set, otherwise RGB.
        /// </summary>
        public ColourMode BackgroundColourMode => string.IsNullOrEmpty(this.BackgroundColour) ? ColourMode.None : ColourMode.RGB;

        public string BackgroundColour { get; }

        public string FontColour { get; }

        public bool IsBold { get; }

        public bool IsItalic { get; }

        public Allignment Alignment { get; }

        /// <summary>
        /// The sides of the cell that get a thin border.
        /// </summary>
        public List<CellBorderPosition> Borders { get; }

        /// <summary>
        /// Built-in Excel number format of the cell (for example 22, date and time); null keeps General.
        /// </summary>
        public uint? NumberFormatID { get; }
    }
}
