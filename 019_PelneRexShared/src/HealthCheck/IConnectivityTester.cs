/*
 * Runs connectivity checks against the given connection strings, returning a list of test items
 * and the overall result through an out parameter.
 */
using System.Collections.Generic;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;

namespace PelneRex.Shared.HealthCheck;

public interface IConnectivityTester
{
    List<ConnectivityTestItem> PerformConnectivityTest(ConnectionStrings connectionStrings,
        out eConnectivityResult overallResult);

    event WorkflowCommandHandler OnCommandRequest;

    bool IsListenerActivity { get; set; }
}
