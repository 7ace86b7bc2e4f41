/*
 * Declares ExecuteContext, a class with no members beyond an empty parameterless constructor.
 */
namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public class ExecuteContext
    {
                public ExecuteContext() {
        }
    }
}
