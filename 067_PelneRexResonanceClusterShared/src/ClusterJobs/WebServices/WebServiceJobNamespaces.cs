// The namespaces that the web service jobs (ClusterJobs/WebServices) import; no part holds a type of them.
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Services.Jobs.Processors.Exceptions
{
}

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers.Exceptions
{
}
