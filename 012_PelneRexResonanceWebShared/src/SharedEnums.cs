/*
 * Shared enumerations for API verbs, decision content formats, merge direction, parameter
 * operators, queue types and recommendation types, all numbered implicitly from 0.
 */
namespace PelneRex.Resonance.Web.Shared
{
    public enum APIRequestVerb
    {
        Get,
        Post,
        Put,
        Delete,
        Head
    }

    /// <summary>
    /// XHTMLBody is the last member, at 6; adding new members after it keeps the earlier numbers
    /// stable.
    /// </summary>
    public enum DecisionContentFormat
    {
        TEXT,
        HTML,
        JSON,
        XML,
        DECISION,
        BOOLEAN,
        XHTMLBody
    }

    public enum MergeDirection
    {
        MergeFrom,
        MergeTo
    }

    public enum ParameterOperator
    {
        Set,
        Delete,
        PushToArray,
        PullFromArray
    }

    public enum QueueType
    {
        DefaultClient,
        Event,
        Cluster
    }

    public enum RecommendationType
    {
        Profile,
        Table
    }
}
