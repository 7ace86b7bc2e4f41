/*
 * Describes a standard selection rule widget whose constructor presets its display flags and turns
 * on the attached object and file options. ApplyConfiguration copies the shared display settings
 * and the attached object from another selection rule widget. ResolutionLevels and
 * CommonDatabaseTables are change-notifying properties with no serialization key, and
 * ApplyConfiguration does not copy them.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class SelectionRuleWidget : Widget
    {
        private ResolutionLevels _resolutionLevels;
        private List<DatabaseTable> _commonDatabaseTables;

        public SelectionRuleWidget()
        {
            // Unlike the localized titles of the other widgets here, this title and the subtype
            // name are fixed English strings.
            this.DefaultTitle = "Selection Rule";
            this.IsTitleVisible = false;
            this.WidgetSize = WidgetSize.Normal;
            this.IsNameHeaderVisible = true;
            this.IsUsingAttachedObject = true;
            this.AreFileOptionsVisible = true;
            this.IsEditModeSupported = true;
        }

        public override string SubTypeName
        {
            get
            {
                return "Standard Selection Rule";
            }
        }

        protected override string GetCurrentDefaultTitle()
        {
            return "Standard Selection Rule";
        }

        public override void ApplyConfiguration(IWidget widget)
        {
            // Input of any other widget type leaves this widget unchanged.
            if (widget is SelectionRuleWidget notebookWidget)
            {
                Title = notebookWidget.Title;
                UseDefaultTitle = notebookWidget.UseDefaultTitle;
                WidgetSize = notebookWidget.WidgetSize;
                IsTitleVisible = notebookWidget.IsTitleVisible;
                IsNameHeaderVisible = notebookWidget.IsNameHeaderVisible;
                IsUsingAttachedObject = notebookWidget.IsUsingAttachedObject;
                AreFileOptionsVisible = notebookWidget.AreFileOptionsVisible;
                AttachedObject = notebookWidget.AttachedObject;
            }
        }

        public ResolutionLevels ResolutionLevels
        {
            get
            {
                return _resolutionLevels;
            }
            set
            {
                if (_resolutionLevels == value)
                {
                    return;
                }

                _resolutionLevels = value;
                RaisePropertyChanged(nameof(ResolutionLevels));
            }
        }

        public List<DatabaseTable> CommonDatabaseTables
        {
            get
            {
                return _commonDatabaseTables;
            }
            set
            {
                // Equality is by reference, so assigning the same list again after editing it
                // raises no notice. Assign a new list to signal a change.
                if (_commonDatabaseTables == value)
                {
                    return;
                }

                _commonDatabaseTables = value;
                RaisePropertyChanged(nameof(CommonDatabaseTables));
            }
        }
    }
}
