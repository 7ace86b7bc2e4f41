/*
 * Designs and displays a word cloud analysis panel by turning the counts from an asynchronous job
 * into words drawn by the cloud control. A refresh runs in order: CanRefresh gates it,
 * OnBeforeAsyncRefreshStarted clears old output and records the panel's filter,
 * GetAysncRefreshJobDefinition describes the job, and ApplyAsyncResults fills Words and pushes the
 * panel's colors to the control. The last applied results are kept so they can be copied to the
 * clipboard as tab-separated text. Two routed commands add and remove entries in the panel's word
 * exclusion list.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Analysis.WordCloud;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Analysis;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace PelneRex.Resonance.Analysis
{
    using Shared = global::PelneRex.Plugins.Globalization.Shared;
    /// <summary>
    /// Interaction logic for WordCloudPanelDesigner.xaml
    /// </summary>
    [ResonancePlugin("8202d9bc-3385-415e-8663-00c6cfc853a7",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.WordCloud",
        Description = "Visualize an attribute's values such that the size of each value indicates its frequency",
        IsAdministrationRequired = false,
        Type = "AnalysisPanelDesigner",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Analysis/WordCloudPanelDesigner.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Analysis.WordCloudAnalysisPanel, PelneRex.Resonance.Common",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/clouds_64.png")]
    public partial class WordCloudPanelDesigner : AnalysisPanelDesigner
    {
        #region Fields

        /// <summary>
        /// Holds the most recently applied job results, which the clipboard members read and
        /// ClearResults resets to null.
        /// </summary>
        private WordCountResults? _lastResults;
        private bool _hasExecuted;
        private ObservableCollection<IWord> _words;
        private List<HeatMapInfo> _colorRanges;
        private IDatabaseRule? _latestFilter;

        #endregion

        #region Constructors

        public WordCloudPanelDesigner()
        {
            InitializeComponent();

            Icon = "pack://application:,,,/PelneRex.Client;component/images/clouds_64.png";
            // The same list instance is handed to the resource converter below, so both see the
            // same named color pairs. CreateNewObjectInstance reads entry 1 by position, so
            // reordering this list changes the default colors of new panels.
            this.ColorRanges = new List<HeatMapInfo>()
            {
                new HeatMapInfo() {Name = Shared.YellowToRed, StartColor = Colors.Yellow, EndColor = Colors.Red},
                new HeatMapInfo() {Name = Shared.BlueToRed, StartColor = Colors.Blue, EndColor = Colors.Red},
                new HeatMapInfo() { Name = Shared.BlueToYellow, StartColor = Colors.Yellow, EndColor = Colors.Blue },
                new HeatMapInfo() { Name = Shared.Bluescale, StartColor = Colors.LightBlue, EndColor = Colors.DarkBlue},
                new HeatMapInfo() { Name = Shared.Redscale, StartColor = Colors.LightCoral, EndColor = Colors.DarkRed },
                new HeatMapInfo() { Name = Shared.Greenscale, StartColor = Colors.LightGreen, EndColor = Colors.DarkGreen },
                new HeatMapInfo() { Name = Shared.Grayscale, StartColor = Colors.LightGray, EndColor = Colors.Black }

            };

            // initialize converter
            HeatMapBindingConverter converter = this.Resources["HeatMapBindingConverter"] as HeatMapBindingConverter;
            // The resource may be absent or of another type, and the as-cast then gives null,
            // which leaves the converter without heat maps.
            if (converter != null)
            {
                converter.HeatMaps = this.ColorRanges;
            }

            this.Words = new ObservableCollection<IWord>();

            // The backing field is already false, so this assignment raises no change
            // notification.
            this.HasExecuted = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Notifies only on an actual change, so assigning the same value again raises nothing.
        /// </summary>
        public bool HasExecuted { get => _hasExecuted;
            set
            {
                if (_hasExecuted != value)
                {
                    _hasExecuted = value;
                    RaisePropertyChanged(nameof(HasExecuted));
                }
            }
        }

        /// <summary>
        /// Always reports true, and any value assigned to it is discarded.
        /// </summary>
        public bool IsHeatMapEnabled {
            get { return true; }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the Words.
        /// </summary>
        public ObservableCollection<IWord> Words
        {
            get { return _words; }
            set
            {
                // Compares references, so assigning a different instance notifies even if its
                // contents match. In-place Clear and Add calls don't pass through this setter and
                // rely on the collection's own notifications.
                if (_words != value)
                {
                    _words = value;
                    RaisePropertyChanged(nameof(this.Words));
                }
            }
        }

        public WordCloudAnalysisPanel? AttachedPanel
        {
            get
            {
                // Null when no widget is attached or when the widget is of another type.
                return this.Widget as WordCloudAnalysisPanel;
            }
        }

        public List<HeatMapInfo> ColorRanges {
            get => _colorRanges;
            set {
                if(_colorRanges != value)
                {
                    this._colorRanges = value;
                    RaisePropertyChanged(nameof(ColorRanges));
                }
            }
        }

        public IDatabaseRule? LatestFilter {
            get => _latestFilter;
            set {
                if (_latestFilter != value)
                {
                    _latestFilter = value;
                    RaisePropertyChanged(nameof(LatestFilter));
                }
            }
        }

        #endregion

        public override ISerializor CreateNewObjectInstance()
        {
            // Index 1 is the blue-to-red pair built in the constructor, so a new panel stores blue
            // and red as its color strings.
            return new WordCloudAnalysisPanel
            {
                ColorRangeStartColor = UIHelper.GetStringFromColor(this.ColorRanges[1].StartColor),
                ColorRangeEndColor = UIHelper.GetStringFromColor(this.ColorRanges[1].EndColor),
            };
        }

        public override string DesignerResourceDictionarySource => "pack://application:,,,/PelneRex.Client;component/Analysis/WordCloudPanelResources.xaml";

        public override string DisplayName => Shared.WordCloud;

        public override Type ObjectType => typeof(WordCloudAnalysisPanel);

        protected override void OnWidgetPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                if (this.AttachedPanel != null)
                {
                    // Only the two color properties are forwarded to the cloud control as parsed
                    // colors, and other property changes are left to the base handler.
                    if (e.PropertyName == nameof(this.AttachedPanel.ColorRangeStartColor))
                    {
                        this.WordCloudControl.StartColor = UIHelper.GetColorFromString(this.AttachedPanel.ColorRangeStartColor);
                    }
                    else if (e.PropertyName == nameof(this.AttachedPanel.ColorRangeEndColor))
                    {
                        this.WordCloudControl.EndColor = UIHelper.GetColorFromString(this.AttachedPanel.ColorRangeEndColor);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the base handler or from color parsing is reported through
                // the UI handler and not rethrown out of the property-change event.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public override void OnBeforeAsyncRefreshStarted(IClientJobDefinition jobDefinition, string? parameter = null)
        {
            // ClearResults sets LatestFilter to null, so the panel's filter must be captured after
            // it or it would be wiped.
            this.ClearResults();
            this.LatestFilter = this.AttachedPanel!.Filter;
        }

        public override bool CanRefresh(string? parameter = null)
        {
            // Requires a valid panel with an attribute, plus a source that matches its kind: a
            // resolution level for a non-DocumentDB panel, or a DocDB definition for a DocumentDB
            // panel. For example, a DocumentDB panel that has a resolution level but no DocDB
            // definition can't refresh.
            return this.AttachedPanel?.IsValid == true &&
                (((this.AttachedPanel.IsDocumentDBPanel == false && this.AttachedPanel.ResolutionLevel != null) ||
                  (this.AttachedPanel.IsDocumentDBPanel == true && this.AttachedPanel.DocDBDefinition != null)) &&
                 this.AttachedPanel.Attribute != null);
        }

        public override IClientJobDefinition GetAysncRefreshJobDefinition(string? parameter = null)
        {
            // Packages the attached panel into the job, naming it by formatting the panel name
            // into the localized count name.
            return new AnalysisPanelJobDefinition
            {
                Name = string.Format(Shared.CountName, this.AttachedPanel!.Name),
                Description = Shared.GeneratesWordCloudCounts,
                AnalysisPanel = this.AttachedPanel,
            };
        }

        public override bool ApplyAsyncResults(ClientJobSummary jobSummary, IClientJobResults results, string? parameter = null)
        {
            // Only a completed job carrying WordCountResults is applied. Any other status or
            // result type returns false and leaves the current words and stored results untouched.
            if (jobSummary.Status == ClientJobStatus.Completed)
            {
                if (results is WordCountResults resultItems)
                {

                    // Set even when the result list is empty, so the panel counts as executed
                    // after any completed run that returns word counts.
                    this.HasExecuted = true;

                    // The results contain the word and number of occurrences in the data table.
                    this.Words.Clear();
                    // A null or empty result list leaves Words empty after the clear.
                    if (resultItems.Results?.Any() == true)
                    {
                        foreach (var wordResult in resultItems.Results)
                        {
                            // Each result becomes a Word holding its text and count. For example,
                            // a result with Word "rain" and WordCount 4 yields text "rain" with 4
                            // occurrences.
                            Words.Add(new Word(wordResult.Word, wordResult.WordCount));
                        }
                    }

                    this.WordCloudControl.StartColor = UIHelper.GetColorFromString(this.AttachedPanel.ColorRangeStartColor);
                    this.WordCloudControl.EndColor = UIHelper.GetColorFromString(this.AttachedPanel.ColorRangeEndColor);
                    // Requests a redraw explicitly once the words and both colors have changed.
                    this.WordCloudControl.InvalidateVisual();

                    // Stored only on success, so a clipboard copy matches the words now shown.
                    this._lastResults = resultItems;
                    return true;
                }
            }

            return false;
        }

        public override void ClearResults(string? parameter = null)
        {
            // Clears the stored results, the filter and the words together, then redraws. The
            // LatestFilter setter notifies only if a filter was set.
            this._lastResults = null;
            this.LatestFilter = null;
            this.Words.Clear();
            this.WordCloudControl.InvalidateVisual();
        }

        protected override bool CanCopyResultsToClipboard()
        {
            try
            {
                // Copying is offered only when results exist and contain at least one entry. A
                // null at either level gives false.
                if (_lastResults?.Results?.Any() == true)
                {
                    return true;
                }

                return false;
            }
            catch(Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                return false;
            }
        }

        protected override bool CopyResultsToClipboard()
        {
            try
            {
                var sb = new StringBuilder(128);
                sb.Append("Word\tCount");

                // The null-forgiving access relies on results having been applied, which
                // CanCopyResultsToClipboard checks. Rows are sorted by count, largest first.
                var results = this._lastResults!.Results.OrderByDescending(wordResult => wordResult.WordCount);
                foreach (var result in results)
                {
                    // Each row starts with a line break, so the text ends without a trailing
                    // newline. For example, results ("a", 3) and ("b", 5) give the header line,
                    // then "b\t5", then "a\t3".
                    sb.AppendLine();
                    sb.AppendFormat("{0}\t{1}", result.Word, result.WordCount);
                }

                // Exceptions here or in the loop above are caught below, reported, and turned into
                // a false return.
                Clipboard.SetText(sb.ToString());

                UIHelper.SetStatusBarText(Shared.WordCloudDataCopiedToClipboard);
                return true;
            }
            catch (Exception e)
            {
                AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
                return false;
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // AddNewItem is always enabled, and RemoveItem is enabled only when its parameter
                // is an exclusion. Any other command keeps the routed default of not executable.
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RemoveItem && e.Parameter is WordCloudExclusion)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    if (this.AttachedPanel?.WordExclusions != null)
                    {
                        // Starts from the base text. While any existing exclusion matches it
                        // ignoring case, the loop switches to the numbered format text with the
                        // next counter value and rescans the whole list. For example, if "word"
                        // and the text formatted with 2 both exist, the loop ends on the text
                        // formatted with 3.
                        var wordExclusionText = "word";

                        bool isUnique;
                        int dup = 2;
                        do
                        {
                            isUnique = true;
                            foreach (var existingWordExclusion in AttachedPanel.WordExclusions)
                            {
                                var attributeInfo = existingWordExclusion.Exclusion;
                                // Null or empty exclusion entries are skipped, so they never block
                                // a candidate name.
                                if (!string.IsNullOrEmpty(attributeInfo) && string.Equals(attributeInfo, wordExclusionText, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    isUnique = false;
                                    wordExclusionText = string.Format(Shared.WordWithFormat, dup);
                                    dup++;
                                    break;
                                }
                            }
                        } while (isUnique == false);

                        var newWordExclusion = new WordCloudExclusion() { Exclusion = wordExclusionText };
                        AttachedPanel.WordExclusions.Add(newWordExclusion);
                        // The new entry is added to the panel's list and then selected through the
                        // helper.
                        CollectionViewHelper.SelectItem(AttachedPanel.WordExclusions, newWordExclusion);
                    }
                }
                else if(e.Command == ResonanceCommands.RemoveItem)
                {
                    // The direct cast assumes the parameter type that CanExecute requires. The
                    // entry is removed only if it is still in the panel's list, so an item no
                    // longer there is ignored.
                    var removeItem = (WordCloudExclusion)e.Parameter;
                    if (this.AttachedPanel?.WordExclusions?.Contains(removeItem) == true)
                    {
                        this.AttachedPanel.WordExclusions.Remove(removeItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other handlers, failures are reported through the UI exception handler
                // instead of propagating out of the command.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
