/*
 * Enumerates review states coded 0 to 9; Not_Processed is the default of an unset field.
 */
namespace SyviFen
{
	public enum AlmevoReviewStatus
	{
		Not_Processed = 0,
		Selected_for_Review = 1,
		Review_In_Process = 2,
		Reviewed = 3,
		Selected_for_Verification = 4,
		Verification_In_Process = 5,
		Verified = 6,
		Overturned = 7,
		Predicted = 8,
		PredictionFinalized = 9
	};
}
