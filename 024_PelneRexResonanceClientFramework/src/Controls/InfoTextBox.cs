using PelneRex.Shared;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A TextBox with hint text in TextBoxInfo and a read-only HasText flag that a template can use
    /// to hide the hint once text is entered.
    /// </summary>
    public class InfoTextBox : TextBox
    {
        /// <summary>
        /// Text to display in text box
        /// </summary>
        public static readonly DependencyProperty TextBoxInfoProperty =
            DependencyProperty.Register(
            "TextBoxInfo",
            typeof(string),
            typeof(InfoTextBox),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// The key stays private, so only OnTextPropertyChanged can change HasText.
        /// </summary>
        private static readonly DependencyPropertyKey HasTextPropertyKey = DependencyProperty.RegisterReadOnly(
            "HasText",
            typeof(bool),
            typeof(InfoTextBox),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Flag to indicate whether the control has text
        /// </summary>
        public static readonly DependencyProperty HasTextProperty = HasTextPropertyKey.DependencyProperty;

        /// <summary>
        /// Sets the text vertical alignment
        /// </summary>
        public static readonly DependencyProperty InfoTextVerticalAlignmentProperty =
            DependencyProperty.Register(
            "InfoTextVerticalAlignment",
            typeof(VerticalAlignment),
            typeof(InfoTextBox),
            new UIPropertyMetadata(VerticalAlignment.Center, OnInfoTextVerticalAlignmentChanged));

        /// <summary>
        /// Sets the text wrapping
        /// </summary>
        public static readonly DependencyProperty InfoTextTextWrappingProperty =
            DependencyProperty.Register(
            "InfoTextTextWrapping",
            typeof(TextWrapping),
            typeof(InfoTextBox),
            new UIPropertyMetadata(TextWrapping.NoWrap));

        /// <summary>
        /// Sets the InfoTextMargin.
        /// </summary>
        public static readonly DependencyProperty InfoTextMarginProperty =
            DependencyProperty.Register(
            "InfoTextMargin",
            typeof(Thickness),
            typeof(InfoTextBox),
            new UIPropertyMetadata());

        /// <summary>
        /// The control takes its template from a default style keyed by the InfoTextBox type, so
        /// such a style must exist.
        /// </summary>
        static InfoTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(InfoTextBox), new FrameworkPropertyMetadata(typeof(InfoTextBox)));
            // Adds a change callback for Text on this type to keep HasText in step. AffectsMeasure
            // makes layout re-measure when the text changes.
            TextProperty.OverrideMetadata(typeof(InfoTextBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure, OnTextPropertyChanged));
        }

        /// <summary>
        /// Creates a instance of the InfoTextbox
        /// </summary>
        public InfoTextBox()
        {
            // Change callbacks do not run for a default value. This sets the margin that matches
            // the default Center alignment: 2 left and right, 0 top and bottom.
            SetCurrentValue(InfoTextMarginProperty, new Thickness(2, 0, 2, 0));
        }

        /// <summary>
        /// Gets or Sets the value for TextBoxInfoProperty which is a string
        /// </summary>
        public string TextBoxInfo
        {
            get
            {
                return (string)GetValue(TextBoxInfoProperty);
            }

            set
            {
                SetValue(TextBoxInfoProperty, value);
            }
        }

        /// <summary>
        /// Gets the value for HasTextPropertyKey which is a boolean
        /// </summary>
        public bool HasText
        {
            get
            {
                return (bool)GetValue(HasTextProperty);
            }
        }

        /// <summary>
        /// Gets or Sets the value for InfoTextVerticalAlignmentProperty which is a value object of the VerticalAlignment
        /// </summary>
        public VerticalAlignment InfoTextVerticalAlignment
        {
            get
            {
                return (VerticalAlignment)GetValue(InfoTextVerticalAlignmentProperty);
            }

            set
            {
                SetValue(InfoTextVerticalAlignmentProperty, value);
            }
        }

        /// <summary>
        /// Gets or Sets the value for InfoTextTextWrappingProperty which is a object of TextWrapping
        /// </summary>
        public TextWrapping InfoTextTextWrapping
        {
            get
            {
                return (TextWrapping)GetValue(InfoTextTextWrappingProperty);
            }

            set
            {
                SetValue(InfoTextTextWrappingProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the info text margin property
        /// </summary>
        public Thickness InfoTextMargin
        {
            get
            {
                return (Thickness)GetValue(InfoTextMarginProperty);
            }

            set
            {
                SetValue(InfoTextMarginProperty, value);
            }
        }

        /// <summary>
        /// On the change of Vertical alignment.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private static void OnInfoTextVerticalAlignmentChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                // The cast holds because this callback is registered only in InfoTextBox metadata.
                InfoTextBox infoTextBox = (InfoTextBox)sender;

                object newValue = args.NewValue;

                if (newValue is VerticalAlignment)
                {
                    VerticalAlignment verticalAlign = (VerticalAlignment)newValue;

                    // Every alignment change replaces the effective InfoTextMargin, including a
                    // margin the caller set earlier. Top and Bottom get 2 on all sides. Center and
                    // Stretch go back to 2 horizontally and 0 vertically.
                    switch (verticalAlign)
                    {
                        case VerticalAlignment.Bottom:
                        case VerticalAlignment.Top:
                            {
                                // Add a vertical margin around the text
                                infoTextBox.SetCurrentValue(InfoTextMarginProperty, new Thickness(2, 2, 2, 2));
                                break;
                            }

                        case VerticalAlignment.Center:
                            {
                                // UnModify the margin because the text is centered anyway
                                infoTextBox.SetCurrentValue(InfoTextMarginProperty, new Thickness(2, 0, 2, 0));
                                break;
                            }

                        case VerticalAlignment.Stretch:
                            {
                                // UnModify the margin because the text is stretched anyway
                                infoTextBox.SetCurrentValue(InfoTextMarginProperty, new Thickness(2, 0, 2, 0));
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported and not propagated into the property system.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Fires when text is changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The arguments.
        /// </param>
        private static void OnTextPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var infoTextBox = (InfoTextBox)sender;
                // Whitespace-only text counts as text, so the hint is hidden for it too.
                bool hasText = infoTextBox.Text.Length > 0;
                // HasText is written only when its value actually changes.
                if (hasText != infoTextBox.HasText)
                {
                    infoTextBox.SetValue(HasTextPropertyKey, hasText);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported and not propagated into the property system.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
