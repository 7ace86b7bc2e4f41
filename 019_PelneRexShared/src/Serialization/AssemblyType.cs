/*
 * Mutable struct that pairs an index with an assembly type name.
 */
using System;

namespace PelneRex.Shared.Serialization;

public struct AssemblyType
{
    public int Index;
    public string AsmblyType;
}
