using System.Collections.Generic;

namespace PelneRex.Resonance.Shared.ExcelReporting
{
    /// <summary>
    /// The parts of one Excel report: its sheets, in tab order, and the stylesheet builder they share.
    /// </summary>
    public class ExcelDocComponents
    {
        public ExcelDocComponents()
        {
            this.WorkSheets = new List<ExcelWorkSheet>();
            this.StylesheetBuilder = new ExcelStylesheetBuilder();
        }

        public List<ExcelWorkSheet> WorkSheets { get; }

        public ExcelStylesheetBuilder StylesheetBuilder { get; }

        /// <summary>
        /// Adds a sheet with the next sheet ID (the first is 1) and returns it.
        /// </summary>
        public ExcelWorkSheet AddNewWorkSheet(string worksheetName)
        {
            var worksheet = new ExcelWorkSheet(worksheetName, (uint)this.WorkSheets.Count + 1, null, this.StylesheetBuilder);
            this.WorkSheets.Add(worksheet);
            return worksheet;
        }

        /// <summary>
        /// Finalises every sheet, ready for the package.
        /// </summary>
        public void FinalizeWorksheets()
        {
            foreach (var worksheet in this.WorkSheets)
            {
                worksheet.Finalise();
            }
        }
    }
}
