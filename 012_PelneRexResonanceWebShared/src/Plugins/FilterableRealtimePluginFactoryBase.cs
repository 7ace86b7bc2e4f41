/*
 * Base for factories that RealtimePluginAccess.GetFilterablePlugins selects by Type, compared
 * case-insensitively, and by API context; subclasses supply Initialize and GetPlugin.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
public abstract class FilterableRealtimePluginFactoryBase : IFilterableRealtimePluginFactory
	{
		#region Public Properties

		public string Name { get; set; }

		public string Type { get; set; }

		public List<string> APIContextFilters { get; set; }

		/// <summary>
		/// True matches only the listed contexts; false matches any non-blank context that is not
		/// listed; a null or empty filter list matches every context.
		/// </summary>
		public bool IsIncludeAPIContextFilters {get; set;}

		#endregion Public Properties

		#region Public Methods

		public abstract void Initialize(string name, List<KeyValueConfig> settings);

		public abstract IRealtimePlugin GetPlugin();

		#endregion Public Methods
	}
}
