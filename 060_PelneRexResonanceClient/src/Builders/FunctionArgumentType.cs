/*
 * Where a function argument comes from: a constant, an attribute, or the current date and time.
 */
namespace PelneRex.Resonance.Client.Builders;

public enum FunctionArgumentType
{
    Constant = 0,
    Attribute = 1,
    CurrentDateTime = 2
}
