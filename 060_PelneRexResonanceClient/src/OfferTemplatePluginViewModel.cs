/*
 * Wraps a PluginInfo for display in an offer template list, copying its icon and title, resolving
 * its interface type from the stored type name, and filing it under the general category.
 */
using PelneRex.Client.Globalization;
using PelneRex.Shared.Plugins;
using System;

namespace PelneRex.Resonance.Client
{
    public class OfferTemplatePluginViewModel
    {
        public string Icon { get; set; }
        public string Title { get; set; }
        public bool IsChecked { get; set; }
        public string Category { get; set; }
        public string DeliveryMethod { get; set; }
        public PluginInfo PluginInfo { get; set; }
        public Type UserInterfaceObjectType { get; set; }

        public OfferTemplatePluginViewModel(PluginInfo pluginInfo)
        {
            PluginInfo = pluginInfo;

            Icon = pluginInfo.Icon;
            Title = pluginInfo.Title;
            // Type.GetType with one argument returns null rather than throwing when the name
            // cannot be resolved.
            UserInterfaceObjectType = Type.GetType(pluginInfo.UserInterfaceObjectType);
            Category = PelneRex.Client.Globalization.Shared.General;
        }
    }
}
