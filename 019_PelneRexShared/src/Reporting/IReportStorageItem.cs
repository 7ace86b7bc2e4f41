/*
 * Serializable report reference holding the report's URL and an observable list of parameters;
 * ReportParameterType names the string, numeric and date-time kinds.
 */
using System;
using System.Collections.ObjectModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Reporting;

public interface IReportStorageItem : ISerializor
{
    string ReportURL { get; set; }

    ObservableCollection<ReportParameter> Parameters { get; set; }
}

public enum ReportParameterType
{
    String,
    Numeric,
    Datetime
}
