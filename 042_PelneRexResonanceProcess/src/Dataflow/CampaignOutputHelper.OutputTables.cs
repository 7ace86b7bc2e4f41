/*
 * Builds in-memory DatabaseTable definitions for the tables a dataflow writes, and checks existing
 * tables against the columns those definitions expect. The private column-list methods return
 * ContactColumn lists. The public Get…Table builders turn each list into a DatabaseTable on the
 * main database. A column that names its own DatabaseDataType keeps that type; otherwise the query
 * generator's GetDatabaseType derives one. The same expected lists feed IsTableValid, which
 * compares them with a catalogued table by name, type and string length.
 * GetPhysicalOfferHistoryTable reads the offer history table as it exists, either from the
 * database mapping in sandbox mode or from the catalog held in session storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow;

public static partial class CampaignOutputHelper
{
    #region Offer Table

    /// <summary>
    /// Expected columns of the content metadata table. It has three non-null integer keys named by
    /// the definition, then fixed AssetName, ResultIndex and Metadata columns. ResultIndex is the
    /// only nullable column and sets no Length, so it keeps the ContactColumn default. Metadata
    /// allows 10000 characters. GetContentMetaTable turns this list, in this order, into a table.
    /// </summary>
    private static List<ContactColumn> GetOfferContentMetaTableColumns(DataflowTemplateDefinition outputDefinition, PelneRex.Resonance.QueryGenerator.IQueryGenerator queryGen)
    {
        return new List<ContactColumn>
        {
            new ContactColumn
            {
                // Key column names come from the definition rather than being fixed, so a
                // different field name in the definition produces a differently named physical
                // column.
                ColumnName = outputDefinition.ChannelExecutionIDField,
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = outputDefinition.OfferCodeField,
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = outputDefinition.OfferTemplateInstanceField,
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "AssetName",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "ResultIndex",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "Metadata",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 10000,
                IsNullable = false
            },
        };
    }

    /// <summary>
    /// Columns of the offer history details table, in the order GetOfferDetailTable adds them. Only
    /// the channel execution key, FirstExecutionDate, LastExecutionDate and IsRolledBack are
    /// non-nullable; every other column may be null. TargetCount is BigInteger while SeedCount is
    /// Integer.
    /// </summary>
    private static List<ContactColumn> GetOfferHistoryDetailsColumns(DataflowTemplateDefinition outputDefinition)
    {
        return new List<ContactColumn>
        {
            new ContactColumn
            {
                ColumnName = outputDefinition.ChannelExecutionIDField,
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "TriggerExecutionID",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "OfferExecutionID",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "FirstExecutionDate",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "LastExecutionDate",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "ExportFileName",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 1000,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "ChannelName",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "DeliveryMethod",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 50,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "ActivityName",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "ActivitySubName",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "InteractionName",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "OfferName",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = true
            },

            // This field is a table row UUID for the offer step where this entry was generated.
            new ContactColumn
            {
                ColumnName = "OfferVersionControlID",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 36,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "TargetCount",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.BigInteger,
                Length = 0,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "SeedCount",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "IsRolledBack",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Bool,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "RolledBackDate",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime,
                Length = 0,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "MessageListInstanceID",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "MessageID",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "MessageListName",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = true
            },
            new ContactColumn
            {
                ColumnName = "MessageName",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = true
            },
        };
    }

    /// <summary>
    /// Columns of the realtime control table. All twelve are non-nullable, including the three Bool
    /// flags, so GetDatabaseType is asked for a non-nullable type for each one. Schema, table and
    /// field names are capped at 100 characters; ProcessID and Status are capped at 50.
    /// </summary>
    private static List<ContactColumn> GetOfferHistoryRealtimeControlColumns(DataflowTemplateDefinition outputDefinition)
    {
        return new List<ContactColumn>
        {
            new ContactColumn
            {
                // Here ProcessID is a string of up to 50 characters, unlike the integer column
                // named by ProcessIDField in GetMetaColumns.
                ColumnName = "ProcessID",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 50,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = outputDefinition.ChannelExecutionIDField,
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = outputDefinition.WorkflowIDField,
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = outputDefinition.TimestampField,
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "OfferHistorySchema",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "OfferHistoryTable",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "MetaTable",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "KeyField",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 100,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "Status",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String,
                Length = 50,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "IsProcessed",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Bool,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "RollbackRequested",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Bool,
                Length = 0,
                IsNullable = false
            },
            new ContactColumn
            {
                ColumnName = "RollbackProcessed",
                Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Bool,
                Length = 0,
                IsNullable = false
            },
        };
    }

    /// <summary>
    /// Checks that the existing OfferTable holds every column the definition now needs: the
    /// standard columns, the resolution key, and each output attribute. Extra physical columns are
    /// allowed. A single missing, retyped or narrower column makes the result false. The added
    /// entries leave IsNullable at its default, which has no effect because IsTableValid never
    /// compares nullability.
    /// </summary>
    private static bool IsOfferHistoryValid(DataflowTemplateDefinition outputDefinition, PelneRex.Resonance.QueryGenerator.IQueryGenerator queryGen)
    {
        var cols = GetStandardOfferHistoryColumns(outputDefinition, queryGen);

        // The resolution key copies its type and length from the resolution level. For example, a
        // key defined as String 40 fails against an existing 20-character column.
        cols.Add(new ContactColumn
        {
            ColumnName = outputDefinition.ResolutionLevel.ResolutionKey.ColumnName,
            Datatype = outputDefinition.ResolutionLevel.ResolutionKey.DataType,
            Length = outputDefinition.ResolutionLevel.ResolutionKey.Length
        });
        // Output attributes are appended even when a name repeats a standard column; a repeated
        // name is simply checked twice against the same physical column.
        foreach (var attr in outputDefinition.OutputAttributeGroup)
        {
            cols.Add(new ContactColumn
            {
                ColumnName = attr.DatabaseColumnName,
                Length = attr.Length,
                Datatype = attr.DataType
            });
        }

        return IsTableValid(outputDefinition.OfferTable, cols);
    }

    #endregion

    /// <summary>
    /// Returns true only when every expected column exists in table with a compatible type; an
    /// empty list gives true. Columns that exist only in the table are ignored, nullability is
    /// never compared, and length is compared only for strings.
    /// </summary>
    private static bool IsTableValid(PelneRex.Resonance.DatabaseObjects.DatabaseTable table, List<ContactColumn> columns)
    {
        foreach (var col in columns)
        {
            // Columns are looked up by name through GetColumn. A null result means the table lacks
            // the column, and the whole check fails at once.
            var tblCol = table.GetColumn(col.ColumnName);
            if (tblCol == null)
                return false;

            if (tblCol.DataType == col.Datatype)
            {
                // For matching types, a string column may be wider than expected but not narrower.
                // Expected String 100 against table String 50 returns false; against String 200 it
                // passes. Lengths of other types, such as the 0 used for integers, are not
                // compared.
                if (tblCol.DataType == PelneRex.Resonance.DatabaseObjects.ColumnDataType.String && tblCol.Length < col.Length)
                    return false;
                continue;
            }

            // A type mismatch is tolerated in this one direction only: a physical Decimal column
            // satisfies an expected Integer. Integer against an expected BigInteger, or a physical
            // Integer against an expected Decimal, still returns false.
            if (tblCol.DataType == PelneRex.Resonance.DatabaseObjects.ColumnDataType.Decimal && col.Datatype == PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer)
                // there is dirty data somewhere, only do this for now
                continue;

            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns the offer history table as it currently exists. The result is null when the
    /// definition, the needed source (database objects or session), or the table itself is missing.
    /// Sandbox mode asks the database mapping for the columns directly; otherwise the table comes
    /// from the catalog stored in the session.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetPhysicalOfferHistoryTable(
        PelneRex.Shared.SessionStorage.SessionObjects session,
        DataflowTemplateDefinition outputDefinition,
        bool isSandBox,
        PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects)
    {
        if (outputDefinition == null)
            return null;

        PelneRex.Resonance.DatabaseObjects.DatabaseTableCollection tableCatalog;

        if (isSandBox)
        {
            if (databaseObjects == null)
                return null;

            var queryGen = databaseObjects.QueryGenerator;
            var tableName = outputDefinition.OfferTableName;

            // Sandbox table names must end in _SandBox, matched case-insensitively. "Offers" falls
            // back to OfferSandBoxTableName, "Offers_sandbox" is kept, and a null or empty name
            // also falls back.
            if (string.IsNullOrEmpty(tableName) || !tableName.EndsWith("_SandBox", StringComparison.OrdinalIgnoreCase))
                tableName = outputDefinition.OfferSandBoxTableName;

            // The name is standardized before the lookup, and the same standardized name is stored
            // on the result.
            var offerTableName = queryGen.StandardizeOfferHistoryTableName(tableName);
            var catalog = databaseObjects.DatabaseMapping.GeTableColumns(queryGen.WriteSchema, offerTableName);

            // A null or empty column list means the sandbox table was not found, so callers get
            // null rather than a table with no columns.
            if (catalog == null || catalog.Count == 0)
                return null;

            // The result is built from the column list alone, placed on the main database and the
            // write schema.
            return new PelneRex.Resonance.DatabaseObjects.DatabaseTable
            {
                DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
                Schema = queryGen.WriteSchema,
                TableName = offerTableName,
                DatabaseColumns = catalog,
            };
        }
        else
        {
            if (session == null)
                return null;

            // A Databases collection takes priority. If it has no main-database entry,
            // tableCatalog stays null and the DatabaseTableCollection branch below is not tried.
            if (session.ContainsSerializationCollection(typeof(PelneRex.Resonance.DatabaseObjects.Databases)))
            {
                // The main database is chosen by ID; FirstOrDefault yields null when no entry
                // matches.
                var mainDb = ((PelneRex.Resonance.DatabaseObjects.Databases)session.GetSerializationCollection(typeof(PelneRex.Resonance.DatabaseObjects.Databases)))
                    .Where((db) => db.ID == PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID)
                    .FirstOrDefault();
                if (mainDb != null)
                    tableCatalog = mainDb.Catalog;
                else
                    tableCatalog = null;
            }
            else if (session.ContainsSerializationCollection(typeof(PelneRex.Resonance.DatabaseObjects.DatabaseTableCollection)))
                tableCatalog = (PelneRex.Resonance.DatabaseObjects.DatabaseTableCollection)session.GetSerializationCollection(typeof(PelneRex.Resonance.DatabaseObjects.DatabaseTableCollection));
            else
                tableCatalog = null;
        }

        // The non-sandbox lookup uses OfferTableName as stored, without the standardization or
        // _SandBox handling of the branch above. A null catalog makes the whole expression null.
        return tableCatalog?.ItemByTableName("", outputDefinition.OfferTableName);
    }

    /// <summary>
    /// Builds the expected offer history table in three passes: the standard columns; then output
    /// attributes whose names are not yet present; then, for transactional dataflows, every
    /// transactional attribute. The order of the passes decides which definition wins a name clash:
    /// a standard column blocks an output attribute of the same name.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetOfferHistoryTable(string TableName, DataflowTemplateDefinition outputDefinition, string DefaultSchema, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        // The caller passes the raw table name; it goes through StandardizeOfferHistoryTableName
        // here, and the schema is the caller's DefaultSchema.
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = DefaultSchema,
            TableName = QG.StandardizeOfferHistoryTableName(TableName),
        };

        foreach (var col in GetStandardOfferHistoryColumns(outputDefinition, QG))
        {
            // A column that carries its own database type keeps it; otherwise the type is derived
            // from data type, length and nullability. The builders below repeat the same rule.
            if (string.IsNullOrEmpty(col.DatabaseDataType))
                result.AddColumn(col.ColumnName, col.Datatype, QG.GetDatabaseType(col.Datatype, col.Length, col.IsNullable));
            else
                result.AddColumn(col.ColumnName, col.Datatype, col.DatabaseDataType);
        }

        foreach (var attr in outputDefinition.OutputAttributeGroup)
        {
            // The first definition of a name is kept, so an output attribute that shares a name
            // with a standard column adds nothing.
            if (result.GetColumn(attr.DatabaseColumnName) == null)
                result.AddColumn(attr.DatabaseColumnName, attr.DataType, attr.DatabaseDataType(QG), attr.Length);
        }

        if (outputDefinition.IsTransactionalDataflow)
        {
            // Transactional attributes are added without the name check used in the loop above.
            foreach (var attr in outputDefinition.TransactionalAttributes)
            {
                result.AddColumn(attr.DatabaseColumnName, attr.DataType, attr.DatabaseDataType(QG), attr.Length);
            }
        }

        return result;
    }

    /// <summary>
    /// Builds the operational resolution table on the write schema. It holds a BigInteger key that
    /// is also the primary key, a nullable timestamp, and one nullable column per operational
    /// attribute. The table name is used as given, without StandardizeOfferHistoryTableName.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetOperationalResolutionTable(DataflowTemplateDefinition outputDefinition, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = QG.WriteSchema,
            TableName = outputDefinition.OperationalResolutionTableName,
        };
        // The key type is requested without a nullability argument, while every other column in
        // this table passes isNullable: true.
        result.AddColumn(DataflowTemplateDefinition.OperationalResolutionKeyName, PelneRex.Resonance.DatabaseObjects.ColumnDataType.BigInteger, QG.GetDatabaseType(PelneRex.Resonance.DatabaseObjects.ColumnDataType.BigInteger));
        result.AddColumn(DataflowTemplateDefinition.OperationalResolutionTimestamp, PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime, QG.GetDatabaseType(PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime, isNullable: true));
        result.PrimaryKey = DataflowTemplateDefinition.OperationalResolutionKeyName;

        foreach (var attr in outputDefinition.OperationalAttributes)
        {
            // Operational attributes are added in order, without a duplicate-name check.
            result.AddColumn(attr.DatabaseColumnName, attr.DataType, QG.GetDatabaseType(attr.DataType, attr.Length, isNullable: true));
        }

        return result;
    }

    /// <summary>
    /// Builds a companion table named after the resolution table plus _RP; for example, OpRes
    /// becomes OpRes_RP. It reuses the same BigInteger key column name and type, followed by one
    /// nullable column for each distinct listener repeater parameter.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetOperationalRepeaterTable(DataflowTemplateDefinition outputDefinition, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = QG.WriteSchema,
            TableName = $"{outputDefinition.OperationalResolutionTableName}_RP"
        };
        result.AddColumn(DataflowTemplateDefinition.OperationalResolutionKeyName, PelneRex.Resonance.DatabaseObjects.ColumnDataType.BigInteger, QG.GetDatabaseType(PelneRex.Resonance.DatabaseObjects.ColumnDataType.BigInteger));
        foreach (var attr in outputDefinition.ListenerRepeaterParameters)
        {
            // The first parameter with a given name wins. A parameter named like the key column is
            // skipped as well.
            if (result.GetColumn(attr.DatabaseColumnName) == null)
                result.AddColumn(attr.DatabaseColumnName, attr.DataType, QG.GetDatabaseType(attr.DataType, attr.Length, isNullable: true));
        }

        return result;
    }

    /// <summary>
    /// Follows the same build pattern as GetOfferHistoryTable, with columns taken only from
    /// GetStateTableColumns, the state table name standardized, and the caller's DefaultSchema.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetStateTable(DataflowTemplateDefinition outputDefinition, string DefaultSchema, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = DefaultSchema,
            TableName = QG.StandardizeOfferHistoryTableName(outputDefinition.StateTableName),
        };

        foreach (var col in GetStateTableColumns(outputDefinition, QG))
        {
            if (string.IsNullOrEmpty(col.DatabaseDataType))
                result.AddColumn(col.ColumnName, col.Datatype, QG.GetDatabaseType(col.Datatype, col.Length, col.IsNullable));
            else
                result.AddColumn(col.ColumnName, col.Datatype, col.DatabaseDataType);
        }

        return result;
    }

    /// <summary>
    /// Builds the content instance table from GetOfferInstanceTableColumns in list order,
    /// standardizing ContentInstanceTableName and using the caller's DefaultSchema.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetOfferInstanceTable(DataflowTemplateDefinition outputDefinition, string DefaultSchema, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = DefaultSchema,
            TableName = QG.StandardizeOfferHistoryTableName(outputDefinition.ContentInstanceTableName),
        };

        foreach (var col in GetOfferInstanceTableColumns(outputDefinition, QG))
        {
            if (string.IsNullOrEmpty(col.DatabaseDataType))
                result.AddColumn(col.ColumnName, col.Datatype, QG.GetDatabaseType(col.Datatype, col.Length, col.IsNullable));
            else
                result.AddColumn(col.ColumnName, col.Datatype, col.DatabaseDataType);
        }

        return result;
    }

    /// <summary>
    /// Builds the content metadata table from GetOfferContentMetaTableColumns, standardizing
    /// ContentMetaTableName and using the caller's DefaultSchema.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetContentMetaTable(DataflowTemplateDefinition outputDefinition, string DefaultSchema, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = DefaultSchema,
            TableName = QG.StandardizeOfferHistoryTableName(outputDefinition.ContentMetaTableName),
        };

        foreach (var col in GetOfferContentMetaTableColumns(outputDefinition, QG))
        {
            if (string.IsNullOrEmpty(col.DatabaseDataType))
                result.AddColumn(col.ColumnName, col.Datatype, QG.GetDatabaseType(col.Datatype, col.Length, col.IsNullable));
            else
                result.AddColumn(col.ColumnName, col.Datatype, col.DatabaseDataType);
        }

        return result;
    }

    /// <summary>
    /// Builds the offer details table from GetOfferHistoryDetailsColumns, standardizing
    /// OfferDetailsTableName and using the caller's DefaultSchema.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetOfferDetailTable(DataflowTemplateDefinition outputDefinition, string DefaultSchema, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = DefaultSchema,
            TableName = QG.StandardizeOfferHistoryTableName(outputDefinition.OfferDetailsTableName),
        };

        foreach (var col in GetOfferHistoryDetailsColumns(outputDefinition))
        {
            if (string.IsNullOrEmpty(col.DatabaseDataType))
                result.AddColumn(col.ColumnName, col.Datatype, QG.GetDatabaseType(col.Datatype, col.Length, col.IsNullable));
            else
                result.AddColumn(col.ColumnName, col.Datatype, col.DatabaseDataType);
        }

        return result;
    }

    /// <summary>
    /// Unlike the builders that take DefaultSchema, this one always places the realtime control
    /// table on the query generator's write schema.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetOfferHistoryRealtimeControlTable(DataflowTemplateDefinition outputDefinition, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = QG.WriteSchema,
            TableName = QG.StandardizeOfferHistoryTableName(outputDefinition.OfferRealtimeControlTableName),
        };

        foreach (var col in GetOfferHistoryRealtimeControlColumns(outputDefinition))
        {
            if (string.IsNullOrEmpty(col.DatabaseDataType))
                result.AddColumn(col.ColumnName, col.Datatype, QG.GetDatabaseType(col.Datatype, col.Length, col.IsNullable));
            else
                result.AddColumn(col.ColumnName, col.Datatype, col.DatabaseDataType);
        }

        return result;
    }

    /// <summary>
    /// Builds an unsubscriber table with three fixed columns. TableName is used verbatim, not
    /// standardized.
    /// </summary>
    private static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetUnsubscribersTable(string TableName, string DefaultSchema, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = DefaultSchema,
            TableName = TableName,
        };
        // Lengths are passed positionally: EmailAddress gets 100 characters and UnsubscribedMethod
        // gets 30.
        result.AddColumn("EmailAddress", PelneRex.Resonance.DatabaseObjects.ColumnDataType.String, QG.GetDatabaseType(PelneRex.Resonance.DatabaseObjects.ColumnDataType.String, 100));
        result.AddColumn("DateUnsubscribed", PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime, QG.GetDatabaseType(PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime));
        result.AddColumn("UnsubscribedMethod", PelneRex.Resonance.DatabaseObjects.ColumnDataType.String, QG.GetDatabaseType(PelneRex.Resonance.DatabaseObjects.ColumnDataType.String, 30));

        return result;
    }

    /// <summary>
    /// Returns the expected process metadata columns. Four non-null fields come first, named by the
    /// definition: three integers and a 100-character sample name. A nullable column follows for
    /// each DefaultMetadata entry flagged WriteToDatabase. GetMetaTable builds from this list and
    /// IsMetaTableValid validates against it, so a change here affects both.
    /// </summary>
    internal static List<ContactColumn> GetMetaColumns(DataflowTemplateDefinition outputDefinition)
    {
        var columns = new List<ContactColumn>();
        ContactColumn col;

        col = new ContactColumn();
        // The process, sample and workflow ID fields are integers, and none of them may be null.
        col.ColumnName = outputDefinition.ProcessIDField;
        col.Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer;
        col.Length = 0;
        col.IsNullable = false;
        columns.Add(col);

        col = new ContactColumn();
        col.ColumnName = outputDefinition.SampleIDField;
        col.Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer;
        col.Length = 0;
        col.IsNullable = false;
        columns.Add(col);

        col = new ContactColumn();
        col.ColumnName = outputDefinition.WorkflowIDField;
        col.Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer;
        col.Length = 0;
        col.IsNullable = false;
        columns.Add(col);

        col = new ContactColumn();
        col.ColumnName = outputDefinition.SampleNameField;
        col.Datatype = PelneRex.Resonance.DatabaseObjects.ColumnDataType.String;
        col.Length = 100;
        col.IsNullable = false;
        columns.Add(col);

        // targetColumns refers to the same list, so metadata columns are appended after the four
        // fixed ones, in DefaultMetadata order.
        var targetColumns = columns;

        foreach (var mp in outputDefinition.DefaultMetadata)
        {
            // Entries with WriteToDatabase off get no column. Every written entry becomes
            // nullable, whatever the metadata item itself allows.
            if (mp.WriteToDatabase)
            {
                col = new ContactColumn();
                col.ColumnName = mp.DBFieldName;
                col.Datatype = mp.DataType;
                col.Length = mp.Length;
                col.IsNullable = true;
                targetColumns.Add(col);
            }
        }

        return targetColumns;
    }

    /// <summary>
    /// Checks the existing MetaDataTable against GetMetaColumns using IsTableValid's rules: names,
    /// types and string widths, but not nullability.
    /// </summary>
    private static bool IsMetaTableValid(DataflowTemplateDefinition outputDefinition)
    {
        var columns = GetMetaColumns(outputDefinition);

        return IsTableValid(outputDefinition.MetaDataTable, columns);
    }

    /// <summary>
    /// Builds the metadata table from GetMetaColumns under the standardized TableName and the
    /// caller's DefaultSchema.
    /// </summary>
    public static PelneRex.Resonance.DatabaseObjects.DatabaseTable GetMetaTable(string TableName, DataflowTemplateDefinition outputDefinition, string DefaultSchema, PelneRex.Resonance.QueryGenerator.IQueryGenerator QG)
    {
        var result = new PelneRex.Resonance.DatabaseObjects.DatabaseTable
        {
            DatabaseID = PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID,
            Schema = DefaultSchema,
            TableName = QG.StandardizeOfferHistoryTableName(TableName),
        };

        foreach (var col in GetMetaColumns(outputDefinition))
        {
            if (string.IsNullOrEmpty(col.DatabaseDataType))
                result.AddColumn(col.ColumnName, col.Datatype, QG.GetDatabaseType(col.Datatype, col.Length, col.IsNullable));
            else
                result.AddColumn(col.ColumnName, col.Datatype, col.DatabaseDataType);
        }

        return result;
    }

    /// <summary>
    /// Copies a column into tbl unless col is null or tbl already has a column with that name; in
    /// that case the existing column is left unchanged. The copy carries only the name, the data
    /// type and the database type.
    /// </summary>
    private static void AddTableColumn(PelneRex.Resonance.DatabaseObjects.DatabaseTable tbl, PelneRex.Resonance.DatabaseObjects.DatabaseColumn col)
    {
        if (col == null) return;
        if (tbl.GetColumn(col.ColumnName) != null) return;
        tbl.AddColumn(col.ColumnName, col.DataType, col.DatabaseDataType);

    }
}
