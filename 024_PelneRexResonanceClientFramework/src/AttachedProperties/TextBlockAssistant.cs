using PelneRex.Shared;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.AttachedProperties
{
    using TextBlock = System.Windows.Controls.TextBlock;
    /// <summary>
    /// Renders plain text into a TextBlock with web addresses turned into clickable links.
    /// </summary>
    public static class TextBlockAssistant
    {
        /// <summary>
        /// One piece of the split message, either plain text or a link, in the order it appears in
        /// the source.
        /// </summary>
        private sealed class MessageToken
        {
            private MessageToken(string message, MessageTokenType tokenType)
            {
                Message = message;
                TokenType = tokenType;
            }

            public string Message { get; }

            public MessageTokenType TokenType { get; }

            public static MessageToken Create(string message, MessageTokenType tokenType)
            {
                return new MessageToken(message, tokenType);
            }
        }

        public enum MessageTokenType
        {
            Text,
            Url
        }

        #region RenderText

        public static string? GetText(DependencyObject obj)
        {
            return (string?)obj.GetValue(TextProperty);
        }

        public static void SetText(DependencyObject obj, string? value)
        {
            obj.SetValue(TextProperty, value);
        }

        // Using a DependencyProperty as the backing store for Text.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.RegisterAttached("Text", typeof(string), typeof(TextBlockAssistant), new UIPropertyMetadata(null, DoRenderText));

        /// <summary>
        /// Renders the text and parses any urls as hyper links.
        /// </summary>
        /// <param name="sender">(as TextBlock) to hold the text</param>
        /// <param name="e">Event Data</param>
        private static void DoRenderText(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Only TextBlock targets render; anything else is ignored.
                var block = sender as TextBlock;
                if (block == null)
                    return;

                // A null value clears the previous inlines and leaves the block blank.
                if (e.NewValue == null)
                {
                    block.Inlines.Clear();
                    return;
                }

                // Cleared before parsing, so an empty string leaves the block blank, since
                // TryParseUrl then returns false.
                block.Inlines.Clear();

                block.TextWrapping = TextWrapping.Wrap;
                block.TextTrimming = TextTrimming.CharacterEllipsis;

#pragma warning disable IDE0007 // Use implicit type
                MessageToken[] tokens;
#pragma warning restore IDE0007 // Use implicit type
                // ToString lets non-string values render too.
                if (!TryParseUrl(e.NewValue.ToString()!, out tokens))
                    return;

                foreach (var token in tokens)
                {
                    switch (token.TokenType)
                    {
                        case MessageTokenType.Url:
                            {
                                var hyperlink = new Hyperlink
                                {
                                    TextDecorations = null,
                                    Foreground = Brushes.SteelBlue
                                };
                                // The shown text drops the scheme, while the full match stays in
                                // CommandParameter for the click to open.
                                hyperlink.Inlines.Add(token.Message.Replace("http://", string.Empty).Replace("https://", string.Empty));
                                block.Inlines.Add(hyperlink);

                                hyperlink.CommandParameter = token.Message;
                                // Each link gets its own handler; links are rebuilt on every text
                                // change, so old ones go with the cleared inlines.
                                hyperlink.Click += link_Click;
                                break;
                            }

                        default:
                            {
                                var run = new Run
                                {
                                    Text = token.Message
                                };

                                block.Inlines.Add(run);
                                break;
                            }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the hyperlink in the default browser.
        /// </summary>
        /// <param name="sender">Hyperlink that was clicked (as Hyperlink)</param>
        /// <param name="e">Event Data</param>
        private static void link_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Hyperlink linkClick)
            {
                // The stored text is the raw match, which for a bare "www" match has no scheme;
                // such a match is given "http://" so shell execute opens it as a web address.
                var url = linkClick.CommandParameter as string;
                if (url != null)
                {
                    if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                        url = "http://" + url;
                    try
                    {
                        var psi = new System.Diagnostics.ProcessStartInfo()
                        {
                            FileName = url,
                            UseShellExecute = true
                        };
                        // UseShellExecute must be true on .NET to open a URL with the default
                        // browser; without it, Start would treat the URL as an executable name.
                        System.Diagnostics.Process.Start(psi);
                    }
                    catch (Exception ex)
                    {
                        // Launch failures go to the app's UI exception handler instead of reaching
                        // the click event source.
                        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                    }
                }
            }
        }

        /// <summary>
        /// Attempts to parse any urls found in the string and
        /// split into consumable tokens.
        /// </summary>
        /// <param name="value">string to try and parse</param>
        /// <param name="tokens">tokens found in the string</param>
        /// <returns>True if any urls were found</returns>
        private static bool TryParseUrl(string value, out MessageToken[] tokens)
        {
            // Set before the early return because out parameters must be assigned on every path.
            tokens = null!;

            if (string.IsNullOrEmpty(value)) return false;

            // The "&amp;" in the pattern only adds '&', 'a', 'm', 'p' and ';' to the allowed
            // characters; the pattern is kept as it is.
            var pattern = @"(((http|https)://([\w+?\.\w+])+)|(www))([a-zA-Z0-9\~\!\@\#\$\%\^\&amp;\*\(\)_\-\=\+\\\/\?\.\:\;\'\,]*)?";

            var inlineRegEx = new Regex(pattern, RegexOptions.IgnoreCase);

            var messageTokens = new List<MessageToken>();

            var inlineMatches = inlineRegEx.Matches(value);
            int stringPosition = 0;
            foreach (Match inlineMatch in inlineMatches)
            {
                if (inlineMatch.Success)
                {
                    // A text token is added even when it is empty, for example when a link starts
                    // the string, giving an empty Run.
                    string valueBefore = value[stringPosition..inlineMatch.Index];
                    string valueMatch = value.Substring(inlineMatch.Index, inlineMatch.Length);

                    stringPosition = inlineMatch.Index + inlineMatch.Length;

                    messageTokens.Add(MessageToken.Create(valueBefore, MessageTokenType.Text));
                    messageTokens.Add(MessageToken.Create(valueMatch, MessageTokenType.Url));
                }
            }

            if (stringPosition < value.Length)
                messageTokens.Add(MessageToken.Create(value[stringPosition..], MessageTokenType.Text));

            tokens = messageTokens.ToArray();

            // With no links the result is a single text token, so this is true for any non-empty
            // string despite the method's summary.
            return tokens.Length > 0;
        }

        #endregion
    }
}
