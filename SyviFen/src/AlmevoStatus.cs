/*
 * Enumerates processing statuses; the two staging states use negative codes -1 and -2.
 */
namespace SyviFen
{
	public enum AlmevoStatus
	{
		Staged_for_Loading = -1,
		Staged_for_QC = -2,
		Not_Processed = 0,
		Processed = 1,
		ControlGroup = 2,
		AlmevoMaestroProcessed = 3,
		Unable_to_Process = 4
	};

}
