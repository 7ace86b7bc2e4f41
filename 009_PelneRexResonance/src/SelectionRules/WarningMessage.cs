using System;

namespace PelneRex.Resonance.SelectionRules
{
    /// <summary>
    /// A warning raised by a criteria list for the rule designer: a title, the message and a
    /// help link the designer opens.
    /// </summary>
    [Serializable]
    public class WarningMessage
    {
        public WarningMessage(string title, string message, string? helpLink = null)
        {
            Title = title;
            Message = message;
            HelpLink = helpLink;
        }

        public string Title { get; set; }

        public string Message { get; set; }

        public string? HelpLink { get; set; }

        public bool IsSuppressed { get; set; }

        public override string ToString() => Title + ": " + Message;
    }
}
