/*
 * Defines evaluation states as integer codes zero through five.
 */
namespace SyviFen
{
	public enum AlmevoMaestroEvaluationStatus
	{
		Not_Evaluated = 0,
		Evaluated_Not_Selected = 1,
		Selected_For_Verification = 2,
		Verification_In_Process = 3,
		Verified = 4,
		Overturned = 5
	};
}
