/*
 * Exposes a user agent string with its OS, device and agent info, using UAParser library types.
 */
using UAParser;

namespace PelneRex.Resonance.Web.Shared.UAParser {
	public interface IUAParserOutput {
		string String { get; }

		OS OS { get; }

		Device Device { get; }

		UserAgent UA { get; }
	}
}
