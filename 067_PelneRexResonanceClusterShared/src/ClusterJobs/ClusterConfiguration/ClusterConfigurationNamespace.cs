// The namespace that ClusterJobs/StartUp/ValidateClientLicenseJob.cs imports; no part holds a type of it.
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.ClusterConfiguration
{
}
