namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels {
	/// <summary>
	/// An object which can contain a SessionID
	/// </summary>
	public interface ISessionIDContainer {
		/// <summary>
		/// Settable so a session can be assigned after creation.
		/// </summary>
		string SessionID { get; set; }
	}
}
