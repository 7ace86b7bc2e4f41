using System;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;


namespace PelneRex.Shared.Housekeeping
{
    /// <summary>
    /// This interface defines an authonomous housekeeping routine that is typicially executed from a housekeeper
    /// scheduled task. A housekeeper interface can be added to the Housekeeping
    /// scheduled task (global health check).
    /// 
    /// By convention, the housekeeping files are located in ~/administration/EngineFiles/Housekeeping folder.
    /// 
    /// The engine executes the check by invoking the PerformHousekeeping method passing along the
    /// database connection strings required to load the platform. The housekeeping routine also has access to
    /// to any infrastructure required to load the platform, like the Configuration Provider.
    /// 
    /// In addition to the the connection strings, there can be additional information passed with
    /// the Details parameter. This comes from the scheduled task configuration when it is set up
    /// in the configuration section of the core file.
    /// </summary>
    /// <remarks>
    /// It is important to note that the scheduled task processor monitors the time taken to execute
    /// each task. The Housekeeping tasks allows for 2 hours to complete so it is
    /// important that the check is designed to comply with a finite estimable time. You can check
    /// the task configuration to see the timeout limit.
    /// </remarks>
    public interface IHousekeeper
    {
        /// <summary>
        /// clientID is nullable, suggesting a run can have no client; IsClientHousekeeper's role
        /// here is set by the implementation. The routine must finish within the task timeout,
        /// which the summary above gives as 2 hours.
        /// </summary>
        void PerformHousekeeping(ConnectionStrings connectionStrings, Guid? clientID, HousekeeperTask parentTask);

        string Name { get; }

        string Description { get; }
        /// <summary>
        /// Receives the task's configuration element before the routine runs.
        /// </summary>
        void SetConfiguration(XElement elemConfig);
        /// <summary>
        /// True when the routine works per client.
        /// </summary>
        bool IsClientHousekeeper { get; }
    }
}
