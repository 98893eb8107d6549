/*
 * Fills a spreadsheet template with review-quality figures taken from an AlmevoPerformanceReview.
 * SummaryWorksheet writes the aggregate "Summary" sheet, and ReviewerWorksheet clones the "Rev
 * Template" sheet into one sheet per reviewer and fills each clone. Both classes edit the
 * ExcelFile given to their constructors in place, and neither one saves it. Layouts are fixed cell
 * coordinates held in static readonly fields, which must match the template. Where a list can vary
 * in length, one template row is duplicated with InsertCopy, and the affected charts get new data
 * ranges or are moved down by the same number of rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GemBox.Spreadsheet;

using System.Windows.Forms;
using GemBox.Spreadsheet.Charts;


namespace Almevo.ReviewOfReviewers
{
    /// <summary>
    /// Acts only as a container for the two worksheet builders. It holds no state of its own.
    /// </summary>
    internal class ReviewOfReviewersReport
    {
        public ReviewOfReviewersReport() { }

        //*******************************************************
        /// <summary>
        /// AlmevoPerformanceReview.GenerateSpreadsheet generates ONLY the
        /// worksheet "Summary" worksheet which contains aggregated figures
        /// for all the reviewers.
        /// </summary>
        public class SummaryWorksheet
        {
            /// <summary>
            /// Source of every figure written. It is read and never modified here.
            /// </summary>
            AlmevoPerformanceReview spr;
            /// <summary>
            /// Workbook that is edited in place. It must already contain a "Summary" sheet.
            /// </summary>
            ExcelFile ef;

            public SummaryWorksheet(AlmevoPerformanceReview perfRef, ExcelFile excelTemplate)
            {
                this.spr = perfRef;
                this.ef = excelTemplate;
            }
            /// <summary>
            /// Writes the title and date, then the reviewer and issue blocks, then the workspace
            /// totals row. The reviewer block at row 11 lies below the issue block at row 8, so its
            /// rows are inserted first. If issue rows were inserted first, they would push the
            /// reviewer template row down by Tags.Count - 1, and AddReviewerRows would then write
            /// into the wrong rows.
            /// </summary>
            public void GenerateSummary()
            {
                ExcelWorksheet ws = ef.Worksheets["Summary"];

                ws.Cells[SUMMARY_TITLE_ROW, 1].Value = spr.Name;
                // DateTime.Today has no time part, so the cell shows the run date at midnight.
                ws.Cells[SUMMARY_DATE_ROW, 1].Value = DateTime.Today;

                AddReviewerRows(ws);
                AddIssueRows(ws);

                // The totals row is at row 5, above both variable blocks, so the inserted rows
                // never shift it.
                ws.Cells[SUMMARY_WORKSPACE_ROW, SUMMARY_QCREVIEWER_COL].Value = spr.QCReviewer;
                ws.Cells[SUMMARY_WORKSPACE_ROW, SUMMARY_DOCUMENTS_COL].Value = spr.DocumentCount();
                ws.Cells[SUMMARY_WORKSPACE_ROW, SUMMARY_RESPONSIVE_COL].Value = spr.ResponsiveCount();
                ws.Cells[SUMMARY_WORKSPACE_ROW, SUMMARY_OVERTURNS_COL].Value = spr.OverturnCount();
                ws.Cells[SUMMARY_WORKSPACE_ROW, SUMMARY_VERIFICATIONS_COL].Value = spr.VerifiedCount();
                ws.Cells[SUMMARY_WORKSPACE_ROW, SUMMARY_ERROR_RATE_COL].Value = spr.ErrorRate();
            }
            /// <summary>
            /// Grows the issue block from its single template row to one row per tag, then fills
            /// one row per tag in list order. Example: with 3 tags, two copies are inserted at row
            /// 8, and rows 8, 9 and 10 are filled. With no tags, nothing is inserted and the
            /// template row is left as it is.
            /// </summary>
            private void AddIssueRows(ExcelWorksheet ws)
            {
                int rowNum = SUMMARY_ISSUE_ROW;
                ExcelRow rowToCopy = ws.Rows[rowNum];
                // The loop starts at 1 because the template row itself holds the first tag.
                for (int r = 1; r < spr.Tags.Count; r++) { ws.Rows.InsertCopy(rowNum, rowToCopy); }

                foreach (AlmevoPRTag issue in spr.Tags)
                {
                    ws.Cells[rowNum, SUMMARY_ISSUE_COL].Value = issue.Name;
                    ws.Cells[rowNum, SUMMARY_ISSUE_DOCUMENT_COL].Value = issue.DocumentCount;
                    ws.Cells[rowNum, SUMMARY_ISSUE_RESPONSIVE_COL].Value = issue.ResponsiveCount;
                    ws.Cells[rowNum, SUMMARY_ISSUE_PRECISION_COL].Value = issue.Precision;
                    ws.Cells[rowNum, SUMMARY_ISSUE_RECALL_COL].Value = issue.Recall;
                    ws.Cells[rowNum, SUMMARY_ISSUE_F1_COL].Value = issue.f1;

                    rowNum++;
                }
            }
            public static readonly int SUMMARY_TITLE_ROW = 1;
            public static readonly int SUMMARY_DATE_ROW = 2;
            public static readonly int SUMMARY_WORKSPACE_ROW = 5;
            public static readonly int SUMMARY_QCREVIEWER_COL = 1;
            public static readonly int SUMMARY_DOCUMENTS_COL = 2;
            public static readonly int SUMMARY_RESPONSIVE_COL = 3;
            public static readonly int SUMMARY_OVERTURNS_COL = 4;
            public static readonly int SUMMARY_VERIFICATIONS_COL = 5;
            public static readonly int SUMMARY_ERROR_RATE_COL = 6;

            public static readonly int SUMMARY_ISSUE_ROW = 8;
            public static readonly int SUMMARY_ISSUE_COL = 1;
            public static readonly int SUMMARY_ISSUE_DOCUMENT_COL = 2;
            public static readonly int SUMMARY_ISSUE_RESPONSIVE_COL = 3;
            public static readonly int SUMMARY_ISSUE_PRECISION_COL = 4;
            public static readonly int SUMMARY_ISSUE_RECALL_COL = 5;
            public static readonly int SUMMARY_ISSUE_F1_COL = 6;

            public static readonly int SUMMARY_REVIEWER_ROW = 11;
            public static readonly int SUMMARY_REVIEWER_COL = 1;
            public static readonly int SUMMARY_REVIEWER_DOCUMENTS_COL = 2;
            public static readonly int SUMMARY_REVIEWER_RESPONSIVE_COL = 3;
            public static readonly int SUMMARY_REVIEWER_OVERTURN_COL = 4;
            public static readonly int SUMMARY_REVIEWER_VERIFIED_COL = 5;
            public static readonly int SUMMARY_REVIEWER_ERROR_PCT_COL = 6;
            /// <summary>
            /// Grows the reviewer block starting at row 11 in the same way as AddIssueRows, with
            /// one row per ReviewerPerformance entry in dictionary enumeration order.
            /// </summary>
            private void AddReviewerRows(ExcelWorksheet ws)
            {
                int rowNum = SUMMARY_REVIEWER_ROW;
                ExcelRow rowToCopy = ws.Rows[rowNum];
                for (int r = 1; r < spr.ReviewerPerformance.Count; r++) { ws.Rows.InsertCopy(rowNum, rowToCopy); }

                foreach (KeyValuePair<int, AlmevoPRReviewerSummary> kvp in spr.ReviewerPerformance)
                {
                    // The label combines the name and the ID, for example "UserName (7)".
                    ws.Cells[rowNum, SUMMARY_REVIEWER_COL].Value = String.Format("{0} ({1})", kvp.Value.UserName, kvp.Value.ReviewerID);
                    ws.Cells[rowNum, SUMMARY_REVIEWER_DOCUMENTS_COL].Value = kvp.Value.DocumentCount;
                    ws.Cells[rowNum, SUMMARY_REVIEWER_RESPONSIVE_COL].Value = kvp.Value.ResponsiveCount;
                    // The overturn column is filled from ErrorCount, which is the same count that
                    // ReviewerWorksheet writes as overturned.
                    ws.Cells[rowNum, SUMMARY_REVIEWER_OVERTURN_COL].Value = kvp.Value.ErrorCount;
                    ws.Cells[rowNum, SUMMARY_REVIEWER_VERIFIED_COL].Value = kvp.Value.VerifiedCount;
                    ws.Cells[rowNum, SUMMARY_REVIEWER_ERROR_PCT_COL].Value = kvp.Value.ErrorRate;

                    rowNum++;
                }
            }

        }
        //*******************************************************
        /// <summary>
        /// AlmevoPerformanceReview.GenerateSpreadsheet first copies the "Rev Template" worksheet
        /// "n" times and renames them "Rev xx" where xx is the reviewer number. 
        /// 
        /// It then deletes the "Rev Template" and fills in the figures generated in the
        /// AlmevoPerformanceReview constructor.
        /// </summary>
        public class ReviewerWorksheet
        {
            // reviewer summary locations
            public static readonly int REVIEWER_TITLE_ROW = 1;
            /// <summary>
            /// Rows 1 to 3 hold the heading, and row 6 holds the one-row summary for the reviewer.
            /// </summary>
            public static readonly int REVIEWER_NAME_ROW = 2;
            public static readonly int REVIEWER_DATE_ROW = 3;
            public static readonly int REVIEWER_SUMMARY_ROW = 6;
            public static readonly int REVIEWER_COL = 1;

            public static readonly int REVIEWER_OVERTURNED_COL = 2;
            public static readonly int REVIEWER_VERIFIED_COL = 3;
            public static readonly int REVIEWER_ERROR_PCT_COL = 4;
            public static readonly int REVIEWER_RESP_PCT_COL = 5;
            public static readonly int REVIEWER_DOCUMENTS_COL = 6;
            public static readonly int REVIEWER_RESPONSIVE_COL = 7;

            /// <summary>
            /// Issue block template row. AddIssueRows inserts Tags.Count - 1 copies here, which
            /// pushes every later block down.
            /// </summary>
            public static readonly int REVIEWER_ISSUE_ROW = 25;
            public static readonly int REVIEWER_ISSUE_COL = 1;
            public static readonly int REVIEWER_ISSUE_OVERTURNED_COL = 2;
            public static readonly int REVIEWER_ISSUE_VERIFIED_COL = 3;
            public static readonly int REVIEWER_ISSUE_ERROR_PCT_COL = 4;
            public static readonly int REVIEWER_ISSUE_RESP_PCT_COL = 5;
            public static readonly int REVIEWER_ISSUE_REVIEWED_COL = 6;
            public static readonly int REVIEWER_ISSUE_RESPONSIVE_COL = 7;

            /// <summary>
            /// Overturn counts per period and day. Saturday and Sunday share the weekend column.
            /// </summary>
            public static readonly int REVIEWER_MORNING_ROW = 45;
            public static readonly int REVIEWER_AFTERNOON_ROW = 46;
            public static readonly int REVIEWER_EVENING_ROW = 47;
            public static readonly int REVIEWER_TIMEPERIOD_COL = 1;
            public static readonly int REVIEWER_MONDAY_COL = 2;
            public static readonly int REVIEWER_TUESDAY_COL = 3;
            public static readonly int REVIEWER_WEDNESDAY_COL = 4;
            public static readonly int REVIEWER_THURSDAY_COL = 5;
            public static readonly int REVIEWER_FRIDAY_COL = 6;
            public static readonly int REVIEWER_WEEKEND_COL = 7;

            // times reviewed
            public static readonly int REVIEWS_MORNING_ROW = 67;
            /// <summary>
            /// Review counts per period and day, laid out in the same way as the overturn grid.
            /// </summary>
            public static readonly int REVIEWS_AFTERNOON_ROW = 68;
            public static readonly int REVIEWS_EVENING_ROW = 69;
            public static readonly int REVIEWS_TIMEPERIOD_COL = 1;
            public static readonly int REVIEWS_MONDAY_COL = 2;
            public static readonly int REVIEWS_TUESDAY_COL = 3;
            public static readonly int REVIEWS_WEDNESDAY_COL = 4;
            public static readonly int REVIEWS_THURSDAY_COL = 5;
            public static readonly int REVIEWS_FRIDAY_COL = 6;
            public static readonly int REVIEWS_WEEKEND_COL = 7;

            // daily worksheet parts
            public static readonly int DAILYREVIEWS_ROW = 88;
            public static readonly int DAILYREVIEWS_TIMEPERIOD_COL = 1;
            public static readonly int DAILYREVIEWS_ERRORS_COL = 2;
            public static readonly int DAILYREVIEWS_OVERTURNED_COL = 3;
            public static readonly int DAILYREVIEWS_VERIFIED_COL = 4;
            public static readonly int DAILYREVIEWS_REVIEWED_COL = 5;

            AlmevoPerformanceReview spr;
            ExcelFile ef;

            /// <summary>
            /// Takes the same pair of objects as SummaryWorksheet. The workbook must contain a "Rev
            /// Template" sheet.
            /// </summary>
            public ReviewerWorksheet(AlmevoPerformanceReview perfRef, ExcelFile excelTemplate)
            {
                this.spr = perfRef;
                this.ef = excelTemplate;
            }

            /// <summary>
            /// Builds every reviewer sheet. Cells are addressed by template positions, so the order
            /// of the three helper calls matters. AddReviewsByDay and AddReviewsByTimePeriod write
            /// at the fixed rows 45 to 47, 67 to 69 and 88 onward. AddIssueRows runs last and
            /// inserts rows above those blocks, shifting them down by Tags.Count - 1. For that
            /// reason, the chart ranges in the first two helpers already add that offset.
            /// </summary>
            public void GenerateReviewerSummaries()
            {
                ExcelWorksheet srcWs = ef.Worksheets["Rev Template"];

                // copy the worksheet once for each reviewer
                foreach (KeyValuePair<int, AlmevoPRReviewerSummary> kvp in spr.ReviewerPerformance)
                {
                    // Sheets are named "Rev " plus ReviewerID and are looked up by that name
                    // below, so each ReviewerID is expected to be distinct.
                    ef.Worksheets.AddCopy(String.Format("Rev {0}", kvp.Value.ReviewerID), srcWs);
                }
                // remove the template worksheet
                ef.Worksheets.Remove("Rev Template");

                //----------------------------------------------------
                // for each reviewer
                foreach (KeyValuePair<int, AlmevoPRReviewerSummary> kvp in spr.ReviewerPerformance)
                {
                    // Fetches the copy created above for this reviewer.
                    ExcelWorksheet ws = ef.Worksheets[String.Format("Rev {0}", kvp.Value.ReviewerID)];

                    AlmevoPRReviewerSummary rs = kvp.Value;

                    //------------------------
                    // add the reviewer summary values
                    ws.Cells[REVIEWER_TITLE_ROW, 1].Value = spr.Name;
                    // The name appears both in the heading and in the summary row.
                    ws.Cells[REVIEWER_NAME_ROW, 1].Value = rs.UserName;
                    ws.Cells[REVIEWER_DATE_ROW, 1].Value = DateTime.Today;

                    // source fields
                    ws.Cells[REVIEWER_SUMMARY_ROW, REVIEWER_COL].Value = rs.UserName;
                    ws.Cells[REVIEWER_SUMMARY_ROW, REVIEWER_OVERTURNED_COL].Value = rs.ErrorCount;
                    ws.Cells[REVIEWER_SUMMARY_ROW, REVIEWER_VERIFIED_COL].Value = rs.VerifiedCount;
                    // ErrorRate and ResponsiveRate are written as they are. Any percentage
                    // formatting comes from the template cell.
                    ws.Cells[REVIEWER_SUMMARY_ROW, REVIEWER_ERROR_PCT_COL].Value = rs.ErrorRate;
                    ws.Cells[REVIEWER_SUMMARY_ROW, REVIEWER_RESP_PCT_COL].Value = rs.ResponsiveRate;
                    ws.Cells[REVIEWER_SUMMARY_ROW, REVIEWER_DOCUMENTS_COL].Value = rs.DocumentCount;
                    ws.Cells[REVIEWER_SUMMARY_ROW, REVIEWER_RESPONSIVE_COL].Value = rs.ResponsiveCount;

                    //----------------------
                    AddReviewsByDay(ws, rs);

                    //----------------------
                    AddReviewsByTimePeriod(ws, rs);

                    //----------------------
                    AddIssueRows(ws, rs);
                }
            }
            /// <summary>
            /// Writes one row per tag with this reviewer's counts for that tag, then fits the issue
            /// chart to the new block and moves down the charts that sit below it. Tags are matched
            /// to reviews by AlmevoModelID. A tag with no reviews from this reviewer gets a row of
            /// zeros.
            /// </summary>
            private void AddIssueRows(ExcelWorksheet ws, AlmevoPRReviewerSummary rs)
            {
                // dynamically add rows for each of the issues...
                int rowNum = REVIEWER_ISSUE_ROW;
                ExcelRow rowToCopy = ws.Rows[rowNum];
                // Same growth as the summary sheet. With 3 tags, rows 25, 26 and 27 end up holding
                // the issues.
                for (int r = 1; r < spr.Tags.Count; r++) { ws.Rows.InsertCopy(rowNum, rowToCopy); }

                foreach (AlmevoPRTag tag in spr.Tags)
                {
                    int verifiedCount = 0;
                    int overturnCount = 0;
                    int reviewedCount = 0;
                    int respCount = 0;
                    decimal errorPct = 0.0M;
                    decimal respPct = 0.0M;

                    if (rs.ReviewsByTag.ContainsKey(tag.AlmevoModelID))
                    {
                        foreach (AlmevoPRReviewByTag r in rs.ReviewsByTag[tag.AlmevoModelID])
                        {
                            if (r.Verified) { verifiedCount++; }
                            if (r.Overturned) { overturnCount++; }
                            if (r.Responsive) { respCount++; }
                            reviewedCount++;

                            // calc pcts
                            if (reviewedCount > 0)
                            {
                                // The rates are recomputed after every review, so the value
                                // written is the one from the last pass over the full list.
                                // Example: 3 reviews with 1 overturned gives 1/3 rounded to 0.333.
                                // If 2 of them are responsive, respPct is 0.667.
                                errorPct = Math.Round((decimal)overturnCount / reviewedCount, 3);
                                respPct = Math.Round((decimal)respCount / reviewedCount, 3);
                            }
                            else
                            {
                                errorPct = 0.0M;
                                respPct = 0.0M;
                            }
                        }
                    }
                    // should never be the case that the sum of VerifyCount and OverturnCount
                    // isn't equal to reviewedCount -- if that's the case this is a concurrency issue

                    ws.Cells[rowNum, REVIEWER_ISSUE_COL].Formula = String.Format("=LEFT(\"{0}\",15)", tag.Name.Replace("\"", "\"\""));
                    ws.Cells[rowNum, REVIEWER_ISSUE_OVERTURNED_COL].Value = overturnCount;
                    ws.Cells[rowNum, REVIEWER_ISSUE_VERIFIED_COL].Value = verifiedCount;
                    ws.Cells[rowNum, REVIEWER_ISSUE_ERROR_PCT_COL].Value = errorPct;
                    ws.Cells[rowNum, REVIEWER_ISSUE_RESP_PCT_COL].Value = respPct;
                    ws.Cells[rowNum, REVIEWER_ISSUE_REVIEWED_COL].Value = reviewedCount;
                    ws.Cells[rowNum, REVIEWER_ISSUE_RESPONSIVE_COL].Value = respCount;
                    rowNum++;
                }
                // adjust the issue-based charts
                for (int i = 0; i < ws.Charts.Count; i++)
                {
                    // Charts are recognised only by the exact title text from the template. A
                    // renamed chart is passed over by the default case.
                    String title = ws.Charts[i].Title.Text;
                    switch (title)
                    {
                        case "Accuracy by Issue":
                            // The range runs from the header row above the block (row 24) down to
                            // the last issue row, across the issue name, overturned and verified
                            // columns. With 3 tags this is rows 24 to 27, columns 1 to 3.
                            ws.Charts[i].SelectData(ws.Cells.GetSubrangeAbsolute(
                                                        REVIEWER_ISSUE_ROW - 1,
                                                        REVIEWER_ISSUE_COL,
                                                        REVIEWER_ISSUE_ROW + spr.Tags.Count - 1,
                                                        REVIEWER_ISSUE_VERIFIED_COL), true);
                            break;
                        case "Overturns by Time Period":
                            // move the chart down as many rows as the added issues
                            if (spr.Tags.Count > 1)
                            {
                                // Both anchors move down by the number of inserted rows, so the
                                // chart keeps its size and stays aligned with the shifted cells.
                                // Example: with 3 tags, a chart anchored at row 40 moves to row
                                // 42.
                                ExcelRow fromRow = ws.Charts[i].Position.From.Row;
                                ws.Charts[i].Position.From.Row = ws.Rows[fromRow.Index + spr.Tags.Count - 1];

                                ExcelRow toRow = ws.Charts[i].Position.To.Row;
                                ws.Charts[i].Position.To.Row = ws.Rows[toRow.Index + spr.Tags.Count - 1];
                            }
                            break;
                        case "Reviews by Time Period":
                            // if there are more than one issues, move chart in order to avoid overlapping with summary chart
                            if (spr.Tags.Count > 1)
                            {
                                // Moved in the same way as the chart above. Its data range was
                                // already set by AddReviewsByDay.
                                ExcelRow fromRow = ws.Charts[i].Position.From.Row;
                                ws.Charts[i].Position.From.Row = ws.Rows[fromRow.Index + spr.Tags.Count - 1];

                                ExcelRow toRow = ws.Charts[i].Position.To.Row;
                                ws.Charts[i].Position.To.Row = ws.Rows[toRow.Index + spr.Tags.Count - 1];
                            }
                            break;
                        default: { break; }
                    }
                }
            }

            /// <summary>
            /// Maps each ReviewsByTime key to one period row (morning, afternoon or evening) and
            /// one day column. It then adds the overturn count to the first grid and the review
            /// count to the second. Both cells are accumulated rather than overwritten, so Saturday
            /// and Sunday entries are summed into the weekend column.
            /// </summary>
            private void AddReviewsByTimePeriod(ExcelWorksheet ws, AlmevoPRReviewerSummary rs)
            {
                int rowNum = REVIEWER_MORNING_ROW;
                int revRowNum = REVIEWS_MORNING_ROW;

                int colNum = REVIEWER_MONDAY_COL;

                // A key that matches no case leaves rowNum, revRowNum and colNum as they were set
                // by the previous entry, or at Monday morning for the first entry.
                foreach (KeyValuePair<int, List<AlmevoPRReviewByTime>> tp in rs.ReviewsByTime)
                {
                    switch (tp.Key)
                    {
                        // Monday
                        case (int)AlmevoTimePeriod.MondayMorning:
                            rowNum = REVIEWER_MORNING_ROW;
                            revRowNum = REVIEWS_MORNING_ROW;
                            colNum = REVIEWER_MONDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.MondayAfternoon:
                            rowNum = REVIEWER_AFTERNOON_ROW;
                            revRowNum = REVIEWS_AFTERNOON_ROW;
                            colNum = REVIEWER_MONDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.MondayEvening:
                            rowNum = REVIEWER_EVENING_ROW;
                            revRowNum = REVIEWS_EVENING_ROW;
                            colNum = REVIEWER_MONDAY_COL;
                            break;

                        // Tuesday
                        case (int)AlmevoTimePeriod.TuesdayMorning:
                            rowNum = REVIEWER_MORNING_ROW;
                            revRowNum = REVIEWS_MORNING_ROW;
                            colNum = REVIEWER_TUESDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.TuesdayAfternoon:
                            rowNum = REVIEWER_AFTERNOON_ROW;
                            revRowNum = REVIEWS_AFTERNOON_ROW;
                            colNum = REVIEWER_TUESDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.TuesdayEvening:
                            rowNum = REVIEWER_EVENING_ROW;
                            revRowNum = REVIEWS_EVENING_ROW;
                            colNum = REVIEWER_TUESDAY_COL;
                            break;

                        // Wednesday
                        case (int)AlmevoTimePeriod.WednesdayMorning:
                            rowNum = REVIEWER_MORNING_ROW;
                            revRowNum = REVIEWS_MORNING_ROW;
                            colNum = REVIEWER_WEDNESDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.WednesdayAfternoon:
                            rowNum = REVIEWER_AFTERNOON_ROW;
                            revRowNum = REVIEWS_AFTERNOON_ROW;
                            colNum = REVIEWER_WEDNESDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.WednesdayEvening:
                            rowNum = REVIEWER_EVENING_ROW;
                            revRowNum = REVIEWS_EVENING_ROW;
                            colNum = REVIEWER_WEDNESDAY_COL;
                            break;

                        // Thursday
                        case (int)AlmevoTimePeriod.ThursdayMorning:
                            rowNum = REVIEWER_MORNING_ROW;
                            revRowNum = REVIEWS_MORNING_ROW;
                            colNum = REVIEWER_THURSDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.ThursdayAfternoon:
                            rowNum = REVIEWER_AFTERNOON_ROW;
                            revRowNum = REVIEWS_AFTERNOON_ROW;
                            colNum = REVIEWER_THURSDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.ThursdayEvening:
                            rowNum = REVIEWER_EVENING_ROW;
                            revRowNum = REVIEWS_EVENING_ROW;
                            colNum = REVIEWER_THURSDAY_COL;
                            break;

                        // Friday
                        case (int)AlmevoTimePeriod.FridayMorning:
                            rowNum = REVIEWER_MORNING_ROW;
                            revRowNum = REVIEWS_MORNING_ROW;
                            colNum = REVIEWER_FRIDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.FridayAfternoon:
                            rowNum = REVIEWER_AFTERNOON_ROW;
                            revRowNum = REVIEWS_AFTERNOON_ROW;
                            colNum = REVIEWER_FRIDAY_COL;
                            break;
                        case (int)AlmevoTimePeriod.FridayEvening:
                            rowNum = REVIEWER_EVENING_ROW;
                            revRowNum = REVIEWS_EVENING_ROW;
                            colNum = REVIEWER_FRIDAY_COL;
                            break;

                        // Weekend
                        case (int)AlmevoTimePeriod.SaturdayMorning:
                        case (int)AlmevoTimePeriod.SundayMorning:
                            rowNum = REVIEWER_MORNING_ROW;
                            revRowNum = REVIEWS_MORNING_ROW;
                            colNum = REVIEWER_WEEKEND_COL;
                            break;
                        case (int)AlmevoTimePeriod.SaturdayAfternoon:
                        case (int)AlmevoTimePeriod.SundayAfternoon:
                            rowNum = REVIEWER_AFTERNOON_ROW;
                            revRowNum = REVIEWS_AFTERNOON_ROW;
                            colNum = REVIEWER_WEEKEND_COL;
                            break;
                        case (int)AlmevoTimePeriod.SaturdayEvening:
                        case (int)AlmevoTimePeriod.SundayEvening:
                            rowNum = REVIEWER_EVENING_ROW;
                            revRowNum = REVIEWS_EVENING_ROW;
                            colNum = REVIEWER_WEEKEND_COL;
                            break;
                        default:
                            { break; }
                    }

                    SetTimePeriodReviewerErrors(ws, tp.Value, rowNum, colNum);
                    // Convert.ToInt32 turns an empty cell (null) into 0, so the first entry for a
                    // cell starts from zero.
                    ws.Cells[revRowNum, colNum].Value = Convert.ToInt32(ws.Cells[revRowNum, colNum].Value) + tp.Value.Count();
                }

                // adjust the dash "Overturns By Time Period" series
                for (int i = 0; i < ws.Charts.Count; i++)
                {
                    String title = ws.Charts[i].Title.Text;
                    switch (title)
                    {
                        // The issue rows have not been inserted yet, but they will push this grid
                        // down by Tags.Count - 1. The range is therefore set where the grid will
                        // end up. Example: with 3 tags, it covers rows 46 to 49 and columns 1 to
                        // 7, including the header row and the label column.
                        case "Overturns by Time Period":
                            // each cat that has a different value than another will plot
                            // a point on a line chart; where there isn't a value, the
                            // chart will assume a zero value

                            // here we select the grid that combines both the overturn
                            // data and the time period x-axis values (i.e., Morning, Noon, etc.)

                            // the row len = overturn data rows + title row
                            // the col len = overturn data cols + title col

                            ws.Charts[i].SelectData(ws.Cells.GetSubrangeAbsolute(
                                                        REVIEWER_MORNING_ROW - 1 + spr.Tags.Count - 1,
                                                        REVIEWER_TIMEPERIOD_COL,
                                                        REVIEWER_EVENING_ROW + spr.Tags.Count - 1,
                                                        REVIEWER_WEEKEND_COL), false);
                            break;

                        // Same offset as above, applied to the review-count grid. With 3 tags this
                        // is rows 68 to 71.
                        case "Reviews by Day of Week":
                            // we need to alter the same pattern of cells here as well
                            ws.Charts[i].SelectData(ws.Cells.GetSubrangeAbsolute(
                                REVIEWS_MORNING_ROW - 1 + spr.Tags.Count - 1,
                                REVIEWER_TIMEPERIOD_COL,
                                REVIEWS_EVENING_ROW + spr.Tags.Count - 1,
                                REVIEWS_WEEKEND_COL), false);
                            break;

                        default: { break; }
                    }
                }
            }
            /// <summary>
            /// Adds the sum of overturned flags of the given reviews
            /// for a time/day period to what the given cell holds.
            /// </summary>
            private void SetTimePeriodReviewerErrors(ExcelWorksheet ws, List<AlmevoPRReviewByTime> revs, int row, int col)
            {
                // Counts only the reviews flagged Overturned and adds that count to the cell,
                // reading an empty cell as 0.
                int sumOverturned = 0;

                foreach (AlmevoPRReviewByTime r in revs) { if (r.Overturned) { sumOverturned++; } }

                ws.Cells[row, col].Value = Convert.ToInt32(ws.Cells[row, col].Value) + sumOverturned;

            }
            /// <summary>
            /// Writes one row per ReviewsByDay entry in dictionary order, starting at row 88, with
            /// the period, error rate and counts. It then points the "Reviews by Time Period" chart
            /// at the period and error-rate columns.
            /// </summary>
            private void AddReviewsByDay(ExcelWorksheet ws, AlmevoPRReviewerSummary rs)
            {
                int rowNum = DAILYREVIEWS_ROW;

                // Styles are read from row 89 before the loop writes over that row. These styles
                // are then given to every row after the first, and row 88 keeps its own template
                // style.
                CellStyle colCellStylePeriod = ws.Cells[rowNum + 1, DAILYREVIEWS_TIMEPERIOD_COL].Style;
                CellStyle colCellStyleErrors = ws.Cells[rowNum + 1, DAILYREVIEWS_ERRORS_COL].Style;

                foreach (KeyValuePair<String, AlmevoPRReviewByDay> kvp in rs.ReviewsByDay)
                {
                    ws.Cells[rowNum, DAILYREVIEWS_TIMEPERIOD_COL].Value = kvp.Value.DailyPeriod;
                    ws.Cells[rowNum, DAILYREVIEWS_ERRORS_COL].Value = kvp.Value.ErrorRate();

                    // cell styles are copied from the row below the first one
                    if (rowNum > DAILYREVIEWS_ROW)
                    {
                        ws.Cells[rowNum, DAILYREVIEWS_TIMEPERIOD_COL].Style = colCellStylePeriod;
                        ws.Cells[rowNum, DAILYREVIEWS_ERRORS_COL].Style = colCellStyleErrors;
                    }
                    ws.Cells[rowNum, DAILYREVIEWS_OVERTURNED_COL].Value = kvp.Value.OverturnedCount;
                    ws.Cells[rowNum, DAILYREVIEWS_VERIFIED_COL].Value = kvp.Value.VerifiedCount;
                    ws.Cells[rowNum, DAILYREVIEWS_REVIEWED_COL].Value = kvp.Value.Reviewed;

                    rowNum++;
                }
                // adjust the dash "Reviews by Time Period" series
                for (int i = 0; i < ws.Charts.Count; i++)
                {
                    String title = ws.Charts[i].Title.Text;
                    switch (title)
                    {
                        case "Reviews by Time Period":
                            // The range covers the header row plus one row per day, offset by the
                            // rows AddIssueRows will insert later. Example: 5 days and 3 tags
                            // gives rows 89 to 94, columns 1 to 2.
                            ws.Charts[i].SelectData(ws.Cells.GetSubrangeAbsolute(
                                DAILYREVIEWS_ROW - 1 + spr.Tags.Count - 1,
                                DAILYREVIEWS_TIMEPERIOD_COL,
                                DAILYREVIEWS_ROW + rs.ReviewsByDay.Count - 1 + spr.Tags.Count - 1,
                                DAILYREVIEWS_ERRORS_COL), true);
                            break;
                        default: { break; }
                    }
                }
            }
        }
    }
}
