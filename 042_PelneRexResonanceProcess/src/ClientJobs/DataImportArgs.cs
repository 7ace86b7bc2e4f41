/*
 * Carries an imported data table and a flag marking whether the import has finished.
 */
using System.Data;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class DataImportArgs
    {
        public DataTable? ImportTable { get; set; }
        public bool IsComplete { get; set; }
    }
}
