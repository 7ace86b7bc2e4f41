using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PelneRex.Shared.TextBuilder;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A button that opens a popup in which the text of a TextBuilder (the TextBuilder property,
    /// else the DataContext when it is one) is edited; closing the popup writes the text back
    /// and raises TextBuilderClosed.
    /// </summary>
    public class TextBuilderButton : Button
    {
        public static readonly DependencyProperty TextBuilderProperty = DependencyProperty.Register(
            nameof(TextBuilder), typeof(TextBuilder), typeof(TextBuilderButton), new PropertyMetadata(null));

        private readonly Popup _popup;
        private readonly TextBox _textBox;

        public TextBuilderButton()
        {
            this.Content = "...";
            this._textBox = new TextBox { MinWidth = 200, AcceptsReturn = false };
            var okButton = new Button { Content = "OK", Margin = new Thickness(4, 0, 0, 0) };
            okButton.Click += (s, e) => this._popup!.IsOpen = false;
            var panel = new DockPanel { Margin = new Thickness(4) };
            DockPanel.SetDock(okButton, Dock.Right);
            panel.Children.Add(okButton);
            panel.Children.Add(this._textBox);
            this._popup = new Popup
            {
                PlacementTarget = this,
                Placement = PlacementMode.Bottom,
                StaysOpen = false,
                Child = new Border { Child = panel, Background = SystemColors.WindowBrush, BorderBrush = SystemColors.ActiveBorderBrush, BorderThickness = new Thickness(1) }
            };
            this._popup.Closed += this.OnPopupClosed;
        }

        /// <summary>Raised after the popup closes and the edited text has been written to the builder.</summary>
        public event EventHandler? TextBuilderClosed;

        public TextBuilder? TextBuilder
        {
            get { return (TextBuilder?)GetValue(TextBuilderProperty); }
            set { SetValue(TextBuilderProperty, value); }
        }

        private TextBuilder? EditedBuilder => this.TextBuilder ?? this.DataContext as TextBuilder;

        protected override void OnClick()
        {
            base.OnClick();
            this._textBox.Text = this.EditedBuilder?.Text ?? string.Empty;
            this._popup.IsOpen = true;
            this._textBox.Focus();
        }

        private void OnPopupClosed(object? sender, EventArgs e)
        {
            var builder = this.EditedBuilder;
            if (builder?.TextParts != null && builder.Text != this._textBox.Text)
            {
                // The edited text replaces the builder's parts with one literal part.
                builder.TextParts.Clear();
                if (!string.IsNullOrEmpty(this._textBox.Text))
                {
                    builder.TextParts.Add(new TextPartString { StringValue = this._textBox.Text });
                }
            }
            this.TextBuilderClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
