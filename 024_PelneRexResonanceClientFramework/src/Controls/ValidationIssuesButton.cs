using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A designer's validation button: it shows how many validation issues the item in its
    /// DataContext (an IValidation) has, and lists them in a popup below it when clicked. With
    /// IsUpdatedDynamically the count follows every property change of the item; otherwise it is
    /// read again on Update() and on each click.
    /// </summary>
    public class ValidationIssuesButton : Button
    {
        public static readonly DependencyProperty IsUpdatedDynamicallyProperty = DependencyProperty.Register(
            "IsUpdatedDynamically",
            typeof(bool),
            typeof(ValidationIssuesButton),
            new PropertyMetadata(false, OnIsUpdatedDynamicallyChanged));

        private static readonly DependencyPropertyKey IssuesPropertyKey = DependencyProperty.RegisterReadOnly(
            "Issues",
            typeof(List<string>),
            typeof(ValidationIssuesButton),
            new PropertyMetadata(new List<string>()));

        public static readonly DependencyProperty IssuesProperty = IssuesPropertyKey.DependencyProperty;

        private readonly ListBox _issuesListBox = new ListBox { MaxHeight = 300, MaxWidth = 500 };
        private readonly Popup _issuesPopup;
        private INotifyPropertyChanged? _observedItem;

        public ValidationIssuesButton()
        {
            this._issuesPopup = new Popup
            {
                Child = this._issuesListBox,
                PlacementTarget = this,
                Placement = PlacementMode.Bottom,
                StaysOpen = false,
            };
            this.DataContextChanged += this.OnDataContextChanged;
            this.Update();
        }

        /// <summary>
        /// Whether the issues are read again on every property change of the item.
        /// </summary>
        public bool IsUpdatedDynamically
        {
            get { return (bool)GetValue(IsUpdatedDynamicallyProperty); }
            set { SetValue(IsUpdatedDynamicallyProperty, value); }
        }

        /// <summary>
        /// The issues read at the last update (empty when the item is valid or is no IValidation).
        /// </summary>
        public List<string> Issues
        {
            get { return (List<string>)GetValue(IssuesProperty); }
        }

        /// <summary>
        /// Reads the item's validation issues again and shows their count.
        /// </summary>
        public void Update()
        {
            var issues = (this.DataContext as IValidation)?.ValidationIssues ?? new List<string>();
            this.SetValue(IssuesPropertyKey, issues);
            this._issuesListBox.ItemsSource = issues;
            this.Content = issues.Count == 0
                ? "No validation issues"
                : issues.Count == 1 ? "1 validation issue" : issues.Count + " validation issues";
            this.ToolTip = issues.Count == 0 ? null : string.Join(Environment.NewLine, issues);
        }

        protected override void OnClick()
        {
            base.OnClick();
            this.Update();
            this._issuesPopup.IsOpen = this.Issues.Count > 0;
        }

        private static void OnIsUpdatedDynamicallyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ValidationIssuesButton button && (bool)e.NewValue)
            {
                button.Update();
            }
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this._observedItem != null)
            {
                this._observedItem.PropertyChanged -= this.OnItemPropertyChanged;
            }
            this._observedItem = e.NewValue as INotifyPropertyChanged;
            if (this._observedItem != null)
            {
                this._observedItem.PropertyChanged += this.OnItemPropertyChanged;
            }
            this.Update();
        }

        private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (this.IsUpdatedDynamically)
            {
                this.Update();
            }
        }
    }
}
