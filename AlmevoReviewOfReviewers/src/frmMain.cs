/*
 * Turns a workspace export, a JSON file holding the workspace's users, model, tags, reviews and
 * documents, into a performance review and a list of reviewed documents, then writes one of four
 * reports from them. Each report button hands RunJob a lambda. RunJob checks that a path was
 * chosen, loads the file afresh through LoadWorkspace on every click, runs the lambda, and then
 * shows the files the lambda names or the error from any step. The lambdas get their output paths
 * from OutputFile, which puts them in the program's folder and first deletes any file already
 * there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using Newtonsoft.Json.Linq;
using SyviFen;
using static Almevo.ReviewOfReviewers.AlmevoDocuments;

namespace Almevo.ReviewOfReviewers
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads a workspace export, the workspace's records in the SyviFen classes as JSON, into a new
        /// performance review and a new list of reviewed documents.
        /// </summary>
        public static void LoadWorkspace(string workspaceFile, out AlmevoPerformanceReview spr, out ReviewedDocuments srd)
        {
            // The whole file is read at once; malformed JSON makes Parse throw, and RunJob reports
            // the error.
            JObject workspace = JObject.Parse(File.ReadAllText(workspaceFile));

            spr = new AlmevoPerformanceReview();
            // A missing Name gives a null name, but a missing WorkspaceID makes the int cast
            // throw.
            spr.Init((string)workspace["Name"], (int)workspace["WorkspaceID"]);

            // Maps user artifact IDs to names for the QC reviewer and for every review below.
            // Duplicate IDs make ToDictionary throw, and a lookup of an ID that no user has throws
            // KeyNotFoundException.
            Dictionary<int, string> userNames = workspace["Users"].ToObject<List<AlmevoAIUser>>()
                .ToDictionary(u => u.AlmevoAIUserArtifactID, u => u.Name);

            AlmevoAIModel model = workspace["Model"].ToObject<AlmevoAIModel>();
            spr.QCReviewer = userNames[model.QCReviewerID];
            spr.ResponsiveThreshold = model.ResponsiveThreshold;

            foreach (AlmevoTag tag in workspace["Tags"].ToObject<List<AlmevoTag>>())
            {
                AlmevoPRTag prTag = new AlmevoPRTag();
                prTag.Init(tag.AlmevoModelID, tag.Name, tag.DocumentCount, tag.ResponsiveCount, tag.Precision, tag.Recall, tag.f1, tag.Keywords);
                spr.Tags.Add(prTag);
            }

            foreach (AlmevoMaestroReview review in workspace["Reviews"].ToObject<List<AlmevoMaestroReview>>())
            {
                // Any status other than Verified or Overturned leaves both flags false, so the
                // review counts as neither.
                bool verified = review.VerifyStatus == (int)AlmevoMaestroEvaluationStatus.Verified;
                bool overturned = review.VerifyStatus == (int)AlmevoMaestroEvaluationStatus.Overturned;
                string userName = userNames[review.Reviewer];
                // Each review is added once by time and then once more for each tag it covers.
                spr.AddReviewByTime(review.Reviewer, userName, review.ReviewDate, review.Responsive, verified, overturned);

                // Empty entries are kept here but removed from ReviewedTags, so they never match.
                // For example, ReviewedTags "1;2;" with ReviewResponsiveTags "2" adds tag "1" as
                // not responsive and tag "2" as responsive.
                string[] responsiveTags = review.ReviewResponsiveTags.Split(';');
                foreach (string modelID in review.ReviewedTags.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    spr.AddReviewByTag(review.Reviewer, userName, modelID, review.ReviewDate, responsiveTags.Contains(modelID), verified, overturned);
                }
            }

            srd = new ReviewedDocuments();
            foreach (AlmevoDoc doc in workspace["Documents"].ToObject<List<AlmevoDoc>>())
            {
                // Documents with issue predictions keep their predicted issue, score and
                // responsive issues; the rest are added with their coding alone.
                if (doc.PredictedIssuePredictions.Count > 0)
                {
                    srd.AddDocument(doc.DocumentArtifactID, doc.TextIdentifier, doc.Status, doc.ReviewStatus, doc.ResponsiveStatus,
                        doc.ResponsiveIssues, doc.PredictedKeyissue, doc.PredictedScore, doc.PredictedResponsiveIssues, doc.PredictedIssuePredictions);
                }
                else
                {
                    srd.AddDocument(doc.DocumentArtifactID, doc.TextIdentifier, doc.Status, doc.ReviewStatus, doc.ResponsiveStatus,
                        doc.ResponsiveIssues);
                }
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Workspace exports (*.json)|*.json";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtWorkspace.Text = dlg.FileName;
                }
            }
        }

        private void btnReviewOfReviewers_Click(object sender, EventArgs e)
        {
            RunJob((spr, srd) =>
            {
                // The template must sit in the program's folder; the summary sheet is filled
                // before the reviewer sheets.
                ExcelFile ef = ExcelFile.Load(Path.Combine(Application.StartupPath, "ReviewOfReviewersTemplate.xlsx"));
                new ReviewOfReviewersReport.SummaryWorksheet(spr, ef).GenerateSummary();
                new ReviewOfReviewersReport.ReviewerWorksheet(spr, ef).GenerateReviewerSummaries();
                string xloutFilename = OutputFile("reviewOfReviewers-{0}.xlsx", spr);
                ef.Save(xloutFilename);
                return xloutFilename;
            });
        }

        private void btnExportTLF_Click(object sender, EventArgs e)
        {
            RunJob((spr, srd) =>
            {
                string tlfFilename = OutputFile("{0}.tlf", spr);
                string tagFilename = OutputFile("{0}-tags.txt", spr);
                new ExportTLFFile().Export(spr, srd, tlfFilename, tagFilename);
                return tlfFilename + ", " + tagFilename;
            });
        }

        private void btnClusterAnalysis_Click(object sender, EventArgs e)
        {
            RunJob((spr, srd) =>
            {
                ExcelFile ef = new ExcelFile();
                new ClusterAnalysis().Analyze(spr, srd, ef);
                string xloutFilename = OutputFile("clusterAnalysis-{0}.xlsx", spr);
                ef.Save(xloutFilename);
                return xloutFilename;
            });
        }

        private void btnConsistencyCheck_Click(object sender, EventArgs e)
        {
            RunJob((spr, srd) =>
            {
                ExcelFile ef = new ExcelFile();
                new ConsistencyCheck().performConsistencyCheck(spr, srd, ef, spr.ResponsiveThreshold);
                // The path is taken, and any old file deleted, before the sheet count is checked,
                // so an earlier consistency check file is removed even when nothing new is
                // written.
                string xloutFilename = OutputFile("consistencyCheck-{0}.xlsx", spr);
                if (ef.Worksheets.Count == 0)
                {
                    // RunJob puts "Written: " in front of this, so the status line reads "Written:
                    // nothing, ...".
                    return "nothing, no inconsistent clusters were found";
                }
                ef.Save(xloutFilename);
                return xloutFilename;
            });
        }

        /// <summary>
        /// Loads the chosen workspace and runs a job on it; the job returns the files it wrote.
        /// </summary>
        private void RunJob(Func<AlmevoPerformanceReview, ReviewedDocuments, string> job)
        {
            // A path of only spaces counts as none, but a path that passes is loaded untrimmed.
            if (txtWorkspace.Text.Trim() == string.Empty)
            {
                MessageBox.Show(this, "Choose a workspace file first.", Text);
                return;
            }
            try
            {
                AlmevoPerformanceReview spr;
                ReviewedDocuments srd;
                LoadWorkspace(txtWorkspace.Text, out spr, out srd);
                // The status line changes only when both the load and the job succeed; any
                // exception leaves it as it was and is shown in a message box.
                lblStatus.Text = "Written: " + job(spr, srd);
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The path of an output file beside the program, named after the workspace; an existing file is deleted first.
        /// </summary>
        private static string OutputFile(string format, AlmevoPerformanceReview spr)
        {
            // spr.Name fills {0}: with the format "{0}-tags.txt" and a workspace named Case7, the
            // result is Case7-tags.txt in the program's folder.
            string filename = Path.Combine(Application.StartupPath, String.Format(format, spr.Name));
            if (File.Exists(filename))
            {
                // If the file is open elsewhere, Delete throws and RunJob shows the error.
                File.Delete(filename);
            }
            return filename;
        }
    }
}
