/*
 * Lets a database access object switch SQL tracing on and set its log and context.
 */
using System;

namespace PelneRex.Shared.DatabaseAccess
{
    public interface IDatabaseAccessTrace
    {
        Boolean IsTracingEnabled { get; set; }

        SQLTraceLog TraceLog { get; set; }
        String Context { get; set; }
    }
}
