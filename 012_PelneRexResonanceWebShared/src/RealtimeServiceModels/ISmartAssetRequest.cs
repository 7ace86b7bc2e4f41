namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Base interface for Smart Asset requests sent to the Realtime server.
	/// </summary>
	public interface ISmartAssetRequest : IDeviceIDContainer {
		/// <summary>
		/// A optional ID that identifies the specific impression for this decision.
		/// </summary>
		String ImpressionID { get; }

		/// <summary>
		/// The local minute offset from UTC for determining campaign availability.
		/// </summary>
		Int32? MinuteOffsetUTC { get; }

		/// <summary>
		/// API context passed with the request.
		/// </summary>
		String APIContext { get; }

		/// <summary>
		/// True or false, whether or not this impression is attributable to
		/// a master message as opposed to a localised message.
		/// </summary>
		Boolean? IsMasterMessage { get; }

		/// <summary>
		/// The channel execution ID, if the request came from a channel.
		/// </summary>
		int? ChannelExecutionID { get; }

		/// <summary>
		/// The PelneRex contact ID, if the request came from a PelneRex email channel.
		/// </summary>
		string RPContactID { get; }

		/// <summary>
		/// The attributes associated with this request.
		/// </summary>
		List<VisitorAttribute> Attributes { get; }
	}
}
