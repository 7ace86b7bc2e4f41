
/*
 * Contract for creating a bulk job from a signed-in user's request.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    public interface IJobCreatorStrategy
    {
        JobInfo CreateJob(LoginInfo user, JobRequest jobRequest);
    }
}
