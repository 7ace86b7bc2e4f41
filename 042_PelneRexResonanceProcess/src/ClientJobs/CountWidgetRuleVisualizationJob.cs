/*
 * Runs a single count-results widget on the server for a stored definition, applying an optional
 * filter rule. The filter is taken from the definition directly or loaded from operation storage
 * by its ID. When the filter belongs to another database, the connection details are rebuilt for
 * that database before execution. An encrypted cache key built from the widget and filter IDs is
 * passed to the widget, and the widget's server job produces the returned result. Exceptions are
 * logged and rethrown.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{

    public class CountWidgetRuleVisualizationJob : ClientJobBase
    {
        private const string CacheKeyEncryptionKey = "<cache-key-encryption-key>";

        private readonly CountWidgetRuleVisualizationDefinition _definition;

        public CountWidgetRuleVisualizationJob(CountWidgetRuleVisualizationDefinition definition)
        {
            _definition = definition;
        }

        public override ISerializor Execute(
            DatabaseMapping.DatabaseConnectionDetails connectionDetails,
            string userName,
            int jobID)
        {
            try
            {
                var countResults = new CountResultsPersistedCollection();
                var customFilterProvided = false;
                var filter = _definition.AdditionalFilter;
                // A filter object already on the definition wins, so the stored ID is read only
                // when no object was given, and only this path marks the filter as custom.
                if (filter == null && _definition.AdditionalFilterID != null)
                {
                    using var storageContext = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase);
                    filter = storageContext.GetSerializationObject(_definition.AdditionalFilterID.Value, true) as IDatabaseRule;
                    customFilterProvided = true;
                }

                // A null filter keeps the caller's connection; otherwise the filter's own
                // DatabaseID decides which database is queried.
                if (filter != null && filter.DatabaseID != connectionDetails.DatabaseObjects.DatabaseID)
                {
                    connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                        connectionDetails.ConnectionStrings.ClientID,
                        filter.DatabaseID.Value,
                        false,
                        connectionDetails?.ConnectionContext?.Clone(filter.DatabaseID));
                }

                // With no filter the interpolated text ends right after the underscore, so every
                // unfiltered run of one widget shares one cache key.
                var cacheKey = EncryptionHelper.Encrypt($"{_definition.WidgetID}_{filter?.ID}", CacheKeyEncryptionKey, false);

                var widget = new CountResultsWidget
                {
                    ID = _definition.WidgetID,
                    CountResultSeriesList = new OrderedCollection<CountResultSeries>(_definition.ResultSeries)
                };

                return widget.ExecuteServerJob(connectionDetails, filter, cacheKey, customFilterProvided);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                // The bare throw rethrows the same exception with its original stack after it has
                // been logged.
                throw;
            }
        }
    }
}
