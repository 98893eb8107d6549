/*
 * Holds one reviewer's name, user ID, reviewed and overturned counts, and an error rate. Init
 * zeroes every one of them.
 */
using System;

namespace SyviFen
{
	public class AlmevoReviewerStats
	{
		#region AlmevoReviewerStats
		#endregion

		public string Name { get; set; }
		public int UserID { get; set; }
	public int Reviewed { get; set; }
	public int Overturned { get; set; }
	public decimal ErrorRate { get; set; }

		public void Init()
			{
			Name = String.Empty;
			UserID = 0;
			Reviewed = 0;
			Overturned = 0;
			ErrorRate = 0.0M;
			}

		public AlmevoReviewerStats()
			{
			}	
	}
}
