/*
 * Builds data-management job graphs from a file definition. One job validates an incoming file and
 * writes failures and metrics to audit tables; the other loads the file into a destination table
 * according to its load strategy. Both jobs start from a block made by CreateDataSourceBlock and
 * chain blocks with AddConsumer. Each block's InputSchema comes from its predecessor's
 * GetOutputSchema, so schemas flow forward. In the validation job, failing rows branch into blocks
 * that tag them with a message, row number and field name. In the load job, failing rows leave
 * validator macros through their "Failed" path. WriteJobToFile serializes a finished job to XML,
 * and AddConnectionParameters turns a connection string into named parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad;
using static PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad.MacroValidator;
using static PelneRex.Resonance.Process.DataIntake.FileDefinition.FileSchema;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.SchemaValidation;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using System.Collections.ObjectModel;
using PelneRex.Resonance.QueryGenerator;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement
{
    /// <summary>
    /// Every member is static and no fields are kept, so each job is built only from the arguments
    /// passed in.
    /// </summary>
    public class DataManagementGeneratorHelper
    {
        /// <summary>
        /// The job reads every column as text and numbers rows from 1. It adds one filter branch
        /// per check, and each branch's failing rows reach mergeEnd as Message, RowNumber and
        /// FieldName columns. Those rows are written to ValidationDetail. A parallel chain from
        /// start time through metrics writes to ValidationResult. The jobID is embedded as a
        /// constant in every row, so all audit rows from one run share a ValidationInstanceID.
        /// </summary>
        public static DataManagementJob GenerateValidationJob(
            string fileName,
            FileInstance fileDefinition,
            Guid jobID,
            DatabaseConnectionDetails connectionDetails,
            Guid projectID)
        {
            var job = new DataManagementJob() { DataProjectID = projectID };

            // This stays false unless the options are delimited or Excel. While it is false,
            // AddFieldValidation adds the extra string size check to every String field.
            bool allowAutoUpdates = false;

            // Create the source block
            BlockInput source = CreateDataSourceBlock(fileName, fileDefinition);
            job.SourceBlocks.Add(source);

            source.InputSchema = fileDefinition.Schema;
            // Every source field is read as TextVar with no format, so a bad value can't fail
            // while it is read. Typed checks happen later as filter expressions over the text.
            foreach (DataManagementDataType field in source.Fields)
            {
                // Fields that are not flat-file fields also get a size of 5000 characters.
                // Flat-file fields keep their declared size.
                if (!field.FlatFile)
                {
                    field.Type = DataManagementDataType.FieldType.TextVar;
                    field.Size = 5000;
                    field.Format = String.Empty;
                }
                else
                {
                    field.Type = DataManagementDataType.FieldType.TextVar;
                    field.Format = String.Empty;
                }
            }

            // The schema is taken after the loop, so the select block below sees the text-typed
            // fields.
            FileSchema currentSchema = source.GetOutputSchema();
            //create data selector block
            var select = new BlockSelect();
            //create select all 
            foreach (FileField field in currentSchema.Fields)
            {
                // Excluded fields are left out of this select entirely. The load job instead adds
                // them as unselected.
                if (!field.IsExcluded)
                {
                    var sfield = new SelectField() { Field = field, Selected = true };
                    select.SelectFields.Add(sfield);
                }
            }

            select.InputSchema = currentSchema;
            source.AddConsumer(select);
            // From here on, currentSchema always holds the output of the last block attached.
            currentSchema = select.GetOutputSchema();

            //Create transform block
            BlockCalculate transform = new BlockCalculate();
            select.AddConsumer(transform);
            transform.InputSchema = currentSchema;

            //Add validation instance id
            var valInstanceIdAssignment = new BlockCalculate.Assignment()
            {
                Type = { DisplayName = "ValidationInstanceID", Type = PelneRex.Resonance.Process.DataIntake.FileDefinition.FileField.FieldType.String, Size = 64 },
                Enabled = true,
                Expression = String.Format("\"{0}\"", jobID.ToString())
            };
            // The GUID text is wrapped in double quotes, so the calculate block treats it as a
            // string constant rather than a field reference.
            transform.Assignments.Add(valInstanceIdAssignment);

            // Add number records block
            var numberRecords = new BlockNumberRecords();
            transform.AddConsumer(numberRecords);
            numberRecords.InputSchema = transform.GetOutputSchema();
            numberRecords.NumberRecords = true;
            // AddErrorMessage reads this same column name as its RowNumber expression, so the two
            // strings must stay identical.
            numberRecords.RecordIDField = "PELNEREX_VALIDATION_LINE_NUMBER";
            // Numbering starts at 1, so the first data row read after any skipped lines gets
            // RowNumber 1.
            numberRecords.RecordIDStart = 1;

            var macro_set_start_time = new MacroSetStartTimeNoLines(connectionDetails);
            numberRecords.AddConsumer(macro_set_start_time);
            macro_set_start_time.InputSchema = numberRecords.GetOutputSchema();

            macro_set_start_time.AddConsumer(new BlockDataViewer());

            //Create merge block
            var mergeStart = new BlockMerge();
            // mergeStart's schema is seeded from the start-time macro. The failure-count rows
            // later join it through the same merge.
            mergeStart.MergeInputSchema(macro_set_start_time.GetOutputSchema());

            macro_set_start_time.AddConsumer(mergeStart);

            mergeStart.AddConsumer(new BlockDataViewer());

            var macro_block_create_metrics = new DataManagementBlockCreateMetrics(connectionDetails);

            mergeStart.AddConsumer(macro_block_create_metrics);
            macro_block_create_metrics.AddConsumer(new BlockDataViewer());

            // mergeEnd starts empty. Each AddErrorMessage call merges its calculate block's schema
            // into it, so its final columns are known only after all checks are added.
            var mergeEnd = new BlockMerge();

            var macro_block_count_failures = new DataManagementBlockCountFailures(connectionDetails);

            // Rows collected at mergeEnd are counted and then fed back into mergeStart. In this
            // way the failure counts reach the metrics macro alongside the start-time rows.
            mergeEnd.AddConsumer(macro_block_count_failures);

            macro_block_count_failures.AddConsumer(mergeStart);

            mergeEnd.AddConsumer(new BlockDataViewer());

            if (fileDefinition.Options is FileOptionsDelimited)
            {
                // The `as` cast can't yield null here because the `is` test has just matched the
                // same type.
                allowAutoUpdates = (fileDefinition.Options as FileOptionsDelimited).AllowAutoUpdates;
            }
            else if (fileDefinition.Options is FileOptionsExcel)
            {
                allowAutoUpdates = (fileDefinition.Options as FileOptionsExcel).AllowAutoUpdates;
            }

            // Field checks are attached to numberRecords for every field in the declared schema
            // that is not excluded. The expressions refer to DatabaseName, so that column must
            // exist in the numbered output.
            foreach (FileField field in fileDefinition.Schema.Fields)
            {
                if (field.IsExcluded)
                {
                    continue;
                }

                AddFieldValidation(field, numberRecords, mergeEnd, allowAutoUpdates);

                if (field.IsKey)
                {
                    // The message is itself an expression: a quoted literal that the calculate
                    // block evaluates as a string.
                    string message = string.Format("\"Null (Empty) values found in key field: [{0}]\"", field.DisplayName);
                    // A row passes only when the key value is not null and is not all spaces. For
                    // a key CustId this gives "!IsNull(CustId) AND Length(Trim(CustId)) > 0".
                    string expression = String.Format("!IsNull({0}) AND Length(Trim({0})) > 0", field.DatabaseName);
                    AddValidation(expression, message, field, numberRecords, mergeEnd);
                }
            }

            List<FileField> keyFields = GetKeyFieldList(fileDefinition.Schema);
            // A uniqueness check is added only when at least one key field exists. Keys are
            // compared on their DatabaseName columns.
            if (keyFields.Count >= 1)
            {
                var unique = new BlockUnique();
                unique.InputSchema = numberRecords.GetOutputSchema();
                foreach (FileField field in keyFields)
                {
                    unique.UniqueFields.Add(field.DatabaseName);
                }

                numberRecords.AddConsumer(unique);
                // Rows leave the unique block on its "Duplicate" path. No field is passed, so
                // FieldName is written as an empty string for these rows.
                AddErrorMessage("\"Record violates unique key constraint\"", "Duplicate", null, unique, mergeEnd);
            }

            //Select results based on the script.

            var select_results_1 = new BlockSelect();
            mergeEnd.AddConsumer(select_results_1);
            // The input schema is mergeEnd's merged output. It carries the error columns added by
            // AddErrorMessage and the ValidationInstanceID set by the transform.
            select_results_1.InputSchema = mergeEnd.GetOutputSchema();

            var selectfield = new SelectField();
            // First throws InvalidOperationException when no column has this name. The match is
            // case-insensitive through ToUpper, so "ValidationInstanceId" would also match.
            selectfield.Field =
                select_results_1.InputSchema.Fields.Where(delegate(FileField field)
                    {
                        return (field.DatabaseName.ToUpper() == "VALIDATIONINSTANCEID");
                    }).First();
            selectfield.Selected = true;
            selectfield.InputSource = "0";
            selectfield.OutputName = selectfield.Field.DatabaseName;
            selectfield.ColumnIndex = string.Empty;

            // The four selected columns are added in a fixed order: ValidationInstanceID, Message,
            // RowNumber and FieldName. Only these columns reach the audit table.
            select_results_1.SelectFields.Add(selectfield);

            selectfield = new SelectField();
            selectfield.Field =
                select_results_1.InputSchema.Fields.Where(delegate(FileField field)
                    {
                        return (field.DatabaseName.ToUpper() == "MESSAGE");
                    }).First();
            selectfield.Selected = true;
            selectfield.InputSource = "0";
            selectfield.OutputName = selectfield.Field.DatabaseName;
            selectfield.ColumnIndex = string.Empty;

            select_results_1.SelectFields.Add(selectfield);

            selectfield = new SelectField();
            selectfield.Field =
                select_results_1.InputSchema.Fields.Where(delegate(FileField field)
                    {
                        return (field.DatabaseName.ToUpper() == "ROWNUMBER");
                    }).First();
            selectfield.Selected = true;
            selectfield.InputSource = "0";
            selectfield.OutputName = selectfield.Field.DatabaseName;
            selectfield.ColumnIndex = string.Empty;

            select_results_1.SelectFields.Add(selectfield);

            selectfield = new SelectField();
            selectfield.Field =
                select_results_1.InputSchema.Fields.Where(delegate(FileField field)
                    {
                        return (field.DatabaseName.ToUpper() == "FIELDNAME");
                    }).First();
            selectfield.Selected = true;
            selectfield.InputSource = "0";
            selectfield.OutputName = selectfield.Field.DatabaseName;
            selectfield.ColumnIndex = string.Empty;

            select_results_1.SelectFields.Add(selectfield);

            var dbout_remove_bad_records = new BlockDBOutput(connectionDetails);
            select_results_1.AddConsumer(dbout_remove_bad_records);

            dbout_remove_bad_records.Notes = string.Empty;

            dbout_remove_bad_records.InputSchema = select_results_1.GetOutputSchema();
            // The audit output only inserts. The table is never cleared, updated or deleted from,
            // so results of earlier runs stay in ValidationDetail.
            dbout_remove_bad_records.ClearTable = false;
            dbout_remove_bad_records.Insert = true;
            dbout_remove_bad_records.Update = false;
            dbout_remove_bad_records.UpdateCondition = "";
            dbout_remove_bad_records.InsertCondition = "";
            dbout_remove_bad_records.UseDBConnection = false;
            dbout_remove_bad_records.Delete = false;

            // The audit connection is parsed from the configured AuditDatabaseSourceName value.
            // Its parts are copied onto the output block one by one.
            DataManagementDBConnection aud_dbc_bad_records = new DataManagementDBConnection(ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSourceName", false).Value.ToString());
            dbout_remove_bad_records.Database = aud_dbc_bad_records.Database;
            dbout_remove_bad_records.UID = aud_dbc_bad_records.UserName;
            dbout_remove_bad_records.PWD = aud_dbc_bad_records.Password;
            dbout_remove_bad_records.Server = aud_dbc_bad_records.Server;
            dbout_remove_bad_records.DSN = aud_dbc_bad_records.DSN;

            dbout_remove_bad_records.Schema = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSchema", false).Value.ToString();
            dbout_remove_bad_records.TableName = "ValidationDetail";

            // Output columns map one to one onto the four selected fields.
            foreach (FileField field in dbout_remove_bad_records.InputSchema.Fields)
            {
                dbout_remove_bad_records.Fields.Add(new DataManagementDataType(field, false));
            }

            var dbout_footer = new BlockDBOutput(connectionDetails);
            // This second output hangs off the metrics macro rather than mergeEnd, so it writes
            // one result set per run and not one row per failure.
            macro_block_create_metrics.AddConsumer(dbout_footer);

            dbout_footer.Notes = string.Empty;

            dbout_footer.InputSchema = macro_block_create_metrics.GetOutputSchema();
            dbout_footer.ClearTable = false;
            dbout_footer.Insert = true;
            dbout_footer.Update = false;
            dbout_footer.UpdateCondition = "";
            dbout_footer.InsertCondition = "";
            dbout_footer.UseDBConnection = false;
            dbout_footer.Delete = false;

            DataManagementDBConnection aud_dbc_footer = new DataManagementDBConnection(ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSourceName", false).Value.ToString());
            dbout_footer.Database = aud_dbc_footer.Database;
            dbout_footer.UID = aud_dbc_footer.UserName;
            dbout_footer.PWD = aud_dbc_footer.Password;
            dbout_footer.Server = aud_dbc_footer.Server;
            dbout_footer.DSN = aud_dbc_footer.DSN;

            dbout_footer.Schema = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSchema", false).Value.ToString();
            // Footer rows go to ValidationResult in the same audit schema and connection as the
            // detail rows.
            dbout_footer.TableName = "ValidationResult";


            foreach (FileField field in dbout_footer.InputSchema.Fields)
            {
                dbout_footer.Fields.Add(new DataManagementDataType(field, false));
            }

            if (fileDefinition.Options is PelneRex.Resonance.Process.DataIntake.FileDefinition.FileOptionsExcel)
            {
                // Only Excel inputs set Is32Project. CreateDataSourceBlock also treats Excel as
                // the one case that reads TransformedOptions.
                job.Is32Project = true;
            }

            return job;
        }

        /// <summary>
        /// Each expression is the condition a row must meet to pass. A Date, DateTime, Time or
        /// Decimal field gets one check, and an Integer field gets two. A String field gets one or
        /// two, depending on allowUpdates. A field of any other type gets no check.
        /// </summary>
        private static void AddFieldValidation(FileField field, IDataManagementBlock predecessor, BlockMerge merge, bool allowUpdates)
        {
            switch (field.Type)
            {
                case FileField.FieldType.Date:
                    {
                        //Add a filter to handle the date types that are not valid.
                        string expression = String.Format("IsValid(ScanDate({0}, \"{1}\"))", field.DatabaseName, field.Format);
                        // In the message only, every 't' in the format becomes 'A'; the scan
                        // expression keeps the original format. For example, "hh:mm tt" is shown
                        // as "hh:mm AA".
                        string message = String.Format("\"Value: [\" + {0} + \"] is not a valid date with format [{1}].\"", field.DatabaseName, field.Format.Replace('t', 'A'));

                        AddValidation(expression, message, field, predecessor, merge);

                        break;
                    }
                case FileField.FieldType.DateTime:
                    {
                        //Add a filter to handle the date types that are not valid.
                        string expression = String.Format("IsValid(ScanDateTime({0}, \"{1}\"))", field.DatabaseName, field.Format);
                        string message = String.Format("\"Value: [\" + {0} + \"] is not a valid date with format [{1}].\"", field.DatabaseName, field.Format.Replace('t', 'A'));
                        AddValidation(expression, message, field, predecessor, merge);

                        break;
                    }
                case FileField.FieldType.Time:
                    {
                        //Add a filter to handle the date types that are not valid.
                        string expression = String.Format("IsValid(ScanTime({0}, \"{1}\"))", field.DatabaseName, field.Format);
                        // This Time branch reuses the date wording in its message.
                        string message = String.Format("\"Value: [\" + {0} + \"] is not a valid date with format [{1}].\"", field.DatabaseName, field.Format.Replace('t', 'A'));
                        AddValidation(expression, message, field, predecessor, merge);

                        break;
                    }

                case FileField.FieldType.String:
                    {
                        //add a filter to handle string length issues
                        string expression = String.Format("Length({0}) <= {1}", field.DatabaseName, field.MaxLength);
                        string message = String.Format("\"Value: [\" + {0} + \"] is too large to fit within field.  Expected size: {1} Required Size: \" + Length({2})", field.DatabaseName, field.MaxLength, field.DatabaseName);
                        AddValidation(expression, message, field, predecessor, merge);

                        // Add a validation check for the existing data size and flag the file as to big until exclude has been selected.
                        if (allowUpdates == false)
                        {
                            message = String.Format("\"Value [\" + {0} + \"] currently has a length of {1}. The updated size of \" + Length({0}) + \" will cause loss of data.\"", field.DatabaseName, field.Size);
                            expression = String.Format("{0} >= Length({1})", field.Size, field.DatabaseName);
                            AddValidation(expression, message, field, predecessor, merge);
                        }


                        break;
                    }
                case FileField.FieldType.Decimal:
                    {
                        //filter to determine if a decimal field is a valid number.
                        string message = String.Format("\"Value: [\" + {0} + \"] does not fit within field type: [Decimal({1},{2})].\"", field.DatabaseName, field.Size, field.Scale);
                        // With Size 10 and Scale 2, the value must either parse as AsInteger(X,
                        // 10, 2) or be blank after trimming. It must also satisfy AsInteger(X, 10,
                        // 2) = AsInteger(X, 12, 3), comparing the declared precision against one
                        // two digits wider and one place finer.
                        string expression = String.Format("(IsValid(AsInteger({0}, {1}, {2})) OR Length(Trim({0})) = 0) AND AsInteger({0}, {1}, {2}) = AsInteger({0}, {3}, {4})", field.DatabaseName, field.Size, field.Scale, (field.Size + 2), (field.Scale + 1));
                        AddValidation(expression, message, field, predecessor, merge);

                        break;
                    }
                case FileField.FieldType.Integer:
                    {
                        //filter to determine if the row is an integer
                        string message = String.Format("\"Value: [\" + {0} + \"] is not a valid integer.\"", field.DatabaseName);
                        // Blank values pass here, so empty integer cells are not reported as
                        // invalid.
                        string expression = String.Format("(IsValid(AsInteger({0})) OR Length(Trim({0})) = 0)", field.DatabaseName);
                        AddValidation(expression, message, field, predecessor, merge);
                        //filter to determine if an integer is within sqlserver int bounds
                        expression = String.Format("(IsValid(AsInteger({0})) AND Abs(AsInteger({0})) < Exp(10,{1}+1)) OR (NOT(IsValid(AsInteger({0}))) AND Length({0}) <= {1})", field.DatabaseName, field.Size);
                        message = String.Format("\"Value: [\" + {0} + \"] is too large to fit within field.  Expected size: {1} Required Size: \" + Length({2})", field.DatabaseName, field.MaxLength, field.DatabaseName);
                        AddValidation(expression, message, field, predecessor, merge);

                        break;
                    }
            }
        }

        /// <summary>
        /// The filter is attached to predecessor, and only its "No" path is wired, through
        /// AddErrorMessage. So only rows for which the expression is false reach the merge.
        /// </summary>
        private static void AddValidation(string expression, string message, FileField field, IDataManagementBlock predecessor, BlockMerge successor)
        {
            var filter = new BlockFilter();
            predecessor.AddConsumer(filter);
            filter.Expression = expression;
            filter.InputSchema = predecessor.GetOutputSchema();

            AddErrorMessage(message, "No", field, filter, successor);
        }

        /// <summary>
        /// A calculate block is attached on the given output path of predecessor. It appends
        /// Message, RowNumber and FieldName to each row, then feeds the merge. The merge widens its
        /// schema to include those columns, which the final select in GenerateValidationJob relies
        /// on.
        /// </summary>
        private static void AddErrorMessage(string message, string path, FileField field, IDataManagementBlock predecessor, BlockMerge successor)
        {
                var calculate = new BlockCalculate();
                calculate.InputSchema = predecessor.GetOutputSchema();

                // The path selects which output of the predecessor feeds this block, for example
                // "No" from a filter or "Duplicate" from a unique block.
                predecessor.AddConsumer(calculate, path);

                var messageAssignment = new BlockCalculate.Assignment();
                messageAssignment.Type.DisplayName = "Message";
                messageAssignment.Type.Size = 1024;
                messageAssignment.Type.Type = FileField.FieldType.String;
                messageAssignment.Type.MaxLength = 1024;
                messageAssignment.Enabled = true;
                // The message is stored as an expression, so callers must pass text that is
                // already quoted or built by concatenation.
                messageAssignment.Expression = message;

                var rowNumberAssignment = new BlockCalculate.Assignment();
                rowNumberAssignment.Type.DisplayName = "RowNumber";
                rowNumberAssignment.Type.Size = 12;
                rowNumberAssignment.Type.Type = FileField.FieldType.Integer;
                rowNumberAssignment.Type.MaxLength = 12;
                rowNumberAssignment.Enabled = true;

                // The predecessor's rows must carry the column named by
                // BlockNumberRecords.RecordIDField in GenerateValidationJob, or this expression
                // has nothing to read.
                rowNumberAssignment.Expression = "PELNEREX_VALIDATION_LINE_NUMBER";

                var fieldAssignment = new BlockCalculate.Assignment();
                fieldAssignment.Type.DisplayName = "FieldName";
                fieldAssignment.Type.Size = 256;
                fieldAssignment.Type.Type = FileField.FieldType.String;
                fieldAssignment.Type.MaxLength = 256;
                fieldAssignment.Enabled = true;
                // With a null field, this becomes an empty string literal, which is the case for
                // the duplicate-key check.
                fieldAssignment.Expression = string.Format("\"{0}\"", field == null ? String.Empty : field.DatabaseName);

                calculate.Assignments.Add(messageAssignment);
                calculate.Assignments.Add(rowNumberAssignment);
                calculate.Assignments.Add(fieldAssignment);

                calculate.AddConsumer(successor);
                // The merge schema is widened after each calculate block is attached, so it grows
                // by one merged schema per error branch.
                successor.MergeInputSchema(calculate.GetOutputSchema());
        }

        /// <summary>
        /// Builds a job that selects the non-excluded columns, brands the rows and runs validator
        /// macros one after another. It can add a uniqueness check and a database-action lookup,
        /// then writes to the main database by load strategy. Every failing row converges on
        /// filteredRecordsMerge, which writes an error file and logs a "filtered" status. Any
        /// exception is logged and then rethrown.
        /// </summary>
        public static DataManagementJob GenerateDataLoadJob(string fileName, PelneRex.Resonance.Process.DataIntake.FileDefinition.FileInstance fileDefinition, DatabaseConnectionDetails connectionDetails, Guid projectID, bool isFirstInstance)
        {
            try
            {
                var job = new DataManagementJob() { DataProjectID = projectID };

                // Create the source block
                BlockInput source = CreateDataSourceBlock(fileName, fileDefinition);
                job.SourceBlocks.Add(source);

                source.InputSchema = fileDefinition.Schema;

                FileSchema currentSchema = source.GetOutputSchema();

                //Ensure that we don't have any duplicate or empty field names, which will make it very hard to debug.
                currentSchema.Fields.SetFillerFieldNames();
                // Filler names are assigned first, so fields that had empty names are also seen by
                // the duplicate-name pass.
                currentSchema.Fields.RemoveDuplicateFieldNames();

                //create data selector block
                var select = new BlockSelect();
                //create select all 
                foreach (FileField field in currentSchema.Fields)
                {
                    var sfield = new SelectField() { Field = field, Selected = true };

                    // Excluded fields stay in the select as unselected entries rather than being
                    // dropped.
                    if (field.IsExcluded)
                    {
                        sfield.Selected = false;
                    }

                    select.SelectFields.Add(sfield);
                }
                select.InputSchema = currentSchema;
                source.AddConsumer(select);
                currentSchema = select.GetOutputSchema();
                // previousBlock always points at the tail of the main chain. Each new stage is
                // attached to it and then becomes the new tail.
                IDataManagementBlock previousBlock = select;

                // Only the file name without its directory is passed to the branding macro.
                var macro_selected_data = new MacroBrand(Path.GetFileName(fileName), connectionDetails);
                macro_selected_data.InputSchema = currentSchema;

                previousBlock.AddConsumer(macro_selected_data);
                currentSchema = macro_selected_data.GetOutputSchema();
                previousBlock = macro_selected_data;
                var filteredRecordsMerge = new BlockMerge();
                var dbout_filtered_records = CreateFilteredRecordsOutput(fileName, fileDefinition, connectionDetails);
                // The first validator runs an AnyError check with no field name. Its "Failed"
                // output is already wired to filteredRecordsMerge, and its main output continues
                // the chain.
                IDataManagementBlock sequential_consumer = AddValidationBlock(currentSchema, String.Empty, CheckType.AnyError, filteredRecordsMerge, connectionDetails);
                previousBlock.AddConsumer(sequential_consumer);
                previousBlock = sequential_consumer;

                //Add a validation block for every key field. If the key field is null, then an insert would clash.
                foreach (FileField field in currentSchema.Fields)
                {
                    // Each key field gets its own IsNull validator, chained in schema order, so a
                    // row must clear every key check before reaching the unique block.
                    if (field.IsKey)
                    {
                        sequential_consumer = AddValidationBlock(currentSchema, field, CheckType.IsNull, filteredRecordsMerge, connectionDetails);
                        previousBlock.AddConsumer(sequential_consumer);
                        previousBlock = sequential_consumer;
                    }
                }

                List<FileField> keyFields = GetKeyFieldList(currentSchema);
                if (keyFields.Count >= 1)
                {
                    var unique = new BlockUnique();
                    // The error macro is wired to the merge before the unique block exists.
                    // Duplicates reach it through the unique block's "Duplicate" path.
                    var error = new MacroError(connectionDetails);
                        error.MacroParams.Add(new DataManagementParameter("ValidationErrorMessage", "Record contains duplicate based on defined keys."));
                        error.AddConsumer(filteredRecordsMerge);
                    foreach (FileField field in keyFields)
                    {
                        unique.UniqueFields.Add(field.DatabaseName);
                    }
                    previousBlock.AddConsumer(unique);
                    previousBlock = unique;

                    previousBlock.AddConsumer(error, "Duplicate");
                }

                var macro_log_record = new MacroLogStatus(connectionDetails);
                macro_log_record.MacroParams.Add(new DataManagementParameter("statusmessage", "filtered"));

                filteredRecordsMerge.AddConsumer(dbout_filtered_records);
                // Both consumers receive every filtered row. One writes the error file and the
                // other logs the "filtered" status.
                filteredRecordsMerge.AddConsumer(macro_log_record);

                IQueryGenerator queryGenerator = connectionDetails.DatabaseObjects.QueryGenerator;
                //Get Schema and table name from the job to insert into
                String destinationDBSchema = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MainDatabaseSchema", false).Value?.ToString() ?? string.Empty;
                String destinationTableName = queryGenerator.StandardizeOfferHistoryTableName(fileDefinition.Schema.TableName);

                // The database-action lookup runs only when keys exist, the declared strategy is
                // not CompleteRefresh and the current schema's strategy is not AlwaysInsert. It
                // sets the RP_DATAINTAKE_ACTION values that the output conditions read.
                if (keyFields.Count > 0 && fileDefinition.Schema.Strategy != LoadStrategy.CompleteRefresh && currentSchema.Strategy != LoadStrategy.AlwaysInsert)
                {
                    //create set_db_action macro
                    var macro_set_db_action = new MacroSetDBAction(connectionDetails);
                    foreach (FileField field in keyFields)
                    {
                        // The join expression concatenates each trimmed key in brackets. With keys
                        // A and B it becomes "\"[\" + Trim(A) + \"]\" + \"[\" + Trim(B) + \"]\"",
                        // so a row with values x and y is matched on "[x][y]".
                        if (String.IsNullOrEmpty(macro_set_db_action.JoinCondition.Value))
                        {
                            macro_set_db_action.JoinCondition.Value = "\"[\" + Trim(" + field.DatabaseName + ") + \"]\"";
                        }
                        else
                        {
                            macro_set_db_action.JoinCondition.Value = macro_set_db_action.JoinCondition.Value + " + \"[\" + Trim(" + field.DatabaseName + ") + \"]\"";
                        }
                    }
                    macro_set_db_action.Schema.Value = destinationDBSchema;
                    macro_set_db_action.TableName.Value = destinationTableName;

                    previousBlock.AddConsumer(macro_set_db_action);
                    previousBlock = macro_set_db_action;

                    // These validators hang off the action macro and send their "Failed" rows to
                    // filteredRecordsMerge. previousBlock is left unchanged, so the output block
                    // still attaches directly to the action macro.
                    if (currentSchema.Strategy == LoadStrategy.InsertNewIgnoreDupes)
                    {
                        IDataManagementBlock is_insert_merge = AddValidationBlock(currentSchema, "RP_DATAINTAKE_ACTION", CheckType.InsertOnly, filteredRecordsMerge, connectionDetails);
                        macro_set_db_action.AddConsumer(is_insert_merge);                        
                    }
                    if (currentSchema.Strategy == LoadStrategy.UpdateOnly)
                    {
                        IDataManagementBlock is_insert_merge = AddValidationBlock(currentSchema, "RP_DATAINTAKE_ACTION", CheckType.UpdateOnly, filteredRecordsMerge, connectionDetails);
                        macro_set_db_action.AddConsumer(is_insert_merge);
                    }
                }

                //create the database output block
                var dbout = new BlockDBOutput(connectionDetails);

                // The main connection string is read from MainDatabaseSourceName and split into
                // parts for both output blocks.
                DataManagementDBConnection dbc = new DataManagementDBConnection(ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MainDatabaseSourceName", false).Value.ToString());
                dbout.Database = dbc.Database;
                dbout.UID = dbc.UserName;
                dbout.PWD = dbc.Password;
                dbout.Server = dbc.Server;
                dbout.DSN = dbc.DSN;

                // A strategy not listed here throws. Strategies that write by action filter rows
                // by RP_DATAINTAKE_ACTION: "I" rows are inserted and "U" rows are updated.
                switch (fileDefinition.Schema.Strategy)
                {
                    case LoadStrategy.CompleteRefresh:
                    {
                        dbout.ClearTable = true;
                        dbout.Insert = true;
                        dbout.Update = false;
                    }
                    break;
                    case LoadStrategy.InsertNewUpdateExisting:
                    {
                        dbout.ClearTable = false;
                        dbout.Insert = true;
                        dbout.Update = true;
                        dbout.UpdateCondition = "RP_DATAINTAKE_ACTION=\"U\"";
                        dbout.InsertCondition = "RP_DATAINTAKE_ACTION=\"I\"";
                        dbout.UseUpdateTempTable = UseTempTable.BATCH_ONLY;
                    }
                    break;
                    case LoadStrategy.InsertNewIgnoreDupes:
                    case LoadStrategy.AlwaysInsert:
                    {
                        dbout.Insert = true;
                        dbout.Update = false;
                        // AlwaysInsert never runs the action lookup, so it inserts with no
                        // condition.
                        dbout.InsertCondition = fileDefinition.Schema.Strategy == LoadStrategy.AlwaysInsert ? string.Empty : "RP_DATAINTAKE_ACTION=\"I\"";
                    }
                    break;
                    case LoadStrategy.UpdateOnly:
                    {
                        dbout.Insert = false;
                        dbout.Update = true;
                        dbout.UpdateCondition = "RP_DATAINTAKE_ACTION=\"U\"";
                        dbout.UseUpdateTempTable = UseTempTable.BATCH_ONLY;
                    }
                    break;
                    case LoadStrategy.DeleteInsert:
                        dbout.ClearTable = false;
                        dbout.Delete = true;
                        dbout.UseDeleteTempTable = UseTempTable.BATCH_ONLY;
                    break;
                    default:
                    throw DataIntakeException.ThisLoadStrategyIsNotCurrentlySupported(fileDefinition.Schema.Strategy);
                }

                // With no key fields, RP_DATAINTAKE_ACTION is never computed, so updates are
                // turned off and both conditions are cleared to plain inserts.
                if (keyFields.Count == 0)
                {
                    dbout.Update = false;
                    dbout.UpdateCondition = string.Empty;
                    dbout.InsertCondition = string.Empty;
                }

                dbout.InputSchema = currentSchema;
                dbout.UseDBConnection = false;
                // Delete is forced off here for every strategy. The DeleteInsert branch below
                // turns it back on, so these two assignments must stay in this order.
                dbout.Delete = false;
                dbout.Notes = "This Project Source Created automatically by dataintake.";
                dbout.Schema = destinationDBSchema;
                dbout.TableName = destinationTableName;

                // Only non-excluded fields become output columns of the main output block.
                foreach (FileField field in currentSchema.Fields)
                {
                    if (!field.IsExcluded)
                    {
                        dbout.Fields.Add(new DataManagementDataType(field, false));
                    }
                }
                // An "inserted" status is logged only when there are no keys or the table is fully
                // refreshed.
                if (keyFields.Count == 0 || fileDefinition.Schema.Strategy == LoadStrategy.CompleteRefresh)
                {
                    var macro_log_inserted = new MacroLogStatus(connectionDetails);
                    macro_log_inserted.MacroParams.Add(new DataManagementParameter("statusmessage", "inserted"));
                    previousBlock.AddConsumer(macro_log_inserted);
                }

                // The custom table name and prefix are set on currentSchema, which later becomes
                // job.FinalSchema.
                currentSchema.CustomTableName = queryGenerator.StandardizeOfferHistoryTableName(fileDefinition.Schema.CustomTableName);
                currentSchema.TablePrefix = fileDefinition.Schema.TablePrefix;
                previousBlock.AddConsumer(dbout);

                // For DeleteInsert, two outputs consume the same tail block: dbout deletes
                // matching rows and dboutDeleteInsert inserts them.
                if (fileDefinition.Schema.Strategy == LoadStrategy.DeleteInsert)
                {
                    var dboutDeleteInsert = new BlockDBOutput(connectionDetails) 
                    { 
                        Database = dbc.Database, 
                        UID = dbc.UserName, 
                        PWD = dbc.Password, 
                        Server = dbc.Server, 
                        DSN = dbc.DSN,
                        Insert = true 
                    };

                    // This output now deletes rather than inserts. The global priority of 1 set
                    // below is its ordering setting against the insert output.
                    dbout.Delete = true;
                    currentSchema.Strategy = LoadStrategy.DeleteInsert;
                    dboutDeleteInsert.InputSchema = currentSchema;
                    dboutDeleteInsert.UseDBConnection = false;
                    dboutDeleteInsert.Notes = "This Project Source Created automatically by dataintake.";
                    dboutDeleteInsert.Schema = destinationDBSchema;
                    dboutDeleteInsert.TableName = destinationTableName;

                    // Unlike the main output, this output adds every field with no IsExcluded
                    // check.
                    foreach (FileField field in currentSchema.Fields)
                    {
                        dboutDeleteInsert.Fields.Add(new DataManagementDataType(field, false));
                    }

                    dbout.PriorityType = "GLOBAL";
                    dbout.PriorityValue = 1;
                    previousBlock.AddConsumer(dboutDeleteInsert);
                }

                // FinalSchema is the same schema object given to the output blocks, including the
                // strategy and table-name changes made above.
                job.FinalSchema = currentSchema;

                if (fileDefinition.Options is PelneRex.Resonance.Process.DataIntake.FileDefinition.FileOptionsExcel)
                {
                    job.Is32Project = true;
                }

                return job;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                // A bare `throw` rethrows the original exception with its stack trace after it has
                // been logged.
                throw;
            }
        }

        //------------------------------------------------------------------------------
        //	Summary:
        //	 Serializes the DM Job to XML and writes that out to the specified filename.
        //	Returns:
        //	- void
        //	Parameters:
        //	- DataManagementJob job
        //	- String fileName
        //------------------------------------------------------------------------------
        public static void WriteJobToFile(DataManagementJob job, String fileName)
        {
            try
            {
                // The job is turned into an XElement and written as its indented string form.
                XElement temp = job.GetDataManagementXML();
                String XML = temp.ToString();

                // This StreamWriter constructor overwrites an existing file. WriteLine adds a
                // trailing newline after the XML.
                StreamWriter sw = new StreamWriter(fileName);
                sw.WriteLine(XML);
                sw.Close();
            }
            catch (Exception ex)
            {
                // Failures while building or writing the XML are logged and then rethrown to the
                // caller.
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Excel inputs build their source block from TransformedOptions; every other option type
        /// uses Options directly.
        /// </summary>
        private static BlockInput CreateDataSourceBlock(string fileName, FileInstance fileDefinition)
        {
            if (fileDefinition.Options is FileOptionsExcel)
            {
                return fileDefinition.TransformedOptions.GetDataSourceBlock(fileName, fileDefinition.Schema);
            }
            else
            {
                return fileDefinition.Options.GetDataSourceBlock(fileName, fileDefinition.Schema);
            }
        }

        /// <summary>
        /// Key fields are returned in schema order. An empty list means no uniqueness or key checks
        /// are added by the callers.
        /// </summary>
        private static List<FileField> GetKeyFieldList(FileSchema schema)
        {
            var keyFields =
                schema.Fields.Where(delegate(FileField field) { return field.IsKey; }).ToList();

            return keyFields;
        }
        public static void AddConnectionParameters(string prefix, string connectionString, ObservableCollection<DataManagementParameter> parameters)
        {
            try
            {
                // The connection string is parsed before the branch, so both branches read parts
                // of the same parsed object.
                DataManagementDBConnection dbc = new DataManagementDBConnection(connectionString);
                // Connection strings that start with "NORTALIA" pass only a DSN parameter. Any other
                // string passes database, server, user and password, each under the given prefix,
                // for example "dbserver".
                if (connectionString.StartsWith("NORTALIA"))
                {
                    // With prefix "db", this branch adds a single parameter named "dbconn".
                    parameters.Add(new DataManagementParameter(prefix + "conn", dbc.DSN));
                }
                else
                {
                    // New parameters are appended after any already in the collection. Nothing is
                    // removed or replaced.
                    parameters.Add(new DataManagementParameter(prefix + "database", dbc.Database));
                    parameters.Add(new DataManagementParameter(prefix + "server", dbc.Server));
                    parameters.Add(new DataManagementParameter(prefix + "uid", dbc.UserName));
                    parameters.Add(new DataManagementParameter(prefix + "pwd", dbc.Password));
                }
            }
            catch (Exception ex)
            {
                // Parse or add failures are logged and then rethrown.
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Uses the prefix "db", giving dbdatabase, dbserver, dbuid and dbpwd, or dbconn.
        /// </summary>
        public static void AddConnectionParameters(string connectionString, ObservableCollection<DataManagementParameter> parameters)
        {
            AddConnectionParameters("db", connectionString, parameters);
        }

        /// <summary>
        /// For an input "C:\in\orders.csv", the error file is "C:\in\orders.errors.txt". The input
        /// name is rebuilt as "C:\in\orders.csv" from its directory and file name.
        /// </summary>
        private static IDataManagementBlock CreateFilteredRecordsOutput(String fileName, FileInstance fileInstance, DatabaseConnectionDetails connectionDetails)
        {
            var filtered_rows_output = new MacroWriteErrorFile(connectionDetails);
            filtered_rows_output.ErrorFileName.Value = String.Format("{0}\\{1}.errors.txt", Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));
            filtered_rows_output.InputFileName.Value = String.Format("{0}\\{1}",
                Path.GetDirectoryName(fileName), Path.GetFileName(fileName));
            // set the skip lines if it is a delimited file.
            filtered_rows_output.ErrorLineNumber.Value = "0";
            // Only delimited inputs set ErrorLineNumber from SkipLines. Every other option type
            // keeps "0".
            FileOptionsDelimited fileOption = fileInstance.Options as FileOptionsDelimited;
            if (fileOption != null)
            {
                filtered_rows_output.ErrorLineNumber.Value = fileOption.SkipLines.ToString();
            }

            return filtered_rows_output;
        }

        private static IDataManagementBlock AddValidationBlock(FileSchema schema, FileField field, CheckType type, IDataManagementBlock filtered, DatabaseConnectionDetails connectionDetails)
        {
            // A null field becomes an empty field name, as in the AnyError check.
            return AddValidationBlock(schema, field == null ? String.Empty : field.DatabaseName, type, filtered, connectionDetails);
        }

        /// <summary>
        /// Returns a validator whose "Failed" output already feeds filtered. The caller must attach
        /// it after a predecessor and connect its main output.
        /// </summary>
        private static IDataManagementBlock AddValidationBlock(FileSchema schema, string fieldName, CheckType type, IDataManagementBlock filtered, DatabaseConnectionDetails connectionDetails)
        {
            var macro_validator = new MacroValidator(connectionDetails);
            macro_validator.InputSchema = schema;
            // check_type is the enum member name, such as "IsNull". field_length is always "0"
            // here.
            macro_validator.MacroParams.Add(new DataManagementParameter("check_type", type.ToString()));
            macro_validator.MacroParams.Add(new DataManagementParameter("field_length", "0"));
            macro_validator.MacroParams.Add(new DataManagementParameter("field_name", fieldName == null ? "" : fieldName));

            macro_validator.AddConsumer(filtered, "Failed");

            return macro_validator;
        }
    }
}
