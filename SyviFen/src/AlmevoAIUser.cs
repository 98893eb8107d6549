/*
 * Pairs a user's artifact ID with a name, and the constructor sets both.
 */
namespace SyviFen
	{
	public class AlmevoAIUser
		{
		public int AlmevoAIUserArtifactID { get; set; }
		public string Name { get; set; }

		public AlmevoAIUser( int artifactID, string name )
			{
			AlmevoAIUserArtifactID = artifactID;
			Name = name;
			}
		}
	}
