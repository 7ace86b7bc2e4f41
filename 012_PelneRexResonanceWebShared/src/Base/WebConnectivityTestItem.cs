/*
 * Holds one named connectivity check, its result and a message.
 */
namespace PelneRex.Resonance.Web.Shared.Base
{
    public class WebConnectivityTestItem
    {
        public string Name { get; set; }
        public string Message { get; set; }
        public WebConnectivityResult Result { get; set; }
    }
}
