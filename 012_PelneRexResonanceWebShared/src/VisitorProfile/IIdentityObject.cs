namespace PelneRex.Resonance.Web.Shared.VisitorProfile {
	using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

	/// <summary>
	/// An visitor with an identity performing an action on a visitor profile.
	/// </summary>
	public interface IIdentityObject : IVisitor, IVisitorIDContainer, IDeviceIDContainer, ISessionIDContainer {
	
		/// <summary>
		/// Contains a user identity lookup key, if the visitor profile should be looked up by their User ID.
		/// </summary>
		IdentityLookup Identity { get; set; }

		/// <summary>
		/// The tracking mode for this request (standard, no tracking, or preview).
		/// </summary>
		TrackingMode TrackingMode { get; set; }

		/// <summary>
		/// Whether or not to update the master profile of any profiles merged with this one.
		/// </summary>
		bool EnableProfileMergeUpdate { get; set; }
	}
}
