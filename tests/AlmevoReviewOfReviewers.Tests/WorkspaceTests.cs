/*
 * Checks three things. Loading the sample workspace must tally each reviewer's reviews by count,
 * time period, day and tag. The workspace error rate must be the share of flagged reviews. A
 * review time must map to the same weekday-and-part-of-day period in both the by-time and by-tag
 * records.
 */
using System;
using System.Linq;
using Almevo.ReviewOfReviewers;
using Xunit;
using static Almevo.ReviewOfReviewers.AlmevoDocuments;

namespace AlmevoReviewOfReviewers.Tests
{
    public class WorkspaceTests
    {
        [Fact]
        public void LoadTalliesEachReviewersReviews()
        {
            TestWorkspace.Load(out AlmevoPerformanceReview spr, out ReviewedDocuments srd);

            Assert.Equal("Quinn", spr.QCReviewer);
            Assert.Equal(0.6M, spr.ResponsiveThreshold);
            Assert.Equal(new[] { "Fraud", "Pricing", "Privilege" }, spr.Tags.Select(t => t.Name));

            AlmevoPRReviewerSummary ann = spr.ReviewerPerformance[1];
            // Ann's four responsive reviews are all but the 14:00 one, and 3 errors over 5 reviews
            // give 0.6.
            Assert.Equal(new object[] { 1, "Ann", 5, 4, 2, 3, 0.6M }, new object[] { ann.ReviewerID, ann.UserName, ann.DocumentCount, ann.ResponsiveCount, ann.VerifiedCount, ann.ErrorCount, ann.ErrorRate });
            // Both Saturday reviews, at 10:00 and 12:00, fall before the 13:00 boundary and so
            // share one morning bucket.
            Assert.Equal(2, ann.ReviewsByTime[(int)AlmevoTimePeriod.SaturdayMorning].Count);
            // Days are keyed as yyyyMMdd, so the two Monday reviews share one key.
            Assert.Equal(new[] { "20261102", "20261107", "20261108" }, ann.ReviewsByDay.Keys);
            // These follow M1's presence in each review's responsive tags, not the review-level
            // flag. The fourth review is responsive but marked only M2, so M1 is false there.
            Assert.Equal(new[] { true, false, true, false, true }, ann.ReviewsByTag["M1"].Select(r => r.Responsive));

            AlmevoPRReviewerSummary ben = spr.ReviewerPerformance[2];
            Assert.Equal(new[] { "M3" }, ben.ReviewsByTag.Keys);
            Assert.Equal(new[] { (int)AlmevoTimePeriod.TuesdayEvening }, ben.ReviewsByTime.Keys);
            Assert.Equal(0, ben.VerifiedCount + ben.ErrorCount);

            Assert.Equal(new[] { "DOC1", "DOC2", "DOC3", "DOC4" }, srd.docList.Select(d => d.ControlNumber));
            Assert.Equal(new[] { "Fraud" }, srd.docList[0].ResponsiveIssues);
            Assert.Equal(0.905M, srd.docList[3].PredictedIssuePredictions["M2"]);
        }

        [Fact]
        public void WorkspaceErrorRateIsTheShareOverturned()
        {
            AlmevoPerformanceReview spr = new AlmevoPerformanceReview();
            spr.Init("Rate", 1);
            for (int i = 0; i < 10; i++)
            {
                // The last flag is true only for i = 0 and 1. So 2 of the 10 reviews, split across
                // reviewers 1 and 2, are flagged, and the rate is 2/10 = 0.2.
                spr.AddReviewByTime(1 + i % 2, "Reviewer", new DateTime(2026, 11, 2, 9, 0, 0), true, i >= 2, i < 2);
            }

            Assert.Equal(0.2M, spr.ErrorRate());
        }

        [Theory]
        [InlineData("2026-11-02T12:59:00", AlmevoTimePeriod.MondayMorning)]
        [InlineData("2026-11-02T13:00:00", AlmevoTimePeriod.MondayAfternoon)]
        [InlineData("2026-11-02T18:59:00", AlmevoTimePeriod.MondayAfternoon)]
        [InlineData("2026-11-02T19:00:00", AlmevoTimePeriod.MondayEvening)]
        [InlineData("2026-11-06T23:00:00", AlmevoTimePeriod.FridayEvening)]
        [InlineData("2026-11-07T08:00:00", AlmevoTimePeriod.SaturdayMorning)]
        [InlineData("2026-11-08T15:00:00", AlmevoTimePeriod.SundayAfternoon)]
        public void ReviewTimeFallsInItsDayAndPartOfTheDay(string time, AlmevoTimePeriod expected)
        {
            DateTime reviewed = DateTime.Parse(time);
            AlmevoPRReviewByTime byTime = new AlmevoPRReviewByTime();
            byTime.Init(reviewed, true, false, false);
            AlmevoPRReviewByTag byTag = new AlmevoPRReviewByTag();
            byTag.Init("M1", reviewed, true, false, false);

            Assert.Equal((int)expected, byTime.TimePeriod);
            Assert.Equal((int)expected, byTag.TimePeriod);
        }
    }
}
