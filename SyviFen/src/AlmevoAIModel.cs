/*
 * Holds one set of settings for the AI model, together with the fixed Guid identifiers and
 * field-name strings that describe where each setting is stored. Most settings appear three times:
 * as a Guid, as a string field name, and as a typed property holding its value. The static members
 * are shared by every instance and are created once, when the class is first used. Init fills the
 * properties with working defaults. Without Init, string properties stay null and every number,
 * including Version, BatchSize, MinTextSize and the three thresholds, stays zero.
 */
using System;

namespace SyviFen
{
    public class AlmevoAIModel
    {
        /// <summary>
        /// Guids are static readonly rather than const because C# allows no Guid constants. The
        /// first two identifiers stand apart. The ones after them each pair by name with a string
        /// field name further down and with a property of the same meaning.
        /// </summary>
        public static readonly Guid SENTIOAI_APPLICATION_GUID = new Guid("C5EA98C0-E0C4-4213-B31F-88E1C3A82F80");
        public static readonly Guid SENTIOAI_RDO_GUID = new Guid("1D7D4DFD-E016-4142-A5C3-32274F0BA041");
        public static readonly Guid SENTIOAI_ARTIFACTID_GUID = new Guid("7B65FB6A-4E0B-4CD6-81CB-9472BDA769DF");
        public static readonly Guid SENTIOAI_VERSION_GUID = new Guid("8B0A48EB-A1D5-4007-8B95-3C936616EC5B");
        public static readonly Guid SENTIOAI_MODE_GUID = new Guid("E3659F01-7DDF-45BD-9796-48DC5FF786E1");
        public static readonly Guid ALMEVO_MODELBUILDING_PHASE_GUID = new Guid("AEC06EEB-369E-4535-B845-162A24F2F238");
        /// <summary>
        /// The server key and URL Guids pair with the AlmevoAIServerKey and URL properties. Unlike
        /// most identifiers here, they have no field-name string in this class. The same holds for
        /// the false-negative and false-positive threshold Guids.
        /// </summary>
        public static readonly Guid SENTIOAI_SERVERKEY_GUID = new Guid("44C2DD4E-F27C-452B-90D5-0A84140980DD");
        public static readonly Guid SENTIOAI_URL_GUID = new Guid("B4248ACF-EFA1-459A-9D88-FE0562C663A2");
        public static readonly Guid SENTIOAI_PROJECT_GUID = new Guid("AF49679D-4620-4DCC-B551-BF514699876E");
        public static readonly Guid SENTIOAI_DOCUMENT_COLLECTION_GUID = new Guid("F5DEEABF-8872-4578-9DE4-2B952B063962");
        public static readonly Guid SENTIOAI_BATCH_SIZE_GUID = new Guid("D0774B02-61EE-43E5-9BAC-3C54BDF97E95");
        public static readonly Guid SENTIOAI_MIN_TEXT_SIZE_GUID = new Guid("84569B27-8661-49CE-9FA0-3FFD02C29B07");
        public static readonly Guid SENTIOAI_RESPONSIVE_THRESHOLD_GUID = new Guid("8317F4D8-EC8F-4E34-9777-8A89017D9720");
        public static readonly Guid SENTIOAI_FALSE_NEGATIVE_THRESHOLD_GUID = new Guid("B3366C86-B6E9-4DD4-96C9-409FDC042A49");
        public static readonly Guid SENTIOAI_FALSE_POSITIVE_THRESHOLD_GUID = new Guid("18F875F8-B961-4214-A68C-F9047EA4C6BC");
        public static readonly Guid SENTIOAI_QC_REVIEWERID_GUID = new Guid("67BDFB23-69A5-488E-BE77-B495C3290AB9");
        public static readonly Guid SENTIOAI_PROCESSING_STATUS_GUID = new Guid("4C8B83D1-A505-45F2-9845-091690CC19EE");
        public static readonly Guid SENTIOAI_PROCESSING_DESCRIPTION_GUID = new Guid("E871E994-F100-4E3E-B63F-23444EFA5D9F");
        public static readonly Guid SENTIOAI_REVIEW_BATCH_SET_GUID = new Guid("8561F193-D18D-44F7-A502-048A0CCBB843");
        public static readonly Guid SENTIOAI_REVIEW_QC_BATCH_SET_GUID = new Guid("C064E1A5-BF6D-4C90-ACBD-35D04461FBF0");  //"'Almevo QC Review Batch Set' Guid"
        public static readonly Guid ALMEVO_MAESTRO_BATCH_SET_GUID = new Guid("2922DB23-C14D-4077-BDE4-4BC3317FD111");
        public static readonly Guid ALMEVO_MAESTRO_QC_BATCH_SET_GUID = new Guid("AC32FBC0-F7EB-44AD-9F8D-0911EC73C6D7");	//'Almevo Maestro QC Batch Set'
        public static readonly Guid ALMEVO_CONTROL_BATCH_SET_GUID = new Guid("CB0AB555-9AEA-4E45-A693-DFF8CCF9F5E1");
        public static readonly Guid SENTIOAI_CONTROL_DOCUMENTCOUNT_GUID = new Guid("DA645448-E2C4-41D0-9E29-E83567970021");
        public static readonly Guid SENTIOAI_CONTROL_REVIEWEDCOUNT_GUID = new Guid("1385C45B-07A6-4BD4-B038-95F9F30864F2");
        public static readonly Guid SENTIOAI_CONTROL_RESPONSIVECOUNT_GUID = new Guid("E8C3C656-AB70-469F-A12C-AF78B7B75D29");
        public static readonly Guid SENTIOAI_PREDICTION_SEARCHCONTAINER_GUID = new Guid("14A701EA-69B2-451D-86FC-E1EDCA65BCF2");
        public static readonly Guid ALMEVO_MODEL_BUILDING_SEARCHCONTAINER_GUID = new Guid("125F9E76-B9EB-489C-A984-BE621DD5F61B");
        public static readonly Guid ALMEVO_MAESTRO_SEARCHCONTAINER_GUID = new Guid("83C4ACFA-7586-46EF-857A-AE44222B7F2C");    //'Almevo Maestro Search Container
        public static readonly Guid ALMEVO_CONTROL_SEARCHCONTAINER_GUID = new Guid("FE3E0419-F3A6-4387-8056-CF03E6E47470");    //'Almevo Control Group Search Container
        public static readonly Guid ALMEVO_DEBUG_LOG_GUID = new Guid("3F823B40-0A65-41F2-A8B7-3FD29E6FC3A8");
        public static readonly Guid ALMEVO_ENABLE_LOGGING_GUID = new Guid("CF7E09D8-4894-40E2-B6C7-1627D620D666");
        public static readonly Guid SENTIOAI_NOT_RESPONSIVE_CHOICEID_GUID = new Guid("511A2A3A-E8C8-4E59-9962-D68A2F2E39AE");
        public static readonly Guid ALMEVO_UIBUTTON_CLICKED_GUID = new Guid("E9ED9E73-01AF-4429-A906-C35CC955DB98");
        public static readonly Guid ALMEVO_UIBUTTON_CLICK_TIME_GUID = new Guid("FD520441-6FFE-4D20-AC9E-495ECBCB2EE8");

        /// <summary>
        /// Field names are static readonly, not const. A caller compiled against this assembly
        /// therefore reads the current text at run time, rather than a copy fixed into its own
        /// build.
        /// </summary>
        public static readonly string SENTIOAI_ARTIFACTID_FIELD = "ArtifactID";
        public static readonly string SENTIOAI_VERSION_FIELD = "AlmevoVersion";
        public static readonly string SENTIOAI_MODE_FIELD = "AlmevoMode";
        public static readonly string ALMEVO_MODELBUILDING_PHASE_FIELD = "AlmevoModelBuildingPhase";
        /// <summary>
        /// This name does not follow its Guid's pattern. It pairs with SENTIOAI_QC_REVIEWERID_GUID
        /// and with the QCReviewerID property.
        /// </summary>
        public static readonly string ALMEVO_QC_REVIEWER_FIELD = "QC_ReviewerID";
        public static readonly string SENTIOAI_RESPONSIVE_THRESHOLD_FIELD = "ResponsiveThreshold";

        public static readonly string SENTIOAI_PROJECT_FIELD = "AlmevoProject";
        public static readonly string SENTIOAI_DOCUMENT_COLLECTION_FIELD = "DocumentCollectionID";
        public static readonly string SENTIOAI_BATCH_SIZE_FIELD = "BatchSize";
        public static readonly string SENTIOAI_MIN_TEXT_SIZE_FIELD = "MinTextSize";
        public static readonly string SENTIOAI_REVIEW_BATCH_SET_FIELD = "ReviewBatchSetID";
        public static readonly string SENTIOAI_REVIEW_QC_BATCH_SET_FIELD = "ReviewQCBatchSetID";
        public static readonly string ALMEVO_MAESTRO_BATCH_SET_FIELD = "MaestroBatchSetID";
        public static readonly string ALMEVO_MAESTRO_QC_BATCH_SET_FIELD = "MaestroQCBatchSetID";
        /// <summary>
        /// The field name ControlBatchSetID pairs with the property ControlGroupBatchSetID, so the
        /// property and field names differ here.
        /// </summary>
        public static readonly string ALMEVO_CONTROL_BATCH_SET_FIELD = "ControlBatchSetID";
        public static readonly string SENTIOAI_PROCESSING_STATUS_FIELD = "ProcessingStatus";
        public static readonly string SENTIOAI_PROCESSING_DESCRIPTION_FIELD = "ProcessingDesc";
        public static readonly string SENTIOAI_CONTROL_DOCUMENTCOUNT_FIELD = "ControlDocumentCount";
        public static readonly string SENTIOAI_CONTROL_REVIEWEDCOUNT_FIELD = "ControlReviewedCount";
        public static readonly string SENTIOAI_CONTROL_RESPONSIVECOUNT_FIELD = "ControlResponsiveCount";
        public static readonly string SENTIOAI_PREDICTION_SEARCHCONTAINER_FIELD = "PredictionSearchContainer";
        public static readonly string ALMEVO_MODEL_BUILDING_SEARCHCONTAINER_FIELD = "ModelBuildingSearchContainer";
        public static readonly string ALMEVO_MAESTRO_SEARCHCONTAINER_FIELD = "MaestroSearchContainer";
        public static readonly string ALMEVO_CONTROL_SEARCHCONTAINER_FIELD = "ControlSearchContainer";
        public static readonly string ALMEVO_DEBUG_LOG_FIELD = "AlmevoLog";
        public static readonly string ALMEVO_ENABLE_LOGGING_FIELD = "EnableLogging";
        public static readonly string SENTIOAI_NOT_RESPONSIVE_CHOICEID_FIELD = "AlmevoNotResponsiveChoiceArtifactID";
        public static readonly string ALMEVO_UIBUTTON_CLICKED_FIELD = "AlmevoUIButtonClicked";
        public static readonly string ALMEVO_UIBUTTON_CLICK_TIME_FIELD = "AlmevoUIButtonClickTime";

        public static readonly string PRIMING_DOCUMENT_COLLECTION = "PRIMING_TERMS";

        public static readonly string NORVIRIAAPI_APIKEY = "YOUR_API_KEY";

        public static readonly string NON_RESPONSIVE_KEYWORD = "#)@IJFKWEOIU%)@#";

        /// <summary>
        /// From here on, the members are per-instance values. Each one pairs with the Guid and
        /// field name of the same meaning above, so adding a setting means adding all three.
        /// </summary>
        public int Version { get; set; }
        public int Mode { get; set; }
        public int ModelBuildingPhase { get; set; }
        public int AlmevoAIArtifactID { get; set; }
        public string AlmevoAIServerKey { get; set; }
        public string URL { get; set; }

        public string AlmevoProject { get; set; }
        public string DocumentCollectionID { get; set; }
        public int BatchSize { get; set; }
        public int MinTextSize { get; set; }
        public int ReviewBatchSetID { get; set; }
        public int ReviewQCBatchSetID { get; set; }
        public int MaestroBatchSetID { get; set; }
        public int MaestroQCBatchSetID { get; set; }
        public int ControlGroupBatchSetID { get; set; }
        /// <summary>
        /// The thresholds are decimal, so defaults such as 0.6M hold exactly, with no binary
        /// floating-point rounding when they are compared or stored.
        /// </summary>
        public decimal ResponsiveThreshold { get; set; }
        public decimal FalseNegativeThreshold { get; set; }
        public decimal FalsePositiveThreshold { get; set; }
        public int QCReviewerID { get; set; }
        public int ProcessingStatus { get; set; }
        public string ProcessingDesc { get; set; }

        /// <summary>
        /// These three are plain counters. The class enforces no relation between them, so any
        /// ordering among them is kept by the code that sets them.
        /// </summary>
        public int ControlDocumentCount { get; set; }
        public int ControlReviewedCount { get; set; }
        public int ControlResponsiveCount { get; set; }

        /// <summary>
        /// Search containers and batch sets are held as int IDs, and Init sets each of them to 0.
        /// </summary>
        public int PredictionSearchContainer { get; set; }
        public int ModelBuildingSearchContainer { get; set; }
        public int MaestroSearchContainer { get; set; }
        public int ControlSearchContainer { get; set; }

        public int EnableLogging { get; set; }
        public int AlmevoNotResponsiveChoiceArtifactID { get; set; }

        /// <summary>
        /// DateTime is a value type, so UIButtonClickTime holds DateTime.MinValue on a new instance
        /// until a caller assigns it.
        /// </summary>
        public int UIButtonClicked { get; set; }
        public DateTime UIButtonClickTime { get; set; }


        /// <summary>
        /// Resets the properties in place, so one instance can be reused. Strings become empty
        /// rather than null, so callers can read AlmevoAIServerKey, URL, AlmevoProject and
        /// DocumentCollectionID without a null check after Init.
        /// </summary>
        public void Init()
        {
            AlmevoAIArtifactID = 0;
            // Version is the only identifying setting that starts above zero. A fresh instance
            // after Init reports version 2.
            Version = 2;
            Mode = 0;
            ModelBuildingPhase = 0;
            AlmevoAIServerKey = string.Empty;
            URL = string.Empty;

            AlmevoProject = string.Empty;
            DocumentCollectionID = string.Empty;
            // MinTextSize 40 and BatchSize 5 are the only non-zero size defaults. Every ID, count
            // and status below starts at 0.
            MinTextSize = 40;
            BatchSize = 5;
            // The thresholds are written as decimal literals, M suffix, so 0.6, 0.75 and 0.25 are
            // stored exactly. The false-negative and false-positive defaults add up to 1.0 (0.75 +
            // 0.25).
            ResponsiveThreshold = 0.6M;
            FalseNegativeThreshold = 0.75M;
            FalsePositiveThreshold = 0.25M;
            QCReviewerID = 0;
            ProcessingStatus = 0;
            ProcessingDesc = string.Empty;
            ReviewBatchSetID = 0;
            ReviewQCBatchSetID = 0;
            MaestroBatchSetID = 0;
            MaestroQCBatchSetID = 0;
            ControlGroupBatchSetID = 0;

            ControlDocumentCount = 0;
            ControlReviewedCount = 0;
            ControlResponsiveCount = 0;

            PredictionSearchContainer = 0;
            ModelBuildingSearchContainer = 0;
            MaestroSearchContainer = 0;
            ControlSearchContainer = 0;

            EnableLogging = 0;
            AlmevoNotResponsiveChoiceArtifactID = 0;
            UIButtonClicked = 0;
            UIButtonClickTime = DateTime.MinValue;
        }
    }
}
