/*
 * Enumerates responsiveness outcomes, with zero meaning the item is not yet processed.
 */
namespace SyviFen
{
	public enum AlmevoResponsiveStatus
	{
		Not_Processed = 0,
		Responsive = 1,
		Non_Responsive = 2
	};
}
