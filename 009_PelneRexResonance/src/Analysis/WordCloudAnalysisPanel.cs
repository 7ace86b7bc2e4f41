/*
 * Holds a word cloud panel's serialised settings, each property raising a change notification when
 * set. ExecuteAnalysis rejects document databases, gathers the non-empty exclusion words and asks
 * the connection's query generator for a word count query capped at WordLimit. It turns each
 * returned row into a word and its count, raises OnClientJobResultsUpdate with the results, and
 * then returns the same object.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.Analysis
{
    /// <summary>
    /// The word cloud analysis panel: the most frequent words of an attribute's values at a
    /// resolution level, within an optional filter, leaving out the exclusion words. The query
    /// generator's word count analysis reads them; the designer draws them from the start colour to
    /// the end colour of the panel's colour range.
    /// </summary>
    public class WordCloudAnalysisPanel : Widget, IAnalysisPanel
    {
        /// <summary>The number of words a cloud shows at most.</summary>
        public const int WordLimit = 100;

        private bool _isDocumentDBPanel;
        /// <summary>
        /// Initialised with null!, so this holds no value until it is set or deserialised, and
        /// ExecuteAnalysis passes it on without checking.
        /// </summary>
        private ResolutionLevel _resolutionLevel = null!;
        private DocumentDatabaseDefinition _docDBDefinition = null!;
        private IAttribute? _attribute;
        private IDatabaseRule? _filter;
        private string _colorRangeStartColor = string.Empty;
        private string _colorRangeEndColor = string.Empty;
        /// <summary>
        /// Starts out empty instead of null, so ExecuteAnalysis can always enumerate it.
        /// </summary>
        private ObservableCollection<WordCloudExclusion> _wordExclusions = new ObservableCollection<WordCloudExclusion>();

        [SerializorProperty("dDB")]
        public bool IsDocumentDBPanel
        {
            get { return _isDocumentDBPanel; }
            set { _isDocumentDBPanel = value; RaisePropertyChanged(nameof(IsDocumentDBPanel)); }
        }

        [SerializorProperty("rl")]
        public ResolutionLevel ResolutionLevel
        {
            get { return _resolutionLevel; }
            set { _resolutionLevel = value; RaisePropertyChanged(nameof(ResolutionLevel)); }
        }

        [SerializorProperty("doc")]
        public DocumentDatabaseDefinition DocDBDefinition
        {
            get { return _docDBDefinition; }
            set { _docDBDefinition = value; RaisePropertyChanged(nameof(DocDBDefinition)); }
        }

        /// <summary>The attribute whose values are split into words.</summary>
        [SerializorProperty("a")]
        public IAttribute? Attribute
        {
            get { return _attribute; }
            set { _attribute = value; RaisePropertyChanged(nameof(Attribute)); }
        }

        [SerializorProperty("f")]
        public IDatabaseRule? Filter
        {
            get { return _filter; }
            set { _filter = value; RaisePropertyChanged(nameof(Filter)); }
        }

        [SerializorProperty("csc")]
        public string ColorRangeStartColor
        {
            get { return _colorRangeStartColor; }
            set { _colorRangeStartColor = value; RaisePropertyChanged(nameof(ColorRangeStartColor)); }
        }

        [SerializorProperty("cec")]
        public string ColorRangeEndColor
        {
            get { return _colorRangeEndColor; }
            set { _colorRangeEndColor = value; RaisePropertyChanged(nameof(ColorRangeEndColor)); }
        }

        [SerializorProperty("wEx")]
        public ObservableCollection<WordCloudExclusion> WordExclusions
        {
            get { return _wordExclusions; }
            // Assigning null stores a new empty collection, which keeps the never-null rule for
            // ExecuteAnalysis.
            set { _wordExclusions = value ?? new ObservableCollection<WordCloudExclusion>(); RaisePropertyChanged(nameof(WordExclusions)); }
        }

        public event EventHandler<ClientJobResultsUpdateEventArgs>? OnClientJobResultsUpdate;

        protected override string GetCurrentDefaultTitle()
        {
            return "Word Cloud";
        }

        /// <summary>
        /// Counts the words on the job's database; a document database has no word count analysis.
        /// </summary>
        public IClientJobResults ExecuteAnalysis(DatabaseConnectionDetails connectionDetails)
        {
            var databaseObjects = connectionDetails.DatabaseObjects;
            // Either the panel's own flag or a connection in document database mode rejects the
            // run before any query is built.
            if (IsDocumentDBPanel || databaseObjects.IsDocumentDatabaseMode)
            {
                throw QueryComponentUserException.ThisDatabaseDoesCurrentlySupportWordCountAnalysis();
            }

            // Exclusions "the", "", null and "and" become the list the, and.
            var exclusionWords = WordExclusions.Select(exclusion => exclusion.Exclusion).Where(word => !string.IsNullOrEmpty(word)).ToList();
            // With no Filter, the null-forgiving operator passes a null selection rule to the
            // query generator. Attribute is passed without a check as well.
            var queries = databaseObjects.QueryGenerator.GetQueryStrings_WordCountAnalysis(ResolutionLevel, Attribute!, exclusionWords, Filter?.GetSelectionRule()!, WordLimit);
            var table = databaseObjects.DatabaseAccess.GetDatatable(queries);

            var results = new WordCountResults();
            foreach (DataRow row in table.Rows)
            {
                // Column 0 holds the word and column 1 its count. A null word becomes an empty
                // string, and Convert.ToInt32 throws on a count that cannot be converted.
                results.Results.Add(new WordCountResult { Word = Convert.ToString(row[0]) ?? string.Empty, WordCount = Convert.ToInt32(row[1]) });
            }

            // Subscribers get the same results object that is returned, before ExecuteAnalysis
            // returns it.
            OnClientJobResultsUpdate?.Invoke(this, new ClientJobResultsUpdateEventArgs(results));
            return results;
        }
    }
}
