// Stand-in for GemBox.Spreadsheet (not served by any registry here): only the members the program calls,
// backed by EPPlus 4.5.3.3. Rows and columns are zero-based, as the callers expect; EPPlus is one-based.
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;

namespace GemBox.Spreadsheet.Charts
{
    public class ExcelChart
    {
        private readonly ExcelWorksheet sheet;
        private readonly OfficeOpenXml.Drawing.Chart.ExcelChart chart;

        internal ExcelChart(ExcelWorksheet sheet, OfficeOpenXml.Drawing.Chart.ExcelChart chart)
        {
            this.sheet = sheet;
            this.chart = chart;
        }

        public ChartTitle Title => new ChartTitle(chart);

        public ChartPosition Position => new ChartPosition(sheet, chart);

        /// <summary>
        /// Replaces the chart's series with the data of the range. By columns: one series per column after the
        /// first, named by the first row, over the categories of the first column. By rows: one series per row
        /// after the first, named by the first column, over the categories of the first row.
        /// </summary>
        public void SelectData(CellRange data, bool seriesInColumns)
        {
            ExcelCellAddress start = data.Range.Start, end = data.Range.End;
            while (chart.Series.Count > 0)
            {
                chart.Series.Delete(0);
            }
            if (seriesInColumns)
            {
                for (int c = start.Column + 1; c <= end.Column; c++)
                {
                    AddSerie(start.Row + 1, c, end.Row, c, start.Row + 1, start.Column, end.Row, start.Column, start.Row, c);
                }
            }
            else
            {
                for (int r = start.Row + 1; r <= end.Row; r++)
                {
                    AddSerie(r, start.Column + 1, r, end.Column, start.Row, start.Column + 1, start.Row, end.Column, r, start.Column);
                }
            }
        }

        private void AddSerie(int r1, int c1, int r2, int c2, int cr1, int cc1, int cr2, int cc2, int headerRow, int headerColumn)
        {
            OfficeOpenXml.ExcelWorksheet ws = chart.WorkSheet;
            ExcelChartSerie serie = chart.Series.Add(ws.Cells[r1, c1, r2, c2], ws.Cells[cr1, cc1, cr2, cc2]);
            serie.HeaderAddress = new ExcelAddress(ExcelCellBase.GetFullAddress(ws.Name, ws.Cells[headerRow, headerColumn].Address));
        }

        /// <summary>Points the series that read the source sheet, and their names, at the same cells of this chart's sheet.</summary>
        internal void ReplaceSheetReference(string sourceSheet)
        {
            string from = ExcelCellBase.GetFullAddress(sourceSheet, "A1").Replace("A1", "");
            string to = ExcelCellBase.GetFullAddress(chart.WorkSheet.Name, "A1").Replace("A1", "");
            foreach (ExcelChartSerie serie in chart.Series)
            {
                serie.Series = serie.Series.Replace(from, to);
                serie.XSeries = serie.XSeries.Replace(from, to);
                if (serie.HeaderAddress != null)
                {
                    serie.HeaderAddress = new ExcelAddress(ExcelCellBase.GetFullAddress(chart.WorkSheet.Name, serie.HeaderAddress.Start.Address));
                }
            }
        }
    }

    public class ChartTitle
    {
        private readonly OfficeOpenXml.Drawing.Chart.ExcelChart chart;

        internal ChartTitle(OfficeOpenXml.Drawing.Chart.ExcelChart chart) { this.chart = chart; }

        public string Text => chart.Title.Text;
    }

    public class ChartPosition
    {
        internal ChartPosition(ExcelWorksheet sheet, OfficeOpenXml.Drawing.Chart.ExcelChart chart)
        {
            From = new ChartAnchor(sheet, chart.From);
            To = new ChartAnchor(sheet, chart.To);
        }

        public ChartAnchor From { get; }

        public ChartAnchor To { get; }
    }

    public class ChartAnchor
    {
        private readonly ExcelWorksheet sheet;
        private readonly OfficeOpenXml.Drawing.ExcelDrawing.ExcelPosition position;

        internal ChartAnchor(ExcelWorksheet sheet, OfficeOpenXml.Drawing.ExcelDrawing.ExcelPosition position)
        {
            this.sheet = sheet;
            this.position = position;
        }

        /// <summary>The row the chart's corner is anchored in.</summary>
        public ExcelRow Row
        {
            get { return sheet.Rows[position.Row]; }
            set { position.Row = value.Index; }
        }
    }
}
