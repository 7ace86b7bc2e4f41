using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api.MockService
{
    /// <summary>
    /// A mock status scenario read from NORTALIA_MPULSE_EVENT_UPLOAD_SCENARIO: the scenario, how many
    /// polls it lasts, the delay in seconds of each poll and the batches it applies to.
    /// </summary>
    public class MockServiceSetting
    {
        public MockServiceScenarioEnum Scenario { get; set; }

        public int Iterations { get; set; }

        public int Delay { get; set; }

        public List<int> Batches { get; set; } = new List<int>();
    }
}
