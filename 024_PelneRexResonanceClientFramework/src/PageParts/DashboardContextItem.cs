namespace PelneRex.Resonance.ClientFramework.PageParts
{
    /// <summary>
    /// One named value of a dashboard's context (e.g. "ExecutionKey"), handed to the context-aware parts.
    /// </summary>
    public class DashboardContextItem
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
