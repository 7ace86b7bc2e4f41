/*
 * Keeps a WPF TextBox and a caller-supplied long value in step, and restricts the box to an
 * optional minus sign followed by digits that fit in a long. SyncFromValue pushes the value into
 * the text, and OnTextChanged pushes parsed text back. The shared _isSyncing flag stops each
 * direction from re-triggering the other. Typed and pasted input is judged on the text it would
 * produce.
 */
namespace PelneRex.Resonance.ClientFramework.Controls;

using PelneRex.Shared;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

/// <summary>
/// Encapsulates the bi-directional binding and input-restriction 
/// logic of a 64-bit integer editor text box.
/// </summary>
internal sealed class BigIntegerEditorController
{
    private readonly TextBox _textBox;
    private readonly Func<object?> _getValue;
    private readonly Action<object?> _setValue;
    /// <summary>
    /// Setting Text inside SyncFromValue raises TextChanged. Without this flag, that would call the
    /// setter with the value just read.
    /// </summary>
    private bool _isSyncing = false;

    public BigIntegerEditorController(TextBox textBox, Func<object?> getValue, Action<object?> setValue)
    {
        _textBox = textBox;
        _getValue = getValue;
        _setValue = setValue;

        // Wire internal events
        _textBox.PreviewTextInput += OnPreviewTextInput;
        _textBox.TextChanged += OnTextChanged;
        DataObject.AddPastingHandler(_textBox, OnPasting);
    }

    /// <summary>
    /// Pulls the current value from the source and pushes it to the UI.
    /// </summary>
    public void SyncFromValue()
    {
        if (_isSyncing) return;
        _isSyncing = true;

        try
        {
            var sourceVal = _getValue();
            // Convert.ToInt64 throws for values it cannot convert. The empty catch then leaves the
            // text unchanged.
            string newText = sourceVal == null ? string.Empty : Convert.ToInt64(sourceVal).ToString(CultureInfo.InvariantCulture);

            // Only update the text if it actually differs (prevents selection jumping)
            if (_textBox.Text != newText)
            {
                int caret = _textBox.CaretIndex;
                _textBox.Text = newText;
                // Example: a caret at 5 with new text "12" ends at 2.
                _textBox.CaretIndex = Math.Min(caret, newText.Length);
            }
        }
        catch { }
        finally
        {
            _isSyncing = false;
        }
    }

    private void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            if (_isSyncing) return;

            _isSyncing = true;
            try
            {
                string text = _textBox.Text;
                // A lone "-" is a valid intermediate state while typing a negative number, so it
                // clears the value to null, as empty text does.
                if (string.IsNullOrEmpty(text) || text == "-")
                {
                    _setValue(null);
                }
                else
                {
                    // Text that fails to parse leaves the source value untouched instead of
                    // clearing it.
                    if (long.TryParse(text, out long parsed))
                    {
                        _setValue(parsed);
                    }
                }
            }
            finally
            {
                _isSyncing = false;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        try
        {
            // Setting Handled blocks the keystroke, so rejected characters never reach the box.
            e.Handled = !IsAllowedBigIntInput(GetProspectiveText(_textBox, e.Text));
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void OnPasting(object sender, DataObjectPastingEventArgs e)
    {
        try
        {
            if (e.DataObject.GetDataPresent(DataFormats.UnicodeText))
            {
                string pasteText = (string)e.DataObject.GetData(DataFormats.UnicodeText) ?? string.Empty;
                // Separators and spaces are stripped first, so "1,234 567" is inserted as
                // "1234567". A paste that is rejected leaves the box unchanged.
                string cleaned = pasteText.Replace(",", string.Empty).Replace(" ", string.Empty).Trim();

                string prospective = GetProspectiveText(_textBox, cleaned);
                if (IsAllowedBigIntInput(prospective))
                {
                    int selectionStart = _textBox.SelectionStart;
                    // Assigning Text raises OnTextChanged, which pushes the new value to the
                    // source.
                    _textBox.Text = prospective;
                    _textBox.CaretIndex = Math.Min(selectionStart + cleaned.Length, prospective.Length);
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // Cancelling even after the manual insert stops the built-in paste from inserting the
            // raw clipboard text a second time.
            e.CancelCommand(); // Always cancel to prevent default weird behavior
        }
    }

    private static string GetProspectiveText(TextBox textBox, string input)
    {
        string current = textBox.Text ?? string.Empty;
        int selStart = textBox.SelectionStart;
        int selLen = textBox.SelectionLength;

        // Example: text "1234" with selection start 1 and length 2, plus input "9", gives "1" +
        // "9" + "4" = "194".
        return current.Substring(0, selStart) + (input ?? string.Empty) + current.Substring(selStart + selLen);
    }

    private static bool IsAllowedBigIntInput(string text)
    {
        if (string.IsNullOrEmpty(text) || text == "-") return true;

        string digits = text[0] == '-' ? text.Substring(1) : text;
        if (digits.Length == 0) return false;
        foreach (char ch in digits)
        {
            if (!char.IsDigit(ch)) return false;
        }
        // The digit scan rejects a second minus, spaces and "+". TryParse then rejects values
        // outside the long range, such as "9223372036854775808".
        return long.TryParse(text, out _);
    }
}
