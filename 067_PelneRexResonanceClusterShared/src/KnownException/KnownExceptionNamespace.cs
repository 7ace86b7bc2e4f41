// The namespace that the IIS helpers (ClusterJobs/WebServices/Helpers) and ValidateOfferHistoryJob import; no part holds a type of it.
namespace PelneRex.KnownException
{
}
