/*
 * Builds and creates the database tables that hold campaign dataflow output, then reloads the
 * resulting table mappings. CreateDatabaseObjects gets in-memory DatabaseTable models from the
 * Get*Table helpers and pairs each with its primary key and indexes. GetTableConstructionQueries
 * turns each pair into query text, which goes into one list that runs as a single batch. After the
 * batch runs, mappings are refreshed and the meta and offer tables are read back onto the
 * definition. The column-list builders describe the standard columns of these tables, and in them
 * the contact ID column is BigInteger or a 30-character string depending on the query generator.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow
{
    public static partial class CampaignOutputHelper
    {
        /// <summary>
        /// Returns true when there were no queries or the batch reported no failures, and false
        /// otherwise. Along the way it changes outputDefinition: the listener resolution, the
        /// resolution key attribute's column, MetaDataTable and OfferTable. Any exception,
        /// including the invalid-definition one, is logged and then rethrown.
        /// </summary>
        public static bool CreateDatabaseObjects(DataflowTemplateDefinition outputDefinition, string defaultSchema, string offerHistorySchema, DatabaseAdapterObjects databaseObjects, DatabaseObjectsDataContext dataContext, ConnectionStrings connectionStrings, bool createSandboxDetailsTable)
        {
            try
            {
                // Validation runs before any table model or query is built, so an invalid
                // definition leaves the database untouched.
                if (!outputDefinition.IsValid)
                {
                    throw DataflowUserException.AudienceDefinitionIsNotValid();
                }
                IQueryGenerator queryGenerator = databaseObjects.QueryGenerator;
                // Every table's queries are collected here and run together near the end, so their
                // order in the batch follows the order of the AddRange calls below.
                List<string> queries = new List<string>();
                // Operational definitions add a resolution table and possibly a repeater table,
                // and their queries come first in the batch.
                if (outputDefinition.IsOperationalDataflowDefinition)
                {
                    DatabaseTable operationalResolutionTable = GetOperationalResolutionTable(outputDefinition, queryGenerator);
                    // The listener and key attribute are rebound only when a resolution level
                    // exists and the resolution table has a primary key column; otherwise both
                    // keep their current settings.
                    if (outputDefinition.ResolutionLevel != null
                        && operationalResolutionTable.PrimaryKeyColumn != null)
                    {
                        // Set NewListenerRecords resolution properties to be same as output definition resolution level
                        outputDefinition.SetListenerResolutionLevel(operationalResolutionTable, operationalResolutionTable.PrimaryKeyColumn);

                        // Takes the first key attribute that is an AttributeColumn whose column
                        // name exactly matches the operational resolution key name (ordinal,
                        // case-sensitive ==), and casts it so its DatabaseColumn can be
                        // reassigned.
                        var resolutionKeyAttribute = outputDefinition.KeyAttributes
                            .Where(attr => (attr is AttributeColumn && attr.DatabaseColumnName == DataflowTemplateDefinition.OperationalResolutionKeyName))
                            .Select(attr => (AttributeColumn)attr)
                            .FirstOrDefault();
                        if(resolutionKeyAttribute != null)
                        {
                            // Points the key attribute at the resolution table's primary key
                            // column, so the key attribute and the created table refer to the same
                            // column.
                            resolutionKeyAttribute.DatabaseColumn = operationalResolutionTable.PrimaryKeyColumn;
                        }
                    }
                    // The resolution table has a clustered primary key on the operational
                    // resolution key and no secondary indexes.
                    queries.AddRange(GetTableConstructionQueries(connectionStrings, operationalResolutionTable, databaseObjects, dataContext, new PrimaryKeyIndex(DataflowTemplateDefinition.OperationalResolutionKeyName)
                    {
                        IsClustered = true,
                    }, null, new List<DatabaseIndex>(), new List<string>(), NORTALIATableType.OfferHistory, null));
                    // A repeater table is built only when listener repeater parameters exist. It
                    // has no primary key, just a clustered ordinary index on the resolution key.
                    if (outputDefinition.ListenerRepeaterParameters.Any())
                    {
                        queries.AddRange(GetTableConstructionQueries(connectionStrings, GetOperationalRepeaterTable(outputDefinition, queryGenerator), databaseObjects, dataContext, null, null, new List<DatabaseIndex>
                    {
                        new DatabaseIndex(DataflowTemplateDefinition.OperationalResolutionKeyName)
                        {
                            IsClustered = true,
                        }
                    }, new List<string>(), NORTALIATableType.OfferHistory, null));
                    }
                }
                // These are table models only. Nothing exists in the database until the batch
                // runs, and the sandbox tables below are copied from these models.
                var offerHistoryTable = GetOfferHistoryTable(outputDefinition.OfferTableName, outputDefinition, offerHistorySchema, queryGenerator);
                var metaTable = GetMetaTable(outputDefinition.MetaTableName, outputDefinition, offerHistorySchema, queryGenerator);
                var stateTable = GetStateTable(outputDefinition, offerHistorySchema, queryGenerator);
                var offerInstanceTable = GetOfferInstanceTable(outputDefinition, offerHistorySchema, queryGenerator);
                var offerContentMetaTable = GetContentMetaTable(outputDefinition, offerHistorySchema, queryGenerator);
                var offerDetailTable = GetOfferDetailTable(outputDefinition, offerHistorySchema, queryGenerator);
                var offerHistoryRealtimeControlTable = GetOfferHistoryRealtimeControlTable(outputDefinition, queryGenerator);

                if (outputDefinition.IsOperationalDataflowDefinition)
                {
                    // For operational definitions, the resolution key column on the offer history
                    // table gets its database type recomputed from its logical DataType and
                    // Length. This happens before the sandbox copy, so the sandbox table gets the
                    // same type.
                    var operationalResolutionKeyDatabaseColumn = offerHistoryTable.GetColumn(DataflowTemplateDefinition.OperationalResolutionKeyName);
                    if (operationalResolutionKeyDatabaseColumn != null)
                    {
                        operationalResolutionKeyDatabaseColumn.DatabaseDataType = queryGenerator.GetDatabaseType(operationalResolutionKeyDatabaseColumn.DataType, operationalResolutionKeyDatabaseColumn.Length);
                    }
                } 

                // The indexes below use the default table's primary key name and fall back to the
                // resolution key's column name when that name is null or empty. For example, with
                // PrimaryKey "" and ResolutionKey.ColumnName "CustomerID", every index below uses
                // "CustomerID".
                string resolutionKeyColumnName = outputDefinition.ResolutionLevel!.DefaultTable!.PrimaryKey;
                if (string.IsNullOrEmpty(resolutionKeyColumnName))
                {
                    resolutionKeyColumnName = outputDefinition.ResolutionLevel.ResolutionKey!.ColumnName;
                }
                // The offer history table has a non-clustered primary key on contact ID and a
                // clustered index on process ID. It also has single-column indexes on the
                // resolution key, activity, sample, channel execution and address key, plus three
                // compound indexes.
                queries.AddRange(GetTableConstructionQueries(connectionStrings, offerHistoryTable, databaseObjects, dataContext, new PrimaryKeyIndex(outputDefinition.ContactIDField)
                {
                    // Contact ID is the natural key - this makes it unique..
                    IsClustered = false,
                }, outputDefinition.ContactIDField, new List<DatabaseIndex>
                {
                    new DatabaseIndex(resolutionKeyColumnName),
                    new DatabaseIndex(outputDefinition.ProcessIDField)
                    {
                        IsClustered = true,
                    },
                    new DatabaseIndex(outputDefinition.ActivityNameField),
                    new DatabaseIndex(outputDefinition.SampleIDField),
                    new DatabaseIndex(outputDefinition.ChannelExecutionIDField),
                    new DatabaseIndex(outputDefinition.AddressKeyField),
                    new DatabaseIndex("Compound1", new List<string>{
                        outputDefinition.ActivityNameField,
                        resolutionKeyColumnName,
                        outputDefinition.ProcessIDField,
                        outputDefinition.ContactIDField
                    }),
                    new DatabaseIndex("Compound2", new List<string>{
                        outputDefinition.ChannelExecutionIDField,
                        outputDefinition.SelectedField
                    })
                    {
                        // The resolution key is listed as an included column of Compound2, not as
                        // one of its key columns.
                        IncludeColumns = new List<string> { resolutionKeyColumnName }
                    },
                    new DatabaseIndex("Compound3", new List<string>{
                        outputDefinition.ChannelExecutionIDField,
                        outputDefinition.TimestampField
                    }),
                }, new List<string>(), NORTALIATableType.OfferHistory));
                // The meta table is keyed on sample ID. Process ID and sample name go in the extra
                // string-list argument, and the table type is OfferHistoryMeta, not OfferHistory.
                queries.AddRange(GetTableConstructionQueries(connectionStrings, metaTable, databaseObjects, dataContext, new PrimaryKeyIndex(outputDefinition.SampleIDField), outputDefinition.SampleIDField, new List<DatabaseIndex>(), new List<string>
                {
                    outputDefinition.ProcessIDField,
                    outputDefinition.SampleNameField
                }, NORTALIATableType.OfferHistoryMeta));
                // The literal names "EventID", "FulfillmentState" and "EventName" must match the
                // column names in GetStateTableColumns, so renaming a column there means changing
                // it here too.
                queries.AddRange(GetTableConstructionQueries(connectionStrings, stateTable, databaseObjects, dataContext, new PrimaryKeyIndex("EventID"), "EventID", new List<DatabaseIndex>
                {
                    new DatabaseIndex(outputDefinition.ContactIDField),
                    new DatabaseIndex(outputDefinition.ChannelExecutionIDField),
                    new DatabaseIndex("FulfillmentState"),
                    new DatabaseIndex("EventName")
                }, new List<string>(), NORTALIATableType.OfferHistory));
                // The offer instance table is keyed on contact ID alone and has no secondary
                // indexes.
                queries.AddRange(GetTableConstructionQueries(connectionStrings, offerInstanceTable, databaseObjects, dataContext, new PrimaryKeyIndex(outputDefinition.ContactIDField), null, new List<DatabaseIndex>(), new List<string>(), NORTALIATableType.OfferHistory));
                // The content meta table has no primary key, only one compound index on channel
                // execution ID and offer code.
                queries.AddRange(GetTableConstructionQueries(connectionStrings, offerContentMetaTable, databaseObjects, dataContext, null, null, new List<DatabaseIndex>
                {
                    new DatabaseIndex("ContentMetaIndex", new List<string>{
                    outputDefinition.ChannelExecutionIDField,
                    outputDefinition.OfferCodeField
                    }),
                }, new List<string>(), NORTALIATableType.OfferHistory));
                // The offer detail table is keyed on the channel execution ID field.
                queries.AddRange(GetTableConstructionQueries(connectionStrings, offerDetailTable, databaseObjects, dataContext, new PrimaryKeyIndex(outputDefinition.ChannelExecutionIDField), null, new List<DatabaseIndex>(), new List<string>(), NORTALIATableType.OfferHistory));
                // The realtime control table's key uses the literal "ProcessID", not
                // outputDefinition.ProcessIDField, so the two can differ.
                queries.AddRange(GetTableConstructionQueries(connectionStrings, offerHistoryRealtimeControlTable, databaseObjects, dataContext, new PrimaryKeyIndex("ProcessID"), null, new List<DatabaseIndex>(), new List<string>(), NORTALIATableType.OfferHistory));

                // Sandbox tables are copies of the live models with column serialization turned
                // on, so they carry the same columns and types and differ only in the name set
                // below.
                var sandboxOfferTable = (DatabaseTable)offerHistoryTable.CopySerializorObject(false, false, new Dictionary<string, object>
                {
                    { "SerializeColumns", true }
                });
                var sandboxMetaTable = (DatabaseTable)metaTable.CopySerializorObject(false, false, new Dictionary<string, object>
                {
                    { "SerializeColumns", true }
                });

                // Both sandbox names go through StandardizeOfferHistoryTableName, the same as the
                // live offer and meta table names.
                sandboxOfferTable.TableName = queryGenerator.StandardizeOfferHistoryTableName(outputDefinition.OfferSandBoxTableName);
                sandboxMetaTable.TableName = queryGenerator.StandardizeOfferHistoryTableName(outputDefinition.MetaSandBoxTableName);

                // The sandbox offer table repeats the live offer history indexes except Compound2,
                // so it has no channel execution and selected index.
                queries.AddRange(GetTableConstructionQueries(connectionStrings, sandboxOfferTable, databaseObjects, dataContext, new PrimaryKeyIndex(outputDefinition.ContactIDField)
                {
                    IsClustered = false,
                }, outputDefinition.ContactIDField, new List<DatabaseIndex>{
                    new DatabaseIndex(resolutionKeyColumnName),
                    new DatabaseIndex(outputDefinition.ProcessIDField)
                    {
                        IsClustered = true
                    },
                    new DatabaseIndex(outputDefinition.ActivityNameField),
                    new DatabaseIndex(outputDefinition.SampleIDField),
                    new DatabaseIndex(outputDefinition.ChannelExecutionIDField),
                    new DatabaseIndex(outputDefinition.AddressKeyField),
                    new DatabaseIndex("Compound1", new List<string>{
                        outputDefinition.ActivityNameField,
                        resolutionKeyColumnName,
                        outputDefinition.ProcessIDField,
                        outputDefinition.ContactIDField
                    }),
                    new DatabaseIndex("Compound3", new List<string>{
                        outputDefinition.ChannelExecutionIDField,
                        outputDefinition.TimestampField
                    })
                }, new List<string>(), NORTALIATableType.OfferHistory));
                // The sandbox meta table mirrors the live meta table's key, extra columns and
                // OfferHistoryMeta type.
                queries.AddRange(GetTableConstructionQueries(connectionStrings, sandboxMetaTable, databaseObjects, dataContext, new PrimaryKeyIndex(outputDefinition.SampleIDField), outputDefinition.SampleIDField, new List<DatabaseIndex>(), new List<string>
                {
                    outputDefinition.ProcessIDField,
                    outputDefinition.SampleNameField
                }, NORTALIATableType.OfferHistoryMeta));
                // The sandbox detail table is built only when the caller asks for it.
                if (createSandboxDetailsTable)
                {
                    var sandboxOfferDetailTable = (DatabaseTable)offerDetailTable.CopySerializorObject(false, false, new Dictionary<string, object>
                    {
                        { "SerializeColumns", true }
                    });
                    // This name is assigned as given, without the StandardizeOfferHistoryTableName
                    // step used for the other sandbox tables.
                    sandboxOfferDetailTable.TableName = outputDefinition.OfferDetailsSandboxTableName;
                    queries.AddRange(GetTableConstructionQueries(connectionStrings, sandboxOfferDetailTable, databaseObjects, dataContext, new PrimaryKeyIndex(outputDefinition.ChannelExecutionIDField), null, new List<DatabaseIndex>(), new List<string>(), NORTALIATableType.OfferHistory));
                }
                // The result stays true when no queries were produced; in that case nothing runs
                // and mappings are not refreshed.
                bool result = true;
                if (queries.Count > 0)
                {
                    // The batch continues past failing statements, and any reported failure sets
                    // the result to false. Mappings are refreshed even after failures, so tables
                    // that were created are still picked up.
                    result = !databaseObjects.DatabaseAccess.Execute_ContinueOnFailure(queries).Any();
                    databaseObjects.DatabaseMapping.RefreshDatabaseMappings(dataContext, defaultSchema, offerHistorySchema, databaseObjects.QueryGenerator.AdditionalSchema, databaseObjects.QueryGenerator.DataImportSchema, databaseObjects.QueryGenerator.PIIVaultSchema, databaseObjects.DatabaseID);
                }
                // Both tables are read back from the refreshed data context using their
                // standardized names and assigned onto the definition, whether or not the batch
                // ran or succeeded.
                outputDefinition.MetaDataTable = dataContext.GetTable(connectionStrings, offerHistorySchema, queryGenerator.StandardizeOfferHistoryTableName(outputDefinition.MetaTableName), true);
                outputDefinition.OfferTable = dataContext.GetTable(connectionStrings, offerHistorySchema, queryGenerator.StandardizeOfferHistoryTableName(outputDefinition.OfferTableName), true);
                return result;
            }
            catch (Exception exception)
            {
                // The exception is logged, and the plain throw rethrows it with its original stack
                // trace.
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// These columns leave DatabaseDataType unset, so GetContactHistoryTable derives each one's
        /// database type from the query generator. Process, sample and workflow IDs are required
        /// integers, sample name is a required 100-character string, and iteration, wave and
        /// instance iteration are nullable integers.
        /// </summary>
        private static List<ContactColumn> GetStandardContactHistoryColumns(DataflowTemplateDefinition outputDefinition)
        {
            return new List<ContactColumn>
            {
                new ContactColumn
                {
                    ColumnName = outputDefinition.ProcessIDField,
                    Datatype = ColumnDataType.Integer,
                    Length = 0,
                    IsNullable = false
                },
                new ContactColumn
                {
                    ColumnName = outputDefinition.SampleIDField,
                    Datatype = ColumnDataType.Integer,
                    Length = 0,
                    IsNullable = false
                },
                new ContactColumn
                {
                    ColumnName = outputDefinition.WorkflowIDField,
                    Datatype = ColumnDataType.Integer,
                    Length = 0,
                    IsNullable = false
                },
                new ContactColumn
                {
                    ColumnName = outputDefinition.SampleNameField,
                    Datatype = ColumnDataType.String,
                    Length = 100,
                    IsNullable = false
                },
                new ContactColumn
                {
                    ColumnName = outputDefinition.IterationNumberField,
                    Datatype = ColumnDataType.Integer,
                    Length = 0,
                    IsNullable = true
                },
                new ContactColumn
                {
                    ColumnName = outputDefinition.WaveNumberField,
                    Datatype = ColumnDataType.Integer,
                    Length = 0,
                    IsNullable = true
                },
                new ContactColumn
                {
                    ColumnName = outputDefinition.InstanceIterationField,
                    Datatype = ColumnDataType.Integer,
                    Length = 0,
                    IsNullable = true
                }
            };
        }

        /// <summary>
        /// Returns an in-memory model of a contact history table and runs no queries. Column order
        /// is: optional DateInserted, the standard columns, the optional operational resolution
        /// key, the output attributes, then the transactional attributes.
        /// </summary>
        public static DatabaseTable GetContactHistoryTable(string TableName, DataflowTemplateDefinition outputDefinition, string DefaultSchema, IQueryGenerator queryGenerator, bool isInsertDateFieldRequired)
        {
            // The table sits in the default table's database, and its name is standardized the
            // same way as the offer history tables.
            DatabaseTable databaseTable = new DatabaseTable
            {
                DatabaseID = outputDefinition.ResolutionLevel!.DefaultTable!.DatabaseID,
                Schema = DefaultSchema,
                TableName = queryGenerator.StandardizeOfferHistoryTableName(TableName)
            };
            // A distribution key on the resolution key column is added only when the query
            // generator supports distribution keys and a resolution key exists.
            if (queryGenerator.IsDistributionKeySupported && outputDefinition.ResolutionLevel.ResolutionKey != null)
            {
                databaseTable.AddDistributionKey(queryGenerator, outputDefinition.ResolutionLevel.ResolutionKey.ColumnName);
            }
            List<ContactColumn> standardContactHistoryColumns = GetStandardContactHistoryColumns(outputDefinition);
            if (isInsertDateFieldRequired)
            {
                // When requested, DateInserted is added first as a Date column typed by the
                // generator with the three-argument GetDatabaseType call.
                databaseTable.AddColumn("DateInserted", ColumnDataType.Date, queryGenerator.GetDatabaseType(ColumnDataType.Date, 0, false), 0);
            }
            foreach (ContactColumn contactColumn in standardContactHistoryColumns)
            {
                // The standard columns never set DatabaseDataType, so with a query generator
                // present every one of them takes its type from GetDatabaseType using its Datatype
                // and Length, for example String with length 100 for the sample name.
                if (string.IsNullOrEmpty(contactColumn.DatabaseDataType) && queryGenerator != null)
                {
                    databaseTable.AddColumn(contactColumn.ColumnName, contactColumn.Datatype, queryGenerator.GetDatabaseType(contactColumn.Datatype, contactColumn.Length), 0);
                }
                else
                {
                    databaseTable.AddColumn(contactColumn.ColumnName, contactColumn.Datatype, contactColumn.DatabaseDataType, 0);
                }
            }
            if (outputDefinition.IsOperationalDataflowDefinition)
            {
                // Operational definitions get a BigInteger resolution key column before the output
                // attributes are added.
                databaseTable.AddColumn(DataflowTemplateDefinition.OperationalResolutionKeyName, ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0), 0);
            }
            foreach (IAttribute attribute in outputDefinition.OutputAttributeGroup)
            {
                // For operational definitions, an output attribute whose column name equals the
                // resolution key name, ignoring case, is skipped because that column was added
                // just above. For other definitions, every attribute goes on to the column check.
                if (!outputDefinition.IsOperationalDataflowDefinition || !DataflowTemplateDefinition.OperationalResolutionKeyName.Equals(attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                {
                    // A new name with a generator present is added with the attribute's own
                    // database type. A name already on the table, such as a standard column, goes
                    // to the overload without a database type.
                    if ((databaseTable.GetColumn(attribute.DatabaseColumnName) == null) && queryGenerator != null)
                    {
                        databaseTable.AddColumn(attribute.DatabaseColumnName, attribute.DataType, attribute.DatabaseDataType(queryGenerator), attribute.Length);
                    }
                    else
                    {
                        databaseTable.AddColumn(attribute.DatabaseColumnName, attribute.DataType, attribute.Length);
                    }
                }
            }
            // Transactional attributes are appended only for transactional dataflows, and without
            // the existing-column check used for output attributes.
            if (outputDefinition.IsTransactionalDataflow)
            {
                foreach (IAttribute transactionalAttribute in outputDefinition.TransactionalAttributes)
                {
                    if (queryGenerator != null)
                    {
                        databaseTable.AddColumn(transactionalAttribute.DatabaseColumnName, transactionalAttribute.DataType, transactionalAttribute.DatabaseDataType(queryGenerator), transactionalAttribute.Length);
                    }
                    else
                    {
                        databaseTable.AddColumn(transactionalAttribute.DatabaseColumnName, transactionalAttribute.DataType, transactionalAttribute.Length);
                    }
                }
            }
            return databaseTable;
        }

        /// <summary>
        /// Lists the standard offer history columns in a fixed order. Contact ID is the only column
        /// whose type depends on the query generator.
        /// </summary>
        private static List<ContactColumn> GetStandardOfferHistoryColumns(DataflowTemplateDefinition outputDefinition, IQueryGenerator queryGen)
        {
            var result = new List<ContactColumn>();
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.ProcessIDField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            });
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.SampleIDField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            });
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.WorkflowIDField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            });
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.SampleNameField,
                Datatype = ColumnDataType.String,
                Length = 100,
                IsNullable = false
            });
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.ChannelExecutionIDField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            });
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.ActivityNameField,
                Datatype = ColumnDataType.String,
                Length = 100,
                IsNullable = true
            });
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.ChannelNameField,
                Datatype = ColumnDataType.String,
                Length = 100,
                IsNullable = false
            });
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.OfferNameField,
                Datatype = ColumnDataType.String,
                Length = 100,
                IsNullable = true
            });
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.OfferChannelSubNameField,
                Datatype = ColumnDataType.String,
                Length = 100,
                IsNullable = true
            });
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.TimestampField,
                Datatype = ColumnDataType.Date,
                Length = 0,
                IsNullable = false
            });

            // Contact ID column data type can be text (length 30) for some id generation strategies
            if (queryGen == null || queryGen.IsIncrementingIntSupported)
            {
                // With no generator, or one that supports incrementing integers, contact ID is a
                // required BigInteger; otherwise it is a required 30-character string.
                result.Add(new ContactColumn
                {
                    ColumnName = outputDefinition.ContactIDField,
                    Datatype = ColumnDataType.BigInteger,
                    Length = 0,
                    IsNullable = false
                });
            }
            else
            {
                result.Add(new ContactColumn
                {
                    ColumnName = outputDefinition.ContactIDField,
                    Datatype = ColumnDataType.String,
                    Length = 30,
                    IsNullable = false
                });
            }

            // The address key is the widest standard column here, a nullable string of length 500.
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.AddressKeyField,
                Datatype = ColumnDataType.String,
                Length = 500,
                IsNullable = true
            });

            // The selected flag is a nullable Bool, and it is the second column of the Compound2
            // index on the live offer history table.
            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.SelectedField,
                Datatype = ColumnDataType.Bool,
                Length = 0,
                IsNullable = true
            });

            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.OfferTemplateInstanceField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            });


            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.IterationNumberField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            });

            return result;
        }

        /// <summary>
        /// Lists the state table columns. EventID, FulfillmentState and EventName are literal names
        /// that CreateDatabaseObjects uses for the state table's key and indexes.
        /// </summary>
        private static List<ContactColumn> GetStateTableColumns(DataflowTemplateDefinition outputDefinition, IQueryGenerator queryGen)
        {
            var result = new List<ContactColumn>();

            // EventID is a required BigInteger and serves as the state table's primary key.
            result.Add(new ContactColumn
            {
                ColumnName = "EventID",
                Datatype = ColumnDataType.BigInteger,
                Length = 0,
                IsNullable = false
            });

            // Contact ID column data type can be text (length 30) for some id generation strategies
            if (queryGen == null || queryGen.IsIncrementingIntSupported)
            {
                result.Add(new ContactColumn
                {
                    ColumnName = outputDefinition.ContactIDField,
                    Datatype = ColumnDataType.BigInteger,
                    Length = 0,
                    IsNullable = false
                });
            }
            else
            {
                result.Add(new ContactColumn
                {
                    ColumnName = outputDefinition.ContactIDField,
                    Datatype = ColumnDataType.String,
                    Length = 30,
                    IsNullable = false
                });
            }

            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.ChannelExecutionIDField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            });

            result.Add(new ContactColumn
            {
                ColumnName = "FulfillmentState",
                Datatype = ColumnDataType.String,
                Length = 100,
                IsNullable = false
            });

            // EventName allows up to 2000 characters and may be null. It is still indexed on the
            // state table.
            result.Add(new ContactColumn
            {
                ColumnName = "EventName",
                Datatype = ColumnDataType.String,
                Length = 2000,
                IsNullable = true
            });

            // MetricValue is a nullable Money column and is not part of any index on the state
            // table.
            result.Add(new ContactColumn
            {
                ColumnName = "MetricValue",
                Datatype = ColumnDataType.Money,
                Length = 0,
                IsNullable = true
            });

            result.Add(new ContactColumn
            {
                ColumnName = outputDefinition.TimestampField,
                Datatype = ColumnDataType.Date,
                Length = 0,
                IsNullable = false
            });

            return result;
        }

        /// <summary>
        /// Lists the offer instance columns, starting with contact ID, which is the table's primary
        /// key in CreateDatabaseObjects.
        /// </summary>
        private static List<ContactColumn> GetOfferInstanceTableColumns(DataflowTemplateDefinition outputDefinition, IQueryGenerator queryGen)
        {
            var columns = new List<ContactColumn>();

            // Contact ID column data type can be text (length 30) for some id generation strategies
            if (queryGen == null || queryGen.IsIncrementingIntSupported)
            {
                columns.Add(new ContactColumn
                {
                    ColumnName = outputDefinition.ContactIDField,
                    Datatype = ColumnDataType.BigInteger,
                    Length = 0,
                    IsNullable = false
                });
            }
            else
            {
                columns.Add(new ContactColumn
                {
                    ColumnName = outputDefinition.ContactIDField,
                    Datatype = ColumnDataType.String,
                    Length = 30,
                    IsNullable = false
                });
            }

            columns.Add(new ContactColumn
            {
                ColumnName = outputDefinition.ChannelExecutionIDField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = false
            });

            columns.Add(new ContactColumn
            {
                ColumnName = outputDefinition.OfferTemplateInstanceField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            });

            // Offer code is a nullable integer here. The offer code field also appears in the
            // content meta table's compound index.
            columns.Add(new ContactColumn
            {
                ColumnName = outputDefinition.OfferCodeField,
                Datatype = ColumnDataType.Integer,
                Length = 0,
                IsNullable = true
            });

            return columns;
        }
    }
}
