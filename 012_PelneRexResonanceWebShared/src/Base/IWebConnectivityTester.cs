/*
 * Runs a connectivity check, returning each tested item in a list and the combined Success,
 * Warning or Error verdict through the out parameter.
 */
using PelneRex.Resonance.Web.Shared.Base;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Base
{
    public enum WebConnectivityResult
    {
        Success,
        Warning,
        Error
    }

    public interface IWebConnectivityTester
    {
        List<WebConnectivityTestItem> PerformConnectivityTest(out WebConnectivityResult overallResult);
    }
}
