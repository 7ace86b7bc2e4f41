/*
 * Holds a client's execution state: connection strings and objects, session collections,
 * configuration settings, check timestamps, a query limit and an output writer.
 * IExecutionSessionFactory produces these sessions.
 */
using System.Collections.Generic;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using System;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Diagnostics;
using PelneRex.Shared.Serialization;


namespace PelneRex.Resonance.Execution
{
    public interface IExecutionSession
    {
        Guid? ClientID { get; set; }

        ConnectionStrings ConnectionStrings { get; set; }

        DatabaseConnectionDetails ConnectionObjects { get; set; }

        SessionObjects GetSessionObjects();

        Dictionary<string, SessionCollectionXML> SessionCollections { get; set; }

        DateTime? LastConfigCheck { get; set; }

        DateTime? LastSessionCheck { get; set; }

        int LongRunningQueryLimit { get; set; }

        bool IsRealtimeServicesEnabled { get; set; }

        DateTime? LastSessionRebuid { get; set; }

        FileOutputWriter OutputWriter { get; set; }

        bool IsDemoLicense { get; set; }
        void LoadSessionCollections();
        List<ConfigSetting> ConfigurationSettings { get; set; }

        /// <summary>
        /// Returns a session for run time. includeSessionCollections and configSettings are passed
        /// by the caller.
        /// </summary>
        IExecutionSession GetRunTimeSession(bool includeSessionCollections, List<ConfigSetting> configSettings);

        /// <summary>
        /// Reads a client configuration setting by name, typed as T.
        /// </summary>
        T GetClientConfigSetting<T>(string name);
    }

    /// <summary>
    /// Creates IExecutionSession instances through CreateSession.
    /// </summary>
    public interface IExecutionSessionFactory
    {
        IExecutionSession CreateSession();
    }
}
