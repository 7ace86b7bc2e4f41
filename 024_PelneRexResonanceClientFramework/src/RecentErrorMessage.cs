using PelneRex.Shared;
using System;
using System.Text;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// An error or warning shown to the user, kept in the main window's list of recent messages.
    /// </summary>
    public class RecentErrorMessage
    {
        private const int PreviewLength = 120;

        public RecentErrorMessage(string message, bool isError, Exception? exception)
        {
            this.Message = message ?? string.Empty;
            this.IsError = isError;
            this.Exception = exception;
            this.Timestamp = DateTime.Now;
        }

        public string Message { get; }

        public bool IsError { get; }

        public Exception? Exception { get; }

        public DateTime Timestamp { get; }

        /// <summary>
        /// The first line of the message, cut at 120 characters.
        /// </summary>
        public string PreviewMessage
        {
            get
            {
                var firstLine = this.Message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                var text = firstLine.Length > 0 ? firstLine[0] : string.Empty;
                return text.Length > PreviewLength ? text.Substring(0, PreviewLength) + "..." : text;
            }
        }

        public string FriendlyTimestamp => this.Timestamp.ToString("g");

        /// <summary>
        /// The time, the message and the exception's details, for pasting into a report.
        /// </summary>
        public string GetClipboardText()
        {
            var text = new StringBuilder();
            text.AppendLine(this.Timestamp.ToString("u"));
            text.AppendLine(this.Message);
            if (this.Exception != null)
            {
                text.AppendLine();
                text.AppendLine(this.Exception.ToString());
            }
            return text.ToString();
        }
    }
}
