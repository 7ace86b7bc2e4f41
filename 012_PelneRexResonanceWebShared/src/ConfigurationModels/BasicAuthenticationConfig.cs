/*
 * Holds five per-area on/off flags and is stored in
 * RealtimeConfig.BasicAuthenticationRequireToken. The constructor turns Standard and Forms off and
 * turns ListenerQueue, Recommendations and Views on.
 */
namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class BasicAuthenticationConfig
    {
        public BasicAuthenticationConfig()
        {
            this.Standard = false;
            this.Forms = false;
            this.ListenerQueue = true;
            this.Recommendations = true;
            this.Views = true;
        }

        #region -- Public Properties --

        public bool Standard { get; set; }

        public bool Forms { get; set; }

        public bool ListenerQueue { get; set; }

        public bool Recommendations { get; set; }

        public bool Views { get; set; }

        #endregion
    }
}
