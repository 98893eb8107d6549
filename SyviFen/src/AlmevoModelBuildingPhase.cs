/*
 * Enumerates model-building phases: inactive, active and locked, coded zero to two.
 */
namespace SyviFen
{
	public enum AlmevoModelBuildingPhase
	{
		Model_Building_Inactive = 0,
		Model_Building_Active = 1,
		Model_Building_Locked = 2
	};
}
