/*
 * Builds a small workspace as anonymous objects, writes it as JSON to a temporary file and runs
 * that file through frmMain.LoadWorkspace, so tests get the same performance review and
 * reviewed-documents objects the program builds from an export. Review and Doc shape single
 * entries of that data, and their property names become the JSON field names. Saved and NewPath
 * serve tests that check generated workbooks: a GemBox workbook is saved to a fresh temp path and
 * read back with EPPlus.
 */
using System.IO;
using Almevo.ReviewOfReviewers;
using Newtonsoft.Json;
using OfficeOpenXml;
using static Almevo.ReviewOfReviewers.AlmevoDocuments;

namespace AlmevoReviewOfReviewers.Tests
{
    /// <summary>
    /// A small workspace export, loaded through the main window's loading method.
    /// Ann (1) reviews all three tags: Monday 09:00 and 14:00, Saturday 10:00 and 12:00, Sunday 11:00;
    /// Ben (2) reviews only M3 on Tuesday 20:00. Quinn (9) is the QC reviewer.
    /// </summary>
    internal static class TestWorkspace
    {
        /// <summary>
        /// ReviewedTags and ReviewResponsiveTags hold model IDs separated by semicolons, and an
        /// empty responsive string leaves every reviewed tag non-responsive for that review.
        /// </summary>
        private static object Review(int reviewer, string date, bool responsive, string reviewed, string responsiveTags, int verifyStatus)
        {
            return new { Reviewer = reviewer, ReviewDate = date, Responsive = responsive, ReviewedTags = reviewed, ReviewResponsiveTags = responsiveTags, VerifyStatus = verifyStatus };
        }

        private static object Doc(string id, int reviewStatus, string[] issues, string[] predicted, double m1, double m2, double m3)
        {
            // DocumentArtifactID is a string hash, which .NET does not promise to keep the same
            // between runs, so tests pick documents by their text identifier or list position
            // instead.
            return new
            {
                DocumentArtifactID = id.GetHashCode(), TextIdentifier = id, ReviewStatus = reviewStatus, ResponsiveIssues = issues,
                PredictedResponsiveIssues = predicted, PredictedIssuePredictions = new { M1 = m1, M2 = m2, M3 = m3 }
            };
        }

        public static void Load(out AlmevoPerformanceReview spr, out ReviewedDocuments srd)
        {
            // The verify statuses are what the tests count. Ann's two 4s are her verified reviews
            // and her three 5s are her errors, so her rate is 3 of 5, or 0.6. Ben's single 0
            // counts as neither.
            var workspace = new
            {
                Name = "Test",
                WorkspaceID = 7,
                Model = new { QCReviewerID = 9, ResponsiveThreshold = 0.6 },
                Users = new[] { new { AlmevoAIUserArtifactID = 1, Name = "Ann" }, new { AlmevoAIUserArtifactID = 2, Name = "Ben" }, new { AlmevoAIUserArtifactID = 9, Name = "Quinn" } },
                Tags = new[]
                {
                    new { AlmevoModelID = "M1", Name = "Fraud", Keywords = "fraud", DocumentCount = 10, ResponsiveCount = 4, Precision = 0.8, Recall = 0.7, f1 = 0.75 },
                    new { AlmevoModelID = "M2", Name = "Pricing", Keywords = "price", DocumentCount = 10, ResponsiveCount = 2, Precision = 0.6, Recall = 0.5, f1 = 0.55 },
                    new { AlmevoModelID = "M3", Name = "Privilege", Keywords = "counsel", DocumentCount = 10, ResponsiveCount = 1, Precision = 0.9, Recall = 0.4, f1 = 0.55 },
                },
                Reviews = new[]
                {
                    Review(1, "2026-11-02T09:00:00", true, "M1;M2;M3", "M1", 4),
                    Review(1, "2026-11-02T14:00:00", false, "M1;M2;M3", "", 5),
                    Review(1, "2026-11-07T10:00:00", true, "M1;M2;M3", "M1;M2", 5),
                    Review(1, "2026-11-07T12:00:00", true, "M1;M2;M3", "M2", 4),
                    Review(1, "2026-11-08T11:00:00", true, "M1;M2;M3", "M1", 5),
                    Review(2, "2026-11-03T20:00:00", true, "M3", "M3", 0),
                },
                Documents = new[]
                {
                    Doc("DOC1", 7, new[] { "Fraud" }, new[] { "M1" }, 0.20, 0.10, 0.50),
                    Doc("DOC2", 3, new string[0], new string[0], 0.205, 0.105, 0.505),
                    Doc("DOC3", 6, new[] { "Pricing" }, new[] { "M2" }, 0.05, 0.90, 0.95),
                    Doc("DOC4", 3, new string[0], new string[0], 0.055, 0.905, 0.945),
                },
            };
            // GetTempFileName creates an empty file, WriteAllText then replaces its content, and
            // the file is deleted once loading has read it.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, JsonConvert.SerializeObject(workspace));
            frmMain.LoadWorkspace(path, out spr, out srd);
            File.Delete(path);
        }

        /// <summary>Saves a workbook the program made and opens it again with EPPlus (one-based).</summary>
        public static ExcelWorkbook Saved(GemBox.Spreadsheet.ExcelFile ef)
        {
            string path = NewPath(".xlsx");
            ef.Save(path);
            return new ExcelPackage(new FileInfo(path)).Workbook;
        }

        /// <summary>A fresh path in the temp folder, with no file there yet.</summary>
        public static string NewPath(string extension)
        {
            // GetRandomFileName already returns a name with a dot part, so the result is a random
            // name followed by the given extension. Nothing is created on disk.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
        }
    }
}
