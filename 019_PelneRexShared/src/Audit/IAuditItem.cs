/*
 * Contract for audit objects that can produce a PulseMessage to be posted.
 */
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Shared.Audit
{
    public interface IAuditItem
    {
        PulseMessage GetPulseMessage();
    }
}
