/*
 * Five value kinds, from String through DateTime, for row info values.
 */
using System;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
   public enum RowInfoValueType
    {
        String,
        Long,
        Double,
        Guid,
        DateTime
    }
}
