using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using PelneRex.Resonance.Process.ClientJobs;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A node of a database rule's tree (a decision rule's items or a selection rule's criteria),
    /// as the rule designers, the waterfall views and the tree behaviours use it.
    /// </summary>
    public interface IDatabaseRuleItemViewModel : INotifyPropertyChanged
    {
        string ItemName { get; }

        string ItemDescription { get; }

        bool IsSelected { get; set; }

        bool IsExpanded { get; set; }

        bool IsInEditMode { get; set; }

        bool IsBeingCut { get; set; }

        bool CanCut { get; }

        bool CanCopy { get; }

        bool CanDelete { get; }

        ObservableCollection<IDatabaseRuleItemViewModel> Children { get; }

        WaterfallCriterionResult WaterfallCriterionResult { get; set; }

        /// <summary>
        /// Expands this node and every node below it.
        /// </summary>
        void ExpandAll();

        /// <summary>
        /// Shows the count of each criterion of the subtree from the waterfall's results.
        /// </summary>
        void ApplyCriterionCounts(List<WaterfallCriterionResult> criterionCounts);

        /// <summary>
        /// Removes the counts from the subtree.
        /// </summary>
        void ClearCriterionCounts();

        /// <summary>
        /// Marks the counts of the subtree as pending.
        /// </summary>
        void ResetCriterionCounts();
    }
}
