/*
 * Builds the report from the template as the main window does, then checks values, formulas,
 * series ranges and chart anchors on the summary sheet and on Ann's and Ben's reviewer sheets.
 */
using System;
using System.IO;
using System.Linq;
using Almevo.ReviewOfReviewers;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using Xunit;
using static Almevo.ReviewOfReviewers.AlmevoDocuments;

namespace AlmevoReviewOfReviewers.Tests
{
    /// <summary>The report from the shipped template, as the main window makes it, read back with EPPlus (one-based).</summary>
    public class ReviewOfReviewersReportTests
    {
        /// <summary>
        /// Every test builds a fresh report, so none depends on another test's workbook.
        /// </summary>
        private static ExcelWorkbook GenerateReport()
        {
            TestWorkspace.Load(out AlmevoPerformanceReview spr, out ReviewedDocuments srd);
            GemBox.Spreadsheet.ExcelFile ef = GemBox.Spreadsheet.ExcelFile.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReviewOfReviewersTemplate.xlsx"));
            new ReviewOfReviewersReport.SummaryWorksheet(spr, ef).GenerateSummary();
            new ReviewOfReviewersReport.ReviewerWorksheet(spr, ef).GenerateReviewerSummaries();
            return TestWorkspace.Saved(ef);
        }

        /// <summary>
        /// Returns raw cell values; numbers read back as double, hence 6d and 0.5d in the expected
        /// arrays.
        /// </summary>
        private static object[] Row(ExcelWorksheet ws, int row, int fromColumn, int toColumn)
        {
            return Enumerable.Range(fromColumn, toColumn - fromColumn + 1).Select(c => ws.Cells[row, c].Value).ToArray();
        }

        /// <summary>
        /// Single throws unless exactly one chart has that title. Each series reads as its value
        /// range, then "by", then its category range.
        /// </summary>
        private static string[] SeriesOf(ExcelWorksheet ws, string title)
        {
            ExcelChart chart = ws.Drawings.OfType<ExcelChart>().Single(c => c.Title.Text == title);
            return chart.Series.Cast<ExcelChartSerie>().Select(s => s.Series + " by " + s.XSeries).ToArray();
        }

        [Fact]
        public void ReportFillsSummaryAndOneSheetPerReviewer()
        {
            ExcelWorkbook wb = GenerateReport();

            Assert.Equal(new[] { "Summary", "Rev 1", "Rev 2" }, wb.Worksheets.Select(w => w.Name));
            ExcelWorksheet summary = wb.Worksheets["Summary"];
            Assert.Equal(new object[] { "Quinn", 6d, 5d, 3d, 2d, 0.5d }, Row(summary, 6, 2, 7));
            Assert.Equal(new object[] { "Pricing", 10d, 2d, 0.6d, 0.5d, 0.55d }, Row(summary, 10, 2, 7));
            Assert.Equal(new object[] { "Ann (1)", 5d, 4d, 3d, 2d, 0.6d }, Row(summary, 14, 2, 7));
            Assert.Equal("Ben (2)", summary.Cells[15, 2].Value);

            ExcelWorksheet ann = wb.Worksheets["Rev 1"];
            Assert.Equal(new object[] { "Ann", 3d, 2d, 0.6d, 0.8d, 5d, 4d }, Row(ann, 7, 2, 8));
            // Issue names go in as a LEFT formula that keeps at most 15 characters.
            Assert.Equal("LEFT(\"Pricing\",15)", ann.Cells[27, 2].Formula);
            Assert.Equal(new object[] { 3d, 2d, 0.6d, 0.4d, 5d, 2d }, Row(ann, 27, 3, 8));
            // the time-period blocks sit two rows lower, below the two inserted issue rows
            Assert.Equal(new object[] { "Morning", 0d, null, null, null, null }, Row(ann, 48, 2, 7));
            Assert.Equal(new object[] { "Afternoon", 1d }, Row(ann, 49, 2, 3));
            Assert.Equal(new object[] { "Morning", 1d }, Row(ann, 70, 2, 3));
            // The date cell holds the OLE Automation number of the day, not a DateTime.
            Assert.Equal(new object[] { new DateTime(2026, 11, 7).ToOADate(), 0.5d, 1d, 1d, 2d }, Row(ann, 92, 2, 6));

            // The accuracy series span rows 26 to 28, one row per tag, with Pricing in the middle
            // at row 27.
            Assert.Equal(new[] { "'Rev 1'!$C$26:$C$28 by 'Rev 1'!$B$26:$B$28", "'Rev 1'!$D$26:$D$28 by 'Rev 1'!$B$26:$B$28" }, SeriesOf(ann, "Accuracy by Issue"));
            // The time-period chart reads its shifted rows, with the categories in row 47 just
            // above the values.
            Assert.Equal("'Rev 1'!$C$48:$H$48 by 'Rev 1'!$C$47:$H$47", SeriesOf(ann, "Overturns by Time Period")[0]);
            Assert.Equal("'Rev 1'!$C$72:$H$72 by 'Rev 1'!$C$69:$H$69", SeriesOf(ann, "Reviews by Day of Week")[2]);
            Assert.Equal(new[] { "'Rev 1'!$C$91:$C$93 by 'Rev 1'!$B$91:$B$93" }, SeriesOf(ann, "Reviews by Time Period"));
            // the two charts below the issue rows that the report moves, move by the two inserted rows (zero-based)
            Assert.Equal(new[] { 23, 45, 65, 88 }, ann.Drawings.Select(d => d.From.Row));
        }

        [Fact]
        public void WeekendCellsAddUpSaturdayAndSunday()
        {
            ExcelWorksheet ann = GenerateReport().Worksheets["Rev 1"];

            // Saturday 10:00 (overturned), Saturday 12:00 (verified), Sunday 11:00 (overturned): all mornings
            Assert.Equal(2d, ann.Cells[48, 8].Value);
            // All three weekend reviews are counted in the day-of-week block.
            Assert.Equal(3d, ann.Cells[70, 8].Value);
        }

        [Fact]
        public void AccuracyChartCoversEveryTagRowForAReviewerOfSomeTags()
        {
            ExcelWorksheet ben = GenerateReport().Worksheets["Rev 2"];

            // Ben's sheet still fills the third tag row, and his accuracy chart spans the same
            // three rows as Ann's.
            Assert.Equal(new object[] { 0d, 0d, 0d, 1d, 1d, 1d }, Row(ben, 28, 3, 8));
            Assert.Equal("'Rev 2'!$C$26:$C$28 by 'Rev 2'!$B$26:$B$28", SeriesOf(ben, "Accuracy by Issue")[0]);
        }
    }
}
