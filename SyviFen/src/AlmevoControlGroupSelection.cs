/*
 * Describes one control-group selection record. GUID and field-name constants, paired by suffix,
 * identify the stored object and its four fields, and the properties carry one row's values.
 */
using System;

namespace SyviFen
{
	public class AlmevoControlGroupSelection
	{
		#region Control Group Selection

		public static readonly Guid SENTIOCONTROLGROUPSELECTION_RDO_GUID = new Guid( "F731D5B3-1E2B-4AA1-89DE-EFC742594531" );

		public static readonly Guid SENTIOCONTROLGROUPSELECTION_ARTIFACTID_GUID = new Guid( "3F4664C2-DADA-49B2-AD06-E7E196032910" );
		public static readonly Guid SENTIOCONTROLGROUPSELECTION_NAME_GUID = new Guid( "846CA232-B82A-4298-83B1-CA0CD3DCE2FE" );
		public static readonly Guid SENTIOCONTROLGROUPSELECTION_DOCUMENT_COUNT_GUID = new Guid( "8670520A-B9A4-4443-922E-2D390A75D72B" );
		public static readonly Guid SENTIOCONTROLGROUPSELECTION_DESCRIPTION_GUID = new Guid( "7713E8AA-4F52-45EE-92F8-D09270F26DE0" );

		public static readonly string SENTIOCONTROLGROUPSELECTION_ARTIFACTID_FIELD = "ArtifactID";
		public static readonly string SENTIOCONTROLGROUPSELECTION_NAME_FIELD = "Name";
		public static readonly string SENTIOCONTROLGROUPSELECTION_DOCUMENT_COUNT_FIELD = "Document_Count";
		public static readonly string SENTIOCONTROLGROUPSELECTION_DESCRIPTION_FIELD = "Description";

		#endregion
		/// <summary>
		/// Held as an int and set only by the caller; Init returns it to 0.
		/// </summary>
		public int ArtifactID { get; set; } // unique ID
		public string Name { get; set; }
		public int Document_Count { get; set; }
		public string Description { get; set; }

		/// <summary>
		/// Sets ArtifactID and Document_Count to 0 and both strings to empty. The constructor does
		/// not call this, so Name and Description stay null until it runs.
		/// </summary>
		public void Init()
			{
			ArtifactID = 0;
			Name = String.Empty;
			Document_Count = 0;
			Description = String.Empty;
			}

		public AlmevoControlGroupSelection()
			{
			}	
	}
}
