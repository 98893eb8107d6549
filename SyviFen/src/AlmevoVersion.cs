/*
 * Enumerates two versions numbered from one, so zero names no member.
 */
namespace SyviFen
{
	public enum AlmevoVersion
	{
		Almevo_Maestro = 1,
		Almevo_AI = 2
	};

}
