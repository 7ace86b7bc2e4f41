/*
 * Adjusts the model built for each context so it fits PostgreSQL, after the contexts' own
 * configuration has run. Customize visits every declared property of every entity type once. It
 * rewrites the column type through PostgreSQLType and known default expressions through
 * DefaultValues. Generated Guid, int and long properties that have no default get a PostgreSQL
 * source for their values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace PelneRex.Shared.DataModels
{
    /// <summary>
    /// Builds the contexts' models for PostgreSQL: the SQL Server column types and default
    /// expressions that the mappings name become their PostgreSQL forms, and the values that
    /// SQL Server computes on insert (identity counters, new GUIDs) come from the column.
    /// </summary>
    [Localizable(false)]
    public class PostgreSQLModelCustomizer : RelationalModelCustomizer
    {
        /// <summary>
        /// Lookups match the whole trimmed type name, ignoring case, so sized forms such as
        /// decimal(18,2) are not found and pass through unchanged.
        /// </summary>
        private static readonly Dictionary<string, string> ColumnTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "datetime", "timestamp" },
            { "datetime2", "timestamp" },
            { "smalldatetime", "timestamp" },
            { "xml", "text" },
            { "ntext", "text" },
            { "decimal", "numeric" },
            { "money", "numeric" },
            { "uniqueidentifier", "uuid" },
            { "bit", "boolean" },
            { "tinyint", "smallint" },
            { "image", "bytea" },
        };

        /// <summary>
        /// Lookups match the trimmed expression, ignoring case; a wrapped form such as (getdate())
        /// is not found and stays as written.
        /// </summary>
        private static readonly Dictionary<string, string> DefaultValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "newid()", "gen_random_uuid()" },
            { "getutcdate()", "(now() at time zone 'utc')" },
            { "getdate()", "now()" },
        };

        public PostgreSQLModelCustomizer(ModelCustomizerDependencies dependencies) : base(dependencies)
        {
        }

        public override void Customize(ModelBuilder modelBuilder, DbContext context)
        {
            // The base call runs the contexts' own model configuration first, so the mapped column
            // types and defaults exist before they are rewritten.
            base.Customize(modelBuilder, context);
            // Only declared properties are walked, so a property that a derived entity type
            // inherits is visited once, on the type that declares it.
            foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(e => e.GetDeclaredProperties()))
            {
                var columnType = property.GetColumnType();
                if (columnType != null)
                {
                    property.SetColumnType(PostgreSQLType(columnType));
                }

                var defaultSql = property.GetDefaultValueSql();
                if (defaultSql != null && DefaultValues.TryGetValue(defaultSql.Trim(), out var postgresDefault))
                {
                    property.SetDefaultValueSql(postgresDefault);
                }
                else if (defaultSql == null && property.GetDefaultValue() == null && property.ValueGenerated != ValueGenerated.Never && !property.IsKey() && !property.IsForeignKey())
                {
                    // This is reached only for properties with no default that are marked as
                    // generated and are neither keys nor foreign keys; EF does not mark ordinary
                    // properties as generated. Nullable types are unwrapped, so Guid? is treated
                    // like Guid.
                    var type = Nullable.GetUnderlyingType(property.ClrType) ?? property.ClrType;
                    if (type == typeof(Guid))
                    {
                        property.SetDefaultValueSql("gen_random_uuid()");
                    }
                    else if (type == typeof(int) || type == typeof(long))
                    {
                        // int and long get an identity column, the counterpart of a SQL Server
                        // identity.
                        property.SetValueGenerationStrategy(global::Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);
                    }
                }
            }
        }

        /// <summary>
        /// varchar(max) and nvarchar(max) become text, nvarchar(n) varchar(n), the names in
        /// ColumnTypes their PostgreSQL types; any other type is kept.
        /// </summary>
        private static string PostgreSQLType(string columnType)
        {
            var type = columnType.Trim();
            // For example, nvarchar(MAX) becomes text, varbinary(max) becomes bytea, nvarchar(50)
            // becomes varchar(50), nchar(10) becomes char(10), and bit becomes boolean through the
            // table.
            if (Regex.IsMatch(type, @"^n?varchar\s*\(\s*max\s*\)$", RegexOptions.IgnoreCase) || Regex.IsMatch(type, @"^varbinary\s*\(\s*max\s*\)$", RegexOptions.IgnoreCase))
            {
                return type.StartsWith("varbinary", StringComparison.OrdinalIgnoreCase) ? "bytea" : "text";
            }
            // ntext starts with neither prefix, so it reaches the table lookup and becomes text.
            if (type.StartsWith("nvarchar", StringComparison.OrdinalIgnoreCase) || type.StartsWith("nchar", StringComparison.OrdinalIgnoreCase))
            {
                return type.Substring(1);
            }
            return ColumnTypes.TryGetValue(type, out var postgresType) ? postgresType : type;
        }
    }
}
