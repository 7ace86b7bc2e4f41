using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace PelneRex.Resonance.Shared.ExcelReporting
{
    /// <summary>
    /// One sheet of an Excel report, built row by row: a row is added with its width in cells (and
    /// an optional outline level for grouped rows), then its cells are written by zero-based
    /// column index with a style from the sheet's stylesheet builder. The package writes the sheet
    /// into the workbook.
    /// </summary>
    public class ExcelWorkSheet
    {
        private readonly SheetData _sheetData = new SheetData();
        private readonly Dictionary<int, double> _columnWidths = new Dictionary<int, double>();
        private uint _rowCount;
        private AutoFilter _autoFilter;

        /// <param name="name">Sheet name as Excel shows it on the tab.</param>
        /// <param name="sheetID">ID of the sheet in the workbook, from 1.</param>
        /// <param name="numberOfNestedLevels">Outline levels that the sheet's rows use; null for none.</param>
        /// <param name="stylesheetBuilder">The workbook's styles, which the cells' styles are added to.</param>
        public ExcelWorkSheet(string name, uint sheetID, int? numberOfNestedLevels, ExcelStylesheetBuilder stylesheetBuilder)
        {
            this.Name = name;
            this.SheetID = sheetID;
            this.NumberOfNestedLevels = numberOfNestedLevels;
            this.StylesheetBuilder = stylesheetBuilder ?? new ExcelStylesheetBuilder();
        }

        public string Name { get; }

        public uint SheetID { get; }

        public int? NumberOfNestedLevels { get; }

        public ExcelStylesheetBuilder StylesheetBuilder { get; }

        /// <summary>
        /// True once <see cref="Finalise"/> has fixed the sheet's columns.
        /// </summary>
        public bool IsFinalised { get; private set; }

        /// <summary>
        /// Number of rows added so far.
        /// </summary>
        public uint RowCount => this._rowCount;

        /// <summary>
        /// The index of the last row (0 before any row). Raising it leaves that many empty rows
        /// before the next added row (rows carry their own index); it is never lowered.
        /// </summary>
        public int CurrentRow
        {
            get => (int)this._rowCount;
            set
            {
                if (value > this._rowCount)
                {
                    this._rowCount = (uint)value;
                }
            }
        }

        /// <summary>
        /// Adds a row that spans <paramref name="numberOfCells"/> cells, at the given outline level.
        /// </summary>
        public Row BuildExcelWorksheet_AddRow(int numberOfCells, int? outlineLevel = null)
        {
            this._rowCount++;
            var row = new Row { RowIndex = this._rowCount };
            if (numberOfCells > 0)
            {
                row.Spans = new ListValue<StringValue>(new[] { new StringValue("1:" + numberOfCells.ToString(CultureInfo.InvariantCulture)) });
            }
            if (outlineLevel.HasValue && outlineLevel.Value > 0)
            {
                row.OutlineLevel = (byte)Math.Min(outlineLevel.Value, 7);
            }
            this._sheetData.Append(row);
            return row;
        }

        /// <summary>
        /// Writes a text cell. With <paramref name="fitColumnWidth"/> the column is widened to fit the text.
        /// </summary>
        public void BuildExcelWorksheet_AddInlineStr(Row row, int columnIndex, string text, ExcelCellStyle style, bool fitColumnWidth = true)
        {
            var cell = this.GetCell(row, columnIndex, style);
            cell.DataType = CellValues.InlineString;
            cell.InlineString = new InlineString(new Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve });
            if (fitColumnWidth)
            {
                this.FitColumn(columnIndex, text);
            }
        }

        /// <summary>
        /// Writes a value cell: a number when the value reads as one (invariant culture), otherwise
        /// text; an empty value leaves only the styled cell.
        /// </summary>
        public void BuildExcelWorksheet_AddCellValue(Row row, int columnIndex, string value, ExcelCellStyle style)
        {
            var cell = this.GetCell(row, columnIndex, style);
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                cell.DataType = CellValues.Number;
                cell.CellValue = new CellValue(number.ToString("R", CultureInfo.InvariantCulture));
            }
            else
            {
                cell.DataType = CellValues.InlineString;
                cell.InlineString = new InlineString(new Text(value) { Space = SpaceProcessingModeValues.Preserve });
            }
            this.FitColumn(columnIndex, value);
        }

        /// <summary>
        /// Writes a date and time cell (an OLE automation date shown in the style's number format).
        /// </summary>
        public void BuildExcelWorksheet_AddDateTimeValue(Row row, int columnIndex, DateTime value, ExcelCellStyle style)
        {
            var cell = this.GetCell(row, columnIndex, style);
            cell.DataType = CellValues.Number;
            cell.CellValue = new CellValue(value.ToOADate().ToString("R", CultureInfo.InvariantCulture));
            this.FitColumn(columnIndex, value.ToString("g", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Adds one sheet row for each of <paramref name="rows"/>: its cells from the first column (numbers
        /// as number cells, texts as text), each in its own style or <paramref name="style"/>, then its
        /// trailing empty cells in the row's trailing style or <paramref name="style"/>.
        /// </summary>
        public void AddRowValues(List<ExcelRowInsert> rows, ExcelCellStyle style)
        {
            foreach (var rowInsert in rows)
            {
                var row = this.BuildExcelWorksheet_AddRow(rowInsert.Cells.Count + rowInsert.TrailingRows);
                int column = 0;
                foreach (var cell in rowInsert.Cells)
                {
                    if (cell.IsNumber)
                    {
                        this.BuildExcelWorksheet_AddCellValue(row, column, cell.Value, cell.StyleOverride ?? style);
                    }
                    else
                    {
                        this.BuildExcelWorksheet_AddInlineStr(row, column, cell.Value, cell.StyleOverride ?? style);
                    }

                    column++;
                }

                for (int i = 0; i < rowInsert.TrailingRows; i++)
                {
                    this.BuildExcelWorksheet_AddInlineStr(row, column++, string.Empty, rowInsert.TrailingColumnsStyleOverride ?? style, false);
                }
            }
        }

        /// <summary>
        /// Marks the sheet complete; rows may still be written but the sheet is ready to be packaged.
        /// </summary>
        public void Finalise()
        {
            this.IsFinalised = true;
        }

        /// <summary>
        /// Puts a filter on the columns <paramref name="startColumn"/>..<paramref name="endColumn"/>
        /// (zero-based) from header row <paramref name="startRow"/> (from 1) to
        /// <paramref name="endRow"/>, or to the last row when null.
        /// </summary>
        public void AddAutoFilter(int startRow, int startColumn, int? endRow, int endColumn)
        {
            var lastRow = endRow ?? (int)Math.Max(this._rowCount, (uint)startRow);
            this._autoFilter = new AutoFilter
            {
                Reference = GetColumnName(startColumn) + startRow.ToString(CultureInfo.InvariantCulture) + ":" +
                    GetColumnName(endColumn) + lastRow.ToString(CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// The sheet as an XML node (the worksheet element), as it is saved to be imported later
        /// (ImportAllRows).
        /// </summary>
        public XmlNode WorksheetNode
        {
            get
            {
                var document = new XmlDocument();
                document.LoadXml(this.BuildWorksheet().OuterXml);
                return document.DocumentElement;
            }
        }

        /// <summary>
        /// Appends every row of a sheet saved as XML (its WorksheetNode) after the rows written so
        /// far, renumbered, and widens columns to the saved widths. The saved sheet must use the
        /// same stylesheet builder, so that its cells' style indexes mean the same styles.
        /// </summary>
        public void ImportAllRows(string filePath)
        {
            var saved = new Worksheet(File.ReadAllText(filePath));
            var sheetData = saved.GetFirstChild<SheetData>();
            if (sheetData != null)
            {
                foreach (var savedRow in sheetData.Elements<Row>())
                {
                    this._rowCount++;
                    var row = (Row)savedRow.CloneNode(true);
                    row.RowIndex = this._rowCount;
                    foreach (var cell in row.Elements<Cell>().Where(c => c.CellReference != null))
                    {
                        cell.CellReference = GetColumnName(GetColumnIndex(cell.CellReference.Value)) + this._rowCount.ToString(CultureInfo.InvariantCulture);
                    }
                    this._sheetData.Append(row);
                }
            }

            var columns = saved.GetFirstChild<Columns>();
            if (columns != null)
            {
                foreach (var column in columns.Elements<Column>().Where(c => c.Min != null && c.Width != null))
                {
                    var columnIndex = (int)column.Min.Value - 1;
                    if (!this._columnWidths.TryGetValue(columnIndex, out var current) || current < column.Width.Value)
                    {
                        this._columnWidths[columnIndex] = column.Width.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the sheet's worksheet element: outline setting, column widths and a copy of the rows.
        /// </summary>
        public Worksheet BuildWorksheet()
        {
            var worksheet = new Worksheet();
            if (this.NumberOfNestedLevels.HasValue && this.NumberOfNestedLevels.Value > 0)
            {
                worksheet.Append(new SheetProperties(new OutlineProperties { SummaryBelow = false }));
            }

            var formatProperties = new SheetFormatProperties { DefaultRowHeight = 15D };
            if (this.NumberOfNestedLevels.HasValue && this.NumberOfNestedLevels.Value > 0)
            {
                formatProperties.OutlineLevelRow = (byte)Math.Min(this.NumberOfNestedLevels.Value, 7);
            }
            worksheet.Append(formatProperties);

            if (this._columnWidths.Count > 0)
            {
                var columns = new Columns();
                foreach (var column in this._columnWidths.OrderBy(c => c.Key))
                {
                    var number = (uint)column.Key + 1;
                    columns.Append(new Column { Min = number, Max = number, Width = column.Value, CustomWidth = true });
                }
                worksheet.Append(columns);
            }

            worksheet.Append((SheetData)this._sheetData.CloneNode(true));
            if (this._autoFilter != null)
            {
                worksheet.Append((AutoFilter)this._autoFilter.CloneNode(true));
            }
            return worksheet;
        }

        /// <summary>
        /// Column letters of a zero-based column index: 0 gives "A", 26 gives "AA".
        /// </summary>
        public static string GetColumnName(int columnIndex)
        {
            var name = string.Empty;
            var number = columnIndex + 1;
            while (number > 0)
            {
                var remainder = (number - 1) % 26;
                name = (char)('A' + remainder) + name;
                number = (number - 1) / 26;
            }
            return name;
        }

        private Cell GetCell(Row row, int columnIndex, ExcelCellStyle style)
        {
            var reference = GetColumnName(columnIndex) + row.RowIndex.Value.ToString(CultureInfo.InvariantCulture);
            var cell = row.Elements<Cell>().FirstOrDefault(c => c.CellReference?.Value == reference);
            if (cell == null)
            {
                cell = new Cell { CellReference = reference };
                // Cells stay in column order, as Excel requires.
                var next = row.Elements<Cell>().FirstOrDefault(c => GetColumnIndex(c.CellReference.Value) > columnIndex);
                if (next != null)
                {
                    row.InsertBefore(cell, next);
                }
                else
                {
                    row.Append(cell);
                }
            }
            else
            {
                cell.RemoveAllChildren();
                cell.DataType = null;
            }

            cell.StyleIndex = this.StylesheetBuilder.GetStyleIndex(style);
            return cell;
        }

        private static int GetColumnIndex(string cellReference)
        {
            var number = 0;
            foreach (var character in cellReference.TakeWhile(char.IsLetter))
            {
                number = number * 26 + (char.ToUpperInvariant(character) - 'A' + 1);
            }
            return number - 1;
        }

        private void FitColumn(int columnIndex, string text)
        {
            // About one width unit a character plus a margin, within Excel's limit of 255.
            var width = Math.Min(255D, (text ?? string.Empty).Length * 1.1D + 2D);
            if (!this._columnWidths.TryGetValue(columnIndex, out var current) || current < width)
            {
                this._columnWidths[columnIndex] = width;
            }
        }
    }
}
