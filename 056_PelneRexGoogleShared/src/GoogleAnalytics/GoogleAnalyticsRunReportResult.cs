/*
 * Plain containers for a report-run response. Header lists describe the dimension and metric
 * columns, and each row carries its dimension and metric values as text.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Google.Shared.GoogleAnalytics
{
    public class GoogleAnalyticsRunReportResult
    {
        public List<GoogleAnalyticsRunReportHeader> DimensionHeaders { get; set; }
        public List<GoogleAnalyticsRunReportHeader> MetricHeaders { get; set; }
        public List<GoogleAnalyticsRunRow> Rows { get; set; }
        /// <summary>
        /// RowCount is a separate settable value and is not computed from Rows.
        /// </summary>
        public Int32 RowCount { get; set; }
        public GoogleAnalyticsRunReportMetaData Metadata { get; set; }
        public String Kind { get; set; }
    }

    public class GoogleAnalyticsRunReportHeader
    {
        public String Name;
        public String Type;
    }

    public class GoogleAnalyticsRunRow
    {
        public List<GoogleAnalyticsRunReportValue> DimensionValues;
        public List<GoogleAnalyticsRunReportValue> MetricValues;
    }

    public class GoogleAnalyticsRunReportValue
    {
        /// <summary>
        /// Holds the raw text of a cell; nothing here converts it to the header's Type.
        /// </summary>
        public String Value;
    }

    public class GoogleAnalyticsRunReportMetaData
    {
        public String CurrencyCode;
        public String TimeZone;
    }
}
