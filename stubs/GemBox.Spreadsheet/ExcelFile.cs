// Stand-in for GemBox.Spreadsheet (not served by any registry here): only the members the program calls,
// backed by EPPlus 4.5.3.3. Rows and columns are zero-based, as the callers expect; EPPlus is one-based.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GemBox.Spreadsheet.Charts;
using OfficeOpenXml;

namespace GemBox.Spreadsheet
{
    public class ExcelFile
    {
        internal readonly ExcelPackage Package;

        public ExcelFile() : this(new ExcelPackage()) { }

        private ExcelFile(ExcelPackage package)
        {
            Package = package;
            Worksheets = new ExcelWorksheetCollection(package.Workbook.Worksheets);
        }

        public ExcelWorksheetCollection Worksheets { get; }

        public static ExcelFile Load(string path)
        {
            return new ExcelFile(new ExcelPackage(new MemoryStream(File.ReadAllBytes(path))));
        }

        public void Save(string path)
        {
            Package.SaveAs(new FileInfo(path));
        }
    }

    public class ExcelWorksheetCollection
    {
        private readonly ExcelWorksheets sheets;

        internal ExcelWorksheetCollection(ExcelWorksheets sheets) { this.sheets = sheets; }

        public int Count => sheets.Count;

        public ExcelWorksheet this[string name] => new ExcelWorksheet(sheets[name]);

        public ExcelWorksheet Add(string name) => new ExcelWorksheet(sheets.Add(name));

        /// <summary>Copies a sheet with its charts, pointing the copied charts at cells of the new sheet.</summary>
        public ExcelWorksheet AddCopy(string name, ExcelWorksheet source)
        {
            ExcelWorksheet copy = new ExcelWorksheet(sheets.Add(name, source.Sheet));
            foreach (ExcelChart chart in copy.Charts)
            {
                chart.ReplaceSheetReference(source.Sheet.Name);
            }
            return copy;
        }

        public void Remove(string name) => sheets.Delete(name);
    }

    public class ExcelWorksheet
    {
        internal readonly OfficeOpenXml.ExcelWorksheet Sheet;

        internal ExcelWorksheet(OfficeOpenXml.ExcelWorksheet sheet)
        {
            Sheet = sheet;
            Cells = new CellRange(sheet, sheet.Cells);
            Rows = new ExcelRowCollection(sheet);
        }

        public CellRange Cells { get; }

        public ExcelRowCollection Rows { get; }

        public ExcelColumnCollection Columns => new ExcelColumnCollection(Sheet);

        public List<ExcelChart> Charts =>
            Sheet.Drawings.OfType<OfficeOpenXml.Drawing.Chart.ExcelChart>().Select(c => new ExcelChart(this, c)).ToList();
    }

    public class ExcelRow
    {
        internal ExcelRow(int index) { Index = index; }

        public int Index { get; }
    }

    public class ExcelRowCollection
    {
        private readonly OfficeOpenXml.ExcelWorksheet sheet;

        internal ExcelRowCollection(OfficeOpenXml.ExcelWorksheet sheet) { this.sheet = sheet; }

        public ExcelRow this[int index] => new ExcelRow(index);

        /// <summary>Puts a copy of the row (values and styles) at index and pushes the rows below down; charts stay where they are.</summary>
        public void InsertCopy(int index, ExcelRow row)
        {
            int source = (row.Index >= index ? row.Index + 1 : row.Index) + 1;
            // EPPlus rewrites the formulas of every sheet when it inserts a row and drops the doubled quotes
            // in their text; the other sheets' formulas that hold such text and don't name this sheet are put back.
            var quoted = sheet.Workbook.Worksheets.Where(ws => ws != sheet)
                .SelectMany(ws => ws.Cells.Where(c => c.Formula.Contains("\"\"") && !c.Formula.Contains(sheet.Name))
                    .Select(c => new { ws, c.Address, c.Formula })).ToList();
            sheet.InsertRow(index + 1, 1);
            quoted.ForEach(q => q.ws.Cells[q.Address].Formula = q.Formula);
            sheet.Cells[source + ":" + source].Copy(sheet.Cells[index + 1, 1]);
            sheet.Row(index + 1).Height = sheet.Row(source).Height;
        }
    }

    public class ExcelColumn
    {
        private readonly OfficeOpenXml.ExcelColumn column;

        internal ExcelColumn(OfficeOpenXml.ExcelColumn column) { this.column = column; }

        public void AutoFit() => column.AutoFit();
    }

    public class ExcelColumnCollection
    {
        private readonly OfficeOpenXml.ExcelWorksheet sheet;

        internal ExcelColumnCollection(OfficeOpenXml.ExcelWorksheet sheet) { this.sheet = sheet; }

        public ExcelColumn this[int index] => new ExcelColumn(sheet.Column(index + 1));
    }
}
