/*
 * Enumerates three operating modes, coded zero to two as integers.
 */
namespace SyviFen
{
	public enum AlmevoMode
	{
		Quality_Check = 0,
		Review_Only = 1,
		Review_with_Defensibility = 2
	};

}
