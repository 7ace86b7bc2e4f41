namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels {
	/// <summary>
	/// An object which can contain a DeviceID
	/// </summary>
	public interface IDeviceIDContainer {
		/// <summary>
		/// Settable so identity can be filled in after the request is built.
		/// </summary>
		string DeviceID { get; set; }
	}
}
