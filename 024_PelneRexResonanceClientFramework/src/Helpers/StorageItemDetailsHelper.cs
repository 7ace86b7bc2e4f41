/*
 * Builds the label and value rows shown as details for folders, files, attributes, dataflow
 * templates and other serialized assets, each row an AssetSpecificDetails carrying an Order
 * number, a label and a value. The ISerializor overload picks a branch by runtime type and merges
 * rows from GetStorageItemAssetDetails with rows from GetDetailsForAttribute or
 * GetDetailsForSerializorObject, or builds dataflow template rows itself. Order numbers are chosen
 * so that, after CollectionViewHelper.ApplySorting sorts ascending on Order, identity rows such as
 * ID come first, type-specific rows follow, and audit rows such as Modified and Created come last.
 * Every public method wraps any exception in a HelperPelneRexException before rethrowing.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// Holds only static methods and no fields, so nothing is kept between calls and each call
    /// builds a fresh ObservableCollection that the caller owns.
    /// </summary>
    public class StorageItemDetailsHelper
    {
        /// <summary>
        /// Builds folder rows from a FolderViewModel and returns them in insertion order without
        /// sorting. ID is -100 and the audit rows use 0 to 3, unlike the 1001 to 1004 used by
        /// GetStorageItemAssetDetails. A null folderViewModel fails on the first property access
        /// and surfaces as the wrapped exception from the catch.
        /// </summary>
        public static ObservableCollection<AssetSpecificDetails> GetDetails(FolderViewModel folderViewModel)
        {
            try
            {
                var assetDetails = new ObservableCollection<AssetSpecificDetails>();

                // The ID row appears only when the view model is backed by a storage item; the
                // audit rows below read the view model's own properties and are still added
                // without one.
                if (folderViewModel.StorageItem != null)
                {
                    assetDetails.Add(new AssetSpecificDetails(-100, "ID", folderViewModel.StorageItem.ID));
                }

                // DateTime.MinValue marks a date that was never set, so such dates produce no row
                // rather than showing the minimum date.
                if (folderViewModel.DateModified != DateTime.MinValue)
                {
                    assetDetails.Add(new AssetSpecificDetails(0, Shared.Modified, folderViewModel.DateModified));
                }

                // Null, empty or whitespace-only user names are skipped, here and for CreatedBy
                // below.
                if (!string.IsNullOrWhiteSpace(folderViewModel.ModifiedBy))
                {
                    assetDetails.Add(new AssetSpecificDetails(1, Shared.ModifiedBy, folderViewModel.ModifiedBy));
                }

                if (folderViewModel.DateCreated != DateTime.MinValue)
                {
                    assetDetails.Add(new AssetSpecificDetails(2, Shared.Created, folderViewModel.DateCreated));
                }

                if (!string.IsNullOrWhiteSpace(folderViewModel.CreatedBy))
                {
                    assetDetails.Add(new AssetSpecificDetails(3, Shared.CreatedBy, folderViewModel.CreatedBy));
                }

                return assetDetails;
            }
            catch (Exception exception)
            {
                // Wraps any failure, including one caused by a null argument, so callers only need
                // to handle HelperPelneRexException.
                throw HelperPelneRexException.FailedToGetTheDetailsForTheFolderViewModelProvided(exception);
            }
        }

        /// <summary>
        /// Produces the same rows as the FolderViewModel overload but reads them from the storage
        /// item itself. Unlike that overload, a null argument is not an error and yields an empty
        /// collection. The result is likewise left unsorted.
        /// </summary>
        public static ObservableCollection<AssetSpecificDetails> GetDetails(FolderStorageItem folderStorageItem)
        {
            try
            {
                var assetDetails = new ObservableCollection<AssetSpecificDetails>();

                if (folderStorageItem == null)
                {
                    return assetDetails;
                }

                // With a non-null item the ID row is always present, at order -100.
                assetDetails.Add(new AssetSpecificDetails(-100, "ID", folderStorageItem.ID));

                if (folderStorageItem.DateModified != DateTime.MinValue)
                {
                    assetDetails.Add(new AssetSpecificDetails(0, Shared.Modified, folderStorageItem.DateModified));
                }

                if (!string.IsNullOrWhiteSpace(folderStorageItem.ModifiedBy))
                {
                    assetDetails.Add(new AssetSpecificDetails(1, Shared.ModifiedBy, folderStorageItem.ModifiedBy));
                }

                if (folderStorageItem.DateCreated != DateTime.MinValue)
                {
                    assetDetails.Add(new AssetSpecificDetails(2, Shared.Created, folderStorageItem.DateCreated));
                }

                if (!string.IsNullOrWhiteSpace(folderStorageItem.CreatedBy))
                {
                    assetDetails.Add(new AssetSpecificDetails(3, Shared.CreatedBy, folderStorageItem.CreatedBy));
                }

                return assetDetails;
            }
            catch (Exception exception)
            {
                // Builds the exception directly with a message instead of through a factory method
                // as the other overloads do; the caught exception is kept as the inner exception.
                throw new HelperPelneRexException("Failed to get the details for the FolderStorageItem provided", exception);
            }
        }

        /// <summary>
        /// Chooses rows by the runtime type of obj, checked in this order: IAttribute first, then
        /// DataflowTemplateDefinition, then any other object with a StorageItem. An object matching
        /// none of these yields an empty collection. A null obj fails both type tests, then throws
        /// on obj.StorageItem, and the catch wraps that. includeNameAndDescription is passed
        /// through to GetStorageItemAssetDetails and has no effect on the dataflow branch.
        /// </summary>
        public static ObservableCollection<AssetSpecificDetails> GetDetails(ISerializor obj, bool includeNameAndDescription = false)
        {
            try
            {
                var assetDetails = new ObservableCollection<AssetSpecificDetails>();

                // Attributes without a storage item still get their attribute rows; only the
                // storage rows such as ID and Modified are missing.
                if (obj is IAttribute)
                {
                    if ((obj as IAttribute).StorageItem != null)
                    {
                        // Replaces the empty collection with the one built for the storage item,
                        // so the attribute rows below are appended to it.
                        assetDetails = GetStorageItemAssetDetails((obj as IAttribute).StorageItem, includeNameAndDescription);
                    }

                    var attributeDetails = GetDetailsForAttribute(obj as IAttribute);
                    // Attribute rows use orders 0 to 10. After the final sort they fall between
                    // the name rows, which have negative orders, and the metadata and audit rows,
                    // which sit around 1000 and above.
                    foreach (var detail in attributeDetails)
                    {
                        assetDetails.Add(detail);
                    }
                }
                else if (obj is DataflowTemplateDefinition)
                {
                    // The dataflow branch builds all of its rows here and adds no storage item
                    // rows, not even ID.
                    var dataflowTemplateDefinition = obj as DataflowTemplateDefinition;
                    // Each row takes the next order and increments it, so the final sort keeps
                    // insertion order and skipped optional rows leave no gaps. Example: with a
                    // Description, no resolution level and a global contact rule, Description gets
                    // 2, Global contact rule gets 3 and the next row gets 4.
                    var nextFreeSpot = 2;
                    if (!string.IsNullOrEmpty(dataflowTemplateDefinition.Description))
                    {
                        assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Description", dataflowTemplateDefinition.Description));
                    }

                    if (dataflowTemplateDefinition.ResolutionLevel != null)
                    {
                        assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Resolution level", dataflowTemplateDefinition.ResolutionLevel.Name));
                    }

                    if (dataflowTemplateDefinition.GlobalContactRule != null)
                    {
                        assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Global contact rule", dataflowTemplateDefinition.GlobalContactRule.Name));
                    }

                    // These four flags are always shown, whatever their value.
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Audit audience target IDs", dataflowTemplateDefinition.IsPersistTempTablesEnabled));
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Ensure all blocks execute separately", dataflowTemplateDefinition.IsAlwaysCreateTempTablesEnabled));
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Run fulfillment queries in test mode", dataflowTemplateDefinition.ExecuteContentSelectionInTestMode));
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Enabled for queue listeners", dataflowTemplateDefinition.IsOperationalDataflowDefinition));

                    // Queue listener rows appear only for operational definitions; otherwise the
                    // order numbers simply continue with the offer history rows.
                    if (dataflowTemplateDefinition.IsOperationalDataflowDefinition)
                    {
                        assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Queue listener resolution table", dataflowTemplateDefinition.OperationalResolutionTableName));
                        // Null entries and entries with an empty name are dropped. The row value
                        // is the resulting List of names, which may be empty and is still shown.
                        var operationalAttributes = dataflowTemplateDefinition.OperationalAttributes
                            .Where(operationalAttribute => operationalAttribute != null && !string.IsNullOrEmpty(operationalAttribute.Name))
                            .Select(operationalAttribute => operationalAttribute.Name)
                            .ToList();
                        assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Queue listener attributes", operationalAttributes));

                        var operationalParamAttributes = dataflowTemplateDefinition.ListenerRepeaterParameters
                            .Where(repeaterParam => repeaterParam != null && !string.IsNullOrEmpty(repeaterParam.Name))
                            .Select(repeaterParam => repeaterParam.Name)
                            .ToList();

                        assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Queue listener repeater params", operationalParamAttributes));
                    }

                    // The offer history table names have no guard and are shown even when empty.
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Offer history table", dataflowTemplateDefinition.OfferTableName));
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Offer history meta table", dataflowTemplateDefinition.MetaTableName));

                    // Uses the same filtering as the queue listener lists: nulls and unnamed key
                    // attributes are removed before the names are listed.
                    var offerHistoryKeyAttributes = dataflowTemplateDefinition
                        .KeyAttributes.Where(keyAttribute => keyAttribute != null && !string.IsNullOrEmpty(keyAttribute.Name))
                        .Select(keyAttribute => keyAttribute.Name)
                        .ToList();

                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Offer history attributes", offerHistoryKeyAttributes));

                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Produce validation files", dataflowTemplateDefinition.IsValidationExportRequired));
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Generate waterfall report (test)", dataflowTemplateDefinition.AreSelectionWaterfalls_Test));
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Generate waterfall report (production)", dataflowTemplateDefinition.AreWaterfallsRequired_Prod));
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Transactional", dataflowTemplateDefinition.IsTransactionalDataflow));

                    // Transactional rows are added only when the Transactional flag shown just
                    // above is true.
                    if (dataflowTemplateDefinition.IsTransactionalDataflow)
                    {
                        if (dataflowTemplateDefinition.TransactionalResolutionLevel != null)
                        {
                            assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Transactional resolution level", dataflowTemplateDefinition.TransactionalResolutionLevel.Name));
                        }

                        // Uses the same name filtering; the row is added even when no names
                        // remain.
                        var transactionalAttributes = dataflowTemplateDefinition
                            .TransactionalAttributes.Where(attribute => attribute != null && !string.IsNullOrEmpty(attribute.Name))
                            .Select(attribute => attribute.Name)
                            .ToList();

                        assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Transactional attributes", transactionalAttributes));

                        assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Transactional dedupe", dataflowTemplateDefinition.TransactionalDeduplicationRule));

                        // The priority field row needs both a priority field and a rule that sorts
                        // by it, ascending or descending. With any other rule the field is not
                        // shown, even if it is set.
                        if (dataflowTemplateDefinition.TransactionalDeduplicationPriorityField != null)
                        {
                            if (dataflowTemplateDefinition.TransactionalDeduplicationRule ==
                                DataSampler.eDeduplicationRule.AscendingPriorityField
                                || dataflowTemplateDefinition.TransactionalDeduplicationRule == DataSampler.eDeduplicationRule.DescendingPriorityField)
                            {
                                assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Transactional dedupe attribute", dataflowTemplateDefinition.TransactionalDeduplicationPriorityField.Name));
                            }
                        }
                    }

                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot++, "Generate audit files", dataflowTemplateDefinition.AuditExportFileMode));
                    // The last row does not increment nextFreeSpot, since nothing follows it.
                    assetDetails.Add(new AssetSpecificDetails(nextFreeSpot, "Backfill files", dataflowTemplateDefinition.IsBackfillExportRequired));
                }
                else if (obj.StorageItem != null)
                {
                    // Objects that are neither attributes nor dataflow templates get storage rows
                    // plus the type-specific rows from GetDetailsForSerializorObject, which use
                    // orders 1 to 3.
                    assetDetails = GetStorageItemAssetDetails(obj.StorageItem, includeNameAndDescription);

                    var serializorDetails = GetDetailsForSerializorObject(obj);
                    foreach (var detail in serializorDetails)
                    {
                        assetDetails.Add(detail);
                    }
                }

                // Sorts the merged collection. Rows appended after GetStorageItemAssetDetails had
                // sorted its own rows would otherwise stay at the end regardless of their Order.
                CollectionViewHelper.ApplySorting(assetDetails, "Order", ListSortDirection.Ascending);

                return assetDetails;
            }
            catch (Exception exception)
            {
                // All three branches share this catch, so a failure anywhere is wrapped with the
                // tooltip message. That includes a nested helper's own HelperPelneRexException,
                // which gets wrapped again.
                throw HelperPelneRexException.FailedToUpdateTheDetailsForTheSearchResultItemTooltip(exception);
            }
        }

        /// <summary>
        /// For files the rows come entirely from GetStorageItemAssetDetails; a null file gives an
        /// empty collection rather than an error.
        /// </summary>
        public static ObservableCollection<AssetSpecificDetails> GetDetails(FileStorageItem file, bool includeNameAndDescription = false)
        {
            try
            {
                var assetDetails = new ObservableCollection<AssetSpecificDetails>();

                if (file != null)
                {
                    assetDetails = GetStorageItemAssetDetails(file, includeNameAndDescription);
                }

                CollectionViewHelper.ApplySorting(assetDetails, "Order", ListSortDirection.Ascending);

                return assetDetails;
            }
            catch (Exception exception)
            {
                throw HelperPelneRexException.FailedToUpdateTheDetailsForTheSearchResultItemTooltip(exception);
            }
        }

        /// <summary>
        /// Builds rows describing an attribute. Common rows come first: target table, database,
        /// data type and PII. Then a type row at order 0 and type-specific rows at 4 to 8 are
        /// added, chosen by testing the concrete attribute class in a fixed chain where the first
        /// match wins. An attribute matching no class in the chain gets no type row. Rows are left
        /// unsorted for callers such as the ISerializor overload to sort. A null attribute throws
        /// on the first property access and the failure is wrapped.
        /// </summary>
        public static ObservableCollection<AssetSpecificDetails> GetDetailsForAttribute(IAttribute attribute)
        {
            try
            {
                var details = new ObservableCollection<AssetSpecificDetails>();

                // The database row is nested under the table check, so a database name is shown
                // only when a table is present.
                if (attribute.DatabaseTable != null)
                {
                    details.Add(new AssetSpecificDetails(1, Shared.TargetTable, attribute.DatabaseTable.TableName));

                    if (attribute.DatabaseTable.SourceDatabase != null)
                    {
                        details.Add(new AssetSpecificDetails(2, Shared.TargetDatabase, attribute.DatabaseTable.SourceDatabase.Name));
                    }
                }

                // The data type is always shown, as the text of DataType.ToString().
                details.Add(new AssetSpecificDetails(3, Shared.DataTypeLowercase, attribute.DataType.ToString()));

                // Model project attributes get no PII row; every other attribute shows Yes or No
                // at order 10.
                if (!(attribute is AttributeModelProject))
                {
                    details.Add(new AssetSpecificDetails(10, "References a PII column",
                        attribute.IsPIIField
                            ? Shared.Yes
                            : Shared.No));
                }

                // Aggregate attributes read TableToAggregate, AggregateByKey and Function without
                // null checks, so a missing table or key throws and is reported through the catch
                // below.
                var aggregationAttribute = attribute as AttributeAggregate;
                if (aggregationAttribute != null)
                {
                    details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.Aggregate));

                    details.Add(new AssetSpecificDetails(4, Shared.AggregationTable, aggregationAttribute.TableToAggregate.TableName));

                    details.Add(new AssetSpecificDetails(5, Shared.Key, aggregationAttribute.AggregateByKey.Name));

                    details.Add(new AssetSpecificDetails(6, Shared.Function, aggregationAttribute.Function.ToString()));

                    if (aggregationAttribute.FunctionColumn != null)
                    {
                        // Shows table and column joined by a dot; for example, table Orders and
                        // column Amount give Orders.Amount.
                        details.Add(new AssetSpecificDetails(7, Shared.Column, aggregationAttribute.FunctionColumn.TableName + '.' + aggregationAttribute.FunctionColumn.ColumnName));
                    }

                    if (aggregationAttribute.Filter != null)
                    {
                        details.Add(new AssetSpecificDetails(8, Shared.Filter, aggregationAttribute.Filter.Name));
                    }
                }
                else
                {
                    // Column attributes show the column name at 4 and the column's resolved
                    // display name at 5.
                    var columnAttribute = attribute as AttributeColumn;
                    if (columnAttribute != null)
                    {
                        details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.Column));
                        details.Add(new AssetSpecificDetails(4, Shared.Column, columnAttribute.Column.ColumnName));
                        details.Add(new AssetSpecificDetails(5, "Display name", columnAttribute.Column.ResolvedDisplayName));
                    }
                    else
                    {
                        var paramAttribute = attribute as AttributeParameter;
                        if (paramAttribute != null)
                        {
                            details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.Parameter));

                            // A parameter with a CALID shows the cached attribute list name. When
                            // CachedAttributeList is null it shows the localized word for
                            // specified in square brackets instead.
                            if (paramAttribute.CALID != null)
                            {
                                if (paramAttribute.CachedAttributeList != null)
                                {
                                    details.Add(new AssetSpecificDetails(4, Shared.CachedAttributeList, paramAttribute.CachedAttributeList.Name));
                                }
                                else
                                {
                                    details.Add(new AssetSpecificDetails(4, Shared.CachedAttributeList, "[" + Shared.Specified + "]"));
                                }
                            }

                            // Looks up the document definition ID first among the document
                            // database definitions held by the current client session. Only when
                            // there is no match does it look among the offer history definitions.
                            // The row label tells which kind matched, and if neither matches no
                            // row is added.
                            if (paramAttribute.DocumentDefinitionID != null)
                            {
                                var documentDefinitions = (DocumentDatabaseDefinitions)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(DocumentDatabaseDefinitions));
                                var def = documentDefinitions.Where(d => d.ID == paramAttribute.DocumentDefinitionID.Value).FirstOrDefault();
                                if (def != null)
                                {
                                    details.Add(new AssetSpecificDetails(5, Shared.DocumentDefinition, def.Name));
                                }
                                else
                                {
                                    var offerDefinitions = (DocumentOfferHistoryDefinitions)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(DocumentOfferHistoryDefinitions));
                                    var offerDef = offerDefinitions.Where(d => d.ID == paramAttribute.DocumentDefinitionID.Value).FirstOrDefault();
                                    if (offerDef != null)
                                    {
                                        details.Add(new AssetSpecificDetails(5, Shared.OfferHistoryDefinition, offerDef.Name));
                                    }
                                }
                            }
                        }
                        else if (attribute is AttributeMetaItem)
                        {
                            // Placeholder and constant attributes show only the type row.
                            details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.Placeholder));
                        }
                        else if (attribute is AttributeConstant)
                        {
                            details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.Constant));
                        }
                        else
                        {
                            var existsAttribute = attribute as AttributeExists;
                            if (existsAttribute != null)
                            {
                                details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.ExistsInTableLowerCase));
                                // Exists, flag, function and banding attributes each add the name
                                // of one referenced object at order 4, read without a null check.
                                details.Add(new AssetSpecificDetails(4, Shared.LinkedTable, existsAttribute.ExistsInTable.TableName));
                            }
                            else
                            {
                                var flagAttribute = attribute as AttributeFlag;
                                if (flagAttribute != null)
                                {
                                    details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.Flag));
                                    details.Add(new AssetSpecificDetails(4, Shared.SelectionRule, flagAttribute.FlagRule.Name));
                                }
                                else
                                {
                                    var functionAttribute = attribute as AttributeFunction;
                                    if (functionAttribute != null)
                                    {
                                        details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.Function));
                                        details.Add(new AssetSpecificDetails(4, Shared.Function, functionAttribute.Function.Name));
                                    }
                                    else
                                    {
                                        var sqlAttribute = attribute as AttributeRawSQL;
                                        if (sqlAttribute != null)
                                        {
                                            details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.SqlExpression));
                                        }
                                        else
                                        {
                                            var bandAttribute = attribute as AttributeBands;
                                            if (bandAttribute != null)
                                            {
                                                details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.Banding));
                                                details.Add(new AssetSpecificDetails(4, Shared.BandAttribute, bandAttribute.Attribute.Name));
                                            }
                                            else
                                            {
                                                var mapItemAttribute = attribute as AttributeMapItem;
                                                if (mapItemAttribute != null)
                                                {
                                                    details.Add(new AssetSpecificDetails(0, Shared.AttributeType, Shared.MapItem));
                                                    if (mapItemAttribute.Column != null)
                                                    {
                                                        details.Add(new AssetSpecificDetails(4, Shared.MapColumn, mapItemAttribute.Column.ColumnName));
                                                    }

                                                    if (mapItemAttribute.KeyValue != null)
                                                    {
                                                        // Creates a new converter on each call. It is given
                                                        // the key value and its data type in an object array
                                                        // and asked for a string in the current UI culture.
                                                        var converter = new ValueToDisplayValueMultiConverter();

                                                        var displayValue = converter.Convert(new object[] { mapItemAttribute.KeyValue, mapItemAttribute.KeyDataType }, typeof(string), null, System.Globalization.CultureInfo.CurrentUICulture);

                                                        // Adds the row only when the converter returns a
                                                        // non-empty string; any other result, such as null
                                                        // or a non-string object, leaves the key value out.
                                                        if (displayValue is string displayValueString && !string.IsNullOrEmpty(displayValueString))
                                                        {
                                                            details.Add(new AssetSpecificDetails(5, Shared.KeyValue, displayValue));
                                                        }
                                                    }
                                                }
                                                else if (attribute is AttributeModelProject)
                                                {
                                                    // Model project is the last class in the chain; an
                                                    // attribute of any other class falls through with no
                                                    // type row.
                                                    details.Add(new AssetSpecificDetails(0, Shared.AttributeType, "Model Project"));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return details;
            }
            catch (Exception exception)
            {
                throw HelperPelneRexException.FailedToUpdateTheDetailsForTheLoadedAttribute(exception);
            }
        }

        /// <summary>
        /// Builds the storage rows for any IStorageItem and returns them sorted by Order. The
        /// ranges keep groups apart: -100 ID, -99 VCID, -6 and -5 name and description, -3 subtype,
        /// and 1 to 12 for content management fields. External metadata counts up from 13, file
        /// metadata ends below 1000, and 1001 to 1007 cover modified, created, version and comment.
        /// A null storageItem throws when ID is read, and the catch wraps it.
        /// </summary>
        public static ObservableCollection<AssetSpecificDetails> GetStorageItemAssetDetails(IStorageItem storageItem, bool includeNameAndDescription = false)
        {
            try
            {
                var assetDetails = new ObservableCollection<AssetSpecificDetails>();

                assetDetails.Add(new AssetSpecificDetails(-100, "ID", storageItem.ID));

                // Several separate type tests against FileStorageItem follow, each with its own
                // pattern variable, so each file-only row is checked on its own.
                if (storageItem is FileStorageItem fileStorageItem1)
                {
                    assetDetails.Add(new AssetSpecificDetails(-99, "VCID", fileStorageItem1.VersionControlID));
                }

                // Name and description are added only on request, and the description row is
                // omitted when the converter gives null or empty text.
                if (includeNameAndDescription)
                {
                    assetDetails.Add(new AssetSpecificDetails(-6, Shared.Name, storageItem.Name));
                    var helper = new FileNameDescriptionConverter();

                    // Calls the converter with the parameter description and the current thread
                    // culture, then casts the result to string, so a non-string result would throw
                    // and be wrapped by the catch.
                    var description = (string)helper.Convert(storageItem, typeof(string), "description", System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!string.IsNullOrEmpty(description))
                    {
                        assetDetails.Add(new AssetSpecificDetails(-5, Shared.Description, description));
                    }
                }

                // Attribute files get no subtype row, and whitespace-only subtypes are skipped.
                if (storageItem is FileStorageItem fileStorageItem2 && fileStorageItem2.TypeName != "Attribute" && !string.IsNullOrWhiteSpace(fileStorageItem2.SubTypeName))
                {
                    assetDetails.Add(new AssetSpecificDetails(-3, Shared.Subtype, fileStorageItem2.SubTypeName));
                }

                if (storageItem is FileStorageItem fileStorageItem3)
                {
                    var metadataList = fileStorageItem3.DisplayFileMetadataList;
                    if (metadataList != null && metadataList.Any())
                    {
                        // Starting at 1000 minus the count makes the metadata rows end at 999 at
                        // most, just before Modified at 1001. Example: three named items get 997,
                        // 998 and 999. An item with an empty name is skipped without using a
                        // number, so the last row then ends lower.
                        var metadataPriority = 1000 - metadataList.Count;
                        foreach (var metadataItem in metadataList)
                        {
                            if (!string.IsNullOrEmpty(metadataItem.Name))
                            {
                                object value = metadataItem.Value;
                                // A string that parses as a date becomes a DateTime value so it
                                // shows as a date. Text that is also a valid number is never
                                // converted, even when it parses as a date. Both parses use the
                                // current culture.
                                if (value is string strValue &&
                                    !string.IsNullOrEmpty(strValue) &&
                                    DateTime.TryParse(strValue, out DateTime parsedDate) &&
                                    !double.TryParse(strValue, out _))
                                {
                                    value = parsedDate;
                                }

                                assetDetails.Add(new AssetSpecificDetails(metadataPriority++, metadataItem.Name, value));
                            }
                        }
                    }
                }

                // Audit rows use 1001 to 1004 so they sort after all metadata rows; dates equal to
                // DateTime.MinValue are treated as unset.
                if (storageItem.DateModified != DateTime.MinValue)
                {
                    assetDetails.Add(new AssetSpecificDetails(1001, Shared.Modified, storageItem.DateModified));
                }

                if (!string.IsNullOrWhiteSpace(storageItem.ModifiedBy))
                {
                    assetDetails.Add(new AssetSpecificDetails(1002, Shared.ModifiedBy, storageItem.ModifiedBy));
                }

                if (storageItem.DateCreated != DateTime.MinValue)
                {
                    assetDetails.Add(new AssetSpecificDetails(1003, Shared.Created, storageItem.DateCreated));
                }

                if (!string.IsNullOrWhiteSpace(storageItem.CreatedBy))
                {
                    assetDetails.Add(new AssetSpecificDetails(1004, Shared.CreatedBy, storageItem.CreatedBy));
                }

                // Version and comment rows appear only for files with non-empty values, at 1005
                // and 1007.
                if (storageItem is FileStorageItem fileStorageItem4 && !string.IsNullOrEmpty(fileStorageItem4.Version))
                {
                    assetDetails.Add(new AssetSpecificDetails(1005, Shared.Version, $"{fileStorageItem4.Version:0.0##}"));
                }

                if (storageItem is FileStorageItem fileStorageItem5 && !string.IsNullOrEmpty(fileStorageItem5.Comment))
                {
                    assetDetails.Add(new AssetSpecificDetails(1007, Shared.Comment, fileStorageItem5.Comment));
                }

                // Folder and file content management items share an else-if chain, so an item that
                // is a folder takes this branch and never gets the file-only rows.
                if (storageItem is ContentManagementFolderItem contentManagementFolderItem)
                {
                    if (!string.IsNullOrEmpty(contentManagementFolderItem.DomainName))
                    {
                        assetDetails.Add(new AssetSpecificDetails(10, Shared.DomainName, contentManagementFolderItem.DomainName));
                    }

                    // Looks up both the plugin display name and the connector name from
                    // ClientPlugins by ConnectorID; each row is skipped when its lookup gives null
                    // or empty text.
                    var pluginName = ClientPlugins.GetPluginDisplayName(contentManagementFolderItem.ConnectorID);
                    if (!string.IsNullOrEmpty(pluginName))
                    {
                        assetDetails.Add(new AssetSpecificDetails(11, Shared.ProviderType, pluginName));
                    }

                    var providerName = ClientPlugins.GetContentConnectorName(contentManagementFolderItem.ConnectorID);
                    if (!string.IsNullOrEmpty(providerName))
                    {
                        assetDetails.Add(new AssetSpecificDetails(12, Shared.ProviderName, providerName));
                    }
                }
                else if (storageItem is ContentManagementFileItem contentManagementFileItem)
                {
                    if (!string.IsNullOrEmpty(contentManagementFileItem.CheckedOutBy))
                    {
                        assetDetails.Add(new AssetSpecificDetails(1, Shared.CheckedOutBy, contentManagementFileItem.CheckedOutBy));
                    }

                    if (!string.IsNullOrEmpty(contentManagementFileItem.CheckInComment))
                    {
                        assetDetails.Add(new AssetSpecificDetails(2, Shared.CheckinComment, contentManagementFileItem.CheckInComment));
                    }

                    if (!string.IsNullOrEmpty(contentManagementFileItem.FileURL))
                    {
                        // The URL row is marked as a hyperlink only when the item says its URL is
                        // navigable, whereas the thumbnail URL below is always marked as one.
                        assetDetails.Add(new AssetSpecificDetails(2, Shared.FileUrl, contentManagementFileItem.FileURL)
                        {
                            IsHyperlink = contentManagementFileItem.IsFileURLNavigable,
                        });
                    }

                    if (!string.IsNullOrEmpty(contentManagementFileItem.ThumbnailURL))
                    {
                        assetDetails.Add(new AssetSpecificDetails(3, Shared.ThumbnailUrl, contentManagementFileItem.ThumbnailURL)
                        {
                            IsHyperlink = true,
                        });
                    }

                    // IsPubliclyAccessible is nullable: null means no Public row, otherwise its
                    // value is shown.
                    if (contentManagementFileItem.IsPubliclyAccessible != null)
                    {
                        assetDetails.Add(new AssetSpecificDetails(9, Shared.Public, contentManagementFileItem.IsPubliclyAccessible.Value));
                    }

                    if (!string.IsNullOrEmpty(contentManagementFileItem.DomainName))
                    {
                        assetDetails.Add(new AssetSpecificDetails(10, Shared.DomainName, contentManagementFileItem.DomainName));
                    }

                    var pluginName = ClientPlugins.GetPluginDisplayName(contentManagementFileItem.ConnectorID);
                    if (!string.IsNullOrEmpty(pluginName))
                    {
                        assetDetails.Add(new AssetSpecificDetails(11, Shared.ProviderType, pluginName));
                    }

                    var providerName = ClientPlugins.GetContentConnectorName(contentManagementFileItem.ConnectorID);
                    if (!string.IsNullOrEmpty(providerName))
                    {
                        assetDetails.Add(new AssetSpecificDetails(12, Shared.ProviderName, providerName));
                    }

                    // External metadata entries are ordered by key and numbered from 13 upward, so
                    // they keep key order after the final sort. Example: keys b and a become a at
                    // 13 and b at 14.
                    if (contentManagementFileItem.ExternalMetaData != null && contentManagementFileItem.ExternalMetaData.Any())
                    {
                        var sortedKeys = contentManagementFileItem.ExternalMetaData.OrderBy(metaDataItem => metaDataItem.Key);
                        var priority = 13;
                        foreach (var sortedKey in sortedKeys)
                        {
                            assetDetails.Add(new AssetSpecificDetails(priority++, sortedKey.Key, sortedKey.Value));
                        }
                    }
                }

                // Sorts here, so callers receive rows already ordered by Order without sorting
                // again.
                CollectionViewHelper.ApplySorting(assetDetails, "Order", ListSortDirection.Ascending);

                return assetDetails;
            }
            catch (Exception exception)
            {
                throw HelperPelneRexException.FailedToGetTheAssetDetailsForTheStorageItemProvided(exception);
            }
        }

        /// <summary>
        /// Adds rows for selection rules, analysis panels, export templates and smart assets,
        /// tested in that order with the first match winning; any other object yields an empty
        /// collection. Rows use orders 1 to 3, so after merging with storage rows they sit after ID
        /// and name and before metadata and audit rows. The result is not sorted here.
        /// </summary>
        public static ObservableCollection<AssetSpecificDetails> GetDetailsForSerializorObject(ISerializor serializorObject)
        {
            try
            {
                var details = new ObservableCollection<AssetSpecificDetails>();

                if (serializorObject is SelectionRule selectionRule)
                {
                    // Rows appear only when a resolution level is set, and the database row also
                    // needs that level's source database.
                    if (selectionRule.ResolutionLevel != null)
                    {
                        details.Add(new AssetSpecificDetails(1, Shared.ResolutionLevel, selectionRule.ResolutionLevel.Name));

                        if (selectionRule.ResolutionLevel.SourceDatabase != null)
                        {
                            details.Add(new AssetSpecificDetails(2, Shared.TargetDatabase, selectionRule.ResolutionLevel.SourceDatabase.Name));
                        }
                    }
                }
                else if (serializorObject is IAnalysisPanel analysisPanel)
                {
                    if (analysisPanel.ResolutionLevel != null)
                    {
                        details.Add(new AssetSpecificDetails(1, Shared.ResolutionLevel, analysisPanel.ResolutionLevel.Name));

                        if (analysisPanel.ResolutionLevel.SourceDatabase != null)
                        {
                            details.Add(new AssetSpecificDetails(2, Shared.TargetDatabase, analysisPanel.ResolutionLevel.SourceDatabase.Name));
                        }
                    }
                }
                else if (serializorObject is ExportTemplate exportTemplate)
                {
                    // For export templates the database row depends on Resolution being set,
                    // although the database is read from the template itself and not from the
                    // resolution.
                    if (exportTemplate.Resolution != null)
                    {
                        details.Add(new AssetSpecificDetails(1, Shared.ResolutionLevel, exportTemplate.Resolution.Name));

                        if (exportTemplate.SourceDatabase != null)
                        {
                            details.Add(new AssetSpecificDetails(2, Shared.TargetDatabase, exportTemplate.SourceDatabase.Name));
                        }
                    }

                    // Export templates always get the PII row, as Yes or No.
                    details.Add(new AssetSpecificDetails(3, "Contains PII columns", exportTemplate.ContainsPIIFields ? Shared.Yes : Shared.No));
                }
                else if (serializorObject is ISmartAsset smartAsset)
                {
                    // For smart assets, list which content types it supports (if any).
                    var supports = new List<string>();
                    if (smartAsset.IsOutboundRealtimeEnabled)
                    {
                        supports.Add("Outbound realtime");
                    }
                    if (smartAsset.IsOutboundNonRealtimeEnabled)
                    {
                        supports.Add("Batch outbound");
                    }
                    if (smartAsset.IsRealtimeDynamicEnabled)
                    {
                        supports.Add("Inbound realtime");
                    }
                    // No supported content types means no row. Otherwise the names, in the order
                    // they were checked above, are passed to UIHelper.GetAsLine to form one value.
                    if (supports.Any())
                    {
                        details.Add(new AssetSpecificDetails(1, "Supports", UIHelper.GetAsLine(supports)));
                    }
                }

                return details;
            }
            catch (Exception exception)
            {
                // Wraps failures with the factory for serializor objects, so the caller sees a
                // HelperPelneRexException.
                throw HelperPelneRexException.FailedToGetTheDetailsForTheSerailizorObjectProvided(exception);
            }
        }
    }
}
