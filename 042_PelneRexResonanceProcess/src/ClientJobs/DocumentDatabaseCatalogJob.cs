/*
 * Returns the catalog of one document database collection as the job's result. It refuses
 * connections not in document database mode, asks the connector for the JSON document definition
 * of CollectionName with at most AttributeValueLimit values per element, and treats a null
 * definition as a user error. Every exception, including those two, is logged as a business error
 * and rethrown.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Builds the catalog of one collection through the document database's connector.
    /// </summary>
    public class DocumentDatabaseCatalogJob : ClientJobBase
    {
        /// <summary>
        /// How many values are collected for each element of the catalog.
        /// </summary>
        private const int AttributeValueLimit = 100;

        public string CollectionName { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                if (!connectionDetails.DatabaseObjects.IsDocumentDatabaseMode)
                {
                    throw new UserException("The database is not a document database");
                }

                var result = connectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector()
                    .BuildJSONDocumentDefinition(CollectionName, AttributeValueLimit);
                if (result == null)
                {
                    throw new UserException($"No catalog could be built for the collection '{CollectionName}'");
                }
                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                // A bare throw keeps the original exception and its stack trace for the caller
                // after logging.
                throw;
            }
        }
    }
}
