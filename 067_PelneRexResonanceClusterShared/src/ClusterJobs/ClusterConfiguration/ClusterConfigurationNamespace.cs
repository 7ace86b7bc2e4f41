// The namespace that ClusterJobs/StartUp/ValidateClientLicenseJob.cs imports; it holds no type.
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.ClusterConfiguration
{
}
