/*
 * Declares table-level database access by schema and table name: querying validation details and
 * results as IQueryables, and deleting rows whose column equals a given value, returning an int.
 */
using PelneRex.Shared.DataModels.ClientAudit;
using System.Linq;

namespace PelneRex.Resonance.Process.DataIntake.Execution
{
    public interface IDataProjectOpsDatabaseContextHelper
    {
        IQueryable<ValidationDetail> GetValidationDetails(string schema, string tableName, string validationInstanceId);

        IQueryable<ValidationResult> GetValidationResult(string schema, string tableName, string dataProjectId);

        int DeleteFromTable<TValue>(string schema, string tableName, string column, TValue value);
    }
}
