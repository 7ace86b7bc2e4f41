// The namespace that the IIS helpers (ClusterJobs/WebServices/Helpers) and ValidateOfferHistoryJob import; it holds no type.
namespace PelneRex.KnownException
{
}
