using System;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// One named activity of an instance's progress: its state, message and percentage.
    /// </summary>
    public class ProgressActivity
    {
        public Guid ID { get; set; }

        public string ActivityName { get; set; }

        public ProgressStatus Status { get; set; }

        public string Message { get; set; }

        public decimal PercentComplete { get; set; }
    }
}
