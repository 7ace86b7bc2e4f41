namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels {
	using System.Linq;
	using System.Text.Json.Serialization;

	/// <summary>
	/// Modes for the service for tracking profiles.
	/// </summary>
	public enum TrackingMode {
		/// <summary>
		/// In this mode, the service will both read and write the profile
		/// to the database.
		/// </summary>
		Standard,

		/// <summary>
		/// In this mode, the service will read the profile from the database
		/// but never update it.
		/// </summary>
		NoTracking,

		/// <summary>
		/// In this mode, the service will neither read nor write to the
		/// database, and will instead use the profile supplied with the request.
		/// </summary>
		Preview
	}
}
