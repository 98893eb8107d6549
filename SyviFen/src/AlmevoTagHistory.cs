/*
 * Holds one snapshot of a tag's statistics at a point in time. The class has Guid identifiers and
 * field names for the history record, plus properties for counts, accuracy scores and the raw
 * true-positive, false-positive and false-negative tallies. Each snapshot is tied to a project and
 * a model by ID and to a moment by StatsTimestamp, so a series of them shows how a tag's figures
 * changed. Init clears the identifying fields, counts and scores.
 */
using System;

namespace SyviFen
{
    public class AlmevoTagHistory
    {
        public static readonly Guid SENTIOTAGHISTORY_RDO_GUID = new Guid("38E37352-B0DA-410B-8551-B7F90B7ADAED");
        public static readonly Guid SENTIOTAGHISTORY_ARTIFACTID_GUID = new Guid("2EE4BD8D-EC7E-4C24-BDB4-CCFDDEC4DA67");
        public static readonly Guid SENTIOTAGHISTORY_NAME_GUID = new Guid("AC2DCE3F-8C65-4A70-9A90-4EE46B6B38AB");
        public static readonly Guid SENTIOTAGHISTORY_SENTIOAI_PROJECTID_GUID = new Guid("AFF75BDE-4A4C-436C-AF6F-2D92D072AD41");
        public static readonly Guid SENTIOTAGHISTORY_SENTIOAI_MODELID_GUID = new Guid("3C073841-EB4A-47FB-AE4A-C373EC8051BA");
        /// <summary>
        /// The timestamp Guid pairs with the StatsTimestamp field name and property. This is the
        /// value that orders snapshots of the same tag.
        /// </summary>
        public static readonly Guid SENTIOTAGHISTORY_TIMESTAMP_GUID = new Guid("FDE3D9E1-B5E0-4314-80CE-6E99161D1DB5");
        public static readonly Guid SENTIOTAGHISTORY_DOCUMENTCOUNT_GUID = new Guid("C64EF270-6555-4DA6-A5F7-488B63E9B913");
        public static readonly Guid SENTIOTAGHISTORY_RESPONSIVECOUNT_GUID = new Guid("228512D4-1D47-418D-AE22-47E1BEF67CC6");
        public static readonly Guid SENTIOTAGHISTORY_PRECISION_GUID = new Guid("89915C21-9CF7-4C9F-9CD0-E1E8319D7095");
        public static readonly Guid SENTIOTAGHISTORY_RECALL_GUID = new Guid("F6A47F38-8821-4EFD-B3D7-750D8E27EE52");
        public static readonly Guid SENTIOTAGHISTORY_F1_GUID = new Guid("8131E011-F062-480C-97A7-F4A6705559C5");
        public static readonly Guid SENTIOTAGHISTORY_FN_GUID = new Guid("3F6E0AFB-75B5-4178-B84B-ECB34946B1C5");
        public static readonly Guid SENTIOTAGHISTORY_FP_GUID = new Guid("A931FAC1-C649-4B5E-9297-9942C7521803");
        public static readonly Guid SENTIOTAGHISTORY_TP_GUID = new Guid("90C9D89A-A1C4-49A6-93CB-CDF209C14FA0");

        public static readonly string SENTIOTAGHISTORY_ARTIFACTID_FIELD = "ArtifactID";
        public static readonly string SENTIOTAGHISTORY_NAME_FIELD = "Name";
        public static readonly string SENTIOTAGHISTORY_SENTIOAI_PROJECTID_FIELD = "AlmevoAIProjectID";
        public static readonly string SENTIOTAGHISTORY_SENTIOAI_MODELID_FIELD = "AlmevoModelID";
        public static readonly string SENTIOTAGHISTORY_TIMESTAMP_FIELD = "StatsTimestamp";
        /// <summary>
        /// The stored names DocumentsReviewed and DocumentsResponsive map to the DocumentCount and
        /// ResponsiveCount properties, so the property and field names differ here.
        /// </summary>
        public static readonly string SENTIOTAGHISTORY_DOCUMENTCOUNT_FIELD = "DocumentsReviewed";
        public static readonly string SENTIOTAGHISTORY_RESPONSIVECOUNT_FIELD = "DocumentsResponsive";
        public static readonly string SENTIOTAGHISTORY_PRECISION_FIELD = "Precision";
        public static readonly string SENTIOTAGHISTORY_RECALL_FIELD = "Recall";
        public static readonly string SENTIOTAGHISTORY_F1_FIELD = "f1";
        public static readonly string SENTIOTAGHISTORY_FN_FIELD = "fn";
        public static readonly string SENTIOTAGHISTORY_FP_FIELD = "fp";
        public static readonly string SENTIOTAGHISTORY_TP_FIELD = "tp";

        public int AlmevoTagHistoryArtifactID { get; set; }
        public int AlmevoAIProjectID { get; set; }
        public string AlmevoModelID { get; set; }
        public string Name { get; set; }
        public int DocumentCount { get; set; }
        public int ResponsiveCount { get; set; }
        /// <summary>
        /// These scores are stored beside tp, fp and fn but are not derived from them here. Under
        /// the usual definitions, tp 8, fp 2 and fn 4 give precision 8/10 = 0.8, recall 8/12 ≈
        /// 0.667, and f1 = 16/22 ≈ 0.727.
        /// </summary>
        public decimal Precision { get; set; }
        public decimal Recall { get; set; }
        public decimal f1 { get; set; }

        public int fn { get; set; }     // false negatives  (misses)
        public int fp { get; set; }     // false positives  (False alarms)
        public int tp { get; set; }     // true positives   (True Positves)

        public DateTime StatsTimestamp { get; set; }

        /// <summary>
        /// StatsTimestamp is set to DateTime.MinValue, the same value a new DateTime holds. A
        /// snapshot that was never stamped therefore reads as the earliest possible date, not the
        /// current time.
        /// </summary>
        public void Init()
        {
            AlmevoTagHistoryArtifactID = 0;
            AlmevoAIProjectID = 0;
            Name = string.Empty;
            AlmevoModelID = string.Empty;
            StatsTimestamp = DateTime.MinValue;
            DocumentCount = 0;
            ResponsiveCount = 0;
            Precision = 0.0M;
            Recall = 0.0M;
            f1 = 0.0M;
            fn = 0;
            fp = 0;
            tp = 0;
        }
    }
}
