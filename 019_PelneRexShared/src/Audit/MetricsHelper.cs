/*
 * Builds metric items either from a string dictionary or from a stored file item. Recognised
 * dictionary keys are copied into the typed object properties, and every dictionary entry is also
 * written as an attribute of the details element. The file-item overload fills the typed
 * properties directly and builds the details element from them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Shared.Audit
{
    public static class MetricsHelper
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Collections.Generic.Dictionary`2.TryGetValue(System.String,System.String)")]
        public static IMetricItem CreateMetricItem(string metricType, string metricSubType, long processingTime, Dictionary<string, string> details)
        {
            var m = new MetricItem(metricType, metricSubType);

            // A missing key leaves ObjectID null, while text that is not a GUID sets it to an
            // empty Guid instead.
            if (details.TryGetValue("ObjectID", out var id))
            {
                m.ObjectID = Guid.TryParse(id, out var i) ? i : new Guid();
            }
            if (details.TryGetValue("ObjectName", out var name))
            {
                m.ObjectName = name;
            }
            if (details.TryGetValue("ObjectFolder", out var folder))
            {
                m.ObjectFolder = folder;
            }

            m.ElapsedDurationInMS = processingTime;

            var details1 = new XElement("details");
            // Each key becomes an attribute name, so keys must be valid XML names; a key with a
            // space throws XmlException. Entries with a null value are skipped, because
            // SetAttributeValue removes the attribute for null.
            foreach (var item in details.Keys)
            {
                details1.SetAttributeValue(item, details[item]);
            }
            m.Details = details1;

            return m;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Collections.Generic.Dictionary`2.TryGetValue(System.String,System.String)")]
        public static IMetricItem CreateMetricItem(string metricType, string metricSubType, long processingTime, Int32 fileItemVersionMajor, Int32 fileItemVersionMinor, Dictionary<string, string> details)
        {
            var m = new MetricItem(metricType, metricSubType);

            if (details.TryGetValue("ObjectID", out var id))
            {
                m.ObjectID = Guid.TryParse(id, out var i) ? i : new Guid();
            }
            if (details.TryGetValue("ObjectName", out var name))
            {
                m.ObjectName = name;
            }
            if (details.TryGetValue("ObjectFolder", out var folder))
            {
                m.ObjectFolder = folder;
            }
            if (details.TryGetValue("ObjectType", out var type))
            {
                m.ObjectType = type;
            }

            m.ElapsedDurationInMS = processingTime;
            m.VersionMajor = fileItemVersionMajor;
            m.VersionMinor = fileItemVersionMinor;

            var details1 = new XElement("details");
            foreach (var item in details.Keys)
            {
                details1.SetAttributeValue(item, details[item]);
            }
            m.Details = details1;

            return m;
        }

        /// <summary>
        /// Identity, type and version come from the wrapped file item; the details attributes
        /// repeat those values, and any null value is left out.
        /// </summary>
        public static IMetricItem CreateMetricItem(string metricType, string metricSubType, long processingTime, PelneRex.Shared.Storage.FileStorageItemWithDependencies fileItem)
        {
            var m = new MetricItem(metricType, metricSubType);

            m.ObjectID = fileItem.FileItem.ID;
            m.ObjectName = fileItem.FileItem.Name;
            m.ObjectFolder = fileItem.FileItem.FullPath;
            m.ObjectType = fileItem.FileItem.TypeName;
            m.ElapsedDurationInMS = processingTime;
            m.VersionMajor = fileItem.FileItem.VersionMajor;
            m.VersionMinor = fileItem.FileItem.VersionMinor;

            var details = new XElement("details");
            details.SetAttributeValue("ObjectID", m.ObjectID);
            details.SetAttributeValue("ObjectName", m.ObjectName);
            details.SetAttributeValue("ObjectFolder", m.ObjectFolder);
            details.SetAttributeValue("ObjectType", m.ObjectType);
            m.Details = details;

            return m;
        }
    }
}
