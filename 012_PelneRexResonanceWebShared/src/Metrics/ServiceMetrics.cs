using System.Collections.Concurrent;

namespace PelneRex.Resonance.Web.Shared.Metrics
{
    /// <summary>
    /// The service's counters and gauges, held in memory by name. A counter only grows; a gauge
    /// holds the value last set.
    /// </summary>
    public class ServiceMetrics : IServiceMetrics
    {
        private readonly ConcurrentDictionary<string, double> _values = new ConcurrentDictionary<string, double>();
        private readonly ConcurrentDictionary<string, string> _help = new ConcurrentDictionary<string, string>();

        public void SetMetric(string metricName, double value)
        {
            _values[metricName] = value;
        }

        public void IncrementCounter(string metricName, double incr = 1)
        {
            _values.AddOrUpdate(metricName, incr, (_, current) => current + incr);
        }

        public void AddCustomCounter(string metricName, string helpText)
        {
            _help[metricName] = helpText;
            _values.TryAdd(metricName, 0d);
        }

        public void AddCustomGauge(string metricName, string helpText)
        {
            _help[metricName] = helpText;
            _values.TryAdd(metricName, 0d);
        }

        /// <summary>
        /// The metric's current value; 0 when it was never set.
        /// </summary>
        public double GetValue(string metricName)
        {
            return _values.TryGetValue(metricName, out var value) ? value : 0d;
        }
    }
}
