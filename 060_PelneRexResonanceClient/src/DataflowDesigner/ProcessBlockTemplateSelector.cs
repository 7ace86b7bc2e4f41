/*
 * Gives the dataflow designer two WPF display helpers, both driven by what kind of block is shown.
 * A one-way converter turns a ProcessBlockType value and a string parameter naming a display
 * feature into a bool. A template selector picks a block's content DataTemplate from the item's
 * runtime type, looking the template up by resource key from the container element. The converter
 * yields false for any value, parameter or type it does not list, and the selector falls back to
 * an empty-content template.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.DocumentAudiences;

namespace PelneRex.Resonance.Client.DataflowDesigner
{
    /// <summary>
    /// The attribute only declares the source and target types for tooling; it does not stop other
    /// value types from arriving.
    /// </summary>
    [System.Windows.Data.ValueConversion(typeof(PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType), typeof(bool))]
    public class ProcessBlockTypeConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType)
            {
                var block = (PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType)value;
                // A parameter that is not a string becomes null here, matches none of the checks
                // below, and ends in false.
                var argument = parameter as string;
                // Each feature check stands alone, and a matching case returns at once; otherwise
                // control falls past the switch to the remaining checks, which cannot match since
                // the argument equals one string at most.
                if (argument == "showCapValue")
                {
                    switch (block)
                    {
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.SplitRuleBlock:
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.DataProcessingBlock:
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.ModelScoringBlock:
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.DocumentModelScoringBlock:
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.DocumentSplitRuleBlock:
                            return true;
                    }
                }
                // The same block type can answer true to several parameters; SplitRuleBlock, for
                // example, is listed under both showCapValue and showFilter.
                if (argument == "showFilter")
                {
                    switch (block)
                    {
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.SplitRuleBlock:
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.DocumentSplitRuleBlock:
                            return true;
                    }
                }
                if (argument == "showBands")
                {
                    switch (block)
                    {
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.DataProcessingBlock:
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.ModelScoringBlock:
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.DocumentModelScoringBlock:
                            return true;
                    }
                }
                if (argument == "showOnlySampleName")
                {
                    switch (block)
                    {
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.EmbeddedDataflowBlock:
                        case PelneRex.Resonance.Client.DataflowDesigner.ProcessBlockType.CellListBlock:
                            return true;
                    }
                }
            }
            // Reached for null or non-enum values, unknown parameters, or block types absent from
            // the matching switch, so SplitRuleBlock with "showBands" gets false.
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The converter is one-way, so a two-way binding that writes back through it throws.
            throw PelneRex.Shared.Exceptions.PelneRexException.NotImplementedException("ConvertBack");
        }
    }

    public class ProcessBlockTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;

            if (element != null)
            {
                // This multi-rule test must come before the plain BlockFilter test, because a
                // multi-rule filter is also a BlockFilter and would otherwise get the
                // single-filter template.
                var blockRule = item as BlockFilter;
                if (blockRule != null && blockRule.IsMultiRuleBlock)
                {
                    // FindResource searches the element and its ancestors' resources and throws if
                    // the key is missing; the cast gives null if the resource is not a
                    // DataTemplate.
                    return element.FindResource("BlockMultiFilterContentTemplate") as DataTemplate;
                }
                else if (item is PelneRex.Resonance.Process.Dataflow.ProcessBlock.BlockFilter)
                {
                    return element.FindResource("BlockFilterContentTemplate") as DataTemplate;
                }
                else if (item is PelneRex.Resonance.Process.Dataflow.ProcessBlock.BlockEmbeddedDataflow)
                {
                    return element.FindResource("BlockEmbeddedDataflowContentTemplate") as DataTemplate;
                }
                else if (item is PelneRex.Resonance.Process.Dataflow.ProcessBlock.BlockCellList)
                {
                    return element.FindResource("BlockCellListContentTemplate") as DataTemplate;
                }
                else if (item is PelneRex.Resonance.Process.Dataflow.ProcessBlock.BlockAuxiliaryFilter)
                {
                    return element.FindResource("BlockAuxiliaryFilterContentTemplate") as DataTemplate;
                }
                else if (item is PelneRex.Resonance.Process.Dataflow.ProcessBlock.BlockModellingProject ||
                    item is BlockDocModellingProject)
                {
                    // Both modelling project kinds share one template.
                    return element.FindResource("BlockModellingProjectContentTemplate") as DataTemplate;
                }
                else if (item is BlockDocFilter)
                {
                    return element.FindResource("BlockDocFilterContentTemplate") as DataTemplate;
                }
                else
                {
                    // Any other item, including null, gets the empty template.
                    return element.FindResource("BlockEmptyContentTemplate") as DataTemplate;
                }
            }

            // Reached only when the container is not a FrameworkElement, because no resource
            // lookup is possible from it.
            return base.SelectTemplate(item, container);
        }
    }
}
