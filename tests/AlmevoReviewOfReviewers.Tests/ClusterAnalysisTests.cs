/*
 * Runs the cluster analysis and the consistency check on the workspace from TestWorkspace.Load and
 * checks what they produce. The tests cover the rows of each sheet the analysis fills, the
 * clusters and cluster sheets of the check, and the per-tag statuses the check gives the key
 * documents at a stricter threshold.
 */
using System.Linq;
using Almevo.ReviewOfReviewers;
using OfficeOpenXml;
using Xunit;
using static Almevo.ReviewOfReviewers.AlmevoDocuments;

namespace AlmevoReviewOfReviewers.Tests
{
    /// <summary>The cluster analysis and the consistency check, as the main window runs them, read back with EPPlus (one-based).</summary>
    public class ClusterAnalysisTests
    {
        /// <summary>
        /// Joins columns 1 to toColumn of every row from row 2 to the last used row with spaces,
        /// skipping the header row. An empty cell adds only its space, as in "DOC4 0.905 Pricing ",
        /// and a sheet holding only its header gives an empty array.
        /// </summary>
        private static string[] Rows(ExcelWorksheet ws, int toColumn)
        {
            return Enumerable.Range(2, ws.Dimension.End.Row - 1)
                .Select(r => string.Join(" ", Enumerable.Range(1, toColumn).Select(c => ws.Cells[r, c].Value))).ToArray();
        }

        [Fact]
        public void ClusterAnalysisSortsEachDocumentTagIntoItsSheet()
        {
            TestWorkspace.Load(out AlmevoPerformanceReview spr, out ReviewedDocuments srd);
            GemBox.Spreadsheet.ExcelFile ef = new GemBox.Spreadsheet.ExcelFile();

            new ClusterAnalysis().Analyze(spr, srd, ef);

            ExcelWorkbook wb = TestWorkspace.Saved(ef);
            // DOC1 is challenged, predicted responsive to Fraud at 0.20, and DOC2 (0.205) is not coded Fraud
            Assert.Equal(new[] { "DOC1 0.2 Responsive Fraud DOC1,DOC2 DOC2 0.205" }, Rows(wb.Worksheets["Clusters"], 7));
            Assert.Equal(new[] { "DOC1 0.2 Fraud Yes" }, Rows(wb.Worksheets["False Positives"], 4));
            // Order matters here: DOC4 is listed twice, once per tag, after DOC3.
            Assert.Equal(new[] { "DOC3 0.95 Privilege Yes", "DOC4 0.905 Pricing ", "DOC4 0.945 Privilege " }, Rows(wb.Worksheets["False Negatives"], 4));
            Assert.Equal(new[] { "DOC3 0.9 Pricing Yes" }, Rows(wb.Worksheets["True Positives"], 4));
            Assert.Equal(5, Rows(wb.Worksheets["True Negatives"], 4).Length);
            // Middle Positives gets no data row from this workspace.
            Assert.Null(wb.Worksheets["Middle Positives"].Cells[2, 1].Value);
            Assert.Equal(new[] { "DOC1 0.5 Privilege Yes", "DOC2 0.505 Privilege " }, Rows(wb.Worksheets["Middle Negatives"], 4));
        }

        [Fact]
        public void ConsistencyCheckClustersNearDocumentsCodedDifferently()
        {
            TestWorkspace.Load(out AlmevoPerformanceReview spr, out ReviewedDocuments srd);
            GemBox.Spreadsheet.ExcelFile ef = new GemBox.Spreadsheet.ExcelFile();
            ConsistencyCheck check = new ConsistencyCheck();

            check.performConsistencyCheck(spr, srd, ef, spr.ResponsiveThreshold);

            Assert.Equal(new[] { "DOC1 > DOC2", "DOC3 > DOC4" },
                check.doc_Clusters.Select(c => c.KeyDocument.DocumentID + " > " + string.Join(",", c.Documents.Select(d => d.DocumentID))));
            ExcelWorkbook wb = TestWorkspace.Saved(ef);
            // The check adds one sheet per cluster and no other sheet.
            Assert.Equal(new[] { "Cluster 1", "Cluster 2" }, wb.Worksheets.Select(w => w.Name));
            ExcelWorksheet cluster = wb.Worksheets["Cluster 1"];
            // In the cluster sheet's header row, each tag takes four columns, starting at column
            // 5.
            Assert.Equal(new object[] { "Fraud", "Pricing", "Privilege" }, new[] { 5, 9, 13 }.Select(c => cluster.Cells[1, c].Value));
            // Row 3 holds the key document and row 5 holds DOC2, the cluster's other document.
            Assert.Equal("DOC1 0 Fraud Overturned 1 0.2 fp", string.Join(" ", Enumerable.Range(1, 7).Select(c => cluster.Cells[3, c].Value)));
            Assert.Equal("DOC2 0.015  Reviewed", string.Join(" ", Enumerable.Range(1, 4).Select(c => cluster.Cells[5, c].Value)));
        }

        [Fact]
        public void ConsistencyStatusComparesCodingWithScoreAgainstThreshold()
        {
            TestWorkspace.Load(out AlmevoPerformanceReview spr, out ReviewedDocuments srd);
            ConsistencyCheck check = new ConsistencyCheck();

            // at 0.90, DOC3's Pricing score (coded, 0.90) is not below the threshold
            check.performConsistencyCheck(spr, srd, new GemBox.Spreadsheet.ExcelFile(), 0.90M);

            // The key documents are DOC1 and DOC3, in the cluster order the previous test asserts.
            Assert.Equal(new[] { "fp", "tn", "tn" }, check.doc_Clusters[0].KeyDocument.TagScores.Select(t => t.Status));
            Assert.Equal(new[] { "tn", "tp", "fn" }, check.doc_Clusters[1].KeyDocument.TagScores.Select(t => t.Status));
        }
    }
}
