/*
 * Event data that carries one settable message string to subscribers.
 */
namespace PelneRex.Resonance.SelectionRules
{
    using System;

    public class AuxFilterLogMessageArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
