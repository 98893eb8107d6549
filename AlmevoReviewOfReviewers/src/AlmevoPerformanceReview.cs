/*
 * Gathers reviewer summaries for one named workspace and adds them up into totals. Both Add
 * methods look up the reviewer by user ID, creating and initialising an AlmevoPRReviewerSummary
 * the first time that ID appears, then pass the review on to it. The totals are recomputed from
 * the summaries on every call rather than stored, and they cover only the counts the summaries
 * keep, which come from AddReviewByTime. Init must run before anything else, because it creates
 * the reviewer dictionary.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Almevo.ReviewOfReviewers
{
    public class AlmevoPerformanceReview
    {
        public string Name { get; set; }
        public int WorkspaceID { get; set; }
        public string QCReviewer { get; set; }
        public decimal ResponsiveThreshold { get; set; }
        public List<AlmevoPRTag> Tags { get; set; }
        public List<AlmevoPRTagHistory> TagsHistory { get; set; }
        public Dictionary<int, AlmevoPRReviewerSummary> ReviewerPerformance { get; set; }

        public void Init(string name, int workspaceID)
        {
            this.Name = name;
            this.WorkspaceID = workspaceID;
            this.QCReviewer = string.Empty;
            // Default threshold, set on every Init call and overwriting any earlier value.
            this.ResponsiveThreshold = 0.60M;
            this.Tags = new List<AlmevoPRTag>();
            this.TagsHistory = new List<AlmevoPRTagHistory>();
            this.ReviewerPerformance = new Dictionary<int, AlmevoPRReviewerSummary>();
        }
        public void AddReviewByTag(int userID, string userName, string tagModelID, DateTime timeReviewed, bool resp,
            bool verified, bool overturned)
        {
            if (!this.ReviewerPerformance.ContainsKey(userID))
            {
                AlmevoPRReviewerSummary newReviewer = new AlmevoPRReviewerSummary();
                // Reviewer IDs follow first-seen order: 1 for the first user, 2 for the second,
                // and so on. The user name is taken only here, so a different name passed later
                // for the same user ID is ignored.
                newReviewer.Init(this.ReviewerPerformance.Count + 1, userID, userName);
                this.ReviewerPerformance.Add(userID, newReviewer);
            }
  
            this.ReviewerPerformance[userID].AddReviewByTag(tagModelID, timeReviewed, resp, verified, overturned);
        }


        public void AddReviewByTime(int userID, string userName,  DateTime timeReviewed, bool resp,
            bool verified, bool overturned)
        {
            if (!this.ReviewerPerformance.ContainsKey(userID))
            {
                AlmevoPRReviewerSummary newReviewer = new AlmevoPRReviewerSummary();
                newReviewer.Init(this.ReviewerPerformance.Count + 1, userID, userName);
                this.ReviewerPerformance.Add(userID, newReviewer);
            }

            this.ReviewerPerformance[userID].AddReviewByTime( timeReviewed, resp, verified, overturned);
        }

        public int DocumentCount()
        {
            int total = 0;
            foreach(KeyValuePair<int, AlmevoPRReviewerSummary> rev in this.ReviewerPerformance)
            {
                total += rev.Value.DocumentCount;
            }
            return total;
        }

        public int ResponsiveCount()
        {
            int total = 0;
            foreach (KeyValuePair<int, AlmevoPRReviewerSummary> rev in this.ReviewerPerformance)
            {
                total += rev.Value.ResponsiveCount;
            }
            return total;
        }

        public int OverturnCount()
        {
            int total = 0;
            foreach (KeyValuePair<int, AlmevoPRReviewerSummary> rev in this.ReviewerPerformance)
            {
                total += rev.Value.ErrorCount;
            }
            return total;
        }

        public int VerifiedCount()
        {
            int total = 0;
            foreach (KeyValuePair<int, AlmevoPRReviewerSummary> rev in this.ReviewerPerformance)
            {
                total += rev.Value.VerifiedCount;
            }
            return total;
        }

        /// <summary>
        /// Pools all reviewers before dividing, so busy reviewers weigh more than in a plain
        /// average of their rates: 1 error in 2 documents plus 0 in 8 gives 1 / 10 = 0.1, not 0.25.
        /// The result is rounded to four places, and it is 0 when there are no documents.
        /// </summary>
        public decimal ErrorRate()
        {
            int docCount = 0;
            int errorCount = 0;
            foreach (KeyValuePair<int, AlmevoPRReviewerSummary> rev in this.ReviewerPerformance)
            {
                docCount += rev.Value.DocumentCount;
                errorCount += rev.Value.ErrorCount;
            }
            if (docCount == 0)
            {
                return 0.0M;
            }
            return Math.Round((decimal)errorCount / docCount, 4);
        }



        public int ReviewerCount()
        {
            return this.ReviewerPerformance.Count;
        }


    }
}
