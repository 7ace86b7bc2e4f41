/*
 * Enumerations for in-situ column data types, trust index levels ordered from High (0) to Low (4),
 * and automation states starting at Stopped.
 */
using System;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models.InSitu
{
    public enum InSituDataType
    {
        BigInt,
        Char,
        Date,
        DateTime,
        Decimal,
        Float,
        Integer,
        NChar,
        NVarChar,
        SmallInt,
        Time,
        TinyInt,
        VarChar
    }

    public enum TrustIndexLevel
    {
        High,
        MediumHigh,
        Medium,
        MediumLow,
        Low
    }

    public enum AutomationState
    {
        Stopped,
        Running,
        Paused
    }
}
