/*
 * Validates the database objects needed by the configured output definitions, passing the job's
 * session along with the connection strings and database objects. It wraps the resulting issue
 * list in a ValidateDatabaseObjectsResults, and any exception is logged and rethrown.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class ValidateDataflowDefinitionsJob : ClientJobBase
    {
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                var results = CampaignOutputHelper.ValidateOutputDefinitions(connectionDetails.ConnectionStrings, connectionDetails.DatabaseObjects, base.Session);
                return new ValidateDatabaseObjectsResults() { Issues = results };
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
