/*
 * Carries the serialized collection of system tasks together with one overall system health value.
 */
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TaskManager
{
    public class SystemTasksResult : SerializorBase
    {
        [SerializorProperty("Tsks")]
        public SystemTaskCollection? SystemTasks { set; get; }

        [SerializorProperty("Hlth")]
        public eSystemHealth SystemHealth { set; get; }
    }
}
