namespace PelneRex.Resonance.Web.Shared.VisitorProfile {
	/// <summary>
	/// Provides access to common attributes for IDs
	/// </summary>
	public static class IdHelper {
		/// <summary>
		/// The unique identifier for the device
		/// </summary>
		public const string DeviceDeviceId = "devID";

		/// <summary>
		/// The user agent string for the device
		/// </summary>
		public const string DeviceUserAgent = "usag";

		/// <summary>
		/// The first seen date for the device
		/// </summary>
		public const string DeviceFirstSeenUtc = "fs";

		/// <summary>
		/// The last seen date for the device
		/// </summary>
		public const string DeviceLastSeenUtc = "ls";

		/// <summary>
		/// The unique identifier for the visitor
		/// </summary>
		public const string VisitorId = "sVID";

		/// <summary>
		/// The identifier for the session this visitor's profile
		/// is tied to
		/// </summary>
		public const string SessionId = "sID";

		/// <summary>
		/// The first seen date for this session.
		/// </summary>
		public const string SessionFirstSeenUtc = "sFs";

		/// <summary>
		/// The last seen date for this session.
		/// </summary>
		public const string SessionLastSeenUtc = "sLs";
	}
}
