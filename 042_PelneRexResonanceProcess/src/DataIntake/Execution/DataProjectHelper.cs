/*
 * Runs raw SQL against the audit and ops data contexts to read validation results and delete rows.
 * Create picks a PostgreSQL or SQL Server subclass from the type of the context's
 * OpsDatabaseContextHelper; neither subclass adds code, so all behaviour lives in the abstract
 * base. Each method writes the statement text with identifiers wrapped by that helper's
 * WrapDatabaseObject and binds the lookup value as a parameter. It then hands the statement to EF
 * Core on the one context type it accepts, throwing a ProcessException for any other. Every
 * failure caught is logged under the business policy and rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Web.Shared.Extensions;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using Task = PelneRex.Shared.DataModels.Cluster.Task;

namespace PelneRex.Resonance.Process.DataIntake.Execution
{
    /// <summary>
    /// Create returns this type for every context whose ops helper is not the PostgreSQL one; it
    /// inherits the base unchanged.
    /// </summary>
    internal class DataProjectOpsDatabaseContextHelperSQLServer : DataProjectOpsDatabaseContextHelperBase
    {
        public DataProjectOpsDatabaseContextHelperSQLServer(IDBContextWithHelper dataContextWithHelper)
            : base(dataContextWithHelper)
        {
        }
    }

    /// <summary>
    /// Create returns this type when the context's ops helper is
    /// OpsDatabaseContextHelperPostgreSQL; it inherits the base unchanged.
    /// </summary>
    internal class DataProjectOpsDatabaseContextHelperPostgreSQL : DataProjectOpsDatabaseContextHelperBase
    {
        public DataProjectOpsDatabaseContextHelperPostgreSQL(IDBContextWithHelper dataContextWithHelper)
            : base(dataContextWithHelper)
        {
        }
    }

    public abstract class DataProjectOpsDatabaseContextHelperBase : IDataProjectOpsDatabaseContextHelper
    {
        /// <summary>
        /// Supplies both the dialect helper used to build SQL and the concrete context the
        /// statements run on.
        /// </summary>
        private readonly IDBContextWithHelper _currentDataContextWithHelper;

        protected DataProjectOpsDatabaseContextHelperBase(IDBContextWithHelper dataContextWithHelper)
        {
            // Contract.Assert is compiled in only when DEBUG or CONTRACTS_FULL is defined;
            // otherwise a null context is stored and fails on first member access.
            Contract.Assert((dataContextWithHelper != null),
                                     "DataProjectOpsDatabaseContextHelperBase.DataProjectOpsDatabaseContextHelperBase ==> dataContextWithHelper!=null");
            _currentDataContextWithHelper = dataContextWithHelper;
        }

        /// <summary>
        /// Any helper other than OpsDatabaseContextHelperPostgreSQL, including a null helper, maps
        /// to the SQL Server variant; a null dataContextWithHelper throws on the property access.
        /// </summary>
        public static IDataProjectOpsDatabaseContextHelper Create(IDBContextWithHelper dataContextWithHelper)
        {
            return dataContextWithHelper.OpsDatabaseContextHelper is OpsDatabaseContextHelperPostgreSQL
                ?
                      new DataProjectOpsDatabaseContextHelperPostgreSQL(dataContextWithHelper)
                : new DataProjectOpsDatabaseContextHelperSQLServer(dataContextWithHelper);
        }

        public virtual IQueryable<ValidationDetail> GetValidationDetails(string schema, string tableName,
                                                                         string validationInstanceId)
        {
            try
            {
                var queryHelper = _currentDataContextWithHelper.OpsDatabaseContextHelper;
                var query = new StringBuilder(128);
                query.Append("SELECT");
                query.AppendFormat(" {0}", queryHelper.WrapDatabaseObject("ID"));
                query.AppendFormat(", {0}", queryHelper.WrapDatabaseObject("RowNumber"));
                query.AppendFormat(", {0}",
                                   queryHelper.WrapDatabaseObject("ValidationInstanceID"));
                query.AppendFormat(", {0}", queryHelper.WrapDatabaseObject("Message"));
                query.AppendFormat(", {0}", queryHelper.WrapDatabaseObject("FieldName"));
                // Schema and table names become part of the SQL text through WrapDatabaseObject;
                // only the instance ID travels as a parameter.
                query.AppendFormat(" FROM {0}.{1}", queryHelper.WrapDatabaseObject(schema),
                                   queryHelper.WrapDatabaseObject(tableName));
                query.AppendFormat(" WHERE {0} = @validationInstanceID",
                                   queryHelper.WrapDatabaseObject("ValidationInstanceID"));

                var clientAuditContext = _currentDataContextWithHelper as ClientAuditContext;

                if (clientAuditContext != null)
                {
                    var validationInstanceIdParmater = queryHelper.GetParameter("@validationInstanceID",
                                                                                validationInstanceId, DbType.String);

                    // FromSqlRaw is deferred, so the SQL runs when the caller enumerates the
                    // result, after this method and its catch have returned.
                    return
                        clientAuditContext.ValidationDetail.FromSqlRaw(query.ToString(), validationInstanceIdParmater);
                }
                else
                {
                    // The message names the actual context type and the expected
                    // ClientAuditContext.
                    throw ProcessException.DataContextIs0But1IsExpected(_currentDataContextWithHelper.GetType().Name,
                                                                        "ClientAuditContext");
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Has the same shape as GetValidationDetails, but selects the start and end times and the
        /// line and failure counts into the ValidationResult set for one instance ID.
        /// </summary>
        public virtual IQueryable<ValidationResult> GetValidationResult(string schema, string tableName,
                                                                        string validationInstanceId)
        {
            try
            {
                var queryHelper = _currentDataContextWithHelper.OpsDatabaseContextHelper;
                var query = new StringBuilder(128);
                query.Append("SELECT");
                query.AppendFormat(" {0}", queryHelper.WrapDatabaseObject("ValidationInstanceID"));
                query.AppendFormat(", {0}", queryHelper.WrapDatabaseObject("ValidationStartTime"));
                query.AppendFormat(", {0}", queryHelper.WrapDatabaseObject("ValidationEndTime"));
                query.AppendFormat(", {0}", queryHelper.WrapDatabaseObject("NoLinesInFile"));
                query.AppendFormat(", {0}",
                                   queryHelper.WrapDatabaseObject("NoLinesValidated"));
                query.AppendFormat(", {0}", queryHelper.WrapDatabaseObject("NoLinesFailed"));
                query.AppendFormat(", {0}", queryHelper.WrapDatabaseObject("TotalFailures"));
                query.AppendFormat(" FROM {0}.{1}", queryHelper.WrapDatabaseObject(schema),
                                   queryHelper.WrapDatabaseObject(tableName));
                query.AppendFormat(" WHERE {0} =  @validationInstanceID",
                                   queryHelper.WrapDatabaseObject("ValidationInstanceID"));

                var clientAuditContext = _currentDataContextWithHelper as ClientAuditContext;

                if (clientAuditContext != null)
                {
                    var validationInstanceIdParmater = queryHelper.GetParameter("@validationInstanceID",
                                                                                validationInstanceId, DbType.String);
                    return
                        clientAuditContext.ValidationResult.FromSqlRaw(query.ToString(), validationInstanceIdParmater);
                       
                }
                else
                {
                    throw ProcessException.DataContextIs0But1IsExpected(_currentDataContextWithHelper.GetType().Name,
                                                                        "ClientAuditContext");
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Deletes the rows of schema.tableName whose column equals value; the value is bound as a
        /// parameter. Returns the number of rows deleted.
        /// </summary>
        public virtual int DeleteFromTable<TValue>(string schema, string tableName, string column, TValue value)
        {
            try
            {
                var queryHelper = _currentDataContextWithHelper.OpsDatabaseContextHelper;
                var query = new StringBuilder(128);
                query.AppendFormat("DELETE FROM {0}.{1}", queryHelper.WrapDatabaseObject(schema),
                                   queryHelper.WrapDatabaseObject(tableName));
                query.AppendFormat(" WHERE {0} = @value", queryHelper.WrapDatabaseObject(column));

                // Deletion needs a NORTALIAContext and, unlike the two queries, runs at once;
                // ExecuteSqlRaw returns the affected row count.
                if (_currentDataContextWithHelper is NORTALIAContext context)
                {
                    // The parameter name @value appears in both the text and the binding, so the
                    // two must change together.
                    var valueParameter = queryHelper.GetParameter("@value", value);
                    return context.Database.ExecuteSqlRaw(query.ToString(), valueParameter);
                }

                throw ProcessException.DataContextIs0But1IsExpected(_currentDataContextWithHelper.GetType().Name,
                                                                    "ClientAuditContext");
            }
            catch (Exception exception)
            {
                // Errors from ExecuteSqlRaw arrive here, since the statement runs inside the try.
                LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }
    }
}
