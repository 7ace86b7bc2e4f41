/*
 * StreamWriter that appends to the file at the given path and carries a settable FileDate.
 */
using System;
using System.IO;

namespace PelneRex.Resonance.Web.Shared
{
    public class TraceTextWriter : StreamWriter
    {
        public TraceTextWriter(String path)
            : base(path, true)
        {
        }

        public DateTime FileDate { get; set; }
    }
}
