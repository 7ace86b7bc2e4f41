/*
 * Describes one health check with a name, type and details, plus assembly and class names and an
 * enabled flag.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class SystemHealthCheck
    {

        public string Name { get; set; }

        public string Type { get; set; }

        public string Details { get; set; }

        public string AssemblyName { get; set; }

        public string ClassName { get; set; }
        
        public bool IsEnabled { get; set; }
    }
}
