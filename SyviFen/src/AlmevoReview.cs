/*
 * Describes one review record with a review stage and a verification stage. Constants give the
 * stored object's GUID and each field's GUID and name, and the properties hold one row.
 * Verification is a bool here, plus a VerifyDateSet flag that has no field constant of its own.
 * The constructor does nothing, so Init has to run before any string property is read.
 */
using System;

namespace SyviFen
{
	public class AlmevoReview
	{
		#region Almevo Review

		public static readonly Guid SENTIOREVIEW_RDO_GUID = new Guid( "21F3047F-3A31-47EB-B57D-85FA3CB24EDA" );

		public static readonly Guid SENTIOREVIEW_ARTIFACTID_GUID = new Guid( "A9012191-4996-4983-80F1-1539CA37EDE0" );
		public static readonly Guid SENTIOREVIEW_NAME_GUID = new Guid( "F6EA1AC7-7EC9-45F9-81F1-D450C4D17D14" );
		public static readonly Guid SENTIOREVIEW_DOCUMENTID_GUID = new Guid( "05EB97F9-295F-4AB1-A857-7DAFAEEA5538" );
		public static readonly Guid SENTIOREVIEW_RESPONSIVE_GUID = new Guid( "62779FB6-F373-4E13-8D5D-60B7D214A5B9" );
		public static readonly Guid SENTIOREVIEW_RESPONSIVETAGS_GUID = new Guid( "7E4A0F90-2C40-4B78-816A-2A8370600CA8" );
		public static readonly Guid SENTIOREVIEW_REVIEWER_GUID = new Guid( "EF51FCFE-1FE0-4341-84E4-AE10ECE6B680" );
		public static readonly Guid SENTIOREVIEW_REVIEWDATE_GUID = new Guid( "D6889F96-091B-4D8A-B12F-565964EFBD7A" );
		public static readonly Guid SENTIOREVIEW_REVIEWRESPONSIVETAGS_GUID = new Guid( "52ED2749-C120-4B62-BD70-B79ED75102D4" );
		public static readonly Guid SENTIOREVIEW_REVIEWEDTAGS_GUID = new Guid( "C41057C6-93E7-4B1E-8F90-7EE461CC82A8" );
		public static readonly Guid SENTIOREVIEW_VERIFIED_GUID = new Guid( "B9FD2591-FCA1-4697-AF22-8A1F5EC90F0D" );
		public static readonly Guid SENTIOREVIEW_VERIFIER_GUID = new Guid( "7ECC15E2-E3D6-442F-A8EC-11E95A4F9AE3" );
		public static readonly Guid SENTIOREVIEW_VERIFYDATE_GUID = new Guid( "5EE5633E-0444-4CD2-8C88-FE70743FD1A3" );
		public static readonly Guid SENTIOREVIEW_VERIFYRESPONSIVETAGS_GUID = new Guid( "2D201D37-5DBB-45A4-B049-8AF54946B465" );
		public static readonly Guid SENTIOREVIEW_VERIFIEDTAGS_GUID = new Guid( "8D9716A4-4493-4871-ABDC-057199C6FAFB" );

		public static readonly string SENTIOREVIEW_ARTIFACTID_FIELD = "ArtifactID";
		public static readonly string SENTIOREVIEW_NAME_FIELD = "Name";
		public static readonly string SENTIOREVIEW_DOCUMENTID_FIELD = "DocumentID";
		public static readonly string SENTIOREVIEW_RESPONSIVE_FIELD = "Responsive";
		public static readonly string SENTIOREVIEW_RESPONSIVETAGS_FIELD = "ResponsiveTags";
		public static readonly string SENTIOREVIEW_REVIEWER_FIELD = "ReviewerArtifactID";
		public static readonly string SENTIOREVIEW_REVIEWDATE_FIELD = "ReviewDate";
		public static readonly string SENTIOREVIEW_REVIEWRESPONSIVETAGS_FIELD = "ReviewResponsiveTags";
		public static readonly string SENTIOREVIEW_REVIEWEDTAGS_FIELD = "ReviewedTags";
		/// <summary>
		/// As in AlmevoMaestroReview, this name constant has no GUID above and no property below.
		/// </summary>
		public static readonly string SENTIOREVIEW_SENTIOISSUETAGID_FIELD = "AlmevoIssueTagID";
		public static readonly string SENTIOREVIEW_VERIFIED_FIELD = "Verified";
		public static readonly string SENTIOREVIEW_VERIFIER_FIELD = "VerifierArtifactID";	
		public static readonly string SENTIOREVIEW_VERIFYDATE_FIELD = "VerifyDate";
		public static readonly string SENTIOREVIEW_VERIFYRESPONSIVETAGS_FIELD = "VerifyResponsiveTags";
		public static readonly string SENTIOREVIEW_VERIFIEDTAGS_FIELD = "VerifiedTags";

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

		public int Reviewer { get; set; }
		public DateTime ReviewDate { get; set; }
		public string ReviewResponsiveTags { get; set; }
		public string ReviewedTags { get; set; }

		/// <summary>
		/// A bool, so only verified or not verified can be held here; Init sets it to false.
		/// </summary>
		public bool Verified { get; set; }
		public int Verifier { get; set; }
		public DateTime VerifyDate { get; set; }
		/// <summary>
		/// Init resets this to false while giving VerifyDate the current time. The date value by
		/// itself therefore cannot tell a freshly reset object from one with a recorded
		/// verification time, and this flag carries that distinction.
		/// </summary>
		public bool VerifyDateSet { get; set; }
		public string VerifyResponsiveTags { get; set; }
		public string VerifiedTags { get; set; }

		/// <summary>
		/// Clears every property. Both dates get the local time from separate DateTime.Now calls,
		/// so ReviewDate can be a tick or so earlier than VerifyDate.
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
			ReviewResponsiveTags = String.Empty;
			ReviewedTags = String.Empty;

			Verified = false;
			Verifier = 0;
			VerifyDate = DateTime.Now;
			VerifyDateSet = false;
			VerifyResponsiveTags = String.Empty;
			VerifiedTags = String.Empty;
			}

		public AlmevoReview()
			{
			}	
	}
}
