/*
 * Attached properties that WPF text boxes can set from markup: an AutoSelect flag (default true),
 * a placeholder string, and an opt-in spell-check context menu. When SpellCheckSuggestions becomes
 * true, a ContextMenuOpening handler is attached. Each time the menu opens, that handler builds a
 * fresh ContextMenu. The menu lists suggestions for the misspelled word under the pointer or
 * caret, then Cut, Copy and Paste. Each suggestion item carries its text box and error range in
 * its Tag, so its click handler can replace the word without other shared state.
 */
using PelneRex.Client;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.AttachedProperties;
using Globalization = global::PelneRex.Client.Globalization;

public static class TextBoxAssistant
{
    /// <summary>
    /// Defaults to true, so an element reads true unless set otherwise; no change callback is
    /// registered, so setting it triggers nothing in this class.
    /// </summary>
    public static readonly DependencyProperty AutoSelectProperty = DependencyProperty.RegisterAttached("AutoSelect", typeof(bool), typeof(TextBoxAssistant), new FrameworkPropertyMetadata(true));
    public static void SetAutoSelect(DependencyObject dp, bool value) => dp.SetValue(AutoSelectProperty, value);
    public static bool GetAutoSelect(DependencyObject dp) => (bool)dp.GetValue(AutoSelectProperty);

    /// <summary>The hint a text box shows while it is empty (the PlaceholderTextBox style draws it).</summary>
    public static readonly DependencyProperty PlaceholderTextProperty = DependencyProperty.RegisterAttached("PlaceholderText", typeof(string), typeof(TextBoxAssistant), new FrameworkPropertyMetadata(null));
    public static void SetPlaceholderText(DependencyObject dp, string value) => dp.SetValue(PlaceholderTextProperty, value);
    public static string GetPlaceholderText(DependencyObject dp) => (string)dp.GetValue(PlaceholderTextProperty);

    public static readonly DependencyProperty SpellCheckSuggestionsProperty =
        DependencyProperty.RegisterAttached(
            "SpellCheckSuggestions",
            typeof(bool),
            typeof(TextBoxAssistant),
            new FrameworkPropertyMetadata(false, OnSpellCheckSuggestionsChanged));

    public static void SetSpellCheckSuggestions(DependencyObject dp, bool value)
        => dp.SetValue(SpellCheckSuggestionsProperty, value);

    public static bool GetSpellCheckSuggestions(DependencyObject dp)
        => (bool)dp.GetValue(SpellCheckSuggestionsProperty);

    /// <summary>
    /// Unsubscribing before subscribing keeps at most one handler per text box even when true is
    /// set repeatedly, and setting false leaves none; non-TextBox targets are ignored.
    /// </summary>
    private static void OnSpellCheckSuggestionsChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
    {
        if (dp is not TextBox textBox)
        {
            return;
        }

        textBox.ContextMenuOpening -= TextBox_ContextMenuOpening;

        if (e.NewValue is true)
        {
            textBox.ContextMenuOpening += TextBox_ContextMenuOpening;
        }
    }

    private static void TextBox_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
        if (sender is not TextBox textBox)
        {
            return;
        }

        // A new menu is built and assigned before WPF shows it, so the suggestions always match
        // the word at the current position.
        var tbMenu = new ContextMenu();
        AddSpellingSuggestions(textBox, e, tbMenu);
        // The separator is added only when suggestions were found, so a correctly spelled word
        // gets just the three edit commands.
        if (tbMenu.Items.Count > 0)
        {
            tbMenu.Items.Add(new Separator());
        }
        tbMenu.Items.Add(new MenuItem() { Header = Globalization.Shared.Cut, Command = ApplicationCommands.Cut });
        tbMenu.Items.Add(new MenuItem() { Header = Globalization.Shared.Copy, Command = ApplicationCommands.Copy });
        tbMenu.Items.Add(new MenuItem() { Header = Globalization.Shared.Paste, Command = ApplicationCommands.Paste });

        textBox.ContextMenu = tbMenu;
    }

    private static void AddSpellingSuggestions(TextBox textBox, ContextMenuEventArgs e, ContextMenu menu)
    {
        // Get this check out of the way right away to avoid the GetSpellingError calls on every context menu open
        if (!textBox.SpellCheck.IsEnabled)
        {
            return;
        }

        int charIndex = e.CursorLeft < 0 ? // WPF gives us (-1,-1) when using the context menu key
                        textBox.CaretIndex :
                        textBox.GetCharacterIndexFromPoint(new Point(e.CursorLeft, e.CursorTop), true);

        // A negative index means no character position could be found, so no spelling lookup is
        // done.
        if (charIndex < 0)
        {
            return;
        }

        SpellingError? error = textBox.GetSpellingError(charIndex);
        if (error is null)
        {
            return;
        }

        int errorStart = textBox.GetSpellingErrorStart(charIndex);
        // The length is queried from the error's start rather than the clicked index; clicking
        // index 12 inside "teh" starting at 10 gives start 10, length 3.
        int errorLength = textBox.GetSpellingErrorLength(errorStart);

        foreach (string suggestion in error.Suggestions)
        {
            var tbItem = new MenuItem
            {
                Header = suggestion,
                FontWeight = FontWeights.Bold,
                Tag = new SpellingSuggestion(textBox, errorStart, errorLength, suggestion) // so we can handle the click event correctly
            };
            tbItem.Click += SuggestionMenuItem_Click;
            menu.Items.Add(tbItem);
        }
    }

    /// <summary>
    /// Captures the text box and range when the menu is built; the range is not rechecked if the
    /// text changes before the click.
    /// </summary>
    private sealed record SpellingSuggestion(TextBox TextBox, int Start, int Length, string Replacement);

    private static void SuggestionMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not MenuItem { Tag: SpellingSuggestion suggestion })
        {
            return;
        }

        // Select the misspelled range, overwrite it, then collapse the caret after the
        // replacement: start 10 plus "the".Length 3 puts the caret at 13.
        suggestion.TextBox.Select(suggestion.Start, suggestion.Length);
        suggestion.TextBox.SelectedText = suggestion.Replacement;
        suggestion.TextBox.Select(suggestion.Start + suggestion.Replacement.Length, 0);
    }
}
