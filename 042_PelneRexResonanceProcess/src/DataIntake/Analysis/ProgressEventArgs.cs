using System;

namespace PelneRex.Resonance.Process.DataIntake.Analysis
{
	/// <summary>
	/// Event arguments for analysis progress updates.
	/// </summary>
    public class ProgressEventArgs : EventArgs
	{
		/// <summary>
		/// Indicates the estimated number of lines in the file
		/// </summary>
		public long EstimatedLinesInFile { get; set; }

		/// <summary>
		/// Indicates the lines read so far in the file
		/// </summary>
		public long LineRead
		{
			// Lines read so far, reported together with the estimated total so listeners can
			// compute progress.
			get; set;
		}
	}
}
