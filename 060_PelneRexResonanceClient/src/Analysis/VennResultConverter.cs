/*
 * Binding converter that picks one Venn area's count entry from VennAnalysisResults, using the
 * string converter parameter as the area ID; conversion works one way only.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.Analysis
{
	public class VennResultConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
			var source = value as VennAnalysisResults;
			if (source != null)
			{
				var areaID = parameter as string;
				if (areaID != null)
				{
					// Returns the first entry whose VennAreaID matches, or the default value when
					// none matches.
					return source.Counts.Where(count => count.VennAreaID == areaID).FirstOrDefault();
				}
			}

			// Reached when the value isn't VennAnalysisResults or the parameter isn't a string,
			// null included.
			return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
