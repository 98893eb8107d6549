/*
 * Describes one log record: a GUID for the stored object, paired GUID and name constants for its
 * three fields, and properties holding one entry's ID, name and message.
 */
using System;

namespace SyviFen
{
	public class AlmevoLog
	{
		#region Log

		public static readonly Guid SENTIOLOG_RDO_GUID = new Guid( "2B7C9E40-6D91-4F43-A5EC-D42EC523F835" );

		public static readonly Guid SENTIOLOG_ARTIFACTID_GUID = new Guid( "A509FA8B-1F73-40CC-B484-BE70D4D0AA78" );
		public static readonly Guid SENTIOLOG_NAME_GUID = new Guid( "92C5183F-13A6-44FF-BD46-503607220C62" );
		public static readonly Guid SENTIOLOG_LOGMSG_GUID = new Guid( "6E7E4A56-6D14-4BB9-8796-7BBC8BE3D61C" );

		public static readonly string SENTIOLOG_ARTIFACTID_FIELD = "ArtifactID";
		public static readonly string SENTIOLOG_NAME_FIELD = "Name";
		public static readonly string SENTIOLOG_LOGMSG_FIELD = "LogMsg";

		#endregion
		public int ArtifactID { get; set; } // unique ID

		public string Name { get; set; }
		public string LogMsg { get; set; }

		/// <summary>
		/// Clears all three properties. The empty constructor does not call it, so Name and LogMsg
		/// are null until it runs.
		/// </summary>
		public void Init()
			{
			ArtifactID = 0;
			Name = String.Empty;
			LogMsg = String.Empty;
			}

		public AlmevoLog()
			{
			}	
	}
}
