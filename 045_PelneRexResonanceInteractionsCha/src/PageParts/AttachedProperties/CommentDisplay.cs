/*
 * Renders a comment string into a TextBlock's inlines each time the attached Text property
 * changes. A string of the form {name}{message}, as CommentContentConverter builds it, becomes a
 * bold steel-blue name run followed by the unescaped message. Any other string is used whole. The
 * text is then split by ParseUrl into plain and URL tokens in message order. Plain tokens are
 * added as runs, and URL tokens as borderless hyperlinks whose click opens the full address
 * through the shell.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.AttachedProperties;

internal static partial class CommentDisplay
{
    /// <summary>
    /// The change callback does all the rendering, so setting the same value again does not
    /// re-render it.
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.RegisterAttached("Text", typeof(string), typeof(CommentDisplay), new UIPropertyMetadata(null, DoRenderText));

    private static void DoRenderText(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Only TextBlocks are handled, and a null new value returns before Clear, so the previous
        // inlines stay shown.
        if (d is not TextBlock textBlock || e.NewValue == null)
        {
            return;
        }

        textBlock.Inlines.Clear();
        textBlock.TextWrapping = TextWrapping.Wrap;
        textBlock.TextTrimming = TextTrimming.WordEllipsis;

        Regex customPatternRegex = new Regex("{(?<profilename>(.*?))}{(?<text>(.*?))}$", RegexOptions.IgnoreCase);
        string value;
        Match customPatternMatch = customPatternRegex.Match(e.NewValue.ToString());
        if (customPatternMatch.Success)
        {
            Group profileNameGroup = customPatternMatch.Groups["profilename"];
            Group messageGroup = customPatternMatch.Groups["text"];
            textBlock.Inlines.Add(new Run
            {
                Text = profileNameGroup.Value,
                Foreground = Brushes.SteelBlue,
                FontSize = 11,
                FontWeight = FontWeights.Bold
            });

            // The leading space separates the message from the name run, and braces escaped by
            // CommentContentConverter are restored here.
            value = " " + messageGroup.Value.Replace("\\{", "{").Replace("\\}", "}");
        }
        else
        {
            value = e.NewValue.ToString();
        }

        // Blank text yields no tokens, which leaves only the name run, if there is one.
        if (!ParseUrl(value, out MessageToken[] tokens))
        {
            return;
        }

        foreach (MessageToken token in tokens)
        {
            if (token.TokenType == MessageTokenType.Url)
            {
                Hyperlink hyperLink = new Hyperlink { TextDecorations = null, Foreground = Brushes.SteelBlue };
                // The shown label drops the scheme, while CommandParameter keeps the full matched
                // text for link_Click.
                hyperLink.Inlines.Add(token.Message.Replace("http://", string.Empty).Replace("https://", string.Empty));
                textBlock.Inlines.Add(hyperLink);
                hyperLink.CommandParameter = token.Message;
                hyperLink.Click += link_Click;
            }
            else
            {
                textBlock.Inlines.Add(new Run { Text = token.Message });
            }
        }
    }

    public static string GetText(DependencyObject obj)
    {
        return (string)obj.GetValue(TextProperty);
    }

    public static void SetText(DependencyObject obj, string value)
    {
        obj.SetValue(TextProperty, value);
    }

    [GeneratedRegex(@"(((http|https)://([\w+?\.\w+])+)|(www))([a-zA-Z0-9\~\!\@\#\$\%\^\&amp;\*\(\)_\-\=\+\\\/\?\.\:\;\'\,]*)?", RegexOptions.IgnoreCase)]
    private static partial Regex UrlPatternRegex();
    private static bool ParseUrl(string value, out MessageToken[] tokens)
    {
        tokens = null;
        if (string.IsNullOrWhiteSpace(value))
        {
            return false;
        }

        Regex regex = UrlPatternRegex();
        List<MessageToken> results = [];
        MatchCollection matches = regex.Matches(value);
        int start = 0;
        foreach (Match match in matches)
        {
            if (match.Success)
            {
                string text = value[start..match.Index];
                string url = value.Substring(match.Index, match.Length);
                // start moves past each match, so the next text slice begins right after it.
                start = match.Index + match.Length;
                results.Add(MessageToken.Create(text, MessageTokenType.Text));
                results.Add(MessageToken.Create(url, MessageTokenType.Url));
            }
        }

        if (start < value.Length)
        {
            results.Add(MessageToken.Create(value[start..], MessageTokenType.Text));
        }

        tokens = [.. results];
        return tokens.Length != 0;
    }

    private static void link_Click(object sender, RoutedEventArgs e)
    {
        string url = ((Hyperlink)sender).CommandParameter.ToString();
        if (string.IsNullOrWhiteSpace(url))
        {
            return;
        }

        try
        {
            // UseShellExecute hands the address to the shell's default handler; any exception from
            // the launch is caught and dropped, so a failed open shows nothing.
            System.Diagnostics.Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        catch (System.Exception)
        {
        }
    }
}
