/*
 * Sorts reviewed documents into spreadsheet sheets by comparing each tag's coding with its
 * prediction score, and lists score clusters around challenged documents. Analyze stores the
 * performance review and the document set in fields, adds seven worksheets with header rows, then
 * walks every document. For challenged documents it calls PerformClusterAnalysis, which reads the
 * stored document set to find other documents scored close to the challenged one and coded the
 * opposite way. Each non-empty result becomes a row on the Clusters sheet. Every document then
 * gets one row per tag on one of six score-band sheets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using SyviFen;
using static Almevo.ReviewOfReviewers.AlmevoDocuments;

namespace Almevo.ReviewOfReviewers
{
    class ClusterAnalysis
    {
        /// <summary>
        /// Column indices on the Clusters sheet; from CLUSTER_REVIEWDOC_COL onward the row holds
        /// pairs of neighbor ID and score with no fixed end, so it has to stay the last fixed
        /// column.
        /// </summary>
        public static readonly int CLUSTER_VERIFIEDDOC_COL = 0;
        public static readonly int CLUSTER_VERIFIEDDOC_SCORE_COL = 1;
        public static readonly int CLUSTER_TYPE_COL = 2;
        public static readonly int CLUSTER_MODEL_COL = 3;
        public static readonly int CLUSTER_DOCUMENTIDS_COL = 4;
        public static readonly int CLUSTER_REVIEWDOC_COL = 5;

        /// <summary>
        /// Column indices for the score-band sheets; the four groups have equal values, so any
        /// group's constants address the same columns on any of the six band sheets.
        /// </summary>
        public static readonly int FP_CONTROL_NUMBER_COL = 0;
        public static readonly int FP_SCORE_COL = 1;
        public static readonly int FP_MODEL_COL = 2;
        public static readonly int FP_VERIFIED_COL = 3;

        public static readonly int FN_CONTROL_NUMBER_COL = 0;
        public static readonly int FN_SCORE_COL = 1;
        public static readonly int FN_MODEL_COL = 2;
        public static readonly int FN_VERIFIED_COL = 3;

        public static readonly int TP_CONTROL_NUMBER_COL = 0;
        public static readonly int TP_SCORE_COL = 1;
        public static readonly int TP_MODEL_COL = 2;
        public static readonly int TP_VERIFIED_COL = 3;

        public static readonly int TN_CONTROL_NUMBER_COL = 0;
        public static readonly int TN_SCORE_COL = 1;
        public static readonly int TN_MODEL_COL = 2;
        public static readonly int TN_VERIFIED_COL = 3;

        /// <summary>
        /// Set by Analyze and read by PerformClusterAnalysis, so PerformClusterAnalysis only works
        /// after Analyze has stored them.
        /// </summary>
        private AlmevoPerformanceReview spr;
        private ReviewedDocuments srd;

        /// <summary>
        /// Adds sheets to the caller's workbook but does not save it; both references are stored
        /// first because the cluster search reads srd.
        /// </summary>
        public void Analyze(AlmevoPerformanceReview perfRef, ReviewedDocuments docRef, GemBox.Spreadsheet.ExcelFile clusterAnalysisSpreadsheet)
        {
            spr = perfRef;
            srd = docRef;

            // Scores below 0.25 count as low and scores above 0.75 as high; exactly 0.25, exactly
            // 0.75 or anything between falls to a middle sheet. SCORE_RANGE is the inclusive score
            // distance for cluster membership.
            decimal RESPONSIVE_THRESHOLD = 0.25M;
            decimal NONRESPONSIVE_THRESHOLD = 0.75M;
            decimal SCORE_RANGE = 0.01M;

            // Each sheet keeps row 0 for headers, and its row counter is incremented before each
            // write, so data starts at row 1.
            ExcelWorksheet clusterSheet = clusterAnalysisSpreadsheet.Worksheets.Add("Clusters");
            int clusterRow = 0;
            clusterSheet.Cells[clusterRow, CLUSTER_VERIFIEDDOC_COL].Value = "VerifiedDoc";
            clusterSheet.Cells[clusterRow, CLUSTER_VERIFIEDDOC_SCORE_COL].Value = "VerifiedScore";
            clusterSheet.Cells[clusterRow, CLUSTER_TYPE_COL].Value = "Type";
            clusterSheet.Cells[clusterRow, CLUSTER_MODEL_COL].Value = "Tag";
            clusterSheet.Cells[clusterRow, CLUSTER_DOCUMENTIDS_COL].Value = "CluserIDs";
            clusterSheet.Cells[clusterRow, CLUSTER_REVIEWDOC_COL].Value = "DocsInCluster";

            ExcelWorksheet fpSheet = clusterAnalysisSpreadsheet.Worksheets.Add("False Positives");
            
            int fpRow = 0;
            fpSheet.Cells[fpRow, FP_CONTROL_NUMBER_COL].Value = "DocID";
            fpSheet.Cells[fpRow, FP_SCORE_COL].Value = "Score";
            fpSheet.Cells[fpRow, FP_MODEL_COL].Value = "Tag";
            fpSheet.Cells[fpRow, FP_VERIFIED_COL].Value = "Verified";

            ExcelWorksheet fnSheet = clusterAnalysisSpreadsheet.Worksheets.Add("False Negatives");
            
            int fnRow = 0;
            fnSheet.Cells[fnRow, FN_CONTROL_NUMBER_COL].Value = "DocID";
            fnSheet.Cells[fnRow, FN_SCORE_COL].Value = "Score";
            fnSheet.Cells[fnRow, FN_MODEL_COL].Value = "Tag";
            fnSheet.Cells[fnRow, FN_VERIFIED_COL].Value = "Verified";

            ExcelWorksheet tpSheet = clusterAnalysisSpreadsheet.Worksheets.Add("True Positives");
            int tpRow = 0;
            tpSheet.Cells[tpRow, TP_CONTROL_NUMBER_COL].Value = "DocID";
            tpSheet.Cells[tpRow, TP_SCORE_COL].Value = "Score";
            tpSheet.Cells[tpRow, TP_MODEL_COL].Value = "Tag";
            tpSheet.Cells[tpRow, TP_VERIFIED_COL].Value = "Verified";

            ExcelWorksheet tnSheet = clusterAnalysisSpreadsheet.Worksheets.Add("True Negatives");
            int tnRow = 0;
            tnSheet.Cells[tnRow, TN_CONTROL_NUMBER_COL].Value = "DocID";
            tnSheet.Cells[tnRow, TN_SCORE_COL].Value = "Score";
            tnSheet.Cells[tnRow, TN_MODEL_COL].Value = "Tag";
            tnSheet.Cells[tnRow, TN_VERIFIED_COL].Value = "Verified";


            // The middle sheets reuse the TN column constants, which share their values with every
            // other band group.
            ExcelWorksheet mpSheet = clusterAnalysisSpreadsheet.Worksheets.Add("Middle Positives");
            int mpRow = 0;
            mpSheet.Cells[mpRow, TN_CONTROL_NUMBER_COL].Value = "DocID";
            mpSheet.Cells[mpRow, TN_SCORE_COL].Value = "Score";
            mpSheet.Cells[mpRow, TN_MODEL_COL].Value = "Tag";
            mpSheet.Cells[mpRow, TN_VERIFIED_COL].Value = "Verified";

            ExcelWorksheet mnSheet = clusterAnalysisSpreadsheet.Worksheets.Add("Middle Negatives");
            int mnRow = 0;
            mnSheet.Cells[mnRow, TN_CONTROL_NUMBER_COL].Value = "DocID";
            mnSheet.Cells[mnRow, TN_SCORE_COL].Value = "Score";
            mnSheet.Cells[mnRow, TN_MODEL_COL].Value = "Tag";
            mnSheet.Cells[mnRow, TN_VERIFIED_COL].Value = "Verified";


            // Each document gets two passes: the cluster search, only for challenged ones, then
            // the band classification, which runs for every document whatever its status.
            foreach (ReviewedDoc doc in srd.docList)
            {
                // Only REVSTATUS_CODING_CHALLENGED enters the cluster search, while the Verified
                // column below also accepts REVSTATUS_CHALLENGED_CODING_VERIFIED.
                if (doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CODING_CHALLENGED) // Challenged
                {
                    
                    foreach (AlmevoPRTag tag in spr.Tags)
                    {
                        // verifiedDocs is reset for each tag and stays empty when neither branch
                        // runs, which suppresses the Clusters row below.
                        Dictionary<string, decimal> verifiedDocs = new Dictionary<string, decimal>();
                        string falseType = "";
                        // This pass tests PredictedResponsiveIssues by model ID, while the band
                        // pass tests ResponsiveIssues by tag name. A listed tag with a score under
                        // 0.25 is searched for nearby documents not coded responsive (bResponsive
                        // false).
                        if (doc.PredictedResponsiveIssues.Contains(tag.AlmevoModelID))
                        {
                            // False Negative
                            if (doc.PredictedIssuePredictions.ContainsKey(tag.AlmevoModelID))
                            {
                                if (doc.PredictedIssuePredictions[tag.AlmevoModelID] < RESPONSIVE_THRESHOLD)
                                {
                                    falseType = "Responsive";
                                    verifiedDocs = PerformClusterAnalysis(clusterRow, doc.ArtifactID, doc.ControlNumber, tag.AlmevoModelID, tag.Name, doc.PredictedIssuePredictions[tag.AlmevoModelID], SCORE_RANGE, false);
                                }
                            }
                        }
                        else
                        {
                            // A tag outside that list with a score above 0.75 is searched for
                            // nearby documents coded responsive; unlike the branch above, the
                            // score is read here without a ContainsKey check.
                            if (doc.PredictedIssuePredictions[tag.AlmevoModelID] > NONRESPONSIVE_THRESHOLD)
                            {
                                // False Positive
                                falseType = "Not-Responsive";
                                verifiedDocs = PerformClusterAnalysis(clusterRow, doc.ArtifactID, doc.ControlNumber, tag.AlmevoModelID, tag.Name, doc.PredictedIssuePredictions[tag.AlmevoModelID], SCORE_RANGE, true);
                            }
                        }
                        // Example row: challenged doc X at 0.20 with neighbors A at 0.21 and B at
                        // 0.19 gives column 4 "X,A,B" and columns 5 to 8 A, 0.21, B, 0.19, with
                        // pairs in the dictionary's enumeration order.
                        if (verifiedDocs.Count > 0)
                        {
                            // clusterRow advances only when a cluster was found, so Clusters rows
                            // stay contiguous with no blank lines.
                            clusterRow++;
                            clusterSheet.Cells[clusterRow, CLUSTER_VERIFIEDDOC_COL].Value = doc.ControlNumber;
                            clusterSheet.Cells[clusterRow, CLUSTER_VERIFIEDDOC_SCORE_COL].Value = doc.PredictedIssuePredictions[tag.AlmevoModelID];
                            clusterSheet.Cells[clusterRow, CLUSTER_TYPE_COL].Value = falseType;
                            clusterSheet.Cells[clusterRow, CLUSTER_MODEL_COL].Value = tag.Name;

                            string clusterDocs = doc.ControlNumber;
                            // Each neighbor takes two cells, ID then score, so the pointer moves
                            // by two per entry.
                            int ptrCol = CLUSTER_REVIEWDOC_COL;
                            foreach (KeyValuePair<String, decimal> kvp in verifiedDocs)
                            {
                                clusterSheet.Cells[clusterRow, ptrCol].Value = kvp.Key;
                                clusterSheet.Cells[clusterRow, ptrCol+1].Value = kvp.Value;
                                ptrCol = ptrCol + 2;
                                // The ID list starts with the challenged document's own control
                                // number, followed by its neighbors.
                                clusterDocs = string.Format("{0},{1}", clusterDocs, kvp.Key);
                            }
                            clusterSheet.Cells[clusterRow, CLUSTER_DOCUMENTIDS_COL].Value = clusterDocs;
                        }
                    }
                }
                    // Band pass: for each tag exactly one of six sheets gets a row, chosen by
                    // whether the tag name is in ResponsiveIssues and where the score falls
                    // against the two thresholds.
                    foreach (AlmevoPRTag tag in spr.Tags)
                {
                    if (doc.ResponsiveIssues.Contains(tag.Name))
                    {
                        // Coded responsive with a score under 0.25 (e.g. 0.10) goes to fpSheet.
                        if (doc.PredictedIssuePredictions[tag.AlmevoModelID] < RESPONSIVE_THRESHOLD)
                        {
                            // False Negative
                            fpRow++;
                            fpSheet.Cells[fpRow, FP_CONTROL_NUMBER_COL].Value = doc.ControlNumber;
                            fpSheet.Cells[fpRow, FP_SCORE_COL].Value = doc.PredictedIssuePredictions[tag.AlmevoModelID];
                            fpSheet.Cells[fpRow, FP_MODEL_COL].Value = tag.Name;
                            // Verified is set to Yes only for the two challenged statuses; for
                            // other statuses the cell is left blank.
                            if ((doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CODING_CHALLENGED) || (doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CHALLENGED_CODING_VERIFIED))
                                fpSheet.Cells[fpRow, FP_VERIFIED_COL].Value = "Yes";
                        }
                        else
                        {
                            // Coded responsive: a score above 0.75 goes to tpSheet, and 0.25 to
                            // 0.75 inclusive goes to mpSheet; e.g. 0.50 lands in mpSheet.
                            if (doc.PredictedIssuePredictions[tag.AlmevoModelID] > NONRESPONSIVE_THRESHOLD)
                            {
                                // True Positive
                                tpRow++;
                                tpSheet.Cells[tpRow, TP_CONTROL_NUMBER_COL].Value = doc.ControlNumber;
                                tpSheet.Cells[tpRow, TP_SCORE_COL].Value = doc.PredictedIssuePredictions[tag.AlmevoModelID];
                                tpSheet.Cells[tpRow, TP_MODEL_COL].Value = tag.Name;
                                if ((doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CODING_CHALLENGED) || (doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CHALLENGED_CODING_VERIFIED))
                                    tpSheet.Cells[tpRow, TP_VERIFIED_COL].Value = "Yes";
                            }
                            else
                            {
                                // Center Positive
                                mpRow++;
                                mpSheet.Cells[mpRow, TP_CONTROL_NUMBER_COL].Value = doc.ControlNumber;
                                mpSheet.Cells[mpRow, TP_SCORE_COL].Value = doc.PredictedIssuePredictions[tag.AlmevoModelID];
                                mpSheet.Cells[mpRow, TP_MODEL_COL].Value = tag.Name;
                                if ((doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CODING_CHALLENGED) || (doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CHALLENGED_CODING_VERIFIED))
                                    mpSheet.Cells[mpRow, TP_VERIFIED_COL].Value = "Yes";
                            }
                        }
                    }
                    else
                    {
                        // Not coded responsive: a score above 0.75 goes to fnSheet, below 0.25 to
                        // tnSheet, and 0.25 to 0.75 inclusive to mnSheet.
                        if (doc.PredictedIssuePredictions[tag.AlmevoModelID] > NONRESPONSIVE_THRESHOLD)
                        {
                            // False Positive
                            fnRow++;
                            fnSheet.Cells[fnRow, FP_CONTROL_NUMBER_COL].Value = doc.ControlNumber;
                            fnSheet.Cells[fnRow, FP_SCORE_COL].Value = doc.PredictedIssuePredictions[tag.AlmevoModelID];
                            fnSheet.Cells[fnRow, FP_MODEL_COL].Value = tag.Name;
                            if ((doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CODING_CHALLENGED) || (doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CHALLENGED_CODING_VERIFIED))
                                fnSheet.Cells[fnRow, FN_VERIFIED_COL].Value = "Yes";
                        }
                        else
                        {
                            if (doc.PredictedIssuePredictions[tag.AlmevoModelID] < RESPONSIVE_THRESHOLD)
                            {
                                // True Negative
                                tnRow++;
                                tnSheet.Cells[tnRow, TN_CONTROL_NUMBER_COL].Value = doc.ControlNumber;
                                tnSheet.Cells[tnRow, TN_SCORE_COL].Value = doc.PredictedIssuePredictions[tag.AlmevoModelID];
                                tnSheet.Cells[tnRow, TN_MODEL_COL].Value = tag.Name;
                                if ((doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CODING_CHALLENGED) || (doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CHALLENGED_CODING_VERIFIED))
                                    tnSheet.Cells[tnRow, TN_VERIFIED_COL].Value = "Yes";
                            }
                            else
                            {
                                mnRow++;
                                mnSheet.Cells[mnRow, TP_CONTROL_NUMBER_COL].Value = doc.ControlNumber;
                                mnSheet.Cells[mnRow, TP_SCORE_COL].Value = doc.PredictedIssuePredictions[tag.AlmevoModelID];
                                mnSheet.Cells[mnRow, TP_MODEL_COL].Value = tag.Name;
                                if ((doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CODING_CHALLENGED) || (doc.AlmevoReviewStatus == AlmevoEnums.ALMEVO_REVIEW_STATUS.REVSTATUS_CHALLENGED_CODING_VERIFIED))
                                    mnSheet.Cells[mnRow, TP_VERIFIED_COL].Value = "Yes";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the stored document set for documents whose score for almevoModelID lies within
        /// scoreRange of predictedIssuePredictions, inclusive at both ends. When bResponsive is
        /// true it keeps those coded responsive for almevoModelName, and when false those not
        /// coded. It returns control number mapped to score. E.g. 0.80 with range 0.01 admits 0.79
        /// to 0.81, but 0.815 is out.
        /// </summary>
        private Dictionary<string, decimal> PerformClusterAnalysis(int row, int artifactID, string controlNumber, string almevoModelID, string almevoModelName, decimal predictedIssuePredictions, decimal scoreRange, bool bResponsive)
        {
            Dictionary<string, decimal> retClusterDocs = new Dictionary<string, decimal>();

            foreach (ReviewedDoc doc in srd.docList)
            {
                // Matching on control number also skips any other document that shares the
                // challenged document's number.
                if (doc.ControlNumber != controlNumber)
                {
                    decimal docIssuePrediction = doc.PredictedIssuePredictions[almevoModelID];
                    if (Math.Abs(predictedIssuePredictions - docIssuePrediction) <= scoreRange)
                    {
                        if (bResponsive)
                        {
                            if (doc.ResponsiveIssues.Contains(almevoModelName))
                            {
                                // Dictionary.Add throws ArgumentException if two matching
                                // documents share a control number.
                                retClusterDocs.Add(doc.ControlNumber, docIssuePrediction);
                            }
                        }
                        else
                        {
                            if (!doc.ResponsiveIssues.Contains(almevoModelName))
                            {
                                retClusterDocs.Add(doc.ControlNumber, docIssuePrediction);
                            }
                        }
                    }
                }
            }
            return retClusterDocs;
        }
    }
}
