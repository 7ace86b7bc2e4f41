namespace PelneRex.Resonance.Process.DataIntake.Execution
{
	/// <summary>
	/// Statistics collected during a data load execution.
	/// </summary>
	public class DataLoadResult
	{
		/// <summary>
		/// The number of records that were read from the file.
		/// </summary>
		public long RecordsRead { get; set; }

		/// <summary>
		/// The number of records that were loaded into the database.
		/// </summary>
		public long RecordsLoaded { get; set; }

		/// <summary>
		/// The number of records that were filtered out of the file.
		/// </summary>
		public long RecordsFiltered { get; set; }

		/// <summary>
		/// The number of records that were updated during the load.
		/// </summary>
		public long RecordsUpdated { get; set; }
	}
}
