using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;

namespace PelneRex.Shared.HealthCheck
{
    /// <summary>
    /// This interface defines an authonomous health check that is typicially executed from a monitor
    /// scheduled task. A health check interface can be added to the either the GlobalHealthMonitoring
    /// scheduled task (global health check) or to the MonitorSystemExceptions scheduled task
    /// (the error log monitor).
    /// 
    /// By convention, the health check files are located in ~/administration/EngineFiles/HeatlCheck folder.
    /// 
    /// The engine executes the check by invoking the PerformHealthCheck method passing along the
    /// database connection strings required to load the platform. The check also has access to
    /// to any infrastructure required to load the platform, like the Configuration Provider.
    /// 
    /// In addition to the the connection strings, there can be additional information passed with
    /// the Details parameter. This comes from the scheduled task configuration when it is set up
    /// in the configuration section of the core file.
    ///
    /// Once complete, the check needs to provide a result object. Most checks should be able to use
    /// the HealthMonitor type. A monitor does not assume that a problem was detected. It contains
    /// additional information that the engine can use to determine whether a notification rule
    /// applies to the result, which includes a eSystemHealth value. This type of monitor can be 
    /// used to check more than just on/off states.
    /// 
    /// The monitor result is a list of HealthMonitor objects allowing multiple checks to be 
    /// reported with the same check. 
    /// </summary>
    /// <remarks>
    /// It is important to note that the scheduled task processor monitors the time taken to execute
    /// each task. The GlobalHealthMonitoring tasks allows for 30 seconds to complete so it is
    /// important that the check is designed to comply with a finite estimable time. You can check
    /// the task configuration to see the timeout limit.
    /// </remarks>
    public interface IHealthCheck
    {
        /// <summary>
        /// Identifies the check within the monitor task.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// May return several monitors from one run. It must finish within the task timeout, which
        /// the summary above gives as 30 seconds for global health monitoring.
        /// </summary>
        List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, XElement details);
        /// <summary>
        /// Groups checks for reporting.
        /// </summary>
        string Category { get; }
        string CategoryDescription { get; }
        /// <summary>
        /// Lets the check ask the host to run workflow commands.
        /// </summary>
        event WorkflowCommandHandler OnCommandRequest;
    }
}
