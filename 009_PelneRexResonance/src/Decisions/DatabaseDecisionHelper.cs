using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Reads the values of a cached attribute list (CAL) from its database.
    /// </summary>
    public static class DatabaseDecisionHelper
    {
        /// <summary>
        /// Reads, for <paramref name="lookupValue"/> of the list's lookup key, the values of the
        /// list's attributes (only those named in <paramref name="attributeNames"/> when given), one
        /// CALValue an attribute in the list's order, each with the values of every matching row.
        /// With <paramref name="skipEmpty"/> attributes without a value are left out. The lookup
        /// value is passed as a query parameter; the queries are audited in
        /// <paramref name="traceLog"/> when given. <paramref name="lookupFieldName"/> is the key's name.
        /// </summary>
        public static List<CALValue> GetCALValues(string opsConnection, DatabaseDecisionCachedAttributes cal, string lookupValue,
            DatabaseAdapterObjects dao, out string lookupFieldName, List<string>? attributeNames, bool skipEmpty, SQLTraceLog? traceLog)
        {
            try
            {
                if (cal == null)
                {
                    throw new ArgumentNullException(nameof(cal));
                }
                if (cal.LookupKey == null)
                {
                    throw new InvalidOperationException($"The cached attribute list '{cal.Name}' has no lookup key");
                }

                lookupFieldName = cal.LookupKey.Name;
                var attributes = cal.Attributes
                    .Where(a => a?.Attribute != null)
                    .Where(a => attributeNames == null || attributeNames.Contains(a.Attribute.Name, StringComparer.OrdinalIgnoreCase))
                    .ToList();
                var values = attributes.Select(a => new CALValue { Attribute = a.Attribute, Name = a.Attribute.Name }).ToList();
                if (values.Count == 0 || string.IsNullOrEmpty(lookupValue))
                {
                    return values;
                }

                const string alias = "cal";
                var queryGenerator = dao.QueryGenerator;
                var query = "SELECT " + string.Join(", ", attributes.Select(a => a.Attribute.DatabaseName(alias, queryGenerator)))
                    + " FROM " + cal.LookupKey.DatabaseTable.FullDBName(queryGenerator) + " " + alias
                    + " WHERE " + cal.LookupKey.DatabaseName(alias, queryGenerator) + " = @lookupValue";

                if (traceLog != null)
                {
                    dao.SetTraceLog(traceLog);
                }
                var connection = dao.DatabaseAccess.GetConnection();
                try
                {
                    using (var command = dao.DatabaseAccess.GetDbCommand(query, connection))
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@lookupValue";
                        parameter.Value = lookupValue;
                        command.Parameters.Add(parameter);
                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Open();
                        }
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                for (int i = 0; i < values.Count; i++)
                                {
                                    values[i].Values.Add(reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i)));
                                }
                            }
                        }
                    }
                }
                finally
                {
                    connection.Dispose();
                }

                return skipEmpty ? values.Where(v => v.Values.Any(s => !string.IsNullOrEmpty(s))).ToList() : values;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
