/*
 * Describes one review tag's record: the Guid identifiers and field-name strings for its fields,
 * and properties for the tag's name, keywords, document counts and accuracy scores. Accuracy is
 * kept twice: once over all documents (Precision, Recall, f1) and once over the control set (the
 * Control_ properties). Each copy has its own identifiers and names. Init clears every property to
 * zero or an empty string.
 */
using System;

namespace SyviFen
{
    public class AlmevoTag
    {
        public static readonly Guid SENTIOTAG_RDO_GUID = new Guid("951F1F59-C8E9-4E21-9573-3FC7DBD49209");
        public static readonly Guid SENTIOTAG_ARTIFACTID_GUID = new Guid("C7F53CD6-AB33-4B8D-BB43-8E8221DD8691");
        public static readonly Guid SENTIOTAG_SENTIOAIPROJECTID_GUID = new Guid("DCA145D1-704C-47FA-8CB2-44DB8D6025D7");
        public static readonly Guid SENTIOTAG_DOCUMENTCOUNT_GUID = new Guid("C9D5AD7D-5B54-42CB-8854-B7508777CFFE");
        public static readonly Guid SENTIOTAG_TAGID_GUID = new Guid("2A84EF95-494F-425B-A7F8-5AFE028BA71C");
        public static readonly Guid SENTIOTAG_CONTROL_PRECISION_GUID = new Guid("DB3DBD93-CDD9-4674-9EFA-62B366D74E30");
        public static readonly Guid SENTIOTAG_CONTROL_RECALL_GUID = new Guid("33652653-2AB6-4806-AA8D-7C0E906D9611");
        public static readonly Guid SENTIOTAG_CONTROL_F1_GUID = new Guid("72C989E6-F87F-4521-A3B9-9A35FC048326");

        /// <summary>
        /// This second group of Guids pairs with the field names below in the same way as the first
        /// group. The split into two groups has no effect on how the identifiers are used here.
        /// </summary>
        public static readonly Guid SENTIOTAG_KEYWORDS_GUID = new Guid("23602C3F-0D8B-4B1A-8FAD-1AAEFFFE57A9");
        public static readonly Guid SENTIOTAG_NAME_GUID = new Guid("459F79CB-F7E0-4F02-BE6D-BDF4A3470C84");
        public static readonly Guid SENTIOTAG_PRECISION_GUID = new Guid("78D5B39C-94A9-472C-9639-D3C61C8C2472");
        public static readonly Guid SENTIOTAG_RECALL_GUID = new Guid("5AE15219-5080-49F6-BC74-61B2DA3D6693");
        public static readonly Guid SENTIOTAG_F1_GUID = new Guid("D18943FD-EB38-4AB5-BF90-7A1060BD87DD");
        public static readonly Guid SENTIOTAG_RESPONSIVECOUNT_GUID = new Guid("4DF62E3F-393A-4C6A-AFBD-36747C09C4CA");
        public static readonly Guid SENTIOTAG_PREDICTED_RESPONSIVECOUNT_GUID = new Guid("F8E30D7C-CEE5-4AC2-A994-8E63C18AED67");
        public static readonly Guid SENTIOTAG_MODELID_GUID = new Guid("55A3AC03-9AE5-433A-88D6-A9F977187C44");
        public static readonly Guid SENTIOTAG_CHOICE_ARTIFACTID_GUID = new Guid("B016FE27-A4A8-4263-9A93-8D909769D4D6");
        public static readonly Guid SENTIOTAG_CONTROL_DOCUMENTCOUNT_GUID = new Guid("07DC3D6D-4FED-490D-89E9-182934FB7897");
        public static readonly Guid SENTIOTAG_CONTROL_RESPONSIVECOUNT_GUID = new Guid("79792D98-612E-4BFA-BD9F-FD51AF461DB2");

        /// <summary>
        /// The text ArtifactID also names the artifact field in AlmevoAIModel and AlmevoTagHistory.
        /// Only the Guids tell the record types apart.
        /// </summary>
        public static readonly string SENTIOTAG_ARTIFACTID_FIELD = "ArtifactID";
        public static readonly string SENTIOTAG_SENTIOAIPROJECTID_FIELD = "AlmevoAIProjectID";
        public static readonly string SENTIOTAG_TAGID_FIELD = "TagID";
        public static readonly string SENTIOTAG_DOCUMENTCOUNT_FIELD = "DocumentCount";
        /// <summary>
        /// C# string comparison is case-sensitive by default. The lower-case f in "f1" and
        /// "Control_f1" matches the property names and has to be kept as written.
        /// </summary>
        public static readonly string SENTIOTAG_F1_FIELD = "f1";
        public static readonly string SENTIOTAG_KEYWORDS_FIELD = "Keywords";
        public static readonly string SENTIOTAG_NAME_FIELD = "Name";
        public static readonly string SENTIOTAG_PRECISION_FIELD = "Precision";
        public static readonly string SENTIOTAG_RECALL_FIELD = "Recall";
        public static readonly string SENTIOTAG_RESPONSIVECOUNT_FIELD = "ResponsiveCount";
        public static readonly string SENTIOTAG_PREDICTED_RESPONSIVECOUNT_FIELD = "PredictedResponsiveCount";
        public static readonly string SENTIOTAG_MODELID_FIELD = "AlmevoModelID";
        public static readonly string SENTIOTAG_CHOICE_ARTIFACTID_FIELD = "AlmevoAIChoiceArtifactID";
        public static readonly string SENTIOTAG_CONTROL_DOCUMENTCOUNT_FIELD = "ControlDocumentCount";
        public static readonly string SENTIOTAG_CONTROL_RESPONSIVECOUNT_FIELD = "ControlResponsiveCount";
        public static readonly string SENTIOTAG_CONTROL_PRECISION_FIELD = "Control_Precision";
        public static readonly string SENTIOTAG_CONTROL_RECALL_FIELD = "Control_Recall";
        public static readonly string SENTIOTAG_CONTROL_F1_FIELD = "Control_f1";

        /// <summary>
        /// AlmevoTagArtifactID is this tag record's own ID. AlmevoAIProjectID and AlmevoModelID
        /// point at related records. The model ID is held as text, while the project ID is an int.
        /// </summary>
        public int AlmevoTagArtifactID { get; set; }
        public int AlmevoAIProjectID { get; set; }
        public string Name { get; set; }
        public int TagID { get; set; }
        public string Keywords { get; set; }
        public int ControlDocumentCount {get; set;}
        public int ControlResponsiveCount {get; set;}
        public int DocumentCount { get; set; }
        public int ResponsiveCount { get; set; }
        public int PredictedResponsiveCount { get; set; }
        /// <summary>
        /// These scores are stored values. Nothing in this class computes them from the counts, so
        /// a caller that changes a count must set the matching scores itself.
        /// </summary>
        public decimal Control_Precision { get; set; }
        public decimal Control_Recall { get; set; }
        public decimal Control_f1 { get; set; }
        public decimal Precision { get; set; }
        public decimal Recall { get; set; }
        public decimal f1 { get; set; }
        public string AlmevoModelID { get; set; }
        public int AlmevoAIChoiceArtifactID { get; set; }

        /// <summary>
        /// Resets every property, with strings set to empty rather than null. After Init, Name,
        /// Keywords and AlmevoModelID can be read without a null check.
        /// </summary>
        public void Init()
        {
            AlmevoAIProjectID = 0;
            AlmevoTagArtifactID = 0;
            TagID = 0;
            Name = string.Empty;
            Keywords = string.Empty;
            ControlDocumentCount = 0;
            ControlResponsiveCount = 0;
            DocumentCount = 0;
            ResponsiveCount = 0;
            PredictedResponsiveCount = 0;
            // 0.0M and 0M are equal in value. The 0.0M literal keeps one decimal place, though, so
            // ToString on a reset score gives "0.0" rather than "0".
            Control_Precision = 0.0M;
            Control_Recall = 0.0M;
            Control_f1 = 0.0M;
            Precision = 0.0M;
            Recall = 0.0M;
            f1 = 0.0M;
            AlmevoModelID = string.Empty;
            AlmevoAIChoiceArtifactID = 0;
        }
    }
}
