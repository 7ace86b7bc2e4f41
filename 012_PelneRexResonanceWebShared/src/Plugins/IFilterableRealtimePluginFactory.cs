/*
 * Adds a plugin type, an optional list of API context filters and a flag about including those
 * filters to the plugin factory contract. The type and filter list are nullable, so a factory may
 * leave them unset.
 */
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
    public interface IFilterableRealtimePluginFactory : IRealtimePluginFactory
    {
        string? Type { get; set; }    //Type of plugin: EVENT, SMARTASSET (required).
        List<string>? APIContextFilters { get; set; } //Only called on specific endpoints.
        bool IsIncludeAPIContextFilters { get; set; }
    }
}
