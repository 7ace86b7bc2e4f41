// The namespaces that the web service jobs (ClusterJobs/WebServices) import; they hold no type.
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Services.Jobs.Processors.Exceptions
{
}

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers.Exceptions
{
}
