namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels {
	using System.Text.Json.Serialization;

	/// <summary>
	/// An enumeration of potential profile merge types
	/// </summary>
	public enum ProfileMergeType {
		/// <summary>
		/// Disable profile merging - no profiles are merged.
		/// </summary>
		DisableMerge,

		/// <summary>
		/// Default profile merging - merge device, visitor, and master profiles,
		/// and change the visit/register actions into updates if appropriate.
		/// </summary>
		MergeRegisterVisit,

		/// <summary>
		/// Merge only - merge device, visitor, and master profiles, but
		/// set actions to updates regardless of whether it's the first visit
		/// or not.
		/// </summary>
		MergeOnly,

		/// <summary>
		/// Merge before decision - the request's parameters and geolocation are set on the
		/// visitor profile before the smart asset's decisions run, so its rules see them.
		/// </summary>
		BeforeDecision
	}
}
