/*
 * Keeps the review tally for one calendar day: Init seeds it from a first review, and ErrorRate
 * turns its counts into a fraction.
 */
using System;
using Newtonsoft.Json;

namespace Almevo.ReviewOfReviewers
{
    public class AlmevoPRReviewByDay
    {
        public DateTime DailyPeriod { get; set; }
        public int Reviewed { get; set; }
        public int OverturnedCount { get; set; }
        public int VerifiedCount { get; set; }
        public bool Overturned { get; set; }
        public bool Verified { get; set; }


        public void Init(DateTime timeReviewed, bool verified, bool overturned)
        {
            this.DailyPeriod = timeReviewed.Date;
            this.Verified = verified;
            this.Overturned = overturned;
            this.Reviewed = 1;

            if (overturned)
            {
                this.OverturnedCount = 1;
            }
            if (verified)
            {
                this.VerifiedCount = 1;
            }

        }

        /// <summary>
        /// Overturned reviews divided by all reviews, rounded to four places, so 1 of 3 gives
        /// 0.3333. An empty day returns 0 instead of dividing by zero.
        /// </summary>
        public double ErrorRate()
        {
            if (this.Reviewed == 0)
            {
                return 0.0;
            }

            return Math.Round((double)this.OverturnedCount / this.Reviewed, 4);
        }

        
    }
}
