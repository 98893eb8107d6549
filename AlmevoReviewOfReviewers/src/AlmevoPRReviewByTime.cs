/*
 * Records one review's timing and outcome flags, reducing the review time to one of 21 weekly
 * slots. Init is the only place TimePeriod is set, and AlmevoPRReviewerSummary uses that value as
 * the key when it groups reviews by time. GetAlmevoTimePeriod here uses the same boundaries as the
 * copy in AlmevoPRReviewByTag. If the boundaries change in only one of them, the tag and time
 * records of the same review fall into different slots.
 */
using System;
using Newtonsoft.Json;

namespace Almevo.ReviewOfReviewers
{
    public class AlmevoPRReviewByTime
    {
        /// <summary>
        /// Grouping key in the reviewer summary: 0 until Init runs, otherwise 1 to 21.
        /// </summary>
        public int TimePeriod { get; set; }
        public bool Responsive { get; set; }
        public bool Overturned { get; set; }
        public bool Verified { get; set; }

        public void Init(DateTime timeReviewed, bool resp, bool verified, bool overturned)
        {
            this.TimePeriod = GetAlmevoTimePeriod(timeReviewed);
            this.Responsive = resp;
            this.Verified = verified;
            this.Overturned = overturned;
        }

        /// <summary>
        /// Picks the day's block of three slots from DayOfWeek, then the slot within it from the
        /// hour: up to 12 is morning, 13 to 18 afternoon, 19 and later evening. Sunday at 19:05 has
        /// hour 19, fails both tests and gives SundayEvening, value 21, the highest slot. Minutes
        /// and seconds are ignored.
        /// </summary>
        private int GetAlmevoTimePeriod(DateTime timeReviewed)
        {
            // Replaced in every case, because each of the seven DayOfWeek values has its own
            // branch.
            int timePeriod = (int)AlmevoTimePeriod.MondayMorning;
            DayOfWeek dow = timeReviewed.DayOfWeek;
            int hour = timeReviewed.Hour;

            switch (dow)
            {
                case DayOfWeek.Monday:
                    // Uses <= rather than <, so the whole hour beginning at noon counts as
                    // morning.
                    if (hour <= 12)
                    {
                        timePeriod = (int)AlmevoTimePeriod.MondayMorning;
                    }
                    else if (hour <= 18)
                    {
                        timePeriod = (int)AlmevoTimePeriod.MondayAfternoon;
                    }
                    else
                    {
                        timePeriod = (int)AlmevoTimePeriod.MondayEvening;
                    }   
                    break;
                case DayOfWeek.Tuesday:
                    if (hour <= 12)
                    {
                        timePeriod = (int)AlmevoTimePeriod.TuesdayMorning;
                    }
                    else if (hour <= 18)
                    {
                        timePeriod = (int)AlmevoTimePeriod.TuesdayAfternoon;
                    }
                    else
                    {
                        timePeriod = (int)AlmevoTimePeriod.TuesdayEvening;
                    }
                    break;
                case DayOfWeek.Wednesday:
                    if (hour <= 12)
                    {
                        timePeriod = (int)AlmevoTimePeriod.WednesdayMorning;
                    }
                    else if (hour <= 18)
                    {
                        timePeriod = (int)AlmevoTimePeriod.WednesdayAfternoon;
                    }
                    else
                    {
                        timePeriod = (int)AlmevoTimePeriod.WednesdayEvening;
                    }
                    break;
                case DayOfWeek.Thursday:
                    if (hour <= 12)
                    {
                        timePeriod = (int)AlmevoTimePeriod.ThursdayMorning;
                    }
                    else if (hour <= 18)
                    {
                        timePeriod = (int)AlmevoTimePeriod.ThursdayAfternoon;
                    }
                    else
                    {
                        timePeriod = (int)AlmevoTimePeriod.ThursdayEvening;
                    }
                    break;
                case DayOfWeek.Friday:
                    if (hour <= 12)
                    {
                        timePeriod = (int)AlmevoTimePeriod.FridayMorning;
                    }
                    else if (hour <= 18)
                    {
                        timePeriod = (int)AlmevoTimePeriod.FridayAfternoon;
                    }
                    else
                    {
                        timePeriod = (int)AlmevoTimePeriod.FridayEvening;
                    }
                    break;
                case DayOfWeek.Saturday:
                    if (hour <= 12)
                    {
                        timePeriod = (int)AlmevoTimePeriod.SaturdayMorning;
                    }
                    else if (hour <= 18)
                    {
                        timePeriod = (int)AlmevoTimePeriod.SaturdayAfternoon;
                    }
                    else
                    {
                        timePeriod = (int)AlmevoTimePeriod.SaturdayEvening;
                    }
                    break;
                case DayOfWeek.Sunday:
                    if (hour <= 12)
                    {
                        timePeriod = (int)AlmevoTimePeriod.SundayMorning;
                    }
                    else if (hour <= 18)
                    {
                        timePeriod = (int)AlmevoTimePeriod.SundayAfternoon;
                    }
                    else
                    {
                        timePeriod = (int)AlmevoTimePeriod.SundayEvening;
                    }
                    break;
            }

            return timePeriod;
        }
    }
}
