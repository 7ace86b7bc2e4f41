using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.DatabaseAccess;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// Runs reads, writes and maintenance against one document definition's collections, and also
    /// serves as a database access trace.
    /// </summary>
    public interface IExecutionContext : IDatabaseAccessTrace, IDatabaseCatalogItem
    {
        /// <summary>
        /// Returns whether a tidy-up operation should be performed at the end of execution. This
        /// executes a query against the database to find 0-sized collections and remove them, to
        /// avoid issues when the user renames or copies definitions.
        /// </summary>
        bool IsTidyUpRequired { get; }

        /// <summary>
        /// Binds the context to a connector and a definition; the other members act on the
        /// definition given here.
        /// </summary>
        void Initialize(IDocumentDatabaseConnector connector, IDocumentDefinition definition);

        Dictionary<string, object> ConfigurationValues { get; set; }
        void AddFilterRule(DocumentDatabaseDecision rule);
        void AddFilterExclusionRule(DocumentDatabaseDecision rule);
        /// <summary>
        /// Count of documents matching the filter and exclusion rules added so far.
        /// </summary>
        Int64 GetCount();
        /// <summary>
        /// Overload that takes whether the count has to be consistent.
        /// </summary>
        Int64 GetCount(bool ensureConsistency);
        /// <summary>
        /// Counts against the given decision instead.
        /// </summary>
        Int64 GetCount(DocumentDatabaseDecision decision);
        List<GroupByCountResult> GetGroupByCount(GroupByOptions options);
        List<WordCountResultItem> GetWordCount(AttributeParameter parameter, List<string> exclusionWords,int wordLimit);
        Int64 SetElements(DocumentElementList setList);
        Int64 PushDocument(string entryName, DocumentElementList doc);
        Int64 PushDocument(Guid entryID, DocumentElementList doc);
        Int64 PullDocument(string entryName, DocumentDatabaseDecision pullFilter);
        Int64 PullDocument(Guid entryID, DocumentDatabaseDecision pullFilter);
        Int64 PushDocumentFromSourceCollection(string sourceCollectionName, DocumentDatabaseDecision sourceFilter, string targetEntryName, DocumentDatabaseDecision joinFilter, DocumentElementList pushDoc, string targetKeyName);
        /// <summary>
        /// This insert method can be used to bulk insert elements that do not get tidied up.
        /// </summary>
        /// <param name="collectionName">Name of the Master Data Table to insert into. It will be created if it doesn't already exist.</param>
        /// <param name="elements">Elements to insert</param>
        void InsertIntoCollection(string collectionName, List<DocumentElementList> elements);
        /// <summary>
        /// This insert method can be used to bulk insert elements that do not get tidied up.
        /// </summary>
        /// <param name="collectionName">Name of the Master Data Table to insert into. It will be created if it doesn't already exist.</param>
        /// <param name="elements">Elements to insert</param>
        /// <param name="documentKeyName">Key Name to insert into. It will be created if it doesn't already exist.</param>
        void InsertIntoCollection(string collectionName, List<DocumentElementList> elements, string documentKeyName);
        /// <summary>
        /// Returns the number of documents deleted, as a 64-bit count.
        /// </summary>
        Int64 DeleteManyDocuments();
        /// <summary>
        /// Pushes a document under the entry, keyed by the dedupe and unique key names;
        /// selectedField applies only when addSelectedField is set.
        /// </summary>
        DedupeResult DedupeAndPushDocument(Guid entryID, DocumentElementList doc, string dedupeKeyName, string uniquekeyName, bool addSelectedField, string selectedField);
        Int64 PerformBulkInsert(string collectionName, List<DocumentElementList> updates);
        Int64 PerformBulkInsert(Guid entryID, List<DocumentElementList> updates);
        IDocumentDatabaseReader GetReader(string opsConnection, DataReaderOptions options);
        /// <summary>
        /// Reads at most maxRows rows; each inner list holds one row's attributes.
        /// </summary>
        List<List<DataReaderAttribute>> ReadAllRows(string opsConnection, DataReaderOptions options, int maxRows);
        /// <summary>
        /// Reads every row (no row limit).
        /// </summary>
        List<List<DataReaderAttribute>> ReadAllRows(string opsConnection, DataReaderOptions options) => ReadAllRows(opsConnection, options, int.MaxValue);
        List<DocDBSampleResult> ApplySampleDefinitions(DocDBSampleDefinitions sampleDefinitions, DocumentElementList elements);
        Int64 InsertIntoOfferHistory(int channelExecutionID, int audienceID, AttributeParameter uniqueKey, List<AttributeParameter> attributes, List<AttributeConstant> constants, string collectionName, DocumentElementList metadataUpdates, IAttribute addressKey);
        List<DataReaderAttribute> GetValuesOnKey(string key, List<AttributeParameter> attributes);
        void Clear();
        /// <summary>
        /// Inserts the document when none matches; a null timeToLive passes no expiry.
        /// </summary>
        void UpdateOneWithUpsert(DocumentUpdateItem updates, int? timeToLive);
        void UpdateManyWithUpsert(string collectionName, List<DocumentUpdateItem> updates);
        void UpdateManyWithUpsert(Guid entryID, List<DocumentUpdateItem> updates);
        /// <summary>
        /// Adds incrValue to the attribute on the keyed document, creating it if absent.
        /// </summary>
        Int64 IncrementOneWithUpsert(string key, AttributeParameter attribute, Int64 incrValue, int? timeToLive);
        string GetOneJsonDoc(DocumentDatabaseDecision rule);
        void DeleteOne(string key);
        /// <summary>
        /// Removes empty collections; see IsTidyUpRequired.
        /// </summary>
        void TidyUp();
        void DropCollection(string collectionName);
        /// <summary>
        /// Works out a date periodLength periods of periodType before or after value, as isBefore
        /// says.
        /// </summary>
        DateTime GetDateLimitValue(DateTime value, int periodLength, DateTimePeriod periodType, bool isBefore);
        AnalyzeResults ExecuteAnalyzeDefinition(AnalyzeDefinition analyzeDefinition, int resultsSize);
    }
}
