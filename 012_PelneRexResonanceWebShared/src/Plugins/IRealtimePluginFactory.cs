/*
 * Factory contract: Initialize receives a name and key/value settings, and GetPlugin then returns
 * a plugin instance or null.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using Microsoft.Extensions.Configuration;
using PelneRex.Resonance.Web.Shared.Decisions;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
    public interface IRealtimePluginFactory
    {
        string Name { get; set; }   //Name of plugin: GUID or Event name, in upper case.

        void Initialize(string name, List<KeyValueConfig> settings);

        /// <summary>
        /// The nullable return means a caller has to handle a factory that yields no plugin.
        /// </summary>
        IRealtimePlugin? GetPlugin();
    }
}
