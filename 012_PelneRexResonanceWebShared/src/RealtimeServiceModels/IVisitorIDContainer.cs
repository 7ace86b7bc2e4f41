namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels {
	using System;

	/// <summary>
	/// An object which can contain a VisitorID
	/// </summary>
	public interface IVisitorIDContainer {
		/// <summary>
		/// Settable so identity can be resolved later.
		/// </summary>
		String VisitorID { get; set; }
	}
}
