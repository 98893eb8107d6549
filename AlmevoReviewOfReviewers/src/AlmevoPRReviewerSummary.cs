/*
 * Builds a per-reviewer summary of review outcomes and defines the 21 weekly slots that the time
 * and tag records use. Init must be called first, since it creates the three collections that both
 * Add methods write into. AddReviewByTag only files a record under its tag model id.
 * AddReviewByTime files a record under its time slot and also updates the document, responsive,
 * verified and error counts, both rates and the daily tally, so those totals reflect only
 * AddReviewByTime calls.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Almevo.ReviewOfReviewers
{
    /// <summary>
    /// Values run day by day from Monday, three slots per day, so a slot equals 3 times the days
    /// after Monday plus 1, 2 or 3; Thursday evening is 3 * 3 + 3 = 12.
    /// </summary>
    public enum AlmevoTimePeriod
    {
        MondayMorning = 1,
        MondayAfternoon = 2,
        MondayEvening = 3,
        TuesdayMorning = 4,
        TuesdayAfternoon = 5,
        TuesdayEvening = 6,
        WednesdayMorning = 7,
        WednesdayAfternoon = 8,
        WednesdayEvening = 9,
        ThursdayMorning = 10,
        ThursdayAfternoon = 11,
        ThursdayEvening = 12,
        FridayMorning = 13,
        FridayAfternoon = 14,
        FridayEvening = 15,
        SaturdayMorning = 16,
        SaturdayAfternoon = 17,
        SaturdayEvening = 18,
        SundayMorning = 19,
        SundayAfternoon = 20,
        SundayEvening = 21,
    }


    public class AlmevoPRReviewerSummary
    {
        public int ReviewerID { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public int DocumentCount { get; set; }
        public int ResponsiveCount { get; set; }
        public int ErrorCount { get; set; }
        public int VerifiedCount { get; set; }
        public decimal ErrorRate { get; set; }
        public decimal ResponsiveRate { get; set; }
        public Dictionary<string, List<AlmevoPRReviewByTag>> ReviewsByTag { get; set; }
        public Dictionary<int, List<AlmevoPRReviewByTime>> ReviewsByTime { get; set; }
        public SortedDictionary<string, AlmevoPRReviewByDay> ReviewsByDay { get; set; }

       

        public void Init(int revID, int userID, string userName )
        {
            this.ReviewerID = revID;
            this.UserID = userID;
            this.UserName = userName;
            this.DocumentCount = 0;
            this.ResponsiveCount = 0;
            this.ErrorCount = 0;
            this.VerifiedCount = 0;
            this.ErrorRate = 0.0M;
            this.ResponsiveRate = 0.0M;
            this.ReviewsByTag = new Dictionary<string, List<AlmevoPRReviewByTag>>();
            this.ReviewsByTime = new Dictionary<int, List<AlmevoPRReviewByTime>>();
            this.ReviewsByDay = new SortedDictionary<string, AlmevoPRReviewByDay>();
        }

        public void AddReviewByTag(string tagModelID, DateTime timeReviewed, bool resp, bool verified, bool overturned)
        {
            AlmevoPRReviewByTag newTag = new AlmevoPRReviewByTag();
            newTag.Init(tagModelID, timeReviewed, resp, verified, overturned);
            // The first review for a tag model creates its list and later ones append, so each key
            // maps to a non-empty list in call order.
            if (this.ReviewsByTag.ContainsKey(tagModelID))
            {
                this.ReviewsByTag[tagModelID].Add(newTag);    
            }
            else
            {
                List<AlmevoPRReviewByTag> ls = new List<AlmevoPRReviewByTag>{ newTag};
                this.ReviewsByTag.Add(tagModelID, ls);
            }
           
        }

        public void AddReviewByTime(DateTime timeReviewed, bool resp, bool verified, bool overturned)
        {
            AlmevoPRReviewByTime newTime = new AlmevoPRReviewByTime();
            newTime.Init(timeReviewed, resp, verified, overturned);

            if (this.ReviewsByTime.ContainsKey(newTime.TimePeriod))
            {
                this.ReviewsByTime[newTime.TimePeriod].Add(newTime);
            }
            else
            {
                List<AlmevoPRReviewByTime> ls = new List<AlmevoPRReviewByTime> { newTime };
                this.ReviewsByTime.Add(newTime.TimePeriod, ls);
            }

            this.DocumentCount++;
            if (resp)
            {
                this.ResponsiveCount++;
            }
            if (verified)
            {
                this.VerifiedCount++;
            }
            if (overturned)
            {
                this.ErrorCount++;
            }
            if (this.DocumentCount > 0)
            {
                // Both rates are rounded to three places and recomputed from the raw counts on
                // every call, so rounding does not build up; 2 errors in 3 documents gives 0.667.
                this.ErrorRate = Math.Round((decimal)this.ErrorCount / this.DocumentCount, 3);
                this.ResponsiveRate = Math.Round((decimal)this.ResponsiveCount / this.DocumentCount, 3);
            }
            else
            {
                this.ErrorRate = 0.0M;
                this.ResponsiveRate = 0.0M;
            }

            //Daily summaries
            AlmevoPRReviewByDay sd = new AlmevoPRReviewByDay();
            // The key is the date as year, month and day digits, so the sorted dictionary lists
            // days in date order, and every review on the same calendar day updates one entry.
            string dt = timeReviewed.ToString("yyyyMMdd");
            if (this.ReviewsByDay.ContainsKey(dt))
            {
                // The existing day entry is an object, so incrementing its counts here changes the
                // entry already held in the dictionary. Its Verified and Overturned flags keep the
                // values from the day's first review.
                sd = this.ReviewsByDay[dt];
                sd.Reviewed++;
                if (overturned)
                {
                    sd.OverturnedCount++;
                }
                if (verified)
                {
                    sd.VerifiedCount++;
                }

                this.ReviewsByDay[dt] = sd;
            }
            else
            {
                sd.Init(timeReviewed, verified, overturned);
                this.ReviewsByDay.Add(dt, sd);
            }

        }
    }
    
}
