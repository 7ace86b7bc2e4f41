/*
 * Declares what an attribute offers to SQL generation and to value lists. This covers its table,
 * column names and data type, join lookup per resolution level, temporary-table and multi-table
 * SELECT and FROM syntax, copies, parameters, embedded rules and aggregates, and a set of
 * read-only capability flags. The SQL methods take an IQueryGenerator. The longer ones also take
 * preSamplerQueries and tidyUpQueries lists that the caller creates, so any statements an
 * attribute adds collect in the caller's lists. The value list is an observable collection, and
 * its load progress is tracked through ValueListLoadState and IsFullValueListLoaded.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Parameter;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Attribute
{
    public interface IAttribute : ISerializationCollectionItem, IWikiPageAssociation, IValidateDatabaseObjects, PelneRex.Shared.DatabaseAccess.IDatabaseObject
    {
        DatabaseTable DatabaseTable { get; }

        DatabaseTable DatasamplerTable(ResolutionLevel samplerResolution);

        /// <summary>
        /// Short form with no query lists or temporary-table filter; use the longer overload when
        /// statements may need to be added to the caller's lists.
        /// </summary>
        string DatabaseName(string alias, IQueryGenerator queryGenerator);

        string DatabaseName(
            string alias,
            IQueryGenerator queryGenerator,
            List<string> preSamplerQueries,
            List<string> tidyUpQueries,
            SelectionRule? tempTableFilter);

        string DatabaseColumnName { get; }

        string DatabaseColumnNameWithSpaces { get; }

        bool IsDatabaseColumnNameDerivedFromName { get; }

        DatabaseColumn GetAsNewColumn(IQueryGenerator queryGenerator, string tableName, string columnName);

        string DatabaseDataType(IQueryGenerator queryGenerator);

        /// <summary>
        /// Both values come back as out parameters, so every implementation must assign precision
        /// and scale on each path.
        /// </summary>
        void GetPrecisionAndScale(IQueryGenerator queryGenerator, out int precision, out int scale);

        ColumnDataType DataType { get; }

        ITableJoin? TableJoinOverride { get; set; }

        /// <summary>
        /// The result is nullable, so callers must handle a resolution level that has no join.
        /// </summary>
        ITableJoin? GetJoin(ResolutionLevel resolutionLevel, TableJoinList joins);

        ResolutionLevel DefaultResolution { get; }

        Database? SourceDatabase { get; }

        IAttribute Copy();

        int Length { get; }

        int GetNewColumnLength(IQueryGenerator queryGenerator);

        Guid AttributeStaticID { get; set; }

        /// <summary>
        /// Being an ObservableCollection, adding or removing values raises CollectionChanged for
        /// anything bound to it.
        /// </summary>
        ObservableCollection<ValueAttribute> ValueList { get; }

        void UpdateValues(List<ValueAttribute> updates, bool isFullValueListLoaded);

        void ClearValueCount();

        List<Type> SupportedCriterion();

        bool ValueListContainObject(object obj);

        /// <summary>
        /// Nullable result: callers must handle an object that matches no value in the list.
        /// </summary>
        ValueAttribute? GetValueAttribute(object obj);

        /// <summary>
        /// Returns Value Attribute based on a translation
        /// </summary>
        ValueAttribute? GetValueAttributeOnTranslation(string translation);

        void UpdateValueAttribute(ValueAttribute val);

        eValueListLoadState ValueListLoadState { set; get; }

        bool IsAuxExportDisabled { get; }

        bool IsAnonymousDB { get; }

        /// <summary>
        /// If this attribute is sampled into a temporary table during query generation, this will denote
        /// the name of the temporary table (and that temporary table will be torn down after query
        /// execution).
        /// </summary>
        DatabaseTable? PostExecutionDropTable { get; }

        ParameterList<IParameter> Parameters { get; }

        void MarkAsDelete();
        bool HasDirtyValues { get; set; }

        /// <summary>
        /// selectSyntax and fromSyntax are out parameters; the query lists and nullable filter
        /// follow the same convention as the longer DatabaseName overload.
        /// </summary>
        void GetTempTableCreationStrings(
            string parentAlias,
            string tempTableAlias,
            IQueryGenerator queryGenerator,
            ResolutionLevel parentResolution,
            bool isInQueryFunction,
            List<string> preSamplerQueries,
            List<string> tidyUpQueries,
            SelectionRule? tempTableFilter,
            out string selectSyntax,
            out string fromSyntax);

        void AddAdditionalJoins(IQueryGenerator queryGenerator, ActiveJoins activeJoins, string resolutionAlias);

        /// <summary>
        /// Unlike GetTempTableCreationStrings, this takes the parent alias together with the
        /// caller's ActiveJoins rather than a parent resolution level, and it returns SELECT and
        /// FROM text the same way.
        /// </summary>
        void GetMultipleTableSelectSyntax(
            string alias,
            string parentAlias,
            IQueryGenerator queryGenerator,
            ActiveJoins activeJoins,
            List<string> preSamplerQueries,
            List<string> tidyUpQueries,
            SelectionRule? tempTableFilter,
            bool isInQueryFunction,
            out string selectSyntax,
            out string fromSyntax);

        bool IsFullValueListLoaded { get; set; }

        bool IsAllowedWithinInContent { get; }

        bool IsTempTableCreationRequired { get; }

        bool IsSupportedInCharts { get; }

        bool HasMultipleTableReferences { get; }

        bool IsNumeric { get; }

        bool IsGetValueListSupported { get; }

        bool IsSupportedInDatabaseQueries { get; }

        bool IsSupportedInDataSampler { get; }

        bool IsSupportedInCAL { get; }

        bool IsDatabaseColumn { get; }

        bool IsPIIField { get; }

        bool IsSupportedInCellLists { get; }

        bool HasPredefinedValues { get; }

        List<SelectionRule> EmbeddedRules { get; }

        List<ValueAttribute> ReorderValueList(List<ValueAttribute> values);

        List<AttributeAggregate> GetEmbeddedAggregateAttributes(DatabaseTable table);

        void SwapTable(DatabaseTable oldTable, DatabaseTable newTable);
    }
}
