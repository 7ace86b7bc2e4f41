using PelneRex.Shared.ContentManagement;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// The prompt text and the content creation connector's name (the content editor's generate button) to the
    /// GenerateExternalToolContent command's parameter: the prompt and the tool type the name stands for.
    /// </summary>
    public class ExternalToolCommandParameterConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new ExternalToolCommandParameter { PromptText = values.Length > 0 ? values[0] as string : null };
            if (values.Length > 1 && Enum.TryParse(values[1] as string, true, out ContentCreationConnectorType toolType))
            {
                result.ToolType = toolType;
            }
            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
