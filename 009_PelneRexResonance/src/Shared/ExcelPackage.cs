using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using PelneRex.Resonance.Shared.ExcelReporting;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// Writes report sheets as an Excel workbook (.xlsx), to a stream or to a file.
    /// </summary>
    public class ExcelPackage
    {
        /// <summary>
        /// Writes the workbook into <paramref name="directory"/> (created when missing) as
        /// <paramref name="fileName"/>, replacing a file of that name.
        /// </summary>
        public void CreateExcelReport(string directory, string fileName, List<ExcelWorkSheet> worksheets, ExcelStylesheetBuilder stylesheetBuilder)
        {
            Directory.CreateDirectory(directory);
            using (var fileStream = new FileStream(Path.Combine(directory, fileName), FileMode.Create, FileAccess.Write))
            {
                this.CreateExcelReportStream(fileStream, worksheets, stylesheetBuilder);
            }
        }

        /// <summary>
        /// Writes the workbook into <paramref name="stream"/> from its current position; the sheets
        /// come in list order, with the styles of <paramref name="stylesheetBuilder"/>.
        /// </summary>
        public void CreateExcelReportStream(Stream stream, List<ExcelWorkSheet> worksheets, ExcelStylesheetBuilder stylesheetBuilder)
        {
            stylesheetBuilder ??= new ExcelStylesheetBuilder();

            // The package is built in memory (it needs a seekable stream), then copied out.
            using (var buffer = new MemoryStream())
            {
                using (var document = SpreadsheetDocument.Create(buffer, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
                {
                    var workbookPart = document.AddWorkbookPart();
                    workbookPart.Workbook = new Workbook();
                    var sheets = workbookPart.Workbook.AppendChild(new Sheets());

                    var sheetID = 1u;
                    foreach (var worksheet in worksheets ?? new List<ExcelWorkSheet>())
                    {
                        if (worksheet == null)
                        {
                            continue;
                        }

                        var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                        worksheetPart.Worksheet = worksheet.BuildWorksheet();
                        sheets.Append(new Sheet
                        {
                            Id = workbookPart.GetIdOfPart(worksheetPart),
                            SheetId = sheetID++,
                            Name = GetSheetName(worksheet.Name, sheets),
                        });
                    }

                    // The stylesheet is built after the sheets, so it holds every style they used.
                    var stylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
                    stylesPart.Stylesheet = stylesheetBuilder.BuildStylesheet();
                    workbookPart.Workbook.Save();
                }

                buffer.Position = 0;
                buffer.CopyTo(stream);
            }
        }

        /// <summary>
        /// Excel sheet names are at most 31 characters, without : \ / ? * [ ], and unique in the workbook.
        /// </summary>
        private static string GetSheetName(string name, Sheets sheets)
        {
            var cleaned = string.IsNullOrWhiteSpace(name) ? "Sheet" : name;
            foreach (var character in new[] { ':', '\\', '/', '?', '*', '[', ']' })
            {
                cleaned = cleaned.Replace(character, ' ');
            }
            if (cleaned.Length > 31)
            {
                cleaned = cleaned.Substring(0, 31);
            }

            var unique = cleaned;
            var number = 2;
            while (HasSheet(sheets, unique))
            {
                var suffix = " (" + number++ + ")";
                unique = (cleaned.Length + suffix.Length > 31 ? cleaned.Substring(0, 31 - suffix.Length) : cleaned) + suffix;
            }
            return unique;
        }

        private static bool HasSheet(Sheets sheets, string name)
        {
            foreach (var sheet in sheets.Elements<Sheet>())
            {
                if (string.Equals(sheet.Name?.Value, name, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
