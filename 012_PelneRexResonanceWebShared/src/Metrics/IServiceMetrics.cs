
/*
 * Metrics contract for setting values, incrementing counters by one unless told otherwise, and
 * registering custom counters and gauges with help text.
 */
namespace PelneRex.Resonance.Web.Shared.Metrics
{
    public interface IServiceMetrics
    {
        void SetMetric(string metricName, double value);
        void IncrementCounter(string metricName, double incr = 1);
        void AddCustomCounter(string metricName, string helpText);
        void AddCustomGauge(string metricName, string helpText);
    }
}
