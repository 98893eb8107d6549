/*
 * Models one document. GUID constants identify document fields and choice values, name constants
 * give the field names, and status strings give text values. An instance carries the document's ID
 * and text identifier plus review, responsive and prediction state. The constructor runs Init
 * first and then sets the ID and identifier, so every list and the dictionary start out empty and
 * non-null. Callers fill the remaining properties themselves, and nothing here reads or writes
 * stored data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyviFen
{
	public class AlmevoDoc
	{
		// Document RDO Field Guids
		#region Document Guids
		public static readonly Guid DOCUMENT_GUID = new Guid( "15C36703-74EA-4FF8-9DFB-AD30ECE7530D" ); // Field Guid
		/// <summary>
		/// Most field GUIDs in this region pair by suffix with a name constant in the next region.
		/// DOCUMENT_GUID and DOCUMENT_ALMEVO_KEY_ISSUE_GUID have no name constant. The random-score
		/// name constant is DOCUMENT_RANDOM_SCORE_FIELD, without the ALMEVO part its GUID carries.
		/// </summary>
		public static readonly Guid DOCUMENT_CONTROL_NUMBER_GUID = new Guid( "2A3F1212-C8CA-4FA9-AD6B-F76C97F05438" ); // ControlNumber
		public static readonly Guid DOCUMENT_RESPONSIVE_DESIGNATION_GUID = new Guid( "8A6747ED-713A-4F2D-B441-C4CD91C3BBA9" ); // Responsive Designation
		public static readonly Guid DOCUMENT_SENTIOAISTATUS_GUID = new Guid( "49297DEB-4C1B-486D-AF79-FC36BA3E4043" ); // AlmevoAIStatus
		public static readonly Guid DOCUMENT_SENTIOAIREVIEWSTATUS_GUID = new Guid( "D95FF1D5-D7A8-4DB3-87C9-2DC4E0783D2D" ); // AlmevoAIReviewStatus
		public static readonly Guid DOCUMENT_SENTIOAIRESPONSIVESTATUS_GUID = new Guid( "94E763C3-B8D3-4882-B63F-52816A67AADB" ); // AlmevoAIResponsiveStatus
		public static readonly Guid DOCUMENT_SENTIOAI_ISSUE_GUID = new Guid( "3C4BAC9D-BEE9-4A66-8921-F0DBBE83756F" ); // AlmevoAI_Issue
		public static readonly Guid DOCUMENT_SENTIOAI_QCCOMMENT_GUID = new Guid( "13A42634-BE6E-4F4C-8CB1-8FC8BAD922E7" ); // AlmevoAIComment
		public static readonly Guid DOCUMENT_SENTIOMAESTRO_COMMENT_GUID = new Guid( "EF167CCE-C821-40B0-B771-CB06E4EED1AB" ); // AlmevoMaestroComment
		public static readonly Guid DOCUMENT_SENTIOMAESTRO_VERIFICATIONSTATUS_GUID = new Guid( "F8C7F189-510E-4E8C-89E2-8E875215FC7C" ); // AlmevoMaestroVerificationStatus
		public static readonly Guid DOCUMENT_ALMEVO_VERIFICATION_DESGINATION_GUID = new Guid( "B0041552-0F49-4C1D-B317-FCA8D975C95D" ); // AlmevoVerificationDesignation
		public static readonly Guid DOCUMENT_ALMEVO_STATUS_GUID = new Guid( "20C8E348-1BFC-429A-BA11-C6D57A3DEFD7" ); // AlmevoStatus
		public static readonly Guid DOCUMENT_PREDICTED_KEY_ISSUE_GUID = new Guid( "2DD1D025-788B-41EF-B3B5-6504FE7A9780" ); // AlmevoPredictedKeyValue
		public static readonly Guid DOCUMENT_PREDICTED_SCORE_GUID = new Guid( "BACBFE86-0FDA-45A6-B3C1-BBA939D42159" ); // AlmevoPredictedScore
		public static readonly Guid DOCUMENT_PREDICTED_VALUES_GUID = new Guid( "522F0E79-2841-4C9E-8264-246A4DDF0A93" ); // AlmevoPredictedValues
		public static readonly Guid DOCUMENT_PREDICTED_DISPLAY_SCORE_GUID = new Guid( "29FC8B5B-68D6-4570-B2CA-7CAD28CA8EBE" ); // AlmevoPredictedDisplayScore
		public static readonly Guid DOCUMENT_PREDICTED_RESPONSIVE_MODELS_GUID = new Guid( "28CA60D5-33B8-403F-A7D1-A368911EFB90" ); // AlmevoPredictedResponsiveModels
		public static readonly Guid DOCUMENT_ALMEVO_KEY_ISSUE_GUID = new Guid( "692589C6-99F1-4A42-B87D-FC0223577E32" ); // AlmevoKeyIssueTagID
		public static readonly Guid DOCUMENT_ALMEVO_RANDOM_SCORE_GUID = new Guid( "5D2C40B7-808A-4BD9-B8B6-D93CF64AD9B9" ); // AlmevoRandomScore
		public static readonly Guid DOCUMENT_ALMEVO_ESCALATE_GUID = new Guid( "FE4C7AFA-11F1-4853-AC32-CE7864996C11" ); // AlmevoEscalate
		public static readonly Guid DOCUMENT_ALMEVO_EXCLUDE_FROM_MODELING_GUID = new Guid( "4B64A85C-2EB4-4292-9E64-DB0691FF410E" ); // AlmevoExcludeFromModeling
		public static readonly Guid DOCUMENT_ALMEVO_BATCH_REQUESTOR_GUID = new Guid( "DFDCF249-0C08-4814-94CC-E15F1AEDBCE9" ); // AlmevoBatchRequestor
		public static readonly Guid DOCUMENT_ALMEVO_DOCS_IN_BATCH_GUID = new Guid( "9AD499A3-8084-420A-8D1D-428AD122EDD4" ); // AlmevoDocsInBatch
		public static readonly Guid DOCUMENT_ALMEVO_LOG_GUID = new Guid( "FFCF0FD7-AEBF-48CE-896B-4C637F98B4F9" ); // AlmevoLog
		public static readonly Guid DOCUMENT_ALMEVO_ISSUE_PREDICTIONS_GUID = new Guid( "61D349A2-B3F8-41B9-8208-C89963FC01F4" ); // AlmevoIssuePredictions
		public static readonly Guid DOCUMENT_ALMEVO_REVIEWSELECTIONSCORES_GUID = new Guid( "31E899B5-B362-4DE3-8FC4-EE1A467E0CBA" ); // AlmevoReviewSelectionScores
		public static readonly Guid DOCUMENT_ALMEVO_SPECIAL_GUID = new Guid( "3EA830CA-D49C-43DB-8C2E-084D9F9D7F92" ); // Almevo_Special
		public static readonly Guid DOCUMENT_ALMEVO_CONTROLGROUPID_GUID = new Guid( "2AFBCD46-3B42-4532-B3CB-F00480BC1FC2" ); // AlmevoControlGroupID

		#endregion

		// Document RDO Field Names
		#region Document Field Names
		public static readonly string DOCUMENT_ARTIFACTID_FIELD = "ArtifactID";
		/// <summary>
		/// The ArtifactID name above and the ExtractedText name below are the only ones in this
		/// region with no field GUID in the previous region. Every other name here has a GUID
		/// partner.
		/// </summary>
		public static readonly string DOCUMENT_CONTROL_NUMBER_FIELD = "ControlNumber";
		public static readonly string DOCUMENT_TEXT_FIELD = "ExtractedText";
		public static readonly string DOCUMENT_RESPONSIVE_DESIGNATION_FIELD = "Responsive Designation";
		public static readonly string DOCUMENT_SENTIOAISTATUS_FIELD = "AlmevoAIStatus";
		public static readonly string DOCUMENT_SENTIOAIREVIEWSTATUS_FIELD = "AlmevoAIReviewStatus";
		public static readonly string DOCUMENT_SENTIOAIRESPONSIVESTATUS_FIELD = "AlmevoAIResponsiveStatus";
		public static readonly string DOCUMENT_SENTIOAI_ISSUE_FIELD = "AlmevoAI_Issue";
		public static readonly string DOCUMENT_SENTIOAI_QCCOMMENT_FIELD = "AlmevoAIComment";
		public static readonly string DOCUMENT_SENTIOMAESTRO_VERIFICATIONSTATUS_FIELD = "AlmevoMaestroVerificationStatus";
		public static readonly string DOCUMENT_ALMEVO_VERIFICATION_DESGINATION_FIELD = "AlmevoVerificationDesignation";
		public static readonly string DOCUMENT_SENTIOMAESTRO_COMMENT_FIELD = "AlmevoMaestroComment";
		public static readonly string DOCUMENT_PREDICTED_KEY_ISSUE_FIELD = "AlmevoPredictedKeyValue";
		public static readonly string DOCUMENT_PREDICTED_SCORE_FIELD = "AlmevoPredictedScore";
		public static readonly string DOCUMENT_PREDICTED_VALUES_FIELD = "AlmevoPredictedValues";
		public static readonly string DOCUMENT_PREDICTED_DISPLAY_SCORE_FIELD = "AlmevoPredictedDisplayScore";
		public static readonly string DOCUMENT_PREDICTED_RESPONSIVE_MODELS_FIELD = "AlmevoPredictedResponsiveModels";
		public static readonly string DOCUMENT_RANDOM_SCORE_FIELD = "AlmevoRandomScore";
		public static readonly string DOCUMENT_ALMEVO_STATUS_FIELD = "AlmevoStatus";
		public static readonly string DOCUMENT_ALMEVO_ESCALATE_FIELD = "AlmevoEscalate";
		public static readonly string DOCUMENT_ALMEVO_EXCLUDE_FROM_MODELING_FIELD = "AlmevoExcludeFromModeling";
		public static readonly string DOCUMENT_ALMEVO_BATCH_REQUESTOR_FIELD = "AlmevoBatchRequestor";
		public static readonly string DOCUMENT_ALMEVO_DOCS_IN_BATCH_FIELD = "AlmevoDocsInReviewBatch";
		public static readonly string DOCUMENT_ALMEVO_LOG_FIELD = "AlmevoLog";
		public static readonly string DOCUMENT_ALMEVO_ISSUE_PREDICTIONS_FIELD = "AlmevoIssuePredictions";
		public static readonly string DOCUMENT_ALMEVO_REVIEWSELECTIONSCORES_FIELD = "AlmevoReviewSelectionScores";
		public static readonly string DOCUMENT_ALMEVO_SPECIAL_FIELD = "Almevo_Special";
		public static readonly string DOCUMENT_ALMEVO_CONTROLGROUPID_FIELD = "AlmevoControlGroupID";

		#endregion

		// Document Fields GUIDs
		#region Document Value GUIDs
		public static readonly Guid DOCUMENT_RESPONSIVE_CHOICE_GUID = new Guid( "17655428-57B6-49C0-83AA-6A6129492F5F" );
		/// <summary>
		/// Each of the six choice GUIDs in this region has a display-string constant with the same
		/// stem: RESPONSIVE, NON_RESPONSIVE, ESCALATE, EXCLUDED, VERIFIED_DESIGNATION and
		/// OVERTURNED_DESIGNATION. Keep GUID and text together when adding or renaming a choice.
		/// </summary>
		public static readonly Guid DOCUMENT_NON_RESPONSIVE_CHOICE_GUID = new Guid( "2BA04978-A024-4C53-BAAD-EC9CB7980506" );

		public static readonly string DOCUMENT_RESPONSIVE_CHOICE_VALUE = "Responsive";
		public static readonly string DOCUMENT_NON_RESPONSIVE_CHOICE_VALUE = "Non-Responsive";

		public static readonly Guid DOCUMENT_ESCALATE_CHOICE_GUID = new Guid( "D4C677EE-5AA8-4D3C-848A-0359EDCD3DC6" );
		public static readonly string DOCUMENT_ESCALATE_CHOICE_VALUE = "Escalate to Almevo Quality Controller";

		public static readonly Guid DOCUMENT_EXCLUDED_CHOICE_GUID = new Guid( "EA7BE7D2-6E17-43EC-9F23-1E3E64ABAD0E" );
		public static readonly string DOCUMENT_EXCLUDED_CHOICE_VALUE = "Exclude from Almevo Model Building";

		public static readonly Guid DOCUMENT_VERIFIED_DESIGNATION_CHOICE_GUID = new Guid( "604E2E1D-98BC-47EF-961A-6CADACDA41B5" );
		public static readonly Guid DOCUMENT_OVERTURNED_DESIGNATION_CHOICE_GUID = new Guid( "06BA4A6F-46DA-479C-A1BB-2698BA224838" );

		public static readonly string DOCUMENT_OVERTURNED_DESIGNATION_CHOICE_VALUE = "Overturned";
		public static readonly string DOCUMENT_VERIFIED_DESIGNATION_CHOICE_VALUE = "Verified";

		#endregion

		// Document Fields values
		#region Document Value
		public static readonly string DOCUMENT_ALMEVO_STATUS_REVIEWED = "Reviewed";
		/// <summary>
		/// These are text values, but the Status property below is an int, and this class holds no
		/// mapping between the two. "Verified" and "Overturned" repeat the text of the designation
		/// choice values above.
		/// </summary>
		public static readonly string DOCUMENT_ALMEVO_STATUS_VERIFIED = "Verified";
		public static readonly string DOCUMENT_ALMEVO_STATUS_OVERTURNED = "Overturned";
		public static readonly string DOCUMENT_ALMEVO_STATUS_PREDICTED = "Predicted";
		public static readonly string DOCUMENT_ALMEVO_STATUS_FINALIZED = "Finalized";


		#endregion
		/// <summary>
		/// Set by the constructor after Init has reset it; a bare Init leaves it at 0.
		/// </summary>
		public int DocumentArtifactID { get; set; }
		public string TextIdentifier { get; set; }

		public int Status { get; set; } // Almevo Status


		public int ReviewStatus { get; set; } // AlmevoAIStatus
		public int ResponsiveStatus { get; set; } // AlmevoAIResponsiveStatus
		/// <summary>
		/// Created empty by Init, so entries can be added without a null check. A later Init call
		/// swaps in a new list, so this object loses its entries, while any reference taken earlier
		/// keeps the old list.
		/// </summary>
		public List<string> ResponsiveIssues { get; set; } // AlmevoAI_Issue

		/// <summary>
		/// Stored as decimal, so a score such as 0.1 is held exactly rather than approximated as
		/// with double. Init sets it to 0.0M.
		/// </summary>
		public string PredictedKeyissue { get; set; } // AlmevoPredictedKeyValue
		public decimal PredictedScore { get; set; } // AlmevoPredictedScore
		public List<string> PredictedResponsiveIssues { get; set; } // AlmevoPredictedResponsiveModels
		/// <summary>
		/// String keys with decimal values, created empty by Init. Assigning through the indexer
		/// with a repeated key overwrites the earlier value, while Add with a repeated key throws
		/// ArgumentException.
		/// </summary>
		public Dictionary<string,decimal> PredictedIssuePredictions { get; set; } // AlmevoPredictedValues

		/// <summary>
		/// Init does not assign this property. A new object starts it at 0, but a value set later
		/// survives any further Init call.
		/// </summary>
		public int Almevo_Special { get; set; }
		public int AlmevoControlGroupID { get; set; }

		public string ExtractedText { get; set; }
		public string QC_Comment { get; set; }

		/// <summary>
		/// Init must run before the two assignments because it resets DocumentArtifactID and
		/// TextIdentifier. If it ran after them, new AlmevoDoc(1042, "DOC-7") would end up with ID
		/// 0 and an empty identifier.
		/// </summary>
		public AlmevoDoc( int artifactID, string textID )
			{
			Init();

			DocumentArtifactID = artifactID;
			TextIdentifier= textID;
			}

		/// <summary>
		/// Resets IDs, statuses, PredictedScore and AlmevoControlGroupID to zero and the strings to
		/// empty. ResponsiveIssues, PredictedResponsiveIssues and PredictedIssuePredictions become
		/// new empty instances. Almevo_Special is the one property it leaves alone.
		/// </summary>
		public void Init()
			{
			DocumentArtifactID = 0;
			TextIdentifier = String.Empty;

			Status = 0;
			ReviewStatus = 0;
			ResponsiveStatus = 0;
			ResponsiveIssues = new List<string>();
			PredictedKeyissue = "";
			PredictedScore = 0.0M;
			PredictedResponsiveIssues = new List<string>();
			PredictedIssuePredictions = new Dictionary<string, decimal>();
			ExtractedText = String.Empty;
			QC_Comment = String.Empty;
			AlmevoControlGroupID = 0;
			}
		}
	}
