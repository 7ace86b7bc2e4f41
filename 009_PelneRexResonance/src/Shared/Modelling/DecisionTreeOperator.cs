/*
 * Decision tree split tests: equality, or a threshold where LESS_THAN_OR_EQUAL and GREATER_THAN
 * are complements.
 */
namespace PelneRex.Resonance.Shared.Modelling
{
    public enum DecisionTreeOperator
    {
        EQUAL,
        LESS_THAN_OR_EQUAL,
        GREATER_THAN
    }
}
