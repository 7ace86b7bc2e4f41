/*
 * Three states for a key: no key, the master key, or another key.
 */
namespace PelneRex.Resonance.Web.Shared.VisitorProfile {
	public enum MasterKeyStatus {
		NoKey,
		MasterKey,
		OtherKey
	}
}
