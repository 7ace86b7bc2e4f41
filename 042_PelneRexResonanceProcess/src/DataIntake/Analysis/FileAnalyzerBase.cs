using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace PelneRex.Resonance.Process.DataIntake.Analysis
{
	/// <summary>
	/// This class is the base class for file analyzers. This class defines the public members of the parent.
	/// Members that are not constant, but are still public.  In addition common methods are defined here.
	/// </summary>
	public abstract class FileAnalyzerBase : IFileAnalyzer
	{
		#region Abstract Members

		/// <summary>
		/// Defines the type of analyzer.
		/// </summary>
		public abstract string AnalyzerType { get; }
		#endregion

		#region Abstract Methods
		/// <summary>
		/// Analyzes the schema of a whole file.
		/// </summary>
		/// <param name="fullPath"></param>
		/// <param name="fileInstance"></param>
		/// <param name="connectionDetails"></param>
		public abstract void AnalyzeFileSchema(string fullPath, FileInstance fileInstance, DatabaseConnectionDetails connectionDetails);

		/// <summary>
		/// Processes a single line.
		/// </summary>
		/// <param name="line"></param>
		/// <param name="recordsParsed"></param>
		/// <returns></returns>
		public abstract bool AnalyzeLine(string line, out int recordsParsed);

		/// <summary>
		/// Processes a single line.
		/// </summary>
		/// <param name="line"></param>
		/// <returns></returns>
		public abstract bool AnalyzeLine(DataRow line, out int recordsParsed);

		/// <summary>
		/// Finalizes the file analysis and returns the fileinstance.
		/// </summary>
		/// <returns></returns>
		public abstract FileInstance FinalizeTypeAnalysis();
        
        /// <summary>
        /// Reads the file preview text and converts into a datatable
        /// </summary>
        /// <param name="filePreview"></param>
        /// <returns></returns>
		public abstract DataTable GetPreview(string filePreview, FileInstance fileInstance);

		/// <summary>
		/// Gets the non line based source data.  This would apply if native XLSX files are converted into datatables from excel.
		/// </summary>
		/// <param name="fullPath"></param>
		/// <param name="connectionDetails"></param>
		/// <returns></returns>
		public abstract DataTable GetNonLineBasedSource(string fullPath, DatabaseConnectionDetails connectionDetails);

		#endregion

		#region Interface Members (IFileAnalyzer)
		/// <summary>
		/// Stores the number of failures encountered during parsing of the file.
		/// </summary>
		public int Failures { get; set; }

		/// <summary>
		/// Defines the confidence level of the analyzer.
		/// </summary>
		public AnalyzerConfidence Confidence { get; set; }

		/// <summary>
		/// Stores the current file that the analyzer is considering for analysis.
		/// </summary>
		public FileInstance File { get; set; }

		/// <summary>
		/// Stores the Connection string to the operations database.
		/// </summary>
		public string OpsConnectionString { get; set; }

		/// <summary>
		/// Stores whether or not analysis has been completed
		/// </summary>
		public bool AnalysisComplete { get; set; }

		/// <summary>
		/// Fire the progress update event.
		/// </summary>
		/// <param name="linesRead"></param>
		/// <param name="estimatedLinesInFile"></param>
		protected void FireUpdateProgressEvent(long linesRead, long estimatedLinesInFile)
		{
			// The handler is checked for null because raising an event with no subscribers would
			// throw.
			if (OnProgressUpdate != null)
				OnProgressUpdate(this, new ProgressEventArgs() { LineRead = linesRead, EstimatedLinesInFile = estimatedLinesInFile });
		}

        /// <summary>
        /// Decides whether the first line is a header by comparing the schema inferred from that
        /// line with the schema inferred from the data lines.
        /// </summary>
        public static bool IsHeaderRow(FileSchema headerSchema, FileSchema dataSchema)
        {
            try
            {
                // all fields in header schema must be of type string 
                foreach (var field in headerSchema.Fields)
                {
                    // A header field with an unknown type still counts as text, so only a known
                    // non-string type rules out a header.
                    if ((field.Type != FileField.FieldType.String) && (field.IsFieldTypeKnown))
                    {
                        return false;
                    }

                }

                // one field in data schema must not be of type string 
                foreach (var field in dataSchema.Fields)
                {
                    // Both outcomes of this loop return true, so once the header fields pass, the
                    // data schema does not change the result; an all-string file is treated as
                    // having a header.
                    if (field.Type != FileField.FieldType.String)
                    {
                        return true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

		/// <summary>
		/// Defines the progress event handler.
		/// </summary>
		public event ProgressEventHandler OnProgressUpdate;
		#endregion
	}
}
