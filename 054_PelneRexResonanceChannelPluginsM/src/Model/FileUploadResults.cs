using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    /// <summary>
    /// Running totals and the last failure from a batch of file uploads.
    /// </summary>
    public class FileUploadResults
    {
        /// <summary>
        /// List of reports from this batch import.
        /// </summary>
        public List<BatchImportReport> ImportReports { get; set; }

        /// <summary>
        /// The number of errors
        /// </summary>
        public int ErrorCount { get; set; }

        /// <summary>
        /// The count of uploads
        /// </summary>
        public int SuccessCount { get; set; }

        /// <summary>
        /// If the last one had an error, the error itself is here
        /// </summary>
        public Exception LastError { get; set; }

        /// <summary>
        /// Info about the last upload file
        /// </summary>
        public string LastFileError { get; set; }

        /// <summary>
        /// Info about the last upload file.
        /// </summary>
        public long LastFileLength { get; set; }
    }
}
