namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api.MockService
{
    /// <summary>
    /// The batch a mock status poll answers for, and how many polls it has answered so far.
    /// </summary>
    public class MockServiceOption
    {
        public int Batch { get; set; }

        public int RecordCount { get; set; }

        public int CurrentIteration { get; set; }
    }
}
