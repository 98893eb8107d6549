/*
 * Holds per-user UI option records. AlmevoUI pairs GUIDs and field-name strings that identify a
 * record type and its fields with properties for one record's values, and adds chart option
 * constants. Init resets an instance to zeros and empty strings, and ReviewTimestamp pairs a user
 * ID with a review time.
 */
using System;

namespace SyviFen
{
	public class AlmevoUI
	{
		/// <summary>
		/// Each GUID below lines up with the field-name string of the same suffix in the next
		/// group.
		/// </summary>
		public static readonly Guid SENTIOUI_RDO_GUID = new Guid("C6560DE7-8DC7-47C1-B0AF-38B5964F690D");
		public static readonly Guid SENTIOUI_ARTIFACTID_GUID = new Guid("84063F4C-A8AC-4B0B-9CE7-D04B19BA5103");
		public static readonly Guid SENTIOUI_USERID_GUID = new Guid("D268C9CB-7778-4E88-8C13-40052C1E8A10");
		public static readonly Guid SENTIOUI_OPTION_GUID = new Guid("D4459A4B-4D17-4929-95FB-0B8F3C26AC6E");
		public static readonly Guid SENTIOUI_VALUE_GUID = new Guid("3444331C-1537-4AE4-B2E1-DF58EC7B0790");

		public static readonly string SENTIOUI_ARTIFACTID_FIELD = "ArtifactID";
		public static readonly string SENTIOUI_USERID_FIELD = "UserArtifactID";
		public static readonly string SENTIOUI_OPTION_FIELD = "AlmevoUIOption";
		public static readonly string SENTIOUI_VALUE_FIELD = "AlmevoUIValue";

		public int ArtifactID { get; set; }
		public string Name { get; set; }
		public int UserArtifactID { get; set; }
		public int AlmevoUIOption { get; set; }
		public string AlmevoUIValue { get; set; }

		/// <summary>
		/// Resets every property, using empty strings rather than null for the two text properties.
		/// </summary>
		public void Init()
		{
			ArtifactID = 0;
			Name = string.Empty;
			UserArtifactID = 0;
			AlmevoUIOption = 0;
			AlmevoUIValue = string.Empty;
		}

		public static readonly int SENIOUI_CHART_DISPLAY_TYPE = 1;

		/// <summary>
		/// Chart choices are strings, the same type as AlmevoUIValue.
		/// </summary>
		public static readonly string SENTIOUI_CHART_MODEL_CONSISTENCY = "1";
		public static readonly string SENTIOUI_CHART_PREDICTION_DISTRIBUTION = "2";
	}

	public class ReviewTimestamp
	{
		public int UserID { get; set; }
		public DateTime ReviewTime { get; set; }
	}
}
