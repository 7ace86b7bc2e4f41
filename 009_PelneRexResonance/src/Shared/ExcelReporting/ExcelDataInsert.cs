using System.Globalization;

namespace PelneRex.Resonance.Shared.ExcelReporting
{
    /// <summary>
    /// One cell of a row that <see cref="ExcelWorkSheet.AddRowValues"/> writes: a text or a number,
    /// with its own style or the row set's style.
    /// </summary>
    public class ExcelDataInsert
    {
        public ExcelDataInsert(string? text)
        {
            this.Value = text ?? string.Empty;
            this.IsNumber = false;
        }

        public ExcelDataInsert(long number)
        {
            this.Value = number.ToString(CultureInfo.InvariantCulture);
            this.IsNumber = true;
        }

        /// <summary>The cell's text, or the number in invariant form.</summary>
        public string Value { get; }

        public bool IsNumber { get; }

        /// <summary>The style of this cell instead of the row set's style; null for the row set's.</summary>
        public ExcelCellStyle? StyleOverride { get; set; }
    }
}
