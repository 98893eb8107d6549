/*
 * Exposes two review statuses of AlmevoReviewStatus as int constants.
 */
namespace SyviFen
{
	public class AlmevoEnums
	{
		public class ALMEVO_REVIEW_STATUS
		{
			public const int REVSTATUS_CODING_CHALLENGED = (int)AlmevoReviewStatus.Overturned;
			public const int REVSTATUS_CHALLENGED_CODING_VERIFIED = (int)AlmevoReviewStatus.Verified;
		}
	}
}
