/*
 * Finds groups of documents whose predicted tag scores are nearly the same but whose reviewer
 * coding differs, and writes each group to a spreadsheet worksheet. performConsistencyCheck turns
 * the reviewed documents into per-tag pairs of coded responsiveness and predicted score.
 * getInconsistentReviewClusters then walks the documents, asks CheckForInconsistentReview for each
 * unvisited document's close neighbours, and hands any non-empty group to SetConsistencyGroup,
 * which appends a cluster to doc_Clusters. SetExcelConsistencyReport renders every collected
 * cluster as a worksheet, reading spr, so it depends on performConsistencyCheck having set that
 * field first. getCheckReviewConsistency follows the same grouping walk but writes sheets straight
 * into a new workbook through SaveConsistencyGroup and saves it beside the executable.
 */
using System;
using System.Collections.Generic;
using static Almevo.ReviewOfReviewers.AlmevoDocuments;
using GemBox.Spreadsheet;
using System.IO;
using System.Windows.Forms;
using SyviFen;

namespace Almevo.ReviewOfReviewers
{
    class ConsistencyCheck
    {
        /// <summary>
        /// Clusters from the last run, in the order they were found. The list is recreated at the
        /// start of performConsistencyCheck, and its count supplies the number in each new
        /// cluster's name.
        /// </summary>
        public List<NorviriaConsistencyCluster> doc_Clusters { get; set; }

        /// <summary>
        /// Review whose Tags define the tag columns and whose Name forms the saved file name. It is
        /// set by performConsistencyCheck.
        /// </summary>
        private AlmevoPerformanceReview spr;
        /// <summary>
        /// Reviewed documents of the last run; they are read only inside performConsistencyCheck.
        /// </summary>
        private ReviewedDocuments srd;

        /// <summary>
        /// Builds per-document, per-tag scores, groups inconsistent documents into doc_Clusters and
        /// adds one worksheet per cluster to clusterAnalysisSpreadsheet without saving it.
        /// threshold splits a predicted score into responsive or not for the status columns.
        /// consistency_per_tag_threshold is scaled by the tag count into the largest summed
        /// distance at which two documents count as neighbours.
        /// </summary>
        public void performConsistencyCheck(AlmevoPerformanceReview perfRef, ReviewedDocuments docRef, GemBox.Spreadsheet.ExcelFile clusterAnalysisSpreadsheet, decimal threshold = 0.6M, decimal consistency_per_tag_threshold = 0.01M)
        {
            spr = perfRef;
            srd = docRef;
            doc_Clusters = new List<NorviriaConsistencyCluster>();

            // Scaling by tag count keeps the allowance per tag fixed as tags are added. With the
            // default 0.01 and 5 tags, documents whose predicted scores differ by 0.05 in total
            // across all tags still count as close.
            decimal consistency_threshold = consistency_per_tag_threshold * spr.Tags.Count;

            Dictionary<string, string> tags = new Dictionary<string, string>();
            foreach (AlmevoPRTag tag in spr.Tags)
            {
                // Maps model ID to tag name; Add throws if two tags share a model ID.
                tags.Add(tag.AlmevoModelID, tag.Name);
            }

            // docs maps a control number to a map from tag name to (coded responsive 0 or 1,
            // predicted score). Every document gets an entry for every tag, so later lookups by
            // tag name always find one.
            Dictionary<string, Dictionary<string, Tuple<int, decimal>>> docs = new Dictionary<string, Dictionary<string, Tuple<int, decimal>>>();
            Dictionary<string, string> doc_review_status = new Dictionary<string, string>();
            foreach (ReviewedDoc doc in srd.docList)
            {
                Dictionary<string, Tuple<int, decimal>> tag_responsiveness_values = new Dictionary<string, Tuple<int, decimal>>();
                foreach (KeyValuePair<string, string> tag in tags)
                {
                    int responsive_coding = 0;
                    // Coding is matched by tag name, while the prediction below is looked up by
                    // model ID.
                    if (doc.ResponsiveIssues.Contains(tag.Value))
                    {
                        responsive_coding = 1;
                    }

                    // A tag with no stored prediction scores 0. That counts as non-responsive for
                    // any positive threshold and adds the other document's full score for that tag
                    // to a distance.
                    decimal responsive_prediction = 0.0M;
                    if (doc.PredictedIssuePredictions.ContainsKey(tag.Key))
                    {
                        responsive_prediction = doc.PredictedIssuePredictions[tag.Key];
                    }

                    Tuple<int, decimal> tag_scores = new Tuple<int, decimal>(responsive_coding, responsive_prediction);

                    // Add throws if two tags share a name, since the inner map is keyed by name.
                    tag_responsiveness_values.Add(tag.Value, tag_scores);
                }
                // Add throws on a repeated control number, which aborts the whole check.
                docs.Add(doc.ControlNumber, tag_responsiveness_values);

                doc_review_status.Add(doc.ControlNumber, getAlmevoReviewStatus(doc.AlmevoReviewStatus));
            }

            // Grouping must run before the report, which only renders what is already in
            // doc_Clusters.
            getInconsistentReviewClusters(docs, doc_review_status, tags, threshold, consistency_threshold);
            SetExcelConsistencyReport(clusterAnalysisSpreadsheet);
        }

        /// <summary>
        /// Converts a stored review status number to its display text. A number matching none of
        /// the listed statuses yields an empty string, shown later as a blank status.
        /// </summary>
        private string getAlmevoReviewStatus(int review_status)
        {
            string decoded_status = string.Empty;
            switch (review_status)
            {
                case (int)AlmevoReviewStatus.Not_Processed:
                    decoded_status = "Not Processed";
                    break;
                case (int)AlmevoReviewStatus.Selected_for_Review:
                    decoded_status = "Selected for Review";
                    break;
                case (int)AlmevoReviewStatus.Review_In_Process:
                    decoded_status = "Review In Process";
                    break;
                case (int)AlmevoReviewStatus.Reviewed:
                    decoded_status = "Reviewed";
                    break;
                case (int)AlmevoReviewStatus.Selected_for_Verification:
                    decoded_status = "Selected for Verification";
                    break;
                case (int)AlmevoReviewStatus.Verification_In_Process:
                    decoded_status = "Verification In Process";
                    break;
                case (int)AlmevoReviewStatus.Verified:
                    decoded_status = "Verified";
                    break;
                case (int)AlmevoReviewStatus.Overturned:
                    decoded_status = "Overturned";
                    break;
                case (int)AlmevoReviewStatus.Predicted:
                    decoded_status = "Predicted";
                    break;
                case (int)AlmevoReviewStatus.PredictionFinalized:
                    decoded_status = "Prediction Finalized";
                    break;

            }
            return decoded_status;
        }

        /// <summary>
        /// Visits documents in dictionary enumeration order, so the clusters found depend on that
        /// order. A document becomes the key of a group only if no earlier group has taken it as a
        /// member. Members are excluded only from being keys: CheckForInconsistentReview still
        /// compares against all documents, so one document can appear in several clusters.
        /// </summary>
        private void getInconsistentReviewClusters(Dictionary<string, Dictionary<string, Tuple<int, decimal>>> docs, Dictionary<string, string> doc_review_status, 
            Dictionary<string, string> tags, decimal threshold, decimal consistency_threshold)
        {
            try
            {
                string key_doc_id = string.Empty;

                List<string> processed_docs = new List<string>();

                if (docs.Count > 0)
                {
                    foreach (KeyValuePair<string, Dictionary<string, Tuple<int, decimal>>> doc in docs)
                    {
                        key_doc_id = doc.Key;

                        // The key document itself is never added to processed_docs, but the
                        // forward walk never returns to it.
                        if (!processed_docs.Contains(key_doc_id))
                        {
                            Dictionary<string, Tuple<int, decimal>> tag_scores = doc.Value;
                            Dictionary<string, decimal> group_docs = CheckForInconsistentReview(key_doc_id, tag_scores,
                                docs, tags, consistency_threshold);

                            // An empty result means no close neighbour was coded differently. In
                            // that case no cluster is made and those neighbours stay eligible as
                            // keys.
                            if (group_docs.Count > 0)
                            {
                                foreach (KeyValuePair<string, decimal> group_doc in group_docs)
                                {
                                    if (!processed_docs.Contains(group_doc.Key))
                                    {
                                        processed_docs.Add(group_doc.Key);
                                    }
                                }

                                SetConsistencyGroup(docs, doc_review_status, tags, threshold, group_docs, key_doc_id);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure, such as a duplicate key or a missing entry, is rethrown as a new
                // Exception that carries only the original message text.
                throw new Exception(string.Format("Error loading document for verification: {0}", exc.Message));
            }
        }

        /// <summary>
        /// Runs the same grouping walk as getInconsistentReviewClusters, but writes each group
        /// straight to a worksheet. The new workbook is named after the review and saved in the
        /// application's startup folder.
        /// </summary>
        private void getCheckReviewConsistency(Dictionary<string, Dictionary<string, Tuple<int, decimal>>> docs, Dictionary<string, string> doc_review_status, 
            Dictionary<string, string> tags, decimal threshold, decimal consistency_threshold)
        {
            try
            {
                string key_doc_id = string.Empty;

                ExcelFile xloutFile = new ExcelFile();
                string xloutFilename = Path.Combine(Application.StartupPath, String.Format("consistencyCheck-{0}.xlsx", spr.Name));
                // An existing file is deleted before any grouping. If no group is found, or there
                // are no documents, the old report is removed and nothing replaces it.
                if (File.Exists(xloutFilename))
                {
                    File.Delete(xloutFilename);
                }

                List<string> processed_docs = new List<string>();

                if (docs.Count > 0)
                {
                    foreach (KeyValuePair<string, Dictionary<string, Tuple<int, decimal>>> doc in docs)
                    {
                        key_doc_id = doc.Key;

                        if (!processed_docs.Contains(key_doc_id))
                        {
                            Dictionary<string, Tuple<int, decimal>> tag_scores = doc.Value;
                            Dictionary<string, decimal> group_docs = CheckForInconsistentReview(key_doc_id, tag_scores,
                                docs, tags, consistency_threshold);

                            if (group_docs.Count > 0)
                            {
                                foreach (KeyValuePair<string, decimal> group_doc in group_docs)
                                {
                                    if (!processed_docs.Contains(group_doc.Key))
                                    {
                                        processed_docs.Add(group_doc.Key);
                                    }
                                }

                                SaveConsistencyGroup(xloutFile, docs, doc_review_status, tags, threshold, group_docs, key_doc_id);
                            }
                        }
                    }

                    // Saving only when a sheet exists means no empty workbook is written.
                    if (xloutFile.Worksheets.Count > 0)
                    {
                        xloutFile.Save(xloutFilename);
                    }
                }
            }
            catch (Exception exc)
            {
                throw new Exception(string.Format("Error loading document for verification: {0}", exc.Message));
            }
        }

        /// <summary>
        /// Collects every other document whose summed absolute difference in predicted scores from
        /// the key document is at most consistency_threshold, mapped to that distance. The group is
        /// returned only if at least one of those neighbours has a coding string different from the
        /// key's. Otherwise an empty map comes back, even when close neighbours exist.
        /// </summary>
        private Dictionary<string, decimal> CheckForInconsistentReview(string key_docID, Dictionary<string, Tuple<int, decimal>> doc_scores,
            Dictionary<string, Dictionary<string, Tuple<int, decimal>>> docs, Dictionary<string, string> tags, decimal consistency_threshold)
        {
            Dictionary<string, decimal> distance_scores = new Dictionary<string, decimal>();
  
            string key_doc_coding = getResponsiveCoding(tags, doc_scores);

            // key_tags holds the key document's predicted score per tag name, in tags order.
            Dictionary<string, decimal> key_tags = new Dictionary<string, decimal>();
            bool mark_research = false;

            foreach (KeyValuePair<string, string> tag in tags)
            {
                foreach (KeyValuePair<string, Tuple<int, decimal>> score in doc_scores)
                {
                    if (tag.Value == score.Key)
                    {
                        key_tags.Add(score.Key, score.Value.Item2);
                    }
                }
            }

            // With two tags and a threshold of 0.02, take a key scoring A 0.90, B 0.10 and a
            // document scoring A 0.89, B 0.105. Their distance is 0.01 + 0.005 = 0.015, so the
            // document joins the group. The comparison is inclusive, so a distance of exactly 0.02
            // also joins.
            foreach (KeyValuePair<string, Dictionary<string, Tuple<int, decimal>>> doc in docs)
            {
                if (doc.Key != key_docID)
                {
                    decimal distance = 0.0M;
                    foreach (KeyValuePair<string,decimal> key_score in key_tags)
                    {
                        foreach (KeyValuePair <string, Tuple<int,decimal>> score in doc.Value)
                        {
                            if (key_score.Key == score.Key)
                            {
                                distance = distance + Math.Abs(key_score.Value - score.Value.Item2);
                            }
                        }
                    }

                    if (distance <= consistency_threshold)
                    {
                        string responsive_coding = getResponsiveCoding(tags, doc.Value);
                        // Codings are compared as whole strings built in the same tags order, so
                        // any difference in the set of responsive tags makes them unequal.
                        if (key_doc_coding != responsive_coding)
                        {
                            mark_research = true;
                        }

                        // Neighbours coded the same as the key are kept too, so a returned group
                        // shows both agreeing and disagreeing documents.
                        distance_scores.Add(doc.Key, distance);
                    }
                }
            }

            if (!mark_research)
            {
                distance_scores = new Dictionary<string, decimal>();
            }
            return distance_scores;
        }

        /// <summary>
        /// Builds one NorviriaConsistencyCluster from a key document and its neighbours and appends
        /// it to doc_Clusters. The name uses the current cluster count, so the first cluster is
        /// named Cluster 1.
        /// </summary>
        private void SetConsistencyGroup(Dictionary<string, Dictionary<string, Tuple<int, decimal>>> docs, Dictionary<string, string> doc_review_status,
            Dictionary<string, string> tags, decimal threshold, Dictionary<string, decimal> group_docs, string key_doc_id)
        {
            NorviriaConsistencyCluster cluster = new NorviriaConsistencyCluster();
            foreach (KeyValuePair<string, Dictionary<string, Tuple<int, decimal>>> doc in docs)
            {
                if (doc.Key == key_doc_id)
                {
                    cluster.ClusterName = String.Format("Cluster {0}", doc_Clusters.Count + 1);
                    cluster.KeyDocument.DocumentID = key_doc_id;
                    cluster.KeyDocument.Distance = 0.0;
                    cluster.KeyDocument.ResponsiveCoding = getResponsiveCoding(tags, doc.Value);
                    if (doc_review_status.ContainsKey(key_doc_id))
                    {
                        cluster.KeyDocument.ReviewStatus = doc_review_status[key_doc_id];
                    }

                    // Tag scores follow tags order. Each holds the model ID, name, coding, score
                    // and a tn, fn, fp or tp status judged against threshold.
                    foreach (KeyValuePair<string, string> tag in tags)
                    {
                        foreach (KeyValuePair<string, Tuple<int, decimal>> score in doc.Value)
                        {
                            if (tag.Value == score.Key)
                            {
                                int responsive = score.Value.Item1;
                                decimal tscore = score.Value.Item2;

                                string status = GetTagResponsiveStatus(responsive, tscore, threshold);
                                cluster.KeyDocument.TagScores.Add(new NorviriaTagPrediction(tag.Key, tag.Value, responsive, (double)tscore, status));
                            }
                        }
                    }

                    break;
                }
            }

            // Neighbours are ordered by distance through sortable strings. The distance times
            // 10000, truncated and zero-padded to five digits, prefixes the document ID, so 0.015
            // for DOC1 becomes 00150:DOC1. This order holds for distances below 10, and equal
            // truncated distances fall back to ordering by ID.
            List<string> sorted_scores = new List<string>();
            foreach (KeyValuePair<string, decimal> score in group_docs)
            {
                sorted_scores.Add(String.Format("{0}:{1}", ((int)(score.Value * 10000.0M)).ToString("00000"), score.Key));
            }
            sorted_scores.Sort();

            string group_doc_id;
            foreach (string so in sorted_scores)
            {
                // The ID is taken as the text between the first and second colon, so the docs
                // lookup needs control numbers without colons.
                string[] scospl = so.Split(':');
                group_doc_id = scospl[1];

                Dictionary<string, Tuple<int, decimal>> tscores = docs[group_doc_id];
                // CheckForInconsistentReview never puts the key into group_docs, so this check
                // only upholds that rule.
                if (group_doc_id != key_doc_id)
                {
                    NorviriaConsistencyDoc rdoc = new NorviriaConsistencyDoc();
                    rdoc.DocumentID = group_doc_id;
                    rdoc.Distance = (double)group_docs[group_doc_id];
                    rdoc.ResponsiveCoding = getResponsiveCoding(tags, tscores);
                    if (doc_review_status.ContainsKey(key_doc_id))
                    {
                        rdoc.ReviewStatus = doc_review_status[group_doc_id];
                    }

                    foreach (KeyValuePair<string, string> tag in tags)
                    {
                        foreach (KeyValuePair<string, Tuple<int, decimal>> score in tscores)
                        {
                            if (tag.Value == score.Key)
                            {
                                int responsive = score.Value.Item1;
                                decimal tscore = score.Value.Item2;

                                string status = GetTagResponsiveStatus(responsive, tscore, threshold);
                                rdoc.TagScores.Add(new NorviriaTagPrediction(tag.Key, tag.Value, responsive, (double)tscore, status));
                            }
                        }
                    }

                    cluster.Documents.Add(rdoc);
                }
            }

            doc_Clusters.Add(cluster);

        }

        /// <summary>
        /// Adds one worksheet per cluster to the given workbook. Row 0 holds merged tag names, row
        /// 1 the column headings, row 2 the key document, and rows from 4 the neighbours in their
        /// sorted order.
        /// </summary>
        private void SetExcelConsistencyReport(GemBox.Spreadsheet.ExcelFile xloutFile)
        {
            // Fixed columns for document ID, distance, coding and review status, in that order of
            // index.
            int cDocId = 0;
            int cDistance = 1;
            int cCoding = 2;
            int cStatus = 3;
            int cDocStart = 4;  // first column for tags

            try
            {
                if (doc_Clusters.Count > 0)
                {
                    foreach (NorviriaConsistencyCluster cluster in doc_Clusters)
                    {
                        // Worksheet names come from the cluster names: Cluster 1, Cluster 2 and so
                        // on.
                        ExcelWorksheet ws = xloutFile.Worksheets.Add(cluster.ClusterName);
                        ws.Cells[1, cDocId].Value = "Document Id";
                        ws.Cells[1, cDistance].Value = "Distance";
                        ws.Cells[1, cStatus].Value = "Status";
                        ws.Cells[1, cCoding].Value = "Responsive Coding";
                        ws.Cells.GetSubrangeAbsolute(1, 0, 1, cStatus).Style.Borders.SetBorders(MultipleBorders.Outside, SpreadsheetColor.FromName(ColorName.Black), LineStyle.Thin);
                        ws.Cells.GetSubrangeAbsolute(1, 0, 1, cStatus).Style.FillPattern.SetPattern(FillPatternStyle.Solid, SpreadsheetColor.FromArgb(234, 234, 234), SpreadsheetColor.FromName(ColorName.Black));

                        int tag_index = 0;
                        foreach (AlmevoPRTag tag in spr.Tags)
                        {
                            tag_index++;
                            // Tag n's block starts at column 4 × n and spans three columns. Tag 1
                            // uses columns 4 to 6 and tag 2 uses columns 8 to 10, leaving one
                            // empty column between blocks.
                            int iDoc = cDocStart * tag_index;
                            ws.Cells[0, iDoc].Value = tag.Name;
                            CellRange cr1 = ws.Cells.GetSubrangeAbsolute(0, iDoc, 0, iDoc + 2);
                            cr1.Merged = true;
                            cr1.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                            cr1.Style.Borders.SetBorders(MultipleBorders.Outside, SpreadsheetColor.FromName(ColorName.Black), LineStyle.Thin);
                            cr1.Style.FillPattern.SetPattern(FillPatternStyle.Solid, SpreadsheetColor.FromArgb(234, 234, 234), SpreadsheetColor.FromName(ColorName.Black));

                            ws.Cells[1, iDoc].Value = "Resp";
                            ws.Cells[1, iDoc + 1].Value = "Score";
                            ws.Cells[1, iDoc + 2].Value = "Status";
                            CellRange cr2 = ws.Cells.GetSubrangeAbsolute(1, iDoc, 1, iDoc + 2);
                            cr2.Style.Borders.SetBorders(MultipleBorders.Outside, SpreadsheetColor.FromName(ColorName.Black), LineStyle.Thin);
                            cr2.Style.FillPattern.SetPattern(FillPatternStyle.Solid, SpreadsheetColor.FromArgb(234, 234, 234), SpreadsheetColor.FromName(ColorName.Black));
                        }

                        int wsRow = 2;

                        ws.Cells[wsRow, cDocId].Value = cluster.KeyDocument.DocumentID;
                        ws.Cells[wsRow, cDistance].Value = 0;
                        ws.Cells[wsRow, cStatus].Value = cluster.KeyDocument.ReviewStatus;
                        ws.Cells[wsRow, cCoding].Value = cluster.KeyDocument.ResponsiveCoding;

                        tag_index = 0;
                        // Here tag_index advances only when a stored score's TagID equals the tag
                        // name. Values therefore land under the right heading only if every tag in
                        // spr.Tags finds a match; a tag with no match shifts all later tags one
                        // block to the left.
                        foreach (AlmevoPRTag tag in spr.Tags)
                        {
                            foreach (NorviriaTagPrediction score in cluster.KeyDocument.TagScores)
                            {
                                if (tag.Name == score.TagID)
                                {
                                    tag_index++;
                                    int iDoc = cDocStart * tag_index;
                                    ws.Cells[wsRow, iDoc].Value = score.Responsive;
                                    ws.Cells[wsRow, iDoc + 1].Value = score.Score;
                                    string status = score.Status;
                                    ws.Cells[wsRow, iDoc + 2].Value = status;
                                    // Statuses starting with f are fn and fp, the cases where
                                    // coding and prediction disagree, and those cells are filled
                                    // red.
                                    if (status.StartsWith("f"))
                                    {
                                        highlightCell(ws, wsRow, iDoc + 2);
                                    }
                                }
                            }
                        }

                        // Row 3 is left empty between the key document and its neighbours.
                        wsRow = 4;

                        foreach (NorviriaConsistencyDoc doc in cluster.Documents)
                        {
                            ws.Cells[wsRow, cDocId].Value = doc.DocumentID;
                            ws.Cells[wsRow, cDistance].Value = doc.Distance;
                            ws.Cells[wsRow, cStatus].Value = doc.ReviewStatus;
                            ws.Cells[wsRow, cCoding].Value = doc.ResponsiveCoding;

                            tag_index = 0;
                            foreach (AlmevoPRTag tag in spr.Tags)
                            {
                                foreach (NorviriaTagPrediction score in doc.TagScores)
                                {
                                    if (tag.Name == score.TagID)
                                    {
                                        tag_index++;
                                        int iDoc = cDocStart * tag_index;
                                        ws.Cells[wsRow, iDoc].Value = score.Responsive;
                                        ws.Cells[wsRow, iDoc + 1].Value = score.Score;
                                        string status = score.Status;
                                        ws.Cells[wsRow, iDoc + 2].Value = status;
                                        if (status.StartsWith("f"))
                                        {
                                            highlightCell(ws, wsRow, iDoc + 2);
                                        }
                                    }
                                }
                            }

                            wsRow = wsRow + 1;
                        }

                        // Only the ID, coding and status columns are auto-fitted; distance and tag
                        // columns keep their default width.
                        ws.Columns[cDocId].AutoFit();
                        ws.Columns[cCoding].AutoFit();
                        ws.Columns[cStatus].AutoFit();

                    }
                }
            }
            catch (Exception exc)
            {
                // Failures are rethrown as a new Exception carrying only the original message
                // text.
                throw new Exception(string.Format("Error loading cluster data to Excel file: {0}", exc.Message));
            }
        }

        /// <summary>
        /// Writes one group directly to a new worksheet of xloutFile, using the same layout as
        /// SetExcelConsistencyReport. Statuses are computed here from the raw scores, and the tag
        /// headings show the model IDs from tags rather than tag names.
        /// </summary>
        private void SaveConsistencyGroup(GemBox.Spreadsheet.ExcelFile xloutFile, Dictionary<string, Dictionary<string, Tuple<int, decimal>>> docs, Dictionary<string, string> doc_review_status,
            Dictionary<string, string> tags, decimal threshold, Dictionary<string, decimal> group_docs, string key_doc_id)
        {
            int cDocId = 0;
            int cDistance = 1;
            int cCoding = 2;
            int cStatus = 3;
            int cDocStart = 4;  // first column for tags

            // The sheet number follows the workbook's current sheet count, so any sheets already
            // present shift the numbering.
            ExcelWorksheet ws = xloutFile.Worksheets.Add(String.Format("Cluster {0}", xloutFile.Worksheets.Count + 1));
            ws.Cells[1, cDocId].Value = "Document Id";
            ws.Cells[1, cDistance].Value = "Distance";
            ws.Cells[1, cStatus].Value = "Status";
            ws.Cells[1, cCoding].Value = "Responsive Coding";
            ws.Cells.GetSubrangeAbsolute(1, 0, 1, cStatus).Style.Borders.SetBorders(MultipleBorders.Outside, SpreadsheetColor.FromName(ColorName.Black), LineStyle.Thin);
            ws.Cells.GetSubrangeAbsolute(1, 0, 1, cStatus).Style.FillPattern.SetPattern(FillPatternStyle.Solid, SpreadsheetColor.FromArgb(234, 234, 234), SpreadsheetColor.FromName(ColorName.Black));

            int tag_index = 0;
            foreach (KeyValuePair<string, string> tag in tags)
            {
                tag_index++;
                int iDoc = cDocStart * tag_index;
                ws.Cells[0, iDoc].Value = tag.Key;
                CellRange cr1 = ws.Cells.GetSubrangeAbsolute(0, iDoc, 0, iDoc + 2);
                cr1.Merged = true;
                cr1.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                cr1.Style.Borders.SetBorders(MultipleBorders.Outside, SpreadsheetColor.FromName(ColorName.Black), LineStyle.Thin);
                cr1.Style.FillPattern.SetPattern(FillPatternStyle.Solid, SpreadsheetColor.FromArgb(234, 234, 234), SpreadsheetColor.FromName(ColorName.Black));

                ws.Cells[1, iDoc].Value = "Resp";
                ws.Cells[1, iDoc + 1].Value = "Score";
                ws.Cells[1, iDoc + 2].Value = "Status";
                CellRange cr2 = ws.Cells.GetSubrangeAbsolute(1, iDoc, 1, iDoc + 2);
                cr2.Style.Borders.SetBorders(MultipleBorders.Outside, SpreadsheetColor.FromName(ColorName.Black), LineStyle.Thin);
                cr2.Style.FillPattern.SetPattern(FillPatternStyle.Solid, SpreadsheetColor.FromArgb(234, 234, 234), SpreadsheetColor.FromName(ColorName.Black));
            }

            int wsRow = 2;
            foreach (KeyValuePair<string, Dictionary<string, Tuple<int, decimal>>> doc in docs)
            {
                if (doc.Key == key_doc_id)
                {
                    ws.Cells[wsRow, cDocId].Value = key_doc_id;
                    ws.Cells[wsRow, cDistance].Value = 0;
                    if (doc_review_status.ContainsKey(key_doc_id))
                    {
                        ws.Cells[wsRow, cStatus].Value = doc_review_status[key_doc_id];
                    }
                    ws.Cells[wsRow, cCoding].Value = getResponsiveCoding(tags, doc.Value);
                    tag_index = 0;
                    foreach (KeyValuePair<string, string> tag in tags)
                    {
                        foreach (KeyValuePair<string, Tuple<int, decimal>> score in doc.Value)
                        {
                            if (tag.Value == score.Key)
                            {
                                // tag_index counts matched scores. Every document's map has an
                                // entry for every tag name, so the blocks line up with the
                                // headings.
                                tag_index++;
                                int iDoc = cDocStart * tag_index;
                                int responsive = score.Value.Item1;
                                decimal tscore = score.Value.Item2;
                                ws.Cells[wsRow, iDoc].Value = responsive;
                                ws.Cells[wsRow, iDoc + 1].Value = tscore;
                                string status = GetTagResponsiveStatus(responsive, tscore, threshold);
                                ws.Cells[wsRow, iDoc + 2].Value = status;
                                if (status.StartsWith("f"))
                                {
                                    highlightCell(ws, wsRow, iDoc + 2);
                                }
                            }
                        }
                    }

                    break;
                }
            }

            List<string> sorted_scores = new List<string>();
            foreach (KeyValuePair<string, decimal> score in group_docs)
            {
                sorted_scores.Add(String.Format("{0}:{1}", ((int)(score.Value * 10000.0M)).ToString("00000"), score.Key));
            }
            sorted_scores.Sort();

            string group_doc_id;
            // Rows from 4 hold the neighbours in ascending distance, ordered the same way as in
            // SetConsistencyGroup.
            wsRow = 4;
            foreach (string so in sorted_scores)
            {
                string[] scospl = so.Split(':');
                group_doc_id = scospl[1];

                Dictionary<string, Tuple<int, decimal>> tscores = docs[group_doc_id];
                if (group_doc_id != key_doc_id)
                {
                    ws.Cells[wsRow, cDocId].Value = group_doc_id;
                    ws.Cells[wsRow, cDistance].Value = group_docs[group_doc_id];
                    if (doc_review_status.ContainsKey(group_doc_id))
                    {
                        ws.Cells[wsRow, cStatus].Value = doc_review_status[group_doc_id];
                    }
                    ws.Cells[wsRow, cCoding].Value = getResponsiveCoding(tags, tscores);
                    tag_index = 0;
                    foreach (KeyValuePair<string, string> tag in tags)
                    {
                        foreach (KeyValuePair<string, Tuple<int, decimal>> score in tscores)
                        {
                            if (tag.Value == score.Key)
                            {
                                tag_index++;
                                int iDoc = cDocStart * tag_index;
                                int responsive = score.Value.Item1;
                                decimal tscore = score.Value.Item2;
                                ws.Cells[wsRow, iDoc].Value = responsive;
                                ws.Cells[wsRow, iDoc + 1].Value = tscore;
                                string status = GetTagResponsiveStatus(responsive, tscore, threshold);
                                ws.Cells[wsRow, iDoc + 2].Value = status;
                                if (status.StartsWith("f"))
                                {
                                    highlightCell(ws, wsRow, iDoc + 2);
                                }
                            }
                        }
                    }

                    wsRow = wsRow + 1;
                }
            }

            ws.Columns[cDocId].AutoFit();
            ws.Columns[cCoding].AutoFit();
            ws.Columns[cStatus].AutoFit();

        }

        /// <summary>
        /// Fills one cell solid red; it is used for disagreeing tag statuses.
        /// </summary>
        private void highlightCell(ExcelWorksheet ws, int row, int col)
        {
            ws.Cells.GetSubrangeAbsolute(row, col, row, col).Style.FillPattern.SetPattern(FillPatternStyle.Solid, SpreadsheetColor.FromName(ColorName.Red), SpreadsheetColor.FromName(ColorName.Black));
        }

        /// <summary>
        /// Joins with ';', in tags order, the names of tags coded responsive (Item1 equal to 1).
        /// For tags A, B and C coded 1, 0 and 1 the result is A;C, and a document with no
        /// responsive tags gives an empty string.
        /// </summary>
        private string getResponsiveCoding(Dictionary<string, string> tags, Dictionary<string, Tuple<int, decimal>> tag_scores)
        {
            string coding = string.Empty;
            foreach (KeyValuePair<string, string> tag in tags)
            {
                foreach (KeyValuePair<string, Tuple<int, decimal>> score in tag_scores)
                {
                    if (tag.Value == score.Key)
                    {
                        if (score.Value.Item1 == 1)
                        {
                            if (coding != string.Empty)
                            {
                                coding = String.Format("{0};{1}", coding, tag.Value);
                            }
                            else
                            {
                                coding = tag.Value;
                            }
                        }
                    }
                }
            }
            return coding;
        }

        /// <summary>
        /// Compares the reviewer's coding with the prediction at threshold, inclusive on the
        /// responsive side. With 0.6: coded 0 and score 0.4 gives tn, coded 0 and 0.6 gives fn,
        /// coded 1 and 0.59 gives fp, and coded 1 and 0.75 gives tp. Any coding other than 0 counts
        /// as responsive.
        /// </summary>
        private string GetTagResponsiveStatus(int responsiveness, decimal score, decimal threshold)
        {
            string status = "";
            if (responsiveness == 0)
            {
                if (score < threshold)
                {
                    status = "tn";
                }
                else
                {
                    status = "fn";
                }
            }
            else
            {
                if (score < threshold)
                {
                    status = "fp";
                }
                else
                {
                    status = "tp";
                }
            }

            return status;
        }
    }
}
