/*
 * Describes one control-group record. GUID and field-name constants identify the stored object and
 * its fields, and the instance properties hold one row's values. The constructor assigns nothing,
 * so Init must be called before the strings are read. Until then Name and ResponsiveTags are null
 * and ReviewDate is DateTime.MinValue.
 */
using System;

namespace SyviFen
{
	public class AlmevoControlGroup
	{
		#region Almevo ControlGroup

		/// <summary>
		/// Identifies the object type itself. Each field GUID below pairs by suffix with a name
		/// constant further down, for example REVIEWER_GUID with REVIEWER_FIELD.
		/// </summary>
		public static readonly Guid SENTIOCONTROLGROUP_RDO_GUID = new Guid( "E3E9EAFF-3528-4250-82EF-2B47AD716344" );

		public static readonly Guid SENTIOCONTROLGROUP_ARTIFACTID_GUID = new Guid( "3847496F-7125-48AD-8162-2B2731839671" );
		public static readonly Guid SENTIOCONTROLGROUP_NAME_GUID = new Guid( "9A845DBD-5974-4FE1-8E9A-2036D9074233" );
		public static readonly Guid SENTIOCONTROLGROUP_DOCUMENTID_GUID = new Guid( "75C43114-30F5-426A-BEAD-148B242F8180" );
		public static readonly Guid SENTIOCONTROLGROUP_RESPONSIVE_GUID = new Guid( "84244CA5-2274-4E81-9D09-13228F755B1D" );
		public static readonly Guid SENTIOCONTROLGROUP_RESPONSIVETAGS_GUID = new Guid( "391D5049-EF1B-4360-B253-12F0BCE7227B" );
		public static readonly Guid SENTIOCONTROLGROUP_REVIEWER_GUID = new Guid( "722A5F6A-797A-4028-A410-40435543616A" );
		public static readonly Guid SENTIOCONTROLGROUP_REVIEWDATE_GUID = new Guid( "2A9FBEF4-55E0-4B48-90ED-4577D817CFE0" );

		public static readonly string SENTIOCONTROLGROUP_ARTIFACTID_FIELD = "ArtifactID";
		public static readonly string SENTIOCONTROLGROUP_NAME_FIELD = "Name";
		public static readonly string SENTIOCONTROLGROUP_DOCUMENTID_FIELD = "DocumentID";
		public static readonly string SENTIOCONTROLGROUP_RESPONSIVE_FIELD = "Responsive";
		public static readonly string SENTIOCONTROLGROUP_RESPONSIVETAGS_FIELD = "ResponsiveTags";
		public static readonly string SENTIOCONTROLGROUP_REVIEWER_FIELD = "ReviewerArtifactID";
		public static readonly string SENTIOCONTROLGROUP_REVIEWDATE_FIELD = "ReviewDate";

		#endregion
		public int ArtifactID { get; set; } // unique ID

		public int DocumentArtifactID { get; set; }
		public string Name { get; set; }
		public string ResponsiveTags { get; set; }
		public bool Responsive { get; set; }

		public int Reviewer { get; set; }
		public DateTime ReviewDate { get; set; }

		/// <summary>
		/// Resets every property to an empty value. ReviewDate takes the local clock time at the
		/// moment of the call rather than a fixed default, so two resets give two different dates.
		/// </summary>
		public void Init()
			{
			ArtifactID = 0;
			Name = String.Empty;
			DocumentArtifactID = 0;
			Responsive = false;
			ResponsiveTags = String.Empty;

			Reviewer = 0;
			ReviewDate = DateTime.Now;
			}

		public AlmevoControlGroup()
			{
			}	
	}
}
