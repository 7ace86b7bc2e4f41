/*
 * A plain holder of three page metrics: total likes, people engaged and weekly total reach.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    public class FacebookInsights
    {
        #region Public Properties

        public long TotalLikes { get; set; }

        public long PeopleEngaged { get; set; }

        public long WeeklyTotalReach { get; set; }

        #endregion
}
}
