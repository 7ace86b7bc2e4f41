/*
 * Creates a fresh interaction execution session each time the factory is asked for one.
 */
using PelneRex.Resonance.Execution;

namespace PelneRex.Resonance.Process.Interactions.Commands;

public class InteractionExecutionSessionFactory : IExecutionSessionFactory
{
    public IExecutionSession CreateSession()
    {
        return new InteractionExecutionSession();
    }
}
