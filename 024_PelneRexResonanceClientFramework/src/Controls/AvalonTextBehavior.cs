/*
 * Keeps the text of an AvalonEdit TextEditor and a bindable TextBinding property in step in both
 * directions. Attaching subscribes to the editor's TextChanged event, which copies the document
 * text into TextBinding. A new TextBinding value arriving from a binding is written into the
 * document. The property binds two-way by default, so a plain binding in markup pushes edits back
 * to its source without setting Mode.
 */
using ICSharpCode.AvalonEdit;
using System;
using System.Windows;
using System.Windows.Interactivity;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public sealed class AvalonTextBehavior : Behavior<TextEditor>
    {
        public static readonly DependencyProperty TextBindingProperty = DependencyProperty.Register(nameof(TextBinding), typeof(string), typeof(AvalonTextBehavior),
            new FrameworkPropertyMetadata((string)null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextBindingChanged));

        public string TextBinding
        {
            get { return (string)GetValue(TextBindingProperty); }
            set { SetValue(TextBindingProperty, value); }
        }

        /// <summary>
        /// The handler is subscribed only while an editor is attached and removed in OnDetaching,
        /// so a detached behavior stops copying edits.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            if (AssociatedObject != null)
            {
                AssociatedObject.TextChanged += AssociatedObjectOnTextChanged;
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            if (AssociatedObject != null)
            {
                AssociatedObject.TextChanged -= AssociatedObjectOnTextChanged;
            }
        }

        private void AssociatedObjectOnTextChanged(object sender, EventArgs eventArgs)
        {
            var textEditor = sender as TextEditor;
            if (textEditor?.Document != null)
            {
                // Writing the property raises OnTextBindingChanged, which leaves the document
                // alone when its text already matches the new value.
                TextBinding = textEditor.Document.Text;
            }
        }

        private static void OnTextBindingChanged(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs e)
        {
            var behavior = dependencyObject as AvalonTextBehavior;
            var textEditor = behavior?.AssociatedObject;
            // Does nothing until the behavior is attached to an editor with a document. A value
            // set before attaching is not copied in at that moment.
            if (textEditor?.Document != null)
            {
                var newText = e.NewValue as string;
                if (newText != null)
                {
                    // Setting Document.Text raises TextChanged, which writes TextBinding again.
                    // Skipping an equal assignment ends that round trip after one pass.
                    if (textEditor.Document.Text != newText)
                    {
                        textEditor.Document.Text = newText;
                    }
                }
                else
                {
                    // A null binding value shows as an empty document. The next edit then writes
                    // back a string, never null.
                    textEditor.Document.Text = string.Empty;
                }
            }
        }
    }
}
