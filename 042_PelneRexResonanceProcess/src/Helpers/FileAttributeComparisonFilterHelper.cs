/*
 * Filters files by comparing a search value with attribute values stored in each file's Details
 * XML. ProcessFile parses Details and walks the p elements that carry a vdt attribute, reading
 * each one's v attribute. The first element that can be compared decides the outcome for the whole
 * file. For DateTime data, elements whose v value does not parse as a date are skipped. For all
 * other types, the first element always decides. Kept files stay in their input order.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.DataModels.Client;
using File = PelneRex.Shared.DataModels.Client.File;

namespace PelneRex.Resonance.Process.Helpers
{
    public static class FileAttributeComparisonFilterHelper
    {
        /// <summary>
        /// A single-member array, used only in a membership test against the data type.
        /// </summary>
        private static readonly ColumnDataType[] DateTimeColumnDataTypes = new ColumnDataType[1] { ColumnDataType.DateTime };

        public static List<File> FilterOnAttribute(List<File> depFiles, string attributeValue, CriterionOperator attributeOperator, ColumnDataType attributeDataType)
        {
            List<File> list = new List<File>();
            foreach (File depFile in depFiles)
            {
                File? file = ProcessFile(depFile, attributeValue, attributeOperator, attributeDataType);
                if (file != null)
                {
                    list.Add(file);
                }
            }

            return list;
        }

        private static File? ProcessFile(File depFile, string attributeValue, CriterionOperator attributeOperator, ColumnDataType attributeDataType)
        {
            // XElement.Parse throws on malformed Details, and nothing in this class catches that,
            // so one bad file fails the whole filter.
            XElement depFileXmlDoc = XElement.Parse(depFile.Details);
            // The search value is parsed once. If it is not a valid date, every element is skipped
            // under DateTime and the file is dropped.
            bool isValueParsable = DateTime.TryParse(attributeValue, out var parsedValue);
            foreach (XElement item in depFileXmlDoc.XPathSelectElements("//p[@vdt]"))
            {
                string? paragraphValue = item.Attribute("v")?.Value;
                if (DateTimeColumnDataTypes.Contains(attributeDataType))
                {
                    bool isParagraphValueParsable = DateTime.TryParse(paragraphValue, out var parsedParagraphValue);
                    if (!isValueParsable || !isParagraphValueParsable)
                    {
                        continue;
                    }
                    else
                    {
                        // Later elements are never checked, even when they would match.
                        return DateTimeCompare(depFile, parsedValue, parsedParagraphValue, attributeOperator);
                    }
                }
                else
                {
                    // Only the first vdt element is compared; a missing v attribute passes null.
                    return StandardCompare(depFile, attributeValue, paragraphValue, attributeOperator);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the file when it matches; any operator other than EqualTo, Contains or Like
        /// drops it.
        /// </summary>
        private static File? StandardCompare(File depFile, string value, string? compareTo, CriterionOperator attributeOperator)
        {
            switch (attributeOperator)
            {
                case CriterionOperator.EqualTo:
                    // Ordinal, case-insensitive equality; for example, "ABC" equals "abc".
                    if (string.Compare(compareTo, value, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return depFile;
                    }

                    break;
                case CriterionOperator.Contains:
                case CriterionOperator.Like:
                    // The check is whether the search value contains the element's value, not the
                    // other way round; for example, the search value "abcdef" keeps a file whose
                    // value is "cd".
                    if (compareTo != null && value.Contains(compareTo, StringComparison.OrdinalIgnoreCase))
                    {
                        return depFile;
                    }

                    break;
            }

            return null;
        }

        /// <summary>
        /// Only EqualTo can keep a file, and the two DateTime values must have equal ticks, so a
        /// difference in the time of day drops the file.
        /// </summary>
        private static File? DateTimeCompare(File depFile, DateTime value, DateTime compareTo, CriterionOperator attributeOperator)
        {
            if (attributeOperator == CriterionOperator.EqualTo && compareTo.Equals(value))
            {
                return depFile;
            }

            return null;
        }
    }
}
