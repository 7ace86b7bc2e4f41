using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
	/// <summary>
	/// All three lookups fill and read one static factory list, loaded from configuration on first
	/// use.
	/// </summary>
	public class RealtimePluginAccess
	{
		private static List<IRealtimePluginFactory> _factories;

		/// <summary>
		/// Returns the first factory whose Name matches ignoring case, or null when none matches or
		/// loading fails.
		/// </summary>
		public static IRealtimePluginFactory GetFactory(string name)
		{
			try
			{
				// A blank name returns null before the factories are loaded.
				if(string.IsNullOrWhiteSpace(name) == true)
                {
					return null;
                }

				// If not cached, load.
				if (_factories == null)
				{
					// Loaded once. A null result is tried again on the next call, but this class
					// never reloads a list once it has one.
					_factories = WebConfigurationHelper.GetPluginFactories();
				}

				// If still empty, return.
				if (_factories == null)
				{
					return null;
				}

				// Get factory based on plugin name.
				return _factories.Where(fctry => name.Equals(fctry.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
			}
			catch (Exception ex)
			{
				TraceLogHelper.SendTraceError(ex, "Error getting plugin factory", null, PelneRex.Resonance.Web.Shared.Logging.RealtimeLogCategory.Shared);
				return null;
			}
		}

		public static List<IFilterableRealtimePluginFactory> GetFilterablePlugins(string type, string apiContext)
		{
			try
			{
				var filteredFactories = new List<IFilterableRealtimePluginFactory>();
				// If not cached, load.
				if (_factories == null)
				{
					_factories = WebConfigurationHelper.GetPluginFactories();
				}

				// If still empty return an empty list.
				if (_factories == null)
				{
					return new List<IFilterableRealtimePluginFactory>();;
				}

				// Get factory based on plugin name.
				foreach(var fctry in _factories.Where(f => f is IFilterableRealtimePluginFactory))
				{
					var factory = fctry as IFilterableRealtimePluginFactory;
					// Type must match ignoring case; a factory with a null Type is never returned.
					if(factory.Type != null && factory.Type.Equals(type, StringComparison.InvariantCultureIgnoreCase))
					{
						// If there is no filter, or if the filter list is empty, add it.
						if(factory.APIContextFilters == null || factory.APIContextFilters.Any() == false)
                        {
							// An absent or empty filter list means the factory runs for every
							// context, including a blank one.
							filteredFactories.Add(factory);
						}
						else
                        {
							// If there is a filter, and we are including, and the filter has a match, return it.
							if(string.IsNullOrWhiteSpace(apiContext) == false && factory.IsIncludeAPIContextFilters == true)
                            {
								if(factory.APIContextFilters.Where(a=>apiContext.Equals(a, StringComparison.InvariantCultureIgnoreCase)).Any() == true)
                                {
									filteredFactories.Add(factory);
									continue;
								}
							}

							// If there is a filter, and we are excluding, and there is not match, return it.
							if (string.IsNullOrWhiteSpace(apiContext) == false && factory.IsIncludeAPIContextFilters == false)
							{
								// Example: filters ["web"] in exclude mode add the factory for
								// "mobile" but not for "WEB". Once filters are set, a blank
								// apiContext adds the factory in neither mode.
								if (factory.APIContextFilters.Where(a => apiContext.Equals(a, StringComparison.InvariantCultureIgnoreCase)).Any() == false)
								{
									filteredFactories.Add(factory);
								}
							}
						}
					}
				}

				return filteredFactories;
			}
			catch (Exception ex)
			{
				TraceLogHelper.SendTraceError(ex, "Error getting filterable plugin factories", null, PelneRex.Resonance.Web.Shared.Logging.RealtimeLogCategory.Shared);
				// Errors are logged and an empty list is returned, so callers never receive null
				// from this method.
				return new List<IFilterableRealtimePluginFactory>();
			}
		}

		public static List<IFormProcessingPluginFactory> GetFormProcessingPlugins()
		{
			try
			{
				// If not cached, load.
				if (_factories == null)
				{
					_factories = WebConfigurationHelper.GetPluginFactories();
				}

                // If still empty return an empty list.
                if (_factories == null)
				{
					return new List<IFormProcessingPluginFactory>(); ;
				}

				// Form factories are returned without any Type or context filtering.
				return _factories.Where(f => f is IFormProcessingPluginFactory).Select(f=> f as IFormProcessingPluginFactory).ToList();
			}
			catch (Exception ex)
			{
				TraceLogHelper.SendTraceError(ex, "Error getting filterable plugin factories", null, PelneRex.Resonance.Web.Shared.Logging.RealtimeLogCategory.Shared);
				return new List<IFormProcessingPluginFactory>();
			}
		}
	}
}
