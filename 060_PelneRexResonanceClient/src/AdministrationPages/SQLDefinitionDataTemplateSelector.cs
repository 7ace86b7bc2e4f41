/*
 * Picks a WPF data template for a tree item from the runtime type of the Tag on its
 * TreeViewItemViewModel, returning one of four templates that are assigned through its properties.
 * Anything unmatched gets null.
 */
using System.Windows;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Metadata;
using System.Windows.Baml2006;
using System.Windows.Controls;
using System.Windows.Markup;

namespace PelneRex.Resonance.Client.AdministrationPages
{
    public class SQLDefinitionDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DatabaseTemplate { get; set; }

        public DataTemplate TableTemplate { get; set; }

        public DataTemplate AttributeTemplate { get; set; }

        public DataTemplate ParameterTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is TreeViewItemViewModel treeViewItem)
            {
                if (treeViewItem.Tag is SQLDatabaseDefinition)
                {
                    return this.DatabaseTemplate;
                }
                // The checks run top to bottom and the first match wins, so a Tag matching several
                // of these types gets the template of the earliest check.
                if (treeViewItem.Tag is SQLDefinitionAttributeParameter)
                {
                    return this.ParameterTemplate;
                }
                if (treeViewItem.Tag is SQLDefinitionAttribute)
                {
                    return this.AttributeTemplate;
                }
                else if (treeViewItem.Tag is SQLDefinitionTableBase)
                {
                    return this.TableTemplate;
                }
            }
            // Items that are not TreeViewItemViewModel, including null, and Tags matching no
            // listed type, get no template from this selector.
            return null;
        }
    }
}
