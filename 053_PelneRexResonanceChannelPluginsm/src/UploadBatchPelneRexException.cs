/*
 * Marks a failed upload batch and prepares a combined message. The batch number is set separately
 * after construction.
 */
using PelneRex.Plugins.Exceptions;
using System;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class UploadBatchPelneRexException : mPulsePelneRexException
    {
        public UploadBatchPelneRexException(
        string message,
        Exception innerException) : base(
        message,
        innerException)
        {
            // For example, "Upload failed" with inner message "Timeout" gives "Upload failed,
            // Timeout".
            FormattedErrorMessage = innerException != null ? $"{message}, {innerException.Message}" : message;
        }

        public int Batch { get; set; }

        public string FormattedErrorMessage { get; }
    }
}
