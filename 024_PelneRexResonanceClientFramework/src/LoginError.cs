/*
 * Holds a login failure's type, title, numeric status and trace ID, with record value equality.
 */
using System;

namespace PelneRex.Resonance.ClientFramework
{
    public record LoginError
    {
        public string Type { get; set; }

        public string Title { get; set; }

        public int Status { get; set; }

        public string TraceId { get; set; }
    }
}
