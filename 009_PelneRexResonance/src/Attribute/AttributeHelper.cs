/*
 * Turns database columns, cached attribute lists and parameter lists into attribute files in a
 * storage folder, and reads attribute data back. Each create method opens a StorageDataContext on
 * the given connection string and checks by folder, name and type whether a file already exists.
 * It saves a new file only where none matches, and calls SubmitChanges once after its loop.
 * CreateAttributeFiles and CreateParameterAttributeFiles return how many items they skipped, not
 * how many they created. Every method with a try block logs a failure as a business error and
 * rethrows it. GetAttributeInfo is an extension on a stored file that reports which kind of
 * attribute it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Attribute
{
    public static class AttributeHelper
    {
        /// <summary>
        /// Creates an Attribute file for each column
        /// </summary>
        public static int CreateAttributeFiles(
            string opsConnectionString, 
            List<DatabaseColumn> columns, 
            Guid folderID, 
            string userName)
        {
            try
            {
                // All new files are queued on this one context and written together by the
                // SubmitChanges call after the loop.
                var sdc = new StorageDataContext(opsConnectionString);
                // Counts columns that produce no new file. A column is skipped when its name
                // repeats one already made in this call, or when a file of that name and type
                // already exists in the folder.
                var i = 0;
                // Catches repeats within this batch without regard to case. For example, columns
                // named "Total" and "TOTAL" yield one file and add 1 to the count.
                var fileNamesMade = new List<string>();
                foreach (var column in columns)
                {
                    var attribute = new AttributeColumn(column);
                    attribute.Name = column.ResolvedDisplayName;
                    
                    var fsi = new FileStorageItem(attribute);
                    // Inserts a space before each capital that follows a lowercase letter, so
                    // "CustomerFirstName" becomes "Customer First Name". The result is then
                    // trimmed.
                    fsi.Name = System.Text.RegularExpressions.Regex.Replace(fsi.Name, "(?<=[a-z])([A-Z])", " $1", System.Text.RegularExpressions.RegexOptions.Compiled).Trim();
                    // Names are capped at 100 characters. The duplicate check below runs on the
                    // capped name, so two long names that share their first 100 characters count
                    // as one.
                    if (fsi.Name.Length > 100)
                        fsi.Name = fsi.Name.Substring(0, 100);

                    if (fileNamesMade.Any(f => f.Equals(fsi.Name, StringComparison.InvariantCultureIgnoreCase)))
                        i++;
                    else
                    {
                        fileNamesMade.Add(fsi.Name);

                        Guid fileID;
                        if (!sdc.FileExists(folderID, fsi.Name, fsi.TypeName, out fileID))
                            sdc.SaveNewFile(fsi, userName, folderID);
                        else
                            i++;

                    }
                }
                sdc.SubmitChanges();
                return i;
            }
            catch (System.Exception exc)
            {
                // The exception is logged and then rethrown with a bare throw, so the caller still
                // gets the original exception and stack trace.
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }


        public static int CreateParameterAttributeFiles(
            string opsConnectionString,
            DatabaseDecisionCachedAttributes cal,
            Guid folderID,
            string userName)
        {
            try
            {
                // Counts parameter files skipped because a file with the same name and type
                // already exists in the folder.
                var i = 0;
                using (var sdc = new StorageDataContext(opsConnectionString))
                {
                    // A list sourced from a NoSQL definition yields one parameter for the
                    // definition plus one JSON-path parameter per usable attribute. Any other
                    // source yields one parameter per cached attribute.
                    if (cal.Source == CALSource.NoSQLDefinition)
                    {
                        // This rule over the cached list is built only so its available attributes
                        // can be enumerated below.
                        var dr = new DatabaseDecisionRule
                        {
                            AttributeSource = DatabaseDecisionAttributeSource.CachedAttributeList,
                            AttributesLookup = cal
                        };

                        if (cal.NoSQLDefinition != null)
                        {
                            // Reloads the definition from the stored definitions collection by ID.
                            // If no stored definition is found, the one already on the list is
                            // kept. The reloaded definition is assigned onto cal itself, so the
                            // caller's object sees it too.
                            var def = CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(sdc, false)
                                    .GetObject(cal.NoSQLDefinition.ID);
                            if (def != null)
                                cal.NoSQLDefinition = def;

                            // The parameter named after the definition itself has a single-space
                            // value and String type.
                            var fsiD = new FileStorageItem(new AttributeParameter
                            {
                                Name = cal.NoSQLDefinition.Name,
                                CALID = cal.ID,
                                Value = " ",
                                ConstantDataType = ColumnDataType.String
                            });

                            Guid fileID;
                            if (!sdc.FileExists(folderID, fsiD.Name, fsiD.TypeName, out fileID))
                                sdc.SaveNewFile(fsiD, userName, folderID);
                            else
                                i++;

                            // Only non-category attributes of JSON item type are turned into
                            // parameters.
                            foreach (var attr in from a in dr.GetAvailableRuleAttributes()
                                                 where !a.IsCategory && a.ItemType == FactoryItemType.JSON
                                                 select a)
                            {
                                // The type stays String when the attribute has no details, no
                                // valueType, or a valueType that is not an exact JTokenType name,
                                // because this Enum.TryParse overload is case-sensitive.
                                var colDataType = ColumnDataType.String;
                                string path = string.Empty;
                                if (attr.CustomDetails != null)
                                {
                                    path = attr.CustomDetails.Attribute("elementPath")?.Value;
                                    if (attr.CustomDetails.Attribute("valueType") != null)
                                    {
                                        if (Enum.TryParse(attr.CustomDetails.Attribute("valueType").Value, out Newtonsoft.Json.Linq.JTokenType pType))
                                        {
                                            // Integer, Float, Boolean, Date and TimeSpan map to
                                            // their column types. Every other token type, such as
                                            // Object or Array, falls back to String.
                                            colDataType = pType switch
                                            {
                                                Newtonsoft.Json.Linq.JTokenType.Integer => ColumnDataType.Integer,
                                                Newtonsoft.Json.Linq.JTokenType.Float => ColumnDataType.Decimal,
                                                Newtonsoft.Json.Linq.JTokenType.Boolean => ColumnDataType.Bool,
                                                Newtonsoft.Json.Linq.JTokenType.Date => ColumnDataType.DateTime,
                                                Newtonsoft.Json.Linq.JTokenType.TimeSpan => ColumnDataType.Time,
                                                _ => ColumnDataType.String,
                                            };
                                        }
                                    }
                                }

                                // Attributes without an elementPath get no parameter file and are
                                // not counted.
                                if (!string.IsNullOrWhiteSpace(path))
                                {
                                    var name = attr.Name;

                                    // The suffix keeps the name apart from the definition's own
                                    // parameter. With a definition named "Order" and an attribute
                                    // named "order", the new parameter is called "order (JSON
                                    // Path)".
                                    if (cal.NoSQLDefinition.Name.Equals(attr.Name, StringComparison.InvariantCultureIgnoreCase))
                                        name = attr.Name + " (JSON Path)";
                                    

                                    // This parameter records the definition name and the element
                                    // path it reads from, together with the type derived above.
                                    fsiD = new FileStorageItem(new AttributeParameter
                                    {
                                        Name = name,
                                        CALID = cal.ID,
                                        Value = " ",
                                        ConstantDataType = colDataType,
                                        IsJSONPathParameter = true,
                                        JSONParameterName = cal.NoSQLDefinition.Name,
                                        JSONPath = path
                                    });

                                    if (!sdc.FileExists(folderID, fsiD.Name, fsiD.TypeName, out fileID))
                                        sdc.SaveNewFile(fsiD, userName, folderID);
                                    else
                                        i++;
                                }

                            }
                        }
                    }
                    else
                    {
                        // Null entries in the cached list are skipped and not counted.
                        foreach (var attr in cal.Attributes)
                        {
                            if (attr != null)
                            {
                                var fsiD = new FileStorageItem(new AttributeParameter
                                {
                                    Name = attr.Attribute.Name,
                                    CALID = cal.ID,
                                    Value = " ",
                                    ConstantDataType = attr.Attribute.DataType

                                });
                                Guid fileID;
                                if (!sdc.FileExists(folderID, fsiD.Name, fsiD.TypeName, out fileID))
                                    sdc.SaveNewFile(fsiD, userName, folderID);
                                else
                                    i++;
                            }
                        }
                    }

                    sdc.SubmitChanges();
                }

                return i;

            }
            catch (System.Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }


        public static int CreateAttributeConstantFiles(
            string opsConnectionString,
            Guid parentListID,
            List<IParameter> parameters,
            Guid folderID,
            string userName)
        {
            try
            {
                // Finds Attribute files in the target folder whose AttListID metadata equals
                // parentListID, requesting up to 1000 on the first page. Parameters whose file is
                // not among these results take the creation path below.
                var fsm = new SearchRequest
                {
                    CurrentPage = 1,
                    FileMetaSearchCriteria = new List<SearchCriteria>
                    {
                        new()
                        {
                            Field = new SearchField{FieldDataType = FieldDataType.String, FieldName = "AttListID", Name = "AttListID"},
                            Operator = ExpressionOperator.Equals,
                            Value = parentListID
                        }
                    },
                    PageSizeOverride = 1000,
                    TypeFilters = new List<string>
                    {
                        "Attribute"
                    },
                    SearchString = "{folderid:" + folderID.ToString() + "}"
                };

                var searchResults = FileSearchHelper.PerformSearch(
                    opsConnectionString,
                    fsm,
                    1000,
                    userName);

                using (var sdc = new StorageDataContext(opsConnectionString))
                {
                    int i = 0;
                    foreach (var param in parameters)
                    {
                        // Matches an existing file by comparing its PlaceholderID metadata exactly
                        // with the parameter ID in Guid's default string form.
                        var attrExisting = searchResults.Results.FirstOrDefault(f => f.FileMeta.Attribute("PlaceholderID") != null
                            && f.FileMeta.Attribute("PlaceholderID").Value == param.ID.ToString());

                        if (attrExisting != null)
                        {
                            var ex = sdc.GetSerializationObject(attrExisting.ID, true, null) as IAttribute;
                            // Only a meta item is updated in place. Any other deserialized object
                            // falls through to the creation path.
                            if (ex is AttributeMetaItem)
                            {
                                var ai = ex as AttributeMetaItem;
                                var changedMade = false;
                                if (ai.Name != param.Name)
                                {
                                    // The file is renamed only when it has no parameter yet or its
                                    // name still equals that parameter's name. A name that differs
                                    // from the parameter's is therefore kept.
                                    if (ai.ParameterValue == null || ai.ParameterValue.Name == ai.Name)
                                    {
                                        ai.Name = param.Name;
                                        changedMade = true;
                                    }
                                }
                                // Checking for name too - needed via api when naming is auto generated via the extraction task (same guid is supplied & value not updated)
                                if (ai.ParameterValue == null || ai.ParameterValue.ID != param.ID || ai.ParameterValue.Name != param.Name)
                                {
                                    // The stored parameter is replaced whenever it is missing or
                                    // differs in ID or name.
                                    ai.Value = param;
                                    changedMade = true;
                                }

                                // Files with no change are not resaved.
                                if (!changedMade)
                                    continue;

                                // Keeps the storage file's name in step with the attribute's name
                                // before the updated object is saved over the file.
                                sdc.GetFile(attrExisting.ID).Name = ai.Name;
                                sdc.SaveExistingFile(sdc.GetFile(attrExisting.ID), ai, userName);
                                continue;
                            }
                        }

                        // The new meta item is tied to the parent list and keeps the parameter ID
                        // as its original meta ID.
                        var fsiD = new FileStorageItem(new AttributeMetaItem(param)
                        {
                            ParentParameterListID = parentListID,
                            OriginalMetaID = param.ID
                        });
                        Guid fileID;
                        // If a file of the same name and type already exists in the folder, it is
                        // inspected instead of just being skipped.
                        if (!sdc.FileExists(folderID, fsiD.Name, fsiD.TypeName, out fileID))
                            sdc.SaveNewFile(fsiD, userName, folderID);
                        else
                        {
                            // handle a save attribute file format issue where the constant child attribute was created
                            // with no matching meta repository attribute ID
                            var existingMetaAttribute = sdc.GetSerializationObject(fileID, true, null) as IAttribute;
                            var attributeFileSaveRequired = false;
                            // If the existing file is not a meta item, has no parameter, or
                            // belongs to another list, a new file is saved next to it.
                            if (existingMetaAttribute is not AttributeMetaItem)
                                attributeFileSaveRequired = true;
                            else
                            {
                                var attrMeta = existingMetaAttribute as AttributeMetaItem;

                                if (!attrMeta.HasParameter || !attrMeta.ParentParameterListID.HasValue || attrMeta.ParentParameterListID.Value != parentListID)
                                    attributeFileSaveRequired = true;
                                else
                                {
                                    // A meta item of this list that has no original ID, or whose
                                    // parameter has another ID, is repaired in place and resaved.
                                    // One that already points at this parameter is left as it is.
                                    if (attrMeta.OriginalMetaID == Guid.Empty || attrMeta.ParameterValue == null ||
                                        attrMeta.ParameterValue.ID != param.ID)
                                    {
                                        attrMeta.OriginalMetaID = param.ID;
                                        attrMeta.Value = param;
                                        attrMeta.ParentParameterListID = parentListID;
                                        sdc.SaveExistingFile(sdc.GetFile(attrMeta.ID), attrMeta, userName);
                                    }
                                }
                            }
                            if (attributeFileSaveRequired)
                                sdc.SaveNewFile(fsiD, userName, folderID);
                        }
                    }

                    sdc.SubmitChanges();
                    return i;
                }


            }
            catch (System.Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }


        public static List<ValueAttribute> GetAttributeValueTranslations(
            ClientOpsContext clientOpsContext, 
            Guid versionControlID)
        {
            try
            {

                // Takes the first stored value row for this version control ID. When there is no
                // row, an empty list is returned.
                AttributeValues dbVals = clientOpsContext.AttributeValues.FirstOrDefault (dbVals => dbVals.AttributeID == versionControlID);

                if (dbVals != null)
                {
                    // ValueDetails holds the values as DataContract XML of a List<ValueAttribute>.
                    // XML that does not match throws, and the exception is logged and rethrown.
                    var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(List<ValueAttribute>));
                    var sr = new System.IO.StringReader(dbVals.ValueDetails);
                    var vas = (List<ValueAttribute>)serializer.ReadObject(System.Xml.XmlReader.Create(sr));

                    // Only values that have a translation are returned.
                    return vas.Where(v => v.HasTranslation).ToList();
                }

                return new List<ValueAttribute>( );

            }
            catch (System.Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads an attribute file's kind and, for a column attribute, the database, schema, table
        /// and column it stands on (empty for the other kinds).
        /// </summary>
        public static (AttributeSubtype AttributeType, Guid DatabaseID, string Schema, string TableName, string ColumnName) GetAttributeInfo(this FileStorageItem item)
        {
            var attribute = item.GetFileObject(new List<DependentObject>(), true, true);
            if (attribute is AttributeColumn column)
            {
                // Missing parts come back as Guid.Empty for the database and as null for the
                // schema, table and column names.
                return (AttributeSubtype.DatabaseColumn, column.DatabaseID ?? Guid.Empty, column.DatabaseTable?.Schema, column.DatabaseTable?.TableName, column.Column?.ColumnName);
            }

            AttributeSubtype subtype;
            // Bands is mapped to Band explicitly instead of going through the name pattern below.
            if (attribute is AttributeBands)
            {
                subtype = AttributeSubtype.Band;
            }
            else if (attribute == null || !attribute.GetType().Name.StartsWith("Attribute")
                || !Enum.TryParse(attribute.GetType().Name.Substring("Attribute".Length), out subtype))
            {
                // The result is Other for a null object, a type name without the Attribute prefix,
                // or a remainder that is not an AttributeSubtype member name. For example, a type
                // named AttributeXyz maps to Xyz only if the enum defines Xyz.
                subtype = AttributeSubtype.Other;
            }
            return (subtype, Guid.Empty, null, null, null);
        }
    }
}
