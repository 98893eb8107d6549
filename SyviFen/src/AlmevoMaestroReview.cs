/*
 * Describes one review record with a reviewer stage and a verifier stage. Constants give the
 * stored object's GUID and its fields' GUIDs and names, and the properties hold one row. Review
 * values (reviewer, date, tag strings) and verification values (status, verifier, date, tag
 * strings) sit side by side, each stage with its own date. The constructor assigns nothing, so
 * Init has to run before any string property is read, or it comes back null.
 */
using System;

namespace SyviFen
{
	public class AlmevoMaestroReview
	{
		#region Maestro Review

		public static readonly Guid SENTIOMAESTROREVIEW_RDO_GUID = new Guid( "69D3B9B4-16B6-41E6-B4E1-9CBC00394F7C" );

		public static readonly Guid SENTIOMAESTROREVIEW_ARTIFACTID_GUID = new Guid( "36F9257C-6A25-4DFC-8B2C-479ECE92DB48" );
		public static readonly Guid SENTIOMAESTROREVIEW_NAME_GUID = new Guid( "5DFCF655-73B1-47EF-AF6F-6DFE64EA05E8" );
		public static readonly Guid SENTIOMAESTROREVIEW_DOCUMENTID_GUID = new Guid( "E154B781-9F4F-4CAD-8D8A-99240ED29BC9" );
		public static readonly Guid SENTIOMAESTROREVIEW_RESPONSIVE_GUID = new Guid( "D39E8BE2-78D8-4EE7-8835-17EAFE09C1A2" );
		public static readonly Guid SENTIOMAESTROREVIEW_RESPONSIVETAGS_GUID = new Guid( "35D95C80-C733-4BD1-BEB2-5CCAF5597D8F" );
		public static readonly Guid SENTIOMAESTROREVIEW_RESPONSIVEDESIGNATIONONLY_GUID = new Guid( "F1F5B567-4CA4-40FE-9C36-AA108F4ADA6D" );
		public static readonly Guid SENTIOMAESTROREVIEW_REVIEWER_GUID = new Guid( "AEC2FB4D-0ECD-4CCE-B2BF-283DF45F2EFD" );
		public static readonly Guid SENTIOMAESTROREVIEW_REVIEWDATE_GUID = new Guid( "5E48157F-BE12-4BDE-A8B7-BA46A9B775C1" );
		public static readonly Guid SENTIOMAESTROREVIEW_REVIEWRESPONSIVETAGS_GUID = new Guid( "5E57C7D5-48FE-4A26-B5D9-D0FB572CE3D2" );
		public static readonly Guid SENTIOMAESTROREVIEW_REVIEWEDTAGS_GUID = new Guid( "CA98EC86-ED58-4A5E-ABE3-AC2A6A88D251" );
		public static readonly Guid SENTIOMAESTROREVIEW_VERIFY_STATUS_GUID = new Guid( "3D9CA0B4-671C-40C7-9B6B-2A4DFCBCCBAB" );
		public static readonly Guid SENTIOMAESTROREVIEW_VERIFIER_GUID = new Guid( "37FA0C1A-F490-4775-8F1C-380405372193" );
		public static readonly Guid SENTIOMAESTROREVIEW_VERIFYDATE_GUID = new Guid( "E71AE12E-A135-4CB8-87B1-D7CF94475DBB" );
		public static readonly Guid SENTIOMAESTROREVIEW_VERIFYRESPONSIVETAGS_GUID = new Guid( "937775FA-A80C-4CF8-997C-DB24AF8E01A7" );
		public static readonly Guid SENTIOMAESTROREVIEW_VERIFIEDTAGS_GUID = new Guid( "F186DEC5-19CF-4F1D-BE27-A0ECA7F4F2F1" );

		public static readonly string SENTIOMAESTROREVIEW_ARTIFACTID_FIELD = "ArtifactID";
		public static readonly string SENTIOMAESTROREVIEW_NAME_FIELD = "Name";
		public static readonly string SENTIOMAESTROREVIEW_DOCUMENTID_FIELD = "DocumentID";
		public static readonly string SENTIOMAESTROREVIEW_RESPONSIVE_FIELD = "Responsive";
		public static readonly string SENTIOMAESTROREVIEW_RESPONSIVETAGS_FIELD = "ResponsiveTags";
		public static readonly string SENTIOMAESTROREVIEW_RESPONSIVEDESIGNATIONONLY_FIELD = "ResponsiveDesignationOnly";
		public static readonly string SENTIOMAESTROREVIEW_REVIEWER_FIELD = "ReviewerArtifactID";
		public static readonly string SENTIOMAESTROREVIEW_REVIEWDATE_FIELD = "ReviewDate";
		public static readonly string SENTIOMAESTROREVIEW_REVIEWRESPONSIVETAGS_FIELD = "ReviewResponsiveTags";
		public static readonly string SENTIOMAESTROREVIEW_REVIEWEDTAGS_FIELD = "ReviewedTags";
		/// <summary>
		/// Unlike the other name constants here, this one has no matching GUID above and no
		/// property below.
		/// </summary>
		public static readonly string SENTIOMAESTROREVIEW_SENTIOISSUETAGID_FIELD = "AlmevoIssueTagID";
		public static readonly string SENTIOMAESTROREVIEW_VERIFY_STATUS_FIELD = "VerifyStatus";
		public static readonly string SENTIOMAESTROREVIEW_VERIFIER_FIELD = "VerifierArtifactID";
		public static readonly string SENTIOMAESTROREVIEW_VERIFYDATE_FIELD = "VerifyDate";
		public static readonly string SENTIOMAESTROREVIEW_VERIFYRESPONSIVETAGS_FIELD = "VerifyResponsiveTags";
		public static readonly string SENTIOMAESTROREVIEW_VERIFIEDTAGS_FIELD = "VerifiedTags";

		#endregion
		public int ArtifactID { get; set; } // unique ID

		public int DocumentArtifactID { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// The five tag properties are plain strings. Init empties them all, and this class sets no
		/// format for their contents.
		/// </summary>
		public string ResponsiveTags { get; set; }
		public bool Responsive { get; set; }
		public bool ResponsiveDesignationOnly { get; set; }

		public int Reviewer { get; set; }
		public DateTime ReviewDate { get; set; }
		public string ReviewResponsiveTags { get; set; }
		public string ReviewedTags { get; set; }

		/// <summary>
		/// An int, where AlmevoReview keeps a bool Verified, so more than two verification states
		/// can be held. Init sets it to 0.
		/// </summary>
		public int VerifyStatus { get; set; }
		/// <summary>
		/// Held as an int alongside the VerifierArtifactID field name above, as Reviewer is for
		/// ReviewerArtifactID; Init sets 0.
		/// </summary>
		public int Verifier { get; set; }
		public DateTime VerifyDate { get; set; }
		public string VerifyResponsiveTags { get; set; }
		public string VerifiedTags { get; set; }

		/// <summary>
		/// Resets both stages. ReviewDate and VerifyDate each read DateTime.Now separately, so
		/// right after Init they can differ by a few ticks, and neither marks an actual review or
		/// verification time.
		/// </summary>
		public void Init()
			{
			ArtifactID = 0;
			Name = String.Empty;
			DocumentArtifactID = 0;
			Responsive = false;
			ResponsiveTags = String.Empty;
			ResponsiveDesignationOnly = false;

			Reviewer = 0;
			ReviewDate = DateTime.Now;
			ReviewResponsiveTags = String.Empty;
			ReviewedTags = String.Empty;

			VerifyStatus = 0;
			Verifier = 0;
			VerifyDate = DateTime.Now;
			VerifyResponsiveTags = String.Empty;
			VerifiedTags = String.Empty;
			}

		public AlmevoMaestroReview()
			{
			}	
	}
}
